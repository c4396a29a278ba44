/*
 * Binds three Java classes of com.lormevik.pdf as managed peers: Document, BMP and Matrix. Each
 * class keeps one static JniPeerMembers built from its JNI class name and managed type. Its class
 * handle, JniPeerMembers and threshold overrides all read from that object. Only Document has a
 * public constructor, which creates a new Java object; BMP and Matrix can only wrap an existing
 * Java reference, through their protected handle constructors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Lormevik.Pdf {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lormevik.pdf']/class[@name='Document']"
	[global::Android.Runtime.Register ("com/lormevik/pdf/Document", DoNotGenerateAcw=true)]
	public partial class Document : global::Java.Lang.Object {

		/// <summary>
		/// Shared by all Document instances; it pairs the JNI name with this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lormevik/pdf/Document", typeof (Document));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members come from the shared members, so a subclass that does not
		/// override them still reports Document's Java class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells whether this wrapper takes ownership of
		/// that handle.
		/// </summary>
		protected Document (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.lormevik.pdf']/class[@name='Document']/constructor[@name='Document' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Document () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If a handle is already set, the Java object exists, so no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Starts creating the Java object for the no-argument constructor "()V" and passes the
			// runtime type of this object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The new local reference goes to this wrapper before FinishCreateInstance runs, so
			// creation completes on an object already bound to this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lormevik.pdf']/class[@name='BMP']"
	[global::Android.Runtime.Register ("com/lormevik/pdf/BMP", DoNotGenerateAcw=true)]
	public partial class BMP : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lormevik/pdf/BMP", typeof (BMP));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected BMP (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.lormevik.pdf']/class[@name='Matrix']"
	[global::Android.Runtime.Register ("com/lormevik/pdf/Matrix", DoNotGenerateAcw=true)]
	public partial class Matrix : global::Java.Lang.Object {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/lormevik/pdf/Matrix", typeof (Matrix));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		protected Matrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
