// Part of the Android host stand-in: java.lang types. A Java.Lang.Object made in managed code with
// its default constructor is its own Java object; one made with a handle is a managed peer (a
// wrapper) of the Java object behind that handle.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject
    {
    }

    public class Object : IJavaObject, IJavaPeerable
    {
        public IntPtr Handle { get; private set; }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        public virtual JniPeerMembers JniPeerMembers => null;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        public Object()
        {
            Handle = Jvm.HandleOf(this);
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero) SetHandle(handle, transfer);
        }

        /// <summary>
        /// The transfer argument is ignored, and Handle is set to the value passed. In
        /// Xamarin.Android, SetHandle instead stores a new global reference and deletes the passed
        /// one when transfer asks for that.
        /// </summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            Jvm.SetPeer(value, this);
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => GetObject<T>(handle, transfer);

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class => (T)GetObject(handle, transfer, typeof(T));

        /// <summary>The managed peer of a handle: the object itself, its known peer, or a new wrapper
        /// (the type's (IntPtr, JniHandleOwnership) constructor, or an interface's Invoker).</summary>
        public static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero) return null;
            var java = Jvm.Get(handle);
            if (type.IsInstanceOfType(java)) return java;
            var peer = Jvm.PeerOf(handle);
            if (peer != null && type.IsInstanceOfType(peer)) return peer;
            var wrapperType = type;
            if (type.IsInterface)
            {
                var invoker = type.GetCustomAttribute<RegisterAttribute>().Connector;
                wrapperType = type.Assembly.GetType(invoker.Replace('/', '+'), true);
            }
            var constructor = wrapperType.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .First(c => c.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(IntPtr), typeof(JniHandleOwnership) }));
            return constructor.Invoke(new object[] { handle, transfer });
        }

        /// <summary>
        /// This only calls the empty Dispose(bool), so Handle stays set and the peer stays
        /// registered. In Xamarin.Android, Dispose releases the Java reference and Handle becomes
        /// IntPtr.Zero.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public override string ToString() => Jvm.Get(Handle) is object java && java != this ? java.ToString() : base.ToString();
    }

    [Register("java/lang/String")]
    public sealed class String : Object, ICharSequence
    {
        private readonly string value;

        public String(string value)
        {
            this.value = value;
        }

        public override string ToString() => value;
    }

    [Register("java/lang/Integer")]
    public sealed class Integer : Object
    {
        private readonly int value;

        public Integer(int value)
        {
            this.value = value;
        }

        public int IntValue() => value;

        public override bool Equals(object obj) => obj is Integer other && other.value == value;

        public override int GetHashCode() => value;

        public override string ToString() => value.ToString();
    }

    [Register("java/lang/Character")]
    public sealed class Character : Object
    {
        private readonly char value;

        public Character(char value)
        {
            this.value = value;
        }

        public override string ToString() => value.ToString();
    }
}
