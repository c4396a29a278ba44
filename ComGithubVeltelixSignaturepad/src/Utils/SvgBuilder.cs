/*
 * Wraps the Java SvgBuilder class so that C# can create one, append Bezier segments with a float
 * value, build a String from two ints, and clear it. Each public method calls the Java method
 * through _members, using a "name.signature" key. The methods are virtual, and each Register
 * attribute names a Get...Handler method. That method gives Java a delegate to an n_ method, which
 * resolves the managed peer and calls the C# method, so an override in a C# subclass is what Java
 * reaches. The three cb_ fields cache those delegates.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Com.Github.Veltelix.Signaturepad.Utils
{

    /// <summary>
    /// DoNotGenerateAcw maps this type onto the existing Java class instead of declaring a new Java
    /// wrapper class.
    /// </summary>
    [global::Android.Runtime.Register("com/github/veltelix/signaturepad/utils/SvgBuilder", DoNotGenerateAcw = true)]
    public class SvgBuilder : global::Java.Lang.Object
	{
        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgBuilder']/method[@name='<init>' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe SvgBuilder() : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A Java instance that is already attached is kept, and no second one is created.
            if (Handle != global::System.IntPtr.Zero)
                return;
            // Allocates the Java object for the runtime type, so a C# subclass gets a matching
            // Java instance. The handle is then set, and the Java constructor runs in
            // FinishCreateInstance.
            global::Java.Interop.JniObjectReference val = _members.InstanceMethods.StartCreateInstance("()V", ((object) this).GetType(), (JniArgumentValue*) null);
            SetHandle(val.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", (IJavaPeerable)this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgBuilder']/method[@name='append' and count(parameter)=2 and parameter[1][@type='com.github.veltelix.signaturepad.utils.Bezier'] and parameter[2][@type='float']]"
        [global::Android.Runtime.Register("append", "(Lcom/github/veltelix/signaturepad/utils/Bezier;F)Lcom/github/veltelix/signaturepad/utils/SvgBuilder;", "GetAppend_Lcom_github_veltelix_signaturepad_utils_Bezier_FHandler")]
        public virtual unsafe global::Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder Append(global::Com.Github.Veltelix.Signaturepad.Utils.Bezier p0, float p1)
        {
			const string __id = "append.(Lcom/github/veltelix/signaturepad/utils/Bezier;F)Lcom/github/veltelix/signaturepad/utils/SvgBuilder;";
			var __args = stackalloc JniArgumentValue [2];
			// A null Bezier is passed to Java as a null handle. Otherwise its Handle is sent.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// InvokeVirtualObjectMethod dispatches on the Java object, so a Java subclass override
			// runs.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned local reference is handed to the wrapper. This yields the existing C#
			// peer for that Java object, or a new one.
			Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder __retVal = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			return __retVal;
        }

        /// <summary>
        /// Builds the Append delegate on first request and reuses it afterwards.
        /// </summary>
        private static global::System.Delegate GetAppend_Lcom_github_veltelix_signaturepad_utils_Bezier_FHandler()
        {
            if (cb_append_Lcom_github_veltelix_signaturepad_utils_Bezier_F == null)
                cb_append_Lcom_github_veltelix_signaturepad_utils_Bezier_F = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLF_L) n_Append_Lcom_github_veltelix_signaturepad_utils_Bezier_F);
            return cb_append_Lcom_github_veltelix_signaturepad_utils_Bezier_F;
        }

        /// <summary>
        /// Java calls this with raw handles. Both the builder and the Bezier are resolved to C#
        /// peers without taking over their references, and then the virtual Append runs.
        /// </summary>
        private static global::System.IntPtr n_Append_Lcom_github_veltelix_signaturepad_utils_Bezier_F(global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, float p1)
        {
            global::Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Veltelix.Signaturepad.Utils.Bezier p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.Bezier>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder __ret = __this.Append (p0, p1);
            // The result goes back to Java as a new local reference.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgBuilder']/method[@name='build' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register("build", "(II)Ljava/lang/String;", "GetBuild_IIHandler")]
        public virtual unsafe string Build(int p0, int p1)
        {
			// build takes two ints and returns a java.lang.String.
			const string __id = "build.(II)Ljava/lang/String;";
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Converts the returned Java String to a C# string and releases the local reference.
			var __rm = global::Android.Runtime.JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
			return __rm;
        }

        private static global::System.Delegate GetBuild_IIHandler()
        {
            if (cb_build_II == null)
                cb_build_II = JNINativeWrapper.CreateDelegate((_JniMarshal_PPII_L) n_Build_II);
            return cb_build_II;
        }

        /// <summary>
        /// Calls the managed Build and returns its string to Java as a new JNI string.
        /// </summary>
        private static global::System.IntPtr n_Build_II(global::System.IntPtr jnienv, global::System.IntPtr native__this, int p0, int p1)
        {
            global::Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string __ret = __this.Build (p0, p1);
            return JNIEnv.NewString (__ret);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgBuilder']/method[@name='clear' and count(parameter)=0]"
        [global::Android.Runtime.Register("clear", "()V", "GetClearHandler")]
        public virtual unsafe void Clear()
        {
			// A void method with no arguments, so no argument block is allocated.
			const string __id = "clear.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        private static global::System.Delegate GetClearHandler()
        {
            if (cb_clear == null)
                cb_clear = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V) n_Clear);
            return cb_clear;
        }

        /// <summary>
        /// Resolves the calling Java object to its C# peer and runs the virtual Clear.
        /// </summary>
        private static void n_Clear(global::System.IntPtr jnienv, global::System.IntPtr native__this)
        {
            global::Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Clear ();
        }
        /// <summary>
        /// The cached delegates stay null until the matching Get...Handler method is first called.
        /// </summary>
        private static Delegate cb_append_Lcom_github_veltelix_signaturepad_utils_Bezier_F;
#pragma warning restore 0169

        private static Delegate cb_build_II;
#pragma warning restore 0169

        private static Delegate cb_clear;
#pragma warning restore 0169
        
        /// <summary>
        /// Peer metadata for the Java SvgBuilder class. All instance calls look up their method IDs
        /// through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/veltelix/signaturepad/utils/SvgBuilder", typeof (SvgBuilder));
		/// <summary>
		/// The new modifier hides any class_ref of the same name in a base type. It returns this
		/// class's own JNI handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java SvgBuilder. Being protected, it is also
		/// available to C# subclasses.
		/// </summary>
		protected SvgBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
