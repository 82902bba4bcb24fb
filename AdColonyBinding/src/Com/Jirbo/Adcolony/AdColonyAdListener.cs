/*
 * Maps the Java interface com/jirbo/adcolony/AdColonyAdListener to IAdColonyAdListener and
 * provides an invoker that works in both directions. When Java hands managed code a listener,
 * IAdColonyAdListenerInvoker checks its type and forwards each interface call through JNI. When a
 * managed implementation is given to Java, the handler named in each Register attribute builds a
 * delegate that Java calls. That delegate finds the managed listener and the ad argument, then
 * calls the matching interface method.
 */
using System;
using Android.Runtime;
using Android.OS;
using Com.Jirbo.Adcolony;
using Java.Interop;

namespace Com.Jirbo.Adcolony {
	#region Java.Interface.Consts

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyAdListener']"
	[Register ("com/jirbo/adcolony/AdColonyAdListener", "", "Com.Jirbo.Adcolony.IAdColonyAdListenerInvoker")]
	public interface IAdColonyAdListener : IJavaObject {

		/// <summary>
		/// The third Register argument names the static connector method and the assembly-qualified
		/// type that holds it, which lets the runtime find the callback for managed
		/// implementations.
		/// </summary>
		[Register ("onAdColonyAdAttemptFinished", "(Lcom/jirbo/adcolony/AdColonyAd;)V", "GetOnAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_Handler:Com.Jirbo.Adcolony.IAdColonyAdListenerInvoker, AdColonyBinding")]
		void OnAdColonyAdAttemptFinished (global::Com.Jirbo.Adcolony.AdColonyAd p0);

		[Register ("onAdColonyAdStarted", "(Lcom/jirbo/adcolony/AdColonyAd;)V", "GetOnAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_Handler:Com.Jirbo.Adcolony.IAdColonyAdListenerInvoker, AdColonyBinding")]
		void OnAdColonyAdStarted (global::Com.Jirbo.Adcolony.AdColonyAd p0);
	}

	#endregion

	#region Java.Interface.Invoker

	[global::Android.Runtime.Register ("com/jirbo/adcolony/AdColonyAdListener", DoNotGenerateAcw=true)]
	internal class IAdColonyAdListenerInvoker : global::Java.Lang.Object, IAdColonyAdListener {
		/// <summary>
		/// Resolved once when the type loads; Validate uses it to check incoming handles.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/jirbo/adcolony/AdColonyAdListener");

		/// <summary>
		/// Turns a raw listener handle into an IAdColonyAdListener, with ownership as given by
		/// transfer.
		/// </summary>
		public static  IAdColonyAdListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.IAdColonyAdListener> (handle, transfer);
		}
		/// <summary>
		/// A global reference to the wrapped object's own Java class. The constructor creates it
		/// and Dispose frees it, and the method IDs below are looked up against it.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects a handle whose object is not an AdColonyAdListener by throwing
			// InvalidCastException that names the object's actual Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jirbo.adcolony.AdColonyAdListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The reference is freed, then zeroed, so a second Dispose does not free it again. The
			// base then releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-call argument, so a handle of the wrong type fails before
		/// anything is stored.
		/// </summary>
		public IAdColonyAdListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would not outlive this call, so it is
			// promoted to a global reference and the local one is deleted at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the wrapped object's own class rather than the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAdColonyAdListenerInvoker); }
		}

		/// <summary>
		/// Built once and kept in a static field so Java can call it for any managed listener.
		/// </summary>
		static Delegate cb_onAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_;
#pragma warning disable 0169
		static Delegate GetOnAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_Handler ()
		{
			if (cb_onAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_ == null)
				cb_onAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_);
			return cb_onAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_;
		}

		/// <summary>
		/// Java's entry for onAdColonyAdAttemptFinished. Both native__this and native_p0 are
		/// wrapped with DoNotTransfer because Java still owns those references, and then the
		/// managed listener's method runs.
		/// </summary>
		static void n_OnAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IAdColonyAdListener __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.IAdColonyAdListener> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jirbo.Adcolony.AdColonyAd p0 = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdColonyAdAttemptFinished (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This ID is per instance, not static, because it is looked up against this object's
		/// class_ref, which can differ between wrapped objects.
		/// </summary>
		IntPtr id_onAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyAdListener']/method[@name='onAdColonyAdAttemptFinished' and count(parameter)=1 and parameter[1][@type='com.jirbo.adcolony.AdColonyAd']]"
		public unsafe void OnAdColonyAdAttemptFinished (global::Com.Jirbo.Adcolony.AdColonyAd p0)
		{
			if (id_onAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_ == IntPtr.Zero)
				id_onAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_ = JNIEnv.GetMethodID (class_ref, "onAdColonyAdAttemptFinished", "(Lcom/jirbo/adcolony/AdColonyAd;)V");

			// The ad travels as a JValue around its Java handle.
			JNIEnv.CallVoidMethod (Handle, id_onAdColonyAdAttemptFinished_Lcom_jirbo_adcolony_AdColonyAd_, new JValue (p0));
		}

		static Delegate cb_onAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_;
#pragma warning disable 0169
		static Delegate GetOnAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_Handler ()
		{
			if (cb_onAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_ == null)
				cb_onAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_);
			return cb_onAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_;
		}

		/// <summary>
		/// Works the same way as n_OnAdColonyAdAttemptFinished, ending at OnAdColonyAdStarted.
		/// </summary>
		static void n_OnAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IAdColonyAdListener __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.IAdColonyAdListener> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jirbo.Adcolony.AdColonyAd p0 = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyAd> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdColonyAdStarted (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/interface[@name='AdColonyAdListener']/method[@name='onAdColonyAdStarted' and count(parameter)=1 and parameter[1][@type='com.jirbo.adcolony.AdColonyAd']]"
		public unsafe void OnAdColonyAdStarted (global::Com.Jirbo.Adcolony.AdColonyAd p0)
		{
			// Looked up on the first call and then reused for this instance only.
			if (id_onAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_ == IntPtr.Zero)
				id_onAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_ = JNIEnv.GetMethodID (class_ref, "onAdColonyAdStarted", "(Lcom/jirbo/adcolony/AdColonyAd;)V");

			JNIEnv.CallVoidMethod (Handle, id_onAdColonyAdStarted_Lcom_jirbo_adcolony_AdColonyAd_, new JValue (p0));
		}

	}

	#endregion
}
