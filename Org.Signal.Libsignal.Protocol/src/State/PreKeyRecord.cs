/*
 * Wraps libsignal's Java one-time prekey object through JNI so managed code can build, read and
 * serialize it. A record is made from an id plus an ECKeyPair or from bytes that Serialize
 * returned earlier, and the runtime can also wrap a Java reference that already exists. Each
 * member forwards to the Java method named in its Register attribute through the shared static
 * _members table, which holds the Java class and the lookups for its methods. Results come back as
 * managed wrappers or as new byte[] copies.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.State {

	/// <summary>
	/// A one-time prekey: its id and EC key pair.
	/// </summary>
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/PreKeyRecord", DoNotGenerateAcw=true)]
	public class PreKeyRecord : global::Java.Lang.Object {
		/// <summary>
		/// Ties this managed type to the Java class name. Every call below looks its method up here
		/// by name and JNI signature, so a signature that does not match the Java class fails only
		/// when that call runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/state/PreKeyRecord", typeof (PreKeyRecord));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the Java.Lang.Object base tell this type apart from
		/// a managed subclass when it chooses how to dispatch calls.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected PreKeyRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(ILorg/signal/libsignal/protocol/ecc/ECKeyPair;)V", "")]
		public unsafe PreKeyRecord (int id, global::Org.Signal.Libsignal.Protocol.Ecc.ECKeyPair keyPair) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle that is already set means the Java object exists, so a second one must not
			// be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue ((keyPair == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyPair).Handle);
				// StartCreateInstance makes the Java object for the actual runtime type. SetHandle
				// then takes over the returned local reference, and only after that does
				// FinishCreateInstance complete construction, with the wrapper already bound.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILorg/signal/libsignal/protocol/ecc/ECKeyPair;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILorg/signal/libsignal/protocol/ecc/ECKeyPair;)V", this, __args);
			} finally {
				// Keeps keyPair reachable until the Java call has finished using the raw handle
				// copied into __args.
				global::System.GC.KeepAlive (keyPair);
			}
		}

		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe PreKeyRecord (byte[] serialized) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_serialized = JNIEnv.NewArray (serialized);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serialized);
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				if (serialized != null) {
					JNIEnv.CopyArray (native_serialized, serialized);
					JNIEnv.DeleteLocalRef (native_serialized);
				}
				global::System.GC.KeepAlive (serialized);
			}
		}

		public unsafe int Id {
			[global::Android.Runtime.Register ("getId", "()I", "")]
			get {
				// getId is called nonvirtually, so the Java class's own method runs, while KeyPair
				// and Serialize dispatch virtually.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getId.()I", this, null);
			}
		}

		public unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECKeyPair KeyPair {
			[global::Android.Runtime.Register ("getKeyPair", "()Lorg/signal/libsignal/protocol/ecc/ECKeyPair;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getKeyPair.()Lorg/signal/libsignal/protocol/ecc/ECKeyPair;", this, null);
				// The ! only silences nullable warnings. A null from Java still gives a null
				// wrapper here.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("serialize", "()[B", "")]
		public unsafe byte[] Serialize ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("serialize.()[B", this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		}
	}
}
