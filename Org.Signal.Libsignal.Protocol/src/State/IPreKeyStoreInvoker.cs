/*
 * Lets managed code and Java share one PreKeyStore implementation. Managed calls to the four store
 * methods pack their arguments on the stack. They then invoke the Java interface method by name
 * and JNI signature, through a static member table shared by all instances. Calls arriving from
 * Java go the other way: an n_ method looks up the managed object behind the Java handle and runs
 * its interface method. Each n_ delegate is built on first request and cached in a static field.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='PreKeyStore']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/PreKeyStore", DoNotGenerateAcw=true)]
	internal class IPreKeyStoreInvoker : global::Java.Lang.Object, global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore {

		/// <summary>
		/// Single static table holding the Java interface's class and the method lookups used by
		/// every call below.
		/// </summary>
		static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_PreKeyStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/PreKeyStore", typeof (IPreKeyStoreInvoker));

		static IntPtr java_class_ref {
			get {
				return _members_org_signal_libsignal_protocol_state_PreKeyStore.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members_org_signal_libsignal_protocol_state_PreKeyStore; }
		}

		/// <summary>
		/// Both Threshold properties report the Java interface class and the managed peer type from
		/// the shared table to the base class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_signal_libsignal_protocol_state_PreKeyStore.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_signal_libsignal_protocol_state_PreKeyStore.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper owns the JNI
		/// reference in handle.
		/// </summary>
		public IPreKeyStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static Delegate? cb_containsPreKey_ContainsPreKey_I_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate only while the field is still null, then returns the cached one;
		/// its Func shape matches (I)Z.
		/// </summary>
		static Delegate GetContainsPreKey_IHandler ()
		{
			if (cb_containsPreKey_ContainsPreKey_I_Z == null)
				cb_containsPreKey_ContainsPreKey_I_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsPreKey_I);
			return cb_containsPreKey_ContainsPreKey_I_Z;
		}

		static bool n_ContainsPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// Called from Java: resolves the managed IPreKeyStore behind native__this without
			// taking over the incoming reference.
			global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ContainsPreKey (p0);
			return __ret;
		}
#pragma warning restore 0169

		public unsafe bool ContainsPreKey (int preKeyId)
		{
			// containsPreKey with one int parameter (I) and a boolean result (Z).
			const string __id = "containsPreKey.(I)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (preKeyId);
			var __rm = _members_org_signal_libsignal_protocol_state_PreKeyStore.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}

		static Delegate? cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_;
#pragma warning disable 0169
		static Delegate GetLoadPreKey_IHandler ()
		{
			if (cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_ == null)
				cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_LoadPreKey_I);
			return cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_;
		}

		static IntPtr n_LoadPreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned PreKeyRecord goes back to Java as a local reference that the Java
			// caller then owns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.LoadPreKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		public unsafe global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord LoadPreKey (int preKeyId)
		{
			const string __id = "loadPreKey.(I)Lorg/signal/libsignal/protocol/state/PreKeyRecord;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (preKeyId);
			var __rm = _members_org_signal_libsignal_protocol_state_PreKeyStore.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// GetObject takes over the local reference returned by the call; the `!` adds no
			// run-time check on the result.
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_removePreKey_RemovePreKey_I_V;
#pragma warning disable 0169
		/// <summary>
		/// Built from an Action because removePreKey returns void; the delegate takes the JNI
		/// environment, the Java this and the id.
		/// </summary>
		static Delegate GetRemovePreKey_IHandler ()
		{
			if (cb_removePreKey_RemovePreKey_I_V == null)
				cb_removePreKey_RemovePreKey_I_V = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RemovePreKey_I);
			return cb_removePreKey_RemovePreKey_I_V;
		}

		static void n_RemovePreKey_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemovePreKey (p0);
		}
#pragma warning restore 0169

		public unsafe void RemovePreKey (int preKeyId)
		{
			// (I)V: one int parameter, void result.
			const string __id = "removePreKey.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (preKeyId);
			_members_org_signal_libsignal_protocol_state_PreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		static Delegate? cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V;
#pragma warning disable 0169
		static Delegate GetStorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_Handler ()
		{
			if (cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V == null)
				cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_);
			return cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V;
		}

		static void n_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The record handle from Java is wrapped without taking ownership; its nullable result
			// is passed on unchecked by `!`.
			global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord? p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StorePreKey (p0, p1!);
		}
#pragma warning restore 0169

		public unsafe void StorePreKey (int preKeyId, global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord record)
		{
			// Signature: an int id and a PreKeyRecord object, void result.
			const string __id = "storePreKey.(ILorg/signal/libsignal/protocol/state/PreKeyRecord;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (preKeyId);
				// A null record is sent as IntPtr.Zero, a Java null; otherwise the record's own
				// JNI handle is passed.
				__args [1] = new JniArgumentValue ((record == null) ? IntPtr.Zero : ((global::Java.Lang.Object) record).Handle);
				_members_org_signal_libsignal_protocol_state_PreKeyStore.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Holds the record alive until the Java call has returned, so its handle stays
				// valid for the whole call.
				global::System.GC.KeepAlive (record);
			}
		}

	}
}
