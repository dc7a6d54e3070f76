/*
 * Gives managed code the Java KEM public key: it can be rebuilt from serialized bytes, and
 * Serialize returns the bytes that Bob's identity key signs in the example. Each call crosses JNI
 * through the shared _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Kem {

	/// <summary>
	/// Public half of a KEM key pair; its serialized form goes into a prekey bundle.
	/// </summary>
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/kem/KEMPublicKey", DoNotGenerateAcw=true)]
	public class KEMPublicKey : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/kem/KEMPublicKey", typeof (KEMPublicKey));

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
		/// Used when wrapping a Java object that already exists.
		/// </summary>
		protected KEMPublicKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe KEMPublicKey (byte[] serialized) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when a peer is already bound.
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
					// Copies any change Java made back into the caller's array, then frees the
					// Java array; nothing runs for a null input.
					JNIEnv.CopyArray (native_serialized, serialized);
					JNIEnv.DeleteLocalRef (native_serialized);
				}
				global::System.GC.KeepAlive (serialized);
			}
		}

		[global::Android.Runtime.Register ("serialize", "()[B", "")]
		public unsafe byte[] Serialize ()
		{
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("serialize.()[B", this, null);
			// Unlike SenderKeyRecord.Serialize, this method is neither virtual nor registered with
			// a handler, so Java calls are not routed to managed code; GetArray copies the bytes
			// and frees the local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		}
	}
}
