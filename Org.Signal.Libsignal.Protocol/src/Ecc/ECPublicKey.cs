/*
 * Wraps a Java public key, held through a native-handle owner base, so managed code can build one
 * from bytes, from a slice of a byte array, from bytes plus a type value, or from a native handle,
 * and then read its type, compare it with another key, serialize it, get its key bytes and verify
 * a signature. A static factory builds a key from public-key bytes. Each member forwards through
 * the _members table to the Java method named by its JNI signature. Managed byte arrays are copied
 * into Java arrays for each call, then copied back and released in a finally block, and Java
 * results are converted into managed values or wrappers.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using static Android.Runtime.JNIEnv;

namespace Org.Signal.Libsignal.Protocol.Ecc
{
    [global::Android.Runtime.Register("org/signal/libsignal/protocol/ecc/ECPublicKey", DoNotGenerateAcw = true)]
    public sealed partial class ECPublicKey : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner, global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner {

		/// <summary>
		/// Binds the Java class path to this type and caches method lookups; each id string below
		/// has to match a method of that Java class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/signal/libsignal/protocol/ecc/ECPublicKey", typeof (ECPublicKey));
		/// <summary>
		/// Raw JNI class handle for other code in this assembly; `new` hides the base member.
		/// </summary>
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// This and ThresholdType give the base class this binding's Java class handle and
			// managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; no Java constructor runs, and transfer decides who
		/// owns the reference.
		/// </summary>
		internal ECPublicKey (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/constructor[@name='ECPublicKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe ECPublicKey (byte[] array) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this instance, so no second
			// one is created.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// Java receives a fresh copy of the managed bytes, not the managed array itself.
			global::System.IntPtr native_array = global::Android.Runtime.JNIEnv.NewArray (array);

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_array);
				// ([B)V selects the constructor that takes only a byte array.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// For a null array nothing is copied back or released. Otherwise the Java copy is
				// written back into array and its local reference is freed, even if the
				// constructor threw.
				if (array != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}

				global::System.GC.KeepAlive (array);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/constructor[@name='ECPublicKey' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "([BI)V", "")]
		[global::System.Obsolete (@"deprecated")]
		public unsafe ECPublicKey (byte[] array, int type) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Marked obsolete. The array and the int go to the Java constructor ([BI)V unchanged,
			// and the int is not interpreted on this side.
			if (Handle != IntPtr.Zero) {
				return;
			}

			global::System.IntPtr native_array = global::Android.Runtime.JNIEnv.NewArray (array);

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_array);
				__args [1] = new global::Java.Interop.JniArgumentValue (type);
				var __r = _members.InstanceMethods.StartCreateInstance ("([BI)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BI)V", this, __args);
			} finally {
				if (array != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}

				global::System.GC.KeepAlive (array);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/constructor[@name='ECPublicKey' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "([BII)V", "")]
		public unsafe ECPublicKey (byte[] array, int offset, int length) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero) {
				return;
			}

			// The whole array is copied to Java, not just the slice; offset and length travel
			// separately, and the Java constructor ([BII)V picks out the bytes. Example: a 10-byte
			// array with offset 2 and length 5 still copies all 10 bytes in and back, and no range
			// check happens here.
			global::System.IntPtr native_array = global::Android.Runtime.JNIEnv.NewArray (array);

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_array);
				// Slot order must follow the signature: array, then offset, then length.
				__args [1] = new global::Java.Interop.JniArgumentValue (offset);
				__args [2] = new global::Java.Interop.JniArgumentValue (length);
				var __r = _members.InstanceMethods.StartCreateInstance ("([BII)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([BII)V", this, __args);
			} finally {
				// All of array, and not only the slice, is overwritten with the Java copy's
				// contents before that copy is released.
				if (array != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_array, array);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_array);
				}

				global::System.GC.KeepAlive (array);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/constructor[@name='ECPublicKey' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		public unsafe ECPublicKey (long nativeHandle) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// An already bound instance skips creating the Java object.
			if (Handle != IntPtr.Zero) {
				return;
			}

			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The native handle is passed to the (J)V constructor as a Java long and is not
			// checked here.
			__args [0] = new global::Java.Interop.JniArgumentValue (nativeHandle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/method[@name='getType' and count(parameter)=0]"
		public unsafe int Type {
			[global::Android.Runtime.Register ("getType", "()I", "")]
			get {
				const string __id = "getType.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/method[@name='compareTo' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.ecc.ECPublicKey']]"
		[global::Android.Runtime.Register ("compareTo", "(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;)I", "")]
		public unsafe int CompareTo (global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey another)
		{
			// Unlike most calls here, this uses virtual dispatch (InvokeAbstractInt32Method), so
			// the compareTo that runs is chosen by the Java object's class. A null key reaches
			// Java as null, and the int result is returned as Java produced it.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((another == null) ? IntPtr.Zero : ((global::Java.Lang.Object) another).Handle);
				const string __id = "compareTo.(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;)I";
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (another);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/method[@name='fromPublicKeyBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("fromPublicKeyBytes", "([B)Lorg/signal/libsignal/protocol/ecc/ECPublicKey;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey FromPublicKeyBytes (byte[] bytes)
		{
			// Static, so no instance is involved: the bytes are copied into a Java array, the Java
			// factory builds the key, and the input array is copied back and released afterwards.
			global::System.IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_bytes);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromPublicKeyBytes.([B)Lorg/signal/libsignal/protocol/ecc/ECPublicKey;", __args);
				// The returned key is wrapped and takes over the local reference; the `!` adds no
				// null check.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				if (bytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
				}

				global::System.GC.KeepAlive (bytes);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/method[@name='getPublicKeyBytes' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getPublicKeyBytes", "()[B", "")]
		public unsafe byte[] GetPublicKeyBytes ()
		{
			// Same shape as Serialize, with no arguments and a byte array copied into a new
			// managed array; Java decides which bytes each of the two returns.
			const string __id = "getPublicKeyBytes.()[B";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("release", "(J)V", "")]
		protected override unsafe void Release (long nativeHandle)
		{
			// The handle goes to release(J)V as a Java long, with virtual dispatch, so the Java
			// object's own release implementation runs.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (nativeHandle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("release.(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/method[@name='serialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("serialize", "()[B", "")]
		public unsafe byte[] Serialize ()
		{
			// Java's serialized bytes come back as a new managed array, and the returned local
			// reference is released.
			const string __id = "serialize.()[B";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECPublicKey']/method[@name='verifySignature' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("verifySignature", "([B[B)Z", "")]
		public unsafe bool VerifySignature (byte[] message, byte[] signature)
		{
			// Both arrays are copied into Java before the call. In the finally block each is
			// copied back and released on its own null check, so a null message does not stop the
			// signature's Java array from being freed.
			global::System.IntPtr native_message = global::Android.Runtime.JNIEnv.NewArray (message);
			global::System.IntPtr native_signature = global::Android.Runtime.JNIEnv.NewArray (signature);

			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// Slot order follows ([B[B)Z: message first, then signature.
				__args [0] = new global::Java.Interop.JniArgumentValue (native_message);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_signature);
				const string __id = "verifySignature.([B[B)Z";
				// The Java boolean result is returned as is.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				if (message != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_message, message);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				}

				if (signature != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_signature, signature);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_signature);
				}

				// Both managed arrays stay reachable until the Java call and the copy-back have
				// finished.
				global::System.GC.KeepAlive (message);
				global::System.GC.KeepAlive (signature);
			}
		}

    }
}
