// Stand-in for the Java VM beneath Mono.Android. A Java object is a plain C# object: a class
// written in C# under the JavaSide namespace by its JNI name (com/jirbo/adcolony/AdColonyAd is
// JavaSide.com.jirbo.adcolony.AdColonyAd), a string, or the Peer of a managed object. A handle
// names one Java object for the life of the process. Calls on a Peer go to the handler that the
// connector of the managed type's [Register] names, as the real runtime sends them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// A Java class: its JNI name, superclass and interfaces, and the C# type that implements it
    /// when the class is written on the Java side.
    /// </summary>
    sealed class JavaClass
    {
        public string Name;
        public JavaClass Super;
        public JavaClass[] Interfaces = new JavaClass[0];
        public Type Impl;

        public bool Is(JavaClass other)
        {
            return this == other || Interfaces.Any(i => i.Is(other)) || (Super != null && Super.Is(other));
        }
    }

    /// <summary>
    /// A method, constructor or field ID.
    /// </summary>
    sealed class JavaMember
    {
        public JavaClass Class;
        public string Name;
        public string Signature;
    }

    /// <summary>
    /// The Java object of a managed object: its generated class, and the part that the nearest
    /// Java superclass written on the Java side constructed.
    /// </summary>
    sealed class Peer
    {
        public JavaClass Class;
        public object Base;
    }

    static class JavaVM
    {
        internal const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
        static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
        static readonly Dictionary<IntPtr, IJavaObject> peers = new Dictionary<IntPtr, IJavaObject> ();
        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
        static readonly Dictionary<string, Type> builtIn = new Dictionary<string, Type> {
            ["java/lang/Object"] = typeof (object),
            ["java/lang/String"] = typeof (string),
            ["java/lang/Class"] = typeof (JavaClass),
        };

        /// <summary>
        /// The runtime starts: each assembly's type registrations are made once, as it loads.
        /// </summary>
        static JavaVM ()
        {
            AppDomain.CurrentDomain.AssemblyLoad += (sender, e) => RegisterPackages (e.LoadedAssembly);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
                RegisterPackages (assembly);
        }

        static void RegisterPackages (Assembly assembly)
        {
            assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", All)?.Invoke (null, null);
        }

        public static IntPtr Handle (object value)
        {
            if (value == null)
                return IntPtr.Zero;
            if (!handles.TryGetValue (value, out var handle)) {
                handle = new IntPtr (handles.Count + 1);
                handles.Add (value, handle);
                objects.Add (handle, value);
            }
            return handle;
        }

        public static object Get (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            return objects.TryGetValue (handle, out var value) ? value : throw new ArgumentException ("No Java object has handle " + handle);
        }

        public static void Bind (IntPtr handle, IJavaObject peer) => peers [handle] = peer;

        public static void Unbind (IntPtr handle) => peers.Remove (handle);

        internal static RegisterAttribute Registration (Type type) => type.GetCustomAttribute<RegisterAttribute> (false);

        public static JavaClass Class (string name)
        {
            if (classes.TryGetValue (name, out var known))
                return known;
            var impl = builtIn.GetValueOrDefault (name) ?? typeof (JavaVM).Assembly.GetType ("JavaSide." + name.Replace ('/', '.').Replace ('$', '+'));
            if (impl != null)
                return classes [name] = new JavaClass { Name = name, Impl = impl, Super = impl == typeof (object) ? null : Class (NameOf (impl.BaseType)) };
            var managed = TypeManager.Types (name).OrderBy (t => !t.IsInterface).FirstOrDefault ()
                ?? throw new InvalidOperationException ("NoClassDefFoundError: " + name);
            return Declare (name, managed);
        }

        static string NameOf (Type impl)
        {
            var name = builtIn.FirstOrDefault (p => p.Value == impl).Key;
            if (name == null && impl.FullName.StartsWith ("JavaSide."))
                name = impl.FullName.Substring ("JavaSide.".Length).Replace ('.', '/').Replace ('+', '$');
            return name ?? "java/lang/Object";
        }

        static JavaClass Declare (string name, Type managed)
        {
            var declared = classes [name] = new JavaClass { Name = name };
            if (!managed.IsInterface)
                declared.Super = ManagedClass (managed.BaseType);
            declared.Interfaces = managed.GetInterfaces ().Select (Registration).Where (r => r != null).Select (r => Class (r.Name)).ToArray ();
            return declared;
        }

        /// <summary>
        /// The Java class of a managed type: the one its [Register] names, else the class generated
        /// for it (an Android callable wrapper).
        /// </summary>
        public static JavaClass ManagedClass (Type managed)
        {
            var registration = Registration (managed);
            if (registration != null)
                return Class (registration.Name);
            var name = "acw/" + managed.FullName.Replace ('.', '/').Replace ('+', '$');
            return classes.GetValueOrDefault (name) ?? Declare (name, managed);
        }

        public static JavaClass ClassOf (object value) => value is Peer peer ? peer.Class : Class (NameOf (value.GetType ()));

        public static object New (JavaClass type, string signature, object[] args)
        {
            var constructor = type.Impl?.GetConstructors ().FirstOrDefault (c => c.GetParameters ().Length == args.Length)
                ?? throw new InvalidOperationException ($"NoSuchMethodError: {type.Name}.<init>{signature}");
            return constructor.Invoke (BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        public static IntPtr CreateInstance (JavaClass type, string signature, object[] args)
        {
            var super = type;
            while (super.Impl == null)
                super = super.Super;
            return Handle (new Peer { Class = type, Base = New (super, signature, args) });
        }

        public static FieldInfo Field (JavaClass type, JavaMember field) => type.Impl.GetField (field.Name, All);

        /// <summary>
        /// Calls a Java method, virtually unless nonVirtual names the class whose method runs; on a
        /// Peer a virtual call goes to the managed handler, a non-virtual one to its Java part.
        /// Classes on the Java side here override nothing that a non-virtual call would skip.
        /// </summary>
        public static object Invoke (object target, JavaClass nonVirtual, string name, string signature, params object[] args)
        {
            if (target is Peer peer) {
                var handle = Handle (peer);
                if (nonVirtual == null && peers.TryGetValue (handle, out var managed) && Handler (managed.GetType (), name, signature) is Delegate handler) {
                    var native = Parameters (signature).Select ((code, i) => code == 'L' ? Handle (args [i]) : args [i]);
                    var result = handler.DynamicInvoke (new object[] { IntPtr.Zero, handle }.Concat (native).ToArray ());
                    return Return (signature) == 'L' ? Get ((IntPtr) result) : result;
                }
                target = peer.Base;
            }
            return Run (target.GetType (), target, name, args);
        }

        public static object InvokeStatic (JavaClass type, string name, object[] args) => Run (type.Impl, null, name, args);

        static object Run (Type type, object target, string name, object[] args)
        {
            var method = type.GetMethods (All).FirstOrDefault (m => m.Name == name && m.IsStatic == (target == null) && m.GetParameters ().Length == args.Length)
                ?? throw new InvalidOperationException ($"NoSuchMethodError: {NameOf (type)}.{name}");
            return method.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>
        /// The type codes of a JNI signature's parameters: Z, I, or L for any object.
        /// </summary>
        public static IEnumerable<char> Parameters (string signature)
        {
            for (int i = 1; signature [i] != ')'; i++) {
                yield return signature [i];
                if (signature [i] == 'L')
                    i = signature.IndexOf (';', i);
            }
        }

        static char Return (string signature) => signature [signature.IndexOf (')') + 1];

        public static object[] Arguments (string signature, JValue[] args) => Parameters (signature).Select ((code, i) => args [i].Read (code)).ToArray ();

        /// <summary>
        /// The handler that a [Register] connector names for a Java method that the managed type
        /// implements or overrides, or null where the Java part runs it.
        /// </summary>
        static Delegate Handler (Type managed, string name, string signature)
        {
            var types = managed.GetInterfaces ().ToList ();
            for (var type = managed; type != null; type = type.BaseType)
                types.Add (type);
            foreach (var type in types)
                foreach (var method in type.GetMethods (All | BindingFlags.DeclaredOnly)) {
                    var register = method.GetCustomAttribute<RegisterAttribute> (false);
                    if (register == null || register.Name != name || register.Signature != signature || !ImplementedIn (managed, method))
                        continue;
                    var connector = register.Connector.Split (':');
                    var declaring = connector.Length > 1 ? Type.GetType (connector [1], true) : type;
                    return (Delegate) declaring.GetMethod (connector [0], All).Invoke (null, null);
                }
            return null;
        }

        static bool ImplementedIn (Type managed, MethodInfo method)
        {
            if (method.DeclaringType.IsInterface)
                return true;
            var final = managed.GetMethods (All).First (m => m.GetBaseDefinition () == method.GetBaseDefinition ());
            return !(Registration (final.DeclaringType)?.DoNotGenerateAcw ?? false);
        }

        /// <summary>
        /// The managed peer of a Java object: the one bound to it, else a new one of the type that
        /// its class (or nearest superclass) is registered under, an invoker for an interface or an
        /// abstract class.
        /// </summary>
        public static IJavaObject Wrap (IntPtr handle, Type target)
        {
            if (handle == IntPtr.Zero)
                return null;
            if (peers.TryGetValue (handle, out var bound))
                return bound;
            Type type = null;
            for (var c = ClassOf (Get (handle)); c != null && type == null; c = c.Super)
                type = TypeManager.Types (c.Name).FirstOrDefault (target.IsAssignableFrom);
            type ??= target;
            if (type.IsInterface)
                type = type.Assembly.GetType (Registration (type).Connector, true);
            else if (type.IsAbstract)
                type = type.Assembly.GetType (type.FullName + "Invoker", true);
            var constructor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, new[] { typeof (IntPtr), typeof (JniHandleOwnership) });
            return (IJavaObject) constructor.Invoke (BindingFlags.DoNotWrapExceptions, null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
        }
    }
}
