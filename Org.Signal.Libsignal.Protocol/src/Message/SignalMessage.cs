/*
 * Wraps the Java SignalMessage class so managed code can build a message from serialized bytes or
 * a long value. It can then read the counter, version, sender ratchet key, type, body and
 * pq-ratchet bytes, serialize the message, check its MAC and release it. Each public member calls
 * the Java method through the shared peer table. Because the class is open and its members are
 * virtual, each also has a cached delegate, a handler getter named in its Register attribute and a
 * static n_ method; through these, a Java-side call reaches the managed member, including an
 * override in a managed subclass. Byte arrays cross the boundary by copying.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Message {


	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/message/SignalMessage", DoNotGenerateAcw=true)]
	public class SignalMessage : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner, global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner, global::Java.Interop.IJavaPeerable, ICiphertextMessage {
		/// <summary>
		/// Peer table for the Java class. All calls below resolve their JNI IDs through it using
		/// name-plus-signature strings.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/message/SignalMessage", typeof (SignalMessage));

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

		/// <summary>
		/// Used when wrapping an existing Java reference. The transfer value says whether this peer
		/// takes over that reference.
		/// </summary>
		protected SignalMessage (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/constructor[@name='SignalMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe SignalMessage (byte[] a0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer that already holds a Java handle must not construct a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The managed bytes are copied into a new Java byte array local reference; Java never
			// sees a0 itself.
			global::System.IntPtr native_a0 = global::Android.Runtime.JNIEnv.NewArray (a0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_a0);
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				// The new object's local reference becomes this peer's handle before the
				// constructor is finished.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				if (a0 != null) {
					// Copies the Java array back into a0, so any change the Java constructor made
					// to the bytes shows in the caller's array. The local reference is then freed.
					// With a null a0, both steps are skipped.
					global::Android.Runtime.JNIEnv.CopyArray (native_a0, a0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_a0);
				}
				// Keeps a0 reachable until the copying and the Java call are done.
				GC.KeepAlive (a0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/constructor[@name='SignalMessage' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe SignalMessage (long a0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Same create, adopt and finish order as the byte-array constructor. The long is
			// passed by value, so nothing needs copying back.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (a0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		/// <summary>
		/// Cache for the delegate that lets Java call getCounter on a managed object. It is built
		/// lazily on the first request.
		/// </summary>
		static Delegate? cb_getCounter_GetCounter_I;
#pragma warning disable 0169
		static Delegate GetGetCounterHandler ()
		{
			// The delegate is created once and reused for every later lookup of this handler.
			if (cb_getCounter_GetCounter_I == null)
				cb_getCounter_GetCounter_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCounter);
			return cb_getCounter_GetCounter_I;
		}

		static int n_GetCounter (nint jnienv, nint native__this)
		{
			// Finds the managed peer for the Java this without taking over the reference, which
			// stays with the caller. It then returns that peer's Counter, so a managed override
			// answers.
			global::Org.Signal.Libsignal.Protocol.Message.SignalMessage __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Counter;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='getCounter' and count(parameter)=0]"
		public virtual unsafe int Counter {
			[global::Android.Runtime.Register ("getCounter", "()I", "GetGetCounterHandler")]
			get {
				const string __id = "getCounter.()I";
				// Virtual JNI call. The result is the int returned by the Java getCounter.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Same lazy delegate cache as the counter handler, for getMessageVersion.
		/// </summary>
		static Delegate? cb_getMessageVersion_GetMessageVersion_I;
#pragma warning disable 0169
		static Delegate GetGetMessageVersionHandler ()
		{
			if (cb_getMessageVersion_GetMessageVersion_I == null)
				cb_getMessageVersion_GetMessageVersion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMessageVersion);
			return cb_getMessageVersion_GetMessageVersion_I;
		}

		static int n_GetMessageVersion (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.Message.SignalMessage __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java-to-managed path for getMessageVersion. The int from the managed property is
			// returned as is.
			return __this.MessageVersion;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='getMessageVersion' and count(parameter)=0]"
		public virtual unsafe int MessageVersion {
			[global::Android.Runtime.Register ("getMessageVersion", "()I", "GetGetMessageVersionHandler")]
			get {
				const string __id = "getMessageVersion.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to getSenderRatchetKey.
		/// </summary>
		static Delegate? cb_getSenderRatchetKey_GetSenderRatchetKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_;
#pragma warning disable 0169
		static Delegate GetGetSenderRatchetKeyHandler ()
		{
			if (cb_getSenderRatchetKey_GetSenderRatchetKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_ == null)
				cb_getSenderRatchetKey_GetSenderRatchetKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSenderRatchetKey);
			return cb_getSenderRatchetKey_GetSenderRatchetKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_;
		}

		static IntPtr n_GetSenderRatchetKey (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.Message.SignalMessage __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed key is turned into a new JNI local reference, which is what Java
			// receives from this call.
			return JNIEnv.ToLocalJniHandle (__this.SenderRatchetKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='getSenderRatchetKey' and count(parameter)=0]"
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey SenderRatchetKey {
			[global::Android.Runtime.Register ("getSenderRatchetKey", "()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;", "GetGetSenderRatchetKeyHandler")]
			get {
				const string __id = "getSenderRatchetKey.()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;";
				// The returned local reference is owned by the wrapper that GetObject produces.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getType calls made from Java.
		/// </summary>
		static Delegate? cb_getType_GetType_I;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType_GetType_I == null)
				cb_getType_GetType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType_GetType_I;
		}

		static int n_GetType (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.Message.SignalMessage __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java calls to getType land here and are answered by the managed Type property.
			return __this.Type;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe int Type {
			[global::Android.Runtime.Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Delegate cache for getBody calls coming from Java.
		/// </summary>
		static Delegate? cb_getBody_GetBody_arrayB;
#pragma warning disable 0169
		static Delegate GetGetBodyHandler ()
		{
			if (cb_getBody_GetBody_arrayB == null)
				cb_getBody_GetBody_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBody);
			return cb_getBody_GetBody_arrayB;
		}

		static IntPtr n_GetBody (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.Message.SignalMessage __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is copied into a new Java byte array, which Java receives as a
			// local reference.
			return JNIEnv.NewArray (__this.GetBody ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='getBody' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getBody", "()[B", "GetGetBodyHandler")]
		public virtual unsafe byte[] GetBody ()
		{
			const string __id = "getBody.()[B";
			// Copies the Java byte array from getBody into a new managed array and releases the
			// local reference. Later changes to that managed array do not reach Java.
			return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for getPqRatchet calls coming from Java.
		/// </summary>
		static Delegate? cb_getPqRatchet_GetPqRatchet_arrayB;
#pragma warning disable 0169
		static Delegate GetGetPqRatchetHandler ()
		{
			if (cb_getPqRatchet_GetPqRatchet_arrayB == null)
				cb_getPqRatchet_GetPqRatchet_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPqRatchet);
			return cb_getPqRatchet_GetPqRatchet_arrayB;
		}

		static IntPtr n_GetPqRatchet (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.Message.SignalMessage __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Like the body handler, this copies the managed bytes into a fresh Java array for the
			// caller.
			return JNIEnv.NewArray (__this.GetPqRatchet ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='getPqRatchet' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPqRatchet", "()[B", "GetGetPqRatchetHandler")]
		public virtual unsafe byte[] GetPqRatchet ()
		{
			const string __id = "getPqRatchet.()[B";
			// Copy of the Java pq-ratchet bytes, built the same way as in GetBody.
			return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='isLegacy' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("isLegacy", "([B)Z", "")]
		public static unsafe bool IsLegacy (byte[] a0)
		{
			// The bytes are copied into a Java array for the static isLegacy call and copied back
			// into a0 afterwards, as in the byte-array constructor.
			global::System.IntPtr native_a0 = global::Android.Runtime.JNIEnv.NewArray (a0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_a0);
				const string __id = "isLegacy.([B)Z";
				// Static call, so no instance or virtual dispatch is involved. The Java boolean is
				// returned unchanged.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				if (a0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_a0, a0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_a0);
				}
				GC.KeepAlive (a0);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls to release(long).
		/// </summary>
		static Delegate? cb_release_Release_J_V;
#pragma warning disable 0169
		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_Release_J_V == null)
				cb_release_Release_J_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Release_J);
			return cb_release_Release_J_V;
		}

		static void n_Release_J (nint jnienv, nint native__this, long nativeHandle)
		{
			global::Org.Signal.Libsignal.Protocol.Message.SignalMessage __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Lets a Java-side call to release reach the managed Release, passing the long handle
			// through untouched.
			__this.Release (nativeHandle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("release", "(J)V", "GetRelease_JHandler")]
		protected override unsafe void Release (long a0)
		{
			const string __id = "release.(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (a0);
			// Virtual JNI call to release(long), with the long handle as its only argument.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls to serialize.
		/// </summary>
		static Delegate? cb_serialize_Serialize_arrayB;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize_Serialize_arrayB == null)
				cb_serialize_Serialize_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Serialize);
			return cb_serialize_Serialize_arrayB;
		}

		static IntPtr n_Serialize (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.Message.SignalMessage __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Serialized bytes from the managed Serialize go back to Java as a new byte array.
			return JNIEnv.NewArray (__this.Serialize ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='serialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("serialize", "()[B", "GetSerializeHandler")]
		public virtual unsafe byte[] Serialize ()
		{
			const string __id = "serialize.()[B";
			// Copy of the Java serialize() result as a managed byte array. The local reference is
			// released after copying.
			return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Delegate cache for Java calls to verifyMac with two identity keys and a MAC key.
		/// </summary>
		static Delegate? cb_verifyMac_VerifyMac_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_Ljavax_crypto_spec_SecretKeySpec__V;
#pragma warning disable 0169
		static Delegate GetVerifyMac_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_Ljavax_crypto_spec_SecretKeySpec_Handler ()
		{
			if (cb_verifyMac_VerifyMac_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_Ljavax_crypto_spec_SecretKeySpec__V == null)
				cb_verifyMac_VerifyMac_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_Ljavax_crypto_spec_SecretKeySpec__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_VerifyMac_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_Ljavax_crypto_spec_SecretKeySpec_);
			return cb_verifyMac_VerifyMac_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_Ljavax_crypto_spec_SecretKeySpec__V;
		}

		static void n_VerifyMac_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_Ljavax_crypto_spec_SecretKeySpec_ (nint jnienv, nint native__this, nint native_senderIdentityKey, nint native_receiverIdentityKey, nint native_macKey)
		{
			global::Org.Signal.Libsignal.Protocol.Message.SignalMessage __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each argument is wrapped without taking over its reference, since the three
			// references belong to the Java caller.
			var senderIdentityKey = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (native_senderIdentityKey, JniHandleOwnership.DoNotTransfer);
			var receiverIdentityKey = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (native_receiverIdentityKey, JniHandleOwnership.DoNotTransfer);
			var macKey = global::Java.Lang.Object.GetObject<global::Javax.Crypto.Spec.SecretKeySpec> (native_macKey, JniHandleOwnership.DoNotTransfer);
			// VerifyMac returns nothing, so this handler returns nothing to Java.
			__this.VerifyMac (senderIdentityKey, receiverIdentityKey, macKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='SignalMessage']/method[@name='verifyMac' and count(parameter)=3 and parameter[1][@type='org.signal.libsignal.protocol.IdentityKey'] and parameter[2][@type='org.signal.libsignal.protocol.IdentityKey'] and parameter[3][@type='javax.crypto.spec.SecretKeySpec']]"
		[global::Android.Runtime.Register ("verifyMac", "(Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/IdentityKey;Ljavax/crypto/spec/SecretKeySpec;)V", "GetVerifyMac_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_Ljavax_crypto_spec_SecretKeySpec_Handler")]
		public virtual unsafe void VerifyMac (global::Org.Signal.Libsignal.Protocol.IdentityKey? a0, global::Org.Signal.Libsignal.Protocol.IdentityKey? a1, global::Javax.Crypto.Spec.SecretKeySpec? a2)
		{
			const string __id = "verifyMac.(Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/IdentityKey;Ljavax/crypto/spec/SecretKeySpec;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Null keys become null Java references; this wrapper does not check for them.
				__args [0] = new JniArgumentValue (a0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) a0).Handle);
				__args [1] = new JniArgumentValue (a1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) a1).Handle);
				__args [2] = new JniArgumentValue (a2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) a2).Handle);
				// Virtual call with the three handles in order: sender identity key, receiver
				// identity key, MAC key.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers stay reachable until the Java call has returned, since only
				// their raw handles were passed.
				GC.KeepAlive (a0);
				GC.KeepAlive (a1);
				GC.KeepAlive (a2);
			}
		}

	}
}
