/*
 * Wraps a Java object of class org/signal/libsignal/protocol/message/PreKeySignalMessage so
 * managed code can build one and read its fields through JNI. Each managed property or method
 * looks up the Java method by a "name.signature" string in the shared _members table and calls it
 * on the wrapped Java reference, then turns the returned JNI reference or primitive into a managed
 * value. The static n_* callbacks run in the other direction: Java calls them, and each one finds
 * the managed peer and reads the matching property. Each callback's delegate is built lazily by a
 * Get*Handler method, which is the method the Register attribute names. A new instance gets its
 * Java peer only through one of the two public constructors, and every later call goes through
 * that handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Message {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/message/PreKeySignalMessage", DoNotGenerateAcw=true)]
	public class PreKeySignalMessage : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner, global::Org.Signal.Libsignal.Protocol.Message.ICiphertextMessage {
		/// <summary>
		/// Shared JNI lookup table for this Java class: every method id string below is resolved
		/// against it, and it caches method IDs so repeated calls skip the lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/message/PreKeySignalMessage", typeof (PreKeySignalMessage));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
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
			// Managed type paired with ThresholdClass, so the runtime can tell this exact type
			// apart from a managed subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// ownership of the reference or only borrows it.
		/// </summary>
		protected PreKeySignalMessage (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/constructor[@name='PreKeySignalMessage' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe PreKeySignalMessage (byte[] p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java peer is already attached, for example when Java
			// itself activated this object, so creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;
			// Copies the managed bytes into a new Java byte[] local reference, which the finally
			// block releases.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Passing GetType(), the runtime managed type, lets the interop layer call the
				// Java constructor directly for this class or take another path for a managed
				// subclass; "([B)V" selects the Java constructor that takes a byte array.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", GetType (), __args);
				// Takes ownership of the new local reference, so the wrapper holds the only
				// reference and the local one is not leaked.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction only after SetHandle, because the interop layer needs the
				// handle already attached to this object.
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// Copies the Java array back into p0 so any change Java made to the bytes shows up
				// in the caller's array, then frees the local reference; with a null p0 there is
				// nothing to copy or free.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Keeps p0 reachable until the copy-back is done, so it cannot be collected during
				// the native calls above.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/constructor[@name='PreKeySignalMessage' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe PreKeySignalMessage (long p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the byte[] constructor when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The long goes to Java unchanged as a JNI jlong; the "(J)V" signature selects the
			// Java constructor that takes one long.
			__args [0] = new JniArgumentValue (p0);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		/// <summary>
		/// Caches the delegate Java calls for getBaseKey; it stays null until the handler is first
		/// requested.
		/// </summary>
		static Delegate cb_getBaseKey_GetBaseKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on BaseKey; it builds the wrapping
		/// delegate once and returns the cached copy on later calls.
		/// </summary>
		static Delegate GetGetBaseKeyHandler ()
		{
			if (cb_getBaseKey_GetBaseKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_ == null)
				cb_getBaseKey_GetBaseKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaseKey);
			return cb_getBaseKey_GetBaseKey_Lorg_signal_libsignal_protocol_ecc_ECPublicKey_;
		}

		static IntPtr n_GetBaseKey (IntPtr jnienv, IntPtr native__this)
		{
			// Java owns native__this, so the lookup uses DoNotTransfer; the managed result is
			// handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BaseKey);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey? BaseKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='getBaseKey'][not(@synthetic)]"
			[global::Android.Runtime.Register ("getBaseKey", "()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;", "GetGetBaseKeyHandler")]
			get {
				const string __id = "getBaseKey.()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;";
				// Virtual dispatch, so a Java subclass that overrides getBaseKey is honoured; a
				// null argument pointer means the method takes no parameters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over and release the returned local
				// reference; a null Java result comes back as null, which is why the property is
				// nullable.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getIdentityKey_GetIdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_;
#pragma warning disable 0169
		static Delegate GetGetIdentityKeyHandler ()
		{
			if (cb_getIdentityKey_GetIdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_ == null)
				cb_getIdentityKey_GetIdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentityKey);
			return cb_getIdentityKey_GetIdentityKey_Lorg_signal_libsignal_protocol_IdentityKey_;
		}

		static IntPtr n_GetIdentityKey (IntPtr jnienv, IntPtr native__this)
		{
			// Same callback pattern as n_GetBaseKey, reading IdentityKey instead.
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IdentityKey);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Signal.Libsignal.Protocol.IdentityKey? IdentityKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='getIdentityKey'][not(@synthetic)]"
			[global::Android.Runtime.Register ("getIdentityKey", "()Lorg/signal/libsignal/protocol/IdentityKey;", "GetGetIdentityKeyHandler")]
			get {
				const string __id = "getIdentityKey.()Lorg/signal/libsignal/protocol/IdentityKey;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// As with BaseKey, a null Java return becomes null and a non-null one becomes a
				// managed IdentityKey that owns the reference.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getMessageVersion_GetMessageVersion_I;
#pragma warning disable 0169
		static Delegate GetGetMessageVersionHandler ()
		{
			if (cb_getMessageVersion_GetMessageVersion_I == null)
				cb_getMessageVersion_GetMessageVersion_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMessageVersion);
			return cb_getMessageVersion_GetMessageVersion_I;
		}

		static int n_GetMessageVersion (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MessageVersion;
		}
#pragma warning restore 0169

		public virtual unsafe int MessageVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='getMessageVersion'][not(@synthetic)]"
			[global::Android.Runtime.Register ("getMessageVersion", "()I", "GetGetMessageVersionHandler")]
			get {
				const string __id = "getMessageVersion.()I";
				// Primitive int results come back directly, with no reference to convert or free.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getPreKeyId_GetPreKeyId_Ljava_util_Optional_;
#pragma warning disable 0169
		static Delegate GetGetPreKeyIdHandler ()
		{
			if (cb_getPreKeyId_GetPreKeyId_Ljava_util_Optional_ == null)
				cb_getPreKeyId_GetPreKeyId_Ljava_util_Optional_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPreKeyId);
			return cb_getPreKeyId_GetPreKeyId_Ljava_util_Optional_;
		}

		static IntPtr n_GetPreKeyId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PreKeyId);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java Optional is returned as is, not unwrapped, so callers must check whether it
		/// holds a value before reading the pre-key id.
		/// </summary>
		public virtual unsafe global::Java.Util.Optional? PreKeyId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='getPreKeyId'][not(@synthetic)]"
			[global::Android.Runtime.Register ("getPreKeyId", "()Ljava/util/Optional;", "GetGetPreKeyIdHandler")]
			get {
				const string __id = "getPreKeyId.()Ljava/util/Optional;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Optional reference with ownership transferred, the same way
				// as the other object-returning properties.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Optional> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getRegistrationId_GetRegistrationId_I;
#pragma warning disable 0169
		static Delegate GetGetRegistrationIdHandler ()
		{
			if (cb_getRegistrationId_GetRegistrationId_I == null)
				cb_getRegistrationId_GetRegistrationId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRegistrationId);
			return cb_getRegistrationId_GetRegistrationId_I;
		}

		static int n_GetRegistrationId (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).RegistrationId;
		}
#pragma warning restore 0169

		public virtual unsafe int RegistrationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='getRegistrationId'][not(@synthetic)]"
			[global::Android.Runtime.Register ("getRegistrationId", "()I", "GetGetRegistrationIdHandler")]
			get {
				const string __id = "getRegistrationId.()I";
				// Plain int call like MessageVersion; the value is not checked or mapped on the
				// managed side.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getSignedPreKeyId_GetSignedPreKeyId_I;
#pragma warning disable 0169
		static Delegate GetGetSignedPreKeyIdHandler ()
		{
			if (cb_getSignedPreKeyId_GetSignedPreKeyId_I == null)
				cb_getSignedPreKeyId_GetSignedPreKeyId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSignedPreKeyId);
			return cb_getSignedPreKeyId_GetSignedPreKeyId_I;
		}

		static int n_GetSignedPreKeyId (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SignedPreKeyId;
		}
#pragma warning restore 0169

		public virtual unsafe int SignedPreKeyId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='getSignedPreKeyId'][not(@synthetic)]"
			[global::Android.Runtime.Register ("getSignedPreKeyId", "()I", "GetGetSignedPreKeyIdHandler")]
			get {
				const string __id = "getSignedPreKeyId.()I";
				// Returned unchanged from Java; unlike PreKeyId it is a bare int, with no Optional
				// around it.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getType_GetType_I;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType_GetType_I == null)
				cb_getType_GetType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType_GetType_I;
		}

		/// <summary>
		/// Static callback for Java's getType(); it does not hide or call System.Object.GetType,
		/// which the constructors use to read the runtime type.
		/// </summary>
		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Type;
		}
#pragma warning restore 0169

		public virtual unsafe int Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='getType'][not(@synthetic)]"
			[global::Android.Runtime.Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()I";
				// Returns Java's getType() value unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getWhisperMessage_GetWhisperMessage_Lorg_signal_libsignal_protocol_message_SignalMessage_;
#pragma warning disable 0169
		static Delegate GetGetWhisperMessageHandler ()
		{
			if (cb_getWhisperMessage_GetWhisperMessage_Lorg_signal_libsignal_protocol_message_SignalMessage_ == null)
				cb_getWhisperMessage_GetWhisperMessage_Lorg_signal_libsignal_protocol_message_SignalMessage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWhisperMessage);
			return cb_getWhisperMessage_GetWhisperMessage_Lorg_signal_libsignal_protocol_message_SignalMessage_;
		}

		static IntPtr n_GetWhisperMessage (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WhisperMessage);
		}
#pragma warning restore 0169

		public virtual unsafe global::Org.Signal.Libsignal.Protocol.Message.SignalMessage? WhisperMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='getWhisperMessage'][not(@synthetic)]"
			[global::Android.Runtime.Register ("getWhisperMessage", "()Lorg/signal/libsignal/protocol/message/SignalMessage;", "GetGetWhisperMessageHandler")]
			get {
				const string __id = "getWhisperMessage.()Lorg/signal/libsignal/protocol/message/SignalMessage;";
				// Returns the SignalMessage carried inside this message as a separate wrapper that
				// owns its own reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.SignalMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to release(long), built on first request like the other
		/// handlers.
		/// </summary>
		static Delegate cb_release_Release_J_V;
#pragma warning disable 0169
		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_Release_J_V == null)
				cb_release_Release_J_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Release_J);
			return cb_release_Release_J_V;
		}

		static void n_Release_J (IntPtr jnienv, IntPtr native__this, long nativeHandle)
		{
			// Lets Java-side calls to release reach a managed override of Release with the same
			// handle value.
			global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Release (nativeHandle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("release", "(J)V", "GetRelease_JHandler")]
		protected override unsafe void Release (long p0)
		{
			// Packs the single long argument for the "(J)V" call; the buffer lives on the stack
			// and does not outlast this method.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Forwards the handle to the Java release method on this object; this method adds no
			// managed bookkeeping of its own.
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
			// Converts the managed byte array from Serialize into a new Java byte[] and returns
			// that reference to Java.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.PreKeySignalMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Serialize ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/class[@name='PreKeySignalMessage']/method[@name='serialize'][not(@synthetic)]"
		[global::Android.Runtime.Register ("serialize", "()[B", "GetSerializeHandler")]
		public virtual unsafe byte[] Serialize ()
		{
			const string __id = "serialize.()[B";
			// Virtual object call whose result is a Java byte[] reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the Java array into a new managed byte[] and releases the local reference, so
			// the caller gets an independent copy.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
	}
}
