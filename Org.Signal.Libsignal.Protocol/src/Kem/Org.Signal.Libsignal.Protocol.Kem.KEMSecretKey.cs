/*
 * Wraps the Java KEMSecretKey class so managed code can create a key, release it and serialize it.
 * Each constructor creates a new Java instance and binds it to this wrapper. It takes either a
 * byte array or a long native handle. Release and Serialize forward to the Java methods through
 * the shared static peer members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.Kem {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMSecretKey']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/kem/KEMSecretKey", DoNotGenerateAcw=true)]
	public sealed class KEMSecretKey : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.SimpleOwner {
		/// <summary>
		/// Caches the Java class and its method lookups; each constructor and method here uses this
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/signal/libsignal/protocol/kem/KEMSecretKey", typeof (KEMSecretKey));

		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java object handle without running a Java constructor.
		/// </summary>
		internal KEMSecretKey (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMSecretKey']/constructor[@name='KEMSecretKey' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register (".ctor", "([B)V", "")]
		public unsafe KEMSecretKey (byte[] bytes)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the method returns without creating a second
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			// Builds a Java byte[] from the managed bytes to pass to the ([B)V constructor.
			IntPtr native_bytes = global::Android.Runtime.JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				// The order matters: StartCreateInstance allocates the Java object, SetHandle
				// binds it to this wrapper, and only then does FinishCreateInstance run the Java
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("([B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([B)V", this, __args);
			} finally {
				// After the constructor runs, any changes Java made to the array are copied back
				// into bytes, and the temporary local reference is deleted.
				if (bytes != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_bytes, bytes);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bytes);
				}
				global::System.GC.KeepAlive (bytes);
			}
		}
		/// <summary>
		/// Passes the long straight to the Java (J)V constructor, with the same allocate, bind,
		/// then construct sequence.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		unsafe public KEMSecretKey (long nativeHandle)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nativeHandle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMSecretKey']/method[@name='release' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("release", "(J)V", "")]
		unsafe protected override void Release (long nativeHandle)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (nativeHandle);
			// Dispatches release(long) virtually on the Java object for the given handle.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("release.(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.kem']/class[@name='KEMSecretKey']/method[@name='serialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("serialize", "()[B", "")]
		unsafe public byte[] Serialize ()
		{
			const string __id = "serialize.()[B";
			// A nonvirtual call runs KEMSecretKey's own serialize method rather than an override.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Converts the returned Java byte[] into a managed byte array; TransferLocalRef hands
			// over the call's local reference so it gets released.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
