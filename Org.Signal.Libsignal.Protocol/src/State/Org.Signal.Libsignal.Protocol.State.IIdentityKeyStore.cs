/*
 * Maps a Java identity-key store interface and its two nested Java enums into managed code, with
 * calls crossing JNI in both directions. Each Register attribute on IIdentityKeyStore pairs a Java
 * method name and descriptor with a handler method on IIdentityKeyStoreInvoker in the
 * ChatClientAndroid.LibSignalBindings assembly. When Java calls a managed implementation, the
 * matching Get…Handler supplies a cached delegate to a static n_ method, which wraps the raw
 * handles and calls the interface member. When managed code holds a Java implementation, the
 * invoker's instance members pack the argument handles and dispatch the Java method by name and
 * descriptor. Direction and IdentityChange read their Java constants through static properties and
 * forward ValueOf and Values to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='IdentityKeyStore']"
	[Register ("org/signal/libsignal/protocol/state/IdentityKeyStore", "", "Org.Signal.Libsignal.Protocol.State.IIdentityKeyStoreInvoker")]
	public interface IIdentityKeyStore : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// Only a getter is mapped, to getIdentityKeyPair. The third Register argument names the
		/// handler that Java-to-managed calls resolve through, together with its type and assembly.
		/// </summary>
		IdentityKeyPair IdentityKeyPair {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='IdentityKeyStore']/method[@name='getIdentityKeyPair' and count(parameter)=0]"
			[Register ("getIdentityKeyPair", "()Lorg/signal/libsignal/protocol/IdentityKeyPair;", "GetGetIdentityKeyPairHandler:Org.Signal.Libsignal.Protocol.State.IIdentityKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")] get;
		}

		int LocalRegistrationId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='IdentityKeyStore']/method[@name='getLocalRegistrationId' and count(parameter)=0]"
			[Register ("getLocalRegistrationId", "()I", "GetGetLocalRegistrationIdHandler:Org.Signal.Libsignal.Protocol.State.IIdentityKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='IdentityKeyStore']/method[@name='getIdentity' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress']]"
		[Register ("getIdentity", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/IdentityKey;", "GetGetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler:Org.Signal.Libsignal.Protocol.State.IIdentityKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		IdentityKey GetIdentity (SignalProtocolAddress p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='IdentityKeyStore']/method[@name='isTrustedIdentity' and count(parameter)=3 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress'] and parameter[2][@type='org.signal.libsignal.protocol.IdentityKey'] and parameter[3][@type='org.signal.libsignal.protocol.state.IdentityKeyStore.Direction']]"
		[Register ("isTrustedIdentity", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;)Z", "GetIsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_Handler:Org.Signal.Libsignal.Protocol.State.IIdentityKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		bool IsTrustedIdentity (SignalProtocolAddress p0, IdentityKey p1, global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='IdentityKeyStore']/method[@name='saveIdentity' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress'] and parameter[2][@type='org.signal.libsignal.protocol.IdentityKey']]"
		[Register ("saveIdentity", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;)Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;", "GetSaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Handler:Org.Signal.Libsignal.Protocol.State.IIdentityKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange SaveIdentity (SignalProtocolAddress p0, IdentityKey p1);
		// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/class[@name='IdentityKeyStore.Direction']"
		[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/IdentityKeyStore$Direction", DoNotGenerateAcw=true)]
		public sealed class Direction : global::Java.Lang.Enum
		{

			/// <summary>
			/// Lookup table for the nested Java enum; the $ in IdentityKeyStore$Direction is how
			/// JNI names a class nested inside IdentityKeyStore.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/state/IdentityKeyStore$Direction", typeof (Direction));

			[global::Android.Runtime.Register ("RECEIVING")]
			public static global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction Receiving {
				get {
					// Reads the RECEIVING static field on each access and gives the local
					// reference from that read to the returned wrapper.
					return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction> (_members.StaticFields.GetObjectValue ("RECEIVING.Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SENDING")]
			public static global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction Sending {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction> (_members.StaticFields.GetObjectValue ("SENDING.Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Direction reference, for example when the runtime needs a
			/// managed object for the direction handle in n_IsTrustedIdentity.
			/// </summary>
			internal Direction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/class[@name='IdentityKeyStore.Direction']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;", "")]
			public static unsafe global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction ValueOf (string p0)
			{
				// The temporary Java string is deleted in the finally whatever valueOf does; a
				// name other than RECEIVING or SENDING makes Java's valueOf throw.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;", __args);
					return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/class[@name='IdentityKeyStore.Direction']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;", "")]
			public static unsafe global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction[] Values ()
			{
				// Turns the array returned by values() into a managed Direction[] and releases the
				// array's local reference through TransferLocalRef.
				return (global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction));
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/class[@name='IdentityKeyStore.IdentityChange']"
		[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange", DoNotGenerateAcw=true)]
		public sealed class IdentityChange : global::Java.Lang.Enum
		{

			/// <summary>
			/// Lookup table for the nested Java enum IdentityKeyStore$IdentityChange, the result
			/// type of saveIdentity.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange", typeof (IdentityChange));

			[global::Android.Runtime.Register ("NEW_OR_UNCHANGED")]
			public static global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange NewOrUnchanged {
				get {
					// Each access performs a fresh JNI static field read of NEW_OR_UNCHANGED and
					// wraps the result, taking over its local reference.
					return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange> (_members.StaticFields.GetObjectValue ("NEW_OR_UNCHANGED.Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("REPLACED_EXISTING")]
			public static global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange ReplacedExisting {
				get {
					return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange> (_members.StaticFields.GetObjectValue ("REPLACED_EXISTING.Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing IdentityChange reference, such as the handle that saveIdentity
			/// returns in the invoker's SaveIdentity.
			/// </summary>
			internal IdentityChange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/class[@name='IdentityKeyStore.IdentityChange']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;", "")]
			public static unsafe global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange ValueOf (string p0)
			{
				// Follows the same ownership pattern as Direction.ValueOf: the Java string exists
				// only for this call and is deleted even if valueOf throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;", __args);
					return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/class[@name='IdentityKeyStore.IdentityChange']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;", "")]
			public static unsafe global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange[] Values ()
			{
				// Turns the returned Java array into a managed IdentityChange[], with
				// TransferLocalRef releasing the array's local reference.
				return (global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange));
			}
		}
	}

	/// <summary>
	/// Managed proxy for a Java object that implements IdentityKeyStore, and also the home of the
	/// static handlers named in the interface's Register attributes. DoNotGenerateAcw marks it as
	/// binding the existing Java interface rather than needing a Java class of its own.
	/// </summary>
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/IdentityKeyStore", DoNotGenerateAcw=true)]
	internal class IIdentityKeyStoreInvoker : global::Java.Lang.Object, global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore {

		/// <summary>
		/// Every instance call in this class finds its Java method through this table, using the
		/// "name.descriptor" strings held in the __id constants below.
		/// </summary>
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_IdentityKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/IdentityKeyStore", typeof (IIdentityKeyStoreInvoker));
		static IntPtr java_class_ref {
			get { return _members_org_signal_libsignal_protocol_state_IdentityKeyStore.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// These three overrides point the Java.Lang.Object base at this table, at the interface's
		/// Java class and at the invoker type, so the base class works with IdentityKeyStore
		/// metadata instead of its own.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_org_signal_libsignal_protocol_state_IdentityKeyStore; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_signal_libsignal_protocol_state_IdentityKeyStore.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_signal_libsignal_protocol_state_IdentityKeyStore.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java handle as IIdentityKeyStore when no managed peer
		/// exists yet; transfer decides whether this object owns the reference.
		/// </summary>
		public IIdentityKeyStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Holding the handler delegate in a static field keeps it reachable for as long as Java
		/// may call through it.
		/// </summary>
		static Delegate cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_;
		static Delegate GetGetIdentityKeyPairHandler ()
		{
			// The delegate is created on first request and reused after that. The cast to
			// _JniMarshal_PP_L fixes the native signature: the env and this pointers come in, and
			// one object reference goes out.
			if (cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_ == null)
				cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentityKeyPair);
			return cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_;
		}

		/// <summary>
		/// Entry point when Java calls getIdentityKeyPair on a managed implementation; native__this
		/// is the Java object, resolved back to its managed peer.
		/// </summary>
		static IntPtr n_GetIdentityKeyPair (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the JNI call frame. The ! only
			// silences nullable warnings and performs no check.
			global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the pair the implementation
			// returned.
			return JNIEnv.ToLocalJniHandle (__this.IdentityKeyPair);
		}

		/// <summary>
		/// Managed-to-Java direction: calls getIdentityKeyPair on the wrapped Java object.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.IdentityKeyPair IdentityKeyPair {
			get {
				const string __id = "getIdentityKeyPair.()Lorg/signal/libsignal/protocol/IdentityKeyPair;";
				// InvokeAbstractObjectMethod dispatches virtually, because the interface method
				// has no body; null means the call takes no arguments.
				var __rm = _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The result's local reference is handed to the returned IdentityKeyPair wrapper.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getLocalRegistrationId; its marshal type _JniMarshal_PP_I returns a
		/// Java int directly.
		/// </summary>
		static Delegate cb_getLocalRegistrationId_GetLocalRegistrationId_I;
		static Delegate GetGetLocalRegistrationIdHandler ()
		{
			if (cb_getLocalRegistrationId_GetLocalRegistrationId_I == null)
				cb_getLocalRegistrationId_GetLocalRegistrationId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLocalRegistrationId);
			return cb_getLocalRegistrationId_GetLocalRegistrationId_I;
		}

		/// <summary>
		/// The registration id is a primitive, so it needs no handle conversion and returns to Java
		/// unchanged.
		/// </summary>
		static int n_GetLocalRegistrationId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LocalRegistrationId;
		}

		public unsafe int LocalRegistrationId {
			get {
				const string __id = "getLocalRegistrationId.()I";
				return _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cache for the getIdentity handler. The marshal type _JniMarshal_PPL_L adds one object
		/// argument, the address, to the env and this pointers and returns an object.
		/// </summary>
		static Delegate cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_;
		static Delegate GetGetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_ == null)
				cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_;
		}

		/// <summary>
		/// Java calls this with borrowed handles for this and for the address, and both are wrapped
		/// without taking ownership.
		/// </summary>
		static IntPtr n_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero native_p0, meaning Java passed null, gives a null p0 despite the ! operator,
			// so the implementation must be ready to receive null.
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The IdentityKey returned by the implementation goes back as a fresh local reference
			// that Java takes over.
			return JNIEnv.ToLocalJniHandle (__this.GetIdentity (p0));
		}

		/// <summary>
		/// Calls getIdentity on the Java object with the address handle. The try/finally exists for
		/// the KeepAlive call, not to catch errors.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.IdentityKey GetIdentity (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0)
		{
			const string __id = "getIdentity.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/IdentityKey;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null address is sent as a zero handle, which Java receives as null. Any other
				// value must be a Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps p0's wrapper reachable until the Java call has returned, so its handle
				// cannot be released mid-call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cache for the isTrustedIdentity handler. In _JniMarshal_PPLLL_Z the three L are the
		/// address, key and direction, and Z is the boolean result.
		/// </summary>
		static Delegate cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z;
		static Delegate GetIsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_Handler ()
		{
			if (cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z == null)
				cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_);
			return cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z;
		}

		/// <summary>
		/// Wraps each of the three borrowed handles before delegating; the direction arrives as a
		/// Java enum reference and becomes a Direction wrapper.
		/// </summary>
		static bool n_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction p2 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// The bool result is returned directly to Java as a boolean, with no handle involved.
			return __this.IsTrustedIdentity (p0, p1, p2);
		}

		/// <summary>
		/// Managed-to-Java isTrustedIdentity: three object handles are passed, and any of them is
		/// zero when its argument is null.
		/// </summary>
		public unsafe bool IsTrustedIdentity (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Org.Signal.Libsignal.Protocol.IdentityKey p1, global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction p2)
		{
			const string __id = "isTrustedIdentity.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;)Z";
			try {
				// The argument buffer holds exactly the three parameters of the descriptor, and
				// the slots must follow the descriptor's order: address, key, direction.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// InvokeAbstractBooleanMethod matches the trailing Z in the descriptor.
				return _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				// Only raw handles were placed in __args, so all three wrappers are kept alive
				// until after the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Cache for the saveIdentity handler; _JniMarshal_PPLL_L takes the address and key and
		/// returns the IdentityChange reference.
		/// </summary>
		static Delegate cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_;
		static Delegate GetSaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Handler ()
		{
			if (cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_ == null)
				cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_);
			return cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_;
		}

		/// <summary>
		/// Java-to-managed saveIdentity: wraps the borrowed address and key handles, then runs the
		/// managed implementation.
		/// </summary>
		static IntPtr n_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.IdentityKey p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The IdentityChange the implementation returns becomes a new local reference that
			// Java takes over.
			return JNIEnv.ToLocalJniHandle (__this.SaveIdentity (p0, p1));
		}

		/// <summary>
		/// Managed-to-Java saveIdentity; the Java result comes back wrapped as an IdentityChange.
		/// </summary>
		public unsafe global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange SaveIdentity (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Org.Signal.Libsignal.Protocol.IdentityKey p1)
		{
			const string __id = "saveIdentity.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;)Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Dispatches saveIdentity on the Java object, and the local result reference
				// passes to the returned wrapper.
				var __rm = _members_org_signal_libsignal_protocol_state_IdentityKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both argument wrappers reachable until Java has finished with their
				// handles.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

	}
}
