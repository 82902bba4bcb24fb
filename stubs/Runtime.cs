// Stand-in for Mono.Android's Android.Runtime: JNIEnv resolves and runs each call on the stand-in
// Java VM (JavaVM.cs); the attribute, handle and value types are what the bindings use of it.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor | AttributeTargets.Field)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name)
        {
            Name = name;
        }

        public RegisterAttribute (string name, string signature, string connector) : this (name)
        {
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public interface IJavaObject
    {
        IntPtr Handle { get; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    /// <summary>
    /// One JNI argument, read by the type code of its parameter.
    /// </summary>
    [StructLayout (LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset (0)] bool z;
        [FieldOffset (0)] int i;
        [FieldOffset (0)] IntPtr l;

        public JValue (bool value) : this () { z = value; }
        public JValue (int value) : this () { i = value; }
        public JValue (IntPtr value) : this () { l = value; }
        public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle) { }

        internal object Read (char code)
        {
            switch (code) {
            case 'Z': return z;
            case 'I': return i;
            case 'L': return JavaVM.Get (l);
            // Only the boolean, int and object codes are read; any other code, such as J or D,
            // throws here, though JNI passes every primitive type.
            default: throw new NotSupportedException ("JNI type " + code);
            }
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged; Mono.Android wraps it so that an exception thrown by the
        /// handler goes to the runtime's unhandled-exception handling instead of crossing into
        /// Java.
        /// </summary>
        public static Delegate CreateDelegate (Delegate dlg) => dlg;
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// The application's ids are the library's own here: there is nothing to copy over.
        /// </summary>
        public static void UpdateIdValues () { }
    }

    public static class JNIEnv
    {
        static JavaClass Class (IntPtr handle) => (JavaClass) JavaVM.Get (handle);

        static JavaMember Member (IntPtr handle) => (JavaMember) JavaVM.Get (handle);

        static IntPtr NewMember (IntPtr type, string name, string signature) =>
            JavaVM.Handle (new JavaMember { Class = Class (type), Name = name, Signature = signature });

        static object Call (IntPtr self, IntPtr nonVirtual, IntPtr method, JValue[] args)
        {
            var member = Member (method);
            var type = nonVirtual == IntPtr.Zero ? null : Class (nonVirtual);
            return JavaVM.Invoke (JavaVM.Get (self), type, member.Name, member.Signature, JavaVM.Arguments (member.Signature, args));
        }

        static object CallStatic (IntPtr type, IntPtr method, JValue[] args)
        {
            var member = Member (method);
            return JavaVM.InvokeStatic (Class (type), member.Name, JavaVM.Arguments (member.Signature, args));
        }

        public static IntPtr FindClass (string name) => JavaVM.Handle (JavaVM.Class (name));

        public static IntPtr FindClass (string name, ref IntPtr cachedHandle)
        {
            if (cachedHandle == IntPtr.Zero)
                cachedHandle = FindClass (name);
            return cachedHandle;
        }

        /// <summary>
        /// Makes a new ID without checking that the class has such a member, so a wrong name or
        /// signature fails only when the call runs; JNI's GetMethodID throws NoSuchMethodError at
        /// once.
        /// </summary>
        public static IntPtr GetMethodID (IntPtr type, string name, string signature) => NewMember (type, name, signature);
        public static IntPtr GetStaticMethodID (IntPtr type, string name, string signature) => NewMember (type, name, signature);
        public static IntPtr GetStaticFieldID (IntPtr type, string name, string signature) => NewMember (type, name, signature);

        public static int GetStaticIntField (IntPtr type, IntPtr field) => (int) JavaVM.Field (Class (type), Member (field)).GetValue (null);
        public static void SetStaticField (IntPtr type, IntPtr field, int value) => JavaVM.Field (Class (type), Member (field)).SetValue (null, value);

        public static IntPtr NewObject (IntPtr type, IntPtr constructor, params JValue[] args)
        {
            var signature = Member (constructor).Signature;
            // The constructor is chosen by its count of parameters, not by the signature as in
            // JNI.
            return JavaVM.Handle (JavaVM.New (Class (type), signature, JavaVM.Arguments (signature, args)));
        }

        public static IntPtr CreateInstance (Type type, string signature, params JValue[] args) =>
            JavaVM.CreateInstance (JavaVM.ManagedClass (type), signature, JavaVM.Arguments (signature, args));

        public static IntPtr CreateInstance (string jniClassName, string signature, params JValue[] args) =>
            JavaVM.CreateInstance (JavaVM.Class (jniClassName), signature, JavaVM.Arguments (signature, args));

        public static bool CallBooleanMethod (IntPtr self, IntPtr method, params JValue[] args) => (bool) Call (self, IntPtr.Zero, method, args);
        public static bool CallNonvirtualBooleanMethod (IntPtr self, IntPtr type, IntPtr method, params JValue[] args) => (bool) Call (self, type, method, args);
        public static int CallIntMethod (IntPtr self, IntPtr method, params JValue[] args) => (int) Call (self, IntPtr.Zero, method, args);
        public static int CallNonvirtualIntMethod (IntPtr self, IntPtr type, IntPtr method, params JValue[] args) => (int) Call (self, type, method, args);
        public static void CallVoidMethod (IntPtr self, IntPtr method, params JValue[] args) => Call (self, IntPtr.Zero, method, args);
        public static void CallNonvirtualVoidMethod (IntPtr self, IntPtr type, IntPtr method, params JValue[] args) => Call (self, type, method, args);
        public static IntPtr CallObjectMethod (IntPtr self, IntPtr method, params JValue[] args) => JavaVM.Handle (Call (self, IntPtr.Zero, method, args));
        public static IntPtr CallNonvirtualObjectMethod (IntPtr self, IntPtr type, IntPtr method, params JValue[] args) => JavaVM.Handle (Call (self, type, method, args));

        public static bool CallStaticBooleanMethod (IntPtr type, IntPtr method, params JValue[] args) => (bool) CallStatic (type, method, args);
        public static void CallStaticVoidMethod (IntPtr type, IntPtr method, params JValue[] args) => CallStatic (type, method, args);
        public static IntPtr CallStaticObjectMethod (IntPtr type, IntPtr method, params JValue[] args) => JavaVM.Handle (CallStatic (type, method, args));

        public static IntPtr NewString (string text) => JavaVM.Handle (text);
        /// <summary>
        /// The ownership argument is ignored; Mono.Android deletes the local reference when told to
        /// transfer it.
        /// </summary>
        public static string GetString (IntPtr handle, JniHandleOwnership transfer) => (string) JavaVM.Get (handle);

        /// <summary>
        /// A handle names its object for the life of the VM, so references need no bookkeeping.
        /// </summary>
        public static IntPtr NewGlobalRef (IntPtr handle) => handle;
        public static void DeleteLocalRef (IntPtr handle) { }
        public static void DeleteGlobalRef (IntPtr handle) { }

        public static IntPtr GetObjectClass (IntPtr handle) => JavaVM.Handle (JavaVM.ClassOf (JavaVM.Get (handle)));
        public static bool IsInstanceOf (IntPtr handle, IntPtr type) => JavaVM.ClassOf (JavaVM.Get (handle)).Is (Class (type));
        public static string GetClassNameFromInstance (IntPtr handle) => JavaVM.ClassOf (JavaVM.Get (handle)).Name.Replace ('/', '.');
        public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
    }
}
