/*
 * Binds the Java Kyber prekey record so managed code can build one from its parts or from
 * serialized bytes, and read it back. The constructors turn managed arguments into JNI values,
 * create the Java object and bind its handle, then copy arrays back and keep arguments alive. The
 * getters and Serialize call Java and convert each result into managed objects or bytes. All calls
 * share the _members table for the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.State {

	/// <summary>
	/// A signed KEM prekey: id, creation time, KEM key pair and the identity key's signature of its public key.
	/// </summary>
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/KyberPreKeyRecord", DoNotGenerateAcw=true)]
	public class KyberPreKeyRecord : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/state/KyberPreKeyRecord", typeof (KyberPreKeyRecord));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps a Java record that already exists.
		/// </summary>
		protected KyberPreKeyRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(IJLorg/signal/libsignal/protocol/kem/KEMKeyPair;[B)V", "")]
		public unsafe KyberPreKeyRecord (int id, long timestamp, global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyPair keyPair, byte[] signature) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java peer exists, so no second one is made.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_signature = JNIEnv.NewArray (signature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (id);
				__args [1] = new JniArgumentValue (timestamp);
				// A null key pair is passed as a Java null reference rather than rejected here.
				__args [2] = new JniArgumentValue ((keyPair == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keyPair).Handle);
				__args [3] = new JniArgumentValue (native_signature);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IJLorg/signal/libsignal/protocol/kem/KEMKeyPair;[B)V", this.GetType (), __args);
				// Binding the handle between Start and Finish takes ownership of the new object's
				// local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IJLorg/signal/libsignal/protocol/kem/KEMKeyPair;[B)V", this, __args);
			} finally {
				if (signature != null) {
					// Copies the Java signature array back into the caller's array and frees it; a
					// null signature skips this.
					JNIEnv.CopyArray (native_signature, signature);
					JNIEnv.DeleteLocalRef (native_signature);
				}
				// Both reference arguments stay reachable until the JNI calls finish.
				global::System.GC.KeepAlive (keyPair);
				global::System.GC.KeepAlive (signature);
			}
		}

		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe KyberPreKeyRecord (byte[] serialized) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same construction path as above, with the serialized record as the only argument.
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
				// Id is read with a nonvirtual call, unlike the other getters, which invoke Java
				// virtually.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getId.()I", this, null);
			}
		}

		public unsafe long Timestamp {
			[global::Android.Runtime.Register ("getTimestamp", "()J", "")]
			get {
				// The example passes Unix milliseconds taken at creation.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getTimestamp.()J", this, null);
			}
		}

		public unsafe global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyPair KeyPair {
			[global::Android.Runtime.Register ("getKeyPair", "()Lorg/signal/libsignal/protocol/kem/KEMKeyPair;", "")]
			get {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getKeyPair.()Lorg/signal/libsignal/protocol/kem/KEMKeyPair;", this, null);
				// GetObject wraps the returned reference as a KEMKeyPair and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("getSignature", "()[B", "")]
		public unsafe byte[] GetSignature ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSignature.()[B", this, null);
			// Copies the signature bytes out of Java and frees the local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		}

		[global::Android.Runtime.Register ("serialize", "()[B", "")]
		public unsafe byte[] Serialize ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("serialize.()[B", this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		}
	}
}
