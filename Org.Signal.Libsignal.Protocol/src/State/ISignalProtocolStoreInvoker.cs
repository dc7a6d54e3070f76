/*
 * Lets C# code call a Java object that implements SignalProtocolStore through the
 * ISignalProtocolStore interface, and lets Java call back into managed implementations of that
 * interface. Each public member copies its arguments into a stack array of JniArgumentValue. It
 * then looks up the Java method by name and JNI signature on the JniPeerMembers set of the Java
 * interface that declares it, invokes it, and wraps the result. Each static n_ method runs the
 * other way: it finds the managed store behind the Java this handle, wraps the incoming references
 * without owning them, calls through the C# interface and returns a new local reference. The
 * Get...Handler methods create each callback delegate on first request and cache it in a static
 * field that every instance shares.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.State {

	/// <summary>
	/// Binds this class to the Java interface name given here. DoNotGenerateAcw=true stops the
	/// build from emitting an Android Callable Wrapper Java class for it, because it only wraps
	/// Java objects that already exist and never has to be created from Java.
	/// </summary>
	[Register ("org/signal/libsignal/protocol/state/SignalProtocolStore", DoNotGenerateAcw=true)]
	internal class ISignalProtocolStoreInvoker : Java.Lang.Object, global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore {
		/// <summary>
		/// One member set for each Java interface whose methods this store exposes. A JNI method ID
		/// has to be looked up on the interface that declares it, so the SenderKeyStore methods go
		/// through this set and not through the SignalProtocolStore one. All seven sets are static,
		/// so they are built once and shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/groups/state/SenderKeyStore", typeof (global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStoreInvoker));
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_IdentityKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/IdentityKeyStore", typeof (global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStoreInvoker));
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_KyberPreKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/KyberPreKeyStore", typeof (global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStoreInvoker));
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_PreKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/PreKeyStore", typeof (global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStoreInvoker));
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_SessionStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/SessionStore", typeof (global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStoreInvoker));
		/// <summary>
		/// The set for SignalProtocolStore itself. It supplies type identity (JniPeerMembers,
		/// ThresholdClass, ThresholdType, java_class_ref), and no method call in this class goes
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_SignalProtocolStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/SignalProtocolStore", typeof (global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStoreInvoker));
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_SignedPreKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/SignedPreKeyStore", typeof (global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStoreInvoker));

		/// <summary>
		/// Handle of the Java class reference for SignalProtocolStore, taken from the same member
		/// set that ThresholdClass uses.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_org_signal_libsignal_protocol_state_SignalProtocolStore.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the SignalProtocolStore member set, so the base
		/// machinery resolves this object's own members against that Java interface.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members_org_signal_libsignal_protocol_state_SignalProtocolStore;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the Java class handle of SignalProtocolStore as this
		/// wrapper's threshold class. It matches java_class_ref above.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members_org_signal_libsignal_protocol_state_SignalProtocolStore.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Paired with ThresholdClass: the managed type that the same member set records for
		/// SignalProtocolStore.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members_org_signal_libsignal_protocol_state_SignalProtocolStore.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java reference that already exists. transfer tells the base constructor whether
		/// to take over the given reference or leave it with the caller. A caller that passes a
		/// local reference with TransferLocalRef must therefore not delete it afterwards.
		/// </summary>
		public ISignalProtocolStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Cached delegate for the loadSenderKey callback. It stays null until the handler below
		/// first runs and is then reused for every later request.
		/// </summary>
		static Delegate? cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID__Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on the first call only, through
		/// JNINativeWrapper.CreateDelegate. The cast fixes the native shape: in _JniMarshal_PPLL_L
		/// the two P stand for the JNI env and this pointers, each L for an object reference, and
		/// the part after the underscore for the return. That matches n_LoadSenderKey, which takes
		/// (IntPtr, IntPtr, IntPtr, IntPtr) and returns IntPtr.
		/// </summary>
		static Delegate GetLoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Handler ()
		{
			if (cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID__Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ is null)
				cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID__Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_);
			return cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID__Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_;
		}

		/// <summary>
		/// Runs when Java calls loadSenderKey on an object whose implementation is managed. Every
		/// handle is wrapped with DoNotTransfer because the references still belong to the Java
		/// caller's JNI frame. The result goes through JNIEnv.ToLocalJniHandle, which makes a fresh
		/// local reference that is handed back to Java as the return value.
		/// </summary>
		static IntPtr n_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Recovers the managed ISignalProtocolStore already tied to the Java this handle, so
			// the call reaches the same managed instance that Java holds.
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Casts to ISenderKeyStore, the interface that declares LoadSenderKey, before calling
			// it.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Org.Signal.Libsignal.Protocol.Groups.State.ISenderKeyStore) __this).LoadSenderKey (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls loadSenderKey on the wrapped Java object with an address and a UUID, and returns
		/// the SenderKeyRecord that Java produces.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord LoadSenderKey (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Java.Util.UUID p1)
		{
			// __id is the Java method name, a dot, then the JNI signature. Here the two L...;
			// entries in the parentheses are the parameter types, and the L...SenderKeyRecord;
			// after them is the return type. A mismatch with the Java declaration fails only at
			// run time, when the method ID is looked up.
			const string __id = "loadSenderKey.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;)Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;";
			try {
				// stackalloc puts the argument array on the stack, which is why the method is
				// marked unsafe. Its length must equal the number of parameters in __id, here two.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is sent as IntPtr.Zero, which Java receives as null. Otherwise
				// the wrapper's existing handle is passed as is, with no new reference created.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// InvokeAbstractObjectMethod makes a virtual call through the SenderKeyStore set,
				// so the Java object's own implementation of the interface method runs.
				var __rm = _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the new wrapper, which
				// then owns and releases it, so __rm must not be deleted separately. The ! only
				// silences the nullable warning and adds no check.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only the raw handles of p0 and p1 were copied into __args. KeepAlive keeps the
				// managed wrappers reachable until the Java call has returned, so the GC cannot
				// collect them and release those handles while Java is still using them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the storeSenderKey callback, created once and shared by all
		/// instances.
		/// </summary>
		static Delegate? cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord__V;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLL_V means env and this, three object references (address, UUID, record)
		/// and a void return.
		/// </summary>
		static Delegate GetStoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_Handler ()
		{
			if (cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord__V is null)
				cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_);
			return cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord__V;
		}

		/// <summary>
		/// Void callback: the three incoming handles are wrapped without ownership and passed to
		/// the managed store, and nothing is sent back.
		/// </summary>
		static void n_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.UUID p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The record is wrapped like the address and UUID. The Java caller keeps ownership of
			// every reference it passed.
			global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord p2 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			((global::Org.Signal.Libsignal.Protocol.Groups.State.ISenderKeyStore) __this).StoreSenderKey (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same marshalling as LoadSenderKey plus a third reference argument. The trailing V in
		/// __id marks the void return, so the call goes through InvokeAbstractVoidMethod and no
		/// result is wrapped.
		/// </summary>
		public unsafe void StoreSenderKey (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Java.Util.UUID p1, global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord p2)
		{
			const string __id = "storeSenderKey.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members_org_signal_libsignal_protocol_groups_state_SenderKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers are held until the call ends, because __args carries only
				// their raw handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for the getIdentityKeyPair callback.
		/// </summary>
		static Delegate? cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_L takes only env and this and returns an object reference, because
		/// getIdentityKeyPair has no parameters.
		/// </summary>
		static Delegate GetGetIdentityKeyPairHandler ()
		{
			if (cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_ is null)
				cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentityKeyPair);
			return cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_;
		}

		/// <summary>
		/// Java's getter getIdentityKeyPair maps to the C# property IdentityKeyPair, so this
		/// callback reads the property instead of calling a method.
		/// </summary>
		static IntPtr n_GetIdentityKeyPair (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore) __this).IdentityKeyPair);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Property form of getIdentityKeyPair(). Each read crosses into Java and returns a wrapper
		/// for the newly returned reference.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.IdentityKeyPair IdentityKeyPair {
			get {
				const string __id = "getIdentityKeyPair.()Lorg/signal/libsignal/protocol/IdentityKeyPair;";
				// null is passed as the argument pointer because the signature () has no
				// parameters to send.
				var __rm = _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for the getLocalRegistrationId callback.
		/// </summary>
		static Delegate? cb_getLocalRegistrationId_GetLocalRegistrationId_I;
#pragma warning disable 0169
		static Delegate GetGetLocalRegistrationIdHandler ()
		{
			if (cb_getLocalRegistrationId_GetLocalRegistrationId_I is null)
				cb_getLocalRegistrationId_GetLocalRegistrationId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLocalRegistrationId);
			return cb_getLocalRegistrationId_GetLocalRegistrationId_I;
		}

		/// <summary>
		/// A Java int passes through JNI by value, so the property value is returned directly with
		/// no reference conversion.
		/// </summary>
		static int n_GetLocalRegistrationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return ((global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore) __this).LocalRegistrationId;
		}
#pragma warning restore 0169

		/// <summary>
		/// InvokeAbstractInt32Method returns the Java int as a C# int, so there is no wrapper to
		/// build and nothing to keep alive.
		/// </summary>
		public unsafe int LocalRegistrationId {
			get {
				const string __id = "getLocalRegistrationId.()I";
				return _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the getIdentity callback.
		/// </summary>
		static Delegate? cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_L means env, this and one address reference in, one IdentityKey
		/// reference out.
		/// </summary>
		static Delegate GetGetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_ is null)
				cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_;
		}

		/// <summary>
		/// Wraps the address, asks the managed IIdentityKeyStore for its identity key, and returns
		/// that key to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore) __this).GetIdentity (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java store for the IdentityKey kept for address p0. The wrapper for the result
		/// owns the returned local reference.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.IdentityKey GetIdentity (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0)
		{
			const string __id = "getIdentity.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/IdentityKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// p0 stays reachable until getIdentity has returned on the Java side.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the isTrustedIdentity callback.
		/// </summary>
		static Delegate? cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLL_Z means three object references (address, key, direction) in and a
		/// boolean out.
		/// </summary>
		static Delegate GetIsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_Handler ()
		{
			if (cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z is null)
				cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_);
			return cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z;
		}

		/// <summary>
		/// The Direction argument arrives as a Java object reference and is wrapped like any other
		/// object. It is not converted to a number.
		/// </summary>
		static bool n_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction p2 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// Calls through IIdentityKeyStore. The bool goes back to Java by value, so no
			// reference is created.
			bool __ret = ((global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore) __this).IsTrustedIdentity (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The trailing Z in __id marks a boolean return, which InvokeAbstractBooleanMethod reads.
		/// Direction is passed by its handle like the other objects, so a null Direction reaches
		/// Java as null.
		/// </summary>
		public unsafe bool IsTrustedIdentity (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Org.Signal.Libsignal.Protocol.IdentityKey p1, global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction p2)
		{
			// The $ in IdentityKeyStore$Direction is JNI's separator for a nested Java class.
			const string __id = "isTrustedIdentity.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				return _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cached delegate for the saveIdentity callback.
		/// </summary>
		static Delegate? cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_;
#pragma warning disable 0169
		/// <summary>
		/// saveIdentity takes two references and returns one, so it shares the _JniMarshal_PPLL_L
		/// shape with loadSenderKey even though the Java methods differ.
		/// </summary>
		static Delegate GetSaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Handler ()
		{
			if (cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_ is null)
				cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_);
			return cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_;
		}

		/// <summary>
		/// Wraps the address and key, calls SaveIdentity on the managed store, and returns its
		/// IdentityChange to Java as a new local reference.
		/// </summary>
		static IntPtr n_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore) __this).SaveIdentity (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Stores the identity key p1 for address p0 on the Java side. It returns the
		/// IdentityChange object Java produces, which is the nested type
		/// IdentityKeyStore$IdentityChange named in __id.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange SaveIdentity (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Org.Signal.Libsignal.Protocol.IdentityKey p1)
		{
			const string __id = "saveIdentity.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;)Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The IdentityChange wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the containsKyberPreKey callback.
		/// </summary>
		static Delegate? cb_containsKyberPreKey_ContainsKyberPreKey_I_Z;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_Z means env and this, one int id and a boolean result.
		/// </summary>
		static Delegate GetContainsKyberPreKey_IHandler ()
		{
			if (cb_containsKyberPreKey_ContainsKyberPreKey_I_Z is null)
				cb_containsKyberPreKey_ContainsKyberPreKey_I_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ContainsKyberPreKey_I);
			return cb_containsKyberPreKey_ContainsKyberPreKey_I_Z;
		}

		/// <summary>
		/// The int id arrives by value, so only this needs wrapping before the call goes to
		/// IKyberPreKeyStore.
		/// </summary>
		static bool n_ContainsKyberPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return ((global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore) __this).ContainsKyberPreKey (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Only an int is passed, so there is no try/finally. No managed wrapper needs KeepAlive
		/// and no local reference is created.
		/// </summary>
		public unsafe bool ContainsKyberPreKey (int p0)
		{
			const string __id = "containsKyberPreKey.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is copied into the slot directly. For example, id 7 reaches Java as the jint
			// 7.
			__args [0] = new JniArgumentValue (p0);
			return _members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the loadKyberPreKey callback.
		/// </summary>
		static Delegate? cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_L means an int id in and a record reference out.
		/// </summary>
		static Delegate GetLoadKyberPreKey_IHandler ()
		{
			if (cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_ is null)
				cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_LoadKyberPreKey_I);
			return cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_;
		}

		/// <summary>
		/// Loads the record for id p0 from the managed store and returns it to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_LoadKyberPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore) __this).LoadKyberPreKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Loads the Kyber pre-key record for id p0 from the Java store through the
		/// KyberPreKeyStore set. The wrapper takes ownership of the returned reference.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord LoadKyberPreKey (int p0)
		{
			const string __id = "loadKyberPreKey.(I)Lorg/signal/libsignal/protocol/state/KyberPreKeyRecord;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the loadKyberPreKeys callback.
		/// </summary>
		static Delegate? cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetLoadKyberPreKeysHandler ()
		{
			if (cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_ is null)
				cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_LoadKyberPreKeys);
			return cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_;
		}

		/// <summary>
		/// Calls LoadKyberPreKeys on the ISignalProtocolStore reference directly, with no cast to a
		/// declaring interface. JavaList&lt;T&gt;.ToLocalJniHandle converts the managed IList it
		/// returns into a java.util.List local reference for the Java caller.
		/// </summary>
		static IntPtr n_LoadKyberPreKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JavaList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord>.ToLocalJniHandle (__this.LoadKyberPreKeys ());
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature names only a raw java.util.List, so the element type comes from the
		/// managed type argument. FromJniHandle wraps the result as a JavaList of KyberPreKeyRecord
		/// that owns the local reference.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> LoadKyberPreKeys ()
		{
			const string __id = "loadKyberPreKeys.()Ljava/util/List;";
			var __rm = _members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the markKyberPreKeyUsed callback.
		/// </summary>
		static Delegate? cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_V means an int id in and nothing out.
		/// </summary>
		static Delegate GetMarkKyberPreKeyUsed_IHandler ()
		{
			if (cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V is null)
				cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkKyberPreKeyUsed_I);
			return cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V;
		}

		/// <summary>
		/// Forwards the id to the managed IKyberPreKeyStore. There is no result to convert.
		/// </summary>
		static void n_MarkKyberPreKeyUsed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			((global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore) __this).MarkKyberPreKeyUsed (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards id p0 to markKyberPreKeyUsed on the Java store. It has only a value argument
		/// and a void return, so it needs no cleanup.
		/// </summary>
		public unsafe void MarkKyberPreKeyUsed (int p0)
		{
			const string __id = "markKyberPreKeyUsed.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the storeKyberPreKey callback.
		/// </summary>
		static Delegate? cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPIL_V means env, this, an int, then an object reference, with a void
		/// return. The I-before-L order follows the Java parameters (int id, record).
		/// </summary>
		static Delegate GetStoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_Handler ()
		{
			if (cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V is null)
				cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_);
			return cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V;
		}

		/// <summary>
		/// The int id comes by value and only the record handle needs wrapping. The Java caller
		/// keeps ownership of that reference.
		/// </summary>
		static void n_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			((global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore) __this).StoreKyberPreKey (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes a value and a reference. The int needs no protection, so only p1 is kept alive in
		/// the finally block.
		/// </summary>
		public unsafe void StoreKyberPreKey (int p0, global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord p1)
		{
			const string __id = "storeKyberPreKey.(ILorg/signal/libsignal/protocol/state/KyberPreKeyRecord;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// A null record is sent to Java as null through IntPtr.Zero.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the containsPreKey callback.
		/// </summary>
		static Delegate? cb_containsPreKey_ContainsPreKey_I_Z;
#pragma warning disable 0169
		/// <summary>
		/// Same native shape as containsKyberPreKey (_JniMarshal_PPI_Z), but it is bound to its own
		/// callback.
		/// </summary>
		static Delegate GetContainsPreKey_IHandler ()
		{
			if (cb_containsPreKey_ContainsPreKey_I_Z is null)
				cb_containsPreKey_ContainsPreKey_I_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ContainsPreKey_I);
			return cb_containsPreKey_ContainsPreKey_I_Z;
		}

		/// <summary>
		/// Calls through IPreKeyStore, the interface that declares ContainsPreKey.
		/// </summary>
		static bool n_ContainsPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return ((global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore) __this).ContainsPreKey (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same shape as ContainsKyberPreKey but looked up through the PreKeyStore set. Using
		/// another interface's set would look the method up on an interface that does not declare
		/// it.
		/// </summary>
		public unsafe bool ContainsPreKey (int p0)
		{
			const string __id = "containsPreKey.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members_org_signal_libsignal_protocol_state_PreKeyStore.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the loadPreKey callback.
		/// </summary>
		static Delegate? cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_;
#pragma warning disable 0169
		static Delegate GetLoadPreKey_IHandler ()
		{
			if (cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_ is null)
				cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_LoadPreKey_I);
			return cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_;
		}

		/// <summary>
		/// Returns the managed store's PreKeyRecord for id p0 to Java as a new local reference.
		/// </summary>
		static IntPtr n_LoadPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore) __this).LoadPreKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Loads the one-time pre-key record for id p0 from the Java store. The wrapper owns the
		/// returned reference.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord LoadPreKey (int p0)
		{
			const string __id = "loadPreKey.(I)Lorg/signal/libsignal/protocol/state/PreKeyRecord;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members_org_signal_libsignal_protocol_state_PreKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the removePreKey callback.
		/// </summary>
		static Delegate? cb_removePreKey_RemovePreKey_I_V;
#pragma warning disable 0169
		static Delegate GetRemovePreKey_IHandler ()
		{
			if (cb_removePreKey_RemovePreKey_I_V is null)
				cb_removePreKey_RemovePreKey_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RemovePreKey_I);
			return cb_removePreKey_RemovePreKey_I_V;
		}

		/// <summary>
		/// Forwards the id to the managed IPreKeyStore. This void callback returns nothing.
		/// </summary>
		static void n_RemovePreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			((global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore) __this).RemovePreKey (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards id p0 to removePreKey on the Java store. Any removal happens on the Java side,
		/// and nothing is cached here.
		/// </summary>
		public unsafe void RemovePreKey (int p0)
		{
			const string __id = "removePreKey.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members_org_signal_libsignal_protocol_state_PreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the storePreKey callback.
		/// </summary>
		static Delegate? cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V;
#pragma warning disable 0169
		static Delegate GetStorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_Handler ()
		{
			if (cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V is null)
				cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_);
			return cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V;
		}

		/// <summary>
		/// Wraps the record without ownership and passes it with the id to the managed
		/// IPreKeyStore.
		/// </summary>
		static void n_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			((global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore) __this).StorePreKey (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the int id by value and the record by handle. Only the record wrapper needs
		/// KeepAlive.
		/// </summary>
		public unsafe void StorePreKey (int p0, global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord p1)
		{
			const string __id = "storePreKey.(ILorg/signal/libsignal/protocol/state/PreKeyRecord;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members_org_signal_libsignal_protocol_state_PreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the containsSession callback.
		/// </summary>
		static Delegate? cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_Z means one address reference in and a boolean out.
		/// </summary>
		static Delegate GetContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z is null)
				cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z;
		}

		/// <summary>
		/// Wraps the address and asks the managed ISessionStore whether a session exists for it.
		/// The bool goes back by value.
		/// </summary>
		static bool n_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return ((global::Org.Signal.Libsignal.Protocol.State.ISessionStore) __this).ContainsSession (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reports whether the Java store holds a session for address p0. It is read through the
		/// SessionStore set.
		/// </summary>
		public unsafe bool ContainsSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0)
		{
			const string __id = "containsSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				return _members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the deleteAllSessions callback.
		/// </summary>
		static Delegate? cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// The java.lang.String parameter marshals as an object reference, giving the
		/// _JniMarshal_PPL_V shape.
		/// </summary>
		static Delegate GetDeleteAllSessions_Ljava_lang_String_Handler ()
		{
			if (cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V is null)
				cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteAllSessions_Ljava_lang_String_);
			return cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V;
		}

		/// <summary>
		/// JNIEnv.GetString copies the Java string into a managed string. DoNotTransfer leaves the
		/// caller's reference alone.
		/// </summary>
		static void n_DeleteAllSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Signal.Libsignal.Protocol.State.ISessionStore) __this).DeleteAllSessions (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// A C# string has no Java peer, so NewString creates a java.lang.String local reference
		/// for the call. It is deleted in finally so that repeated calls do not pile up local
		/// references in the current JNI frame.
		/// </summary>
		public unsafe void DeleteAllSessions (string? p0)
		{
			const string __id = "deleteAllSessions.(Ljava/lang/String;)V";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java call throws, so the string reference is always released.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the deleteSession callback.
		/// </summary>
		static Delegate? cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V;
#pragma warning disable 0169
		static Delegate GetDeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V is null)
				cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V;
		}

		/// <summary>
		/// Wraps the address and forwards it to the managed ISessionStore. This void callback
		/// returns nothing.
		/// </summary>
		static void n_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			((global::Org.Signal.Libsignal.Protocol.State.ISessionStore) __this).DeleteSession (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards address p0 to deleteSession on the Java store through the SessionStore set.
		/// </summary>
		public unsafe void DeleteSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0)
		{
			const string __id = "deleteSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the getSubDeviceSessions callback.
		/// </summary>
		static Delegate? cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetGetSubDeviceSessions_Ljava_lang_String_Handler ()
		{
			if (cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_ is null)
				cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSubDeviceSessions_Ljava_lang_String_);
			return cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_;
		}

		/// <summary>
		/// The string is copied into managed form. The IList returned by the managed store becomes
		/// a java.util.List local reference through JavaList&lt;Integer&gt;.ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetSubDeviceSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls GetSubDeviceSessions on ISignalProtocolStore directly, with no cast to a
			// declaring interface.
			IntPtr __ret = JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__this.GetSubDeviceSessions (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the ids as boxed Java.Lang.Integer values, which matches the raw java.util.List
		/// in the signature. Callers unbox each element, for example with IntValue().
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> GetSubDeviceSessions (string? p0)
		{
			const string __id = "getSubDeviceSessions.(Ljava/lang/String;)Ljava/util/List;";
			// Like DeleteAllSessions, the string needs its own local reference, which this method
			// owns and deletes in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The list wrapper takes over the returned reference, while native_p0 is still
				// released separately below.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the loadExistingSessions callback.
		/// </summary>
		static Delegate? cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_L: one list reference in and one list reference out.
		/// </summary>
		static Delegate GetLoadExistingSessions_Ljava_util_List_Handler ()
		{
			if (cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_ is null)
				cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LoadExistingSessions_Ljava_util_List_);
			return cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_;
		}

		/// <summary>
		/// The incoming java.util.List is wrapped as an IList of addresses without taking
		/// ownership. The ! on the next call only suppresses the nullable warning.
		/// </summary>
		static IntPtr n_LoadExistingSessions_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>? p0 = global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// The records returned by the managed store are turned into a java.util.List local
			// reference for the Java caller.
			IntPtr __ret = JavaList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord>.ToLocalJniHandle (__this.LoadExistingSessions (p0!));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts the managed address list into a java.util.List local reference before the call.
		/// This method owns that reference and deletes it in finally, and it keeps p0 alive until
		/// the call completes.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> LoadExistingSessions (global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>? p0)
		{
			const string __id = "loadExistingSessions.(Ljava/util/List;)Ljava/util/List;";
			// ToLocalJniHandle gives a local reference that this method must free, unlike the
			// borrowed .Handle values used for single objects.
			IntPtr native_p0 = JavaList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The list reference is released first, then p0 is kept reachable up to this
				// point.
				JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the loadSession callback.
		/// </summary>
		static Delegate? cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_;
#pragma warning disable 0169
		static Delegate GetLoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_ is null)
				cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_;
		}

		/// <summary>
		/// Wraps the address, loads the managed store's SessionRecord for it and returns that
		/// record as a new local reference.
		/// </summary>
		static IntPtr n_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Org.Signal.Libsignal.Protocol.State.ISessionStore) __this).LoadSession (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Loads the SessionRecord for address p0 from the Java store. The wrapper owns the
		/// returned reference.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.State.SessionRecord LoadSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0)
		{
			const string __id = "loadSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/state/SessionRecord;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the storeSession callback.
		/// </summary>
		static Delegate? cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_V means two references (address, record) and a void return.
		/// </summary>
		static Delegate GetStoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_Handler ()
		{
			if (cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V is null)
				cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_);
			return cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V;
		}

		/// <summary>
		/// Wraps both handles without ownership and passes them to the managed ISessionStore.
		/// </summary>
		static void n_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.State.SessionRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			((global::Org.Signal.Libsignal.Protocol.State.ISessionStore) __this).StoreSession (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Saves record p1 under address p0 in the Java store. Both wrappers stay alive until the
		/// call returns.
		/// </summary>
		public unsafe void StoreSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Org.Signal.Libsignal.Protocol.State.SessionRecord p1)
		{
			const string __id = "storeSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/state/SessionRecord;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the containsSignedPreKey callback.
		/// </summary>
		static Delegate? cb_containsSignedPreKey_ContainsSignedPreKey_I_Z;
#pragma warning disable 0169
		static Delegate GetContainsSignedPreKey_IHandler ()
		{
			if (cb_containsSignedPreKey_ContainsSignedPreKey_I_Z is null)
				cb_containsSignedPreKey_ContainsSignedPreKey_I_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ContainsSignedPreKey_I);
			return cb_containsSignedPreKey_ContainsSignedPreKey_I_Z;
		}

		/// <summary>
		/// Calls through ISignedPreKeyStore, and the bool goes back to Java by value.
		/// </summary>
		static bool n_ContainsSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return ((global::Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStore) __this).ContainsSignedPreKey (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Checks id p0 against the Java store through the SignedPreKeyStore set. It has no
		/// references, so it needs no cleanup.
		/// </summary>
		public unsafe bool ContainsSignedPreKey (int p0)
		{
			const string __id = "containsSignedPreKey.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members_org_signal_libsignal_protocol_state_SignedPreKeyStore.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the loadSignedPreKey callback.
		/// </summary>
		static Delegate? cb_loadSignedPreKey_LoadSignedPreKey_I_Lorg_signal_libsignal_protocol_state_SignedPreKeyRecord_;
#pragma warning disable 0169
		static Delegate GetLoadSignedPreKey_IHandler ()
		{
			if (cb_loadSignedPreKey_LoadSignedPreKey_I_Lorg_signal_libsignal_protocol_state_SignedPreKeyRecord_ is null)
				cb_loadSignedPreKey_LoadSignedPreKey_I_Lorg_signal_libsignal_protocol_state_SignedPreKeyRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_LoadSignedPreKey_I);
			return cb_loadSignedPreKey_LoadSignedPreKey_I_Lorg_signal_libsignal_protocol_state_SignedPreKeyRecord_;
		}

		/// <summary>
		/// Returns the managed store's SignedPreKeyRecord for id p0 as a new local reference.
		/// </summary>
		static IntPtr n_LoadSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JNIEnv.ToLocalJniHandle (((global::Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStore) __this).LoadSignedPreKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Loads the signed pre-key record for id p0 from the Java store. The wrapper owns the
		/// returned reference.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord LoadSignedPreKey (int p0)
		{
			const string __id = "loadSignedPreKey.(I)Lorg/signal/libsignal/protocol/state/SignedPreKeyRecord;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members_org_signal_libsignal_protocol_state_SignedPreKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the loadSignedPreKeys callback.
		/// </summary>
		static Delegate? cb_loadSignedPreKeys_LoadSignedPreKeys_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetLoadSignedPreKeysHandler ()
		{
			if (cb_loadSignedPreKeys_LoadSignedPreKeys_Ljava_util_List_ is null)
				cb_loadSignedPreKeys_LoadSignedPreKeys_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_LoadSignedPreKeys);
			return cb_loadSignedPreKeys_LoadSignedPreKeys_Ljava_util_List_;
		}

		/// <summary>
		/// Calls LoadSignedPreKeys on ISignalProtocolStore directly and converts the managed IList
		/// into a java.util.List local reference.
		/// </summary>
		static IntPtr n_LoadSignedPreKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = JavaList<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord>.ToLocalJniHandle (__this.LoadSignedPreKeys ());
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps the returned java.util.List as a JavaList of SignedPreKeyRecord. The element type
		/// comes from the type argument, not from the signature.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord> LoadSignedPreKeys ()
		{
			const string __id = "loadSignedPreKeys.()Ljava/util/List;";
			var __rm = _members_org_signal_libsignal_protocol_state_SignedPreKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Cached delegate for the removeSignedPreKey callback.
		/// </summary>
		static Delegate? cb_removeSignedPreKey_RemoveSignedPreKey_I_V;
#pragma warning disable 0169
		static Delegate GetRemoveSignedPreKey_IHandler ()
		{
			if (cb_removeSignedPreKey_RemoveSignedPreKey_I_V is null)
				cb_removeSignedPreKey_RemoveSignedPreKey_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RemoveSignedPreKey_I);
			return cb_removeSignedPreKey_RemoveSignedPreKey_I_V;
		}

		/// <summary>
		/// Forwards the id to the managed ISignedPreKeyStore, with nothing to return.
		/// </summary>
		static void n_RemoveSignedPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			((global::Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStore) __this).RemoveSignedPreKey (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards id p0 to removeSignedPreKey on the Java store through the SignedPreKeyStore
		/// set.
		/// </summary>
		public unsafe void RemoveSignedPreKey (int p0)
		{
			const string __id = "removeSignedPreKey.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members_org_signal_libsignal_protocol_state_SignedPreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the storeSignedPreKey callback.
		/// </summary>
		static Delegate? cb_storeSignedPreKey_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord__V;
#pragma warning disable 0169
		static Delegate GetStoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord_Handler ()
		{
			if (cb_storeSignedPreKey_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord__V is null)
				cb_storeSignedPreKey_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord_);
			return cb_storeSignedPreKey_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord__V;
		}

		/// <summary>
		/// Wraps the record handle without ownership and passes it with the int id to the managed
		/// store.
		/// </summary>
		static void n_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			((global::Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStore) __this).StoreSignedPreKey (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the id by value and the record by handle through the SignedPreKeyStore set. A null
		/// record reaches Java as null.
		/// </summary>
		public unsafe void StoreSignedPreKey (int p0, global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord p1)
		{
			const string __id = "storeSignedPreKey.(ILorg/signal/libsignal/protocol/state/SignedPreKeyRecord;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members_org_signal_libsignal_protocol_state_SignedPreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Only the record wrapper needs to stay reachable, because the int was copied into
				// __args.
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
