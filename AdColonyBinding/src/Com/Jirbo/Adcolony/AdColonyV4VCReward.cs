/*
 * Wraps the Java class com/jirbo/adcolony/AdColonyV4VCReward and exposes three read-only queries:
 * Amount, Name and Success. Each query is forwarded over JNI with a method ID cached on first use.
 * The only constructor takes an existing Java handle, so instances wrap objects that Java has
 * already made. Each query has a Java-facing connector, so a managed subclass can override it and
 * still be reached from Java. Each also has a non-virtual path, so such an override can call the
 * Java base.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.OS;
using Com.Jirbo.Adcolony;
using Java.Interop;

namespace Com.Jirbo.Adcolony {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyV4VCReward']"
	[global::Android.Runtime.RegisterAttribute ("com/jirbo/adcolony/AdColonyV4VCReward", DoNotGenerateAcw=true)]
	public class AdColonyV4VCReward : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jirbo/adcolony/AdColonyV4VCReward", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdColonyV4VCReward); }
		}

		/// <summary>
		/// Adopts the handle according to transfer; no Java constructor runs.
		/// </summary>
		protected AdColonyV4VCReward (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			// internal mono constructor, don't add any managed code here
		}

		static Delegate cb_amount;
#pragma warning disable 0169
		static Delegate GetAmountHandler ()
		{
			if (cb_amount == null)
				cb_amount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Amount);
			return cb_amount;
		}

		/// <summary>
		/// Java calls this for amount on a managed subclass, and the int from the virtual Amount()
		/// goes back unchanged.
		/// </summary>
		static int n_Amount (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyV4VCReward __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyV4VCReward> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Amount ();
		}
#pragma warning restore 0169

		static IntPtr id_amount;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyV4VCReward']/method[@name='amount' and count(parameter)=0]"
		[Register ("amount", "()I", "GetAmountHandler")]
		public virtual unsafe int Amount ()
		{
			// Looked up once against this class and shared by every instance.
			if (id_amount == IntPtr.Zero)
				id_amount = JNIEnv.GetMethodID (class_ref, "amount", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_amount);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, id_amount);
		}

		static Delegate cb_name;
#pragma warning disable 0169
		static Delegate GetNameHandler ()
		{
			if (cb_name == null)
				cb_name = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Name);
			return cb_name;
		}

		/// <summary>
		/// The managed string from Name() becomes a new Java string, and Java receives that
		/// string's local reference.
		/// </summary>
		static IntPtr n_Name (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyV4VCReward __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyV4VCReward> (native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name ());
		}
#pragma warning restore 0169

		static IntPtr id_name;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyV4VCReward']/method[@name='name' and count(parameter)=0]"
		[Register ("name", "()Ljava/lang/String;", "GetNameHandler")]
		public virtual unsafe string Name ()
		{
			if (id_name == IntPtr.Zero)
				id_name = JNIEnv.GetMethodID (class_ref, "name", "()Ljava/lang/String;");
			// CallObjectMethod returns a local reference to a Java string. GetString converts it
			// to a managed string and, because of TransferLocalRef, takes ownership of that
			// reference.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_name), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_name), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_success;
#pragma warning disable 0169
		static Delegate GetSuccessHandler ()
		{
			if (cb_success == null)
				cb_success = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Success);
			return cb_success;
		}

		static bool n_Success (IntPtr jnienv, IntPtr native__this)
		{
			AdColonyV4VCReward __this = global::Java.Lang.Object.GetObject<Com.Jirbo.Adcolony.AdColonyV4VCReward> (native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Success ();
		}
#pragma warning restore 0169

		static IntPtr id_success;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='AdColonyV4VCReward']/method[@name='success' and count(parameter)=0]"
		[Register ("success", "()Z", "GetSuccessHandler")]
		public virtual unsafe bool Success ()
		{
			if (id_success == IntPtr.Zero)
				id_success = JNIEnv.GetMethodID (class_ref, "success", "()Z");
			// Uses a virtual call for a plain binding. For a managed subclass it calls the Java
			// class non-virtually, so the override is not entered again.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_success);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, id_success);
		}
	}
}
