/*
 * Wraps three Java classes (an SVG path builder, an SVG point and a timed point) so managed code
 * can create them, read their fields and call their methods through JNI. Each wrapper keeps one
 * static JniPeerMembers for its Java class, and every call names its Java target by a string made
 * of the member name and its JNI signature. Data flows from TimedPoint into the SvgPoint
 * constructor, and SvgPoint values into SvgPathBuilder's constructor and Append. Each virtual
 * method also has a cached delegate and a static n_ callback, which let Java code reach a managed
 * override. Results come back as local references that the wrappers take ownership of.
 */
using System;
using System.Linq;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Veltelix.Signaturepad.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPathBuilder']"
	[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/utils/SvgPathBuilder", DoNotGenerateAcw=true)]
	public class SvgPathBuilder : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every SvgPathBuilder wrapper, this resolves the Java class once and then
		/// serves all field reads, method calls and constructions for it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/veltelix/signaturepad/utils/SvgPathBuilder", typeof (SvgPathBuilder));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPathBuilder']/field[@name='SVG_MOVE']"
		[Register ("SVG_MOVE")]
		public static global::Java.Lang.Character SvgMove {
			// Reads the Java static field again on each access instead of caching it, so the value
			// always matches what the Java class holds at that moment.
			get {
				// The JNI field signature names a boxed java.lang.Character rather than a
				// primitive char, so the result is wrapped as an object. TransferLocalRef hands
				// the returned local reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("SVG_MOVE.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPathBuilder']/field[@name='SVG_RELATIVE_CUBIC_BEZIER_CURVE']"
		[Register ("SVG_RELATIVE_CUBIC_BEZIER_CURVE")]
		public static global::Java.Lang.Character SvgRelativeCubicBezierCurve {
			// Reads the second static Character field in the same way, again without caching.
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Character> (_members.StaticFields.GetObjectValue ("SVG_RELATIVE_CUBIC_BEZIER_CURVE.Ljava/lang/Character;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives the raw JNI handle of the Java class, for code that needs the class reference
		/// directly instead of going through _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this class's member table, so lookups
		/// inherited from the base resolve against SvgPathBuilder and not java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used together with ThresholdType so the runtime can tell whether this object is exactly
		/// SvgPathBuilder or a managed subclass of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type that matches ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value says whether this wrapper
		/// takes over the given reference or only borrows it.
		/// </summary>
		protected SvgPathBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of append. It stays null until the handler is
		/// first requested.
		/// </summary>
		static Delegate cb_append_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_;

		/// <summary>
		/// The Register attribute on Append names this method as its connector. It builds the
		/// delegate on the first call and returns the same instance afterwards.
		/// </summary>
		static Delegate GetAppend_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Handler ()
		{
			if (cb_append_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_ == null)
				cb_append_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_Append_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_);
			return cb_append_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_;
		}

		/// <summary>
		/// Java enters here when it calls append on an object backed by a managed subclass. All
		/// incoming handles are borrowed, hence DoNotTransfer, because the JNI caller still owns
		/// them.
		/// </summary>
		static IntPtr n_Append_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Finds the managed peer for the Java receiver so the call can reach the managed
			// override.
			global::Com.Github.Veltelix.Signaturepad.Utils.SvgPathBuilder __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgPathBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java argument arrives as a zero handle, and GetObject gives null for it, so
			// overrides must accept null points.
			global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint p1 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint p2 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual Append, so a managed override runs rather than the Java
			// body.
			global::Com.Github.Veltelix.Signaturepad.Utils.SvgPathBuilder __ret = __this.Append (p0, p1, p2);
			// The result must go back to Java as a fresh local reference, because the managed
			// object cannot cross JNI by itself.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPathBuilder']/constructor[@name='SvgPathBuilder' and count(parameter)=2 and parameter[1][@type='com.github.veltelix.signaturepad.utils.SvgPoint'] and parameter[2][@type='java.lang.Integer']]"
		[Register (".ctor", "(Lcom/github/veltelix/signaturepad/utils/SvgPoint;Ljava/lang/Integer;)V", "")]
		public unsafe SvgPathBuilder (global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint p0, global::Java.Lang.Integer p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and this managed peer is only being attached. Returning here stops a
			// second Java object from being built.
			if (Handle != IntPtr.Zero)
				return;

			// JNI constructor signature: an SvgPoint and a boxed java.lang.Integer in, void out.
			// The Integer is boxed, so passing null is allowed by the signature.
			const string __id = "(Lcom/github/veltelix/signaturepad/utils/SvgPoint;Ljava/lang/Integer;)V";
			// The argument block lives on the stack and is only valid during this constructor
			// call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null point becomes a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// These three steps must stay in this order. StartCreateInstance obtains the Java
			// object, SetHandle ties it to this wrapper, and FinishCreateInstance completes
			// construction, so the peer is already registered if the Java side calls back into it.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPathBuilder']/method[@name='append' and count(parameter)=3 and parameter[1][@type='com.github.veltelix.signaturepad.utils.SvgPoint'] and parameter[2][@type='com.github.veltelix.signaturepad.utils.SvgPoint'] and parameter[3][@type='com.github.veltelix.signaturepad.utils.SvgPoint']]"
		[Register ("append", "(Lcom/github/veltelix/signaturepad/utils/SvgPoint;Lcom/github/veltelix/signaturepad/utils/SvgPoint;Lcom/github/veltelix/signaturepad/utils/SvgPoint;)Lcom/github/veltelix/signaturepad/utils/SvgPathBuilder;", "GetAppend_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Handler")]
		public virtual unsafe global::Com.Github.Veltelix.Signaturepad.Utils.SvgPathBuilder Append (global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint p0, global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint p1, global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint p2)
		{
			// The id pairs the Java name append with its signature: three SvgPoint arguments,
			// returning an SvgPathBuilder.
			const string __id = "append.(Lcom/github/veltelix/signaturepad/utils/SvgPoint;Lcom/github/veltelix/signaturepad/utils/SvgPoint;Lcom/github/veltelix/signaturepad/utils/SvgPoint;)Lcom/github/veltelix/signaturepad/utils/SvgPathBuilder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Virtual dispatch, so a Java subclass override of append is honoured.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned builder is wrapped from a local reference that this call takes over.
			// Nothing here shows whether it is the same Java object as this one.
			return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgPathBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPathBuilder']/method[@name='getLastPoint' and count(parameter)=0]"
		public unsafe global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint LastPoint {
			// The registration has no connector handler and the property is not virtual, so
			// managed code cannot override this getter.
			[Register ("getLastPoint", "()Lcom/github/veltelix/signaturepad/utils/SvgPoint;", "")]
			get {
				const string __id = "getLastPoint.()Lcom/github/veltelix/signaturepad/utils/SvgPoint;";
				// A nonvirtual call with no arguments, so it always runs SvgPathBuilder's own
				// getLastPoint.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPathBuilder']/method[@name='getStrokeWidth' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer StrokeWidth {
			// Like LastPoint, this getter has no connector and cannot be overridden from managed
			// code.
			[Register ("getStrokeWidth", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getStrokeWidth.()Ljava/lang/Integer;";
				// Returns a boxed java.lang.Integer. If Java returns null, the handle is zero and
				// the property yields null, so callers should check before unboxing.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPoint']"
	[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/utils/SvgPoint", DoNotGenerateAcw=true)]
	public class SvgPoint : global::Java.Lang.Object {
		/// <summary>
		/// Per-class JNI member table for SvgPoint, shared by all of its wrappers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/veltelix/signaturepad/utils/SvgPoint", typeof (SvgPoint));

		/// <summary>
		/// Raw JNI handle of the SvgPoint Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Sends base-class member lookups to SvgPoint's own table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime tell an exact SvgPoint apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java SvgPoint. The transfer value decides who owns the reference.
		/// </summary>
		protected SvgPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lazily filled delegate for the toAbsoluteCoordinates callback.
		/// </summary>
		static Delegate cb_toAbsoluteCoordinates;

		/// <summary>
		/// Connector named in ToAbsoluteCoordinates' Register attribute. It creates the delegate
		/// once.
		/// </summary>
		static Delegate GetToAbsoluteCoordinatesHandler ()
		{
			if (cb_toAbsoluteCoordinates == null)
				cb_toAbsoluteCoordinates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToAbsoluteCoordinates);
			return cb_toAbsoluteCoordinates;
		}

		/// <summary>
		/// Java-to-managed entry for toAbsoluteCoordinates. It runs the possibly overridden managed
		/// method and hands its string back to Java.
		/// </summary>
		static IntPtr n_ToAbsoluteCoordinates (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __ret = __this.ToAbsoluteCoordinates ();
			// NewString turns the managed string into a new Java string local reference for the
			// caller.
			return JNIEnv.NewString (__ret);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPoint']/constructor[@name='SvgPoint' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register (".ctor", "(II)V", "")]
		public unsafe SvgPoint (int p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, as in the SvgPathBuilder
			// constructor.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature for two primitive ints and a void return.
			const string __id = "(II)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Primitive ints are passed by value, so there is no null case here, unlike the
			// object-argument constructors.
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Same create, attach, finish order as in SvgPathBuilder. Attaching the handle between
			// the two calls keeps the peer reachable during Java construction.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPoint']/constructor[@name='SvgPoint' and count(parameter)=1 and parameter[1][@type='com.github.veltelix.signaturepad.utils.TimedPoint']]"
		[Register (".ctor", "(Lcom/github/veltelix/signaturepad/utils/TimedPoint;)V", "")]
		public unsafe SvgPoint (global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Takes one TimedPoint, which is how a timed input point is turned into an SvgPoint.
			const string __id = "(Lcom/github/veltelix/signaturepad/utils/TimedPoint;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null TimedPoint is passed on as a Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPoint']/method[@name='toAbsoluteCoordinates' and count(parameter)=0]"
		[Register ("toAbsoluteCoordinates", "()Ljava/lang/String;", "GetToAbsoluteCoordinatesHandler")]
		public virtual unsafe string ToAbsoluteCoordinates ()
		{
			// No arguments, so null is passed in place of an argument block.
			const string __id = "toAbsoluteCoordinates.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString copies the Java string into a managed string and takes over the local
			// reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Lazily filled delegate for the toRelativeCoordinates callback.
		/// </summary>
		static Delegate cb_toRelativeCoordinates_Lcom_github_veltelix_signaturepad_utils_SvgPoint_;

		/// <summary>
		/// Connector for ToRelativeCoordinates. It builds the delegate once and then reuses it.
		/// </summary>
		static Delegate GetToRelativeCoordinates_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Handler ()
		{
			if (cb_toRelativeCoordinates_Lcom_github_veltelix_signaturepad_utils_SvgPoint_ == null)
				cb_toRelativeCoordinates_Lcom_github_veltelix_signaturepad_utils_SvgPoint_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ToRelativeCoordinates_Lcom_github_veltelix_signaturepad_utils_SvgPoint_);
			return cb_toRelativeCoordinates_Lcom_github_veltelix_signaturepad_utils_SvgPoint_;
		}

		/// <summary>
		/// Java-to-managed entry for toRelativeCoordinates. Both the receiver and the argument
		/// handles are borrowed.
		/// </summary>
		static IntPtr n_ToRelativeCoordinates_Lcom_github_veltelix_signaturepad_utils_SvgPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed method, so a subclass override supplies the string.
			string __ret = __this.ToRelativeCoordinates (p0);
			return JNIEnv.NewString (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='SvgPoint']/method[@name='toRelativeCoordinates' and count(parameter)=1 and parameter[1][@type='com.github.veltelix.signaturepad.utils.SvgPoint']]"
		[Register ("toRelativeCoordinates", "(Lcom/github/veltelix/signaturepad/utils/SvgPoint;)Ljava/lang/String;", "GetToRelativeCoordinates_Lcom_github_veltelix_signaturepad_utils_SvgPoint_Handler")]
		public virtual unsafe string ToRelativeCoordinates (global::Com.Github.Veltelix.Signaturepad.Utils.SvgPoint p0)
		{
			// Signature: one SvgPoint argument, returning a java.lang.String.
			const string __id = "toRelativeCoordinates.(Lcom/github/veltelix/signaturepad/utils/SvgPoint;)Ljava/lang/String;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument becomes a zero handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Virtual dispatch, so a Java override of toRelativeCoordinates runs.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='TimedPoint']"
	[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/utils/TimedPoint", DoNotGenerateAcw=true)]
	public class TimedPoint : global::Java.Lang.Object {
		/// <summary>
		/// Per-class JNI member table for TimedPoint. Its field accessors below read and write the
		/// Java object directly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/veltelix/signaturepad/utils/TimedPoint", typeof (TimedPoint));

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='TimedPoint']/field[@name='timestamp']"
		[Register ("timestamp")]
		public long Timestamp {
			// Each read fetches the Java long field "timestamp" (J is the JNI type code for long).
			// Nothing is cached on the managed side.
			get {
				return _members.InstanceFields.GetInt64Value ("timestamp.J", this);
			}
			// Writes straight into the Java object, so Java code sees the new value at once.
			set {
				_members.InstanceFields.SetValue ("timestamp.J", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='TimedPoint']/field[@name='x']"
		[Register ("x")]
		public float X {
			// Reads the Java float field x (F is the JNI code for float) on every access.
			get {
				return _members.InstanceFields.GetSingleValue ("x.F", this);
			}
			// Writes x directly into the Java object.
			set {
				_members.InstanceFields.SetValue ("x.F", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='TimedPoint']/field[@name='y']"
		[Register ("y")]
		public float Y {
			// Reads the Java float field y on every access.
			get {
				return _members.InstanceFields.GetSingleValue ("y.F", this);
			}
			// Writes y directly into the Java object.
			set {
				_members.InstanceFields.SetValue ("y.F", this, value);
			}
		}

		/// <summary>
		/// Raw JNI handle of the TimedPoint Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Sends base-class member lookups to TimedPoint's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime tell an exact TimedPoint apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java TimedPoint without creating a new one.
		/// </summary>
		protected TimedPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lazily filled delegate for the distanceTo callback.
		/// </summary>
		static Delegate cb_distanceTo_Lcom_github_veltelix_signaturepad_utils_TimedPoint_;

		/// <summary>
		/// Connector for DistanceTo. It creates the delegate once and then reuses it.
		/// </summary>
		static Delegate GetDistanceTo_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Handler ()
		{
			if (cb_distanceTo_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ == null)
				cb_distanceTo_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_DistanceTo_Lcom_github_veltelix_signaturepad_utils_TimedPoint_);
			return cb_distanceTo_Lcom_github_veltelix_signaturepad_utils_TimedPoint_;
		}

		/// <summary>
		/// Java-to-managed entry for distanceTo. The float result goes back as a primitive, so no
		/// handle conversion is needed.
		/// </summary>
		static float n_DistanceTo_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed DistanceTo so a subclass override takes effect.
			float __ret = __this.DistanceTo (p0);
			return __ret;
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='TimedPoint']/constructor[@name='TimedPoint' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TimedPoint () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument constructor's signature, so null replaces the argument block in both
			// calls below.
			const string __id = "()V";
			// Creates the Java object, which then has its fields in whatever state the Java
			// constructor leaves them until Set or the setters change them.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='TimedPoint']/method[@name='distanceTo' and count(parameter)=1 and parameter[1][@type='com.github.veltelix.signaturepad.utils.TimedPoint']]"
		[Register ("distanceTo", "(Lcom/github/veltelix/signaturepad/utils/TimedPoint;)F", "GetDistanceTo_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Handler")]
		public virtual unsafe float DistanceTo (global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p0)
		{
			// Signature: one TimedPoint in, a primitive float out.
			const string __id = "distanceTo.(Lcom/github/veltelix/signaturepad/utils/TimedPoint;)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null point is passed on as a Java null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The float comes back directly as a value, with no reference to release.
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Lazily filled delegate for the set(float, float) callback.
		/// </summary>
		static Delegate cb_set_FF;

		/// <summary>
		/// Connector for Set. It builds the delegate once and then reuses it.
		/// </summary>
		static Delegate GetSet_FFHandler ()
		{
			if (cb_set_FF == null)
				cb_set_FF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFF_L) n_Set_FF);
			return cb_set_FF;
		}

		/// <summary>
		/// Java-to-managed entry for set. The two floats arrive as plain values, and only the
		/// receiver needs a peer lookup.
		/// </summary>
		static IntPtr n_Set_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint __ret = __this.Set (p0, p1);
			// The TimedPoint returned by the override is sent back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='TimedPoint']/method[@name='set' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("set", "(FF)Lcom/github/veltelix/signaturepad/utils/TimedPoint;", "GetSet_FFHandler")]
		public virtual unsafe global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint Set (float p0, float p1)
		{
			// Signature: two floats in, a TimedPoint out.
			const string __id = "set.(FF)Lcom/github/veltelix/signaturepad/utils/TimedPoint;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Virtual call. The result is a TimedPoint, which nothing here shows to be this same
			// object.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// Takes over the returned local reference and wraps it.
			return global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Lazily filled delegate for the velocityFrom callback.
		/// </summary>
		static Delegate cb_velocityFrom_Lcom_github_veltelix_signaturepad_utils_TimedPoint_;

		/// <summary>
		/// Connector for VelocityFrom. It creates the delegate once and then reuses it.
		/// </summary>
		static Delegate GetVelocityFrom_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Handler ()
		{
			if (cb_velocityFrom_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ == null)
				cb_velocityFrom_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_VelocityFrom_Lcom_github_veltelix_signaturepad_utils_TimedPoint_);
			return cb_velocityFrom_Lcom_github_veltelix_signaturepad_utils_TimedPoint_;
		}

		/// <summary>
		/// Java-to-managed entry for velocityFrom. Both handles are borrowed, and the float result
		/// is returned as is.
		/// </summary>
		static float n_VelocityFrom_Lcom_github_veltelix_signaturepad_utils_TimedPoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual managed VelocityFrom so a subclass override supplies the value.
			float __ret = __this.VelocityFrom (p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.utils']/class[@name='TimedPoint']/method[@name='velocityFrom' and count(parameter)=1 and parameter[1][@type='com.github.veltelix.signaturepad.utils.TimedPoint']]"
		[Register ("velocityFrom", "(Lcom/github/veltelix/signaturepad/utils/TimedPoint;)F", "GetVelocityFrom_Lcom_github_veltelix_signaturepad_utils_TimedPoint_Handler")]
		public virtual unsafe float VelocityFrom (global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint p0)
		{
			// Signature: one TimedPoint in, a primitive float out.
			const string __id = "velocityFrom.(Lcom/github/veltelix/signaturepad/utils/TimedPoint;)F";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null point reaches Java as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Virtual float call. The result is returned without any reference handling.
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			return __rm;
		}
	}
}
