/*
 * Exposes a Java class, its nested Owner interface and the abstract SimpleOwner class to C#
 * through JNI, so each managed call becomes a call on a Java object and Java calls on managed
 * subclasses come back into C#. Every type keeps a static JniPeerMembers bound to its Java class
 * name and calls methods by name plus JNI signature through it. Outgoing calls pass object
 * arguments as raw handles and keep the managed wrapper alive until the call returns. Incoming
 * calls use lazily cached delegates named in the Register attributes; each looks up the managed
 * peer for the Java reference and calls the C# member. The invoker classes stand in when a Java
 * object reaches C# with no managed subclass of its own.
 */
#pragma warning disable CS1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']"
	[global::Android.Runtime.Register ("org/signal/libsignal/internal/NativeHandleGuard", DoNotGenerateAcw=true)]
	public partial class NativeHandleGuard : global::Java.Lang.Object {

		/// <summary>
		/// JNI class reference for the Java NativeHandleGuard class, read from the shared
		/// peer-members table rather than looked up again on each call.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Single table that binds this managed type to the Java class name; every constructor and
		/// instance call below resolves its Java method through it, so the string must match the
		/// Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/NativeHandleGuard", typeof (NativeHandleGuard));

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table so base-class JNI calls
		/// resolve against NativeHandleGuard and not java.lang.Object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the runtime compare an instance's actual managed type
		/// with this binding type when it dispatches virtual calls.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer states whether this wrapper takes
		/// over the JNI reference or only borrows it.
		/// </summary>
		protected NativeHandleGuard (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']/constructor[@name='NativeHandleGuard' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.internal.NativeHandleGuard.Owner']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/signal/libsignal/internal/NativeHandleGuard$Owner;)V", "")]
		public unsafe NativeHandleGuard (Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner owner) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java instance is already attached to this managed
			// object, so creating another would leave two Java objects for one peer.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object and returns a local reference;
			// SetHandle with TransferLocalRef gives this wrapper ownership of that reference;
			// FinishCreateInstance then runs the Java constructor matching the "(Owner)V"
			// signature. The order matters because the constructor call needs the handle already
			// set.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null owner becomes a zero handle, which Java receives as null; any other owner
				// is cast to Java.Lang.Object to reach its JNI handle, so an owner that is not a
				// Java.Lang.Object fails here with a cast exception.
				__args [0] = new global::Java.Interop.JniArgumentValue ((owner == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) owner).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/signal/libsignal/internal/NativeHandleGuard$Owner;)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/signal/libsignal/internal/NativeHandleGuard$Owner;)V", this, __args);
			} finally {
				// Only the owner's raw handle sits in the stack-allocated argument array, so this
				// keeps the managed wrapper, and thus its Java reference, from being collected
				// before the constructor call finishes.
				global::System.GC.KeepAlive (owner);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-C# close callback; it stays null until the runtime first
		/// asks for it through the handler name in Close's Register attribute.
		/// </summary>
		static Delegate? cb_close_Close_V;
#pragma warning disable 0169
		/// <summary>
		/// Creates the marshalling delegate once and returns the same instance on later calls;
		/// JNINativeWrapper wraps n_Close so the JNI signature matches.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close_Close_V == null)
				cb_close_Close_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close_Close_V;
		}

		/// <summary>
		/// Entry point when Java calls close on an object whose managed peer is a subclass; it
		/// finds that peer without taking ownership of the borrowed reference and calls the C#
		/// Close, so a managed override runs.
		/// </summary>
		static void n_Close (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Internal.NativeHandleGuard __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the nativeHandle callback, filled on first request just like the
		/// close delegate.
		/// </summary>
		static Delegate? cb_nativeHandle_NativeHandle_J;
#pragma warning disable 0169
		static Delegate GetNativeHandleHandler ()
		{
			if (cb_nativeHandle_NativeHandle_J == null)
				cb_nativeHandle_NativeHandle_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_NativeHandle);
			return cb_nativeHandle_NativeHandle_J;
		}

		/// <summary>
		/// Java-to-C# path for nativeHandle; the Java long returned by the managed method goes back
		/// to Java unchanged as a 64-bit value.
		/// </summary>
		static long n_NativeHandle (nint jnienv, nint native__this)
		{
			global::Org.Signal.Libsignal.Internal.NativeHandleGuard __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.NativeHandle ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Calls the Java close method by name and "()V" signature with no arguments; the call
			// is virtual, so a Java subclass override runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']/method[@name='nativeHandle' and count(parameter)=0]"
		[global::Android.Runtime.Register ("nativeHandle", "()J", "GetNativeHandleHandler")]
		public virtual unsafe long NativeHandle ()
		{
			// Returns whatever the Java nativeHandle method returns; the "()J" signature means a
			// Java long, which maps directly to a C# long.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("nativeHandle.()J", this, null);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']/interface[@name='NativeHandleGuard.Owner']"
		[Register ("org/signal/libsignal/internal/NativeHandleGuard$Owner", "", "Org.Signal.Libsignal.Internal.NativeHandleGuard/IOwnerInvoker")]
		public partial interface IOwner : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{
			/// <summary>
			/// Member table for the Java Owner interface, flagged as an interface so the interface
			/// method bodies below invoke through the interface type.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/NativeHandleGuard$Owner", typeof (IOwner), true);

			/// <summary>
			/// Cached delegate that lets Java call guard on a managed implementation of Owner.
			/// </summary>
			private static Delegate? cb_guard_Guard_Lorg_signal_libsignal_internal_NativeHandleGuard_;
#pragma warning disable 0169
			private static Delegate GetGuardHandler ()
			{
				if (cb_guard_Guard_Lorg_signal_libsignal_internal_NativeHandleGuard_ == null)
					cb_guard_Guard_Lorg_signal_libsignal_internal_NativeHandleGuard_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Guard);
				return cb_guard_Guard_Lorg_signal_libsignal_internal_NativeHandleGuard_;
			}

			/// <summary>
			/// Calls the managed Guard and turns the returned wrapper into a new local JNI
			/// reference, which is what a Java method returning an object expects.
			/// </summary>
			private static IntPtr n_Guard (nint jnienv, nint native__this)
			{
				global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Guard ());
			}
#pragma warning restore 0169

			/// <summary>
			/// The only abstract member of IOwner; its handler is found on IOwnerInvoker, so every
			/// managed implementer must supply it, while the other members have bodies in the
			/// interface.
			/// </summary>
			[Register ("unsafeNativeHandleWithoutGuard", "()J", "GetUnsafeNativeHandleWithoutGuardHandler:Org.Signal.Libsignal.Internal.NativeHandleGuard/IOwnerInvoker, ChatClientAndroid.LibSignalBindings")]
			long UnsafeNativeHandleWithoutGuard ();
		}

		[global::Android.Runtime.Register ("org/signal/libsignal/internal/NativeHandleGuard$Owner", DoNotGenerateAcw=true)]
		internal partial class IOwnerInvoker : global::Java.Lang.Object, IOwner {
			/// <summary>
			/// Member table used when a Java object implementing Owner reaches C# without a managed
			/// class of its own; this invoker forwards interface calls back to that Java object.
			/// </summary>
			static readonly JniPeerMembers _members_org_signal_libsignal_internal_NativeHandleGuard_Owner = new XAPeerMembers ("org/signal/libsignal/internal/NativeHandleGuard$Owner", typeof (IOwnerInvoker));

			/// <summary>
			/// Same class handle as the table above, exposed under a separate name.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members_org_signal_libsignal_internal_NativeHandleGuard_Owner.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_org_signal_libsignal_internal_NativeHandleGuard_Owner; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members_org_signal_libsignal_internal_NativeHandleGuard_Owner.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members_org_signal_libsignal_internal_NativeHandleGuard_Owner.ManagedPeerType; }
			}

			/// <summary>
			/// Called by the runtime to wrap an existing Java Owner reference; transfer decides who
			/// owns the JNI reference.
			/// </summary>
			public IOwnerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			static Delegate? cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J;
#pragma warning disable 0169
			/// <summary>
			/// Delegate cache for the unsafeNativeHandleWithoutGuard callback, created on first
			/// request.
			/// </summary>
			static Delegate GetUnsafeNativeHandleWithoutGuardHandler ()
			{
				if (cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J == null)
					cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_UnsafeNativeHandleWithoutGuard);
				return cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J;
			}

			/// <summary>
			/// Finds the managed IOwner for the Java reference and returns its handle value to
			/// Java.
			/// </summary>
			static long n_UnsafeNativeHandleWithoutGuard (nint jnienv, nint native__this)
			{
				global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return __this.UnsafeNativeHandleWithoutGuard ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Invokes the Java implementation through its abstract interface method, so the call
			/// always reaches the Java object's own unsafeNativeHandleWithoutGuard.
			/// </summary>
			public unsafe long UnsafeNativeHandleWithoutGuard ()
			{
				return _members_org_signal_libsignal_internal_NativeHandleGuard_Owner.InstanceMethods.InvokeAbstractInt64Method ("unsafeNativeHandleWithoutGuard.()J", this, null);
			}

		}

		public partial interface IOwner : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']/interface[@name='NativeHandleGuard.Owner']/method[@name='guard' and count(parameter)=0]"
			[global::Android.Runtime.Register ("guard", "()Lorg/signal/libsignal/internal/NativeHandleGuard;", "GetGuardHandler:Org.Signal.Libsignal.Internal.NativeHandleGuard/IOwner, ChatClientAndroid.LibSignalBindings")]
			public unsafe global::Org.Signal.Libsignal.Internal.NativeHandleGuard? Guard ()
			{
				// Calls the Java guard method on whichever object implements Owner; the returned
				// local reference is handed to the new wrapper with TransferLocalRef, so no
				// separate release is needed. A Java null gives a null result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("guard.()Lorg/signal/libsignal/internal/NativeHandleGuard;", this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for Java calls to guardedMap on a managed implementer.
			/// </summary>
			private static Delegate? cb_guardedMap_GuardedMap_Ljava_util_function_LongFunction__Ljava_lang_Object_;
#pragma warning disable 0169
			private static Delegate GetGuardedMap_Ljava_util_function_LongFunction_Handler ()
			{
				if (cb_guardedMap_GuardedMap_Ljava_util_function_LongFunction__Ljava_lang_Object_ == null)
					cb_guardedMap_GuardedMap_Ljava_util_function_LongFunction__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GuardedMap_Ljava_util_function_LongFunction_);
				return cb_guardedMap_GuardedMap_Ljava_util_function_LongFunction__Ljava_lang_Object_;
			}

			private static IntPtr n_GuardedMap_Ljava_util_function_LongFunction_ (nint jnienv, nint native__this, nint native_function)
			{
				global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Borrows the callback reference without taking ownership, because Java still owns
				// the argument for the length of this call.
				var function = global::Java.Lang.Object.GetObject<global::Java.Util.Functions.ILongFunction> (native_function, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GuardedMap (function));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']/interface[@name='NativeHandleGuard.Owner']/method[@name='guardedMap' and count(parameter)=1 and parameter[1][@type='java.util.function.LongFunction']]"
			[global::Android.Runtime.Register ("guardedMap", "(Ljava/util/function/LongFunction;)Ljava/lang/Object;", "GetGuardedMap_Ljava_util_function_LongFunction_Handler:Org.Signal.Libsignal.Internal.NativeHandleGuard/IOwner, ChatClientAndroid.LibSignalBindings")]
			[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T"})]
			public unsafe global::Java.Lang.Object? GuardedMap (global::Java.Util.Functions.ILongFunction function)
			{
				// The Java method is generic in T, but type erasure leaves only java.lang.Object
				// at the JNI level, so callers receive Java.Lang.Object and must convert it
				// themselves.
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null function is sent to Java as null; any other value must be a
					// Java.Lang.Object so its handle can be read.
					__args [0] = new global::Java.Interop.JniArgumentValue ((function == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) function).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("guardedMap.(Ljava/util/function/LongFunction;)Ljava/lang/Object;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the function's wrapper reachable until Java returns, since Java may
					// call back into it during guardedMap.
					global::System.GC.KeepAlive (function);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to guardedMapChecked on a managed implementer.
			/// </summary>
			private static Delegate? cb_guardedMapChecked_GuardedMapChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongFunction__Ljava_lang_Object_;
#pragma warning disable 0169
			private static Delegate GetGuardedMapChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongFunction_Handler ()
			{
				if (cb_guardedMapChecked_GuardedMapChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongFunction__Ljava_lang_Object_ == null)
					cb_guardedMapChecked_GuardedMapChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongFunction__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GuardedMapChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongFunction_);
				return cb_guardedMapChecked_GuardedMapChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongFunction__Ljava_lang_Object_;
			}

			private static IntPtr n_GuardedMapChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongFunction_ (nint jnienv, nint native__this, nint native_function)
			{
				global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				// Borrows the ThrowingLongFunction reference without owning it, as for guardedMap.
				var function = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingLongFunction> (native_function, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GuardedMapChecked (function));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']/interface[@name='NativeHandleGuard.Owner']/method[@name='guardedMapChecked' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.internal.FilterExceptions.ThrowingLongFunction']]"
			[global::Android.Runtime.Register ("guardedMapChecked", "(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingLongFunction;)Ljava/lang/Object;", "GetGuardedMapChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongFunction_Handler:Org.Signal.Libsignal.Internal.NativeHandleGuard/IOwner, ChatClientAndroid.LibSignalBindings")]
			[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"T"})]
			public unsafe global::Java.Lang.Object? GuardedMapChecked (global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingLongFunction function)
			{
				// Same flow as GuardedMap, but the callback type is the ThrowingLongFunction from
				// FilterExceptions; the result is again the erased java.lang.Object.
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((function == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) function).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("guardedMapChecked.(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingLongFunction;)Ljava/lang/Object;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// The function wrapper must outlive the Java call because Java may still
					// invoke it while guardedMapChecked runs.
					global::System.GC.KeepAlive (function);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to guardedRun on a managed implementer.
			/// </summary>
			private static Delegate? cb_guardedRun_GuardedRun_Ljava_util_function_LongConsumer__V;
#pragma warning disable 0169
			private static Delegate GetGuardedRun_Ljava_util_function_LongConsumer_Handler ()
			{
				if (cb_guardedRun_GuardedRun_Ljava_util_function_LongConsumer__V == null)
					cb_guardedRun_GuardedRun_Ljava_util_function_LongConsumer__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GuardedRun_Ljava_util_function_LongConsumer_);
				return cb_guardedRun_GuardedRun_Ljava_util_function_LongConsumer__V;
			}

			/// <summary>
			/// Returns nothing to Java; the consumer is borrowed, not owned.
			/// </summary>
			private static void n_GuardedRun_Ljava_util_function_LongConsumer_ (nint jnienv, nint native__this, nint native_consumer)
			{
				global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				var consumer = global::Java.Lang.Object.GetObject<global::Java.Util.Functions.ILongConsumer> (native_consumer, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.GuardedRun (consumer);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']/interface[@name='NativeHandleGuard.Owner']/method[@name='guardedRun' and count(parameter)=1 and parameter[1][@type='java.util.function.LongConsumer']]"
			[global::Android.Runtime.Register ("guardedRun", "(Ljava/util/function/LongConsumer;)V", "GetGuardedRun_Ljava_util_function_LongConsumer_Handler:Org.Signal.Libsignal.Internal.NativeHandleGuard/IOwner, ChatClientAndroid.LibSignalBindings")]
			public unsafe void GuardedRun (global::Java.Util.Functions.ILongConsumer consumer)
			{
				// Like GuardedMap but returns nothing; the consumer takes a Java long and its
				// handle goes through the same null-to-zero mapping.
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((consumer == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("guardedRun.(Ljava/util/function/LongConsumer;)V", this, __args);
				} finally {
					// The consumer's wrapper must stay alive while Java may still be calling it.
					global::System.GC.KeepAlive (consumer);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to guardedRunChecked on a managed implementer.
			/// </summary>
			private static Delegate? cb_guardedRunChecked_GuardedRunChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongConsumer__V;
#pragma warning disable 0169
			private static Delegate GetGuardedRunChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongConsumer_Handler ()
			{
				if (cb_guardedRunChecked_GuardedRunChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongConsumer__V == null)
					cb_guardedRunChecked_GuardedRunChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongConsumer__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GuardedRunChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongConsumer_);
				return cb_guardedRunChecked_GuardedRunChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongConsumer__V;
			}

			/// <summary>
			/// Looks up both the managed owner and the ThrowingLongConsumer wrapper for the
			/// borrowed references, then runs the managed method.
			/// </summary>
			private static void n_GuardedRunChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongConsumer_ (nint jnienv, nint native__this, nint native_consumer)
			{
				global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				var consumer = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingLongConsumer> (native_consumer, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.GuardedRunChecked (consumer);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard']/interface[@name='NativeHandleGuard.Owner']/method[@name='guardedRunChecked' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.internal.FilterExceptions.ThrowingLongConsumer']]"
			[global::Android.Runtime.Register ("guardedRunChecked", "(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingLongConsumer;)V", "GetGuardedRunChecked_Lorg_signal_libsignal_internal_FilterExceptions_ThrowingLongConsumer_Handler:Org.Signal.Libsignal.Internal.NativeHandleGuard/IOwner, ChatClientAndroid.LibSignalBindings")]
			public unsafe void GuardedRunChecked (global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingLongConsumer consumer)
			{
				// Same flow as GuardedRun, with the consumer typed as FilterExceptions'
				// ThrowingLongConsumer.
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((consumer == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) consumer).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("guardedRunChecked.(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingLongConsumer;)V", this, __args);
				} finally {
					// Keeps the consumer wrapper alive until the Java call has returned.
					global::System.GC.KeepAlive (consumer);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard.SimpleOwner']"
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/NativeHandleGuard$SimpleOwner", DoNotGenerateAcw=true)]
		public abstract partial class SimpleOwner : global::Java.Lang.Object, global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner {

			/// <summary>
			/// JNI class reference for the Java SimpleOwner class, read from this type's own member
			/// table.
			/// </summary>
			internal static new nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for SimpleOwner; it is separate from the outer class's table because
			/// each Java class needs its own method lookups.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/NativeHandleGuard$SimpleOwner", typeof (SimpleOwner));

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java SimpleOwner reference; the runtime uses it through
			/// SimpleOwnerInvoker and managed subclasses.
			/// </summary>
			protected SimpleOwner (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard.SimpleOwner']/constructor[@name='NativeHandleGuard.SimpleOwner' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register (".ctor", "(J)V", "")]
			protected unsafe SimpleOwner (long owned) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// As in the outer constructor, a handle that is already set means a Java peer
				// exists, so no second Java object is made.
				if (Handle != global::System.IntPtr.Zero)
					return;

				// The long goes to Java as a primitive with signature "(J)V"; it needs no
				// KeepAlive because no object reference is involved. The Java object is allocated,
				// its local reference is adopted, and then its constructor runs.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (owned);
				var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
			}

			/// <summary>
			/// Cached delegate that lets Java's release(long) reach a managed SimpleOwner subclass.
			/// </summary>
			static Delegate? cb_release_Release_J_V;
#pragma warning disable 0169
			static Delegate GetRelease_JHandler ()
			{
				if (cb_release_Release_J_V == null)
					cb_release_Release_J_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Release_J);
				return cb_release_Release_J_V;
			}

			/// <summary>
			/// Forwards the Java long unchanged to the subclass's Release override, for example a
			/// value of 42 from Java arrives as p0 = 42.
			/// </summary>
			static void n_Release_J (nint jnienv, nint native__this, long p0)
			{
				global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				__this.Release (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// This class's own delegate cache for unsafeNativeHandleWithoutGuard, separate from
			/// the one in IOwnerInvoker.
			/// </summary>
			static Delegate? cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J;
#pragma warning disable 0169
			static Delegate GetUnsafeNativeHandleWithoutGuardHandler ()
			{
				if (cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J == null)
					cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_UnsafeNativeHandleWithoutGuard);
				return cb_unsafeNativeHandleWithoutGuard_UnsafeNativeHandleWithoutGuard_J;
			}

			/// <summary>
			/// Finds the managed SimpleOwner for the Java reference and returns its virtual
			/// UnsafeNativeHandleWithoutGuard result.
			/// </summary>
			static long n_UnsafeNativeHandleWithoutGuard (nint jnienv, nint native__this)
			{
				global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
				return __this.UnsafeNativeHandleWithoutGuard ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard.SimpleOwner']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("release", "(J)V", "GetRelease_JHandler")]
			protected abstract void Release (long p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard.SimpleOwner']/method[@name='throwIfNull' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register ("throwIfNull", "(J)J", "")]
			protected static unsafe long ThrowIfNull (long value)
			{
				// Static call on the Java SimpleOwner class that passes the long in and returns
				// the long Java returns; any Java exception it raises reaches the caller.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				return _members.StaticMethods.InvokeInt64Method ("throwIfNull.(J)J", __args);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.internal']/class[@name='NativeHandleGuard.SimpleOwner']/method[@name='unsafeNativeHandleWithoutGuard' and count(parameter)=0]"
			[global::Android.Runtime.Register ("unsafeNativeHandleWithoutGuard", "()J", "GetUnsafeNativeHandleWithoutGuardHandler")]
			public virtual unsafe long UnsafeNativeHandleWithoutGuard ()
			{
				// Virtual JNI call, so a Java subclass override of unsafeNativeHandleWithoutGuard
				// takes effect.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("unsafeNativeHandleWithoutGuard.()J", this, null);
			}

		}

		[global::Android.Runtime.Register ("org/signal/libsignal/internal/NativeHandleGuard$SimpleOwner", DoNotGenerateAcw=true)]
		internal partial class SimpleOwnerInvoker : SimpleOwner {

			/// <summary>
			/// Member table used when a Java SimpleOwner instance reaches C# with no managed
			/// subclass; the abstract Release then needs a concrete forwarder.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/NativeHandleGuard$SimpleOwner", typeof (SimpleOwnerInvoker));

			/// <summary>
			/// Points base-class dispatch at this invoker's own table.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports SimpleOwnerInvoker as the managed type for dispatch checks.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Runtime-only constructor wrapping a Java SimpleOwner reference.
			/// </summary>
			public SimpleOwnerInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			/// <summary>
			/// Fills in the abstract Release by calling Java release(long) through its abstract
			/// method, so the Java object's own implementation runs.
			/// </summary>
			[global::Android.Runtime.Register ("release", "(J)V", "GetRelease_JHandler")]
			protected override unsafe void Release (long p0)
			{
				const string __id = "release.(J)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				// p0 goes over as a primitive long, so the argument array needs no KeepAlive.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			}

		}
	}
}
