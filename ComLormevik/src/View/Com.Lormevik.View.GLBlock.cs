/*
 * Exposes the Java class GLBlock to C# through JNI, with no state or logic of its own. Each member
 * puts its arguments into JniArgumentValue slots, finds the Java member by a "name.signature"
 * string and calls it. All lookups go through the single static _members table, which also gives
 * the base Java.Lang.Object the class handle and peer type. Instance members call Java
 * nonvirtually on this object's handle, while static members need no instance. The two
 * argument-taking constructors create the Java object, bind its handle to this peer and then run
 * the Java constructor, in that order.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Javax.Microedition.Khronos.Opengles;

namespace Com.Lormevik.View
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']"
    [global::Android.Runtime.Register("com/lormevik/view/GLBlock", DoNotGenerateAcw = true)]
    public class GLBlock : global::Java.Lang.Object
    {
        [global::Android.Runtime.Register("m_cell_size")]
        public static int MCellSize
        {
            get
            {
                return _members.StaticFields.GetInt32Value("m_cell_size.I");
            }
            set
            {
                // The value is written to the Java static field, so it is shared by every GLBlock
                // instance at once.
                _members.StaticFields.SetValue("m_cell_size.I", value);
            }
        }

        /// <summary>
        /// This is the JNI class handle for com/lormevik/view/GLBlock, taken from the shared member
        /// table.
        /// </summary>
        internal static new global::System.IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Handing back the shared table lets the base class resolve members against GLBlock's own
        /// class rather than a parent type.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both come from _members, so the class handle and the
        /// managed type given to the base class always describe the same class.
        /// </summary>
        protected override global::System.IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. transfer says whether this peer takes over the
        /// given reference or leaves it with the caller.
        /// </summary>
        protected GLBlock(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer) { }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/constructor[@name='GLBlock' and count(parameter)=2 and parameter[1][@type='com.lormevik.view.GLBlock'] and parameter[2][@type='com.lormevik.pdf.Document']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/lormevik/view/GLBlock;Lcom/lormevik/pdf/Document;)V", "")]
        protected unsafe GLBlock(global::Com.Lormevik.View.GLBlock p0, global::Com.Lormevik.Pdf.Document p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java object is bound to this peer. The body
            // returns so that no second Java object is created for one managed object.
            if (Handle != IntPtr.Zero)
                return;

            // This signature selects the Java constructor that takes a GLBlock and then a
            // Document, in that order.
            const string __id = "(Lcom/lormevik/view/GLBlock;Lcom/lormevik/pdf/Document;)V";
            JniArgumentValue* __jnienv = stackalloc JniArgumentValue[2];
            // A null argument is sent as IntPtr.Zero, which Java receives as null.
            __jnienv[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __jnienv[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
            // Passing GetType() rather than typeof(GLBlock) tells the runtime the actual managed
            // type, which may be a subclass.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __jnienv);
            // The local reference from StartCreateInstance is handed to this peer here. It must be
            // set before FinishCreateInstance, which completes construction against this object's
            // handle.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // The signature and argument slots passed here must be the same ones given to
            // StartCreateInstance.
            _members.InstanceMethods.FinishCreateInstance(__id, this, __jnienv);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/constructor[@name='GLBlock' and count(parameter)=8 and parameter[1][@type='com.lormevik.pdf.Document'] and parameter[2][@type='int'] and parameter[3][@type='float'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int']]"
        [global::Android.Runtime.Register(".ctor", "(Lcom/lormevik/pdf/Document;IFIIIII)V", "")]
        protected unsafe GLBlock(global::Com.Lormevik.Pdf.Document p0, int p1, float p2, int p3, int p4, int p5, int p6, int p7)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early return as the two-argument constructor when a Java object is already
            // bound.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(Lcom/lormevik/pdf/Document;IFIIIII)V";
            // There are eight slots: the Document, one int, one float, then five ints. The order
            // must match "(Lcom/lormevik/pdf/Document;IFIIIII)V".
            JniArgumentValue* __jnienv = stackalloc JniArgumentValue[8];
            // Each slot's JniArgumentValue overload follows the C# type of its parameter. So p2
            // goes as a float and the others as ints, in the places the signature expects.
            __jnienv[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            __jnienv[1] = new JniArgumentValue(p1);
            __jnienv[2] = new JniArgumentValue(p2);
            __jnienv[3] = new JniArgumentValue(p3);
            __jnienv[4] = new JniArgumentValue(p4);
            __jnienv[5] = new JniArgumentValue(p5);
            __jnienv[6] = new JniArgumentValue(p6);
            __jnienv[7] = new JniArgumentValue(p7);
            // Same create, bind, finish order as the two-argument constructor, with the same
            // reason for it.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __jnienv);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __jnienv);
        }

        /// <summary>
        /// Built once for the class. Each field, method and constructor lookup in this type is
        /// keyed against it by strings such as "GetX.()I".
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =
            new XAPeerMembers("com/lormevik/view/GLBlock", typeof(GLBlock));

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='GetBottom' and count(parameter)=0]"
        protected unsafe int Bottom {
            // The Java method is GetBottom with signature ()I: no arguments and an int result.
            [Register("GetBottom", "()I", "")]
            get {
                const string __id = "GetBottom.()I";
                // Null goes as the argument pointer because the method takes none. The call is
                // nonvirtual, so GLBlock's own Java body runs even when the Java object is a
                // subclass that overrides it.
                var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='GetPageNo' and count(parameter)=0]"
        protected unsafe int PageNo {
            // As with Bottom, each read is a fresh Java call and nothing is cached.
            [Register("GetPageNo", "()I", "")]
            get {
                const string __id = "GetPageNo.()I";
                var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='GetRight' and count(parameter)=0]"
        protected unsafe int Right {
            // Same zero-argument, nonvirtual int call as Bottom and PageNo.
            [Register("GetRight", "()I", "")]
            get {
                const string __id = "GetRight.()I";
                var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
                return __rm;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='GetH' and count(parameter)=0]"
        [Register("GetH", "()I", "")]
        protected unsafe int GetH()
        {
            // GetH, GetW, GetX and GetY are plain methods rather than properties, but each is the
            // same zero-argument, nonvirtual int call.
            const string __id = "GetH.()I";
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='GetW' and count(parameter)=0]"
        [Register("GetW", "()I", "")]
        protected unsafe int GetW()
        {
            const string __id = "GetW.()I";
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='GetX' and count(parameter)=0]"
        [Register("GetX", "()I", "")]
        protected unsafe int GetX()
        {
            const string __id = "GetX.()I";
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='GetY' and count(parameter)=0]"
        [Register("GetY", "()I", "")]
        protected unsafe int GetY()
        {
            const string __id = "GetY.()I";
            var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='bk_destroy' and count(parameter)=0]"
        [Register("bk_destroy", "()V", "")]
        protected unsafe void Bk_destroy()
        {
            // No argument pointer is passed and nothing is returned.
            const string __id = "bk_destroy.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='bk_render' and count(parameter)=0]"
        [Register("bk_render", "()V", "")]
        protected unsafe void Bk_render()
        {
            // Same shape as Bk_destroy: nonvirtual, no arguments, no result.
            const string __id = "bk_render.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='create_buf' and count(parameter)=1 and parameter[1][@type='byte[]']]"
        [Register("create_buf", "([B)Ljava/nio/ByteBuffer;", "")]
        protected static unsafe global::Java.Nio.ByteBuffer Create_buf(byte[] p0)
        {
            // NewArray copies the managed bytes into a new Java byte array and returns a local
            // reference. It runs before the try so the finally block has that reference to copy
            // from and release.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            const string __id = "create_buf.([B)Ljava/nio/ByteBuffer;";
            try {
                JniArgumentValue* __jnienv = stackalloc JniArgumentValue[1];
                __jnienv[0] = new JniArgumentValue(native_p0);
                // A static call, so no instance is needed. The Java method gets the Java copy of
                // the array, not the managed array itself.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __jnienv);
                // GetObject takes over the returned local reference and gives back a ByteBuffer
                // wrapper, so no separate delete is needed for it.
                return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // When p0 is null there is nothing to copy back, so both steps are skipped.
                if (p0 != null) {
                    // Copying back runs even if the call threw, so whatever the Java side wrote
                    // into the array reaches p0. For example, if Java sets element 0 of {1, 2, 3}
                    // to 9, p0 becomes {9, 2, 3}. The local reference is deleted only after that
                    // copy.
                    global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='create_buf' and count(parameter)=1 and parameter[1][@type='int[]']]"
        [Register("create_buf", "([I)Ljava/nio/IntBuffer;", "")]
        protected static unsafe global::Java.Nio.IntBuffer Create_buf(int[] p0)
        {
            // Same steps as the byte[] overload. C# picks this one for an int[], and Java tells
            // the two apart by the ([I) signature.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray(p0);
            const string __id = "create_buf.([I)Ljava/nio/IntBuffer;";
            try {
                JniArgumentValue* __jnienv = stackalloc JniArgumentValue[1];
                __jnienv[0] = new JniArgumentValue(native_p0);
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __jnienv);
                // Returns an IntBuffer wrapper that owns the returned local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Nio.IntBuffer>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                if (p0 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_p0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='drawQuadColor' and count(parameter)=13 and parameter[1][@type='javax.microedition.khronos.opengles.GL10'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int'] and parameter[11][@type='float'] and parameter[12][@type='float'] and parameter[13][@type='float']]"
        [Register("drawQuadColor", "(Ljavax/microedition/khronos/opengles/GL10;IIIIIIIIIFFF)V", "")]
        public static unsafe void DrawQuadColor(global::Javax.Microedition.Khronos.Opengles.IGL10 p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, float p10, float p11, float p12)
        {
            // Static, so no GLBlock instance is needed. The signature has thirteen slots: the GL10
            // object, nine ints and three floats.
            const string __id = "drawQuadColor.(Ljavax/microedition/khronos/opengles/GL10;IIIIIIIIIFFF)V";
            JniArgumentValue* __jnienv = stackalloc JniArgumentValue[13];
            // The interface is cast to Java.Lang.Object to reach its handle, and null becomes
            // IntPtr.Zero.
            __jnienv[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __jnienv[1] = new JniArgumentValue(p1);
            __jnienv[2] = new JniArgumentValue(p2);
            __jnienv[3] = new JniArgumentValue(p3);
            __jnienv[4] = new JniArgumentValue(p4);
            __jnienv[5] = new JniArgumentValue(p5);
            __jnienv[6] = new JniArgumentValue(p6);
            __jnienv[7] = new JniArgumentValue(p7);
            __jnienv[8] = new JniArgumentValue(p8);
            __jnienv[9] = new JniArgumentValue(p9);
            // p10 to p12 are floats and go in slots 10 to 12, matching the three F entries at the
            // end of the signature.
            __jnienv[10] = new JniArgumentValue(p10);
            __jnienv[11] = new JniArgumentValue(p11);
            __jnienv[12] = new JniArgumentValue(p12);
            _members.StaticMethods.InvokeVoidMethod(__id, __jnienv);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='drawQuadFixed' and count(parameter)=17 and parameter[1][@type='javax.microedition.khronos.opengles.GL10'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='int'] and parameter[11][@type='int'] and parameter[12][@type='int'] and parameter[13][@type='int'] and parameter[14][@type='float'] and parameter[15][@type='int'] and parameter[16][@type='int'] and parameter[17][@type='int']]"
        [Register("drawQuadFixed", "(Ljavax/microedition/khronos/opengles/GL10;IIIIIIIIIIIIFIII)V", "")]
        public static unsafe void DrawQuadFixed(global::Javax.Microedition.Khronos.Opengles.IGL10 p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, int p9, int p10, int p11, int p12, float p13, int p14, int p15, int p16)
        {
            // Seventeen slots: the GL10 object, twelve ints, one float, then three more ints.
            const string __id = "drawQuadFixed.(Ljavax/microedition/khronos/opengles/GL10;IIIIIIIIIIIIFIII)V";
            JniArgumentValue* __jnienv = stackalloc JniArgumentValue[17];
            __jnienv[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __jnienv[1] = new JniArgumentValue(p1);
            __jnienv[2] = new JniArgumentValue(p2);
            __jnienv[3] = new JniArgumentValue(p3);
            __jnienv[4] = new JniArgumentValue(p4);
            __jnienv[5] = new JniArgumentValue(p5);
            __jnienv[6] = new JniArgumentValue(p6);
            __jnienv[7] = new JniArgumentValue(p7);
            __jnienv[8] = new JniArgumentValue(p8);
            __jnienv[9] = new JniArgumentValue(p9);
            __jnienv[10] = new JniArgumentValue(p10);
            __jnienv[11] = new JniArgumentValue(p11);
            __jnienv[12] = new JniArgumentValue(p12);
            // Slot 13 carries the only float, matching the lone F in "IIIIIIIIIIIIFIII". Because
            // it sits between ints, moving it would shift every later slot out of line with the
            // signature.
            __jnienv[13] = new JniArgumentValue(p13);
            __jnienv[14] = new JniArgumentValue(p14);
            __jnienv[15] = new JniArgumentValue(p15);
            __jnienv[16] = new JniArgumentValue(p16);
            _members.StaticMethods.InvokeVoidMethod(__id, __jnienv);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='gl_draw' and count(parameter)=6 and parameter[1][@type='javax.microedition.khronos.opengles.GL10'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
        [Register("gl_draw", "(Ljavax/microedition/khronos/opengles/GL10;IIIII)V", "")]
        protected unsafe void Gl_draw(global::Javax.Microedition.Khronos.Opengles.IGL10 p0, int p1, int p2, int p3, int p4, int p5)
        {
            // Instance call on this object's handle, with the GL10 object and five ints: six slots
            // in all.
            const string __id = "gl_draw.(Ljavax/microedition/khronos/opengles/GL10;IIIII)V";
            JniArgumentValue* __jnienv = stackalloc JniArgumentValue[6];
            __jnienv[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __jnienv[1] = new JniArgumentValue(p1);
            __jnienv[2] = new JniArgumentValue(p2);
            __jnienv[3] = new JniArgumentValue(p3);
            __jnienv[4] = new JniArgumentValue(p4);
            __jnienv[5] = new JniArgumentValue(p5);
            // Nonvirtual, so GLBlock's own Java gl_draw runs even when a Java subclass overrides
            // it.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __jnienv);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='gl_draw_curl' and count(parameter)=6 and parameter[1][@type='javax.microedition.khronos.opengles.GL10'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
        [Register("gl_draw_curl", "(Ljavax/microedition/khronos/opengles/GL10;IIIII)V", "")]
        protected unsafe void Gl_draw_curl(global::Javax.Microedition.Khronos.Opengles.IGL10 p0, int p1, int p2, int p3, int p4, int p5)
        {
            // Same argument layout and nonvirtual call as Gl_draw. Only the Java method name
            // differs.
            const string __id = "gl_draw_curl.(Ljavax/microedition/khronos/opengles/GL10;IIIII)V";
            JniArgumentValue* __jnienv = stackalloc JniArgumentValue[6];
            __jnienv[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            __jnienv[1] = new JniArgumentValue(p1);
            __jnienv[2] = new JniArgumentValue(p2);
            __jnienv[3] = new JniArgumentValue(p3);
            __jnienv[4] = new JniArgumentValue(p4);
            __jnienv[5] = new JniArgumentValue(p5);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __jnienv);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='gl_end' and count(parameter)=1 and parameter[1][@type='javax.microedition.khronos.opengles.GL10']]"
        [Register("gl_end", "(Ljavax/microedition/khronos/opengles/GL10;)Z", "")]
        protected unsafe bool Gl_end(global::Javax.Microedition.Khronos.Opengles.IGL10 p0)
        {
            // Takes only the GL10 object, and the Java boolean result comes back as a C# bool.
            const string __id = "gl_end.(Ljavax/microedition/khronos/opengles/GL10;)Z";
            JniArgumentValue* __jnienv = stackalloc JniArgumentValue[1];
            __jnienv[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __jnienv);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='gl_make_text' and count(parameter)=0]"
        [Register("gl_make_text", "()Z", "")]
        protected unsafe bool Gl_make_text()
        {
            // Zero-argument, nonvirtual boolean call, like Gl_start below.
            const string __id = "gl_make_text.()Z";
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='gl_start' and count(parameter)=0]"
        [Register("gl_start", "()Z", "")]
        protected unsafe bool Gl_start()
        {
            const string __id = "gl_start.()Z";
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.lormevik.view']/class[@name='GLBlock']/method[@name='isCross' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
        [Register("isCross", "(IIII)Z", "")]
        protected unsafe bool IsCross(int p0, int p1, int p2, int p3)
        {
            // The four ints go into slots 0 to 3 in parameter order, and the Java boolean result
            // is returned unchanged.
            const string __id = "isCross.(IIII)Z";
            JniArgumentValue* __jnienv = stackalloc JniArgumentValue[4];
            __jnienv[0] = new JniArgumentValue(p0);
            __jnienv[1] = new JniArgumentValue(p1);
            __jnienv[2] = new JniArgumentValue(p2);
            __jnienv[3] = new JniArgumentValue(p3);
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __jnienv);
            return __rm;
        }

    }
}
