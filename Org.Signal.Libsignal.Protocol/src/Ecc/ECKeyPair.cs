/*
 * Wraps a Java key pair object so managed code can build one from a public and a private key,
 * generate a fresh one, read either key back, or ask the Java object for a pair built from other
 * keys. Every member forwards to a Java method through the shared _members table, which resolves
 * the Java class and each method by its name and JNI signature. Key arguments travel as their Java
 * handles, with null becoming a Java null, and GC.KeepAlive holds them until the call returns.
 * Each Java reference that comes back is turned into a managed wrapper that takes over that local
 * reference.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using static Android.Runtime.JNIEnv;

namespace Org.Signal.Libsignal.Protocol.Ecc
{
    [global::Android.Runtime.Register("org/signal/libsignal/protocol/ecc/ECKeyPair", DoNotGenerateAcw = true)]
    public sealed partial class ECKeyPair : global::Java.Lang.Object {

		/// <summary>
		/// Shared by all instances: it binds the Java class path to this managed type and caches
		/// method lookups, so every call below depends on the class path and each signature string
		/// matching the Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/signal/libsignal/protocol/ecc/ECKeyPair", typeof (ECKeyPair));
		/// <summary>
		/// Exposes the raw JNI handle of the Java class to other code in this assembly; `new` hides
		/// the base member of the same name.
		/// </summary>
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Handing the base class this table makes its own Java calls resolve against this
			// class rather than the base's.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// Together with ThresholdType, gives the base class this binding's Java class handle
			// and managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without running any Java constructor; transfer says
		/// whether this object takes over that reference or leaves it with the caller.
		/// </summary>
		internal ECKeyPair (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECKeyPair']/constructor[@name='ECKeyPair' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.ecc.ECPublicKey'] and parameter[2][@type='org.signal.libsignal.protocol.ecc.ECPrivateKey']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;)V", "")]
		public unsafe ECKeyPair (global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey publicKey, global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey privateKey) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so a nonzero handle here means a Java object is
			// already bound to this instance, and creating a second one is skipped.
			if (Handle != IntPtr.Zero) {
				return;
			}

			try {
				// The arguments live on the stack only for this call, and slot order must follow
				// the signature: public key first, private key second.
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null key is passed as a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				// The signature (ECPublicKey, ECPrivateKey) returning void selects the Java
				// constructor. StartCreateInstance and FinishCreateInstance, given the same
				// signature and arguments, together create the Java object, and SetHandle between
				// them takes over the returned local reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;)V", this, __args);
			} finally {
				// Keeps the key wrappers, and the Java references they hold, from being collected
				// while the constructor is still using their handles.
				global::System.GC.KeepAlive (publicKey);
				global::System.GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECKeyPair']/method[@name='getPrivateKey' and count(parameter)=0]"
		public unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey PrivateKey {
			[global::Android.Runtime.Register ("getPrivateKey", "()Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;", "")]
			get {
				// The id joins the Java method name with its JNI signature: no arguments,
				// returning an ECPrivateKey.
				const string __id = "getPrivateKey.()Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;";
				// Nonvirtual invocation calls exactly this class's getPrivateKey and passes no
				// arguments.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject turns the returned local reference into a managed ECPrivateKey and
				// takes over that reference; the `!` only silences nullable warnings and adds no
				// check.
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECKeyPair']/method[@name='getPublicKey' and count(parameter)=0]"
		public unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey PublicKey {
			[global::Android.Runtime.Register ("getPublicKey", "()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;", "")]
			get {
				const string __id = "getPublicKey.()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECKeyPair']/method[@name='component1' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component1", "()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;", "")]
		public unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey Component1 ()
		{
			// component1 has the same signature shape as getPublicKey, taking no arguments and
			// returning an ECPublicKey, and its result is unwrapped the same way.
			const string __id = "component1.()Lorg/signal/libsignal/protocol/ecc/ECPublicKey;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECKeyPair']/method[@name='component2' and count(parameter)=0]"
		[global::Android.Runtime.Register ("component2", "()Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;", "")]
		public unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey Component2 ()
		{
			// component2 matches getPrivateKey's signature shape and returns an ECPrivateKey
			// wrapper.
			const string __id = "component2.()Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECKeyPair']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.ecc.ECPublicKey'] and parameter[2][@type='org.signal.libsignal.protocol.ecc.ECPrivateKey']]"
		[global::Android.Runtime.Register ("copy", "(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;)Lorg/signal/libsignal/protocol/ecc/ECKeyPair;", "")]
		public unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECKeyPair Copy (global::Org.Signal.Libsignal.Protocol.Ecc.ECPublicKey publicKey, global::Org.Signal.Libsignal.Protocol.Ecc.ECPrivateKey privateKey)
		{
			// Unlike the constructor, this sends the given keys to a method on the existing Java
			// object and returns whatever ECKeyPair Java gives back, wrapped for managed use.
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((publicKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
				const string __id = "copy.(Lorg/signal/libsignal/protocol/ecc/ECPublicKey;Lorg/signal/libsignal/protocol/ecc/ECPrivateKey;)Lorg/signal/libsignal/protocol/ecc/ECKeyPair;";
				// The arguments go in signature order, public then private, and keys passed as
				// null reach Java as null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECKeyPair> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// As in the constructor, both key wrappers must outlive the Java call that reads
				// their handles.
				global::System.GC.KeepAlive (publicKey);
				global::System.GC.KeepAlive (privateKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.ecc']/class[@name='ECKeyPair']/method[@name='generate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("generate", "()Lorg/signal/libsignal/protocol/ecc/ECKeyPair;", "")]
		public static unsafe global::Org.Signal.Libsignal.Protocol.Ecc.ECKeyPair Generate ()
		{
			// Static, so the call goes through StaticMethods with no instance and no arguments,
			// and the Java class itself produces the pair.
			const string __id = "generate.()Lorg/signal/libsignal/protocol/ecc/ECKeyPair;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Org.Signal.Libsignal.Protocol.Ecc.ECKeyPair> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

    }
}
