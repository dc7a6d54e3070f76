/*
 * Wraps the Java SignalProtocolAddress class so managed code can create instances and read their
 * name, device id and service id through JNI. Each constructor builds the Java object only when no
 * handle is attached yet, passes its arguments as a stack-allocated JniArgumentValue array, and
 * takes ownership of the returned local reference. Calls made from managed code go through the
 * shared _members table, keyed by method name plus JNI signature. Calls coming from Java enter
 * through the static n_ methods, whose delegates are created lazily by the handler methods named
 * in each Register attribute; those methods find the managed peer and call its virtual members, so
 * managed subclass overrides run.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SignalProtocolAddress']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/SignalProtocolAddress", DoNotGenerateAcw=true)]
	public partial class SignalProtocolAddress : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner {

		/// <summary>
		/// One table per class, shared by every instance, that binds this managed type to its Java
		/// class and caches method lookups by the "name.signature" strings used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/SignalProtocolAddress", typeof (SignalProtocolAddress));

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
		/// Hides the base class_ref so code referring to this type gets the JNI class handle of
		/// SignalProtocolAddress rather than the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected SignalProtocolAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SignalProtocolAddress']/constructor[@name='SignalProtocolAddress' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe SignalProtocolAddress (string name, int deviceId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means the Java peer exists, so creating a second Java
			// object here would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a JNI local reference that must be freed in the finally
			// block, whether or not the Java constructor throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (deviceId);
				// Passing this.GetType() lets a managed subclass get an object of its own Java
				// class instead of the plain SignalProtocolAddress one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", this.GetType (), __args);
				// TransferLocalRef hands the local reference to this wrapper, which keeps its own
				// lasting reference so the object outlives the current JNI frame.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments, now that the
				// handle is attached.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SignalProtocolAddress']/constructor[@name='SignalProtocolAddress' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register (".ctor", "(J)V", "")]
		public unsafe SignalProtocolAddress (long nativeHandle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The long is passed through to Java unchanged; nothing here checks that it refers to
			// a live native object.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nativeHandle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SignalProtocolAddress']/constructor[@name='SignalProtocolAddress' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.ServiceId'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Lorg/signal/libsignal/protocol/ServiceId;I)V", "")]
		public unsafe SignalProtocolAddress (global::Org.Signal.Libsignal.Protocol.ServiceId? serviceId, int deviceId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null serviceId is sent as a null Java reference; how Java handles it is left
				// to the Java constructor.
				__args [0] = new JniArgumentValue (serviceId == null ? IntPtr.Zero : ((global::Java.Lang.Object) serviceId).Handle);
				__args [1] = new JniArgumentValue (deviceId);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/signal/libsignal/protocol/ServiceId;I)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/signal/libsignal/protocol/ServiceId;I)V", this, __args);
			} finally {
				// Keeps the serviceId wrapper reachable until the JNI call has finished, so its
				// Java reference cannot be released while the raw handle is still in use.
				global::System.GC.KeepAlive (serviceId);
			}
		}

		/// <summary>
		/// Cached delegate the runtime hands to Java when a managed subclass overrides DeviceId; it
		/// is created on the first request and then reused.
		/// </summary>
		static Delegate? cb_getDeviceId_GetDeviceId_I;
#pragma warning disable 0169
		static Delegate GetGetDeviceIdHandler ()
		{
			if (cb_getDeviceId_GetDeviceId_I == null)
				cb_getDeviceId_GetDeviceId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDeviceId);
			return cb_getDeviceId_GetDeviceId_I;
		}

		/// <summary>
		/// Entry point for Java calls to getDeviceId; it resolves the managed peer without taking
		/// ownership of native__this and reads the virtual property.
		/// </summary>
		static int n_GetDeviceId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DeviceId;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SignalProtocolAddress']/method[@name='getDeviceId' and count(parameter)=0]"
		public virtual unsafe int DeviceId {
			[Register ("getDeviceId", "()I", "GetGetDeviceIdHandler")]
			get {
				const string __id = "getDeviceId.()I";
			
				// The member id pairs the Java method name with its JNI signature; "()I" means no
				// arguments and an int result.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getName_GetName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName_GetName_Ljava_lang_String_ == null)
				cb_getName_GetName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName_GetName_Ljava_lang_String_;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java expects a new local reference, so the managed string is converted back into a
			// Java string on every call.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SignalProtocolAddress']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string? Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Frees the returned local reference after copying it into a managed string; a
				// null Java result comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getServiceId_GetServiceId_Lorg_signal_libsignal_protocol_ServiceId_;
#pragma warning disable 0169
		static Delegate GetGetServiceIdHandler ()
		{
			if (cb_getServiceId_GetServiceId_Lorg_signal_libsignal_protocol_ServiceId_ == null)
				cb_getServiceId_GetServiceId_Lorg_signal_libsignal_protocol_ServiceId_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServiceId);
			return cb_getServiceId_GetServiceId_Lorg_signal_libsignal_protocol_ServiceId_;
		}

		static IntPtr n_GetServiceId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed ServiceId into a local JNI reference that Java receives as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.ServiceId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SignalProtocolAddress']/method[@name='getServiceId' and count(parameter)=0]"
		public virtual unsafe global::Org.Signal.Libsignal.Protocol.ServiceId? ServiceId {
			[Register ("getServiceId", "()Lorg/signal/libsignal/protocol/ServiceId;", "GetGetServiceIdHandler")]
			get {
				const string __id = "getServiceId.()Lorg/signal/libsignal/protocol/ServiceId;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Finds or creates the managed wrapper for the returned Java object and takes over
				// its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.ServiceId> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_release_Release_J_V;
#pragma warning disable 0169
		static Delegate GetRelease_JHandler ()
		{
			if (cb_release_Release_J_V == null)
				cb_release_Release_J_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Release_J);
			return cb_release_Release_J_V;
		}

		/// <summary>
		/// Lets Java's call to release reach a managed override, forwarding the native handle
		/// unchanged.
		/// </summary>
		static void n_Release_J (IntPtr jnienv, IntPtr native__this, long nativeHandle)
		{
			global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release (nativeHandle);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol']/class[@name='SignalProtocolAddress']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("release", "(J)V", "GetRelease_JHandler")]
		protected override unsafe void Release (long nativeHandle)
		{
			// "(J)V" means one long argument and no result; the handle is passed to the Java
			// release method with no check of its own.
			const string __id = "release.(J)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nativeHandle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

	}
}
