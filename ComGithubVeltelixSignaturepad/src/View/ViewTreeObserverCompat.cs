/*
 * Wraps the Java class com/github/veltelix/signaturepad/view/ViewTreeObserverCompat so that
 * managed code can call its static removeOnGlobalLayoutListener over JNI, passing a
 * ViewTreeObserver and a global-layout listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Veltelix.Signaturepad.View {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.veltelix.signaturepad.view']/class[@name='ViewTreeObserverCompat']"
	[global::Android.Runtime.Register ("com/github/veltelix/signaturepad/view/ViewTreeObserverCompat", DoNotGenerateAcw=true)]
	public partial class ViewTreeObserverCompat : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref so that this assembly gets the ViewTreeObserverCompat class
		/// handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		
		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java ViewTreeObserverCompat.
		/// </summary>
		protected ViewTreeObserverCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		
		/// <summary>
		/// Holds the class lookup and the method ID for removeOnGlobalLayoutListener, resolved on
		/// first use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/github/veltelix/signaturepad/view/ViewTreeObserverCompat", typeof (ViewTreeObserverCompat));
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.veltelix.signaturepad.view']/class[@name='ViewTreeObserverCompat']/constructor[@name='ViewTreeObserverCompat' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ViewTreeObserverCompat ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when the runtime has already attached one.
			if (Handle != IntPtr.Zero)
				return;

			 
			global::Java.Interop.JniObjectReference reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.veltelix.signaturepad.view']/class[@name='ViewTreeObserverCompat']/method[@name='removeOnGlobalLayoutListener' and count(parameter)=2 and parameter[1][@type='android.view.ViewTreeObserver'] and parameter[2][@type='android.view.ViewTreeObserver.OnGlobalLayoutListener']]"
		[global::Android.Runtime.Register ("removeOnGlobalLayoutListener", "(Landroid/view/ViewTreeObserver;Landroid/view/ViewTreeObserver$OnGlobalLayoutListener;)V", "")]
		public unsafe static void RemoveOnGlobalLayoutListener (global::Android.Views.ViewTreeObserver p0, global::Android.Views.ViewTreeObserver.IOnGlobalLayoutListener p1)
		{
			const string __id = "removeOnGlobalLayoutListener.(Landroid/view/ViewTreeObserver;Landroid/view/ViewTreeObserver$OnGlobalLayoutListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null observer is passed as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The cast means a non-null listener must be implemented by a Java.Lang.Object
			// subclass. Any other IOnGlobalLayoutListener implementation makes the cast throw
			// InvalidCastException before the call is made.
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// A static call with no return value, so no ViewTreeObserverCompat instance is needed.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}
		
	}
}
