using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Signal.Libsignal.Protocol.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SignedPreKeyStore']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/SignedPreKeyStore", "", "Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStoreInvoker")]
	public interface ISignedPreKeyStore : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SignedPreKeyStore']/method[@name='containsSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("containsSignedPreKey", "(I)Z", "GetContainsSignedPreKey_IHandler:Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		bool ContainsSignedPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SignedPreKeyStore']/method[@name='loadSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadSignedPreKey", "(I)Lorg/signal/libsignal/protocol/state/SignedPreKeyRecord;", "GetLoadSignedPreKey_IHandler:Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord LoadSignedPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SignedPreKeyStore']/method[@name='loadSignedPreKeys' and count(parameter)=0]"
		[Register ("loadSignedPreKeys", "()Ljava/util/List;", "GetLoadSignedPreKeysHandler:Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord> LoadSignedPreKeys ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SignedPreKeyStore']/method[@name='removeSignedPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removeSignedPreKey", "(I)V", "GetRemoveSignedPreKey_IHandler:Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void RemoveSignedPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SignedPreKeyStore']/method[@name='storeSignedPreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.signal.libsignal.protocol.state.SignedPreKeyRecord']]"
		[Register ("storeSignedPreKey", "(ILorg/signal/libsignal/protocol/state/SignedPreKeyRecord;)V", "GetStoreSignedPreKey_ILorg_signal_libsignal_protocol_state_SignedPreKeyRecord_Handler:Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void StoreSignedPreKey (int p0, global::Org.Signal.Libsignal.Protocol.State.SignedPreKeyRecord p1);
	}
}
