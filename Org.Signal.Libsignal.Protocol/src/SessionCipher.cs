/*
 * Exposes a Java SessionCipher object to .NET code by wrapping it in a managed peer. The
 * constructors create the Java object through JNI, and each property or method forwards to the
 * Java method with the matching signature string, converting arguments and results between managed
 * and Java forms. Calls also run the other way: each static n_ function is an entry point Java can
 * call, which finds the managed peer and calls the same public member, so managed overrides answer
 * Java callers. The handler getters create and cache the delegates for those entry points, and all
 * members share the static _members table built in the static constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable CA1416, CA1422, CA1416, CA1422

namespace Org.Signal.Libsignal.Protocol
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SessionCipher']"
	[Register("org/signal/libsignal/protocol/SessionCipher", DoNotGenerateAcw=true)]
	public class SessionCipher : global::Java.Lang.Object
	{
		/// <summary>
		/// Per-class JNI lookup table for the Java class, assigned once in the static constructor;
		/// every constructor, property and method here uses it to find the Java class and to find
		/// methods by their signature strings.
		/// </summary>
		static readonly JniPeerMembers _members;

		/// <summary>
		/// Handle of the Java class reference held by _members; declared new so it hides the base
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object. transfer decides whether this peer takes over
		/// javaReference (for example TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer).
		/// </summary>
		protected SessionCipher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SessionCipher']/constructor[@name='SessionCipher' and count(parameter)=6]"
		[Register (".ctor", "(Lorg/signal/libsignal/protocol/state/SessionStore;Lorg/signal/libsignal/protocol/state/PreKeyStore;Lorg/signal/libsignal/protocol/state/SignedPreKeyStore;Lorg/signal/libsignal/protocol/state/KyberPreKeyStore;Lorg/signal/libsignal/protocol/state/IdentityKeyStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", "")]
		public unsafe SessionCipher (global::Org.Signal.Libsignal.Protocol.State.ISessionStore? sessionStore, global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore? preKeyStore, global::Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStore? signedPreKeyStore, global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore? kyberPreKeyStore, global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore? identityKeyStore, global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? remoteAddress) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the six-argument Java constructor; StartCreateInstance finds the
			// constructor by this string, so it must match the Register attribute exactly.
			const string __id = "(Lorg/signal/libsignal/protocol/state/SessionStore;Lorg/signal/libsignal/protocol/state/PreKeyStore;Lorg/signal/libsignal/protocol/state/SignedPreKeyStore;Lorg/signal/libsignal/protocol/state/KyberPreKeyStore;Lorg/signal/libsignal/protocol/state/IdentityKeyStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V";

			// A nonzero handle means a Java object is already bound to this peer, so the
			// constructor returns early rather than create a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot per Java parameter, filled in the order the signature lists them.
				var __args = stackalloc JniArgumentValue [6];
				// A null argument becomes a null JNI reference (IntPtr.Zero); a non-null one
				// passes its existing Java handle, and the cast to Java.Lang.Object throws
				// InvalidCastException if the store is not such an object.
				__args [0] = new JniArgumentValue ((sessionStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sessionStore).Handle);
				__args [1] = new JniArgumentValue ((preKeyStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preKeyStore).Handle);
				__args [2] = new JniArgumentValue ((signedPreKeyStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signedPreKeyStore).Handle);
				__args [3] = new JniArgumentValue ((kyberPreKeyStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) kyberPreKeyStore).Handle);
				__args [4] = new JniArgumentValue ((identityKeyStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) identityKeyStore).Handle);
				__args [5] = new JniArgumentValue ((remoteAddress == null) ? IntPtr.Zero : ((global::Java.Lang.Object) remoteAddress).Handle);
				// Creation uses the runtime type of this, so a managed subclass is matched to its
				// own Java class; SetHandle with TransferLocalRef makes this peer own the returned
				// reference before FinishCreateInstance runs with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Each argument stays reachable until the JNI calls are done, so its Java handle
				// in __args is not released by a collection in the middle of construction.
				GC.KeepAlive (sessionStore);
				GC.KeepAlive (preKeyStore);
				GC.KeepAlive (signedPreKeyStore);
				GC.KeepAlive (kyberPreKeyStore);
				GC.KeepAlive (identityKeyStore);
				GC.KeepAlive (remoteAddress);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SessionCipher']/constructor[@name='SessionCipher' and count(parameter)=2]"
		[Register (".ctor", "(Lorg/signal/libsignal/protocol/state/SignalProtocolStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", "")]
		public unsafe SessionCipher (global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore? store, global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? remoteAddress) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the two-argument constructor, which takes one combined store in
			// place of the five separate stores.
			const string __id = "(Lorg/signal/libsignal/protocol/state/SignalProtocolStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V";

			// Same early return as the six-argument constructor when a Java object is already
			// bound.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [2];
				// Same null-to-IntPtr.Zero rule as above; a non-null store must be a
				// Java.Lang.Object or the cast throws.
				__args [0] = new JniArgumentValue ((store == null) ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
				__args [1] = new JniArgumentValue ((remoteAddress == null) ? IntPtr.Zero : ((global::Java.Lang.Object) remoteAddress).Handle);
				// Same creation sequence as the six-argument constructor, with two arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps both arguments reachable until the Java constructor has run.
				GC.KeepAlive (store);
				GC.KeepAlive (remoteAddress);
			}
		}

		/// <summary>
		/// Cached callback delegate; it stays null until the handler getter is first asked for it.
		/// </summary>
		static Delegate? cb_getRemoteRegistrationId_GetRemoteRegistrationId_I;
#pragma warning disable 0169
		/// <summary>
		/// Named as a string in the Register attribute on the getter below; the first call creates
		/// the delegate around n_GetRemoteRegistrationId and later calls return the cached one.
		/// </summary>
		static Delegate GetGetRemoteRegistrationIdHandler ()
		{
			if (cb_getRemoteRegistrationId_GetRemoteRegistrationId_I == null)
				cb_getRemoteRegistrationId_GetRemoteRegistrationId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRemoteRegistrationId);
			return cb_getRemoteRegistrationId_GetRemoteRegistrationId_I;
		}

		/// <summary>
		/// Java entry point: recovers the managed peer for native__this with DoNotTransfer, because
		/// Java still owns that reference, and returns the property so a managed override supplies
		/// the value.
		/// </summary>
		static int n_GetRemoteRegistrationId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SessionCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RemoteRegistrationId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SessionCipher']/method[@name='getRemoteRegistrationId' and count(parameter)=0]"
		public virtual unsafe int RemoteRegistrationId {
			// Binds the getter to Java's getRemoteRegistrationId with signature ()I, which returns
			// a Java int.
			[Register ("getRemoteRegistrationId", "()I", "GetGetRemoteRegistrationIdHandler")]
			get {
				const string __id = "getRemoteRegistrationId.()I";
				try {
					// A virtual call with no arguments, so a Java subclass's override runs; the
					// empty finally has nothing to release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getSessionVersion, created on first request.
		/// </summary>
		static Delegate? cb_getSessionVersion_GetSessionVersion_I;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate wrapping n_GetSessionVersion, created once and reused afterwards.
		/// </summary>
		static Delegate GetGetSessionVersionHandler ()
		{
			if (cb_getSessionVersion_GetSessionVersion_I == null)
				cb_getSessionVersion_GetSessionVersion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSessionVersion);
			return cb_getSessionVersion_GetSessionVersion_I;
		}

		/// <summary>
		/// Java entry point that recovers the peer without taking over its reference and returns
		/// SessionVersion.
		/// </summary>
		static int n_GetSessionVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SessionCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SessionVersion;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SessionCipher']/method[@name='getSessionVersion' and count(parameter)=0]"
		public virtual unsafe int SessionVersion {
			[Register ("getSessionVersion", "()I", "GetGetSessionVersionHandler")]
			get {
				const string __id = "getSessionVersion.()I";
				try {
					// Virtual Java call to getSessionVersion, whose int result is returned
					// unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for the decrypt overload that takes a PreKeySignalMessage and a
		/// UsePqRatchet.
		/// </summary>
		static Delegate? cb_decrypt_Decrypt_Lorg_signal_libsignal_protocol_message_PreKeySignalMessage_Lorg_signal_libsignal_protocol_UsePqRatchet__arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_Lorg_signal_libsignal_protocol_message_PreKeySignalMessage_Lorg_signal_libsignal_protocol_UsePqRatchet_Handler ()
		{
			if (cb_decrypt_Decrypt_Lorg_signal_libsignal_protocol_message_PreKeySignalMessage_Lorg_signal_libsignal_protocol_UsePqRatchet__arrayB == null)
				cb_decrypt_Decrypt_Lorg_signal_libsignal_protocol_message_PreKeySignalMessage_Lorg_signal_libsignal_protocol_UsePqRatchet__arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Decrypt_Lorg_signal_libsignal_protocol_message_PreKeySignalMessage_Lorg_signal_libsignal_protocol_UsePqRatchet_);
			return cb_decrypt_Decrypt_Lorg_signal_libsignal_protocol_message_PreKeySignalMessage_Lorg_signal_libsignal_protocol_UsePqRatchet__arrayB;
		}

		/// <summary>
		/// Java entry point: wraps both argument handles as managed peers, calls Decrypt, and
		/// copies the managed result into a new Java byte array whose handle goes back to Java.
		/// </summary>
		static IntPtr n_Decrypt_Lorg_signal_libsignal_protocol_message_PreKeySignalMessage_Lorg_signal_libsignal_protocol_UsePqRatchet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ciphertext, IntPtr native_usePqRatchet)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SessionCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var ciphertext = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (native_ciphertext, JniHandleOwnership.DoNotTransfer)!;
			var usePqRatchet = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.UsePqRatchet> (native_usePqRatchet, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.NewArray (__this.Decrypt (ciphertext, usePqRatchet));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SessionCipher']/method[@name='decrypt' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.message.PreKeySignalMessage'] and parameter[2][@type='org.signal.libsignal.protocol.UsePqRatchet']]"
		[Register ("decrypt", "(Lorg/signal/libsignal/protocol/message/PreKeySignalMessage;Lorg/signal/libsignal/protocol/UsePqRatchet;)[B", "GetDecrypt_Lorg_signal_libsignal_protocol_message_PreKeySignalMessage_Lorg_signal_libsignal_protocol_UsePqRatchet_Handler")]
		public virtual unsafe byte[] Decrypt (global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage? ciphertext, global::Org.Signal.Libsignal.Protocol.UsePqRatchet? usePqRatchet)
		{
			// Both decrypt overloads share the Java name decrypt and differ only in this
			// signature, which selects the PreKeySignalMessage form.
			const string __id = "decrypt.(Lorg/signal/libsignal/protocol/message/PreKeySignalMessage;Lorg/signal/libsignal/protocol/UsePqRatchet;)[B";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((ciphertext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ciphertext).Handle);
				// A null usePqRatchet is passed to Java as a null reference.
				__args [1] = new JniArgumentValue ((usePqRatchet == null) ? IntPtr.Zero : ((global::Java.Lang.Object) usePqRatchet).Handle);
				// The call returns a local reference to a Java byte array; GetArray copies it into
				// a managed byte[] and, under TransferLocalRef, releases that reference, while a
				// null Java result comes back as null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Keeps both arguments reachable until the Java call has finished with their
				// handles.
				GC.KeepAlive (ciphertext);
				GC.KeepAlive (usePqRatchet);
			}
		}

		/// <summary>
		/// Cached callback delegate for the single-argument decrypt overload.
		/// </summary>
		static Delegate? cb_decrypt_Decrypt_Lorg_signal_libsignal_protocol_message_SignalMessage__arrayB;
#pragma warning disable 0169
		static Delegate GetDecrypt_Lorg_signal_libsignal_protocol_message_SignalMessage_Handler ()
		{
			if (cb_decrypt_Decrypt_Lorg_signal_libsignal_protocol_message_SignalMessage__arrayB == null)
				cb_decrypt_Decrypt_Lorg_signal_libsignal_protocol_message_SignalMessage__arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Decrypt_Lorg_signal_libsignal_protocol_message_SignalMessage_);
			return cb_decrypt_Decrypt_Lorg_signal_libsignal_protocol_message_SignalMessage__arrayB;
		}

		/// <summary>
		/// Java entry point that wraps the SignalMessage handle, calls Decrypt, and returns the
		/// plaintext as a new Java byte array.
		/// </summary>
		static IntPtr n_Decrypt_Lorg_signal_libsignal_protocol_message_SignalMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ciphertext)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SessionCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var ciphertext = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (native_ciphertext, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.NewArray (__this.Decrypt (ciphertext));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SessionCipher']/method[@name='decrypt' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.message.SignalMessage']]"
		[Register ("decrypt", "(Lorg/signal/libsignal/protocol/message/SignalMessage;)[B", "GetDecrypt_Lorg_signal_libsignal_protocol_message_SignalMessage_Handler")]
		public virtual unsafe byte[] Decrypt (global::Org.Signal.Libsignal.Protocol.Message.SignalMessage? ciphertext)
		{
			// Signature selecting the SignalMessage overload of decrypt.
			const string __id = "decrypt.(Lorg/signal/libsignal/protocol/message/SignalMessage;)[B";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((ciphertext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ciphertext).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned Java byte array into a managed array and releases the local
				// reference, as in the other overload.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (ciphertext);
			}
		}

		/// <summary>
		/// Cached callback delegate for encrypt with a byte array only.
		/// </summary>
		static Delegate? cb_encrypt_Encrypt_arrayB_Lorg_signal_libsignal_protocol_message_CiphertextMessage_;
#pragma warning disable 0169
		static Delegate GetEncrypt_arrayBHandler ()
		{
			if (cb_encrypt_Encrypt_arrayB_Lorg_signal_libsignal_protocol_message_CiphertextMessage_ == null)
				cb_encrypt_Encrypt_arrayB_Lorg_signal_libsignal_protocol_message_CiphertextMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Encrypt_arrayB);
			return cb_encrypt_Encrypt_arrayB_Lorg_signal_libsignal_protocol_message_CiphertextMessage_;
		}

		/// <summary>
		/// Java entry point for encrypt; the result's Java object is returned as a new local
		/// reference, or IntPtr.Zero when Encrypt returns null.
		/// </summary>
		static IntPtr n_Encrypt_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_paddedMessage)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SessionCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a managed byte[] with DoNotTransfer, because the array
			// still belongs to the Java caller.
			var paddedMessage = (byte[]?) JNIEnv.GetArray (native_paddedMessage, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Encrypt (paddedMessage));
			// Writes the managed bytes back into the Java array after Encrypt returns, so any
			// change made to paddedMessage reaches the Java caller.
			if (paddedMessage != null)
				JNIEnv.CopyArray (paddedMessage, native_paddedMessage);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SessionCipher']/method[@name='encrypt' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("encrypt", "([B)Lorg/signal/libsignal/protocol/message/CiphertextMessage;", "GetEncrypt_arrayBHandler")]
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.Message.ICiphertextMessage? Encrypt (byte[]? paddedMessage)
		{
			// Copies the managed bytes into a new Java byte array held as a local reference; a
			// null paddedMessage becomes a null reference.
			IntPtr native_paddedMessage = JNIEnv.NewArray (paddedMessage);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_paddedMessage);
				const string __id = "encrypt.([B)Lorg/signal/libsignal/protocol/message/CiphertextMessage;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java object as an ICiphertextMessage, with this wrapper
				// taking over the local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.ICiphertextMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// When a Java array was created, its contents are copied back into paddedMessage,
				// so changes made on the Java side appear in the caller's array, and the local
				// reference is then deleted.
				if (paddedMessage != null) {
					JNIEnv.CopyArray (native_paddedMessage, paddedMessage);
					JNIEnv.DeleteLocalRef (native_paddedMessage);
				}
				GC.KeepAlive (paddedMessage);
			}
		}

		/// <summary>
		/// Cached callback delegate for encrypt with a byte array and an Instant.
		/// </summary>
		static Delegate? cb_encrypt_Encrypt_arrayBLjava_time_Instant__Lorg_signal_libsignal_protocol_message_CiphertextMessage_;
#pragma warning disable 0169
		static Delegate GetEncrypt_arrayBLjava_time_Instant_Handler ()
		{
			if (cb_encrypt_Encrypt_arrayBLjava_time_Instant__Lorg_signal_libsignal_protocol_message_CiphertextMessage_ == null)
				cb_encrypt_Encrypt_arrayBLjava_time_Instant__Lorg_signal_libsignal_protocol_message_CiphertextMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Encrypt_arrayBLjava_time_Instant_);
			return cb_encrypt_Encrypt_arrayBLjava_time_Instant__Lorg_signal_libsignal_protocol_message_CiphertextMessage_;
		}

		/// <summary>
		/// Java entry point for the two-argument encrypt; it follows the same array round trip as
		/// the one-argument form.
		/// </summary>
		static IntPtr n_Encrypt_arrayBLjava_time_Instant_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paddedMessage, IntPtr native_now)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SessionCipher> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var paddedMessage = (byte[]?) JNIEnv.GetArray (native_paddedMessage, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// There is no null-forgiving operator here, so a null Instant from Java reaches
			// Encrypt as null.
			var now = global::Java.Lang.Object.GetObject<global::Java.Time.Instant> (native_now, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Encrypt (paddedMessage, now));
			// Copies the managed bytes back into the Java array after the call, as in the
			// one-argument entry point.
			if (paddedMessage != null)
				JNIEnv.CopyArray (paddedMessage, native_paddedMessage);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SessionCipher']/method[@name='encrypt' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='java.time.Instant']]"
		[Register ("encrypt", "([BLjava/time/Instant;)Lorg/signal/libsignal/protocol/message/CiphertextMessage;", "GetEncrypt_arrayBLjava_time_Instant_Handler")]
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.Message.ICiphertextMessage? Encrypt (byte[]? paddedMessage, global::Java.Time.Instant? now)
		{
			// Copies paddedMessage into a new Java array, or passes a null reference when it is
			// null.
			IntPtr native_paddedMessage = JNIEnv.NewArray (paddedMessage);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_paddedMessage);
				// A null now is sent to Java as a null reference rather than a default time.
				__args [1] = new JniArgumentValue ((now == null) ? IntPtr.Zero : ((global::Java.Lang.Object) now).Handle);
				const string __id = "encrypt.([BLjava/time/Instant;)Lorg/signal/libsignal/protocol/message/CiphertextMessage;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the Java result as an ICiphertextMessage and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.ICiphertextMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies the Java array back into paddedMessage and deletes the local reference,
				// only when a Java array was created.
				if (paddedMessage != null) {
					JNIEnv.CopyArray (native_paddedMessage, paddedMessage);
					JNIEnv.DeleteLocalRef (native_paddedMessage);
				}
				GC.KeepAlive (paddedMessage);
				GC.KeepAlive (now);
			}
		}

		/// <summary>
		/// Runs before any member is used, so _members is set before every lookup; the class name
		/// string must match the Register attribute on the class.
		/// </summary>
		static SessionCipher ()
		{
			_members = new XAPeerMembers ("org/signal/libsignal/protocol/SessionCipher", typeof (SessionCipher));
		}

		/// <summary>
		/// Hands _members to the base class so its helpers look up members on this Java class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle, read from _members, that the base class is given for this type.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, paired with ThresholdClass above.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
