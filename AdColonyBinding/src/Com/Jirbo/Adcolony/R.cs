/*
 * Mirrors a Java resource-ID holder class and its attr, layout and string nested classes, so
 * managed code can read and write their static int fields over JNI. Each nested class caches its
 * own Java class handle, and each field property caches its field ID on first access. After that,
 * every get or set is a direct JNI read or write of the static field. The constructors only create
 * empty Java instances; the values live in the Java static fields, and no managed copy is kept.
 */
using System;

namespace Com.Jirbo.Adcolony {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R']"
	[global::Android.Runtime.Register ("com/jirbo/adcolony/R", DoNotGenerateAcw=true)]
	public sealed class R : global::Java.Lang.Object {
		
		
		internal 		static 	IntPtr 			java_class_handle;
		/// <summary>
		/// Looks up the outer class the first time and stores it in java_class_handle through the
		/// ref argument, so later reads reuse it.
		/// </summary>
		internal 		static	IntPtr 			class_ref { 
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("com/jirbo/adcolony/R", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (R); }
		}
		
		/// <summary>
		/// Wraps an existing Java reference. Because it is internal, code outside this assembly can
		/// only use the parameterless constructor.
		/// </summary>
		internal R (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		static IntPtr id_ctor;
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R']/constructor[@name='R' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe R () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same three-step construction as the other wrappers: stop if a peer already exists,
			// build a subclass peer through CreateInstance, or else call NewObject with a cached
			// constructor ID.
			if (Handle != IntPtr.Zero)
				return;
			
			if (GetType () != typeof (R)) {
				SetHandle (global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				return;
			}
			
			if (id_ctor == IntPtr.Zero)
				id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// This wrapper now owns the local reference to the new Java object.
			SetHandle (global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R.attr']"
		/// <java-name>
		/// com/jirbo/adcolony/R$attr
		/// </java-name>
		[global::Android.Runtime.Register ("com/jirbo/adcolony/R$attr", DoNotGenerateAcw=true)]
		public sealed class Attr : global::Java.Lang.Object {
			
			
			/// <summary>
			/// A separate cache from R.java_class_handle, because the nested Java class is a
			/// distinct class with its own handle.
			/// </summary>
			internal 		static 	IntPtr 			java_class_handle;
			internal 		static	IntPtr 			class_ref { 
				get {
					// The '$' name is the JNI form of a nested Java class.
					return global::Android.Runtime.JNIEnv.FindClass ("com/jirbo/adcolony/R$attr", ref java_class_handle);
				}
			}
			
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return typeof (Attr); }
			}
			
			/// <summary>
			/// Attr exposes no static fields; it only carries the class handle and the
			/// constructors.
			/// </summary>
			internal Attr (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			static IntPtr id_ctor;
			
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R.attr']/constructor[@name='R.attr' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Attr () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				
				if (GetType () != typeof (Attr)) {
					SetHandle (global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					return;
				}
				
				if (id_ctor == IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R.layout']"
		/// <java-name>
		/// com/jirbo/adcolony/R$layout
		/// </java-name>
		[global::Android.Runtime.Register ("com/jirbo/adcolony/R$layout", DoNotGenerateAcw=true)]
		public sealed class Layout : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R.layout']/field[@name='main']"
			[global::Android.Runtime.Register ("main")]
			public static int Main {
				// Each read is a live JNI read of the static field, so a change made on the Java
				// side, or through the setter, is seen at once.
				get {
					// The getter and setter share main_jfieldId; whichever runs first looks it up
					// with type signature I (a Java int).
					if (main_jfieldId == IntPtr.Zero)
						main_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "main", "I");
					return global::Android.Runtime.JNIEnv.GetStaticIntField (class_ref, main_jfieldId);
				}

				// Writes the Java static field directly; no managed copy of the old value is kept.
				set {
					if (main_jfieldId == IntPtr.Zero)
						main_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "main", "I");
					global::Android.Runtime.JNIEnv.SetStaticField (class_ref, main_jfieldId, value);
				}
			}
			/// <summary>
			/// Zero until Main is first accessed. Static fields start at zero, so declaring it
			/// after the property makes no difference.
			/// </summary>
			private static IntPtr main_jfieldId;
			
			
			internal 		static 	IntPtr 			java_class_handle;
			internal 		static	IntPtr 			class_ref { 
				get {
					return global::Android.Runtime.JNIEnv.FindClass ("com/jirbo/adcolony/R$layout", ref java_class_handle);
				}
			}
			
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return typeof (Layout); }
			}
			
			internal Layout (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			static IntPtr id_ctor;
			
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R.layout']/constructor[@name='R.layout' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Layout () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Main is static, so it can be read without an R$layout instance; this constructor
				// only builds an empty Java object.
				if (Handle != IntPtr.Zero)
					return;
				
				if (GetType () != typeof (Layout)) {
					SetHandle (global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					return;
				}
				
				if (id_ctor == IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R.string']"
		/// <java-name>
		/// com/jirbo/adcolony/R$string
		/// </java-name>
		[global::Android.Runtime.Register ("com/jirbo/adcolony/R$string", DoNotGenerateAcw=true)]
		public sealed class String : global::Java.Lang.Object {
			
			// Metadata.xml XPath field reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R.string']/field[@name='app_name']"
			[global::Android.Runtime.Register ("app_name")]
			public static int AppName {
				// Same lazy field-ID and live-read pattern as Layout.Main, applied to the app_name
				// field of the nested string class.
				get {
					if (app_name_jfieldId == IntPtr.Zero)
						app_name_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "app_name", "I");
					// GetStaticIntField returns the raw int stored in the Java field.
					return global::Android.Runtime.JNIEnv.GetStaticIntField (class_ref, app_name_jfieldId);
				}

				set {
					if (app_name_jfieldId == IntPtr.Zero)
						app_name_jfieldId = global::Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "app_name", "I");
					global::Android.Runtime.JNIEnv.SetStaticField (class_ref, app_name_jfieldId, value);
				}
			}
			/// <summary>
			/// Cached field ID for app_name; zero means it has not been looked up yet.
			/// </summary>
			private static IntPtr app_name_jfieldId;
			
			
			internal 		static 	IntPtr 			java_class_handle;
			internal 		static	IntPtr 			class_ref { 
				get {
					return global::Android.Runtime.JNIEnv.FindClass ("com/jirbo/adcolony/R$string", ref java_class_handle);
				}
			}
			
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				// The nested class is named String, so inside it String means this type, not
				// System.String; typeof(String) here is R.String.
				get { return typeof (String); }
			}
			
			internal String (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			static IntPtr id_ctor;
			
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jirbo.adcolony']/class[@name='R.string']/constructor[@name='R.string' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe String () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				
				if (GetType () != typeof (String)) {
					SetHandle (global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "()V"), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					return;
				}
				
				if (id_ctor == IntPtr.Zero)
					id_ctor = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
