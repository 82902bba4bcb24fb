/*
 * Exposes a Java video ad object to managed code. Two constructors create the Java object,
 * IsReady, Show and WithListener forward to its methods, and two events are built on top of
 * WithListener. Method IDs and callback delegates are looked up on first use, stored in static
 * fields and reused after that. Calls from Java into managed overrides arrive through the static
 * n_ methods, which find the managed peer and call its virtual member. Adding the first event
 * handler creates one listener implementor and registers it with WithListener; removing the last
 * handler unregisters it by passing null.
 */
using System;

namespace Com.Jirbo.Adcolony {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyVideoAd']"
	[global::Android.Runtime.Register ("com/jirbo/adcolony/AdColonyVideoAd", DoNotGenerateAcw=true)]
	public class AdColonyVideoAd : global::Com.Jirbo.Adcolony.AdColonyAd {
		
		
		internal 		static 	IntPtr 			java_class_handle;
		internal 		static	IntPtr 			class_ref { 
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("com/jirbo/adcolony/AdColonyVideoAd", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (AdColonyVideoAd); }
		}
		
		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected AdColonyVideoAd (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		static IntPtr id_ctor_Ljava_lang_String_;
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyVideoAd']/constructor[@name='AdColonyVideoAd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe AdColonyVideoAd (string p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;
			
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// For a managed subclass the Java peer must be of its own type, so CreateInstance
			// builds it from GetType(). The local string reference is released afterwards in both
			// branches.
			if (GetType () != typeof (AdColonyVideoAd)) {
				SetHandle (global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "(Ljava/lang/String;)V", new global::Android.Runtime.JValue (native_p0)), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				return;
			}
			
			// The constructor method ID is looked up on the first call and then cached; a zero ID
			// means it has not been looked up yet.
			if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
				id_ctor_Ljava_lang_String_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
			SetHandle (global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Ljava_lang_String_, new global::Android.Runtime.JValue (native_p0)), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
		
		static IntPtr id_ctor;
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyVideoAd']/constructor[@name='AdColonyVideoAd' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AdColonyVideoAd () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			if (GetType () != typeof (AdColonyVideoAd)) {
				SetHandle (global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				return;
			}
			
			if (id_ctor == IntPtr.Zero)
				id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef makes the wrapper own the local reference to the new Java object.
			SetHandle (global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		
		static Delegate cb_isReady;
		#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on IsReady; it builds the JNI-callable
		/// delegate once and returns the cached delegate after that.
		/// </summary>
		static Delegate GetIsReadyHandler ()
		{
			if (cb_isReady == null)
				cb_isReady = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<IntPtr, IntPtr, bool> (n_IsReady));
			return cb_isReady;
		}
		
		static bool n_IsReady (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object without taking over Java's reference
			// (DoNotTransfer), then reads the property, which a subclass may have overridden.
			global::Com.Jirbo.Adcolony.AdColonyVideoAd __this = global::Java.Lang.Object.GetObject<global::Com.Jirbo.Adcolony.AdColonyVideoAd> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsReady;
		}
		#pragma warning restore 0169
		
		static IntPtr id_isReady;
		/// <summary>
		/// Overrides the base ad's IsReady. Each read makes one JNI call; only the method ID is
		/// cached.
		/// </summary>
		public override bool IsReady {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyVideoAd']/method[@name='isReady' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isReady", "()Z", "GetIsReadyHandler")]
			get {
				if (id_isReady == IntPtr.Zero)
					id_isReady = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "isReady", "()Z");
				// When this object is exactly this type, a normal virtual call is made. A managed
				// subclass instead calls the Java class's own isReady nonvirtually, so a base call
				// made from an override does not dispatch back into that same override.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JNIEnv.CallBooleanMethod (Handle, id_isReady);
				else
					return global::Android.Runtime.JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_isReady);
			}
		}
		
		static Delegate cb_show;
		#pragma warning disable 0169
		static Delegate GetShowHandler ()
		{
			if (cb_show == null)
				cb_show = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<IntPtr, IntPtr> (n_Show));
			return cb_show;
		}
		
		static void n_Show (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jirbo.Adcolony.AdColonyVideoAd __this = global::Java.Lang.Object.GetObject<global::Com.Jirbo.Adcolony.AdColonyVideoAd> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Java's show call arrives here and calls the virtual Show, so a managed override
			// runs.
			__this.Show ();
		}
		#pragma warning restore 0169
		
		static IntPtr id_show;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyVideoAd']/method[@name='show' and count(parameter)=0]"
		[global::Android.Runtime.Register ("show", "()V", "GetShowHandler")]
		public virtual unsafe void Show ()
		{
			if (id_show == IntPtr.Zero)
				id_show = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "show", "()V");
			// Same dispatch rule as IsReady: a managed subclass gets a nonvirtual call.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_show);
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_show);
		}
		
		static Delegate cb_withListener_Lcom_jirbo_adcolony_AdColonyAdListener_;
		#pragma warning disable 0169
		static Delegate GetWithListener_Lcom_jirbo_adcolony_AdColonyAdListener_Handler ()
		{
			if (cb_withListener_Lcom_jirbo_adcolony_AdColonyAdListener_ == null)
				cb_withListener_Lcom_jirbo_adcolony_AdColonyAdListener_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_WithListener_Lcom_jirbo_adcolony_AdColonyAdListener_));
			return cb_withListener_Lcom_jirbo_adcolony_AdColonyAdListener_;
		}
		
		static IntPtr n_WithListener_Lcom_jirbo_adcolony_AdColonyAdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jirbo.Adcolony.AdColonyVideoAd __this = global::Java.Lang.Object.GetObject<global::Com.Jirbo.Adcolony.AdColonyVideoAd> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Jirbo.Adcolony.IAdColonyAdListener p0 = global::Java.Lang.Object.GetObject<global::Com.Jirbo.Adcolony.IAdColonyAdListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The returned wrapper becomes a new local JNI reference, which Java receives as the
			// method's result.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithListener (p0));
		}
		#pragma warning restore 0169
		
		static IntPtr id_withListener_Lcom_jirbo_adcolony_AdColonyAdListener_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyVideoAd']/method[@name='withListener' and count(parameter)=1 and parameter[1][@type='com.jirbo.adcolony.AdColonyAdListener']]"
		[global::Android.Runtime.Register ("withListener", "(Lcom/jirbo/adcolony/AdColonyAdListener;)Lcom/jirbo/adcolony/AdColonyVideoAd;", "GetWithListener_Lcom_jirbo_adcolony_AdColonyAdListener_Handler")]
		public virtual unsafe global::Com.Jirbo.Adcolony.AdColonyVideoAd WithListener (global::Com.Jirbo.Adcolony.IAdColonyAdListener p0)
		{
			if (id_withListener_Lcom_jirbo_adcolony_AdColonyAdListener_ == IntPtr.Zero)
				id_withListener_Lcom_jirbo_adcolony_AdColonyAdListener_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "withListener", "(Lcom/jirbo/adcolony/AdColonyAdListener;)Lcom/jirbo/adcolony/AdColonyVideoAd;");
			// The Java result arrives as a local reference, and GetObject takes it over
			// (TransferLocalRef).
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Jirbo.Adcolony.AdColonyVideoAd> (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_withListener_Lcom_jirbo_adcolony_AdColonyAdListener_, new global::Android.Runtime.JValue (p0)), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Jirbo.Adcolony.AdColonyVideoAd> (global::Android.Runtime.JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_withListener_Lcom_jirbo_adcolony_AdColonyAdListener_, new global::Android.Runtime.JValue (p0)), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		
		/// <summary>
		/// Weak reference to the single listener implementor that both events share, so this field
		/// alone does not keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_WithListener;
		
		global::Com.Jirbo.Adcolony.IAdColonyAdListenerImplementor __CreateIAdColonyAdListenerImplementor ()
		{
			return new global::Com.Jirbo.Adcolony.IAdColonyAdListenerImplementor (this);
		}
		
		/// <summary>
		/// The first handler added hands one implementor to WithListener; removing the last one
		/// takes it back.
		/// </summary>
		void __AddListenerHandler (Action<global::Com.Jirbo.Adcolony.IAdColonyAdListenerImplementor> add)
		{
			// EventHelper reuses the implementor still held by the weak reference, or creates a
			// new one and registers it through WithListener, then applies add to it. The ad that
			// WithListener returns is discarded.
			global::Java.Interop.EventHelper.AddEventHandler<global::Com.Jirbo.Adcolony.IAdColonyAdListener, global::Com.Jirbo.Adcolony.IAdColonyAdListenerImplementor>(
					ref weak_implementor_WithListener,
					__CreateIAdColonyAdListenerImplementor,
					__v => WithListener (__v),
					add);
		}
		
		void __RemoveListenerHandler (Action<global::Com.Jirbo.Adcolony.IAdColonyAdListenerImplementor> remove)
		{
			// After remove runs, if __IsEmpty holds for the implementor, WithListener(null) clears
			// the Java listener.
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Jirbo.Adcolony.IAdColonyAdListener, global::Com.Jirbo.Adcolony.IAdColonyAdListenerImplementor>(
					ref weak_implementor_WithListener,
					global::Com.Jirbo.Adcolony.IAdColonyAdListenerImplementor.__IsEmpty,
					__v => WithListener (null),
					remove);
		}
		
		/// <summary>
		/// Each event maps to one handler field on the shared implementor, so subscribing to either
		/// event registers the same Java listener.
		/// </summary>
		public event EventHandler<global::Com.Jirbo.Adcolony.AdColonyAdAttemptFinishedEventArgs> AdColonyAdAttemptFinished {
			add { __AddListenerHandler (__h => __h.OnAdColonyAdAttemptFinishedHandler += value); }
			remove { __RemoveListenerHandler (__h => __h.OnAdColonyAdAttemptFinishedHandler -= value); }
		}
		
		/// <summary>
		/// Adding a handler here after one was added to the other event reuses the implementor that
		/// is already registered.
		/// </summary>
		public event EventHandler<global::Com.Jirbo.Adcolony.AdColonyAdStartedEventArgs> AdColonyAdStarted {
			add { __AddListenerHandler (__h => __h.OnAdColonyAdStartedHandler += value); }
			remove { __RemoveListenerHandler (__h => __h.OnAdColonyAdStartedHandler -= value); }
		}
	}
}
