/*
 * Exposes the Java class com/jirbo/adcolony/ADCImage to managed code and forwards its single
 * static bitmap conversion over JNI. The class handle and the static method ID are each looked up
 * on first use and kept in static fields, so later calls skip both lookups.
 */
using System;
using Android.Runtime;
using Android.OS;
using Com.Jirbo.Adcolony;
using Java.Interop;

namespace Com.Jirbo.Adcolony {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='ADCImage']"
	[global::Android.Runtime.RegisterAttribute ("com/jirbo/adcolony/ADCImage", DoNotGenerateAcw=true)]
	public class ADCImage : global::Java.Lang.Object {
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass with a ref argument fills java_class_handle on the first access and
				// returns the stored handle on every later one.
				return JNIEnv.FindClass ("com/jirbo/adcolony/ADCImage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ADCImage); }
		}

		protected ADCImage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			// internal mono constructor, don't add any managed code here
		}

		static IntPtr id_convertToMutable_Landroid_graphics_Bitmap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='ADCImage']/method[@name='convertToMutable' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
		[Register ("convertToMutable", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap ConvertToMutable (global::Android.Graphics.Bitmap p0)
		{
			if (id_convertToMutable_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_convertToMutable_Landroid_graphics_Bitmap_ = JNIEnv.GetStaticMethodID (class_ref, "convertToMutable", "(Landroid/graphics/Bitmap;)Landroid/graphics/Bitmap;");
			// The Java method returns a local reference, and TransferLocalRef gives it to the
			// Bitmap wrapper, which takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallStaticObjectMethod  (class_ref, id_convertToMutable_Landroid_graphics_Bitmap_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}
	}
}
