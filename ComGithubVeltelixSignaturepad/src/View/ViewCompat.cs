/*
 * Wraps the Java class com/github/veltelix/signaturepad/view/ViewCompat so that managed code can
 * call its static isLaidOut check on an Android View over JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Veltelix.Signaturepad.View {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.veltelix.signaturepad.view']/class[@name='ViewCompat']"
	[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/view/ViewCompat", DoNotGenerateAcw=true)]
	public partial class ViewCompat : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref so that this assembly gets the ViewCompat class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		
		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java ViewCompat.
		/// </summary>
		protected ViewCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		
		/// <summary>
		/// Holds the class lookup and the method ID for isLaidOut, resolved on first use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/veltelix/signaturepad/view/ViewCompat", typeof (ViewCompat));
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.veltelix.signaturepad.view']/class[@name='ViewCompat']/constructor[@name='ViewCompat' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ViewCompat ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the runtime has already attached one.
			if (Handle != IntPtr.Zero)
				return;

			 
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.view']/class[@name='ViewCompat']/method[@name='isLaidOut' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("isLaidOut", "(Landroid/view/View;)Z", "")]
		public unsafe static bool IsLaidOut (global::Android.Views.View p0)
		{
			const string __id = "isLaidOut.(Landroid/view/View;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null view is passed as a zero handle, which Java receives as null. Otherwise the
			// view's own JNI handle is passed.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// A static call, so no ViewCompat instance is needed. The Java boolean is returned as
			// is.
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}
		
	}
}
