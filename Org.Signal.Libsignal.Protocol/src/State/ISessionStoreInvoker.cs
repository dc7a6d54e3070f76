/*
 * Lets .NET code and Java code call each other through the Java SessionStore interface, in both
 * directions. Public methods on the invoker wrap a Java object handle and forward each call over
 * JNI, using the Java method name and its type signature. The static n_ methods are the reverse
 * path: Java calls them, and they find the managed ISessionStore peer and call it. Each
 * Get…Handler method builds and caches a delegate for one n_ method. All members share one static
 * JniPeerMembers for the Java type, and every JNI reference created here is released or kept alive
 * in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SessionStore']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/SessionStore", DoNotGenerateAcw=true)]
	internal class ISessionStoreInvoker : global::Java.Lang.Object, global::Org.Signal.Libsignal.Protocol.State.ISessionStore {
		/// <summary>
		/// Shared by every instance and every static callback. It holds the Java type name and
		/// looks up the class and method IDs that the Invoke calls use.
		/// </summary>
		private static readonly JniPeerMembers _members_org_signal_libsignal_protocol_state_SessionStore = new XAPeerMembers ("org/signal/libsignal/protocol/state/SessionStore", typeof (ISessionStoreInvoker));
		/// <summary>
		/// Returns the raw JNI handle of the SessionStore class, as held by the shared members
		/// object.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_org_signal_libsignal_protocol_state_SessionStore.JniPeerType.PeerReference.Handle;
			}
		}
		/// <summary>
		/// Routes the Java.Lang.Object base's member lookups through this interface's members
		/// instead of those of the Java object's concrete class.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get {
				return _members_org_signal_libsignal_protocol_state_SessionStore;
			}
		}
		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members_org_signal_libsignal_protocol_state_SessionStore.JniPeerType.PeerReference.Handle;
			}
		}
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members_org_signal_libsignal_protocol_state_SessionStore.ManagedPeerType;
			}
		}
		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument decides how the base
		/// class treats the incoming reference, for example whether it takes over a local reference
		/// or leaves it with the caller.
		/// </summary>
		public ISessionStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Stays null until the handler is first requested, then holds the same delegate for the
		/// rest of the process.
		/// </summary>
		static Delegate? cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z;
		static Delegate GetContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			// Created once and stored in a static field. The delegate therefore stays referenced
			// and is not collected while Java may still call through it.
			if (cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z == null)
				cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z;
		}

		/// <summary>
		/// Called from Java with the JNI environment, the Java receiver and the address argument.
		/// DoNotTransfer is used because those references belong to the Java caller's frame. A zero
		/// address handle becomes a null p0. The null-forgiving operator assumes that a managed
		/// peer exists for the receiver.
		/// </summary>
		static bool n_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ContainsSession (p0);
			return __ret;
		}

		/// <summary>
		/// Puts the address into a one-slot argument array on the stack. A null address is sent as
		/// IntPtr.Zero, which Java sees as null.
		/// </summary>
		public unsafe bool ContainsSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? address)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				// The string has the form "name.(parameters)return", and the shared members object
				// uses it to find the method ID. The call is virtual, so the Java object's own
				// implementation runs and its boolean comes back.
				return _members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractBooleanMethod ("containsSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Z", this, __args);
			} finally {
				// Keeps the managed address wrapper reachable until the JNI call has returned, so
				// its handle is not released while Java is still using it.
				GC.KeepAlive (address);
			}
		}

		static Delegate? cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V;
		static Delegate GetDeleteAllSessions_Ljava_lang_String_Handler ()
		{
			if (cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V == null)
				cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteAllSessions_Ljava_lang_String_);
			return cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V;
		}

		static void n_DeleteAllSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string. The result is passed on with the
			// null-forgiving operator whether or not it came back null.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAllSessions (p0!);
		}

		public unsafe void DeleteAllSessions (string? name)
		{
			// Creates a Java string as a local reference. The finally block deletes it, so
			// repeated calls do not pile up entries in the JNI local reference table.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Calls the Java void method with the name string as its only argument.
				_members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractVoidMethod ("deleteAllSessions.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static Delegate? cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V;
		static Delegate GetDeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V == null)
				cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V;
		}

		static void n_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the converted address to the managed implementation. A null Java argument
			// arrives here as null.
			__this.DeleteSession (p0);
		}

		public unsafe void DeleteSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? address)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				// Calls the Java void method, with the same null-to-zero conversion of the address
				// as in ContainsSession.
				_members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractVoidMethod ("deleteSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", this, __args);
			} finally {
				GC.KeepAlive (address);
			}
		}

		static Delegate? cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_;
		static Delegate GetGetSubDeviceSessions_Ljava_lang_String_Handler ()
		{
			if (cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_ == null)
				cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSubDeviceSessions_Ljava_lang_String_);
			return cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_;
		}

		static IntPtr n_GetSubDeviceSessions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed implementation returns a list of Java Integer objects.
			var __ret = __this.GetSubDeviceSessions (p0!);
			// Turns the managed list into a Java list local reference, which goes back to Java as
			// this native method's return value.
			return JavaList<global::Java.Lang.Integer>.ToLocalJniHandle (__ret);
		}

		public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> GetSubDeviceSessions (string? name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Calls the Java method, which returns a Java List reference.
				var __rm = _members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractObjectMethod ("getSubDeviceSessions.(Ljava/lang/String;)Ljava/util/List;", this, __args);
				// Builds a managed IList of Integer from the returned handle. TransferLocalRef
				// hands ownership of that local reference to the result, so nothing else here
				// frees it.
				return JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Frees the name string's local reference whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static Delegate? cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_;
		static Delegate GetLoadExistingSessions_Ljava_util_List_Handler ()
		{
			if (cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_ == null)
				cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LoadExistingSessions_Ljava_util_List_);
			return cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_;
		}

		static IntPtr n_LoadExistingSessions_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Presents the Java list of addresses as a managed list without taking ownership of
			// the caller's reference. The null-forgiving operator on the next line assumes Java
			// passed a list.
			global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>? p0 = JavaList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.LoadExistingSessions (p0!);
			// Converts the managed list of session records into a Java list local reference for
			// the return value.
			return JavaList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord>.ToLocalJniHandle (__ret);
		}

		public unsafe global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> LoadExistingSessions (global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>? addresses)
		{
			// Turns the managed address list into a Java list local reference for the call. The
			// finally block deletes that reference.
			IntPtr native_addresses = JavaList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>.ToLocalJniHandle (addresses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_addresses);
				var __rm = _members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractObjectMethod ("loadExistingSessions.(Ljava/util/List;)Ljava/util/List;", this, __args);
				// Takes ownership of the returned local reference and exposes it as a managed list
				// of SessionRecord.
				return JavaList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_addresses);
				// Keeps the managed list reachable until the Java call is done, after its
				// temporary Java counterpart has been deleted.
				GC.KeepAlive (addresses);
			}
		}

		static Delegate? cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_;
		static Delegate GetLoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_ == null)
				cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_;
		}

		static IntPtr n_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = __this.LoadSession (p0);
			// Returns a new local reference to the record's Java object, which Java receives as
			// the result.
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		public unsafe global::Org.Signal.Libsignal.Protocol.State.SessionRecord LoadSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? address)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				// Its signature names both the address parameter type and the SessionRecord return
				// type, so the right method ID is found.
				var __rm = _members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractObjectMethod ("loadSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/state/SessionRecord;", this, __args);
				// Wraps the returned record and takes over its local reference. The null-forgiving
				// operator assumes the Java method did not return null.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (address);
			}
		}

		static Delegate? cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V;
		static Delegate GetStoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_Handler ()
		{
			if (cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V == null)
				cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_);
			return cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V;
		}

		static void n_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Signal.Libsignal.Protocol.State.ISessionStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.ISessionStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Converts the second argument in the same way as the first: a zero handle becomes
			// null, and the reference stays with Java.
			global::Org.Signal.Libsignal.Protocol.State.SessionRecord? p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StoreSession (p0, p1);
		}

		public unsafe void StoreSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? address, global::Org.Signal.Libsignal.Protocol.State.SessionRecord? record)
		{
			try {
				// Two argument slots, in the order of the Java signature: address first, then
				// record.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((address == null) ? IntPtr.Zero : ((global::Java.Lang.Object) address).Handle);
				// A null record is sent as IntPtr.Zero, just like a null address.
				__args [1] = new JniArgumentValue ((record == null) ? IntPtr.Zero : ((global::Java.Lang.Object) record).Handle);
				_members_org_signal_libsignal_protocol_state_SessionStore.InstanceMethods.InvokeAbstractVoidMethod ("storeSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/state/SessionRecord;)V", this, __args);
			} finally {
				// Both wrappers must stay reachable until Java returns, because their handles are
				// in the argument array.
				GC.KeepAlive (address);
				GC.KeepAlive (record);
			}
		}

	}
}
