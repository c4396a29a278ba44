// Part of the Android host stand-in: the "Java VM". A table from handle to object (a Java-side C#
// object of a bound library, a framework object that is its own Java object, a managed peer's
// proxy, a string or a list), and calls dispatched by JNI class, method name and signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop
{
    /// <summary>Names the JNI class that a Java-side C# class stands for.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class JavaClassAttribute : Attribute
    {
        public string Name { get; }

        public JavaClassAttribute(string name)
        {
            Name = name;
        }
    }

    /// <summary>Picks one of several Java-side overloads with the same name and parameter count.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class JniSignatureAttribute : Attribute
    {
        public string Signature { get; }

        public JniSignatureAttribute(string signature)
        {
            Signature = signature;
        }
    }

    /// <summary>A Java object made for a managed peer (an Implementor): its calls go to the peer.</summary>
    public sealed class PeerProxy
    {
        public string ClassName { get; }

        public IntPtr Handle { get; internal set; }

        public PeerProxy(string className)
        {
            ClassName = className;
        }

        public Java.Lang.Object Peer => Jvm.PeerOf(Handle);
    }

    /// <summary>A Java class object.</summary>
    public sealed class JavaClass
    {
        public string Name { get; }

        public JavaClass(string name)
        {
            Name = name;
        }
    }

    public static class Jvm
    {
        private static readonly object sync = new object();
        private static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        private static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
        private static readonly Dictionary<IntPtr, WeakReference<Java.Lang.Object>> peers = new Dictionary<IntPtr, WeakReference<Java.Lang.Object>>();
        private static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr>();
        private static readonly List<(string Name, string Signature)> methodIds = new List<(string, string)> { (null, null) };
        private static Dictionary<string, Type> javaTypes;
        private static long next = 0x1000;

        /// <summary>The handle of an object, made on first use; strings get a new handle each time.</summary>
        public static IntPtr HandleOf(object value)
        {
            if (value == null) return IntPtr.Zero;
            if (value is Java.Lang.Object peer && peer.Handle != IntPtr.Zero) return peer.Handle;
            lock (sync)
            {
                if (!(value is string) && handles.TryGetValue(value, out var known)) return known;
                var handle = new IntPtr(next += 8);
                // Every handle keeps its object alive in this table for good, unlike JNI, where
                // references can be released with DeleteLocalRef or DeleteGlobalRef.
                objects[handle] = value;
                if (!(value is string)) handles[value] = handle;
                if (value is PeerProxy proxy) proxy.Handle = handle;
                return handle;
            }
        }

        /// <summary>The Java object behind a handle.</summary>
        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (sync)
                return objects.TryGetValue(handle, out var value) ? value : throw new ArgumentException("No Java object has handle 0x" + handle.ToString("x"));
        }

        internal static void SetPeer(IntPtr handle, Java.Lang.Object peer)
        {
            lock (sync) peers[handle] = new WeakReference<Java.Lang.Object>(peer);
        }

        public static Java.Lang.Object PeerOf(IntPtr handle)
        {
            lock (sync)
                return peers.TryGetValue(handle, out var weak) && weak.TryGetTarget(out var peer) ? peer : null;
        }

        public static IntPtr ClassRef(string name)
        {
            lock (sync)
            {
                // Any class name gets a handle here, even one with no Java-side type, unlike JNI
                // FindClass, which fails with NoClassDefFoundError for a class that does not
                // exist.
                if (!classes.TryGetValue(name, out var handle))
                    classes[name] = handle = HandleOf(new JavaClass(name));
                return handle;
            }
        }

        public static IntPtr MethodId(string name, string signature)
        {
            lock (sync)
            {
                // Each call makes a new ID, even for a name and signature already seen, and checks
                // neither class nor method, unlike JNI GetMethodID, which gives the same ID for
                // the same method and throws NoSuchMethodError when it is missing.
                methodIds.Add((name, signature));
                return new IntPtr(methodIds.Count - 1);
            }
        }

        public static (string Name, string Signature) Method(IntPtr id)
        {
            lock (sync) return methodIds[(int)id];
        }

        /// <summary>The JNI class names an object answers to.</summary>
        public static IEnumerable<string> ClassNamesOf(object value)
        {
            if (value is PeerProxy proxy)
            {
                yield return proxy.ClassName;
                value = proxy.Peer;
                if (value == null) yield break;
            }
            foreach (var type in value.GetType().GetInterfaces())
                foreach (var register in type.GetCustomAttributes<RegisterAttribute>())
                    yield return register.Name;
            for (var type = value.GetType(); type != null; type = type.BaseType)
            {
                foreach (var attribute in type.GetCustomAttributes<JavaClassAttribute>(false))
                    yield return attribute.Name;
                foreach (var register in type.GetCustomAttributes<RegisterAttribute>(false))
                    yield return register.Name;
            }
            if (value is string) yield return "java/lang/String";
            yield return "java/lang/Object";
        }

        public static Type JavaType(string className)
        {
            lock (sync)
            {
                if (javaTypes == null)
                {
                    javaTypes = new Dictionary<string, Type>();
                    foreach (var type in typeof(Jvm).Assembly.GetTypes())
                        foreach (var attribute in type.GetCustomAttributes<JavaClassAttribute>(false))
                            javaTypes[attribute.Name] = type;
                }
                return javaTypes.TryGetValue(className, out var found) ? found : throw new TypeLoadException("No Java class " + className);
            }
        }

        /// <summary>"name.(sig)ret" into its name and signature.</summary>
        public static (string Name, string Signature) Split(string id)
        {
            var dot = id.IndexOf(".(", StringComparison.Ordinal);
            if (dot < 0) dot = id.IndexOf('.');
            return (id.Substring(0, dot), id.Substring(dot + 1));
        }

        /// <summary>The parameter descriptors and the return descriptor of a method signature.</summary>
        public static (List<string> Parameters, string Return) ParseSignature(string signature)
        {
            var parameters = new List<string>();
            int i = 1;
            while (signature[i] != ')')
            {
                int start = i;
                while (signature[i] == '[') i++;
                if (signature[i] == 'L') i = signature.IndexOf(';', i);
                i++;
                parameters.Add(signature.Substring(start, i - start));
            }
            return (parameters, signature.Substring(i + 1));
        }

        private static string Descriptor(Type type)
        {
            if (type == typeof(bool)) return "Z";
            if (type == typeof(int)) return "I";
            if (type == typeof(long)) return "J";
            if (type == typeof(float)) return "F";
            if (type == typeof(double)) return "D";
            if (type == typeof(char)) return "C";
            if (type == typeof(short)) return "S";
            if (type == typeof(sbyte) || type == typeof(byte)) return "B";
            if (type == typeof(void)) return "V";
            if (type.IsArray) return "[" + Descriptor(type.GetElementType());
            return "L";
        }

        private static bool Matches(MethodBase method, List<string> parameters)
        {
            var signature = method.GetCustomAttribute<JniSignatureAttribute>();
            var own = method.GetParameters();
            if (own.Length != parameters.Count) return false;
            for (int i = 0; i < own.Length; i++)
            {
                var descriptor = Descriptor(own[i].ParameterType);
                // Object parameters compare only as "L", whatever class the descriptor names, and
                // object arrays only as "[L", so the class names inside a signature do not pick a
                // method, unlike the JVM, which resolves the full descriptor.
                var wanted = parameters[i].StartsWith("L") ? "L" : parameters[i].TrimEnd(';');
                if (wanted.StartsWith("[")) wanted = parameters[i].StartsWith("[L") ? "[L" : parameters[i];
                if (descriptor != wanted) return false;
            }
            return true;
        }

        private static T Pick<T>(IEnumerable<T> candidates, string signature, List<string> parameters, string what) where T : MethodBase
        {
            var found = candidates.Where(m => Matches(m, parameters)).ToList();
            if (found.Count > 1)
                found = found.Where(m => m.GetCustomAttribute<JniSignatureAttribute>()?.Signature == signature).ToList();
            return found.Count == 1 ? found[0] : throw new MissingMethodException(what + signature);
        }

        /// <summary>Reads JNI arguments as the signature's parameters say.</summary>
        public static unsafe object[] Arguments(List<string> parameters, JniArgumentValue* args)
        {
            var values = new object[parameters.Count];
            for (int i = 0; i < parameters.Count; i++)
                values[i] = args[i].As(parameters[i]);
            return values;
        }

        private static object[] Convert(MethodBase method, object[] values)
        {
            var own = method.GetParameters();
            var converted = new object[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                var type = own[i].ParameterType;
                var value = values[i];
                if (value != null && type.IsArray && value is Array array && !type.IsInstanceOfType(value))
                {
                    var copy = Array.CreateInstance(type.GetElementType(), array.Length);
                    for (int k = 0; k < array.Length; k++) copy.SetValue(System.Convert.ChangeType(array.GetValue(k), type.GetElementType()), k);
                    value = copy;
                }
                converted[i] = value;
            }
            return converted;
        }

        /// <summary>Makes a Java-side object of a class with the constructor that the signature names.</summary>
        public static object New(string className, string signature, object[] values)
        {
            var type = JavaType(className);
            var (parameters, _) = ParseSignature(signature);
            var constructor = Pick(type.GetConstructors(), signature, parameters, className + ".<init>");
            return constructor.Invoke(Convert(constructor, values));
        }

        /// <summary>Calls an instance method on a Java object: a Java-side C# object, or a managed peer
        /// through its method whose [Register] name and signature match.</summary>
        public static object Invoke(object target, string name, string signature, params object[] values)
        {
            if (target == null) throw new NullReferenceException("Java call " + name + " on null");
            var peer = target is PeerProxy proxy ? proxy.Peer ?? throw new ObjectDisposedException(proxy.ClassName) : target as Java.Lang.Object;
            if (peer != null)
            {
                foreach (var type in new[] { peer.GetType() }.Concat(peer.GetType().GetInterfaces()))
                    foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                    {
                        var register = method.GetCustomAttribute<RegisterAttribute>();
                        if (register != null && register.Name == name && register.Signature == signature)
                            return method.Invoke(peer, values);
                    }
                if (target is PeerProxy) throw new MissingMethodException(peer.GetType().Name + "." + name + signature);
            }
            var (parameters, _) = ParseSignature(signature);
            var candidates = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == name);
            var chosen = Pick(candidates, signature, parameters, target.GetType().Name + "." + name);
            return chosen.Invoke(target, Convert(chosen, values));
        }

        public static object InvokeStatic(string className, string name, string signature, object[] values)
        {
            var (parameters, _) = ParseSignature(signature);
            var candidates = JavaType(className).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == name);
            var chosen = Pick(candidates, signature, parameters, className + "." + name);
            return chosen.Invoke(null, Convert(chosen, values));
        }

        public static FieldInfo Field(Type type, string id, bool isStatic)
        {
            // Only the name before the dot is used and the field's type is never checked, unlike
            // JNI GetFieldID, which needs the signature to match the field.
            var name = id.Substring(0, id.IndexOf('.'));
            var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
            return type.GetField(name, flags) ?? throw new MissingFieldException(type.Name, name);
        }
    }
}
