/*
 * Wraps the Java class org/signal/libsignal/protocol/SessionBuilder so managed code can construct
 * it and call its two process overloads through JNI. Each constructor packs its arguments' Java
 * handles into a stack array and starts a Java instance. It binds the returned reference to this
 * object and then finishes construction. Each Process call forwards its arguments to the Java
 * virtual method with the same signature. A static callback registered for each overload lets Java
 * calls reach the managed Process, so a managed subclass can override it. All lookups share one
 * static member table keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol;

[global::Android.Runtime.Register("org/signal/libsignal/protocol/SessionBuilder", DoNotGenerateAcw=true)]
public class SessionBuilder : global::Java.Lang.Object
{
	/// <summary>
	/// Member table bound to the Java class name and this managed type. Every class handle,
	/// constructor start and method invocation below goes through it, so the name string must match
	/// the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/SessionBuilder", typeof (SessionBuilder));

	/// <summary>
	/// Raw JNI handle of the Java class, read from the shared member table.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Returns the shared table so the base interop code looks up members on this Java class rather
	/// than on a parent's.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Java class handle the base interop code uses as this wrapper's class boundary, taken from
	/// the same table as class_ref.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java reference without creating a new Java object. The transfer argument
	/// says whether this object takes over the reference or leaves it with the caller.
	/// </summary>
	protected SessionBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Builds a Java SessionBuilder from separate session, pre-key, signed pre-key and identity
	/// stores plus the remote address. A null argument is passed to Java as a null handle; nothing
	/// here checks for it, so any rejection comes from the Java constructor.
	/// </summary>
	[Register(".ctor", "(Lorg/signal/libsignal/protocol/state/SessionStore;Lorg/signal/libsignal/protocol/state/PreKeyStore;Lorg/signal/libsignal/protocol/state/SignedPreKeyStore;Lorg/signal/libsignal/protocol/state/IdentityKeyStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", "")]
	public unsafe SessionBuilder(global::Org.Signal.Libsignal.Protocol.State.ISessionStore? sessionStore, global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore? preKeyStore, global::Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStore? signedPreKeyStore, global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore? identityKeyStore, global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? remoteAddress) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle is already set when the managed object is being attached to a Java instance
		// that already exists, so a second Java object must not be made.
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			// Each argument is cast to Java.Lang.Object to read its handle. A store implementation
			// that does not derive from that class makes the cast throw InvalidCastException.
			__args [0] = new JniArgumentValue ((sessionStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sessionStore).Handle);
			__args [1] = new JniArgumentValue ((preKeyStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preKeyStore).Handle);
			__args [2] = new JniArgumentValue ((signedPreKeyStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signedPreKeyStore).Handle);
			__args [3] = new JniArgumentValue ((identityKeyStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) identityKeyStore).Handle);
			__args [4] = new JniArgumentValue ((remoteAddress == null) ? IntPtr.Zero : ((global::Java.Lang.Object) remoteAddress).Handle);
			// The signature string selects the five-argument Java constructor, and its parameter
			// types must appear in the same order as the entries in __args.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/signal/libsignal/protocol/state/SessionStore;Lorg/signal/libsignal/protocol/state/PreKeyStore;Lorg/signal/libsignal/protocol/state/SignedPreKeyStore;Lorg/signal/libsignal/protocol/state/IdentityKeyStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", GetType (), __args);
			// Takes ownership of the returned local reference before FinishCreateInstance runs, so
			// that call completes construction on the handle this object now holds.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/signal/libsignal/protocol/state/SessionStore;Lorg/signal/libsignal/protocol/state/PreKeyStore;Lorg/signal/libsignal/protocol/state/SignedPreKeyStore;Lorg/signal/libsignal/protocol/state/IdentityKeyStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", this, __args);
		} finally {
			// Keeps each argument reachable until the JNI calls return, since until then only
			// their raw handles refer to them.
			global::System.GC.KeepAlive (sessionStore);
			global::System.GC.KeepAlive (preKeyStore);
			global::System.GC.KeepAlive (signedPreKeyStore);
			global::System.GC.KeepAlive (identityKeyStore);
			global::System.GC.KeepAlive (remoteAddress);
		}
	}

	/// <summary>
	/// Same construction path, but one combined store replaces the four separate stores.
	/// </summary>
	[Register(".ctor", "(Lorg/signal/libsignal/protocol/state/SignalProtocolStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", "")]
	public unsafe SessionBuilder(global::Org.Signal.Libsignal.Protocol.State.ISignalProtocolStore? signalProtocolStore, global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress? remoteAddress) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The combined store must also derive from Java.Lang.Object for this cast to succeed.
			__args [0] = new JniArgumentValue ((signalProtocolStore == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signalProtocolStore).Handle);
			__args [1] = new JniArgumentValue ((remoteAddress == null) ? IntPtr.Zero : ((global::Java.Lang.Object) remoteAddress).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/signal/libsignal/protocol/state/SignalProtocolStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lorg/signal/libsignal/protocol/state/SignalProtocolStore;Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", this, __args);
		} finally {
			global::System.GC.KeepAlive (signalProtocolStore);
			global::System.GC.KeepAlive (remoteAddress);
		}
	}

	/// <summary>
	/// Cached delegate for the three-argument process callback, created on first request and reused
	/// afterward.
	/// </summary>
	static Delegate? cb_process_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Ljava_time_Instant_Lorg_signal_libsignal_protocol_UsePqRatchet_;
#pragma warning disable 0169
	/// <summary>
	/// Returns the delegate named in the Register attribute on the three-argument Process. The
	/// runtime registers it so that Java calls to process can reach managed code.
	/// </summary>
	static Delegate GetProcess_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Ljava_time_Instant_Lorg_signal_libsignal_protocol_UsePqRatchet_Handler ()
	{
		if (cb_process_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Ljava_time_Instant_Lorg_signal_libsignal_protocol_UsePqRatchet_ == null)
			cb_process_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Ljava_time_Instant_Lorg_signal_libsignal_protocol_UsePqRatchet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Ljava_time_Instant_Lorg_signal_libsignal_protocol_UsePqRatchet_);
		return cb_process_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Ljava_time_Instant_Lorg_signal_libsignal_protocol_UsePqRatchet_;
	}

	/// <summary>
	/// Java calls this when process runs on an instance that has a managed peer. It finds the
	/// managed SessionBuilder for native__this and wraps each argument handle without taking
	/// ownership. It then calls the managed Process, so any override runs.
	/// </summary>
	static void n_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Ljava_time_Instant_Lorg_signal_libsignal_protocol_UsePqRatchet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preKey, IntPtr native_now, IntPtr native_usePqRatchet)
	{
		global::Org.Signal.Libsignal.Protocol.SessionBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SessionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Org.Signal.Libsignal.Protocol.State.PreKeyBundle? preKey = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.PreKeyBundle> (native_preKey, JniHandleOwnership.DoNotTransfer);
		global::Java.Time.Instant? now = global::Java.Lang.Object.GetObject<global::Java.Time.Instant> (native_now, JniHandleOwnership.DoNotTransfer);
		global::Org.Signal.Libsignal.Protocol.UsePqRatchet? usePqRatchet = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.UsePqRatchet> (native_usePqRatchet, JniHandleOwnership.DoNotTransfer);
		// The null-forgiving operators only silence compiler warnings; a null Java argument still
		// arrives here as null.
		__this.Process (preKey!, now!, usePqRatchet!);
	}
#pragma warning restore 0169

	/// <summary>
	/// Calls Java process with the bundle, a time value and the ratchet option. The attribute's
	/// last string names the handler getter above, which links this overload to its callback.
	/// </summary>
	[Register ("process", "(Lorg/signal/libsignal/protocol/state/PreKeyBundle;Ljava/time/Instant;Lorg/signal/libsignal/protocol/UsePqRatchet;)V", "GetProcess_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Ljava_time_Instant_Lorg_signal_libsignal_protocol_UsePqRatchet_Handler")]
	public virtual unsafe void Process (global::Org.Signal.Libsignal.Protocol.State.PreKeyBundle? preKey, global::Java.Time.Instant? now, global::Org.Signal.Libsignal.Protocol.UsePqRatchet? usePqRatchet)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((preKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preKey).Handle);
			__args [1] = new JniArgumentValue ((now == null) ? IntPtr.Zero : ((global::Java.Lang.Object) now).Handle);
			__args [2] = new JniArgumentValue ((usePqRatchet == null) ? IntPtr.Zero : ((global::Java.Lang.Object) usePqRatchet).Handle);
			// The string joins the Java method name and its signature, and the method is looked up
			// by that pair. A mismatch with the Java class makes the lookup fail at call time.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("process.(Lorg/signal/libsignal/protocol/state/PreKeyBundle;Ljava/time/Instant;Lorg/signal/libsignal/protocol/UsePqRatchet;)V", this, __args);
		} finally {
			// Holds the arguments alive until the Java call has returned.
			global::System.GC.KeepAlive (preKey);
			global::System.GC.KeepAlive (now);
			global::System.GC.KeepAlive (usePqRatchet);
		}
	}

	/// <summary>
	/// Cached delegate for the two-argument process callback, built the same way as the
	/// three-argument one.
	/// </summary>
	static Delegate? cb_process_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Lorg_signal_libsignal_protocol_UsePqRatchet_;
#pragma warning disable 0169
	/// <summary>
	/// Returns the delegate named in the Register attribute on the two-argument Process. It uses
	/// the four-parameter marshal type because there is no time argument.
	/// </summary>
	static Delegate GetProcess_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Lorg_signal_libsignal_protocol_UsePqRatchet_Handler ()
	{
		if (cb_process_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Lorg_signal_libsignal_protocol_UsePqRatchet_ == null)
			cb_process_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Lorg_signal_libsignal_protocol_UsePqRatchet_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Lorg_signal_libsignal_protocol_UsePqRatchet_);
		return cb_process_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Lorg_signal_libsignal_protocol_UsePqRatchet_;
	}

	/// <summary>
	/// Unwraps the Java instance, the bundle and the ratchet option without taking ownership, then
	/// calls the managed two-argument Process.
	/// </summary>
	static void n_Process_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Lorg_signal_libsignal_protocol_UsePqRatchet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preKey, IntPtr native_usePqRatchet)
	{
		global::Org.Signal.Libsignal.Protocol.SessionBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SessionBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Org.Signal.Libsignal.Protocol.State.PreKeyBundle? preKey = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.State.PreKeyBundle> (native_preKey, JniHandleOwnership.DoNotTransfer);
		global::Org.Signal.Libsignal.Protocol.UsePqRatchet? usePqRatchet = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.UsePqRatchet> (native_usePqRatchet, JniHandleOwnership.DoNotTransfer);
		__this.Process (preKey!, usePqRatchet!);
	}
#pragma warning restore 0169

	/// <summary>
	/// Calls Java process with only the bundle and the ratchet option, using the two-argument
	/// signature.
	/// </summary>
	[Register ("process", "(Lorg/signal/libsignal/protocol/state/PreKeyBundle;Lorg/signal/libsignal/protocol/UsePqRatchet;)V", "GetProcess_Lorg_signal_libsignal_protocol_state_PreKeyBundle_Lorg_signal_libsignal_protocol_UsePqRatchet_Handler")]
	public virtual unsafe void Process (global::Org.Signal.Libsignal.Protocol.State.PreKeyBundle? preKey, global::Org.Signal.Libsignal.Protocol.UsePqRatchet? usePqRatchet)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((preKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preKey).Handle);
			__args [1] = new JniArgumentValue ((usePqRatchet == null) ? IntPtr.Zero : ((global::Java.Lang.Object) usePqRatchet).Handle);
			// Virtual invocation by name and signature, the same as in the three-argument
			// overload.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("process.(Lorg/signal/libsignal/protocol/state/PreKeyBundle;Lorg/signal/libsignal/protocol/UsePqRatchet;)V", this, __args);
		} finally {
			// Keeps both arguments reachable while their raw handles are in use.
			global::System.GC.KeepAlive (preKey);
			global::System.GC.KeepAlive (usePqRatchet);
		}
	}
}
