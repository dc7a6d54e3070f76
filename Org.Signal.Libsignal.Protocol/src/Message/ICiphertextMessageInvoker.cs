/*
 * Stands in for any Java object that implements the ciphertext message interface but has no
 * managed class of its own, forwarding each member to Java by JNI. Two member tables are kept
 * because unsafeNativeHandleWithoutGuard is declared on the native-handle owner interface, while
 * getType and serialize belong to the message interface. For each member, a lazily created
 * delegate and an n_ callback let Java calls reach whatever managed object implements the
 * interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Message {
	[global::Android.Runtime.RegisterAttribute ("org/signal/libsignal/protocol/message/CiphertextMessage", DoNotGenerateAcw=true)]
	internal class ICiphertextMessageInvoker : global::Java.Lang.Object, global::Org.Signal.Libsignal.Protocol.Message.ICiphertextMessage {
		
		/// <summary>
		/// Resolves methods declared on the owner interface; only UnsafeNativeHandleWithoutGuard
		/// uses it.
		/// </summary>
		static readonly JniPeerMembers _members_org_signal_libsignal_internal_NativeHandleGuard_Owner = new XAPeerMembers ("org/signal/libsignal/internal/NativeHandleGuard$Owner", typeof (ICiphertextMessageInvoker));
		/// <summary>
		/// Resolves the message interface's own methods and supplies the peer members and threshold
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_message_CiphertextMessage = new XAPeerMembers ("org/signal/libsignal/protocol/message/CiphertextMessage", typeof (ICiphertextMessageInvoker));
		
		static IntPtr java_class_ref {
			get {
				return _members_org_signal_libsignal_protocol_message_CiphertextMessage.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_org_signal_libsignal_protocol_message_CiphertextMessage; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_signal_libsignal_protocol_message_CiphertextMessage.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_signal_libsignal_protocol_message_CiphertextMessage.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides who owns that reference.
		/// </summary>
		public ICiphertextMessageInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate cb_getType_GetType_I;
		
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType_GetType_I == null)
				cb_getType_GetType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetType);
			return cb_getType_GetType_I;
		}

		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed object behind the Java this by interface and reads Type, so a
			// managed implementation answers the Java call.
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.ICiphertextMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Type;
		}
		public unsafe int Type {
			get {
				// Abstract invocation calls the Java interface method on the wrapped object.
				return _members_org_signal_libsignal_protocol_message_CiphertextMessage.InstanceMethods.InvokeAbstractInt32Method ("getType.()I", this, null);
			}
		}
		
		static Delegate cb_serialize_Serialize_arrayB;
		
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize_Serialize_arrayB == null)
				cb_serialize_Serialize_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Serialize);
			return cb_serialize_Serialize_arrayB;
		}
		
		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			// The managed result is copied into a new Java array for the Java caller.
			return JNIEnv.NewArray (global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.ICiphertextMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Serialize ());
		}
		public unsafe byte[] Serialize ()
		{
			const string __id = "serialize.()[B";
			var __rm = _members_org_signal_libsignal_protocol_message_CiphertextMessage.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Copies the returned Java array into managed bytes and frees the local reference.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}
		
		static Delegate cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J;

		static Delegate GetUnsafeNativeHandleWithoutGuardHandler ()
		{
			if (cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J == null)
				cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_UnsafeNativeHandleWithoutGuard);
			return cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J;
		}

		static long n_UnsafeNativeHandleWithoutGuard (IntPtr jnienv, IntPtr native__this)
		{
			// The cast to the owner interface is needed because that is where the method is
			// declared.
			return ((global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner) global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Message.ICiphertextMessage> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)).UnsafeNativeHandleWithoutGuard ();
		}
		
		public unsafe long UnsafeNativeHandleWithoutGuard ()
		{
			const string __id = "unsafeNativeHandleWithoutGuard.()J";
			// Looked up through the owner table, since the method id must come from the interface
			// declaring it; the raw handle is returned unchanged.
			var __rm = _members_org_signal_libsignal_internal_NativeHandleGuard_Owner.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			return __rm;
		}
		
	}
}
