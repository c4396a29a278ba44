/*
 * Lets C# code call the static methods of the Java VNPage class and exchange page-listener
 * callbacks with Java. Each static wrapper packs its arguments into a stack buffer in
 * JNI-signature order, replacing Java object arguments with their handles (IntPtr.Zero for null),
 * and invokes the Java static method through the shared _members table by a "name.signature" key.
 * Every one of these wrappers takes a long p0 first. The IVNPageListener interface works in both
 * directions: IVNPageListenerInvoker wraps a listener implemented in Java so managed code can call
 * it, while IVNPageListenerImplementor is a Java peer that turns each Java callback into a call on
 * a C# EventHandler field, with the nested EventArgs classes carrying the arguments. In the
 * invoker, Java method IDs and callback delegates are looked up on first use and then kept in
 * fields.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Lormevik.Pdf
{
    /// <summary>
    /// Binds this managed type to the existing Java class path, and DoNotGenerateAcw tells the
    /// build not to emit a Java callable wrapper for it, because the Java class already exists.
    /// </summary>
    [Register("com/lormevik/pdf/VNPage", DoNotGenerateAcw = true)]
    public class VNPage : Java.Lang.Object
    {
        /// <summary>
        /// Shared JNI metadata for the Java VNPage class. Every static wrapper below finds its Java
        /// method through this object by a "name.signature" string, so a mismatch between that
        /// string and the Java class only shows up at run time, when the method is first invoked.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/lormevik/pdf/VNPage", typeof(VNPage));

        /// <summary>
        /// Raw JNI handle of the Java class, read through _members on each access; internal, so
        /// only code in this assembly can reach it.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        /// <summary>
        /// Lets the Java.Lang.Object base route its own JNI member lookups through the same
        /// _members table as the static wrappers.
        /// </summary>
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The runtime compares ThresholdClass and ThresholdType with the object's actual class and
        /// type to decide whether a call on this peer came through a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap an already existing Java VNPage reference; transfer says
        /// whether this wrapper takes over the given JNI reference or leaves it with the caller.
        /// </summary>
        protected VNPage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Maps to the Java no-argument constructor. The base is called with IntPtr.Zero, so no
        /// Java object is bound when the body starts.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe VNPage() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java instance is already bound to this peer, for example
            // when Java created the object and the runtime is activating its managed side.
            // Creating another one here would attach a second Java object to the same peer.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets a managed subclass resolve to its own Java class instead of
            // plain VNPage.
            var __id = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // TransferLocalRef hands the returned local reference to this peer, which takes it
            // over. This must happen before FinishCreateInstance, so that the Java object is
            // already tied to this instance when construction completes.
            SetHandle(__id.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the "()V" constructor on the new object; the null argument list means it takes
            // no arguments.
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Passes five arguments in the signature's order: long p0, the listener and the BMP object
        /// as handles (IntPtr.Zero when null), then ints p3 and p4. The Java long result is
        /// returned unchanged.
        /// </summary>
        [Register("Draw", "(JLcom/lormevik/pdf/VNPage$VNPageListener;Lcom/lormevik/pdf/BMP;II)J", "")]
        public static unsafe long Draw(long p0, IVNPageListener p1, BMP p2, int p3, int p4)
        {
            // The buffer lives on this call's stack and is freed on return. Its length must equal
            // the parameter count in the signature, five here, and each slot must hold the JNI
            // type in that position.
            var __args = stackalloc JniArgumentValue[5];
            __args[0] = new JniArgumentValue(p0);
            // The cast requires every IVNPageListener passed in to derive from Java.Lang.Object,
            // as the invoker and the implementor below both do. Any other implementation throws
            // InvalidCastException here before Java is reached.
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
            __args[3] = new JniArgumentValue(p3);
            __args[4] = new JniArgumentValue(p4);
            // The key is the Java name plus the signature, joined by a dot. A Java exception
            // raised by the call comes back to the caller as a managed exception.
            return _members.StaticMethods.InvokeInt64Method("Draw.(JLcom/lormevik/pdf/VNPage$VNPageListener;Lcom/lormevik/pdf/BMP;II)J", __args);
        }

        /// <summary>
        /// Three arguments: p0, the BMP handle (IntPtr.Zero when null) and a second long p2; the
        /// Java method returns nothing.
        /// </summary>
        [Register("DrawStep2", "(JLcom/lormevik/pdf/BMP;J)V", "")]
        public static unsafe void DrawStep2(long p0, BMP p1, long p2)
        {
            var __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            _members.StaticMethods.InvokeVoidMethod("DrawStep2.(JLcom/lormevik/pdf/BMP;J)V", __args);
        }

        /// <summary>
        /// p1 and p2 are passed as JNI floats, matching "FF" in the signature.
        /// </summary>
        [Register("InvertMatrix", "(JFF)Lcom/lormevik/pdf/Matrix;", "")]
        public static unsafe Matrix InvertMatrix(long p0, float p1, float p2)
        {
            var __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            // InvokeObjectMethod yields a local reference. GetObject<Matrix> with TransferLocalRef
            // takes ownership of it, so the local reference is released once it is wrapped. A null
            // Java result gives null.
            return Java.Lang.Object.GetObject<Matrix>(_members.StaticMethods.InvokeObjectMethod("InvertMatrix.(JFF)Lcom/lormevik/pdf/Matrix;", __args).Handle,
                JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The argument order long, object, int must match "JLcom/.../BMP;I" exactly, because the
        /// buffer carries no type names.
        /// </summary>
        [Register("ZoomStart", "(JLcom/lormevik/pdf/BMP;I)V", "")]
        public static unsafe void ZoomStart(long p0, BMP p1, int p2)
        {
            var __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            _members.StaticMethods.InvokeVoidMethod("ZoomStart.(JLcom/lormevik/pdf/BMP;I)V", __args);
        }

        /// <summary>
        /// Nine arguments, the most of any wrapper here: p0, the listener and canvas handles, four
        /// floats p3 to p6, then two ints p7 and p8, in the order "FFFFII" requires.
        /// </summary>
        [Register("blkDraw", "(JLcom/lormevik/pdf/VNPage$VNPageListener;Landroid/graphics/Canvas;FFFFII)Z", "")]
        public static unsafe bool BlkDraw(long p0, IVNPageListener p1, Android.Graphics.Canvas p2, float p3, float p4, float p5, float p6, int p7, int p8)
        {
            var __args = stackalloc JniArgumentValue[9];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
            __args[3] = new JniArgumentValue(p3);
            __args[4] = new JniArgumentValue(p4);
            __args[5] = new JniArgumentValue(p5);
            __args[6] = new JniArgumentValue(p6);
            __args[7] = new JniArgumentValue(p7);
            __args[8] = new JniArgumentValue(p8);
            // InvokeBooleanMethod converts the JNI boolean result to a C# bool.
            return _members.StaticMethods.InvokeBooleanMethod("blkDraw.(JLcom/lormevik/pdf/VNPage$VNPageListener;Landroid/graphics/Canvas;FFFFII)Z", __args);
        }

        /// <summary>
        /// Passes only p0 and the listener handle; a null listener goes to Java as a null
        /// reference.
        /// </summary>
        [Register("blkEnd", "(JLcom/lormevik/pdf/VNPage$VNPageListener;)V", "")]
        public static unsafe void BlkEnd(long p0, IVNPageListener p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            _members.StaticMethods.InvokeVoidMethod("blkEnd.(JLcom/lormevik/pdf/VNPage$VNPageListener;)V", __args);
        }

        /// <summary>
        /// Takes only p0 and returns the Java boolean as a C# bool.
        /// </summary>
        [Register("blkRendered", "(J)Z", "")]
        public static unsafe bool BlkRendered(long p0)
        {
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeBooleanMethod("blkRendered.(J)Z", __args);
        }

        /// <summary>
        /// Listener plus two floats. BlkStart2 below has the same signature but calls a different
        /// Java method, so confusing the two would still compile and run.
        /// </summary>
        [Register("blkStart0", "(JLcom/lormevik/pdf/VNPage$VNPageListener;FF)V", "")]
        public static unsafe void BlkStart0(long p0, IVNPageListener p1, float p2, float p3)
        {
            var __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            _members.StaticMethods.InvokeVoidMethod("blkStart0.(JLcom/lormevik/pdf/VNPage$VNPageListener;FF)V", __args);
        }

        /// <summary>
        /// Listener-only variant of the blkStart calls.
        /// </summary>
        [Register("blkStart1", "(JLcom/lormevik/pdf/VNPage$VNPageListener;)V", "")]
        public static unsafe void BlkStart1(long p0, IVNPageListener p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            _members.StaticMethods.InvokeVoidMethod("blkStart1.(JLcom/lormevik/pdf/VNPage$VNPageListener;)V", __args);
        }

        /// <summary>
        /// Same argument shape as BlkStart0; only the Java method name differs.
        /// </summary>
        [Register("blkStart2", "(JLcom/lormevik/pdf/VNPage$VNPageListener;FF)V", "")]
        public static unsafe void BlkStart2(long p0, IVNPageListener p1, float p2, float p3)
        {
            var __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            _members.StaticMethods.InvokeVoidMethod("blkStart2.(JLcom/lormevik/pdf/VNPage$VNPageListener;FF)V", __args);
        }

        /// <summary>
        /// Listener plus four floats p2 to p5, in the order the "FFFF" part of the signature
        /// expects.
        /// </summary>
        [Register("blkStart", "(JLcom/lormevik/pdf/VNPage$VNPageListener;FFFF)V", "")]
        public static unsafe void BlkStart(long p0, IVNPageListener p1, float p2, float p3, float p4, float p5)
        {
            var __args = stackalloc JniArgumentValue[6];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            __args[4] = new JniArgumentValue(p4);
            __args[5] = new JniArgumentValue(p5);
            _members.StaticMethods.InvokeVoidMethod("blkStart.(JLcom/lormevik/pdf/VNPage$VNPageListener;FFFF)V", __args);
        }

        /// <summary>
        /// The bool p2 is packed as a JNI boolean, matching "Z" in the signature.
        /// </summary>
        [Register("clips", "(JLcom/lormevik/pdf/VNPage$VNPageListener;Z)V", "")]
        public static unsafe void Clips(long p0, IVNPageListener p1, bool p2)
        {
            var __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            _members.StaticMethods.InvokeVoidMethod("clips.(JLcom/lormevik/pdf/VNPage$VNPageListener;Z)V", __args);
        }

        /// <summary>
        /// Protected, so only VNPage and its subclasses can call it. Bitmap.Config is a Java
        /// object, so it is passed by handle, with null becoming IntPtr.Zero.
        /// </summary>
        [Register("create", "(JIIILandroid/graphics/Bitmap$Config;)J", "")]
        protected static unsafe long Create(long p0, int p1, int p2, int p3, Android.Graphics.Bitmap.Config p4)
        {
            var __args = stackalloc JniArgumentValue[5];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            __args[4] = new JniArgumentValue((p4 == null) ? IntPtr.Zero : ((Java.Lang.Object) p4).Handle);
            return _members.StaticMethods.InvokeInt64Method("create.(JIIILandroid/graphics/Bitmap$Config;)J", __args);
        }

        /// <summary>
        /// Has exactly the same parameters and signature as Create; only the Java method called
        /// differs.
        /// </summary>
        [Register("createFromSuperDoc", "(JIIILandroid/graphics/Bitmap$Config;)J", "")]
        protected static unsafe long CreateFromSuperDoc(
            long p0,
            int p1,
            int p2,
            int p3,
            Android.Graphics.Bitmap.Config p4)
        {
            var __args = stackalloc JniArgumentValue[5];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            __args[4] = new JniArgumentValue((p4 == null) ? IntPtr.Zero : ((Java.Lang.Object) p4).Handle);
            return _members.StaticMethods.InvokeInt64Method("createFromSuperDoc.(JIIILandroid/graphics/Bitmap$Config;)J", __args);
        }

        /// <summary>
        /// Passes p0 and the listener handle and returns nothing.
        /// </summary>
        [Register("destroy", "(JLcom/lormevik/pdf/VNPage$VNPageListener;)V", "")]
        public static unsafe void Destroy(long p0, IVNPageListener p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            _members.StaticMethods.InvokeVoidMethod("destroy.(JLcom/lormevik/pdf/VNPage$VNPageListener;)V", __args);
        }

        /// <summary>
        /// Takes p0, the listener, a Canvas handle (IntPtr.Zero when null) and a long p3, and
        /// returns the Java boolean.
        /// </summary>
        [Register("drawStep1", "(JLcom/lormevik/pdf/VNPage$VNPageListener;Landroid/graphics/Canvas;J)Z", "")]
        public static unsafe bool DrawStep1(long p0, IVNPageListener p1, Android.Graphics.Canvas p2, long p3)
        {
            var __args = stackalloc JniArgumentValue[4];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object) p2).Handle);
            __args[3] = new JniArgumentValue(p3);
            return _members.StaticMethods.InvokeBooleanMethod("drawStep1.(JLcom/lormevik/pdf/VNPage$VNPageListener;Landroid/graphics/Canvas;J)Z", __args);
        }

        [Register("endPage", "(JLcom/lormevik/pdf/VNPage$VNPageListener;)V", "")]
        public static unsafe void EndPage(long p0, IVNPageListener p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            _members.StaticMethods.InvokeVoidMethod("endPage.(JLcom/lormevik/pdf/VNPage$VNPageListener;)V", __args);
        }

        /// <summary>
        /// Takes only p0 and returns the Java boolean result.
        /// </summary>
        [Register("finished", "(J)Z", "")]
        public static unsafe bool Finished(long p0)
        {
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeBooleanMethod("finished.(J)Z", __args);
        }

        /// <summary>
        /// Returns the Java int result for p0 unchanged; GetWidth, GetX and GetY below have the
        /// same shape.
        /// </summary>
        [Register("getHeight", "(J)I", "")]
        public static unsafe int GetHeight(long p0)
        {
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeInt32Method("getHeight.(J)I", __args);
        }

        /// <summary>
        /// Takes an int p1 and returns a Java float; GetPDFY has the same shape.
        /// </summary>
        [Register("getPDFX", "(JI)F", "")]
        public static unsafe float GetPDFX(long p0, int p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            return _members.StaticMethods.InvokeSingleMethod("getPDFX.(JI)F", __args);
        }

        [Register("getPDFY", "(JI)F", "")]
        public static unsafe float GetPDFY(long p0, int p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            return _members.StaticMethods.InvokeSingleMethod("getPDFY.(JI)F", __args);
        }

        [Register("getPageNo", "(J)I", "")]
        public static unsafe int GetPageNo(long p0)
        {
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeInt32Method("getPageNo.(J)I", __args);
        }

        /// <summary>
        /// The reverse of GetPDFX in types: it takes a float p1 and returns a Java int. GetVY has
        /// the same shape.
        /// </summary>
        [Register("getVX", "(JF)I", "")]
        public static unsafe int GetVX(long p0, float p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            return _members.StaticMethods.InvokeInt32Method("getVX.(JF)I", __args);
        }

        [Register("getVY", "(JF)I", "")]
        public static unsafe int GetVY(long p0, float p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            return _members.StaticMethods.InvokeInt32Method("getVY.(JF)I", __args);
        }

        [Register("getWidth", "(J)I", "")]
        public static unsafe int GetWidth(long p0)
        {
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeInt32Method("getWidth.(J)I", __args);
        }

        [Register("getX", "(J)I", "")]
        public static unsafe int GetX(long p0)
        {
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeInt32Method("getX.(J)I", __args);
        }

        [Register("getY", "(J)I", "")]
        public static unsafe int GetY(long p0)
        {
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            return _members.StaticMethods.InvokeInt32Method("getY.(J)I", __args);
        }

        /// <summary>
        /// Packs two ints, a float and a bool in the order "IIFZ"; reordering the slots would pass
        /// values of the wrong JNI type.
        /// </summary>
        [Register("layout", "(JIIFZ)V", "")]
        public static unsafe void Layout(long p0, int p1, int p2, float p3, bool p4)
        {
            var __args = stackalloc JniArgumentValue[5];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            __args[4] = new JniArgumentValue(p4);
            _members.StaticMethods.InvokeVoidMethod("layout.(JIIFZ)V", __args);
        }

        /// <summary>
        /// LocVert and LovHorz below share the signature "(JII)I" and differ only in the Java
        /// method called.
        /// </summary>
        [Register("locVert", "(JII)I", "")]
        public static unsafe int LocVert(long p0, int p1, int p2)
        {
            var __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            return _members.StaticMethods.InvokeInt32Method("locVert.(JII)I", __args);
        }

        [Register("lovHorz", "(JII)I", "")]
        public static unsafe int LovHorz(long p0, int p1, int p2)
        {
            var __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            return _members.StaticMethods.InvokeInt32Method("lovHorz.(JII)I", __args);
        }

        /// <summary>
        /// RenderAsync and RenderSync below take identical arguments (p0, the listener and four
        /// ints) and differ only in the Java method called.
        /// </summary>
        [Register("renderAsync", "(JLcom/lormevik/pdf/VNPage$VNPageListener;IIII)V", "")]
        public static unsafe void RenderAsync(long p0, IVNPageListener p1, int p2, int p3, int p4, int p5)
        {
            var __args = stackalloc JniArgumentValue[6];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            __args[4] = new JniArgumentValue(p4);
            __args[5] = new JniArgumentValue(p5);
            _members.StaticMethods.InvokeVoidMethod("renderAsync.(JLcom/lormevik/pdf/VNPage$VNPageListener;IIII)V", __args);
        }

        [Register("renderSync", "(JLcom/lormevik/pdf/VNPage$VNPageListener;IIII)V", "")]
        public static unsafe void RenderSync(long p0, IVNPageListener p1, int p2, int p3, int p4, int p5)
        {
            var __args = stackalloc JniArgumentValue[6];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            __args[4] = new JniArgumentValue(p4);
            __args[5] = new JniArgumentValue(p5);
            _members.StaticMethods.InvokeVoidMethod("renderSync.(JLcom/lormevik/pdf/VNPage$VNPageListener;IIII)V", __args);
        }

        /// <summary>
        /// Takes only p0 and returns nothing.
        /// </summary>
        [Register("resultDestroy", "(J)V", "")]
        public static unsafe void ResultDestroy(long p0)
        {
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(p0);
            _members.StaticMethods.InvokeVoidMethod("resultDestroy.(J)V", __args);
        }

        /// <summary>
        /// Passes p0 and an int p1 and returns nothing.
        /// </summary>
        [Register("setX", "(JI)V", "")]
        public static unsafe void SetX(long p0, int p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            _members.StaticMethods.InvokeVoidMethod("setX.(JI)V", __args);
        }

        /// <summary>
        /// Float in, float out; ToDIBY has the same shape.
        /// </summary>
        [Register("toDIBX", "(JF)F", "")]
        public static unsafe float ToDIBX(long p0, float p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            return _members.StaticMethods.InvokeSingleMethod("toDIBX.(JF)F", __args);
        }

        [Register("toDIBY", "(JF)F", "")]
        public static unsafe float ToDIBY(long p0, float p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            return _members.StaticMethods.InvokeSingleMethod("toDIBY.(JF)F", __args);
        }

        /// <summary>
        /// Takes one float p1 and returns the Java float result unchanged.
        /// </summary>
        [Register("toPDFSize", "(JF)F", "")]
        public static unsafe float ToPDFSize(long p0, float p1)
        {
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            return _members.StaticMethods.InvokeSingleMethod("toPDFSize.(JF)F", __args);
        }

        /// <summary>
        /// Takes two floats; ToPDFY has the same signature.
        /// </summary>
        [Register("toPDFX", "(JFF)F", "")]
        public static unsafe float ToPDFX(long p0, float p1, float p2)
        {
            var __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            return _members.StaticMethods.InvokeSingleMethod("toPDFX.(JFF)F", __args);
        }

        [Register("toPDFY", "(JFF)F", "")]
        public static unsafe float ToPDFY(long p0, float p1, float p2)
        {
            var __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue(p1);
            __args[2] = new JniArgumentValue(p2);
            return _members.StaticMethods.InvokeSingleMethod("toPDFY.(JFF)F", __args);
        }

        /// <summary>
        /// Same argument list as RenderAsync and RenderSync (listener plus four ints), but a
        /// different Java method.
        /// </summary>
        [Register("zoomConfirm", "(JLcom/lormevik/pdf/VNPage$VNPageListener;IIII)V", "")]
        public static unsafe void ZoomConfirm(long p0, IVNPageListener p1, int p2, int p3, int p4, int p5)
        {
            var __args = stackalloc JniArgumentValue[6];
            __args[0] = new JniArgumentValue(p0);
            __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
            __args[2] = new JniArgumentValue(p2);
            __args[3] = new JniArgumentValue(p3);
            __args[4] = new JniArgumentValue(p4);
            __args[5] = new JniArgumentValue(p5);
            _members.StaticMethods.InvokeVoidMethod("zoomConfirm.(JLcom/lormevik/pdf/VNPage$VNPageListener;IIII)V", __args);
        }

        /// <summary>
        /// Wraps a Java object that implements VNPageListener, so managed code can call its methods
        /// through IVNPageListener. The interface's Register attribute names this type as its
        /// invoker.
        /// </summary>
        [Register("com/lormevik/pdf/VNPage$VNPageListener", DoNotGenerateAcw = true)]
        internal class IVNPageListenerInvoker : Java.Lang.Object, IVNPageListener
        {
            /// <summary>
            /// Metadata for the listener interface's Java class, separate from the outer VNPage
            /// _members.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/lormevik/pdf/VNPage$VNPageListener", typeof(IVNPageListenerInvoker));

            /// <summary>
            /// Global reference to the wrapped object's concrete Java class, set in the constructor
            /// and released in Dispose. Method IDs are looked up on it, so the concrete class's
            /// implementation is the one found.
            /// </summary>
            private IntPtr class_ref;

            /// <summary>
            /// Handle of the interface's Java class; Validate uses it to check a handle before
            /// wrapping it.
            /// </summary>
            private static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// Returns the concrete class rather than the interface class, so threshold checks
            /// compare against the object's real Java class.
            /// </summary>
            protected override IntPtr ThresholdClass => class_ref;

            protected override Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Returns the managed peer for handle; transfer decides whether the handle's reference
            /// is taken over.
            /// </summary>
            public static IVNPageListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IVNPageListener>(handle, transfer);
            }

            /// <summary>
            /// Static because it runs inside the base(...) argument list, before the instance
            /// exists. It throws InvalidCastException naming the handle's actual Java class when
            /// that class does not implement the listener interface.
            /// </summary>
            private static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.lormevik.pdf.VNPage.VNPageListener"));
                return handle;
            }

            /// <summary>
            /// The class reference is deleted only if held and then zeroed, so a second Dispose
            /// does not delete it again; only after that does the base release the object
            /// reference.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Validate runs as the base argument, so a handle of the wrong Java type throws before
            /// any field is set.
            /// </summary>
            public IVNPageListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference, which is only valid in the current
                // native frame. It is promoted to a global reference so class_ref stays usable
                // across later calls, and the local one is deleted at once so it does not
                // accumulate.
                IntPtr objectClass = JNIEnv.GetObjectClass(base.Handle);
                this.class_ref = JNIEnv.NewGlobalRef(objectClass);
                JNIEnv.DeleteLocalRef(objectClass);
            }

            /// <summary>
            /// One delegate shared by all instances, held in a static field. Keeping it reachable
            /// stops the garbage collector from collecting it while Java still holds a native
            /// pointer to it.
            /// </summary>
            private static Delegate cb_BlkDealloc_J;

            /// <summary>
            /// Per-instance method ID, zero until BlkDealloc is first called on this wrapper.
            /// </summary>
            private IntPtr id_BlkDealloc_J;

            /// <summary>
            /// Named in the interface's Register attribute, so the runtime calls it when it binds
            /// the Java BlkDealloc native method to managed code. CreateDelegate wraps
            /// n_BlkDealloc_J so that a managed exception is handled at the boundary instead of
            /// unwinding into Java.
            /// </summary>
            private static Delegate GetBlkDealloc_JHandler()
            {
                if (cb_BlkDealloc_J == null)
                    cb_BlkDealloc_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_BlkDealloc_J);
                return cb_BlkDealloc_J;
            }

            /// <summary>
            /// Entry point when Java calls BlkDealloc on a managed listener. The this reference
            /// belongs to the JNI call, hence DoNotTransfer. It resolves the managed peer and
            /// forwards p0.
            /// </summary>
            private static void n_BlkDealloc_J(IntPtr jnienv, IntPtr native__this, long p0)
            {
                VNPage.IVNPageListener ivnPageListener = Java.Lang.Object.GetObject<VNPage.IVNPageListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                ivnPageListener.BlkDealloc(p0);
            }

            /// <summary>
            ///     References the JNI method "BlkDealloc" on this Java object instance.
            /// </summary>
            /// <param name="p0">
            ///     The p0
            /// </param>
            public unsafe void BlkDealloc(long p0)
            {
                // Looked up against class_ref with signature "(J)V" on the first call and reused
                // after that.
                if (id_BlkDealloc_J == IntPtr.Zero)
                    id_BlkDealloc_J = JNIEnv.GetMethodID(class_ref, "BlkDealloc", "(J)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_BlkDealloc_J, __args);
            }

            private static Delegate cb_BlkRender_J;

            private IntPtr id_BlkRender_J;

            /// <summary>
            /// Same pattern as GetBlkDealloc_JHandler, for the BlkRender callback.
            /// </summary>
            private static Delegate GetBlkRender_JHandler()
            {
                if (cb_BlkRender_J == null)
                    cb_BlkRender_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_BlkRender_J);
                return cb_BlkRender_J;
            }

            /// <summary>
            /// Resolves the managed listener behind the Java this reference without taking
            /// ownership, then forwards p0 to BlkRender.
            /// </summary>
            private static void n_BlkRender_J(IntPtr jnienv, IntPtr native__this, long p0)
            {
                VNPage.IVNPageListener ivnPageListener = Java.Lang.Object.GetObject<VNPage.IVNPageListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                ivnPageListener.BlkRender(p0);
            }

            /// <summary>
            ///     References the JNI method "BlkRender" on this Java object instance.
            /// </summary>
            /// <param name="p0">
            ///     The p0
            /// </param>
            public unsafe void BlkRender(long p0)
            {
                if (id_BlkRender_J == IntPtr.Zero)
                    id_BlkRender_J = JNIEnv.GetMethodID(class_ref, "BlkRender", "(J)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_BlkRender_J, __args);
            }

            private static Delegate cb_Dealloc_J;

            private IntPtr id_Dealloc_J;

            /// <summary>
            /// Creates and keeps the delegate for Dealloc, the same way as the BlkDealloc handler.
            /// </summary>
            private static Delegate GetDealloc_JHandler()
            {
                if (cb_Dealloc_J == null)
                    cb_Dealloc_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_Dealloc_J);
                return cb_Dealloc_J;
            }

            /// <summary>
            /// Forwards a Java Dealloc call with p0 to the managed listener.
            /// </summary>
            private static void n_Dealloc_J(IntPtr jnienv, IntPtr native__this, long p0)
            {
                VNPage.IVNPageListener ivnPageListener = Java.Lang.Object.GetObject<VNPage.IVNPageListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                ivnPageListener.Dealloc(p0);
            }

            /// <summary>
            ///     References the JNI method "Dealloc" on this Java object instance.
            /// </summary>
            /// <param name="p0">
            ///     The p0
            /// </param>
            public unsafe void Dealloc(long p0)
            {
                if (id_Dealloc_J == IntPtr.Zero)
                    id_Dealloc_J = JNIEnv.GetMethodID(class_ref, "Dealloc", "(J)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_Dealloc_J, __args);
            }

            private static Delegate cb_Draw_JLandroid_graphics_Canvas_IIIIIIII;

            private IntPtr id_Draw_JLandroid_graphics_Canvas_IIIIIIII;

            /// <summary>
            /// Binds the ten-argument Java Draw callback; the delegate is created once and kept for
            /// the life of the process.
            /// </summary>
            private static Delegate GetDraw_JLandroid_graphics_Canvas_IIIIIIIIHandler()
            {
                if (cb_Draw_JLandroid_graphics_Canvas_IIIIIIII == null)
                    cb_Draw_JLandroid_graphics_Canvas_IIIIIIII = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJLIIIIIIII_Z)n_Draw_JLandroid_graphics_Canvas_IIIIIIII);
                return cb_Draw_JLandroid_graphics_Canvas_IIIIIIII;
            }

            private static bool n_Draw_JLandroid_graphics_Canvas_IIIIIIII(
                IntPtr jnienv,
                IntPtr native__this,
                long p0,
                IntPtr native_p1,
                int p2,
                int p3,
                int p4,
                int p5,
                int p6,
                int p7,
                int p8,
                int p9)
            {
                // Both the listener and the canvas are resolved with DoNotTransfer, because their
                // references belong to the JNI frame. A null canvas reference resolves to null.
                VNPage.IVNPageListener ivnPageListener = Java.Lang.Object.GetObject<VNPage.IVNPageListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Android.Graphics.Canvas p1 = Java.Lang.Object.GetObject<Android.Graphics.Canvas>(native_p1, JniHandleOwnership.DoNotTransfer);
                // The listener's bool becomes the return value that Java receives from Draw.
                return ivnPageListener.Draw(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
            }

            /// <summary>
            ///     References the JNI method "Draw" on this Java object instance.
            /// </summary>
            /// <param name="p0">
            ///     The p0
            /// </param>
            /// <param name="p1">
            ///     The p1
            /// </param>
            /// <param name="p2">
            ///     The p2
            /// </param>
            /// <param name="p3">
            ///     The p3
            /// </param>
            /// <param name="p4">
            ///     The p4
            /// </param>
            /// <param name="p5">
            ///     The p5
            /// </param>
            /// <param name="p6">
            ///     The p6
            /// </param>
            /// <param name="p7">
            ///     The p7
            /// </param>
            /// <param name="p8">
            ///     The p8
            /// </param>
            /// <param name="p9">
            ///     The p9
            /// </param>
            /// <returns>
            ///     The result of the Draw method.
            /// </returns>
            public unsafe bool Draw(
                long p0,
                Android.Graphics.Canvas p1,
                int p2,
                int p3,
                int p4,
                int p5,
                int p6,
                int p7,
                int p8,
                int p9)
            {
                if (id_Draw_JLandroid_graphics_Canvas_IIIIIIII == IntPtr.Zero)
                    id_Draw_JLandroid_graphics_Canvas_IIIIIIII = JNIEnv.GetMethodID(class_ref, "Draw", "(JLandroid/graphics/Canvas;IIIIIIII)Z");
                // Ten slots in signature order: long p0, the canvas handle (IntPtr.Zero when
                // null), then eight ints p2 to p9.
                JValue* __args = stackalloc JValue[10];
                __args[0] = new JValue(p0);
                __args[1] = new JValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object) p1).Handle);
                __args[2] = new JValue(p2);
                __args[3] = new JValue(p3);
                __args[4] = new JValue(p4);
                __args[5] = new JValue(p5);
                __args[6] = new JValue(p6);
                __args[7] = new JValue(p7);
                __args[8] = new JValue(p8);
                __args[9] = new JValue(p9);
                return JNIEnv.CallBooleanMethod(((Java.Lang.Object) this).Handle, id_Draw_JLandroid_graphics_Canvas_IIIIIIII, __args);
            }

            private static Delegate cb_Render_J;

            private IntPtr id_Render_J;

            /// <summary>
            /// Creates and keeps the delegate for the Render callback, following the same pattern
            /// as the others.
            /// </summary>
            private static Delegate GetRender_JHandler()
            {
                if (cb_Render_J == null)
                    cb_Render_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V)n_Render_J);
                return cb_Render_J;
            }

            /// <summary>
            /// Forwards a Java Render call with p0 to the managed listener.
            /// </summary>
            private static void n_Render_J(IntPtr jnienv, IntPtr native__this, long p0)
            {
                VNPage.IVNPageListener ivnPageListener = Java.Lang.Object.GetObject<VNPage.IVNPageListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                ivnPageListener.Render(p0);
            }

            /// <summary>
            ///     References the JNI method "Render" on this Java object instance.
            /// </summary>
            /// <param name="p0">
            ///     The p0
            /// </param>
            public unsafe void Render(long p0)
            {
                if (id_Render_J == IntPtr.Zero)
                    id_Render_J = JNIEnv.GetMethodID(class_ref, "Render", "(J)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                JNIEnv.CallVoidMethod(((Java.Lang.Object) this).Handle, id_Render_J, __args);
            }
        }

        /// <summary>
        /// Carries p0 from a BlkDealloc callback to its handlers; the value cannot be changed after
        /// construction.
        /// </summary>
        public class BlkDeallocEventArgs : EventArgs
        {
            public BlkDeallocEventArgs(long p0)
            {
                this.p0 = p0;
            }

            private long p0;

            public long P0 => p0;
        }

        /// <summary>
        /// Carries p0 from a BlkRender callback to its handlers.
        /// </summary>
        public class BlkRenderEventArgs : EventArgs
        {
            public BlkRenderEventArgs(long p0)
            {
                this.p0 = p0;
            }

            private long p0;

            public long P0 => p0;
        }

        /// <summary>
        /// Carries p0 from a Dealloc callback to its handlers.
        /// </summary>
        public class DeallocEventArgs : EventArgs
        {
            public DeallocEventArgs(long p0)
            {
                this.p0 = p0;
            }

            private long p0;

            public long P0 => p0;
        }

        /// <summary>
        /// Carries the ten Draw arguments to the handlers. Unlike the other argument classes, it
        /// has a settable Handled flag that becomes the callback's return value.
        /// </summary>
        public class DrawEventArgs : EventArgs
        {
            public DrawEventArgs(
                bool handled,
                long p0,
                Android.Graphics.Canvas p1,
                int p2,
                int p3,
                int p4,
                int p5,
                int p6,
                int p7,
                int p8,
                int p9)
            {
                this.handled = handled;
                this.p0 = p0;
                this.p1 = p1;
                this.p2 = p2;
                this.p3 = p3;
                this.p4 = p4;
                this.p5 = p5;
                this.p6 = p6;
                this.p7 = p7;
                this.p8 = p8;
                this.p9 = p9;
            }

            /// <summary>
            /// Starts with the value given to the constructor; the implementor passes true.
            /// </summary>
            private bool handled;

            public bool Handled
            {
                get { return this.handled; }
                set { this.handled = value; }
            }

            private long p0;

            public long P0 => p0;

            private Android.Graphics.Canvas p1;

            public Android.Graphics.Canvas P1 => p1;

            private int p2;

            public int P2 => p2;

            private int p3;

            public int P3 => p3;

            private int p4;

            public int P4 => p4;

            private int p5;

            public int P5 => p5;

            private int p6;

            public int P6 => p6;

            private int p7;

            public int P7 => p7;

            private int p8;

            public int P8 => p8;

            private int p9;

            public int P9 => p9;
        }

        /// <summary>
        /// Because DoNotGenerateAcw is absent, the build emits a Java class under this "mono/" name
        /// whose listener methods forward to this type. That lets a C# handler object be handed to
        /// Java wherever a VNPageListener is expected.
        /// </summary>
        [Register("mono/com/lormevik/pdf/VNPage_VNPageListenerImplementor")]
        internal sealed class IVNPageListenerImplementor : Java.Lang.Object, IVNPageListener
        {
            /// <summary>
            /// The Java object is created first and its local reference is handed to the base with
            /// TransferLocalRef. FinishCreateInstance then runs the Java "()V" constructor, and
            /// sender is stored only after that.
            /// </summary>
            public IVNPageListenerImplementor(object sender) : base(
                JNIEnv.StartCreateInstance("mono/com/lormevik/pdf/VNPage_VNPageListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
            {
                JNIEnv.FinishCreateInstance(((Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Passed as the sender argument to every handler; it is never null-checked.
            /// </summary>
            private object sender;

            /// <summary>
            /// Public delegate fields rather than events, so handlers can be combined with += or
            /// replaced outright by code that holds the implementor.
            /// </summary>
            public EventHandler<BlkDeallocEventArgs> BlkDeallocHandler;

            public void BlkDealloc(long p0)
            {
                // Copying the field to a local before the null check means a handler removed
                // between the check and the call cannot cause a NullReferenceException. With no
                // handler, the callback does nothing.
                EventHandler<BlkDeallocEventArgs> handler = this.BlkDeallocHandler;
                if (handler != null)
                    handler(this.sender, new BlkDeallocEventArgs(p0));
            }

            public EventHandler<BlkRenderEventArgs> BlkRenderHandler;

            public void BlkRender(long p0)
            {
                EventHandler<BlkRenderEventArgs> handler = this.BlkRenderHandler;
                if (handler != null)
                    handler(this.sender, new BlkRenderEventArgs(p0));
            }

            public EventHandler<DeallocEventArgs> DeallocHandler;

            public void Dealloc(long p0)
            {
                EventHandler<DeallocEventArgs> handler = this.DeallocHandler;
                if (handler != null)
                    handler(this.sender, new DeallocEventArgs(p0));
            }

            public EventHandler<DrawEventArgs> DrawHandler;

            public bool Draw(
                long p0,
                Android.Graphics.Canvas p1,
                int p2,
                int p3,
                int p4,
                int p5,
                int p6,
                int p7,
                int p8,
                int p9)
            {
                // With no Draw handler the method returns false. Otherwise Handled starts true, so
                // a handler that never touches it makes Draw return true, and one that sets
                // e.Handled = false makes it return false. When several handlers are combined, the
                // value left by the last one is returned.
                EventHandler<DrawEventArgs> handler = this.DrawHandler;
                if (handler == null)
                    return false;
                DrawEventArgs e = new DrawEventArgs(true, p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
                handler(this.sender, e);
                return e.Handled;
            }

            public EventHandler<RenderEventArgs> RenderHandler;

            public void Render(long p0)
            {
                // Same copy-then-check pattern as the other void callbacks; with no handler,
                // Render is ignored.
                EventHandler<RenderEventArgs> handler = this.RenderHandler;
                if (handler != null)
                    handler(this.sender, new RenderEventArgs(p0));
            }

            /// <summary>
            /// Returns true only when all five handler fields are null. One handler on any callback
            /// makes it false.
            /// </summary>
            internal static bool __IsEmpty(VNPage.IVNPageListenerImplementor value)
            {
                return
                    value.BlkDeallocHandler == null &&
                    value.BlkRenderHandler == null &&
                    value.DeallocHandler == null &&
                    value.DrawHandler == null &&
                    value.RenderHandler == null;
            }
        }

        /// <summary>
        /// Carries p0 from a Render callback to its handlers.
        /// </summary>
        public class RenderEventArgs : EventArgs
        {
            public RenderEventArgs(long p0)
            {
                this.p0 = p0;
            }

            private long p0;

            public long P0 => p0;
        }

        /// <summary>
        /// Binds the interface to the Java VNPageListener type; the third argument names
        /// IVNPageListenerInvoker as the wrapper for Java objects that implement it.
        /// </summary>
        [Register("com/lormevik/pdf/VNPage$VNPageListener", "", "Com.Lormevik.Pdf.VNPage/IVNPageListenerInvoker")]
        public interface IVNPageListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// Each Register gives the Java method name, its JNI signature and the connector: the
            /// Get...Handler method on the invoker type that supplies the native callback.
            /// </summary>
            [Register("BlkDealloc", "(J)V", "GetBlkDealloc_JHandler:Com.Lormevik.Pdf.VNPage/IVNPageListenerInvoker, SelmeRia-Xamarin")]
            void BlkDealloc(long p0);

            [Register("BlkRender", "(J)V", "GetBlkRender_JHandler:Com.Lormevik.Pdf.VNPage/IVNPageListenerInvoker, SelmeRia-Xamarin")]
            void BlkRender(long p0);

            [Register("Dealloc", "(J)V", "GetDealloc_JHandler:Com.Lormevik.Pdf.VNPage/IVNPageListenerInvoker, SelmeRia-Xamarin")]
            void Dealloc(long p0);

            /// <summary>
            /// The only listener callback that returns a value; its bool goes back to the Java
            /// caller.
            /// </summary>
            [Register("Draw", "(JLandroid/graphics/Canvas;IIIIIIII)Z", "GetDraw_JLandroid_graphics_Canvas_IIIIIIIIHandler:Com.Lormevik.Pdf.VNPage/IVNPageListenerInvoker, SelmeRia-Xamarin")]
            bool Draw(long p0, Android.Graphics.Canvas p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9);

            [Register("Render", "(J)V", "GetRender_JHandler:Com.Lormevik.Pdf.VNPage/IVNPageListenerInvoker, SelmeRia-Xamarin")]
            void Render(long p0);
        }
    }
}
