/*
 * Exposes a Java Android signature-pad view to C# through JNI. Each C# property and method looks
 * up the Java method by name and signature through the shared `_members` cache and calls it
 * virtually. Each lazily built `Get*Handler` delegate and its `n_*` callback send calls from Java
 * back into the managed virtual member, so overrides in a C# subclass run. Three C# events share
 * one listener object, `IOnSignedListenerImplementor`, which is held weakly and installed with
 * `SetOnSignedListener` on the first subscription. That listener is detached again once all three
 * of its handler fields are empty. `IOnSignedListenerInvoker` wraps listener objects created on
 * the Java side so C# can call them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Veltelix.Signaturepad.Views {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']"
	[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/views/SignaturePad", DoNotGenerateAcw=true)]
	public class SignaturePad : global::Android.Views.View {


		/// <summary>
		/// One cached delegate per overridable Java method; each stays null until its Get*Handler
		/// is first asked for one, then the same delegate is reused for every later registration.
		/// </summary>
		static Delegate cb_isEmpty;
		static Delegate cb_getPoints;
		static Delegate cb_getSignatureBitmap;
		static Delegate cb_setSignatureBitmap_Landroid_graphics_Bitmap_;
		static Delegate cb_getSignatureSvg;
		static Delegate cb_getTransparentSignatureBitmap;
		static Delegate cb_clear;
		static Delegate cb_clearView;
		static Delegate cb_getTransparentSignatureBitmap_Z;
		static Delegate cb_setMaxWidth_F;
		static Delegate cb_setMinWidth_F;
		/// <summary>
		/// Backs the setOnSignedListener callback; its long name encodes the Java parameter type so
		/// that overloads of the same method get separate caches.
		/// </summary>
		static Delegate cb_setOnSignedListener_Lcom_github_veltelix_signaturepad_views_SignaturePad_OnSignedListener_;
		static Delegate cb_setPenColor_I;
		static Delegate cb_setPenColorRes_I;
		static Delegate cb_setVelocityFilterWeight_F;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on IsEmpty names this method, so the runtime calls it when it
		/// binds native methods for a managed subclass; the wrapper delegate is built only on the
		/// first request.
		/// </summary>
		static Delegate GetIsEmptyHandler ()
		{
			if (cb_isEmpty == null)
				cb_isEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEmpty);
			return cb_isEmpty;
		}

		/// <summary>
		/// Entry point when Java calls isEmpty on a managed subclass: it finds the C# peer for the
		/// Java `this` without taking ownership of the caller's reference, then reads the virtual
		/// property so an override answers.
		/// </summary>
		static bool n_IsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEmpty;
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetGetPointsHandler ()
		{
			if (cb_getPoints == null)
				cb_getPoints = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPoints);
			return cb_getPoints;
		}

		/// <summary>
		/// Java receives a java.util.List, so the managed Points list is turned into a new local
		/// JNI reference that Java then owns.
		/// </summary>
		static IntPtr n_GetPoints (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint>.ToLocalJniHandle (__this.Points);
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetGetSignatureBitmapHandler ()
		{
			if (cb_getSignatureBitmap == null)
				cb_getSignatureBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignatureBitmap);
			return cb_getSignatureBitmap;
		}

		/// <summary>
		/// Reads the managed SignatureBitmap, which may be overridden, and hands Java a local
		/// reference to the bitmap object.
		/// </summary>
		static IntPtr n_GetSignatureBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SignatureBitmap);
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetSetSignatureBitmap_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_setSignatureBitmap_Landroid_graphics_Bitmap_ == null)
				cb_setSignatureBitmap_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSignatureBitmap_Landroid_graphics_Bitmap_);
			return cb_setSignatureBitmap_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Both references belong to the Java caller, hence DoNotTransfer for the view and for the
		/// bitmap argument; the value then goes through the managed setter.
		/// </summary>
		static void n_SetSignatureBitmap_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SignatureBitmap = p0;
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetGetSignatureSvgHandler ()
		{
			if (cb_getSignatureSvg == null)
				cb_getSignatureSvg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignatureSvg);
			return cb_getSignatureSvg;
		}

		/// <summary>
		/// Converts the managed SVG string into a new Java string reference as the return value.
		/// </summary>
		static IntPtr n_GetSignatureSvg (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SignatureSvg);
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetGetTransparentSignatureBitmapHandler ()
		{
			if (cb_getTransparentSignatureBitmap == null)
				cb_getTransparentSignatureBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransparentSignatureBitmap);
			return cb_getTransparentSignatureBitmap;
		}

		/// <summary>
		/// Parameterless variant of the transparent-bitmap getter; the boolean overload has its own
		/// handler further down.
		/// </summary>
		static IntPtr n_GetTransparentSignatureBitmap (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TransparentSignatureBitmap);
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Forwards Java's clear() to the managed Clear so a subclass override runs; clearView
		/// below follows the same path.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetClearViewHandler ()
		{
			if (cb_clearView == null)
				cb_clearView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearView);
			return cb_clearView;
		}

		static void n_ClearView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearView ();
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetGetTransparentSignatureBitmap_ZHandler ()
		{
			if (cb_getTransparentSignatureBitmap_Z == null)
				cb_getTransparentSignatureBitmap_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_GetTransparentSignatureBitmap_Z);
			return cb_getTransparentSignatureBitmap_Z;
		}

		/// <summary>
		/// The Java boolean arrives already marshalled to a C# bool and is passed unchanged to the
		/// managed overload.
		/// </summary>
		static IntPtr n_GetTransparentSignatureBitmap_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetTransparentSignatureBitmap (p0));
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetSetMaxWidth_FHandler ()
		{
			if (cb_setMaxWidth_F == null)
				cb_setMaxWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMaxWidth_F);
			return cb_setMaxWidth_F;
		}

		/// <summary>
		/// The float argument goes straight to the virtual SetMaxWidth; no range check happens on
		/// this side, and SetMinWidth below works the same way.
		/// </summary>
		static void n_SetMaxWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxWidth (p0);
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetSetMinWidth_FHandler ()
		{
			if (cb_setMinWidth_F == null)
				cb_setMinWidth_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetMinWidth_F);
			return cb_setMinWidth_F;
		}

		static void n_SetMinWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinWidth (p0);
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetSetOnSignedListener_Lcom_github_veltelix_signaturepad_views_SignaturePad_OnSignedListener_Handler ()
		{
			if (cb_setOnSignedListener_Lcom_github_veltelix_signaturepad_views_SignaturePad_OnSignedListener_ == null)
				cb_setOnSignedListener_Lcom_github_veltelix_signaturepad_views_SignaturePad_OnSignedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSignedListener_Lcom_github_veltelix_signaturepad_views_SignaturePad_OnSignedListener_);
			return cb_setOnSignedListener_Lcom_github_veltelix_signaturepad_views_SignaturePad_OnSignedListener_;
		}

		/// <summary>
		/// The listener argument is resolved from its handle; a Java listener with no C# peer is
		/// wrapped by IOnSignedListenerInvoker, the type named in the interface's Register
		/// attribute.
		/// </summary>
		static void n_SetOnSignedListener_Lcom_github_veltelix_signaturepad_views_SignaturePad_OnSignedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener p0 = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnSignedListener (p0);
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetSetPenColor_IHandler ()
		{
			if (cb_setPenColor_I == null)
				cb_setPenColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPenColor_I);
			return cb_setPenColor_I;
		}

		/// <summary>
		/// The int is passed through unchanged to SetPenColor; SetPenColorRes below receives its
		/// int the same way.
		/// </summary>
		static void n_SetPenColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPenColor (p0);
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetSetPenColorRes_IHandler ()
		{
			if (cb_setPenColorRes_I == null)
				cb_setPenColorRes_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPenColorRes_I);
			return cb_setPenColorRes_I;
		}

		static void n_SetPenColorRes_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPenColorRes (p0);
		}
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetSetVelocityFilterWeight_FHandler ()
		{
			if (cb_setVelocityFilterWeight_F == null)
				cb_setVelocityFilterWeight_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetVelocityFilterWeight_F);
			return cb_setVelocityFilterWeight_F;
		}

		/// <summary>
		/// Forwards setVelocityFilterWeight with its float unchanged to the virtual managed method.
		/// </summary>
		static void n_SetVelocityFilterWeight_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVelocityFilterWeight (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Per-class JNI lookup table for the Java class; every instance call below resolves its
		/// method by the "name.signature" string through this table, which caches the result after
		/// the first lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/veltelix/signaturepad/views/SignaturePad", typeof (SignaturePad));

		/// <summary>
		/// Raw handle of the Java class, taken from the same shared table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base object machinery which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; `transfer` says whether this peer
		/// takes over and later releases the given reference.
		/// </summary>
		protected SignaturePad (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/constructor[@name='SignaturePad' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe SignaturePad (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already exists for this peer, for example
			// because a Java constructor started the managed one, so creating a second Java
			// instance must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// JNI constructor signature: Context and AttributeSet parameters, void return.
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			try {
				// Arguments live on the stack for the call only; a null context or attribute set
				// is sent as a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Creation is split into two steps: the object is allocated for the runtime type
				// of `this`, so a C# subclass gets its own Java class, and the handle is bound
				// before the Java constructor runs. Callbacks made from inside that constructor
				// can then already find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef hands the local reference to this peer, which turns it into a
				// long-lived reference and releases the local one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments once the handle
				// is in place.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='isEmpty' and count(parameter)=0]"
		public virtual unsafe bool IsEmpty {
			[Register ("isEmpty", "()Z", "GetIsEmptyHandler")]
			get {
				// Virtual invocation means a Java subclass override of isEmpty is the one that
				// answers; no arguments are passed.
				const string __id = "isEmpty.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='getPoints' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint> Points {
			[Register ("getPoints", "()Ljava/util/List;", "GetGetPointsHandler")]
			get {
				const string __id = "getPoints.()Ljava/util/List;";
				// The returned local reference is handed to the JavaList wrapper with
				// TransferLocalRef, so the wrapper owns and releases it.
				return global::Android.Runtime.JavaList<global::Com.Github.Veltelix.Signaturepad.Utils.TimedPoint>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='getSignatureBitmap' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Bitmap SignatureBitmap {
			[Register ("getSignatureBitmap", "()Landroid/graphics/Bitmap;", "GetGetSignatureBitmapHandler")]
			get {
				const string __id = "getSignatureBitmap.()Landroid/graphics/Bitmap;";
				// Wraps the returned Java bitmap reference; TransferLocalRef makes the wrapper
				// responsible for the local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSignatureBitmap", "(Landroid/graphics/Bitmap;)V", "GetSetSignatureBitmap_Landroid_graphics_Bitmap_Handler")]
			set {
				const string __id = "setSignatureBitmap.(Landroid/graphics/Bitmap;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bitmap is passed to Java as a null reference rather than failing on the
				// managed side.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='getSignatureSvg' and count(parameter)=0]"
		public virtual unsafe string SignatureSvg {
			[Register ("getSignatureSvg", "()Ljava/lang/String;", "GetGetSignatureSvgHandler")]
			get {
				const string __id = "getSignatureSvg.()Ljava/lang/String;";
				// GetString reads the Java string into a managed string and, owning the reference,
				// releases it.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='getTransparentSignatureBitmap' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.Bitmap TransparentSignatureBitmap {
			[Register ("getTransparentSignatureBitmap", "()Landroid/graphics/Bitmap;", "GetGetTransparentSignatureBitmapHandler")]
			get {
				const string __id = "getTransparentSignatureBitmap.()Landroid/graphics/Bitmap;";
				// Same pattern as SignatureBitmap: the returned local reference becomes owned by
				// the Bitmap wrapper.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			const string __id = "clear.()V";
			// No arguments; the Java method runs virtually on this view's Java object.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='clearView' and count(parameter)=0]"
		[Register ("clearView", "()V", "GetClearViewHandler")]
		public virtual unsafe void ClearView ()
		{
			const string __id = "clearView.()V";
			// Separate Java method from clear(), invoked the same way with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='getTransparentSignatureBitmap' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getTransparentSignatureBitmap", "(Z)Landroid/graphics/Bitmap;", "GetGetTransparentSignatureBitmap_ZHandler")]
		public virtual unsafe global::Android.Graphics.Bitmap GetTransparentSignatureBitmap (bool p0)
		{
			const string __id = "getTransparentSignatureBitmap.(Z)Landroid/graphics/Bitmap;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is packed as a JNI boolean argument for the (Z) signature.
			__args [0] = new JniArgumentValue (p0);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='setMaxWidth' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setMaxWidth", "(F)V", "GetSetMaxWidth_FHandler")]
		public virtual unsafe void SetMaxWidth (float p0)
		{
			const string __id = "setMaxWidth.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The float fills the single (F) argument slot; the same layout appears in SetMinWidth
			// and SetVelocityFilterWeight.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='setMinWidth' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setMinWidth", "(F)V", "GetSetMinWidth_FHandler")]
		public virtual unsafe void SetMinWidth (float p0)
		{
			const string __id = "setMinWidth.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='setOnSignedListener' and count(parameter)=1 and parameter[1][@type='com.github.veltelix.signaturepad.views.SignaturePad.OnSignedListener']]"
		[Register ("setOnSignedListener", "(Lcom/github/veltelix/signaturepad/views/SignaturePad$OnSignedListener;)V", "GetSetOnSignedListener_Lcom_github_veltelix_signaturepad_views_SignaturePad_OnSignedListener_Handler")]
		public virtual unsafe void SetOnSignedListener (global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener p0)
		{
			const string __id = "setOnSignedListener.(Lcom/github/veltelix/signaturepad/views/SignaturePad$OnSignedListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passing null sends a null listener reference; the events below rely on this call to
			// detach the listener.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='setPenColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPenColor", "(I)V", "GetSetPenColor_IHandler")]
		public virtual unsafe void SetPenColor (int p0)
		{
			const string __id = "setPenColor.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int goes to Java unchanged for the (I) signature.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='setPenColorRes' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPenColorRes", "(I)V", "GetSetPenColorRes_IHandler")]
		public virtual unsafe void SetPenColorRes (int p0)
		{
			const string __id = "setPenColorRes.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/class[@name='SignaturePad']/method[@name='setVelocityFilterWeight' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setVelocityFilterWeight", "(F)V", "GetSetVelocityFilterWeight_FHandler")]
		public virtual unsafe void SetVelocityFilterWeight (float p0)
		{
			const string __id = "setVelocityFilterWeight.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Weak reference to the single listener object shared by all three events, so the view
		/// holds no strong managed reference to it. EventHelper creates and installs a new listener
		/// when this is empty or its target has been collected.
		/// </summary>
		WeakReference weak_implementor_SetOnSignedListener;
		/// <summary>
		/// Factory given to EventHelper; passing `this` makes the view the sender of every event
		/// raised.
		/// </summary>
		IOnSignedListenerImplementor __CreateIOnSignedListenerImplementor ()
		{
			return new IOnSignedListenerImplementor (this);
		}

		/// <summary>
		/// Adding a handler installs the shared listener through SetOnSignedListener if none is
		/// alive, then attaches the handler to its OnClearHandler field.
		/// </summary>
		public event EventHandler ClearEvent {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener, IOnSignedListenerImplementor> (
						ref weak_implementor_SetOnSignedListener,
						__CreateIOnSignedListenerImplementor,
						SetOnSignedListener,
						(__h) => __h.OnClearHandler += value
				);
			}
			// Removing a handler detaches it; only when __IsEmpty reports all three handler fields
			// null is SetOnSignedListener(null) called and the listener dropped.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener, IOnSignedListenerImplementor> (
						ref weak_implementor_SetOnSignedListener,
						global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListenerImplementor.__IsEmpty,
						__v => SetOnSignedListener (null),
						__h => __h.OnClearHandler -= value
				);
			}
		}

		/// <summary>
		/// Same scheme as ClearEvent but on the OnSignedHandler field; subscribing here while
		/// ClearEvent already has a handler reuses the listener already installed.
		/// </summary>
		public event EventHandler Signed {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener, IOnSignedListenerImplementor> (
						ref weak_implementor_SetOnSignedListener,
						__CreateIOnSignedListenerImplementor,
						SetOnSignedListener,
						(__h) => __h.OnSignedHandler += value
				);
			}
			// Removing the last Signed handler leaves the listener installed if ClearEvent or
			// StartSigning still has handlers.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener, IOnSignedListenerImplementor> (
						ref weak_implementor_SetOnSignedListener,
						global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListenerImplementor.__IsEmpty,
						__v => SetOnSignedListener (null),
						__h => __h.OnSignedHandler -= value
				);
			}
		}

		/// <summary>
		/// Subscribes to OnStartSigningHandler through the same shared listener.
		/// </summary>
		public event EventHandler StartSigning {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener, IOnSignedListenerImplementor> (
						ref weak_implementor_SetOnSignedListener,
						__CreateIOnSignedListenerImplementor,
						SetOnSignedListener,
						(__h) => __h.OnStartSigningHandler += value
				);
			}
			// Same removal rule: the listener is detached only once all three events are empty.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener, IOnSignedListenerImplementor> (
						ref weak_implementor_SetOnSignedListener,
						global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListenerImplementor.__IsEmpty,
						__v => SetOnSignedListener (null),
						__h => __h.OnStartSigningHandler -= value
				);
			}
		}

		/// <summary>
		/// Managed wrapper for a Java object that implements the listener interface but has no C#
		/// peer; each interface call is forwarded through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/views/SignaturePad$OnSignedListener", DoNotGenerateAcw=true)]
		internal class IOnSignedListenerInvoker : global::Java.Lang.Object, IOnSignedListener {
			/// <summary>
			/// Lookup table for the listener interface type itself, separate from the view's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/github/veltelix/signaturepad/views/SignaturePad$OnSignedListener", typeof (IOnSignedListenerInvoker));

			/// <summary>
			/// Handle of the interface class, which Validate uses for its instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance class_ref field, which holds the object's concrete Java
			/// class, not the view's static class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class; it is set in the constructor
			/// and freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Resolves a handle to the listener interface, reusing an existing peer or creating a
			/// wrapper as needed.
			/// </summary>
			public static IOnSignedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnSignedListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle that does not implement the interface
			/// throws InvalidCastException, naming both types, before any wrapper exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.veltelix.signaturepad.views.SignaturePad.OnSignedListener"));
				return handle;
			}

			/// <summary>
			/// The global class reference is deleted once and zeroed, so a second Dispose does not
			/// delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// A local class reference is only valid during the current native call, so it is
			/// promoted to a global reference and the local one is deleted straight away.
			/// </summary>
			public IOnSignedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onClear;
			#pragma warning disable 0169
			/// <summary>
			/// Named in the interface's Register attribute; used when a C# class implements the
			/// listener, so that Java calling onClear reaches its OnClear.
			/// </summary>
			static Delegate GetOnClearHandler ()
			{
				if (cb_onClear == null)
					cb_onClear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnClear);
				return cb_onClear;
			}

			/// <summary>
			/// Finds the managed listener for the Java `this`, leaving the reference with the
			/// caller, and calls its OnClear.
			/// </summary>
			static void n_OnClear (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnClear ();
			}
			#pragma warning restore 0169

			/// <summary>
			/// Method id cached per wrapper instance; it is looked up against this object's own
			/// class on the first call and reused afterwards.
			/// </summary>
			IntPtr id_onClear;
			public void OnClear ()
			{
				if (id_onClear == IntPtr.Zero)
					id_onClear = JNIEnv.GetMethodID (class_ref, "onClear", "()V");
				// Calls onClear on the wrapped Java object with virtual dispatch.
				JNIEnv.CallVoidMethod (Handle, id_onClear);
			}

			static Delegate cb_onSigned;
			#pragma warning disable 0169
			/// <summary>
			/// Same lazy delegate scheme as GetOnClearHandler, for onSigned.
			/// </summary>
			static Delegate GetOnSignedHandler ()
			{
				if (cb_onSigned == null)
					cb_onSigned = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSigned);
				return cb_onSigned;
			}

			static void n_OnSigned (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSigned ();
			}
			#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method id for onSigned, looked up on first use.
			/// </summary>
			IntPtr id_onSigned;
			public void OnSigned ()
			{
				if (id_onSigned == IntPtr.Zero)
					id_onSigned = JNIEnv.GetMethodID (class_ref, "onSigned", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onSigned);
			}

			static Delegate cb_onStartSigning;
			#pragma warning disable 0169
			/// <summary>
			/// Same lazy delegate scheme, for onStartSigning.
			/// </summary>
			static Delegate GetOnStartSigningHandler ()
			{
				if (cb_onStartSigning == null)
					cb_onStartSigning = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStartSigning);
				return cb_onStartSigning;
			}

			static void n_OnStartSigning (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener __this = global::Java.Lang.Object.GetObject<global::Com.Github.Veltelix.Signaturepad.Views.SignaturePad.IOnSignedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStartSigning ();
			}
			#pragma warning restore 0169

			/// <summary>
			/// Per-instance cached method id for onStartSigning, looked up on first use.
			/// </summary>
			IntPtr id_onStartSigning;
			public void OnStartSigning ()
			{
				if (id_onStartSigning == IntPtr.Zero)
					id_onStartSigning = JNIEnv.GetMethodID (class_ref, "onStartSigning", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onStartSigning);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/interface[@name='SignaturePad.OnSignedListener']"
		[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/views/SignaturePad$OnSignedListener", "", "Com.Github.Veltelix.Signaturepad.Views.SignaturePad/IOnSignedListenerInvoker")]
		public interface IOnSignedListener : global::Android.Runtime.IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/interface[@name='SignaturePad.OnSignedListener']/method[@name='onClear' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onClear", "()V", "GetOnClearHandler:Com.Github.Veltelix.Signaturepad.Views.SignaturePad/IOnSignedListenerInvoker, SignaturePad")]
			void OnClear ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/interface[@name='SignaturePad.OnSignedListener']/method[@name='onSigned' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onSigned", "()V", "GetOnSignedHandler:Com.Github.Veltelix.Signaturepad.Views.SignaturePad/IOnSignedListenerInvoker, SignaturePad")]
			void OnSigned ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.views']/interface[@name='SignaturePad.OnSignedListener']/method[@name='onStartSigning' and count(parameter)=0]"
			[global::Android.Runtime.Register ("onStartSigning", "()V", "GetOnStartSigningHandler:Com.Github.Veltelix.Signaturepad.Views.SignaturePad/IOnSignedListenerInvoker, SignaturePad")]
			void OnStartSigning ();

		}

		/// <summary>
		/// C# listener that has its own Java class under the registered name, so the Java view can
		/// hold it as its listener. Each Java callback fans out to a multicast EventHandler field.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/github/veltelix/signaturepad/views/SignaturePad_OnSignedListenerImplementor")]
		internal sealed class IOnSignedListenerImplementor : global::Java.Lang.Object, IOnSignedListener {

			/// <summary>
			/// Object reported as the sender of every event; the view passes itself through the
			/// factory.
			/// </summary>
			object sender;

			/// <summary>
			/// The base constructor receives a new local reference to an allocated instance of the
			/// Java class with a no-argument constructor, and takes ownership of it.
			/// </summary>
			public IOnSignedListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/github/veltelix/signaturepad/views/SignaturePad_OnSignedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java no-argument constructor now that the managed peer is bound to the
				// handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			#pragma warning disable 0649
			/// <summary>
			/// Multicast field combined and reduced by the ClearEvent accessors; null means no
			/// handlers.
			/// </summary>
			public EventHandler OnClearHandler;
			#pragma warning restore 0649

			public void OnClear ()
			{
				// Copying the field first means a handler removed between the null check and the
				// call cannot cause a null invocation.
				var __h = OnClearHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			#pragma warning disable 0649
			/// <summary>
			/// Handlers for the Signed event, maintained by its add and remove accessors.
			/// </summary>
			public EventHandler OnSignedHandler;
			#pragma warning restore 0649

			public void OnSigned ()
			{
				// Same copy-then-check pattern; every handler receives the stored sender and a
				// fresh EventArgs.
				var __h = OnSignedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			#pragma warning disable 0649
			/// <summary>
			/// Handlers for the StartSigning event.
			/// </summary>
			public EventHandler OnStartSigningHandler;
			#pragma warning restore 0649

			public void OnStartSigning ()
			{
				// Same copy-then-check pattern for the start-of-signing callback.
				var __h = OnStartSigningHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True only when none of the three fields has a handler; for example, with one
			/// StartSigning handler left it returns false and the listener stays installed.
			/// </summary>
			internal static bool __IsEmpty (IOnSignedListenerImplementor value)
			{
				return value.OnClearHandler == null && value.OnSignedHandler == null && value.OnStartSigningHandler == null;
			}
		}

	}
}
