/*
 * Lets managed code and Java code call each other through the Java SenderKeyStore interface, which
 * loads and stores a SenderKeyRecord for a SignalProtocolAddress and a UUID. In one direction,
 * LoadSenderKey and StoreSenderKey wrap a Java object's JNI handle and pack their arguments into
 * JNI values. They then invoke the matching abstract Java method. In the other direction, the
 * static n_ methods receive raw handles from Java, turn them into managed objects and call the
 * ISenderKeyStore implementation. Each Get…Handler method creates the delegate for its n_ method
 * on first use and caches it in a static field. All of this code shares one static JniPeerMembers
 * instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Groups.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/interface[@name='SenderKeyStore']"
	[Register ("org/signal/libsignal/protocol/groups/state/SenderKeyStore", DoNotGenerateAcw=true)]
	internal class ISenderKeyStoreInvoker : global::Java.Lang.Object, ISenderKeyStore {
		/// <summary>
		/// Holds the Java type and the method lookups for SenderKeyStore; every property and call
		/// in this class resolves through this one static instance.
		/// </summary>
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/groups/state/SenderKeyStore", typeof (ISenderKeyStoreInvoker));

		static IntPtr java_class_ref {
			get {
				// Returns the JNI class reference held by the shared peer members, the same value
				// ThresholdClass returns.
				return _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle; transfer decides whether this wrapper takes
		/// ownership of that reference.
		/// </summary>
		public ISenderKeyStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		static Delegate cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_;
#pragma warning disable 0169
		static Delegate GetLoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Handler ()
		{
			// Creates the delegate only on the first request, so later lookups reuse the cached
			// instance instead of wrapping n_LoadSenderKey again.
			if (cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_ == null)
				cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_);
			return cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_;
		}

		static IntPtr n_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the caller owns these references; the wrappers must
			// not release handles they did not create.
			ISenderKeyStore __this = global::Java.Lang.Object.GetObject<ISenderKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The null-forgiving operators only silence warnings, so a null handle from Java still
			// reaches the implementation as null.
			return JNIEnv.ToLocalJniHandle ( __this.LoadSenderKey (p0!, p1!));
		}
#pragma warning restore 0169

		public unsafe SenderKeyRecord? LoadSenderKey (SignalProtocolAddress p0, global::Java.Util.UUID p1)
		{
			// The id joins the Java method name with its JNI signature: a SignalProtocolAddress
			// and a UUID in, a SenderKeyRecord out.
			const string __id = "loadSenderKey.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;)Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;";
			try {
				// The two argument slots live on the stack and are only valid until this method
				// returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				// The UUID's handle is read through Java.Lang.Object; a null argument is sent as
				// IntPtr.Zero.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// An abstract invocation dispatches to whichever Java class implements the
				// interface for this object.
				var __rm = _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef lets the returned wrapper take over the local reference from
				// the call; a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<SenderKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the arguments reachable until the JNI call ends, so their handles stay
				// valid while Java uses them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_;
#pragma warning disable 0169
		static Delegate GetStoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_Handler ()
		{
			if (cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ == null)
				cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_);
			return cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_;
		}

		/// <summary>
		/// Called from Java; it converts the three handles and forwards them to the managed
		/// StoreSenderKey, with no return value.
		/// </summary>
		static void n_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			ISenderKeyStore __this = global::Java.Lang.Object.GetObject<ISenderKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			SenderKeyRecord? p2 = global::Java.Lang.Object.GetObject<SenderKeyRecord> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.StoreSenderKey (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		public unsafe void StoreSenderKey (SignalProtocolAddress p0, global::Java.Util.UUID p1, SenderKeyRecord p2)
		{
			const string __id = "storeSenderKey.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;)V";
			try {
				// Uses three slots, in the order of the JNI signature: address, UUID, then record.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : p2.Handle);
				_members_org_signal_libsignal_protocol_groups_state_SenderKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

	}
}
