/*
 * Connects the Java interface AdColonyV4VCListener with managed code in both directions. A Java
 * object that implements it is wrapped here: the constructor checks the handle's class and keeps a
 * global reference to that class, and OnAdColonyV4VCReward looks up the Java method once and calls
 * it through JNI. Calls coming from Java go through the cached delegate to the static n_ method,
 * which finds the managed objects for the JNI handles and calls the managed OnAdColonyV4VCReward.
 */
using System;
using Android.Runtime;

namespace Com.Jirbo.Adcolony {

	/// <summary>
	/// Wraps a Java AdColonyV4VCListener, and carries the handler that Java calls reach a managed
	/// implementation through.
	/// </summary>
	[global::Android.Runtime.Register ("com/jirbo/adcolony/AdColonyV4VCListener", DoNotGenerateAcw=true)]
	internal class IAdColonyV4VCListenerInvoker : global::Java.Lang.Object, IAdColonyV4VCListener {

		/// <summary>
		/// Resolved once, when the type is first used; Validate tests every wrapped handle against
		/// it.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/jirbo/adcolony/AdColonyV4VCListener");

		public static IAdColonyV4VCListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.IAdColonyV4VCListener> (handle, transfer);
		}
		/// <summary>
		/// Global reference to the wrapped object's own class, not the interface, used for method
		/// lookups; zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a handle of any other class throws before a
			// wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jirbo.adcolony.AdColonyV4VCListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing it keeps a second Dispose from deleting the reference again.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAdColonyV4VCListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global so it outlives this JNI frame, and the
			// local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAdColonyV4VCListenerInvoker); }
		}

		static Delegate cb_onAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_;
#pragma warning disable 0169
		static Delegate GetOnAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_Handler ()
		{
			if (cb_onAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_ == null)
				cb_onAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_);
			return cb_onAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_;
		}

		static void n_OnAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer because the handles belong to the JNI call, so the managed objects
			// take no ownership of them.
			IAdColonyV4VCListener __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.IAdColonyV4VCListener> (native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jirbo.Adcolony.AdColonyV4VCReward p0 = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyV4VCReward> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnAdColonyV4VCReward (p0);
		}
#pragma warning restore 0169

		IntPtr id_onAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_;
		public unsafe void OnAdColonyV4VCReward (global::Com.Jirbo.Adcolony.AdColonyV4VCReward p0)
		{
			// The method ID is looked up on the first call only and then kept for this instance.
			if (id_onAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_ == IntPtr.Zero)
				id_onAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_ = JNIEnv.GetMethodID (class_ref, "onAdColonyV4VCReward", "(Lcom/jirbo/adcolony/AdColonyV4VCReward;)V");
			JNIEnv.CallVoidMethod (Handle, id_onAdColonyV4VCReward_Lcom_jirbo_adcolony_AdColonyV4VCReward_, new JValue (p0));
		}
	}
}
