// Part of the Android host stand-in: Android.Runtime, the JNI helpers that generated bindings call,
// on the stand-in "Java VM" (Jvm).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    /// <summary>
    /// Gives generated bindings the Android.Runtime JNI helpers on top of the Jvm object table:
    /// handles come from Jvm.HandleOf and resolve through Jvm.Get, method IDs map back to a name
    /// and signature, and JavaList wraps the Java-side list.
    /// </summary>
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
        public int ApiSince { get; set; }

        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public RegisterAttribute(string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType) : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    /// <summary>One JNI argument of the older JNIEnv.Call* calls.</summary>
    public struct JValue
    {
        private JniArgumentValue value;

        public JValue(bool value) { this.value = new JniArgumentValue(value); }
        public JValue(int value) { this.value = new JniArgumentValue(value); }
        public JValue(long value) { this.value = new JniArgumentValue(value); }
        public JValue(float value) { this.value = new JniArgumentValue(value); }
        public JValue(double value) { this.value = new JniArgumentValue(value); }
        public JValue(IntPtr value) { this.value = new JniArgumentValue(value); }

        public object As(string descriptor) => value.As(descriptor);
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged in this stub, whereas the Android runtime wraps it so
        /// managed exceptions are caught at the JNI boundary.
        /// </summary>
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static unsafe class JNIEnv
    {
        /// <summary>
        /// Always zero in this stub, not the current thread's JNIEnv pointer.
        /// </summary>
        public static IntPtr Handle => IntPtr.Zero;

        public static IntPtr NewString(string text) => Jvm.HandleOf(text);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => (string)Jvm.Get(handle);

        public static IntPtr ToLocalJniHandle(Java.Lang.Object value) => value == null ? IntPtr.Zero : value.Handle;

        /// <summary>
        /// Does nothing here, unlike the real call, which frees the JNI local reference;
        /// DeleteGlobalRef is likewise empty.
        /// </summary>
        public static void DeleteLocalRef(IntPtr handle)
        {
        }

        public static void DeleteGlobalRef(IntPtr handle)
        {
        }

        /// <summary>
        /// Hands back the same handle instead of creating a new global reference.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => handle;

        public static IntPtr GetObjectClass(IntPtr handle) => Jvm.ClassRef(Jvm.ClassNamesOf(Jvm.Get(handle)).First());

        public static string GetClassNameFromInstance(IntPtr handle) => Jvm.ClassNamesOf(Jvm.Get(handle)).First().Replace('/', '.');

        public static bool IsInstanceOf(IntPtr handle, IntPtr classRef)
        {
            var name = ((JavaClass)Jvm.Get(classRef)).Name;
            return Jvm.ClassNamesOf(Jvm.Get(handle)).Contains(name);
        }

        public static IntPtr GetMethodID(IntPtr classRef, string name, string signature) => Jvm.MethodId(name, signature);

        private static object Call(IntPtr handle, IntPtr methodId, JValue* args)
        {
            var (name, signature) = Jvm.Method(methodId);
            var (parameters, _) = Jvm.ParseSignature(signature);
            var values = new object[parameters.Count];
            for (int i = 0; i < values.Length; i++) values[i] = args[i].As(parameters[i]);
            return Jvm.Invoke(Jvm.Get(handle), name, signature, values);
        }

        public static void CallVoidMethod(IntPtr handle, IntPtr methodId) => Call(handle, methodId, null);

        public static void CallVoidMethod(IntPtr handle, IntPtr methodId, JValue* args) => Call(handle, methodId, args);

        public static bool CallBooleanMethod(IntPtr handle, IntPtr methodId, JValue* args) => (bool)Call(handle, methodId, args);

        /// <summary>Makes the Java object of a managed peer (an Implementor); its calls go to the peer.</summary>
        public static IntPtr StartCreateInstance(string jniClassName, string signature) => Jvm.HandleOf(new PeerProxy(jniClassName));

        /// <summary>
        /// Empty here because StartCreateInstance already made the object; the real call runs the
        /// Java constructor at this point.
        /// </summary>
        public static void FinishCreateInstance(IntPtr handle, string signature)
        {
        }

        public static IntPtr NewArray(int[] array) => array == null ? IntPtr.Zero : Jvm.HandleOf(array.Clone());

        public static IntPtr NewArray(byte[] array) => array == null ? IntPtr.Zero : Jvm.HandleOf(array.Select(b => (sbyte)b).ToArray());

        public static void CopyArray(IntPtr source, int[] destination) => Array.Copy((int[])Jvm.Get(source), destination, destination.Length);

        public static void CopyArray(IntPtr source, byte[] destination)
        {
            var java = (sbyte[])Jvm.Get(source);
            for (int i = 0; i < destination.Length; i++) destination[i] = (byte)java[i];
        }
    }

    /// <summary>A java.util.List seen from managed code.</summary>
    public class JavaList<T> : IList<T>
    {
        private readonly IList list;

        private JavaList(IList list)
        {
            this.list = list;
        }

        public static JavaList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return handle == IntPtr.Zero ? null : new JavaList<T>((IList)Jvm.Get(handle));
        }

        public static IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null) return IntPtr.Zero;
            if (items is JavaList<T> java) return Jvm.HandleOf(java.list);
            return Jvm.HandleOf(items.Select(i => i is Java.Lang.Object o ? Jvm.Get(o.Handle) : (object)i).ToList());
        }

        private static T Managed(object value)
        {
            if (value is T same) return same;
            return (T)(object)Java.Lang.Object.GetObject(Jvm.HandleOf(value), JniHandleOwnership.DoNotTransfer, typeof(T));
        }

        public T this[int index] { get => Managed(list[index]); set => list[index] = Jvm.Get(((IJavaObject)value).Handle); }
        public int Count => list.Count;
        public bool IsReadOnly => false;
        public void Add(T item) => list.Add(Jvm.Get(((IJavaObject)item).Handle));
        public void Clear() => list.Clear();
        public bool Contains(T item) => IndexOf(item) >= 0;
        public void CopyTo(T[] array, int arrayIndex) { for (int i = 0; i < Count; i++) array[arrayIndex + i] = this[i]; }
        public IEnumerator<T> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public int IndexOf(T item) => list.IndexOf(Jvm.Get(((IJavaObject)item).Handle));
        public void Insert(int index, T item) => list.Insert(index, Jvm.Get(((IJavaObject)item).Handle));
        public bool Remove(T item) { int i = IndexOf(item); if (i < 0) return false; list.RemoveAt(i); return true; }
        public void RemoveAt(int index) => list.RemoveAt(index);
    }
}
