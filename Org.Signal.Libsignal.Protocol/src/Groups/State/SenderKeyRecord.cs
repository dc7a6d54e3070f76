/*
 * Wraps a Java sender key record so managed code can create one from serialized bytes or a native
 * handle and serialize it back. Every call goes through JNI: the shared _members table resolves
 * the Java class and method ids, each constructor builds the Java peer and binds its handle, and
 * instance methods invoke Java. Release and Serialize are also registered with lazily built
 * callback delegates, so a call arriving from Java on a managed subclass is routed back to the
 * managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Groups.State {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/class[@name='SenderKeyRecord']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/groups/state/SenderKeyRecord", DoNotGenerateAcw=true)]
	public class SenderKeyRecord : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner {
		/// <summary>
		/// Named after the Java class; the class handle and every method lookup below come from it,
		/// shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/groups/state/SenderKeyRecord", typeof (SenderKeyRecord));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected SenderKeyRecord (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/class[@name='SenderKeyRecord']/constructor[@name='SenderKeyRecord' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe SenderKeyRecord (byte[] serialized)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before the body runs means the Java peer already exists, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The managed bytes are copied into a new Java array for the call.
			IntPtr native_serialized = global::Android.Runtime.JNIEnv.NewArray (serialized);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serialized);
				// Start creates the Java object, SetHandle binds it to this wrapper and takes over
				// the local reference, and Finish completes the construction, so the peer is bound
				// before construction ends.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				if (serialized != null) {
					// Java may have changed the array, so its contents are copied back into the
					// caller's array before the local reference is freed; a null input skips both.
					global::Android.Runtime.JNIEnv.CopyArray (native_serialized, serialized);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_serialized);
				}
				// Keeps the managed array reachable until the JNI calls above are done.
				global::System.GC.KeepAlive (serialized);
			}
		}
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		unsafe public SenderKeyRecord (long nativeHandle)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nativeHandle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}
		/// <summary>
		/// Created on first use by the handler below and then reused; the handler's name is what
		/// the Register attribute on Release points to.
		/// </summary>
		static Delegate cb_release_Release_J_V;
#pragma warning disable 0169
		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_Release_J_V == null)
				cb_release_Release_J_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Release_J);
			return cb_release_Release_J_V;
		}

		/// <summary>
		/// Entry from Java: finds the managed object behind the Java this and calls Release on it,
		/// which dispatches to any managed override.
		/// </summary>
		static void n_Release_J (IntPtr jnienv, IntPtr native__this, long nativeHandle)
		{
			SenderKeyRecord __this = global::Java.Lang.Object.GetObject<SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release (nativeHandle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/class[@name='SenderKeyRecord']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("release", "(J)V", "GetRelease_JHandler")]
		unsafe protected override void Release (long nativeHandle)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nativeHandle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("release.(J)V", this, __args);
		}

		static Delegate cb_serialize_Serialize_arrayB;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize_Serialize_arrayB == null)
				cb_serialize_Serialize_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Serialize);
			return cb_serialize_Serialize_arrayB;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			SenderKeyRecord __this = global::Java.Lang.Object.GetObject<SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is copied into a new Java array returned to the Java caller.
			return JNIEnv.NewArray (__this.Serialize ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/class[@name='SenderKeyRecord']/method[@name='serialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("serialize", "()[B", "GetSerializeHandler")]
		public virtual unsafe byte[] Serialize ()
		{
			const string __id = "serialize.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java byte array into a managed array and frees the returned local
			// reference.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
