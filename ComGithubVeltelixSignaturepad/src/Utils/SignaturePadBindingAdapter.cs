/*
 * Lets C# call a Java signature-pad class through JNI, mainly to attach start-signing, signed and
 * clear listeners to a SignaturePad view. Each static SetOnSignedListener overload packs the JNI
 * handles of the view and the listeners into a stack array and calls the Java static method whose
 * signature matches that overload. Each of the three listener interfaces has two peers. An Invoker
 * wraps a Java-side listener so that C# calls reach Java. An Implementor is a C# object that Java
 * holds, and it forwards each callback to an EventHandler. Java reaches managed code through the
 * Get...Handler methods named in the Register attributes, which lazily build a delegate to the
 * matching n_ method.
 */
using Android.Runtime;
using Com.Github.Veltelix.Signaturepad.Views;
using Java.Interop;
using System;

namespace Com.Github.Veltelix.Signaturepad.Utils
{

    /// <summary>
    /// DoNotGenerateAcw maps this type onto the existing Java class named here, so no new Java
    /// wrapper class is declared for it.
    /// </summary>
    [global::Android.Runtime.Register("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter", DoNotGenerateAcw = true)]
    public sealed class SignaturePadBindingAdapter : global::Java.Lang.Object
	{
        /// <summary>
        /// Peer metadata for the Java class, shared by every instance. All constructor and
        /// static-method calls below look up their JNI targets through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter", typeof(SignaturePadBindingAdapter));

        /// <summary>
        /// JNI handle of the Java class. It is read from _members on each access and is not stored
        /// here.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps a Java object that already exists. The transfer argument
        /// says whether this peer takes over the given reference or leaves it with the caller.
        /// </summary>
        internal SignaturePadBindingAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "()V", "")]
        public unsafe SignaturePadBindingAdapter() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java instance is already attached, the constructor returns here so that a
            // second Java object is not created.
            if (Handle != IntPtr.Zero)
                return;
            // Creation takes two steps. StartCreateInstance allocates the Java object for the
            // runtime type and returns a local reference.
            JniObjectReference val = _members.InstanceMethods.StartCreateInstance("()V", base.GetType(), (JniArgumentValue*)null);
            // TransferLocalRef hands the local reference to this peer. The handle must be set
            // before FinishCreateInstance receives this.
            SetHandle(val.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java no-argument constructor on the object allocated above.
            _members.InstanceMethods.FinishCreateInstance("()V", (IJavaPeerable)this, (JniArgumentValue*)null);
        }

        /// <summary>
        /// The JNI signature string, not the C# name, picks which Java overload runs. This overload
        /// passes an OnClearListener as the second argument.
        /// </summary>
        [Register("setOnSignedListener", "(Lcom/github/veltelix/signaturepad/views/SignaturePad;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnClearListener;)V", "")]
        public static unsafe void SetOnSignedListener(global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad p0, SignaturePadBindingAdapter.IOnClearListener p1)
		{
			// The argument block lives on the stack only for this call, so no heap array is
			// allocated.
			var __args = stackalloc JniArgumentValue [2];
			// A null view becomes IntPtr.Zero, and Java sees null. A non-null argument is cast to
			// Java.Lang.Object to read its Handle, so an implementation not derived from
			// Java.Lang.Object throws InvalidCastException here.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The key is "name.signature". It must match the Java method exactly, or the method
			// lookup fails.
			_members.StaticMethods.InvokeVoidMethod ("setOnSignedListener.(Lcom/github/veltelix/signaturepad/views/SignaturePad;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnClearListener;)V", __args);
		}

        /// <summary>
        /// This overload selects the Java overload that takes an OnSignedListener.
        /// </summary>
        [Register("setOnSignedListener", "(Lcom/github/veltelix/signaturepad/views/SignaturePad;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnSignedListener;)V", "")]
        public static unsafe void SetOnSignedListener(global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad p0, SignaturePadBindingAdapter.IOnSignedListener p1)
        {
            // The argument order (view, then listener) must follow the parameter order in the
            // signature string.
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            // Resolved and invoked as a static method, so no SignaturePadBindingAdapter instance
            // is needed.
            _members.StaticMethods.InvokeVoidMethod("setOnSignedListener.(Lcom/github/veltelix/signaturepad/views/SignaturePad;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnSignedListener;)V", __args);
        }

        /// <summary>
        /// This overload selects the Java overload that takes an OnStartSigningListener.
        /// </summary>
        [Register("setOnSignedListener", "(Lcom/github/veltelix/signaturepad/views/SignaturePad;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnStartSigningListener;)V", "")]
        public static unsafe void SetOnSignedListener(global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad p0, SignaturePadBindingAdapter.IOnStartSigningListener p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            // The signature differs from the two overloads above only in the listener type, and
            // that alone picks this Java method.
            _members.StaticMethods.InvokeVoidMethod("setOnSignedListener.(Lcom/github/veltelix/signaturepad/views/SignaturePad;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnStartSigningListener;)V", __args);
        }

        /// <summary>
        /// Sets all three listeners in one call. The slots go in the order start-signing, signed,
        /// clear, as in the signature. Any of them may be null, which is passed as a null handle.
        /// </summary>
        [Register("setOnSignedListener", "(Lcom/github/veltelix/signaturepad/views/SignaturePad;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnStartSigningListener;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnSignedListener;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnClearListener;)V", "")]
        public static unsafe void SetOnSignedListener(global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad p0, SignaturePadBindingAdapter.IOnStartSigningListener p1, SignaturePadBindingAdapter.IOnSignedListener p2, SignaturePadBindingAdapter.IOnClearListener p3)
        {
            // Four slots: the view plus the three listeners.
            var __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            __args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p2).Handle);
            __args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object)p3).Handle);
            _members.StaticMethods.InvokeVoidMethod("setOnSignedListener.(Lcom/github/veltelix/signaturepad/views/SignaturePad;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnStartSigningListener;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnSignedListener;Lcom/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnClearListener;)V", __args);
        }

        /// <summary>
        /// The third Register argument names the Invoker type. That type is used when a Java object
        /// implementing this interface has to be represented in C#.
        /// </summary>
        [global::Android.Runtime.Register("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnClearListener", "", "Com.Github.Veltelix.Signaturepad.Utils.SignaturePadBindingAdapter/IOnClearListenerInvoker")]
        public interface IOnClearListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The connector string names GetOnClearHandler on the Invoker. It supplies the
            /// delegate that Java calls when onClear runs on a managed implementation.
            /// </summary>
            [global::Android.Runtime.Register("onClear", "()V", "GetOnClearHandler:Com.Github.Veltelix.Signaturepad.Utils.SignaturePadBindingAdapter/IOnClearListenerInvoker, SignaturePad")]
            void OnClear();
        }

        /// <summary>
        /// Same layout as IOnClearListener, for the onSigned callback.
        /// </summary>
        [global::Android.Runtime.Register("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnSignedListener", "", "Com.Github.Veltelix.Signaturepad.Utils.SignaturePadBindingAdapter/IOnSignedListenerInvoker")]
        public interface IOnSignedListener : IJavaObject, IDisposable, IJavaPeerable
        {
            [global::Android.Runtime.Register("onSigned", "()V", "GetOnSignedHandler:Com.Github.Veltelix.Signaturepad.Utils.SignaturePadBindingAdapter/IOnSignedListenerInvoker, SignaturePad")]
            void OnSigned();
        }

        /// <summary>
        /// Same layout again, for the onStartSigning callback.
        /// </summary>
        [global::Android.Runtime.Register("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnStartSigningListener", "", "Com.Github.Veltelix.Signaturepad.Utils.SignaturePadBindingAdapter/IOnStartSigningListenerInvoker")]
        public interface IOnStartSigningListener : IJavaObject, IDisposable, IJavaPeerable
        {
            [global::Android.Runtime.Register("onStartSigning", "()V", "GetOnStartSigningHandler:Com.Github.Veltelix.Signaturepad.Utils.SignaturePadBindingAdapter/IOnStartSigningListenerInvoker, SignaturePad")]
            void OnStartSigning();
        }

        /// <summary>
        /// Wraps a Java object that implements OnClearListener, so that calling OnClear from C#
        /// runs the Java method.
        /// </summary>
        [global::Android.Runtime.Register("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnClearListener", DoNotGenerateAcw = true)]
        internal class IOnClearListenerInvoker : global::Java.Lang.Object, IOnClearListener
        {
            /// <summary>
            /// Metadata for the interface class. It is kept separate from the outer class's
            /// _members.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnClearListener", typeof(IOnClearListenerInvoker));

            /// <summary>
            /// The interface class itself. Validate checks against it, whereas class_ref below
            /// holds the concrete class of the wrapped object.
            /// </summary>
            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Returns the concrete runtime class captured in the constructor, not the interface
            /// class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's class. This invoker owns it and releases it
            /// in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns a C# IOnClearListener for a handle. The transfer argument decides who
            /// releases that handle.
            /// </summary>
            public static IOnClearListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnClearListener>(handle, transfer);
            }

            /// <summary>
            /// Validate runs inside the base-constructor argument, so it runs before the peer is
            /// built. A handle that is not an OnClearListener throws InvalidCastException naming
            /// its real class, and no wrapper is created.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.github.veltelix.signaturepad.utils.SignaturePadBindingAdapter.OnClearListener"));
                return handle;
            }

            /// <summary>
            /// The global class reference is deleted once and then zeroed, so a second Dispose does
            /// not delete it again. After that, the base class releases the object handle.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IOnClearListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference, which is only valid in the current JNI
                // frame.
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                // The reference is promoted to a global one so that OnClear can use it in later
                // calls.
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                // The local reference is freed right away, because the global copy now keeps the
                // class alive.
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// One delegate per process, created on the first request and then reused.
            /// </summary>
            static Delegate cb_onClear;

            static Delegate GetOnClearHandler()
            {
                if (cb_onClear == null)
                    cb_onClear = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnClear);
                return cb_onClear;
            }

            /// <summary>
            /// Java calls this entry point. It resolves native__this to its managed peer without
            /// taking over the reference. For an Implementor, the call then reaches its
            /// EventHandler.
            /// </summary>
            static void n_OnClear(IntPtr jnienv, IntPtr native__this)
            {
                IOnClearListener __this = global::Java.Lang.Object.GetObject<IOnClearListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnClear();
            }

            /// <summary>
            /// Method ID for onClear, cached per invoker after the first call.
            /// </summary>
            IntPtr id_onClear;

            /// <summary>
            /// Looks up onClear on the concrete class on first use, then calls it on the wrapped
            /// Java object with no arguments.
            /// </summary>
            public void OnClear()
            {
                if (id_onClear == IntPtr.Zero)
                    id_onClear = JNIEnv.GetMethodID(class_ref, "onClear", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onClear);
            }
        }

        /// <summary>
        /// A C# object that Java can hold as an OnClearListener. Register gives it its own Java
        /// class under the mono/ package.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter_OnClearListenerImplementor")]
        internal sealed class IOnClearListenerImplementor : global::Java.Lang.Object, IOnClearListener
        {
            /// <summary>
            /// Passed as the sender argument each time Handler is raised.
            /// </summary>
            object sender;

            /// <summary>
            /// The base constructor creates the Java instance and takes over its local reference.
            /// FinishCreateInstance then runs its no-argument constructor, and only after that is
            /// sender stored.
            /// </summary>
            public IOnClearListenerImplementor(object sender)
                : base(JNIEnv.StartCreateInstance("mono/com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter_OnClearListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance(Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// A public multicast delegate. Combining handlers into it means all of them run on
            /// each callback.
            /// </summary>
            public EventHandler Handler;

            public void OnClear()
            {
                // Copying the field to a local keeps the null check and the call on the same
                // delegate, even if Handler is changed between the two.
                var __h = Handler;
                // With no handler attached, the callback does nothing. Each call passes a new
                // EventArgs.
                if (__h != null)
                    __h(sender, new EventArgs());
            }

            /// <summary>
            /// True when Handler has no subscribers. It reads value.Handler, so a null value throws
            /// NullReferenceException.
            /// </summary>
            internal static bool __IsEmpty(IOnClearListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Same pattern as the OnClearListener invoker, wrapping a Java OnSignedListener.
        /// </summary>
        [global::Android.Runtime.Register("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnSignedListener", DoNotGenerateAcw = true)]
        internal class IOnSignedListenerInvoker : global::Java.Lang.Object, IOnSignedListener
        {
            /// <summary>
            /// Metadata for the OnSignedListener interface class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnSignedListener", typeof(IOnSignedListenerInvoker));

            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            IntPtr class_ref;

            public static IOnSignedListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnSignedListener>(handle, transfer);
            }

            /// <summary>
            /// A handle that is not an OnSignedListener is rejected here, before the base
            /// constructor runs.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.github.veltelix.signaturepad.utils.SignaturePadBindingAdapter.OnSignedListener"));
                return handle;
            }

            /// <summary>
            /// The global class reference is released and zeroed, so a repeated Dispose does not
            /// release it twice.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Validates the handle first, then stores a global reference to the object's concrete
            /// class, as for OnClearListener.
            /// </summary>
            public IOnSignedListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            static Delegate cb_onSigned;

            /// <summary>
            /// Supplies the delegate for onSigned, creating it only on the first call.
            /// </summary>
            static Delegate GetOnSignedHandler()
            {
                if (cb_onSigned == null)
                    cb_onSigned = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnSigned);
                return cb_onSigned;
            }

            /// <summary>
            /// Resolves the calling Java object to its managed peer and forwards to OnSigned.
            /// </summary>
            static void n_OnSigned(IntPtr jnienv, IntPtr native__this)
            {
                IOnSignedListener __this = global::Java.Lang.Object.GetObject<IOnSignedListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnSigned();
            }

            IntPtr id_onSigned;

            /// <summary>
            /// Resolves and caches the onSigned method ID on first use, then calls it on the
            /// wrapped object.
            /// </summary>
            public void OnSigned()
            {
                if (id_onSigned == IntPtr.Zero)
                    id_onSigned = JNIEnv.GetMethodID(class_ref, "onSigned", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onSigned);
            }
        }

        /// <summary>
        /// Java-callable object that turns each onSigned callback into an EventHandler call.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter_OnSignedListenerImplementor")]
        internal sealed class IOnSignedListenerImplementor : global::Java.Lang.Object, IOnSignedListener
        {
            object sender;

            /// <summary>
            /// Creates and constructs the Java instance before storing sender.
            /// </summary>
            public IOnSignedListenerImplementor(object sender)
                : base(JNIEnv.StartCreateInstance("mono/com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter_OnSignedListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance(Handle, "()V");
                this.sender = sender;
            }

            public EventHandler Handler;

            public void OnSigned()
            {
                // The local copy keeps the check and the call on the same delegate.
                var __h = Handler;
                if (__h != null)
                    __h(sender, new EventArgs());
            }

            /// <summary>
            /// True when no onSigned handler is attached. A null value throws
            /// NullReferenceException.
            /// </summary>
            internal static bool __IsEmpty(IOnSignedListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

        /// <summary>
        /// Same pattern again, wrapping a Java OnStartSigningListener.
        /// </summary>
        [global::Android.Runtime.Register("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnStartSigningListener", DoNotGenerateAcw = true)]
        internal class IOnStartSigningListenerInvoker : global::Java.Lang.Object, IOnStartSigningListener
        {
            /// <summary>
            /// Metadata for the OnStartSigningListener interface class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter$OnStartSigningListener", typeof(IOnStartSigningListenerInvoker));

            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            IntPtr class_ref;

            public static IOnStartSigningListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnStartSigningListener>(handle, transfer);
            }

            /// <summary>
            /// A handle that is not an OnStartSigningListener throws InvalidCastException before
            /// any wrapper exists.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.github.veltelix.signaturepad.utils.SignaturePadBindingAdapter.OnStartSigningListener"));
                return handle;
            }

            /// <summary>
            /// The global class reference is released once, then the base class disposes the object
            /// handle.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Validates the handle, then replaces the local class reference with a global one.
            /// </summary>
            public IOnStartSigningListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            static Delegate cb_onStartSigning;

            /// <summary>
            /// Supplies the onStartSigning delegate, created on first request.
            /// </summary>
            static Delegate GetOnStartSigningHandler()
            {
                if (cb_onStartSigning == null)
                    cb_onStartSigning = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_OnStartSigning);
                return cb_onStartSigning;
            }

            /// <summary>
            /// Forwards a Java onStartSigning call to the managed peer resolved from native__this.
            /// </summary>
            static void n_OnStartSigning(IntPtr jnienv, IntPtr native__this)
            {
                IOnStartSigningListener __this = global::Java.Lang.Object.GetObject<IOnStartSigningListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnStartSigning();
            }

            IntPtr id_onStartSigning;

            /// <summary>
            /// Looks up the method ID on first use, then calls onStartSigning on the wrapped
            /// object.
            /// </summary>
            public void OnStartSigning()
            {
                if (id_onStartSigning == IntPtr.Zero)
                    id_onStartSigning = JNIEnv.GetMethodID(class_ref, "onStartSigning", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onStartSigning);
            }
        }

        /// <summary>
        /// Java-callable object that turns each onStartSigning callback into an EventHandler call.
        /// </summary>
        [global::Android.Runtime.Register("mono/com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter_OnStartSigningListenerImplementor")]
        internal sealed class IOnStartSigningListenerImplementor : global::Java.Lang.Object, IOnStartSigningListener
        {
            object sender;

            /// <summary>
            /// The Java instance exists and is constructed before sender is assigned.
            /// </summary>
            public IOnStartSigningListenerImplementor(object sender)
                : base(JNIEnv.StartCreateInstance("mono/com/github/veltelix/signaturepad/utils/SignaturePadBindingAdapter_OnStartSigningListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance(Handle, "()V");
                this.sender = sender;
            }

            public EventHandler Handler;

            public void OnStartSigning()
            {
                // Copying to a local avoids a null call if Handler is cleared after the check.
                var __h = Handler;
                if (__h != null)
                    __h(sender, new EventArgs());
            }

            /// <summary>
            /// True when no onStartSigning handler is attached.
            /// </summary>
            internal static bool __IsEmpty(IOnStartSigningListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

    }
}
