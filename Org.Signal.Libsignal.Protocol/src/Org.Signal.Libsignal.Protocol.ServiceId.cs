/*
 * Wraps the Java class for service identifiers in a managed peer so .NET code can parse, compare,
 * convert and print them through JNI. Each instance call goes through the shared _members table,
 * which resolves a Java method from its "name.signature" key and invokes it on this object's Java
 * handle. The paired cb_ fields, handler getters and n_ callbacks carry calls the other way, so a
 * managed subclass can override a virtual member. ServiceIdInvoker gives the abstract class a
 * concrete type for wrapping Java instances, and Kind mirrors the nested Java enum.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol;

[global::Android.Runtime.Register("org/signal/libsignal/protocol/ServiceId", DoNotGenerateAcw=true)]
public abstract class ServiceId : global::Java.Lang.Object {
	/// <summary>
	/// Raw JNI handle of the Java class, read from the shared peer-member table, so other binding
	/// code in the assembly can refer to the class without looking it up again.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Caches the Java class and method IDs for every call in this class, so each "name.signature"
	/// key is resolved from Java once rather than on every call.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/ServiceId", typeof (ServiceId));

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
	/// Used when an existing Java object is wrapped. The transfer value decides whether this peer
	/// takes over the given JNI reference or makes its own.
	/// </summary>
	protected ServiceId (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	private static Delegate? cb_getRawUUID_GetRawUUID_Ljava_util_UUID_;
#pragma warning disable 0169
	/// <summary>
	/// Builds the JNI-callable delegate once and caches it. The handler name in the Register
	/// attribute on RawUUID points the runtime here when a managed subclass is exposed to Java.
	/// </summary>
	private static Delegate GetGetRawUUIDHandler ()
	{
		if (cb_getRawUUID_GetRawUUID_Ljava_util_UUID_ is null)
			cb_getRawUUID_GetRawUUID_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRawUUID);
		return cb_getRawUUID_GetRawUUID_Ljava_util_UUID_;
	}

	/// <summary>
	/// Java-to-managed entry point. The handle is borrowed from the Java caller, hence
	/// DoNotTransfer, and the property read is virtual, so a managed override runs.
	/// </summary>
	static IntPtr n_GetRawUUID (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.RawUUID);
	}
#pragma warning restore 0169

	public virtual unsafe global::Java.Util.UUID? RawUUID {
		[global::Android.Runtime.Register ("getRawUUID", "()Ljava/util/UUID;", "GetGetRawUUIDHandler")]
		get {
			// TransferLocalRef lets the wrapper take over and release the local reference Java
			// returned, so no JNI local ref is left behind. A null result from Java gives null
			// here.
			return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRawUUID.()Ljava/util/UUID;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	private static Delegate? cb_compareTo_CompareTo_Lorg_signal_libsignal_protocol_ServiceId__I;
#pragma warning disable 0169
	private static Delegate GetCompareTo_Lorg_signal_libsignal_protocol_ServiceId_Handler ()
	{
		if (cb_compareTo_CompareTo_Lorg_signal_libsignal_protocol_ServiceId__I is null)
			cb_compareTo_CompareTo_Lorg_signal_libsignal_protocol_ServiceId__I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_CompareTo_Lorg_signal_libsignal_protocol_ServiceId_);
		return cb_compareTo_CompareTo_Lorg_signal_libsignal_protocol_ServiceId__I;
	}

	/// <summary>
	/// The incoming other handle is also borrowed, and the '!' assumes Java never passes null.
	/// CompareTo then dispatches to any managed override.
	/// </summary>
	static int n_CompareTo_Lorg_signal_libsignal_protocol_ServiceId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var other = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (native_other, JniHandleOwnership.DoNotTransfer)!;
		int __ret = __this.CompareTo (other);
		return __ret;
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("compareTo", "(Lorg/signal/libsignal/protocol/ServiceId;)I", "GetCompareTo_Lorg_signal_libsignal_protocol_ServiceId_Handler")]
	public virtual unsafe int CompareTo (global::Org.Signal.Libsignal.Protocol.ServiceId? a)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is sent to Java as a null reference (IntPtr.Zero). The result
			// follows Java's compareTo convention: negative, zero or positive.
			__args [0] = new JniArgumentValue ((a == null) ? IntPtr.Zero : ((global::Java.Lang.Object) a).Handle);
			return _members.InstanceMethods.InvokeVirtualInt32Method ("compareTo.(Lorg/signal/libsignal/protocol/ServiceId;)I", this, __args);
		} finally {
			// Keeps the managed peer of a reachable until the JNI call has finished, so its Java
			// reference cannot be released while Java is still reading it.
			global::System.GC.KeepAlive (a);
		}
	}

	private static Delegate? cb_getKind_GetKind_Lorg_signal_libsignal_protocol_ServiceId_Kind_;
#pragma warning disable 0169
	private static Delegate GetGetKindHandler ()
	{
		if (cb_getKind_GetKind_Lorg_signal_libsignal_protocol_ServiceId_Kind_ is null)
			cb_getKind_GetKind_Lorg_signal_libsignal_protocol_ServiceId_Kind_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKind);
		return cb_getKind_GetKind_Lorg_signal_libsignal_protocol_ServiceId_Kind_;
	}

	static IntPtr n_GetKind (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The returned enum peer is handed back to Java as a new local reference, which Java owns
		// once the callback returns.
		return JNIEnv.ToLocalJniHandle (__this.GetKind ());
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("getKind", "()Lorg/signal/libsignal/protocol/ServiceId$Kind;", "GetGetKindHandler")]
	public virtual unsafe global::Org.Signal.Libsignal.Protocol.ServiceId.Kind GetKind ()
	{
		// The '!' asserts that Java always returns a kind. A null from Java would pass through as
		// null despite the non-nullable return type.
		return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId.Kind> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getKind.()Lorg/signal/libsignal/protocol/ServiceId$Kind;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	[global::Android.Runtime.Register ("parseFromBinary", "([B)Lorg/signal/libsignal/protocol/ServiceId;", "")]
	public static unsafe global::Org.Signal.Libsignal.Protocol.ServiceId ParseFromBinary (byte[] a)
	{
		// The managed bytes are copied into a new Java byte array, because JNI cannot read the
		// managed array in place.
		var __a = JNIEnv.NewArray (a);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (__a);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("parseFromBinary.([B)Lorg/signal/libsignal/protocol/ServiceId;", __args);
			// Wraps the returned Java object in its managed peer. When the Java object is a
			// subclass with no own binding, the runtime can fall back to ServiceIdInvoker.
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			if (a != null) {
				// Copies the Java array back into the caller's array so any change Java made is
				// visible in managed code. The local ref is deleted only when a was non-null.
				JNIEnv.CopyArray (__a, a);
				JNIEnv.DeleteLocalRef (__a);
			}
			global::System.GC.KeepAlive (a);
		}
	}

	[global::Android.Runtime.Register ("parseFromFixedWidthBinary", "([B)Lorg/signal/libsignal/protocol/ServiceId;", "")]
	public static unsafe global::Org.Signal.Libsignal.Protocol.ServiceId ParseFromFixedWidthBinary (byte[] a)
	{
		// Same marshalling as ParseFromBinary; only the Java entry point differs.
		var __a = JNIEnv.NewArray (a);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (__a);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("parseFromFixedWidthBinary.([B)Lorg/signal/libsignal/protocol/ServiceId;", __args);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			// Copy-back and cleanup follow the same rule as in ParseFromBinary: both happen only
			// for a non-null input array.
			if (a != null) {
				JNIEnv.CopyArray (__a, a);
				JNIEnv.DeleteLocalRef (__a);
			}
			global::System.GC.KeepAlive (a);
		}
	}

	[global::Android.Runtime.Register ("parseFromString", "(Ljava/lang/String;)Lorg/signal/libsignal/protocol/ServiceId;", "")]
	public static unsafe global::Org.Signal.Libsignal.Protocol.ServiceId ParseFromString (string a)
	{
		// Creates a Java string local reference from the managed string. The finally block always
		// deletes it, so repeated calls do not fill the JNI local reference table.
		IntPtr __a = JNIEnv.NewString (a);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (__a);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("parseFromString.(Ljava/lang/String;)Lorg/signal/libsignal/protocol/ServiceId;", __args);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			JNIEnv.DeleteLocalRef (__a);
		}
	}

	[global::Android.Runtime.Register ("toConcatenatedFixedWidthBinary", "(Ljava/util/Collection;)[B", "")]
	public static unsafe byte[] ToConcatenatedFixedWidthBinary (global::System.Collections.Generic.ICollection<global::Org.Signal.Libsignal.Protocol.ServiceId>? a)
	{
		// Converts the managed collection into a Java collection local reference, which the
		// finally block deletes after the call.
		IntPtr __a = global::Android.Runtime.JavaCollection<global::Org.Signal.Libsignal.Protocol.ServiceId>.ToLocalJniHandle (a);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (__a);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("toConcatenatedFixedWidthBinary.(Ljava/util/Collection;)[B", __args);
			// Copies the Java byte array into a new managed array and releases the local
			// reference. A null array from Java gives null, although the return type is
			// non-nullable.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			JNIEnv.DeleteLocalRef (__a);
			global::System.GC.KeepAlive (a);
		}
	}

	private static Delegate? cb_toLogString_ToLogString_Ljava_lang_String_;
#pragma warning disable 0169
	private static Delegate GetToLogStringHandler ()
	{
		if (cb_toLogString_ToLogString_Ljava_lang_String_ is null)
			cb_toLogString_ToLogString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToLogString);
		return cb_toLogString_ToLogString_Ljava_lang_String_;
	}

	/// <summary>
	/// Turns the managed override's string result into a new Java string for the Java caller.
	/// </summary>
	static IntPtr n_ToLogString (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.ToLogString ());
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("toLogString", "()Ljava/lang/String;", "GetToLogStringHandler")]
	public virtual unsafe string? ToLogString ()
	{
		// GetString copies the Java string into a managed one and frees the local reference. A
		// null Java string comes back as null.
		return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toLogString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	private static Delegate? cb_toServiceIdBinary_ToServiceIdBinary_arrayB;
#pragma warning disable 0169
	private static Delegate GetToServiceIdBinaryHandler ()
	{
		if (cb_toServiceIdBinary_ToServiceIdBinary_arrayB is null)
			cb_toServiceIdBinary_ToServiceIdBinary_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToServiceIdBinary);
		return cb_toServiceIdBinary_ToServiceIdBinary_arrayB;
	}

	/// <summary>
	/// Turns the managed override's byte array into a Java array for the caller.
	/// </summary>
	static IntPtr n_ToServiceIdBinary (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewArray (__this.ToServiceIdBinary ());
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("toServiceIdBinary", "()[B", "GetToServiceIdBinaryHandler")]
	public virtual unsafe byte[]? ToServiceIdBinary ()
	{
		// The returned bytes are a managed copy, so changing them does not affect the Java object.
		return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("toServiceIdBinary.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	private static Delegate? cb_toServiceIdFixedWidthBinary_ToServiceIdFixedWidthBinary_arrayB;
#pragma warning disable 0169
	private static Delegate GetToServiceIdFixedWidthBinaryHandler ()
	{
		if (cb_toServiceIdFixedWidthBinary_ToServiceIdFixedWidthBinary_arrayB is null)
			cb_toServiceIdFixedWidthBinary_ToServiceIdFixedWidthBinary_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToServiceIdFixedWidthBinary);
		return cb_toServiceIdFixedWidthBinary_ToServiceIdFixedWidthBinary_arrayB;
	}

	/// <summary>
	/// Same callback path as n_ToServiceIdBinary, for the fixed-width form.
	/// </summary>
	static IntPtr n_ToServiceIdFixedWidthBinary (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewArray (__this.ToServiceIdFixedWidthBinary ());
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("toServiceIdFixedWidthBinary", "()[B", "GetToServiceIdFixedWidthBinaryHandler")]
	public virtual unsafe byte[]? ToServiceIdFixedWidthBinary ()
	{
		// Same copy-and-release pattern as ToServiceIdBinary, calling the fixed-width Java method.
		return (byte[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("toServiceIdFixedWidthBinary.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	private static Delegate? cb_toServiceIdString_ToServiceIdString_Ljava_lang_String_;
#pragma warning disable 0169
	private static Delegate GetToServiceIdStringHandler ()
	{
		if (cb_toServiceIdString_ToServiceIdString_Ljava_lang_String_ is null)
			cb_toServiceIdString_ToServiceIdString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToServiceIdString);
		return cb_toServiceIdString_ToServiceIdString_Ljava_lang_String_;
	}

	/// <summary>
	/// Converts the managed override's result to a Java string, as n_ToLogString does.
	/// </summary>
	static IntPtr n_ToServiceIdString (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.ToServiceIdString ());
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("toServiceIdString", "()Ljava/lang/String;", "GetToServiceIdStringHandler")]
	public virtual unsafe string? ToServiceIdString ()
	{
		// Unlike ToLogString, this calls toServiceIdString, which ParseFromString presumably
		// reverses. The managed copy and the release of the local ref are the same.
		return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("toServiceIdString.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Managed peer of the nested Java enum. It is sealed and has an internal constructor, so its
	/// instances come only from existing Java enum constants.
	/// </summary>
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/ServiceId$Kind", DoNotGenerateAcw=true)]
	public sealed class Kind : global::Java.Lang.Enum {

		/// <summary>
		/// Keeps its own peer-member table for the nested Java class, separate from the outer
		/// class's table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/ServiceId$Kind", typeof (Kind));

		internal static new nint class_ref {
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
		/// Called by the runtime when it wraps a Java enum constant; user code never builds one.
		/// </summary>
		internal Kind (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lorg/signal/libsignal/protocol/ServiceId$Kind;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.ServiceId.Kind? ValueOf (string name)
		{
			// The name string's local reference is deleted in the finally block whether or not the
			// lookup succeeds.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/signal/libsignal/protocol/ServiceId$Kind;", __args);
				// Returns the managed peer of the constant whose name matches exactly, following
				// Java's valueOf semantics.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId.Kind> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lorg/signal/libsignal/protocol/ServiceId$Kind;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.ServiceId.Kind?[]? Values ()
		{
			const string __id = "values.()[Lorg/signal/libsignal/protocol/ServiceId$Kind;";
			// The call needs no arguments, so null is passed instead of an argument buffer.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the Java array of constants into a managed array of peers, in the order
			// Java returns them, and releases the local reference.
			return (global::Org.Signal.Libsignal.Protocol.ServiceId.Kind?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Signal.Libsignal.Protocol.ServiceId.Kind));
		}

		[global::Android.Runtime.Register ("ACI")]
		public static global::Org.Signal.Libsignal.Protocol.ServiceId.Kind? Aci {
			get {
				// The key joins the Java field name and its JNI type signature. Each read fetches
				// the static field from Java again rather than caching it in managed code.
				const string __id = "ACI.Lorg/signal/libsignal/protocol/ServiceId$Kind;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId.Kind> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PNI")]
		public static global::Org.Signal.Libsignal.Protocol.ServiceId.Kind? Pni {
			get {
				// Same lookup as Aci, for the PNI constant.
				const string __id = "PNI.Lorg/signal/libsignal/protocol/ServiceId$Kind;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId.Kind> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

/// <summary>
/// Concrete subclass the runtime can use to wrap Java instances of the abstract ServiceId when no
/// more specific managed type is registered.
/// </summary>
[global::Android.Runtime.Register ("org/signal/libsignal/protocol/ServiceId", DoNotGenerateAcw=true)]
internal class ServiceIdInvoker : global::Org.Signal.Libsignal.Protocol.ServiceId {

	/// <summary>
	/// Uses its own type as the managed peer type, so for invoker instances the runtime type equals
	/// ThresholdType, and inherited members call Java virtually and reach the real Java subclass
	/// implementation.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/ServiceId", typeof (ServiceIdInvoker));

	/// <summary>
	/// Only passes the handle and ownership flag to the base wrapper.
	/// </summary>
	public ServiceIdInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

}
