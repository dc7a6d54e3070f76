/*
 * Builds the Java prekey bundle from its eleven parts so it can be passed to session setup, as the
 * example does with Bob's keys. The public constructor copies the two signature arrays into Java
 * and packs every argument into a JNI value in signature order. It then creates and binds the Java
 * object, copies the arrays back, frees them and keeps all reference arguments alive until the
 * calls are done.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.State {

	/// <summary>
	/// The public keys a device publishes so that others can start a session with it.
	/// </summary>
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/PreKeyBundle", DoNotGenerateAcw=true)]
	public class PreKeyBundle : global::Java.Lang.Object {
		/// <summary>
		/// Names the Java class whose constructor and handles every member below uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/state/PreKeyBundle", typeof (PreKeyBundle));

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
		/// Wraps a Java bundle that already exists.
		/// </summary>
		protected PreKeyBundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(IIILorg/signal/libsignal/protocol/ecc/ECPublicKey;ILorg/signal/libsignal/protocol/ecc/ECPublicKey;[BLorg/signal/libsignal/protocol/IdentityKey;ILorg/signal/libsignal/protocol/kem/KEMPublicKey;[B)V", "")]
		public unsafe PreKeyBundle (int registrationId, int deviceId, int preKeyId, global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey preKeyPublic, int signedPreKeyId, global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey signedPreKeyPublic, byte[] signedPreKeySignature, global::Org.Signal.Libsignal.Protocol.IdentityKey identityKey, int kyberPreKeyId, global::Org.Signal.Libsignal.Protocol.Kem.KEMPublicKey kyberPreKeyPublic, byte[] kyberPreKeySignature) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a peer is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_signedPreKeySignature = JNIEnv.NewArray (signedPreKeySignature);
			IntPtr native_kyberPreKeySignature = JNIEnv.NewArray (kyberPreKeySignature);
			try {
				// Order must match the JNI signature: registration id, device id, prekey id and
				// key, signed prekey id, key and signature, identity key, then Kyber prekey id,
				// key and signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (registrationId);
				__args [1] = new JniArgumentValue (deviceId);
				__args [2] = new JniArgumentValue (preKeyId);
				// Each null key reference is sent as a Java null rather than rejected here.
				__args [3] = new JniArgumentValue ((preKeyPublic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preKeyPublic).Handle);
				__args [4] = new JniArgumentValue (signedPreKeyId);
				__args [5] = new JniArgumentValue ((signedPreKeyPublic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signedPreKeyPublic).Handle);
				__args [6] = new JniArgumentValue (native_signedPreKeySignature);
				__args [7] = new JniArgumentValue ((identityKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) identityKey).Handle);
				__args [8] = new JniArgumentValue (kyberPreKeyId);
				__args [9] = new JniArgumentValue ((kyberPreKeyPublic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) kyberPreKeyPublic).Handle);
				__args [10] = new JniArgumentValue (native_kyberPreKeySignature);
				var __r = _members.InstanceMethods.StartCreateInstance ("(IIILorg/signal/libsignal/protocol/ecc/ECPublicKey;ILorg/signal/libsignal/protocol/ecc/ECPublicKey;[BLorg/signal/libsignal/protocol/IdentityKey;ILorg/signal/libsignal/protocol/kem/KEMPublicKey;[B)V", this.GetType (), __args);
				// Taking the new object's local reference here binds this wrapper to the Java
				// bundle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIILorg/signal/libsignal/protocol/ecc/ECPublicKey;ILorg/signal/libsignal/protocol/ecc/ECPublicKey;[BLorg/signal/libsignal/protocol/IdentityKey;ILorg/signal/libsignal/protocol/kem/KEMPublicKey;[B)V", this, __args);
			} finally {
				// Each signature array is copied back and freed on its own, so a null signature
				// skips only its own cleanup.
				if (signedPreKeySignature != null) {
					JNIEnv.CopyArray (native_signedPreKeySignature, signedPreKeySignature);
					JNIEnv.DeleteLocalRef (native_signedPreKeySignature);
				}
				if (kyberPreKeySignature != null) {
					JNIEnv.CopyArray (native_kyberPreKeySignature, kyberPreKeySignature);
					JNIEnv.DeleteLocalRef (native_kyberPreKeySignature);
				}
				// Every reference argument stays reachable until the JNI calls above have
				// finished.
				global::System.GC.KeepAlive (preKeyPublic);
				global::System.GC.KeepAlive (signedPreKeyPublic);
				global::System.GC.KeepAlive (signedPreKeySignature);
				global::System.GC.KeepAlive (identityKey);
				global::System.GC.KeepAlive (kyberPreKeyPublic);
				global::System.GC.KeepAlive (kyberPreKeySignature);
			}
		}
	}
}
