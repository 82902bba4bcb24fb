/*
 * Binds the Java class com/jirbo/adcolony/BuildConfig. It carries the class's DEBUG flag as the C#
 * constant Debug and lets managed code create a Java instance.
 */
using System;
using Android.Runtime;
using Android.OS;
using Com.Jirbo.Adcolony;
using Java.Interop;

namespace Com.Jirbo.Adcolony {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='BuildConfig']"
	[global::Android.Runtime.RegisterAttribute ("com/jirbo/adcolony/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='BuildConfig']/field[@name='DEBUG' and @type='boolean']"
		[Register ("DEBUG")]
		public const bool Debug = false;
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jirbo/adcolony/BuildConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		/// <summary>
		/// Internal, so only this assembly can wrap an existing Java BuildConfig handle; no Java
		/// constructor runs.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			// internal mono constructor, don't add any managed code here
		}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early if a Java object is already attached, so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (BuildConfig)) {
				SetHandle (
						JNIEnv.CreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				return;
			}

			// The no-argument "<init>" ID is looked up once and reused. NewObject's local
			// reference is then passed to SetHandle, which takes ownership of it.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.NewObject (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
		}
	}
}
