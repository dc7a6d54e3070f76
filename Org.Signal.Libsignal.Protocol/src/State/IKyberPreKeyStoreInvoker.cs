/*
 * Bridges the Java KyberPreKeyStore interface and managed code in both directions. A managed call
 * on one of the store methods works in three steps. It packs its arguments into a stack-allocated
 * JNI argument array. It then invokes the Java method named by its name-and-signature string,
 * through a static member table that every instance shares. Calls from Java take the opposite
 * path: an n_ method finds the managed object behind the incoming handle, calls the matching
 * interface method on it and turns any result back into a JNI handle. Each Get...Handler method
 * builds the delegate for one n_ method on first request and keeps it in a static field for later
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='KyberPreKeyStore']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/KyberPreKeyStore", DoNotGenerateAcw=true)]
	internal class IKyberPreKeyStoreInvoker : global::Java.Lang.Object, global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore {

		/// <summary>
		/// Shared by every instance and by the static n_ callbacks; the Java methods below are
		/// looked up through it by their name-and-signature strings.
		/// </summary>
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_KyberPreKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/KyberPreKeyStore", typeof (IKyberPreKeyStoreInvoker));

		/// <summary>
		/// Raw JNI handle of the Java interface class, the same value ThresholdClass returns.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_org_signal_libsignal_protocol_state_KyberPreKeyStore.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members_org_signal_libsignal_protocol_state_KyberPreKeyStore; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base the Java interface class
		/// and the managed peer type, both read from the shared member table.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_signal_libsignal_protocol_state_KyberPreKeyStore.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_signal_libsignal_protocol_state_KyberPreKeyStore.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether this wrapper takes
		/// over the JNI reference in handle or leaves it with the caller.
		/// </summary>
		public IKyberPreKeyStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate? cb_containsKyberPreKey_ContainsKyberPreKey_I_Z;
#pragma warning disable 0169
		/// <summary>
		/// Returns the same delegate on every call after the first. Its Func shape mirrors the Java
		/// signature (I)Z: JNI environment, Java this, one int, and a bool result.
		/// </summary>
		static Delegate GetContainsKyberPreKey_IHandler ()
		{
			if (cb_containsKyberPreKey_ContainsKyberPreKey_I_Z == null)
				cb_containsKyberPreKey_ContainsKyberPreKey_I_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsKyberPreKey_I);
			return cb_containsKyberPreKey_ContainsKyberPreKey_I_Z;
		}

		static bool n_ContainsKyberPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer leaves the incoming reference owned by the Java caller; the `!` only
			// silences the nullable warning and adds no runtime check.
			global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ContainsKyberPreKey (p0);
			return __ret;
		}
#pragma warning restore 0169

		public unsafe bool ContainsKyberPreKey (int preKeyId)
		{
			// Method name plus JNI signature: (I)Z is one int parameter and a boolean result.
			const string __id = "containsKyberPreKey.(I)Z";
			// One slot per Java parameter, on the stack, so each call allocates no heap array.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (preKeyId);
			// Dispatched as an abstract method, so the Java object's own implementation of the
			// interface runs.
			var __rm = _members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_;
#pragma warning disable 0169
		static Delegate GetLoadKyberPreKey_IHandler ()
		{
			if (cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_ == null)
				cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadKyberPreKey_I);
			return cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_;
		}

		static IntPtr n_LoadKyberPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a local reference to the returned record, which is then
			// the Java caller's to manage.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LoadKyberPreKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		public unsafe global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord LoadKyberPreKey (int preKeyId)
		{
			const string __id = "loadKyberPreKey.(I)Lorg/signal/libsignal/protocol/state/KyberPreKeyRecord;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (preKeyId);
			var __rm = _members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// TransferLocalRef hands the local reference returned by the call to GetObject, which
			// takes charge of releasing it; the `!` checks nothing at run time.
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetLoadKyberPreKeysHandler ()
		{
			if (cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_ == null)
				cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_LoadKyberPreKeys);
			return cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_;
		}

		static IntPtr n_LoadKyberPreKeys (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned managed list reaches Java as a java.util.List handle produced by
			// JavaList.
			IntPtr __ret = JavaList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord>.ToLocalJniHandle (__this.LoadKyberPreKeys ());
			return __ret;
		}
#pragma warning restore 0169

		public unsafe global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> LoadKyberPreKeys ()
		{
			// ()Ljava/util/List; takes no parameters, so no argument array is built and null is
			// passed as the arguments.
			const string __id = "loadKyberPreKeys.()Ljava/util/List;";
			var __rm = _members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Presents the Java list as an IList<KyberPreKeyRecord>, again taking over the
			// returned local reference.
			return JavaList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V;
#pragma warning disable 0169
		/// <summary>
		/// Action instead of Func because the Java method returns void, as the V in (I)V says.
		/// </summary>
		static Delegate GetMarkKyberPreKeyUsed_IHandler ()
		{
			if (cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V == null)
				cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_MarkKyberPreKeyUsed_I);
			return cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V;
		}

		static void n_MarkKyberPreKeyUsed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkKyberPreKeyUsed (p0);
		}
#pragma warning restore 0169

		public unsafe void MarkKyberPreKeyUsed (int preKeyId)
		{
			const string __id = "markKyberPreKeyUsed.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (preKeyId);
			_members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		static Delegate? cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V;
#pragma warning disable 0169
		/// <summary>
		/// After the JNI environment and the Java this, the delegate takes the int id and a raw
		/// handle for the record.
		/// </summary>
		static Delegate GetStoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_Handler ()
		{
			if (cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V == null)
				cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_);
			return cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V;
		}

		static void n_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The record arrives as a raw handle and is wrapped without taking ownership;
			// GetObject's result is nullable here and the `!` passes it on unchecked.
			global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord? p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreKyberPreKey (p0, p1!);
		}
#pragma warning restore 0169

		public unsafe void StoreKyberPreKey (int preKeyId, global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord record)
		{
			// Signature: an int and a KyberPreKeyRecord object, no return value (the trailing V).
			const string __id = "storeKyberPreKey.(ILorg/signal/libsignal/protocol/state/KyberPreKeyRecord;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (preKeyId);
				// A null record reaches Java as a null reference (IntPtr.Zero); otherwise the
				// record's own JNI handle is passed.
				__args [1] = new JniArgumentValue ((record == null) ? IntPtr.Zero : ((global::Java.Lang.Object) record).Handle);
				_members_org_signal_libsignal_protocol_state_KyberPreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed record reachable until the Java call returns, so it cannot be
				// collected and its handle released while Java is still using it.
				global::System.GC.KeepAlive (record);
			}
		}

	}
}
