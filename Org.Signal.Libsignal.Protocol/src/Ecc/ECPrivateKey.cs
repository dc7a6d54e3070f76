/*
 * Wraps a Java private key, held through a native-handle owner base, so managed code can create
 * one from bytes or from a native handle, generate one, derive its public key, compute an
 * agreement with a public key, sign a message and serialize it. Each call goes through the
 * _members table to the Java method with the matching JNI signature. Byte arrays are copied into
 * new Java arrays before a call, then copied back and released afterwards, and byte arrays that
 * Java returns are copied into new managed arrays. Release forwards a native handle to the Java
 * release method and overrides the owner base's hook.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using static Android.Runtime.JNIEnv;

namespace Org.Signal.Libsignal.Protocol.Ecc
{
    [global::Android.Runtime.Register("org/signal/libsignal/protocol/ecc/ECPrivateKey", DoNotGenerateAcw = true)]
    public sealed partial class ECPrivateKey : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner {

		/// <summary>
		/// Binds the Java class path to this type, so every signature string below must match a
		/// method of that Java class for the lookup to succeed.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/signal/libsignal/protocol/ecc/ECPrivateKey", typeof (ECPrivateKey));
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without running a Java constructor; transfer decides
		/// who owns that reference.
		/// </summary>
		internal ECPrivateKey (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPrivateKey']/constructor[@name='ECPrivateKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe ECPrivateKey (byte[] privateKey) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance, so creating
			// another one is skipped.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// NewArray copies the managed bytes into a fresh Java byte array, so Java works on
			// that copy and not on the managed array itself.
			global::System.IntPtr native_privateKey = global::Android.Runtime.JNIEnv.NewArray (privateKey);

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_privateKey);
				// ([B)V selects the Java constructor that takes one byte array and returns void;
				// SetHandle takes over the new object's reference before FinishCreateInstance
				// completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// With a null array there is nothing to copy back or release. Otherwise CopyArray
				// writes the Java copy back into privateKey, so any change Java made reaches the
				// caller, and DeleteLocalRef then frees the Java array. This runs even when the
				// constructor throws.
				if (privateKey != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_privateKey, privateKey);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_privateKey);
				}

				// Keeps the managed array reachable until the Java side has finished with its
				// copy.
				global::System.GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPrivateKey']/constructor[@name='ECPrivateKey' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe ECPrivateKey (long nativeHandle) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Same check as in the byte-array constructor: an already bound instance gets no
			// second Java object.
			if (Handle != IntPtr.Zero) {
				return;
			}

			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// (J)V: the long is passed to Java unchanged, and nothing on this side checks it.
			__args [0] = new global::Java.Interop.JniArgumentValue (nativeHandle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPrivateKey']/method[@name='calculateAgreement' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.ecc.ECPublicKey']]"
		[global::Android.Runtime.Register ("calculateAgreement", "(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;)[B", "")]
		public unsafe byte[] CalculateAgreement (global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey publicKey)
		{
			// The other party's key is sent by its Java handle, with null arriving as null.
			// GetArray copies the byte array that Java returns into a new managed array and
			// releases the returned local reference.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				const string __id = "calculateAgreement.(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;)[B";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				global::System.GC.KeepAlive (publicKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPrivateKey']/method[@name='calculateSignature' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("calculateSignature", "([B)[B", "")]
		public unsafe byte[] CalculateSignature (byte[] message)
		{
			// The message goes to Java as a copy and is copied back into message after the call.
			// Example: a 5-byte message costs one 5-byte copy in and one 5-byte copy back, plus a
			// copy of the returned signature.
			global::System.IntPtr native_message = global::Android.Runtime.JNIEnv.NewArray (message);

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_message);
				const string __id = "calculateSignature.([B)[B";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (message != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_message, message);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				}

				global::System.GC.KeepAlive (message);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPrivateKey']/method[@name='generate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("generate", "()Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey Generate ()
		{
			// Static factory: there is no instance and there are no arguments, and the Java class
			// returns the new key, which is wrapped with ownership of its reference.
			const string __id = "generate.()Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPrivateKey']/method[@name='publicKey' and count(parameter)=0]"
		[global::Android.Runtime.Register ("publicKey", "()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;", "")]
		public unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey PublicKey ()
		{
			// Each call is a fresh JNI call that asks Java for the public key of this private key;
			// nothing is cached on the managed side.
			const string __id = "publicKey.()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPrivateKey']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("release", "(J)V", "")]
		protected override unsafe void Release (long nativeHandle)
		{
			// The handle is passed as a Java long to release(J)V. Virtual dispatch is used here,
			// so whichever release the Java object's class provides is the one that runs.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (nativeHandle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("release.(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPrivateKey']/method[@name='serialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("serialize", "()[B", "")]
		public unsafe byte[] Serialize ()
		{
			// Java's serialized bytes arrive as a new managed array, and the Java array's local
			// reference is released.
			const string __id = "serialize.()[B";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

    }
}
