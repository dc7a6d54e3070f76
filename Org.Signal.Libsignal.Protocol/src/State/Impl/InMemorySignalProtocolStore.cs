/*
 * Exposes a Java in-memory protocol store to .NET by binding each Java method to a managed virtual
 * member, with calls able to travel in both directions through JNI. A managed call packs its
 * arguments into a stack-allocated JniArgumentValue array, with a null wrapper becoming a zero
 * handle and so a Java null. It invokes the Java method through the shared static _members using a
 * name-plus-signature key, and wraps any returned reference so that the managed wrapper owns it.
 * For calls that start in Java, each Register attribute names a static handler. That handler
 * lazily builds and caches a delegate over an n_ method, which finds the managed peer, converts
 * the arguments and dispatches to the virtual member, so a managed override runs. State shared
 * across instances is only _members and the cached delegates; each instance holds just its JNI
 * handle.
 */
using System;
using Android.Runtime;

namespace Org.Signal.Libsignal.Protocol.State.Impl {
	/// <summary>
	/// <para>A simple, in-memory implementation of <see cref="T:Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore" />.</para>
	/// </summary>
	/// <remarks>
	/// <para>A simple, in-memory implementation of <see cref="T:Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore" />.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/impl/InMemorySignalProtocolStore", DoNotGenerateAcw=true)]
	public class InMemorySignalProtocolStore : global::Java.Lang.Object, global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore, global::Org.Signal.Libsignal.Protocol.Groups.State.ISenderKeyStore {

		/// <summary>
		/// JNI class reference for the bound Java class, read from the same peer type that
		/// ThresholdClass reads, so the two always report the same class handle.
		/// </summary>
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Interop runtime this class's own member table, so base-class plumbing
		/// resolves method and constructor IDs against this Java class rather than against
		/// java.lang.Object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members and mark where this binding
		/// sits in the type hierarchy. The base object uses them to tell this class apart from a
		/// managed subclass of it.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members, which is InMemorySignalProtocolStore itself and not
		/// the runtime type of a subclass instance.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One static table per class holds the JNI class name and the managed type, and caches the
		/// resolved constructor and method IDs under the __id keys used below. The JNI name string
		/// is the same one used in the Register attribute on the class. Every instance shares this
		/// table, so an ID is looked up once and then reused.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/signal/libsignal/protocol/state/impl/InMemorySignalProtocolStore", typeof (InMemorySignalProtocolStore));

		/// <summary>
		/// Wraps a Java reference that already exists and creates no new Java object. The ownership
		/// value b says whether the wrapper takes over the reference a (the Transfer values) or
		/// leaves it with the caller (DoNotTransfer). The runtime needs this constructor when a
		/// Java object first reaches managed code without a peer, as can happen in the GetObject
		/// calls below.
		/// </summary>
		protected InMemorySignalProtocolStore (nint a, global::Android.Runtime.JniHandleOwnership b) : base (a, b) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/constructor[@name='InMemorySignalProtocolStore' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.IdentityKeyPair'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/signal/libsignal/protocol/IdentityKeyPair;I)V", "")]
		public unsafe InMemorySignalProtocolStore (global::Org.Signal.Libsignal.Protocol.IdentityKeyPair p0, int p1) : base (0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor that takes an IdentityKeyPair and an int. The
			// base call passes handle 0, so the code below creates a fresh Java object unless a
			// handle appeared in the meantime.
			const string __id = "(Lorg/signal/libsignal/protocol/IdentityKeyPair;I)V";

			// A handle is already present when the Java object was created first and this managed
			// peer is being activated for it. Going on would allocate a second Java object and
			// sever the existing pairing, so the constructor stops here.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				// Two slots, in signature order. The first holds p0 as an object handle, zero when
				// p0 is null, which reaches Java as null. The second holds p1 as a Java int.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				// Allocates the Java object. Passing the runtime type lets a managed subclass be
				// created through its own registered Java class instead of this one.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The peer must own its handle before FinishCreateInstance runs. TransferLocalRef
				// lets SetHandle take the returned local reference, keep its own lasting reference
				// and release the local one, so nothing leaks per construction.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object with the same argument array,
				// completing the two-step creation begun by StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the p0 wrapper reachable until the Java calls return. Without this, the
				// collector could finalize p0 right after its Handle was read and release the
				// reference that Java is still using.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate for getIdentityKeyPair. It stays null until
		/// GetGetIdentityKeyPairHandler first runs and is then reused. The static field also keeps
		/// the delegate from being collected while native code may still call it. Each cb_ field
		/// below does the same for its own Java method.
		/// </summary>
		static global::System.Delegate? cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_;
		#pragma warning disable 1591

		/// <summary>
		/// Reads the Java getIdentityKeyPair result. The Register attribute sits on the getter, so
		/// a managed override of this property is also what Java-originated calls reach.
		/// </summary>
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.IdentityKeyPair IdentityKeyPair {
			[global::Android.Runtime.Register ("getIdentityKeyPair", "()Lorg/signal/libsignal/protocol/IdentityKeyPair;", "GetGetIdentityKeyPairHandler")]
			get {
				// The key joins the Java method name and its JNI signature. _members caches the
				// resolved method ID under it, so the key must match the Java declaration exactly
				// or the lookup fails at run time.
				const string __id = "getIdentityKeyPair.()Lorg/signal/libsignal/protocol/IdentityKeyPair;";
				// The method takes no arguments, so null is passed instead of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject returns the registered managed peer for that Java object or builds a
				// new wrapper. TransferLocalRef gives it the local reference, so no reference is
				// left behind. A Java null comes back as a null managed value.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 1591

		/// <summary>
		/// Resolved through the handler name in the getter's Register attribute when the Java
		/// method must be routed to managed code. It builds the delegate only once, on first use.
		/// CreateDelegate wraps n_GetIdentityKeyPair so that it can be called from Java through
		/// JNI.
		/// </summary>
		static System.Delegate GetGetIdentityKeyPairHandler ()
		{
			if (cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_ == null)
				cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentityKeyPair);
			return cb_getIdentityKeyPair_GetIdentityKeyPair_Lorg_signal_libsignal_protocol_IdentityKeyPair_;
		}

		/// <summary>
		/// Entry point for calls from Java. It finds the managed peer for native__this with
		/// DoNotTransfer, because the caller still owns that reference, then reads the virtual
		/// property so any override runs. The result is returned as a new local reference for Java
		/// to receive; a null result gives zero.
		/// </summary>
		static nint n_GetIdentityKeyPair (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.IdentityKeyPair);
		}

		/// <summary>
		/// Cached callback delegate for getLocalRegistrationId, filled on first request by
		/// GetGetLocalRegistrationIdHandler.
		/// </summary>
		static global::System.Delegate? cb_getLocalRegistrationId_GetLocalRegistrationId_I;
#pragma warning restore 1591

		/// <summary>
		/// A Java int read through a primitive call. There is no object reference to own or
		/// release, so the value is returned unchanged.
		/// </summary>
		public virtual unsafe int LocalRegistrationId {
			[global::Android.Runtime.Register ("getLocalRegistrationId", "()I", "GetGetLocalRegistrationIdHandler")]
			get {
				// Method key for the no-argument int getter, matched exactly against the Java
				// declaration.
				const string __id = "getLocalRegistrationId.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}
#pragma warning restore 1591

		/// <summary>
		/// Supplies the JNI-callable delegate for the LocalRegistrationId getter, built once and
		/// stored in its static field.
		/// </summary>
		static System.Delegate GetGetLocalRegistrationIdHandler ()
		{
			if (cb_getLocalRegistrationId_GetLocalRegistrationId_I == null)
				cb_getLocalRegistrationId_GetLocalRegistrationId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLocalRegistrationId);
			return cb_getLocalRegistrationId_GetLocalRegistrationId_I;
		}

		/// <summary>
		/// Java-to-managed path for the registration id. The peer is looked up without taking
		/// ownership of native__this, and the int from the virtual property, override or binding,
		/// goes back as is.
		/// </summary>
		static int n_GetLocalRegistrationId (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LocalRegistrationId;
		}

		/// <summary>
		/// Cached callback delegate for containsKyberPreKey, created by
		/// GetContainsKyberPreKey_IHandler.
		/// </summary>
		static Delegate? cb_containsKyberPreKey_ContainsKyberPreKey_I_Z;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='containsKyberPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("containsKyberPreKey", "(I)Z", "GetContainsKyberPreKey_IHandler")]
		public virtual unsafe bool ContainsKyberPreKey (int a0)
		{
			// A single int argument goes out and a Java boolean comes back. Primitives carry no
			// references, which is why the finally block is empty and nothing is kept alive.
			const string __id = "containsKyberPreKey.(I)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (a0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Builds, once, the delegate that lets Java calls to containsKyberPreKey reach
		/// n_ContainsKyberPreKey_I.
		/// </summary>
		static System.Delegate GetContainsKyberPreKey_IHandler ()
		{
			if (cb_containsKyberPreKey_ContainsKyberPreKey_I_Z == null)
				cb_containsKyberPreKey_ContainsKyberPreKey_I_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ContainsKyberPreKey_I);
			return cb_containsKyberPreKey_ContainsKyberPreKey_I_Z;
		}

		/// <summary>
		/// The kyberPreKeyId int from Java is passed straight to the virtual method. Only the peer
		/// lookup involves a reference, and that reference stays owned by the Java caller.
		/// </summary>
		static bool n_ContainsKyberPreKey_I (nint jnienv, nint native__this, int kyberPreKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContainsKyberPreKey (kyberPreKeyId);
		}

		/// <summary>
		/// Cached callback delegate for containsPreKey.
		/// </summary>
		static Delegate? cb_containsPreKey_ContainsPreKey_I_Z;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='containsPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("containsPreKey", "(I)Z", "GetContainsPreKey_IHandler")]
		public virtual unsafe bool ContainsPreKey (int a0)
		{
			// Same primitive pattern as ContainsKyberPreKey: one int in, a boolean out, and no
			// references to manage.
			const string __id = "containsPreKey.(I)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (a0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Lazily creates and caches the JNI-callable wrapper around n_ContainsPreKey_I.
		/// </summary>
		static System.Delegate GetContainsPreKey_IHandler ()
		{
			if (cb_containsPreKey_ContainsPreKey_I_Z == null)
				cb_containsPreKey_ContainsPreKey_I_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ContainsPreKey_I);
			return cb_containsPreKey_ContainsPreKey_I_Z;
		}

		/// <summary>
		/// Forwards a Java containsPreKey call with its int id to the managed virtual method, so a
		/// subclass override answers it.
		/// </summary>
		static bool n_ContainsPreKey_I (nint jnienv, nint native__this, int preKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContainsPreKey (preKeyId);
		}

		/// <summary>
		/// Cached callback delegate for containsSession, whose single argument is an address
		/// object.
		/// </summary>
		static Delegate? cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='containsSession' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress']]"
		[global::Android.Runtime.Register ("containsSession", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Z", "GetContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler")]
		public virtual unsafe bool ContainsSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0)
		{
			// Object-argument variant: p0 is sent as its JNI handle, or zero when null, and the
			// boolean result needs no conversion.
			const string __id = "containsSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the address wrapper alive until the Java call has returned, because only
				// its raw handle was placed in the argument array.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Builds once the delegate used when Java calls containsSession on an object whose managed
		/// type overrides it.
		/// </summary>
		static System.Delegate GetContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z == null)
				cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_containsSession_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Z;
		}

		/// <summary>
		/// Converts both handles from Java. The address becomes its existing managed peer, or a new
		/// wrapper, and becomes null for a Java null. DoNotTransfer leaves both references with the
		/// Java caller.
		/// </summary>
		static bool n_ContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (nint jnienv, nint native__this, nint native_address)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_address, JniHandleOwnership.DoNotTransfer);
			return __this.ContainsSession (p0);
		}

		/// <summary>
		/// Cached callback delegate for containsSignedPreKey.
		/// </summary>
		static Delegate? cb_containsSignedPreKey_ContainsSignedPreKey_I_Z;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='containsSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("containsSignedPreKey", "(I)Z", "GetContainsSignedPreKey_IHandler")]
		public virtual unsafe bool ContainsSignedPreKey (int a0)
		{
			// A primitive int query with a boolean reply. As in the other int-only methods, no
			// cleanup or keep-alive is needed.
			const string __id = "containsSignedPreKey.(I)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (a0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Creates and stores, on first request, the delegate for the containsSignedPreKey
		/// callback.
		/// </summary>
		static System.Delegate GetContainsSignedPreKey_IHandler ()
		{
			if (cb_containsSignedPreKey_ContainsSignedPreKey_I_Z == null)
				cb_containsSignedPreKey_ContainsSignedPreKey_I_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_ContainsSignedPreKey_I);
			return cb_containsSignedPreKey_ContainsSignedPreKey_I_Z;
		}

		/// <summary>
		/// Routes the Java int id to the managed virtual method and returns its boolean unchanged.
		/// </summary>
		static bool n_ContainsSignedPreKey_I (nint jnienv, nint native__this, int signedPreKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContainsSignedPreKey (signedPreKeyId);
		}

		/// <summary>
		/// Cached callback delegate for deleteAllSessions, which takes a string.
		/// </summary>
		static Delegate? cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='deleteAllSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("deleteAllSessions", "(Ljava/lang/String;)V", "GetDeleteAllSessions_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteAllSessions (string? p0)
		{
			// Key for the void method that takes a java.lang.String.
			const string __id = "deleteAllSessions.(Ljava/lang/String;)V";
			// A managed string has no JNI handle of its own, so NewString builds a Java string as
			// a local reference; a null p0 gives zero. That reference belongs to this method and
			// must be freed in the finally block.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary Java string even when the Java call throws. Without this,
				// every call would leak one local reference in the current JNI frame.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Lazily creates the delegate that lets Java deleteAllSessions calls reach
		/// n_DeleteAllSessions_Ljava_lang_String_.
		/// </summary>
		static System.Delegate GetDeleteAllSessions_Ljava_lang_String_Handler ()
		{
			if (cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V == null)
				cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteAllSessions_Ljava_lang_String_);
			return cb_deleteAllSessions_DeleteAllSessions_Ljava_lang_String__V;
		}

		/// <summary>
		/// Copies the Java string into a managed string, or null, without deleting the caller's
		/// reference, then calls the virtual method. There is no result to marshal back.
		/// </summary>
		static void n_DeleteAllSessions_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_name)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAllSessions (p0);
		}

		/// <summary>
		/// Cached callback delegate for deleteSession.
		/// </summary>
		static Delegate? cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='deleteSession' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress']]"
		[global::Android.Runtime.Register ("deleteSession", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", "GetDeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler")]
		public virtual unsafe void DeleteSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0)
		{
			// Void call with one address object. Like the other object-argument calls, its finally
			// keeps the wrapper alive but has no local reference to free, because the handle
			// belongs to p0.
			const string __id = "deleteSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Creates once the delegate through which Java deleteSession calls reach managed code.
		/// </summary>
		static System.Delegate GetDeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V == null)
				cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_deleteSession_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__V;
		}

		/// <summary>
		/// Turns the Java address handle into a managed address, or null, and passes it to the
		/// virtual DeleteSession.
		/// </summary>
		static void n_DeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (nint jnienv, nint native__this, nint native_address)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_address, JniHandleOwnership.DoNotTransfer);
			__this.DeleteSession (p0);
		}

		/// <summary>
		/// Cached callback delegate for getIdentity, which maps an address to an IdentityKey.
		/// </summary>
		static Delegate? cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='getIdentity' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress']]"
		[global::Android.Runtime.Register ("getIdentity", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/IdentityKey;", "GetGetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler")]
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.IdentityKey? GetIdentity (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0)
		{
			// The declared result is nullable: a Java null comes back as a null IdentityKey, and
			// any other reference is wrapped with ownership of the local reference.
			const string __id = "getIdentity.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/IdentityKey;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Builds, on first use, the delegate that carries Java getIdentity calls to managed code.
		/// </summary>
		static System.Delegate GetGetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_ == null)
				cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_getIdentity_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_IdentityKey_;
		}

		/// <summary>
		/// Resolves the address and calls the virtual GetIdentity. A null key is returned to Java
		/// as handle zero, and any other key as a fresh local reference.
		/// </summary>
		static nint n_GetIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (nint jnienv, nint native__this, nint native_address)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_address, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetIdentity (p0));
		}

		/// <summary>
		/// Cached callback delegate for getSubDeviceSessions, which returns a java.util.List.
		/// </summary>
		static Delegate? cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='getSubDeviceSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getSubDeviceSessions", "(Ljava/lang/String;)Ljava/util/List;", "GetGetSubDeviceSessions_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer>? GetSubDeviceSessions (string? p0)
		{
			// Takes a name string and returns a list of Java Integer objects, not C# ints, so each
			// element must be unboxed by the caller.
			const string __id = "getSubDeviceSessions.(Ljava/lang/String;)Ljava/util/List;";
			// Temporary Java string for the name, owned by this call and freed in the finally
			// block.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// JavaList wraps the returned java.util.List and takes over its local reference. A
				// Java null gives null, as the nullable return type allows.
				return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Lazily creates the delegate used when Java calls getSubDeviceSessions on a managed
		/// subclass.
		/// </summary>
		static System.Delegate GetGetSubDeviceSessions_Ljava_lang_String_Handler ()
		{
			if (cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_ == null)
				cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSubDeviceSessions_Ljava_lang_String_);
			return cb_getSubDeviceSessions_GetSubDeviceSessions_Ljava_lang_String__Ljava_util_List_;
		}

		/// <summary>
		/// Reads the Java name into a managed string, then turns the managed result back into a
		/// Java list handle for the caller. A null result becomes handle zero.
		/// </summary>
		static nint n_GetSubDeviceSessions_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_name)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.ToLocalJniHandle ( __this.GetSubDeviceSessions (p0));
		}

		/// <summary>
		/// Cached callback delegate for hasKyberPreKeyBeenUsed.
		/// </summary>
		static Delegate? cb_hasKyberPreKeyBeenUsed_HasKyberPreKeyBeenUsed_I_Z;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='hasKyberPreKeyBeenUsed' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("hasKyberPreKeyBeenUsed", "(I)Z", "GetHasKyberPreKeyBeenUsed_IHandler")]
		public virtual unsafe bool HasKyberPreKeyBeenUsed (int a0)
		{
			// Int id in, boolean out, with no reference handling, as for the other primitive
			// queries.
			const string __id = "hasKyberPreKeyBeenUsed.(I)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (a0);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Builds once the JNI-callable wrapper for the hasKyberPreKeyBeenUsed callback.
		/// </summary>
		static System.Delegate GetHasKyberPreKeyBeenUsed_IHandler ()
		{
			if (cb_hasKyberPreKeyBeenUsed_HasKyberPreKeyBeenUsed_I_Z == null)
				cb_hasKyberPreKeyBeenUsed_HasKyberPreKeyBeenUsed_I_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_HasKyberPreKeyBeenUsed_I);
			return cb_hasKyberPreKeyBeenUsed_HasKyberPreKeyBeenUsed_I_Z;
		}

		/// <summary>
		/// Passes the Java int straight to the managed virtual method and returns its answer.
		/// </summary>
		static bool n_HasKyberPreKeyBeenUsed_I (nint jnienv, nint native__this, int kyberPreKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasKyberPreKeyBeenUsed (kyberPreKeyId);
		}

		/// <summary>
		/// Cached callback delegate for isTrustedIdentity, the only query here with three object
		/// arguments.
		/// </summary>
		static Delegate? cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='isTrustedIdentity' and count(parameter)=3 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress'] and parameter[2][@type='org.signal.libsignal.protocol.IdentityKey'] and parameter[3][@type='org.signal.libsignal.protocol.state.IdentityKeyStore.Direction']]"
		[global::Android.Runtime.Register ("isTrustedIdentity", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;)Z", "GetIsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_Handler")]
		public virtual unsafe bool IsTrustedIdentity (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Org.Signal.Libsignal.Protocol.IdentityKey p1, global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction? p2)
		{
			// The key includes the nested Java type IdentityKeyStore$Direction, written with a
			// dollar sign as JNI requires. A mismatch in any of the three parameter types makes
			// the method lookup fail.
			const string __id = "isTrustedIdentity.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;Lorg/signal/libsignal/protocol/state/IdentityKeyStore$Direction;)Z";
			try {
				// Three slots for address, key and direction. The direction is an object wrapper,
				// so it travels as a handle like the other two, and a null for any of them becomes
				// a Java null.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Each of the three wrappers must stay reachable until Java returns, since only
				// their handles were placed in the argument array.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Creates on first request the delegate whose type matches three reference arguments and a
		/// boolean result.
		/// </summary>
		static System.Delegate GetIsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_Handler ()
		{
			if (cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z == null)
				cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_);
			return cb_isTrustedIdentity_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction__Z;
		}

		/// <summary>
		/// Converts all three Java handles to managed wrappers, each possibly null, without taking
		/// ownership, then lets the virtual method, possibly overridden, decide the boolean.
		/// </summary>
		static bool n_IsTrustedIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Lorg_signal_libsignal_protocol_state_IdentityKeyStore_Direction_ (nint jnienv, nint native__this, nint native_address, nint native_identityKey, nint native_direction)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_address, JniHandleOwnership.DoNotTransfer);
			global::Org.Signal.Libsignal.Protocol.IdentityKey? p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (native_identityKey, JniHandleOwnership.DoNotTransfer);
			global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction? p2 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.Direction> (native_direction, JniHandleOwnership.DoNotTransfer);
			return __this.IsTrustedIdentity (p0, p1, p2);
		}

		/// <summary>
		/// Cached callback delegate for loadExistingSessions, which takes and returns lists.
		/// </summary>
		static Delegate? cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='loadExistingSessions' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
		[global::Android.Runtime.Register ("loadExistingSessions", "(Ljava/util/List;)Ljava/util/List;", "GetLoadExistingSessions_Ljava_util_List_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> LoadExistingSessions (global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>? p0)
		{
			// Key for a method that maps a java.util.List of addresses to a java.util.List of
			// session records.
			const string __id = "loadExistingSessions.(Ljava/util/List;)Ljava/util/List;";
			// The managed address list must be turned into a Java list before the call. This
			// yields a local reference owned by this method, and zero for a null list.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>.ToLocalJniHandle (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the Java list reference built for the argument, even if the call throws.
				// KeepAlive then holds the managed list until that point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Lazily builds the delegate that routes Java loadExistingSessions calls to managed code.
		/// </summary>
		static System.Delegate GetLoadExistingSessions_Ljava_util_List_Handler ()
		{
			if (cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_ == null)
				cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LoadExistingSessions_Ljava_util_List_);
			return cb_loadExistingSessions_LoadExistingSessions_Ljava_util_List__Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the caller's Java list without taking ownership, hands it to the virtual method,
		/// and converts the returned managed list into a Java list handle.
		/// </summary>
		static nint n_LoadExistingSessions_Ljava_util_List_ (nint jnienv, nint native__this, nint native_addresses)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>? p0 = global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress>.FromJniHandle (native_addresses, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord>.ToLocalJniHandle ( __this.LoadExistingSessions (p0));
		}

		/// <summary>
		/// Cached callback delegate for loadKyberPreKey.
		/// </summary>
		static Delegate? cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='loadKyberPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("loadKyberPreKey", "(I)Lorg/signal/libsignal/protocol/state/KyberPreKeyRecord;", "GetLoadKyberPreKey_IHandler")]
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord LoadKyberPreKey (int a0)
		{
			// An int id goes out and a KyberPreKeyRecord reference comes back. There is no object
			// argument to keep alive, so the finally block is empty.
			const string __id = "loadKyberPreKey.(I)Lorg/signal/libsignal/protocol/state/KyberPreKeyRecord;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (a0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned record and takes its local reference. A Java null yields
				// null.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Creates once the delegate for the loadKyberPreKey callback.
		/// </summary>
		static System.Delegate GetLoadKyberPreKey_IHandler ()
		{
			if (cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_ == null)
				cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_LoadKyberPreKey_I);
			return cb_loadKyberPreKey_LoadKyberPreKey_I_Lorg_signal_libsignal_protocol_state_KyberPreKeyRecord_;
		}

		/// <summary>
		/// Loads the record through the virtual method for the Java int id and returns it as a new
		/// local reference, or zero for null.
		/// </summary>
		static nint n_LoadKyberPreKey_I (nint jnienv, nint native__this, int kyberPreKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.LoadKyberPreKey (kyberPreKeyId));
		}

		/// <summary>
		/// Cached callback delegate for loadKyberPreKeys.
		/// </summary>
		static Delegate? cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_;
#pragma warning restore 1591

		[global::Android.Runtime.Register ("loadKyberPreKeys", "()Ljava/util/List;", "GetLoadKyberPreKeysHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> LoadKyberPreKeys ()
		{
			// A no-argument call whose Java list result is wrapped by JavaList, which takes the
			// local reference.
			const string __id = "loadKyberPreKeys.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
#pragma warning restore 1591

		/// <summary>
		/// Builds on first use the delegate for the loadKyberPreKeys callback.
		/// </summary>
		static System.Delegate GetLoadKyberPreKeysHandler ()
		{
			if (cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_ == null)
				cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_LoadKyberPreKeys);
			return cb_loadKyberPreKeys_LoadKyberPreKeys_Ljava_util_List_;
		}

		/// <summary>
		/// Calls the virtual list method and converts its managed result to a Java list handle for
		/// the caller.
		/// </summary>
		static nint n_LoadKyberPreKeys (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord>.ToLocalJniHandle ( __this.LoadKyberPreKeys ());
		}

		/// <summary>
		/// Cached callback delegate for loadPreKey.
		/// </summary>
		static Delegate? cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='loadPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("loadPreKey", "(I)Lorg/signal/libsignal/protocol/state/PreKeyRecord;", "GetLoadPreKey_IHandler")]
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord LoadPreKey (int p0)
		{
			// Int id in, PreKeyRecord reference out. The result is wrapped with ownership of its
			// local reference.
			const string __id = "loadPreKey.(I)Lorg/signal/libsignal/protocol/state/PreKeyRecord;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Creates and caches the delegate that lets Java loadPreKey calls reach n_LoadPreKey_I.
		/// </summary>
		static System.Delegate GetLoadPreKey_IHandler ()
		{
			if (cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_ == null)
				cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_LoadPreKey_I);
			return cb_loadPreKey_LoadPreKey_I_Lorg_signal_libsignal_protocol_state_PreKeyRecord_;
		}

		/// <summary>
		/// Forwards the Java prekey id to the virtual LoadPreKey and returns the record as a local
		/// reference.
		/// </summary>
		static nint n_LoadPreKey_I (nint jnienv, nint native__this, int preKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.LoadPreKey (preKeyId));
		}

		/// <summary>
		/// Cached callback delegate for loadSenderKey, a member of the sender key store interface
		/// the class also implements.
		/// </summary>
		static Delegate? cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID__Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='loadSenderKey' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress'] and parameter[2][@type='java.util.UUID']]"
		[global::Android.Runtime.Register ("loadSenderKey", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;)Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;", "GetLoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Handler")]
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord LoadSenderKey (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Java.Util.UUID p1)
		{
			// Sender key lookups use two objects, a sender address and a java.util.UUID, and
			// return a SenderKeyRecord reference.
			const string __id = "loadSenderKey.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;)Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Both arguments are wrappers, so each is sent as its handle, or zero when null.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the sender and UUID wrappers reachable until Java has finished using their
				// handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Lazily builds the delegate used when Java calls loadSenderKey on a managed subclass.
		/// </summary>
		static System.Delegate GetLoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Handler ()
		{
			if (cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID__Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ == null)
				cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID__Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_);
			return cb_loadSenderKey_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID__Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_;
		}

		/// <summary>
		/// Resolves the sender and distribution id handles into managed wrappers without taking
		/// ownership, then returns the looked-up record as a new local reference.
		/// </summary>
		static nint n_LoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_ (nint jnienv, nint native__this, nint native_sender, nint native_distributionId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_sender, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_distributionId, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.LoadSenderKey (p0, p1));
		}

		/// <summary>
		/// Cached callback delegate for loadSession.
		/// </summary>
		static Delegate? cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='loadSession' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress']]"
		[global::Android.Runtime.Register ("loadSession", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/state/SessionRecord;", "GetLoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler")]
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.State.SessionRecord LoadSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0)
		{
			// Address object in, SessionRecord reference out. The address is kept alive across the
			// call and the result is wrapped with ownership of its reference.
			const string __id = "loadSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/state/SessionRecord;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Creates once the delegate through which Java loadSession calls reach managed code.
		/// </summary>
		static System.Delegate GetLoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler ()
		{
			if (cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_ == null)
				cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_);
			return cb_loadSession_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress__Lorg_signal_libsignal_protocol_state_SessionRecord_;
		}

		/// <summary>
		/// Turns the Java address into a managed one, calls the virtual LoadSession and returns its
		/// record as a local reference.
		/// </summary>
		static nint n_LoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_ (nint jnienv, nint native__this, nint native_address)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_address, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.LoadSession (p0));
		}

		/// <summary>
		/// Cached callback delegate for loadSignedPreKey.
		/// </summary>
		static Delegate? cb_loadSignedPreKey_LoadSignedPreKey_I_Lorg_signal_libsignal_protocol_state_SignedPreKeyRecord_;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='loadSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("loadSignedPreKey", "(I)Lorg/signal/libsignal/protocol/state/SignedPreKeyRecord;", "GetLoadSignedPreKey_IHandler")]
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord LoadSignedPreKey (int a0)
		{
			// Int id in, SignedPreKeyRecord out, following the same shape as LoadPreKey and
			// LoadKyberPreKey.
			const string __id = "loadSignedPreKey.(I)Lorg/signal/libsignal/protocol/state/SignedPreKeyRecord;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (a0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Builds on first use the delegate for the loadSignedPreKey callback.
		/// </summary>
		static System.Delegate GetLoadSignedPreKey_IHandler ()
		{
			if (cb_loadSignedPreKey_LoadSignedPreKey_I_Lorg_signal_libsignal_protocol_state_SignedPreKeyRecord_ == null)
				cb_loadSignedPreKey_LoadSignedPreKey_I_Lorg_signal_libsignal_protocol_state_SignedPreKeyRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_LoadSignedPreKey_I);
			return cb_loadSignedPreKey_LoadSignedPreKey_I_Lorg_signal_libsignal_protocol_state_SignedPreKeyRecord_;
		}

		/// <summary>
		/// Forwards the Java signed prekey id to the virtual method and returns the record handle.
		/// </summary>
		static nint n_LoadSignedPreKey_I (nint jnienv, nint native__this, int signedPreKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.LoadSignedPreKey (signedPreKeyId));
		}

		/// <summary>
		/// Cached callback delegate for loadSignedPreKeys.
		/// </summary>
		static Delegate? cb_loadSignedPreKeys_LoadSignedPreKeys_Ljava_util_List_;
#pragma warning restore 1591

		[global::Android.Runtime.Register ("loadSignedPreKeys", "()Ljava/util/List;", "GetLoadSignedPreKeysHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord> LoadSignedPreKeys ()
		{
			// No-argument call. The returned java.util.List is wrapped as a managed list that owns
			// the local reference.
			const string __id = "loadSignedPreKeys.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
#pragma warning restore 1591

		/// <summary>
		/// Lazily creates the delegate for the loadSignedPreKeys callback.
		/// </summary>
		static System.Delegate GetLoadSignedPreKeysHandler ()
		{
			if (cb_loadSignedPreKeys_LoadSignedPreKeys_Ljava_util_List_ == null)
				cb_loadSignedPreKeys_LoadSignedPreKeys_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_LoadSignedPreKeys);
			return cb_loadSignedPreKeys_LoadSignedPreKeys_Ljava_util_List_;
		}

		/// <summary>
		/// Converts the list from the virtual LoadSignedPreKeys into a Java list handle, or zero
		/// for null.
		/// </summary>
		static nint n_LoadSignedPreKeys (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord>.ToLocalJniHandle ( __this.LoadSignedPreKeys ());
		}

		/// <summary>
		/// Cached callback delegate for markKyberPreKeyUsed.
		/// </summary>
		static Delegate? cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='markKyberPreKeyUsed' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("markKyberPreKeyUsed", "(I)V", "GetMarkKyberPreKeyUsed_IHandler")]
		public virtual unsafe void MarkKyberPreKeyUsed (int p0)
		{
			// Void call with a single int, so there is no result to convert and nothing to
			// release.
			const string __id = "markKyberPreKeyUsed.(I)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Creates once the delegate for Java markKyberPreKeyUsed calls.
		/// </summary>
		static System.Delegate GetMarkKyberPreKeyUsed_IHandler ()
		{
			if (cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V == null)
				cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_MarkKyberPreKeyUsed_I);
			return cb_markKyberPreKeyUsed_MarkKyberPreKeyUsed_I_V;
		}

		/// <summary>
		/// Passes the Java int id to the virtual method, so a managed override receives the call.
		/// </summary>
		static void n_MarkKyberPreKeyUsed_I (nint jnienv, nint native__this, int kyberPreKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MarkKyberPreKeyUsed (kyberPreKeyId);
		}

		/// <summary>
		/// Cached callback delegate for removePreKey.
		/// </summary>
		static Delegate? cb_removePreKey_RemovePreKey_I_V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='removePreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("removePreKey", "(I)V", "GetRemovePreKey_IHandler")]
		public virtual unsafe void RemovePreKey (int p0)
		{
			// Void call with one int id and no reference handling.
			const string __id = "removePreKey.(I)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Builds and caches the delegate that lets Java removePreKey calls reach managed code.
		/// </summary>
		static System.Delegate GetRemovePreKey_IHandler ()
		{
			if (cb_removePreKey_RemovePreKey_I_V == null)
				cb_removePreKey_RemovePreKey_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RemovePreKey_I);
			return cb_removePreKey_RemovePreKey_I_V;
		}

		/// <summary>
		/// Forwards the Java prekey id to the virtual RemovePreKey.
		/// </summary>
		static void n_RemovePreKey_I (nint jnienv, nint native__this, int preKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemovePreKey (preKeyId);
		}

		/// <summary>
		/// Cached callback delegate for removeSignedPreKey.
		/// </summary>
		static Delegate? cb_removeSignedPreKey_RemoveSignedPreKey_I_V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='removeSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("removeSignedPreKey", "(I)V", "GetRemoveSignedPreKey_IHandler")]
		public virtual unsafe void RemoveSignedPreKey (int p0)
		{
			// Void call with one int id, mirroring RemovePreKey for signed prekeys.
			const string __id = "removeSignedPreKey.(I)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Creates once the delegate for the removeSignedPreKey callback.
		/// </summary>
		static System.Delegate GetRemoveSignedPreKey_IHandler ()
		{
			if (cb_removeSignedPreKey_RemoveSignedPreKey_I_V == null)
				cb_removeSignedPreKey_RemoveSignedPreKey_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_RemoveSignedPreKey_I);
			return cb_removeSignedPreKey_RemoveSignedPreKey_I_V;
		}

		/// <summary>
		/// Sends the Java signed prekey id on to the virtual method.
		/// </summary>
		static void n_RemoveSignedPreKey_I (nint jnienv, nint native__this, int signedPreKeyId)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveSignedPreKey (signedPreKeyId);
		}

		/// <summary>
		/// Cached callback delegate for saveIdentity, which returns an IdentityChange object.
		/// </summary>
		static Delegate? cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='saveIdentity' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress'] and parameter[2][@type='org.signal.libsignal.protocol.IdentityKey']]"
		[global::Android.Runtime.Register ("saveIdentity", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;)Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;", "GetSaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Handler")]
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange SaveIdentity (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Org.Signal.Libsignal.Protocol.IdentityKey? p1)
		{
			// The key names the nested return type IdentityKeyStore$IdentityChange. The result is
			// therefore an object reference and not a primitive, and it is wrapped like any other
			// returned object.
			const string __id = "saveIdentity.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/IdentityKey;)Lorg/signal/libsignal/protocol/state/IdentityKeyStore$IdentityChange;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The address and the key, which may be null, are sent as handles. A null key
				// arrives in Java as null.
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore.IdentityChange> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both argument wrappers alive until Java returns, since only their handles
				// crossed into Java.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Builds on first use the delegate that matches two reference arguments and a reference
		/// result.
		/// </summary>
		static System.Delegate GetSaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_Handler ()
		{
			if (cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_ == null)
				cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_);
			return cb_saveIdentity_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey__Lorg_signal_libsignal_protocol_state_IdentityKeyStore_IdentityChange_;
		}

		/// <summary>
		/// Converts the address and key handles without taking ownership, then returns the
		/// IdentityChange from the virtual method as a new local reference.
		/// </summary>
		static nint n_SaveIdentity_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_IdentityKey_ (nint jnienv, nint native__this, nint native_address, nint native_identityKey)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_address, JniHandleOwnership.DoNotTransfer);
			global::Org.Signal.Libsignal.Protocol.IdentityKey? p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.IdentityKey> (native_identityKey, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle ( __this.SaveIdentity (p0, p1));
		}

		/// <summary>
		/// Cached callback delegate for storeKyberPreKey.
		/// </summary>
		static Delegate? cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='storeKyberPreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.signal.libsignal.protocol.state.KyberPreKeyRecord']]"
		[global::Android.Runtime.Register ("storeKyberPreKey", "(ILorg/signal/libsignal/protocol/state/KyberPreKeyRecord;)V", "GetStoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_Handler")]
		public virtual unsafe void StoreKyberPreKey (int a0, global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord a1)
		{
			// Mixed arguments: an int id and a record object. Only the record is a wrapper, so it
			// is the only one kept alive below.
			const string __id = "storeKyberPreKey.(ILorg/signal/libsignal/protocol/state/KyberPreKeyRecord;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (a0);
				__args [1] = new global::Java.Interop.JniArgumentValue (a1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) a1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (a1);
			}
		}

		/// <summary>
		/// Creates once the delegate whose shape is an int followed by a reference.
		/// </summary>
		static System.Delegate GetStoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_Handler ()
		{
			if (cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V == null)
				cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_);
			return cb_storeKyberPreKey_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord__V;
		}

		/// <summary>
		/// The int id arrives as is, while the record handle is wrapped without taking ownership
		/// before both reach the virtual method.
		/// </summary>
		static void n_StoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_ (nint jnienv, nint native__this, int kyberPreKeyId, nint native_record)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord? p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> (native_record, JniHandleOwnership.DoNotTransfer);
			__this.StoreKyberPreKey (kyberPreKeyId, p1);
		}

		/// <summary>
		/// Cached callback delegate for storePreKey.
		/// </summary>
		static Delegate? cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='storePreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.signal.libsignal.protocol.state.PreKeyRecord']]"
		[global::Android.Runtime.Register ("storePreKey", "(ILorg/signal/libsignal/protocol/state/PreKeyRecord;)V", "GetStorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_Handler")]
		public virtual unsafe void StorePreKey (int p0, global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord? p1)
		{
			// An int id plus a nullable PreKeyRecord. A null record is passed to Java as null.
			const string __id = "storePreKey.(ILorg/signal/libsignal/protocol/state/PreKeyRecord;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Lazily builds the delegate for Java storePreKey calls.
		/// </summary>
		static System.Delegate GetStorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_Handler ()
		{
			if (cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V == null)
				cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_);
			return cb_storePreKey_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord__V;
		}

		/// <summary>
		/// Wraps the Java record handle, which may be null, and forwards it with the id to the
		/// virtual StorePreKey.
		/// </summary>
		static void n_StorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_ (nint jnienv, nint native__this, int preKeyId, nint native_record)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord? p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord> (native_record, JniHandleOwnership.DoNotTransfer);
			__this.StorePreKey (preKeyId, p1);
		}

		/// <summary>
		/// Cached callback delegate for storeSenderKey, the write half of the sender key store
		/// interface.
		/// </summary>
		static Delegate? cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord__V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='storeSenderKey' and count(parameter)=3 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='org.signal.libsignal.protocol.groups.state.SenderKeyRecord']]"
		[global::Android.Runtime.Register ("storeSenderKey", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;)V", "GetStoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_Handler")]
		public virtual unsafe void StoreSenderKey (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Java.Util.UUID p1, global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord p2)
		{
			// Three objects go out: sender address, distribution UUID and record. The call is
			// void, so nothing comes back to wrap.
			const string __id = "storeSenderKey.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;)V";
			try {
				// Argument order must follow the JNI signature exactly (address, UUID, record),
				// because slots are matched by position and not by type.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers must outlive the Java call, since only their raw handles were
				// passed.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
			}
		}

		/// <summary>
		/// Creates once the delegate that matches three reference arguments and a void result.
		/// </summary>
		static System.Delegate GetStoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_Handler ()
		{
			if (cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord__V == null)
				cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_);
			return cb_storeSenderKey_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord__V;
		}

		/// <summary>
		/// Converts the sender, distribution id and record handles into managed wrappers, each
		/// possibly null, and lets the virtual method store them.
		/// </summary>
		static void n_StoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_ (nint jnienv, nint native__this, nint native_sender, nint native_distributionId, nint native_record)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_sender, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID? p1 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_distributionId, JniHandleOwnership.DoNotTransfer);
			global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord? p2 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Groups.State.SenderKeyRecord> (native_record, JniHandleOwnership.DoNotTransfer);
			__this.StoreSenderKey (p0, p1, p2);
		}

		/// <summary>
		/// Cached callback delegate for storeSession.
		/// </summary>
		static Delegate? cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='storeSession' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress'] and parameter[2][@type='org.signal.libsignal.protocol.state.SessionRecord']]"
		[global::Android.Runtime.Register ("storeSession", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/state/SessionRecord;)V", "GetStoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_Handler")]
		public virtual unsafe void StoreSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Org.Signal.Libsignal.Protocol.State.SessionRecord? p1)
		{
			// Address plus nullable SessionRecord, with no result. A null record reaches Java as
			// null.
			const string __id = "storeSession.(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/state/SessionRecord;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Builds on first use the delegate for the storeSession callback.
		/// </summary>
		static System.Delegate GetStoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_Handler ()
		{
			if (cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V == null)
				cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_);
			return cb_storeSession_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord__V;
		}

		/// <summary>
		/// Turns both Java handles into managed wrappers without taking ownership and forwards them
		/// to the virtual StoreSession.
		/// </summary>
		static void n_StoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_ (nint jnienv, nint native__this, nint native_address, nint native_record)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? p0 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (native_address, JniHandleOwnership.DoNotTransfer);
			global::Org.Signal.Libsignal.Protocol.State.SessionRecord? p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> (native_record, JniHandleOwnership.DoNotTransfer);
			__this.StoreSession (p0, p1);
		}

		/// <summary>
		/// Cached callback delegate for storeSignedPreKey.
		/// </summary>
		static Delegate? cb_storeSignedPreKey_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord__V;
#pragma warning restore 1591

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state.impl']/class[@name='InMemorySignalProtocolStore']/method[@name='storeSignedPreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.signal.libsignal.protocol.state.SignedPreKeyRecord']]"
		[global::Android.Runtime.Register ("storeSignedPreKey", "(ILorg/signal/libsignal/protocol/state/SignedPreKeyRecord;)V", "GetStoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord_Handler")]
		public virtual unsafe void StoreSignedPreKey (int a0, global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord a1)
		{
			// An int id and a SignedPreKeyRecord, the same shape as StoreKyberPreKey and
			// StorePreKey.
			const string __id = "storeSignedPreKey.(ILorg/signal/libsignal/protocol/state/SignedPreKeyRecord;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (a0);
				__args [1] = new global::Java.Interop.JniArgumentValue (a1 == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) a1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (a1);
			}
		}

		/// <summary>
		/// Creates once the delegate through which Java storeSignedPreKey calls reach managed code.
		/// </summary>
		static System.Delegate GetStoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord_Handler ()
		{
			if (cb_storeSignedPreKey_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord__V == null)
				cb_storeSignedPreKey_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord_);
			return cb_storeSignedPreKey_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord__V;
		}

		/// <summary>
		/// Wraps the Java record handle and passes it with the int id to the virtual
		/// StoreSignedPreKey, so a subclass override receives it.
		/// </summary>
		static void n_StoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord_ (nint jnienv, nint native__this, int signedPreKeyId, nint native_record)
		{
			global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.Impl.InMemorySignalProtocolStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord? p1 = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord> (native_record, JniHandleOwnership.DoNotTransfer);
			__this.StoreSignedPreKey (signedPreKeyId, p1);
		}
	}
}
