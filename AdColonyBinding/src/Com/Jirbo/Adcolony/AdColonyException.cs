/*
 * Lets managed code create a Java runtime exception with a message, or wrap one that already
 * exists on the Java side, through its JNI handle. The Java class handle is looked up once and
 * cached. The string constructor turns the message into a Java string, builds the Java object,
 * hands ownership of the new reference to this wrapper, and then frees the temporary string
 * reference.
 */
using System;

namespace Com.Jirbo.Adcolony {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyException']"
	[global::Android.Runtime.Register ("com/jirbo/adcolony/AdColonyException", DoNotGenerateAcw=true)]
	public class AdColonyException : global::Java.Lang.RuntimeException {
		
		
		/// <summary>
		/// Cached JNI class handle; the first read of class_ref fills it, and every later JNI
		/// lookup in this type reuses it.
		/// </summary>
		internal 		static 	IntPtr 			java_class_handle;
		internal 		static	IntPtr 			class_ref { 
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("com/jirbo/adcolony/AdColonyException", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (AdColonyException); }
		}
		
		protected AdColonyException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		static IntPtr id_ctor_Ljava_lang_String_;
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyException']/constructor[@name='AdColonyException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe AdColonyException (string p0) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// A managed subclass needs a Java peer of its own type, so CreateInstance builds the
			// peer from GetType() instead of from this fixed class.
			if (GetType () != typeof (AdColonyException)) {
				SetHandle (global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "(Ljava/lang/String;)V", new global::Android.Runtime.JValue (native_p0)), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				return;
			}
			
			if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
				id_ctor_Ljava_lang_String_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
			SetHandle (global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Ljava_lang_String_, new global::Android.Runtime.JValue (native_p0)), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// NewString made a local reference, and the constructor call has now used it, so it is
			// released here.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}
