/*
 * Exposes the Java KEMKeyPair class to managed code over JNI. Each member packs its arguments into
 * a stack buffer of JNI values and calls the Java method through the shared peer table. Any Java
 * reference that comes back is wrapped in a managed peer. Instances come from Generate, from the
 * long constructor, or from an existing handle. PublicKey and SecretKey make a fresh Java call on
 * every read, and Release hands a long value back to the Java release method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Kem {


	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyPair']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/kem/KEMKeyPair", DoNotGenerateAcw=true)]
	public sealed class KEMKeyPair : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner {
		/// <summary>
		/// Binds the Java class name to this managed type. Every constructor, property and method
		/// below resolves its JNI method IDs through this one table, keyed by the
		/// name-plus-signature strings.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/kem/KEMKeyPair", typeof (KEMKeyPair));

		/// <summary>
		/// Raw JNI class handle taken from the peer table. It hides the base-class member of the
		/// same name.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		internal KEMKeyPair (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyPair']/constructor[@name='KEMKeyPair' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe KEMKeyPair (long a0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the base constructor has already attached a Java object to this peer, the Java
			// constructor must not run a second time.
			if (Handle != IntPtr.Zero)
				return;

			// The argument buffer lives on the stack, so it is valid only for the calls made
			// inside this constructor.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (a0);
			// The Java object is started first. Its local reference is then adopted as this peer's
			// handle, and only after that is the (J)V constructor finished.
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyPair']/method[@name='getPublicKey' and count(parameter)=0]"
		public unsafe global::Org.Signal.Libsignal.Protocol.Kem.KEMPublicKey PublicKey {
			[global::Android.Runtime.Register ("getPublicKey", "()Lorg/signal/libsignal/protocol/kem/KEMPublicKey;", "")]
			get {
				const string __id = "getPublicKey.()Lorg/signal/libsignal/protocol/kem/KEMPublicKey;";
				// TransferLocalRef makes the returned wrapper own the local reference from the
				// call. Each read of this property issues a new Java call.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Kem.KEMPublicKey> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyPair']/method[@name='getSecretKey' and count(parameter)=0]"
		public unsafe global::Org.Signal.Libsignal.Protocol.Kem.KEMSecretKey SecretKey {
			[global::Android.Runtime.Register ("getSecretKey", "()Lorg/signal/libsignal/protocol/kem/KEMSecretKey;", "")]
			get {
				const string __id = "getSecretKey.()Lorg/signal/libsignal/protocol/kem/KEMSecretKey;";
				// Same pattern as PublicKey: a nonvirtual call to getSecretKey on every read, with
				// the wrapper owning the returned reference.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Kem.KEMSecretKey> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyPair']/method[@name='generate' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.kem.KEMKeyType']]"
		[global::Android.Runtime.Register ("generate", "(Lorg/signal/libsignal/protocol/kem/KEMKeyType;)Lorg/signal/libsignal/protocol/kem/KEMKeyPair;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyPair Generate (global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyType? a0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null key type is passed to Java as a null reference; this wrapper does not
				// reject it.
				__args [0] = new JniArgumentValue (a0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) a0).Handle);
				const string __id = "generate.(Lorg/signal/libsignal/protocol/kem/KEMKeyType;)Lorg/signal/libsignal/protocol/kem/KEMKeyPair;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The new key pair arrives as a local reference that the returned wrapper takes
				// over.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Kem.KEMKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed wrapper of a0 reachable until the Java call returns, since
				// only its raw handle was passed.
				GC.KeepAlive (a0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMKeyPair']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("release", "(J)V", "")]
		protected override unsafe void Release (long a0)
		{
			const string __id = "release.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (a0);
			// Forwards the long value to the Java release(long) method on this object.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

	}
}
