/*
 * Gives managed code access to a Java class that also acts as an Android service connection. Its
 * static members report the initialisation state, return the string from getOpenUDID and run a
 * sync step that takes a Context. Static members call straight into Java through cached static
 * method IDs. The service callbacks run in two directions: Java to managed through the n_
 * handlers, and managed to Java through the public methods. A nested comparator wraps a Java
 * Comparator's compare in the same way, and the string constants are copied by value, so reading
 * them needs no JNI call.
 */
using System;

namespace Org.OpenUDID {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='org.OpenUDID']/class[@name='OpenUDID_manager']"
	[global::Android.Runtime.Register ("org/OpenUDID/OpenUDID_manager", DoNotGenerateAcw=true)]
	public class OpenUDID_manager : global::Java.Lang.Object, global::Android.Content.IServiceConnection {
		
		
		/// <summary>
		/// Cached handle for the outer class, shared by every static call, every method lookup and
		/// the nonvirtual dispatch in this type.
		/// </summary>
		internal 		static 	IntPtr 			java_class_handle;
		internal 		static	IntPtr 			class_ref { 
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("org/OpenUDID/OpenUDID_manager", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (OpenUDID_manager); }
		}
		
		/// <summary>
		/// The only constructor is protected, so managed instances come from wrapping existing Java
		/// references, including in subclasses.
		/// </summary>
		protected OpenUDID_manager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		static IntPtr id_isInitialized;
		
		public static bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.OpenUDID']/class[@name='OpenUDID_manager']/method[@name='isInitialized' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isInitialized", "()Z", "GetIsInitializedHandler")]
			
			get {
				// Static methods cannot be overridden, so only a static method ID is cached, and
				// CallStaticBooleanMethod is called on the class handle.
				if (id_isInitialized == IntPtr.Zero)
					id_isInitialized = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "isInitialized", "()Z");
				// Each read asks Java again; the managed side does not cache the result.
				return global::Android.Runtime.JNIEnv.CallStaticBooleanMethod (class_ref, id_isInitialized);
			}
		}

		static IntPtr id_getOpenUDID;
		
		/// <summary>
		/// Each read calls getOpenUDID in Java; nothing is stored on the managed side.
		/// </summary>
		public static string OpenUDID {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.OpenUDID']/class[@name='OpenUDID_manager']/method[@name='getOpenUDID' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOpenUDID", "()Ljava/lang/String;", "GetGetOpenUDIDHandler")]
			
			get {
				if (id_getOpenUDID == IntPtr.Zero)
					id_getOpenUDID = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "getOpenUDID", "()Ljava/lang/String;");
				// GetString turns the returned Java string into a managed string and, because of
				// TransferLocalRef, takes over and releases the local reference.
				return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallStaticObjectMethod  (class_ref, id_getOpenUDID), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}
		
		
		/// <summary>
		/// The delegate and the method ID for onServiceConnected are both filled on first use and
		/// then shared by all instances.
		/// </summary>
		static Delegate cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_;
		static IntPtr id_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_;
		/// <summary>
		/// Connector named in the Register attribute on OnServiceConnected; the delegate it returns
		/// lets calls made from the Java side reach managed overrides.
		/// </summary>
		static Delegate GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler ()
		{
			if (cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ == null)
				cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_OnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_));
			return cb_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_;
		}
		
		static void n_OnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// All three handles are borrowed from Java (DoNotTransfer): the wrappers are found or
			// created without taking ownership of the references.
			global::Org.OpenUDID.OpenUDID_manager __this = global::Java.Lang.Object.GetObject<global::Org.OpenUDID.OpenUDID_manager> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Content.ComponentName p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.IBinder p1 = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual method, so a managed override runs instead of the call
			// being forwarded back to Java.
			__this.OnServiceConnected (p0, p1);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.OpenUDID']/class[@name='OpenUDID_manager']/method[@name='onServiceConnected' and count(parameter)=2 and parameter[1][@type='android.content.ComponentName'] and parameter[2][@type='android.os.IBinder']]"
		[global::Android.Runtime.Register ("onServiceConnected", "(Landroid/content/ComponentName;Landroid/os/IBinder;)V", "GetOnServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_Handler")]
		public virtual unsafe void OnServiceConnected (global::Android.Content.ComponentName p0, global::Android.OS.IBinder p1)
		{
			if (id_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ == IntPtr.Zero)
				id_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onServiceConnected", "(Landroid/content/ComponentName;Landroid/os/IBinder;)V");
			// If the object is exactly this type, a virtual Java call is made. A managed subclass
			// calling base instead makes a nonvirtual call to this Java class's implementation,
			// which avoids entering the subclass's Java override and looping back into its managed
			// override.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_, new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1));
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onServiceConnected_Landroid_content_ComponentName_Landroid_os_IBinder_, new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1));
		}
		
		/// <summary>
		/// Same lazy pair of delegate and method ID, here for onServiceDisconnected.
		/// </summary>
		static Delegate cb_onServiceDisconnected_Landroid_content_ComponentName_;
		static IntPtr id_onServiceDisconnected_Landroid_content_ComponentName_;
		static Delegate GetOnServiceDisconnected_Landroid_content_ComponentName_Handler ()
		{
			if (cb_onServiceDisconnected_Landroid_content_ComponentName_ == null)
				cb_onServiceDisconnected_Landroid_content_ComponentName_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Action<IntPtr, IntPtr, IntPtr> (n_OnServiceDisconnected_Landroid_content_ComponentName_));
			return cb_onServiceDisconnected_Landroid_content_ComponentName_;
		}
		
		static void n_OnServiceDisconnected_Landroid_content_ComponentName_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.OpenUDID.OpenUDID_manager __this = global::Java.Lang.Object.GetObject<global::Org.OpenUDID.OpenUDID_manager> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Content.ComponentName p0 = global::Java.Lang.Object.GetObject<global::Android.Content.ComponentName> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Same borrowed references and virtual dispatch as the onServiceConnected handler,
			// with one argument.
			__this.OnServiceDisconnected (p0);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.OpenUDID']/class[@name='OpenUDID_manager']/method[@name='onServiceDisconnected' and count(parameter)=1 and parameter[1][@type='android.content.ComponentName']]"
		[global::Android.Runtime.Register ("onServiceDisconnected", "(Landroid/content/ComponentName;)V", "GetOnServiceDisconnected_Landroid_content_ComponentName_Handler")]
		public virtual unsafe void OnServiceDisconnected (global::Android.Content.ComponentName p0)
		{
			if (id_onServiceDisconnected_Landroid_content_ComponentName_ == IntPtr.Zero)
				id_onServiceDisconnected_Landroid_content_ComponentName_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onServiceDisconnected", "(Landroid/content/ComponentName;)V");
			// Same virtual or nonvirtual choice as OnServiceConnected.
			if (GetType () == ThresholdType)
				global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onServiceDisconnected_Landroid_content_ComponentName_, new global::Android.Runtime.JValue (p0));
			else
				global::Android.Runtime.JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_onServiceDisconnected_Landroid_content_ComponentName_, new global::Android.Runtime.JValue (p0));
		}
		
		static IntPtr id_sync_Landroid_content_Context_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.OpenUDID']/class[@name='OpenUDID_manager']/method[@name='sync' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("sync", "(Landroid/content/Context;)V", "")]
		public static unsafe void Sync (global::Android.Content.Context p0)
		{
			// Static, so there is no instance and no dispatch choice; the method ID is looked up
			// on the first call.
			if (id_sync_Landroid_content_Context_ == IntPtr.Zero)
				id_sync_Landroid_content_Context_ = global::Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "sync", "(Landroid/content/Context;)V");
			// The Context is passed as a JValue holding its Java reference.
			global::Android.Runtime.JNIEnv.CallStaticVoidMethod  (class_ref, id_sync_Landroid_content_Context_, new global::Android.Runtime.JValue (p0));
		}

		/// <summary>
		/// Compile-time copies of Java constants. The Register attribute links each one to the Java
		/// field name it mirrors, and reading them makes no JNI call.
		/// </summary>
		[global::Android.Runtime.Register ("PREF_KEY")]
		public const string PrefKey = "openudid";

		[global::Android.Runtime.Register ("PREFS_NAME")]
		public const string PrefsName = "openudid_prefs";

		[global::Android.Runtime.Register ("TAG")]
		public const string Tag = "OpenUDID";
		
		// Metadata.xml XPath class reference: path="/api/package[@name='org.OpenUDID']/class[@name='OpenUDID_manager.ValueComparator']"
		[global::Android.Runtime.Register ("org/OpenUDID/OpenUDID_manager$ValueComparator", DoNotGenerateAcw=true)]
		public class ValueComparator : global::Java.Lang.Object, global::Java.Util.IComparator {
			
			
			/// <summary>
			/// The nested comparator's own class handle, separate from the outer class's handle and
			/// looked up by its '$'-qualified JNI name.
			/// </summary>
			internal 		static 	IntPtr 			java_class_handle;
			internal 		static	IntPtr 			class_ref { 
				get {
					return global::Android.Runtime.JNIEnv.FindClass ("org/OpenUDID/OpenUDID_manager$ValueComparator", ref java_class_handle);
				}
			}
			
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return typeof (ValueComparator); }
			}
			
			/// <summary>
			/// Only a wrapping constructor exists, so instances come from existing Java references
			/// or from managed subclasses.
			/// </summary>
			protected ValueComparator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			static Delegate cb_compare_Ljava_lang_Object_Ljava_lang_Object_;
			static IntPtr id_compare_Ljava_lang_Object_Ljava_lang_Object_;
			/// <summary>
			/// Connector for compare; it creates the int-returning Func delegate once and caches
			/// it.
			/// </summary>
			static Delegate GetCompare_Ljava_lang_Object_Ljava_lang_Object_Handler ()
			{
				if (cb_compare_Ljava_lang_Object_Ljava_lang_Object_ == null)
					cb_compare_Ljava_lang_Object_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new global::System.Func<IntPtr, IntPtr, IntPtr, IntPtr, int> (n_Compare_Ljava_lang_Object_Ljava_lang_Object_));
				return cb_compare_Ljava_lang_Object_Ljava_lang_Object_;
			}
			
			/// <summary>
			/// Called from Java with both arguments as borrowed references; they are wrapped as
			/// plain Java.Lang.Object before the virtual Compare is called.
			/// </summary>
			static int n_Compare_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Org.OpenUDID.OpenUDID_manager.ValueComparator __this = global::Java.Lang.Object.GetObject<global::Org.OpenUDID.OpenUDID_manager.ValueComparator> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// The returned int goes back to Java unchanged, so its sign carries the ordering:
				// negative, zero or positive.
				return __this.Compare (p0, p1);
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='org.OpenUDID']/class[@name='OpenUDID_manager.ValueComparator']/method[@name='compare' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object']]"
			[global::Android.Runtime.Register ("compare", "(Ljava/lang/Object;Ljava/lang/Object;)I", "GetCompare_Ljava_lang_Object_Ljava_lang_Object_Handler")]
			public virtual unsafe int Compare (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
			{
				if (id_compare_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
					id_compare_Ljava_lang_Object_Ljava_lang_Object_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "compare", "(Ljava/lang/Object;Ljava/lang/Object;)I");
				// Same dispatch rule as the outer class, here with CallIntMethod returning Java's
				// comparison result.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JNIEnv.CallIntMethod  (Handle, id_compare_Ljava_lang_Object_Ljava_lang_Object_, new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1));
				else
					return global::Android.Runtime.JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, id_compare_Ljava_lang_Object_Ljava_lang_Object_, new global::Android.Runtime.JValue (p0), new global::Android.Runtime.JValue (p1));
			}
		}
	}
}
