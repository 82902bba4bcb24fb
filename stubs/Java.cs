// Stand-in for Mono.Android's Java.Lang, Java.Util and Java.Interop types that the bindings use:
// managed peers bound to Java objects of the stand-in VM, and the runtime's type registry.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        /// <summary>
        /// A managed object made in C# gets its Java object here, of the class generated for it.
        /// </summary>
        public Object ()
        {
            SetHandle (JNIEnv.CreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
        }

        public Object (IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle (handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object");

        protected virtual Type ThresholdType => typeof (Object);

        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            if (value != IntPtr.Zero)
                JavaVM.Bind (value, this);
        }

        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T) JavaVM.Wrap (handle, typeof (T));
        }

        public void Dispose ()
        {
            Dispose (true);
        }

        protected virtual void Dispose (bool disposing)
        {
            JavaVM.Unbind (Handle);
            Handle = IntPtr.Zero;
        }
    }

    [Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public class RuntimeException : Object
    {
        protected RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
    }
}

namespace Java.Util
{
    public interface IComparator : IJavaObject { }
}

namespace Java.Interop
{
    public static class TypeManager
    {
        static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>> ();
        static readonly Dictionary<Assembly, ILookup<string, Type>> registered = new Dictionary<Assembly, ILookup<string, Type>> ();

        public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
        {
            for (int i = 0; i < packages.Length; i++)
                TypeManager.packages.Add (new KeyValuePair<string, Converter<string, Type>> (packages [i], lookups [i]));
        }

        /// <summary>
        /// Each mapping is "java/name:Managed.Type, Assembly".
        /// </summary>
        public static string LookupTypeMapping (string[] mappings, string javaType)
        {
            return mappings.Select (m => m.Split (':', 2)).Where (m => m [0] == javaType).Select (m => m [1]).FirstOrDefault ();
        }

        /// <summary>
        /// The loaded assemblies that bind Java types: this one and those that reference it.
        /// </summary>
        internal static IEnumerable<Assembly> JavaAssemblies ()
        {
            var self = typeof (TypeManager).Assembly;
            return AppDomain.CurrentDomain.GetAssemblies ()
                .Where (a => a == self || (!a.IsDynamic && a.GetReferencedAssemblies ().Any (n => n.Name == self.GetName ().Name)));
        }

        /// <summary>
        /// The managed types registered under a Java name: through the lookups registered for its
        /// package, then by the [Register] attributes of the loaded assemblies.
        /// </summary>
        internal static IEnumerable<Type> Types (string javaName)
        {
            var package = javaName.Substring (0, Math.Max (0, javaName.LastIndexOf ('/')));
            var looked = packages.Where (p => p.Key == package).Select (p => p.Value (javaName)).Where (t => t != null);
            return looked.Concat (JavaAssemblies ().SelectMany (a => Registered (a) [javaName])).ToList ();
        }

        static ILookup<string, Type> Registered (Assembly assembly)
        {
            if (!registered.TryGetValue (assembly, out var types))
                registered [assembly] = types = assembly.GetTypes ().Where (t => JavaVM.Registration (t) != null).ToLookup (t => JavaVM.Registration (t).Name);
            return types;
        }
    }

    /// <summary>
    /// Events over a Java listener: one implementor carries every handler, handed to the Java
    /// object by the first handler added and taken back when the last one goes.
    /// </summary>
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var current = implementor?.Target as TImplementor;
            if (current == null) {
                current = creator ();
                implementor = new WeakReference (current, true);
                setListener (current);
            }
            add (current);
        }

        public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var current = implementor?.Target as TImplementor;
            if (current == null)
                return;
            remove (current);
            if (empty (current)) {
                unsetListener (default (TInterface));
                implementor = null;
            }
        }
    }
}
