// Part of the Android host stand-in: the Java.Interop surface that generated bindings call,
// dispatching to the stand-in "Java VM" (Jvm).
using System;
using Android.Runtime;

namespace Java.Interop
{
    /// <summary>
    /// Routes generated-binding calls into the Jvm: an encoded member is split into name and
    /// signature, each argument is read through JniArgumentValue.As by its descriptor, and methods
    /// go to Jvm.Invoke or Jvm.InvokeStatic. Fields are reached by reflection on the target's type,
    /// and object results are wrapped back into handles.
    /// </summary>
    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    /// <summary>
    /// Carries only a handle in this stub, while the Java.Interop struct also records whether the
    /// reference is local, global or weak.
    /// </summary>
    public struct JniObjectReference
    {
        public IntPtr Handle { get; }

        public JniObjectReference(IntPtr handle)
        {
            Handle = handle;
        }

        public bool IsValid => Handle != IntPtr.Zero;
    }

    /// <summary>One JNI argument; the signature being called says which field it holds.</summary>
    public struct JniArgumentValue
    {
        private long integer;
        private double real;
        private IntPtr reference;

        public JniArgumentValue(bool value) : this() { integer = value ? 1 : 0; }
        public JniArgumentValue(sbyte value) : this() { integer = value; }
        public JniArgumentValue(char value) : this() { integer = value; }
        public JniArgumentValue(short value) : this() { integer = value; }
        public JniArgumentValue(int value) : this() { integer = value; }
        public JniArgumentValue(long value) : this() { integer = value; }
        public JniArgumentValue(float value) : this() { real = value; }
        public JniArgumentValue(double value) : this() { real = value; }
        public JniArgumentValue(IntPtr value) : this() { reference = value; }
        public JniArgumentValue(JniObjectReference value) : this() { reference = value.Handle; }

        /// <summary>The value as the Java side sees it, for a JNI type descriptor.</summary>
        public object As(string descriptor)
        {
            switch (descriptor[0])
            {
                case 'Z': return integer != 0;
                case 'B': return (sbyte)integer;
                case 'C': return (char)integer;
                case 'S': return (short)integer;
                case 'I': return (int)integer;
                case 'J': return integer;
                case 'F': return (float)real;
                case 'D': return real;
                default: return Jvm.Get(reference);
            }
        }
    }

    public class JniType
    {
        public JniObjectReference PeerReference { get; }

        public JniType(string name)
        {
            PeerReference = new JniObjectReference(Jvm.ClassRef(name));
        }
    }

    public class JniPeerMembers
    {
        private JniType type;

        public string JniPeerTypeName { get; }

        public Type ManagedPeerType { get; }

        public JniType JniPeerType => type ?? (type = new JniType(JniPeerTypeName));

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        public JniInstanceFields InstanceFields { get; }

        public JniStaticFields StaticFields { get; }

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticFields = new JniStaticFields(this);
        }

        internal static object Target(IJavaPeerable self) => Jvm.Get(self.PeerReference.Handle);

        internal static JniObjectReference Reference(object value) => new JniObjectReference(Jvm.HandleOf(value));
    }

    public sealed unsafe class JniInstanceMethods
    {
        private readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
        {
            var (arguments, _) = Jvm.ParseSignature(constructorSignature);
            return JniPeerMembers.Reference(Jvm.New(members.JniPeerTypeName, constructorSignature, Jvm.Arguments(arguments, parameters)));
        }

        /// <summary>
        /// Does nothing here because StartCreateInstance already built the object through Jvm.New;
        /// the real pair allocates the object first and runs the constructor in this call.
        /// </summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
        {
        }

        private object Call(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
        {
            var (name, signature) = Jvm.Split(encodedMember);
            var (arguments, _) = Jvm.ParseSignature(signature);
            return Jvm.Invoke(JniPeerMembers.Target(self), name, signature, Jvm.Arguments(arguments, parameters));
        }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters);
        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
        public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (float)Call(encodedMember, self, parameters);
        public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (double)Call(encodedMember, self, parameters);
        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JniPeerMembers.Reference(Call(encodedMember, self, parameters));
        public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Call(encodedMember, self, parameters);
        public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool)Call(encodedMember, self, parameters);
        public int InvokeNonvirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int)Call(encodedMember, self, parameters);
        public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JniPeerMembers.Reference(Call(encodedMember, self, parameters));
    }

    public sealed unsafe class JniStaticMethods
    {
        private readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members)
        {
            this.members = members;
        }

        private object Call(string encodedMember, JniArgumentValue* parameters)
        {
            var (name, signature) = Jvm.Split(encodedMember);
            var (arguments, _) = Jvm.ParseSignature(signature);
            return Jvm.InvokeStatic(members.JniPeerTypeName, name, signature, Jvm.Arguments(arguments, parameters));
        }

        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => Call(encodedMember, parameters);
        public bool InvokeBooleanMethod(string encodedMember, JniArgumentValue* parameters) => (bool)Call(encodedMember, parameters);
        public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => (int)Call(encodedMember, parameters);
        public long InvokeInt64Method(string encodedMember, JniArgumentValue* parameters) => (long)Call(encodedMember, parameters);
        public float InvokeSingleMethod(string encodedMember, JniArgumentValue* parameters) => (float)Call(encodedMember, parameters);
        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters) => JniPeerMembers.Reference(Call(encodedMember, parameters));
    }

    public sealed class JniInstanceFields
    {
        private readonly JniPeerMembers members;

        internal JniInstanceFields(JniPeerMembers members)
        {
            this.members = members;
        }

        private object Get(string encodedMember, IJavaPeerable self)
        {
            var target = JniPeerMembers.Target(self);
            return Jvm.Field(target.GetType(), encodedMember, false).GetValue(target);
        }

        private void Set(string encodedMember, IJavaPeerable self, object value)
        {
            var target = JniPeerMembers.Target(self);
            Jvm.Field(target.GetType(), encodedMember, false).SetValue(target, value);
        }

        public int GetInt32Value(string encodedMember, IJavaPeerable self) => (int)Get(encodedMember, self);
        public long GetInt64Value(string encodedMember, IJavaPeerable self) => (long)Get(encodedMember, self);
        public float GetSingleValue(string encodedMember, IJavaPeerable self) => (float)Get(encodedMember, self);
        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => JniPeerMembers.Reference(Get(encodedMember, self));
        public void SetValue(string encodedMember, IJavaPeerable self, int value) => Set(encodedMember, self, value);
        public void SetValue(string encodedMember, IJavaPeerable self, long value) => Set(encodedMember, self, value);
        public void SetValue(string encodedMember, IJavaPeerable self, float value) => Set(encodedMember, self, value);
        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Set(encodedMember, self, Jvm.Get(value.Handle));
    }

    public sealed class JniStaticFields
    {
        private readonly JniPeerMembers members;

        internal JniStaticFields(JniPeerMembers members)
        {
            this.members = members;
        }

        private System.Reflection.FieldInfo Field(string encodedMember) => Jvm.Field(Jvm.JavaType(members.JniPeerTypeName), encodedMember, true);

        public int GetInt32Value(string encodedMember) => (int)Field(encodedMember).GetValue(null);
        public JniObjectReference GetObjectValue(string encodedMember) => JniPeerMembers.Reference(Field(encodedMember).GetValue(null));
        public void SetValue(string encodedMember, int value) => Field(encodedMember).SetValue(null, value);
        public void SetValue(string encodedMember, JniObjectReference value) => Field(encodedMember).SetValue(null, Jvm.Get(value.Handle));
    }

    /// <summary>Adds and removes event handlers on one shared, weakly held listener implementor.</summary>
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var current = implementor?.Target as TImplementor;
            if (current == null)
            {
                current = creator();
                implementor = new WeakReference(current, true);
                setListener(current);
            }
            add(current);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            var current = implementor?.Target as TImplementor;
            if (current == null) return;
            remove(current);
            if (empty(current))
            {
                unsetListener(current);
                implementor = null;
            }
        }
    }
}
