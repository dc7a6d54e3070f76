/*
 * Exposes a Java ciphertext message to .NET as a binding interface. The Register attributes tie
 * each member to a Java method by name and JNI signature, and route calls through the named
 * invoker class. Implementers are also native handle owners, Java peers and IDisposable.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Signal.Libsignal.Protocol.Message {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/interface[@name='CiphertextMessage']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/message/CiphertextMessage", "", "Org.Signal.Libsignal.Protocol.Message.ICiphertextMessageInvoker")]
	public interface ICiphertextMessage : global::Org.Signal.Libsignal.Internal.NativeHandleGuard.IOwner, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Read-only: the getter binds to Java getType with signature "()I", so callers get a raw
		/// Java int rather than an enum.
		/// </summary>
		int Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/interface[@name='CiphertextMessage']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()I", "GetGetTypeHandler:Org.Signal.Libsignal.Protocol.Message.ICiphertextMessageInvoker, ChatClientAndroid.LibSignalBindings")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.message']/interface[@name='CiphertextMessage']/method[@name='serialize' and count(parameter)=0]"
		[Register ("serialize", "()[B", "GetSerializeHandler:Org.Signal.Libsignal.Protocol.Message.ICiphertextMessageInvoker, ChatClientAndroid.LibSignalBindings")]
		byte[] Serialize ();
	}
}
