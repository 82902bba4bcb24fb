/*
 * Wraps the abstract Java class com/jirbo/adcolony/AdColonyAd so managed code can query an ad's
 * state and managed subclasses can override those queries. Each query resolves and caches its JNI
 * method ID, then calls Java. For a managed subclass it calls the Java base non-virtually, so an
 * override is not re-entered. In the other direction, each Get...Handler builds a delegate once,
 * and Java uses it to reach the matching n_ method. That method finds the managed object for the
 * Java handle and calls the virtual member. AdColonyAdInvoker is the concrete type used to wrap a
 * Java AdColonyAd that has no managed subclass, and it supplies the abstract IsReady.
 */
using System;
using Android.Runtime;
using Android.OS;
using Com.Jirbo.Adcolony;
using Java.Interop;

namespace Com.Jirbo.Adcolony {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyAd']"
	[global::Android.Runtime.RegisterAttribute ("com/jirbo/adcolony/AdColonyAd", DoNotGenerateAcw=true)]
	public abstract class AdColonyAd : global::Java.Lang.Object {
		/// <summary>
		/// Holds the JNI class handle that FindClass fills on the first read of class_ref. Every
		/// member of this type shares it.
		/// </summary>
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jirbo/adcolony/AdColonyAd", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the binding's own Java class and managed type. The
		/// call sites below compare GetType() with ThresholdType to tell the binding apart from a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdColonyAd); }
		}

		/// <summary>
		/// Wraps an existing Java object: the handle and its ownership pass straight to the base,
		/// and no Java constructor runs.
		/// </summary>
		protected AdColonyAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			// internal mono constructor, don't add any managed code here
		}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyAd']/constructor[@name='AdColonyAd' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AdColonyAd () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached, the constructor stops here so that no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, CreateInstance builds a Java object of that subclass's own
			// registered type, so Java calls reach the managed overrides. Only a plain AdColonyAd
			// uses the cached "<init>" ID below.
			if (GetType () != typeof (AdColonyAd)) {
				SetHandle (
						JNIEnv.CreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef gives the new local reference to SetHandle, which takes ownership
			// of it.
			SetHandle (
					JNIEnv.NewObject (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The delegate for Java's getAvailableViews callback is built once and kept in this static
		/// field, so it stays reachable for as long as Java may call it.
		/// </summary>
		static Delegate cb_getAvailableViews;
#pragma warning disable 0169
		static Delegate GetGetAvailableViewsHandler ()
		{
			if (cb_getAvailableViews == null)
				cb_getAvailableViews = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAvailableViews);
			return cb_getAvailableViews;
		}

		/// <summary>
		/// Java calls this method. It finds the managed wrapper for native__this without taking
		/// ownership of the reference, then reads the virtual AvailableViews so that a managed
		/// override supplies the value.
		/// </summary>
		static int n_GetAvailableViews (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyAd __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyAd> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AvailableViews;
		}
#pragma warning restore 0169

		static IntPtr id_getAvailableViews;
		public virtual unsafe int AvailableViews {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyAd']/method[@name='getAvailableViews' and count(parameter)=0]"
			[Register ("getAvailableViews", "()I", "GetGetAvailableViewsHandler")]
			get {
				// The ID is looked up once against the AdColonyAd class and reused on every later
				// call.
				if (id_getAvailableViews == IntPtr.Zero)
					id_getAvailableViews = JNIEnv.GetMethodID (class_ref, "getAvailableViews", "()I");
				// When GetType() equals ThresholdType, the object is a plain binding and a normal
				// virtual call is correct. For a managed subclass, a virtual call would come back
				// into its own override through n_GetAvailableViews, so the Java base version is
				// called non-virtually instead.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAvailableViews);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, id_getAvailableViews);
			}
		}

		static Delegate cb_isReady;
#pragma warning disable 0169
		static Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsReady);
			return cb_isReady;
		}

		/// <summary>
		/// Routes Java's isReady callback to the abstract IsReady, so whichever subclass or invoker
		/// implements it gives the answer.
		/// </summary>
		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyAd __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyAd> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReady;
		}
#pragma warning restore 0169

		static Delegate cb_canceled;
#pragma warning disable 0169
		static Delegate GetCanceledHandler ()
		{
			if (cb_canceled == null)
				cb_canceled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Canceled);
			return cb_canceled;
		}

		/// <summary>
		/// Follows the same routing as n_GetAvailableViews and ends at the virtual Canceled(),
		/// whose result goes back to Java.
		/// </summary>
		static bool n_Canceled (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyAd __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyAd> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Canceled ();
		}
#pragma warning restore 0169

		static IntPtr id_canceled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyAd']/method[@name='canceled' and count(parameter)=0]"
		[Register ("canceled", "()Z", "GetCanceledHandler")]
		public virtual unsafe bool Canceled ()
		{
			if (id_canceled == IntPtr.Zero)
				id_canceled = JNIEnv.GetMethodID (class_ref, "canceled", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_canceled);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_canceled);
		}

		static Delegate cb_noFill;
#pragma warning disable 0169
		static Delegate GetNoFillHandler ()
		{
			if (cb_noFill == null)
				cb_noFill = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_NoFill);
			return cb_noFill;
		}

		static bool n_NoFill (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyAd __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyAd> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NoFill ();
		}
#pragma warning restore 0169

		static IntPtr id_noFill;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyAd']/method[@name='noFill' and count(parameter)=0]"
		[Register ("noFill", "()Z", "GetNoFillHandler")]
		public virtual unsafe bool NoFill ()
		{
			if (id_noFill == IntPtr.Zero)
				id_noFill = JNIEnv.GetMethodID (class_ref, "noFill", "()Z");
			// Uses the same dispatch rule as AvailableViews: a managed override that calls
			// base.NoFill() reaches the Java implementation through the non-virtual branch.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_noFill);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_noFill);
		}

		static Delegate cb_notShown;
#pragma warning disable 0169
		static Delegate GetNotShownHandler ()
		{
			if (cb_notShown == null)
				cb_notShown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_NotShown);
			return cb_notShown;
		}

		static bool n_NotShown (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyAd __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyAd> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NotShown ();
		}
#pragma warning restore 0169

		static IntPtr id_notShown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyAd']/method[@name='notShown' and count(parameter)=0]"
		[Register ("notShown", "()Z", "GetNotShownHandler")]
		public virtual unsafe bool NotShown ()
		{
			if (id_notShown == IntPtr.Zero)
				id_notShown = JNIEnv.GetMethodID (class_ref, "notShown", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_notShown);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_notShown);
		}

		static Delegate cb_shown;
#pragma warning disable 0169
		static Delegate GetShownHandler ()
		{
			if (cb_shown == null)
				cb_shown = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Shown);
			return cb_shown;
		}

		static bool n_Shown (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyAd __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyAd> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Shown ();
		}
#pragma warning restore 0169

		static IntPtr id_shown;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyAd']/method[@name='shown' and count(parameter)=0]"
		[Register ("shown", "()Z", "GetShownHandler")]
		public virtual unsafe bool Shown ()
		{
			if (id_shown == IntPtr.Zero)
				id_shown = JNIEnv.GetMethodID (class_ref, "shown", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_shown);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_shown);
		}

		static Delegate cb_skipped;
#pragma warning disable 0169
		static Delegate GetSkippedHandler ()
		{
			if (cb_skipped == null)
				cb_skipped = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Skipped);
			return cb_skipped;
		}

		static bool n_Skipped (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyAd __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyAd> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Skipped ();
		}
#pragma warning restore 0169

		static IntPtr id_skipped;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyAd']/method[@name='skipped' and count(parameter)=0]"
		[Register ("skipped", "()Z", "GetSkippedHandler")]
		public virtual unsafe bool Skipped ()
		{
			if (id_skipped == IntPtr.Zero)
				id_skipped = JNIEnv.GetMethodID (class_ref, "skipped", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_skipped);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_skipped);
		}

		/// <summary>
		/// IsReady has no body here. Subclasses and AdColonyAdInvoker provide one, and Java reaches
		/// it through GetIsReadyHandler.
		/// </summary>
		public abstract bool IsReady {
			[Register ("isReady", "()Z", "GetIsReadyHandler")]
			get;
		}
	}

	/// <summary>
	/// The concrete wrapper for a Java AdColonyAd that has no managed subclass, so the abstract
	/// type can still be instantiated around such a handle.
	/// </summary>
	[global::Android.Runtime.Register ("com/jirbo/adcolony/AdColonyAd", DoNotGenerateAcw=true)]
	internal class AdColonyAdInvoker : AdColonyAd {

		public AdColonyAdInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker type makes GetType() equal ThresholdType, so the inherited members
		/// take the plain virtual call path.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (AdColonyAdInvoker); }
		}

		static IntPtr id_isReady;
		public override unsafe bool IsReady {
			[global::Android.Runtime.Register ("isReady", "()Z", "GetIsReadyHandler")]
			get {
				// The ID comes from AdColonyAd's class and the call is always virtual, so the Java
				// object's own isReady runs.
				if (id_isReady == IntPtr.Zero)
					id_isReady = JNIEnv.GetMethodID (AdColonyAd.class_ref, "isReady", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isReady);
			}
		}

	}

} // Namespace
