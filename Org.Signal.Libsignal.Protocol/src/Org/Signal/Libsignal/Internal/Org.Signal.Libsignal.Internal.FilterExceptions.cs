/*
 * Exposes the Java class org/signal/libsignal/internal/FilterExceptions to .NET. Its static
 * InvokeFilterExceptions overloads forward through JNI to the Java static filterExceptions
 * methods. Each overload turns its Class arguments and callback into JNI handles, calls by a
 * name-plus-signature key held in the shared JniPeerMembers table, converts any return value, and
 * keeps the arguments alive until Java returns. Each nested interface is paired with an internal
 * invoker. The invoker carries managed calls into a Java implementation, and its static n_ method
 * carries Java calls into a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Internal {

	/// <summary>
	/// Binds the existing Java class by its JNI name. DoNotGenerateAcw tells the build not to emit
	/// a Java wrapper class for this type, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions", DoNotGenerateAcw=true)]
	public class FilterExceptions : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every member of this class. It resolves the Java class and caches method IDs
		/// under the name.signature keys used below. A key that names no Java method fails only
		/// when it is looked up at run time, not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/FilterExceptions", typeof (FilterExceptions));

		/// <summary>
		/// JNI class handle for FilterExceptions, taken from _members. The new modifier hides the
		/// base class member of the same name, so code here gets this class rather than
		/// java/lang/Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the inherited Java.Lang.Object machinery look up members in this class's table
		/// instead of the table for java/lang/Object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the binding runtime which Java class and managed type
		/// this binding stands for. The runtime compares these against an instance's actual type
		/// when it dispatches calls.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java instance that already exists. transfer decides
		/// whether this object takes over the JNI reference or leaves it with its current owner.
		/// </summary>
		protected FilterExceptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// Creates a new Java instance through the no-argument constructor ()V. The base call
		/// starts with a zero handle, so the body decides whether a Java object has to be made.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FilterExceptions ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already attached to this peer. Returning
			// here keeps a second Java instance from being created and overwriting it.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
				// Passing GetType() rather than the fixed type lets a managed subclass be created
				// as its own Java type. The local reference that comes back is handed to SetHandle
				// with TransferLocalRef, which takes ownership of it.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the construction begun by StartCreateInstance. Keep the order Start,
				// SetHandle, Finish, so the handle is attached before construction finishes.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Widest overload: five Class arguments, then a ThrowingNativeOperation, returning Object.
		/// JavaTypeParameters records the Java generics R and E1 to E5, each extending
		/// java.lang.Exception. Those five bounds match the five Class arguments in count, and the
		/// C# signature erases R and each E to plain types.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R","E1 extends java.lang.Exception","E2 extends java.lang.Exception","E3 extends java.lang.Exception","E4 extends java.lang.Exception","E5 extends java.lang.Exception"})]
		public static unsafe global::Java.Lang.Object? InvokeFilterExceptions (global::Java.Lang.Class? arg0, global::Java.Lang.Class? arg1, global::Java.Lang.Class? arg2, global::Java.Lang.Class? arg3, global::Java.Lang.Class? arg4, global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeOperation? arg5)
		{
			// The finally runs whether the call returns or throws. Without it, the GC could
			// collect a managed argument while Java is still using its handle.
			try {
				// Six JNI argument slots on the stack, one per Java parameter in declared order.
				// The pointer is valid only inside this method, which is enough because the JNI
				// call completes before the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// A null argument becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// argument's own JNI handle is passed, with no new reference created.
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				__args [2] = new JniArgumentValue ((arg2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg2).Handle);
				__args [3] = new JniArgumentValue ((arg3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg3).Handle);
				__args [4] = new JniArgumentValue ((arg4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg4).Handle);
				// arg5 is typed as an interface. The cast to Java.Lang.Object needs the
				// implementing object to derive from it; any other implementation throws
				// InvalidCastException here, before Java is called.
				__args [5] = new JniArgumentValue ((arg5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg5).Handle);
				// The key is the Java method name, a dot, then the JNI signature, and it must
				// match the Register attribute exactly. The trailing Ljava/lang/Object; means an
				// object return, which is why InvokeObjectMethod is used. A Java exception from
				// the call surfaces as a managed exception.
				var __v = _members.StaticMethods.InvokeObjectMethod ("filterExceptions.(Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", __args);
				// Wraps the returned local reference and takes ownership of it through
				// TransferLocalRef. A Java null arrives as a zero handle and yields null. The
				// result is typed only as Java.Lang.Object, so callers must convert it to the R
				// they expect.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
				global::System.GC.KeepAlive (arg2);
				global::System.GC.KeepAlive (arg3);
				global::System.GC.KeepAlive (arg4);
				global::System.GC.KeepAlive (arg5);
			}
		}

		/// <summary>
		/// Four Class arguments with a ThrowingNativeLongOperation. The signature ends in J, a Java
		/// long, and E1 to E4 match the four Class arguments.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation;)J", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E1 extends java.lang.Exception","E2 extends java.lang.Exception","E3 extends java.lang.Exception","E4 extends java.lang.Exception"})]
		public static unsafe long InvokeFilterExceptions (global::Java.Lang.Class? arg0, global::Java.Lang.Class? arg1, global::Java.Lang.Class? arg2, global::Java.Lang.Class? arg3, global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeLongOperation? arg4)
		{
			try {
				// Five slots: the four Class handles in order, then the callback.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				__args [2] = new JniArgumentValue ((arg2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg2).Handle);
				__args [3] = new JniArgumentValue ((arg3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg3).Handle);
				__args [4] = new JniArgumentValue ((arg4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg4).Handle);
				// A long comes back by value, so unlike the object overloads there is no reference
				// to wrap or release.
				var __v = _members.StaticMethods.InvokeInt64Method ("filterExceptions.(Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation;)J", __args);
				return __v;
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
				global::System.GC.KeepAlive (arg2);
				global::System.GC.KeepAlive (arg3);
				global::System.GC.KeepAlive (arg4);
			}
		}

		/// <summary>
		/// Four Class arguments with a ThrowingNativeOperation. C# chooses between this overload
		/// and the long overload of the same length by the static type of the last argument. A bare
		/// null literal there is ambiguous and will not compile without a cast.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R","E1 extends java.lang.Exception","E2 extends java.lang.Exception","E3 extends java.lang.Exception","E4 extends java.lang.Exception"})]
		public static unsafe global::Java.Lang.Object? InvokeFilterExceptions (global::Java.Lang.Class? arg0, global::Java.Lang.Class? arg1, global::Java.Lang.Class? arg2, global::Java.Lang.Class? arg3, global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeOperation? arg4)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				__args [2] = new JniArgumentValue ((arg2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg2).Handle);
				__args [3] = new JniArgumentValue ((arg3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg3).Handle);
				__args [4] = new JniArgumentValue ((arg4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg4).Handle);
				// Same Java name as the six-argument call; only the signature in the key tells the
				// two apart, so each key must be copied exactly.
				var __v = _members.StaticMethods.InvokeObjectMethod ("filterExceptions.(Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
				global::System.GC.KeepAlive (arg2);
				global::System.GC.KeepAlive (arg3);
				global::System.GC.KeepAlive (arg4);
			}
		}

		/// <summary>
		/// The only three-Class overload here, and it takes a long-returning callback. There is no
		/// object or void variant of this length to choose between.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation;)J", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E1 extends java.lang.Exception","E2 extends java.lang.Exception","E3 extends java.lang.Exception"})]
		public static unsafe long InvokeFilterExceptions (global::Java.Lang.Class? arg0, global::Java.Lang.Class? arg1, global::Java.Lang.Class? arg2, global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeLongOperation? arg3)
		{
			try {
				// Four slots: three Class handles, then the callback last, matching the order in
				// the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				__args [2] = new JniArgumentValue ((arg2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg2).Handle);
				__args [3] = new JniArgumentValue ((arg3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg3).Handle);
				var __v = _members.StaticMethods.InvokeInt64Method ("filterExceptions.(Ljava/lang/Class;Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation;)J", __args);
				return __v;
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
				global::System.GC.KeepAlive (arg2);
				global::System.GC.KeepAlive (arg3);
			}
		}

		/// <summary>
		/// Two Class arguments with an object-returning callback. This length has three overloads,
		/// one each for the object, void and long callback interfaces.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R","E1 extends java.lang.Exception","E2 extends java.lang.Exception"})]
		public static unsafe global::Java.Lang.Object? InvokeFilterExceptions (global::Java.Lang.Class? arg0, global::Java.Lang.Class? arg1, global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeOperation? arg2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				__args [2] = new JniArgumentValue ((arg2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg2).Handle);
				var __v = _members.StaticMethods.InvokeObjectMethod ("filterExceptions.(Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", __args);
				// The returned object has to be converted before use, for example turned into the
				// R type the caller expects.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
				global::System.GC.KeepAlive (arg2);
			}
		}

		/// <summary>
		/// Two Class arguments with a callback that returns nothing. InvokeVoidMethod produces no
		/// value, so the method ends once Java returns or throws.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeVoidOperation;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E1 extends java.lang.Exception","E2 extends java.lang.Exception"})]
		public static unsafe void InvokeFilterExceptions (global::Java.Lang.Class? arg0, global::Java.Lang.Class? arg1, global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeVoidOperation? arg2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				__args [2] = new JniArgumentValue ((arg2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg2).Handle);
				// Nothing follows the call. The try exists only so the finally can keep arg0 to
				// arg2 alive.
				_members.StaticMethods.InvokeVoidMethod ("filterExceptions.(Ljava/lang/Class;Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeVoidOperation;)V", __args);
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
				global::System.GC.KeepAlive (arg2);
			}
		}

		/// <summary>
		/// One Class argument with a long-returning callback. The single type parameter E matches
		/// the single Class argument.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation;)J", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends java.lang.Exception"})]
		public static unsafe long InvokeFilterExceptions (global::Java.Lang.Class? arg0, global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeLongOperation? arg1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				// The signature ends in J, so the Java long is read with InvokeInt64Method and
				// returned unchanged.
				var __v = _members.StaticMethods.InvokeInt64Method ("filterExceptions.(Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation;)J", __args);
				return __v;
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
			}
		}

		/// <summary>
		/// One Class argument with an object-returning callback. Its type parameters are R for the
		/// result and E for the Class.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R","E extends java.lang.Exception"})]
		public static unsafe global::Java.Lang.Object? InvokeFilterExceptions (global::Java.Lang.Class? arg0, global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeOperation? arg1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				var __v = _members.StaticMethods.InvokeObjectMethod ("filterExceptions.(Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", __args);
				// Ownership of the local reference passes to the wrapper. A Java null comes back
				// as a null wrapper instead of a zero handle.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
			}
		}

		/// <summary>
		/// One Class argument with a void callback. Overload choice among the three two-argument
		/// forms follows the callback's static type.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeVoidOperation;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends java.lang.Exception"})]
		public static unsafe void InvokeFilterExceptions (global::Java.Lang.Class? arg0, global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeVoidOperation? arg1)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				__args [1] = new JniArgumentValue ((arg1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg1).Handle);
				// The void call sits inside try so arg0 and arg1 stay reachable until Java
				// returns.
				_members.StaticMethods.InvokeVoidMethod ("filterExceptions.(Ljava/lang/Class;Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeVoidOperation;)V", __args);
			} finally {
				global::System.GC.KeepAlive (arg0);
				global::System.GC.KeepAlive (arg1);
			}
		}

		/// <summary>
		/// The only overload for ThrowingNativeIntOperation. It takes no Class argument, and its
		/// signature ends in I, so the result comes back through InvokeInt32Method.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeIntOperation;)I", "")]
		public static unsafe int InvokeFilterExceptions (global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeIntOperation? arg0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				// InvokeInt32Method returns the Java int directly; there is no reference involved.
				var __v = _members.StaticMethods.InvokeInt32Method ("filterExceptions.(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeIntOperation;)I", __args);
				return __v;
			} finally {
				global::System.GC.KeepAlive (arg0);
			}
		}

		/// <summary>
		/// Callback-only form for long results, with no Class arguments and so no
		/// JavaTypeParameters attribute.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation;)J", "")]
		public static unsafe long InvokeFilterExceptions (global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeLongOperation? arg0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				var __v = _members.StaticMethods.InvokeInt64Method ("filterExceptions.(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation;)J", __args);
				return __v;
			} finally {
				global::System.GC.KeepAlive (arg0);
			}
		}

		/// <summary>
		/// Callback-only form for object results. R is the sole type parameter because no Class
		/// argument is passed.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public static unsafe global::Java.Lang.Object? InvokeFilterExceptions (global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeOperation? arg0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				var __v = _members.StaticMethods.InvokeObjectMethod ("filterExceptions.(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation;)Ljava/lang/Object;", __args);
				// Takes ownership of the returned local reference, or yields null when Java
				// returns null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (arg0);
			}
		}

		/// <summary>
		/// Callback-only form for void callbacks. The single slot holds the callback handle, or
		/// zero for null.
		/// </summary>
		[global::Android.Runtime.Register ("filterExceptions", "(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeVoidOperation;)V", "")]
		public static unsafe void InvokeFilterExceptions (global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeVoidOperation? arg0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((arg0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) arg0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("filterExceptions.(Lorg/signal/libsignal/internal/FilterExceptions$ThrowingNativeVoidOperation;)V", __args);
			} finally {
				global::System.GC.KeepAlive (arg0);
			}
		}

		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingLongConsumer", DoNotGenerateAcw=true)]
		internal class IThrowingLongConsumerInvoker : global::Java.Lang.Object, IThrowingLongConsumer {

			/// <summary>
			/// A separate lookup table bound to the nested Java interface. Method IDs here resolve
			/// against that interface, not the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/FilterExceptions$ThrowingLongConsumer", typeof (IThrowingLongConsumerInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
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
			/// Wraps a Java object that already exists. transfer decides whether this wrapper owns
			/// the reference it is given.
			/// </summary>
			public IThrowingLongConsumerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Returns the delegate that Java's accept(long) is bound to when a managed class
			/// implements the interface. The delegate is created on first request and then reused
			/// from cb_accept_Accept_J_V.
			/// </summary>
			static Delegate GetAccept_JHandler ()
			{
				if (cb_accept_Accept_J_V == null)
					cb_accept_Accept_J_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_Accept_J);
				return cb_accept_Accept_J_V;
			}

			/// <summary>
			/// Called from Java with the JNI environment, the Java this and the long argument.
			/// DoNotTransfer leaves the local reference with the JVM, which frees it when the call
			/// returns. The ! assumes a managed object is found for native__this.
			/// </summary>
			static void n_Accept_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingLongConsumer __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingLongConsumer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Accept (p0);
			}

			/// <summary>
			/// Static, so one cached delegate serves every instance. It is set only by
			/// GetAccept_JHandler.
			/// </summary>
			static Delegate? cb_accept_Accept_J_V;

			/// <summary>
			/// Managed call into a Java implementation. InvokeAbstractVoidMethod makes a virtual
			/// JNI call, so the Java object's own accept runs.
			/// </summary>
			public unsafe void Accept (long arg0)
			{
				const string __id = "accept.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The long is copied by value into the slot, which is why the finally below
					// has nothing to keep alive.
					__args [0] = new JniArgumentValue (arg0);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The third Register argument names the invoker type used to wrap Java implementations of
		/// this interface.
		/// </summary>
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingLongConsumer", "", "Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingLongConsumerInvoker")]
		public interface IThrowingLongConsumer : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// The connector string names the handler getter and the type that declares it. The
			/// runtime calls that getter to bind Java's accept(J)V to a managed implementation.
			/// </summary>
			[global::Android.Runtime.Register ("accept", "(J)V", "GetAccept_JHandler:Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingLongConsumerInvoker, ChatClientAndroid.LibSignalBindings")]
			void Accept (long p0);
		}

		/// <summary>
		/// Invoker for ThrowingLongFunction. It takes a long and returns an object, so both
		/// directions have to convert references.
		/// </summary>
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingLongFunction", DoNotGenerateAcw=true)]
		internal class IThrowingLongFunctionInvoker : global::Java.Lang.Object, IThrowingLongFunction {

			static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/FilterExceptions$ThrowingLongFunction", typeof (IThrowingLongFunctionInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public IThrowingLongFunctionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Creates the delegate for apply(J)Ljava/lang/Object; on first use and caches it in
			/// cb_apply_Apply_J_Ljava_lang_Object_.
			/// </summary>
			static Delegate GetApply_JHandler ()
			{
				if (cb_apply_Apply_J_Ljava_lang_Object_ == null)
					cb_apply_Apply_J_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_Apply_J);
				return cb_apply_Apply_J_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java-to-managed path for apply. It resolves the managed implementation, then hands
			/// its result back to Java.
			/// </summary>
			static IntPtr n_Apply_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingLongFunction __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingLongFunction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// ToLocalJniHandle returns a new local reference for the result, or zero for null,
				// as the value Java receives.
				return JNIEnv.ToLocalJniHandle (__this.Apply (p0));
			}

			static Delegate? cb_apply_Apply_J_Ljava_lang_Object_;

			/// <summary>
			/// Managed-to-Java path. The object that comes back is wrapped with TransferLocalRef,
			/// so the local reference is released through the wrapper.
			/// </summary>
			public unsafe global::Java.Lang.Object? Apply (long arg0)
			{
				const string __id = "apply.(J)Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (arg0);
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// R is the Java result type, which the C# signature erases to Java.Lang.Object.
		/// </summary>
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingLongFunction", "", "Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingLongFunctionInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public interface IThrowingLongFunction : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			// The signature (J)Ljava/lang/Object; says apply takes a long and returns an object,
			// and it must match the __id key used in Apply.
			[global::Android.Runtime.Register ("apply", "(J)Ljava/lang/Object;", "GetApply_JHandler:Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingLongFunctionInvoker, ChatClientAndroid.LibSignalBindings")]
			global::Java.Lang.Object? Apply (long p0);
		}

		/// <summary>
		/// Invoker for ThrowingNativeIntOperation, the callback type taken only by the int overload
		/// of InvokeFilterExceptions.
		/// </summary>
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeIntOperation", DoNotGenerateAcw=true)]
		internal class IThrowingNativeIntOperationInvoker : global::Java.Lang.Object, IThrowingNativeIntOperation {

			static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeIntOperation", typeof (IThrowingNativeIntOperationInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public IThrowingNativeIntOperationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			static Delegate GetRunHandler ()
			{
				if (cb_run_Run_I == null)
					cb_run_Run_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Run);
				return cb_run_Run_I;
			}

			/// <summary>
			/// Java-to-managed path. It finds the managed implementation for native__this and
			/// returns its int unchanged to Java.
			/// </summary>
			static int n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeIntOperation __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeIntOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Run ();
			}

			static Delegate? cb_run_Run_I;

			/// <summary>
			/// Managed-to-Java path. Run takes no arguments, so null is passed where an argument
			/// array would go.
			/// </summary>
			public unsafe int Run ()
			{
				const string __id = "run.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeIntOperation", "", "Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingNativeIntOperationInvoker")]
		public interface IThrowingNativeIntOperation : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			[global::Android.Runtime.Register ("run", "()I", "GetRunHandler:Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingNativeIntOperationInvoker, ChatClientAndroid.LibSignalBindings")]
			int Run ();
		}

		/// <summary>
		/// Invoker for ThrowingNativeLongOperation, the callback type taken by every long-returning
		/// InvokeFilterExceptions overload.
		/// </summary>
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation", DoNotGenerateAcw=true)]
		internal class IThrowingNativeLongOperationInvoker : global::Java.Lang.Object, IThrowingNativeLongOperation {

			static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation", typeof (IThrowingNativeLongOperationInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public IThrowingNativeLongOperationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			static Delegate GetRunHandler ()
			{
				if (cb_run_Run_J == null)
					cb_run_Run_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Run);
				return cb_run_Run_J;
			}

			/// <summary>
			/// Returns the managed implementation's long straight to Java; a primitive needs no
			/// reference handling.
			/// </summary>
			static long n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeLongOperation __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeLongOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Run ();
			}

			static Delegate? cb_run_Run_J;

			/// <summary>
			/// InvokeAbstractInt64Method calls the Java object's own run and reads back a long.
			/// </summary>
			public unsafe long Run ()
			{
				const string __id = "run.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeLongOperation", "", "Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingNativeLongOperationInvoker")]
		public interface IThrowingNativeLongOperation : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			[global::Android.Runtime.Register ("run", "()J", "GetRunHandler:Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingNativeLongOperationInvoker, ChatClientAndroid.LibSignalBindings")]
			long Run ();
		}

		/// <summary>
		/// Invoker for ThrowingNativeOperation, the callback type taken by the object-returning
		/// overloads.
		/// </summary>
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation", DoNotGenerateAcw=true)]
		internal class IThrowingNativeOperationInvoker : global::Java.Lang.Object, IThrowingNativeOperation {

			static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation", typeof (IThrowingNativeOperationInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public IThrowingNativeOperationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			static Delegate GetRunHandler ()
			{
				if (cb_run_Run_Ljava_lang_Object_ == null)
					cb_run_Run_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Run);
				return cb_run_Run_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java-to-managed path. It finds the managed object for native__this without taking
			/// ownership of that reference.
			/// </summary>
			static IntPtr n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeOperation __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The managed result goes back as a fresh local reference; a null result becomes a
				// zero handle, which Java sees as null.
				return JNIEnv.ToLocalJniHandle (__this.Run ());
			}

			static Delegate? cb_run_Run_Ljava_lang_Object_;

			/// <summary>
			/// Managed-to-Java path. The Java result is wrapped with TransferLocalRef, so this
			/// wrapper releases the local reference.
			/// </summary>
			public unsafe global::Java.Lang.Object? Run ()
			{
				const string __id = "run.()Ljava/lang/Object;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// R marks the result type, which the Run method below exposes only as Java.Lang.Object.
		/// </summary>
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeOperation", "", "Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingNativeOperationInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public interface IThrowingNativeOperation : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			[global::Android.Runtime.Register ("run", "()Ljava/lang/Object;", "GetRunHandler:Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingNativeOperationInvoker, ChatClientAndroid.LibSignalBindings")]
			global::Java.Lang.Object? Run ();
		}

		/// <summary>
		/// Invoker for ThrowingNativeVoidOperation, the callback type taken by the void overloads.
		/// </summary>
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeVoidOperation", DoNotGenerateAcw=true)]
		internal class IThrowingNativeVoidOperationInvoker : global::Java.Lang.Object, IThrowingNativeVoidOperation {

			static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeVoidOperation", typeof (IThrowingNativeVoidOperationInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public IThrowingNativeVoidOperationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			static Delegate GetRunHandler ()
			{
				if (cb_run_Run_V == null)
					cb_run_Run_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
				return cb_run_Run_V;
			}

			/// <summary>
			/// Java-to-managed path. It calls the managed Run and has nothing to return to Java.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeVoidOperation __this = global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Internal.FilterExceptions.IThrowingNativeVoidOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Run ();
			}

			static Delegate? cb_run_Run_V;

			/// <summary>
			/// Managed-to-Java path. It makes a virtual call to the Java object's run()V with no
			/// arguments.
			/// </summary>
			public unsafe void Run ()
			{
				const string __id = "run.()V";
				try {
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Interface for callbacks that return no value. Java implementations reach managed code as
		/// IThrowingNativeVoidOperationInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("org/signal/libsignal/internal/FilterExceptions$ThrowingNativeVoidOperation", "", "Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingNativeVoidOperationInvoker")]
		public interface IThrowingNativeVoidOperation : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// The connector names GetRunHandler on the void invoker. The handler has the same name
			/// on the other Run invokers, so the declaring type in this string decides which
			/// handler the runtime uses.
			/// </summary>
			[global::Android.Runtime.Register ("run", "()V", "GetRunHandler:Org.Signal.Libsignal.Internal.FilterExceptions/IThrowingNativeVoidOperationInvoker, ChatClientAndroid.LibSignalBindings")]
			void Run ();
		}
	}
}
