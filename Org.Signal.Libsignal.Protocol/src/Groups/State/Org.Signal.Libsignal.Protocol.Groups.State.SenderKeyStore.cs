using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Groups.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/interface[@name='SenderKeyStore']"
	[Register ("org/signal/libsignal/protocol/groups/state/SenderKeyStore", DoNotGenerateAcw=true)]
	internal class ISenderKeyStoreInvoker : global::Java.Lang.Object, ISenderKeyStore {
		/// <summary>
		/// This invoker wraps a Java object implementing SenderKeyStore so .NET code can call it.
		/// Its n_ methods carry calls from Java into a .NET implementation. The member cache
		/// resolves the Java method ids.
		/// </summary>
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/groups/state/SenderKeyStore", typeof (ISenderKeyStoreInvoker));

		static IntPtr java_class_ref {
			get {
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

		public ISenderKeyStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		static Delegate cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-.NET bridge delegate once and caches it in the static field, so later
		/// calls return the same delegate.
		/// </summary>
		static Delegate GetLoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Handler ()
		{
			if (cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_ == null)
				cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_);
			return cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_;
		}

		static IntPtr n_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer: the references belong to the Java caller, so they are wrapped without
			// being freed here.
			ISenderKeyStore __this = global::Java.Lang.Object.GetObject<ISenderKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The ! marks only silence nullable warnings, so a Java null argument reaches
			// LoadSenderKey as null. The returned record becomes a new local reference for Java,
			// and a null record becomes a Java null.
			return JNIEnv.ToLocalJniHandle ( __this.LoadSenderKey (p0!, p1!));
		}
#pragma warning restore 0169

		public unsafe SenderKeyRecord? LoadSenderKey (SignalProtocolAddress p0, global::Java.Util.UUID p1)
		{
			const string __id = "loadSenderKey.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;)Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members_org_signal_libsignal_protocol_groups_state_SenderKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Ownership of the returned local reference passes to the managed wrapper. A Java
				// null yields a null record.
				return global::Java.Lang.Object.GetObject<SenderKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument wrappers alive until the call returns, so their Java
				// references are not released mid-call.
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

		static void n_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			ISenderKeyStore __this = global::Java.Lang.Object.GetObject<ISenderKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p1, JniHandleOwnership.DoNotTransfer);
			SenderKeyRecord? p2 = global::Java.Lang.Object.GetObject<SenderKeyRecord> (native_p2, JniHandleOwnership.DoNotTransfer);
			// As with loading, null Java arguments arrive as null despite the ! marks. The method
			// is void, so nothing goes back to Java.
			__this.StoreSenderKey (p0!, p1!, p2!);
		}
#pragma warning restore 0169

		public unsafe void StoreSenderKey (SignalProtocolAddress p0, global::Java.Util.UUID p1, SenderKeyRecord p2)
		{
			const string __id = "storeSenderKey.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;)V";
			try {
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

	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/class[@name='SenderKeyRecord']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/groups/state/SenderKeyRecord", DoNotGenerateAcw=true)]
	public class SenderKeyRecord : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner {
		/// <summary>
		/// Not sealed: the protected constructor and the virtual Serialize and Release let a .NET
		/// subclass stand in, with Java calls routed back through the n_ handlers.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/groups/state/SenderKeyRecord", typeof (SenderKeyRecord));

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
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object. transfer says whether this peer takes over
		/// the given reference.
		/// </summary>
		protected SenderKeyRecord (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/class[@name='SenderKeyRecord']/constructor[@name='SenderKeyRecord' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe SenderKeyRecord (byte[] serialized)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skip creation when the handle is already set, because this peer is then being bound
			// to an existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_serialized = global::Android.Runtime.JNIEnv.NewArray (serialized);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serialized);
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				if (serialized != null) {
					// Copies back any change the Java constructor made to the array. A null array
					// has nothing to copy or free.
					global::Android.Runtime.JNIEnv.CopyArray (native_serialized, serialized);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_serialized);
				}
				global::System.GC.KeepAlive (serialized);
			}
		}
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		unsafe public SenderKeyRecord (long nativeHandle)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nativeHandle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}
		static Delegate cb_release_Release_J_V;
#pragma warning disable 0169
		/// <summary>
		/// This handler name is referenced by the Register attribute on Release. Renaming one
		/// without the other breaks calls from Java.
		/// </summary>
		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_Release_J_V == null)
				cb_release_Release_J_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Release_J);
			return cb_release_Release_J_V;
		}

		static void n_Release_J (IntPtr jnienv, IntPtr native__this, long nativeHandle)
		{
			SenderKeyRecord __this = global::Java.Lang.Object.GetObject<SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java calls on a .NET subclass land here and dispatch to its override of Release.
			__this.Release (nativeHandle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/class[@name='SenderKeyRecord']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("release", "(J)V", "GetRelease_JHandler")]
		unsafe protected override void Release (long nativeHandle)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nativeHandle);
			// Virtual dispatch through Java.Interop. For a managed subclass it calls the Java base
			// method directly, so an override calling base does not loop back.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("release.(J)V", this, __args);
		}

		static Delegate cb_serialize_Serialize_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on Serialize, so the same renaming rule as the release
		/// handler applies.
		/// </summary>
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize_Serialize_arrayB == null)
				cb_serialize_Serialize_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Serialize);
			return cb_serialize_Serialize_arrayB;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			SenderKeyRecord __this = global::Java.Lang.Object.GetObject<SenderKeyRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is copied into a new Java array handed to the caller. A null
			// result becomes a Java null.
			return JNIEnv.NewArray (__this.Serialize ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.groups.state']/class[@name='SenderKeyRecord']/method[@name='serialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("serialize", "()[B", "GetSerializeHandler")]
		public virtual unsafe byte[] Serialize ()
		{
			const string __id = "serialize.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef frees the Java array's local reference after its bytes are copied
			// into the returned managed array.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
