/*
 * Wraps the Java class com/github/veltelix/signaturepad/utils/Bezier so that managed code can read
 * and write its four TimedPoint fields and call its length, point and set methods over JNI. Every
 * member resolves its Java field or method through the shared static _members table, using a
 * name-plus-JNI-signature key. Managed calls go out through InstanceFields or InstanceMethods.
 * When Java calls a virtual method on a managed subclass, control comes back in through an n_
 * callback, and a Get…Handler method creates that callback's delegate once and caches it. Each JNI
 * reference is either handed to a wrapper (TransferLocalRef) or only borrowed (DoNotTransfer), and
 * each local reference created here is deleted or handed on before the method returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Veltelix.Signaturepad.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='Bezier']"
	[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/utils/Bezier", DoNotGenerateAcw=true)]
	public partial class Bezier : global::Java.Lang.Object {
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='Bezier']/field[@name='control1']"
		[Register ("control1")]
		public global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint Control1 {
			// GetObjectValue returns a new local reference to the Java field's value.
			// TransferLocalRef gives that reference to the returned wrapper, so the caller has
			// nothing to delete.
			get {
				// The key is the field name, a dot, then the field's JNI type descriptor. It must
				// match the Java field exactly or the lookup fails at run time, and the setter
				// below uses the same key.
				const string __id = "control1.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the Java field directly, so the new point is what the Java side sees on its
			// next use of control1.
			set {
				const string __id = "control1.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				// Makes a local reference for the store. The finally deletes it even if SetValue
				// throws, so repeated sets do not pile up local references on the calling thread.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='Bezier']/field[@name='control2']"
		[Register ("control2")]
		public global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint Control2 {
			// Same read path as Control1, bound to the Java field control2.
			get {
				const string __id = "control2.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Same local-reference handling as the Control1 setter.
			set {
				const string __id = "control2.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='Bezier']/field[@name='endPoint']"
		[Register ("endPoint")]
		public global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint EndPoint {
			// Same read path as Control1, bound to the Java field endPoint.
			get {
				const string __id = "endPoint.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Same local-reference handling as the Control1 setter.
			set {
				const string __id = "endPoint.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='Bezier']/field[@name='startPoint']"
		[Register ("startPoint")]
		public global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint StartPoint {
			// Same read path as Control1, bound to the Java field startPoint.
			get {
				const string __id = "startPoint.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Same local-reference handling as the Control1 setter.
			set {
				const string __id = "startPoint.Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
		
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		/// <summary>
		/// Hides the base class_ref, so code in this assembly gets the Bezier class handle rather
		/// than the one for java/lang/Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The Java.Lang.Object base resolves members against this table instead of its own.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		
		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java Bezier, for example the
		/// object the Set method returns. The transfer value decides whether the wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected Bezier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		
		/// <summary>
		/// One table is shared by every instance. It looks up the Java class and each field or
		/// method on first use, keyed by the __id strings in this class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/veltelix/signaturepad/utils/Bezier", typeof (Bezier));
		/// <summary>
		/// This property and ThresholdType give the Java class and managed type this class binds.
		/// The base class compares them with the runtime type to tell a plain Bezier from a managed
		/// subclass.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='Bezier']/constructor[@name='Bezier' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Bezier ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime has attached this object to an existing Java
			// instance before running the constructor. Returning here avoids creating a second
			// Java Bezier.
			if (Handle != IntPtr.Zero)
				return;

			 
			// GetType() means a managed subclass gets an instance of its own Java class rather
			// than plain Bezier. The "()V" signature selects the no-argument Java constructor.
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes this wrapper own the new reference. Attaching it before
			// FinishCreateInstance links the object to its Java instance before creation
			// completes.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='Bezier']/method[@name='length' and count(parameter)=0]"
		[global::Android.Runtime.Register ("length", "()F", "GetLengthHandler")]
		public virtual unsafe float Length ()
		{
			const string __id = "length.()F";
			try {
				// For a plain Bezier the call dispatches virtually. For a managed subclass it goes
				// nonvirtually to the Java implementation, so an override that calls base.Length()
				// does not loop back into itself. The Java float is returned unchanged.
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			} finally {
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='Bezier']/method[@name='point' and count(parameter)=5 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float'] and parameter[5][@type='float']]"
		[global::Android.Runtime.Register ("point", "(FFFFF)D", "GetPoint_FFFFFHandler")]
		public virtual unsafe double Point (float p0, float p1, float p2, float p3, float p4)
		{
			const string __id = "point.(FFFFF)D";
			try {
				// Slot i must hold parameter i in the order of the (FFFFF)D signature. Swapping
				// two arguments changes the result without any error.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// Returns the Java method's double unchanged, with the same dispatch rule as
				// Length.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
			} finally {
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='Bezier']/method[@name='set' and count(parameter)=4 and parameter[1][@type='com.github.veltelix.signaturepad.utils.TimedPoint'] and parameter[2][@type='com.github.veltelix.signaturepad.utils.TimedPoint'] and parameter[3][@type='com.github.veltelix.signaturepad.utils.TimedPoint'] and parameter[4][@type='com.github.veltelix.signaturepad.utils.TimedPoint']]"
		[global::Android.Runtime.Register ("set", "(Lcom/github/veltelix/signaturepad/utils/TimedPoint;Lcom/github/veltelix/signaturepad/utils/TimedPoint;Lcom/github/veltelix/signaturepad/utils/TimedPoint;Lcom/github/veltelix/signaturepad/utils/TimedPoint;)Lcom/github/veltelix/signaturepad/utils/Bezier;", "GetSet_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Handler")]
		public virtual unsafe global::Com.Github.Veltelix.Signaturepad.Utils.Bezier Set (global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p0, global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p1, global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p2, global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p3)
		{
			const string __id = "set.(Lcom/github/veltelix/signaturepad/utils/TimedPoint;Lcom/github/veltelix/signaturepad/utils/TimedPoint;Lcom/github/veltelix/signaturepad/utils/TimedPoint;Lcom/github/veltelix/signaturepad/utils/TimedPoint;)Lcom/github/veltelix/signaturepad/utils/Bezier;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null TimedPoint is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : p2.Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : p3.Handle);
				// The Java result arrives as a local reference, and TransferLocalRef gives it to
				// the returned wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.Bezier> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps each argument reachable until the JNI call has returned. Otherwise a
				// wrapper could be collected mid-call and release the handle the call is still
				// using.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Holds the delegate from the first request and reuses it on every later one.
		/// </summary>
		static Delegate cb_length;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Length. The runtime asks for it when a managed
		/// subclass's override is registered, so Java's length() reaches n_Length.
		/// </summary>
		static Delegate GetLengthHandler ()
		{
			if (cb_length == null)
				cb_length = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_Length);
			return cb_length;
		}

		static float n_Length (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is a JNI argument that Java still owns, so it is only borrowed with
			// DoNotTransfer. The ! asserts that a managed peer is found.
			global::Com.Github.Veltelix.Signaturepad.Utils.Bezier __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.Bezier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The call is virtual, so a subclass override runs here.
			return __this.Length ();
		}
#pragma warning restore 0169

		static Delegate cb_point_FFFFF;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as GetLengthHandler, for point(FFFFF)D.
		/// </summary>
		static Delegate GetPoint_FFFFFHandler ()
		{
			if (cb_point_FFFFF == null)
				cb_point_FFFFF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFFFFF_D) n_Point_FFFFF);
			return cb_point_FFFFF;
		}

		static double n_Point_FFFFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3, float p4)
		{
			global::Com.Github.Veltelix.Signaturepad.Utils.Bezier __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.Bezier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The five floats pass through unchanged, in the order Java supplied them.
			return __this.Point (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		static Delegate cb_set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as GetLengthHandler, for the four-argument set.
		/// </summary>
		static Delegate GetSet_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Handler ()
		{
			if (cb_set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ == null)
				cb_set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_L) n_Set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_);
			return cb_set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_;
		}

		static IntPtr n_Set_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Github.Veltelix.Signaturepad.Utils.Bezier __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.Bezier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Any argument may be a null handle. Each non-null one is borrowed with DoNotTransfer
			// because Java owns it.
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint? p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint? p1 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint? p2 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint? p3 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.Bezier __ret = __this.Set (p0, p1, p2, p3);
			// Returns a new local reference that Java takes over as the method's result.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

	}
}
