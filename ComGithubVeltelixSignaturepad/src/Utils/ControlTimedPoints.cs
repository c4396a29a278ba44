/*
 * Wraps the Java class com/github/veltelix/signaturepad/utils/ControlTimedPoints, exposing its
 * TimedPoint fields c1 and c2 as properties and its two-argument set method over JNI. All lookups
 * go through the static _members table, keyed by name-plus-signature strings. Managed calls go out
 * through InstanceFields and InstanceMethods. When Java calls set on a managed subclass, control
 * comes back in through the n_Set callback, whose delegate is created once and cached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Veltelix.Signaturepad.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='ControlTimedPoints']"
	[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/utils/ControlTimedPoints", DoNotGenerateAcw=true)]
	public partial class ControlTimedPoints : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='ControlTimedPoints']/field[@name='c1']"
		[Register ("c1")]
		public global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint C1 {
			// Gets a new local reference to the Java field c1 and hands it to the returned wrapper
			// with TransferLocalRef, so the caller has nothing to release.
			get {
				// The key is the field name plus its JNI type descriptor, and it must match the
				// Java field exactly. The setter uses the same key.
				const string __id = "c1.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "c1.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				// Makes a temporary local reference for the store. The finally deletes it even
				// when SetValue throws, so local references do not accumulate.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='ControlTimedPoints']/field[@name='c2']"
		[Register ("c2")]
		public global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint C2 {
			// Same read path as C1, bound to the Java field c2.
			get {
				const string __id = "c2.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "c2.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				// Same temporary-reference handling as the C1 setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Hides the base class_ref so that this assembly sees the ControlTimedPoints class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		
		/// <summary>
		/// The runtime uses this constructor when wrapping an existing Java ControlTimedPoints,
		/// such as the one Set returns.
		/// </summary>
		protected ControlTimedPoints (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		
		/// <summary>
		/// One table per type, shared by all instances, that looks up fields and methods on first
		/// use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/veltelix/signaturepad/utils/ControlTimedPoints", typeof (ControlTimedPoints));
		/// <summary>
		/// This property and ThresholdType identify the bound Java class and managed type, which
		/// lets calls tell a plain instance from a managed subclass.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='ControlTimedPoints']/constructor[@name='ControlTimedPoints' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ControlTimedPoints ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the runtime has linked this object to an existing
			// Java instance, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			 
			// GetType() lets a managed subclass get an instance of its own Java class. The
			// no-argument Java constructor is used.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes ownership of the new local reference before creation is finished.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='ControlTimedPoints']/method[@name='set' and count(parameter)=2 and parameter[1][@type='com.github.veltelix.signaturepad.utils.TimedPoint'] and parameter[2][@type='com.github.veltelix.signaturepad.utils.TimedPoint']]"
		[global::Android.Runtime.Register ("set", "(Lcom/github/veltelix/signaturepad/utils/TimedPoint;Lcom/github/veltelix/signaturepad/utils/TimedPoint;)Lcom/github/veltelix/signaturepad/utils/ControlTimedPoints;", "GetSet_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Handler")]
		public virtual unsafe global::Com.Github.Veltelix.Signaturepad.Utils.ControlTimedPoints Set (global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p0, global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p1)
		{
			const string __id = "set.(Lcom/github/veltelix/signaturepad/utils/TimedPoint;Lcom/github/veltelix/signaturepad/utils/TimedPoint;)Lcom/github/veltelix/signaturepad/utils/ControlTimedPoints;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument becomes a zero handle, which is null on the Java side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				// Dispatches virtually for a plain instance and nonvirtually for a managed
				// subclass. The Java result reference goes to the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.ControlTimedPoints> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both arguments alive until the JNI call ends, so their handles stay valid
				// during the call.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate cb_set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on the first request from Java and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetSet_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Handler ()
		{
			if (cb_set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ == null)
				cb_set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_);
			return cb_set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_;
		}

		static IntPtr n_Set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Java owns native__this, so it is borrowed with DoNotTransfer rather than taken over.
			global::Com.Github.Veltelix.Signaturepad.Utils.ControlTimedPoints __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.ControlTimedPoints> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint? p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint? p1 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The call is virtual, so a managed override of Set runs.
			global::Com.Github.Veltelix.Signaturepad.Utils.ControlTimedPoints __ret = __this.Set (p0, p1);
			// Hands Java a new local reference as the method's return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

	}
}
