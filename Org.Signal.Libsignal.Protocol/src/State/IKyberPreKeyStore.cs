using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Signal.Libsignal.Protocol.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='KyberPreKeyStore']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/KyberPreKeyStore", "", "Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStoreInvoker")]
	public interface IKyberPreKeyStore : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='KyberPreKeyStore']/method[@name='containsKyberPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("containsKyberPreKey", "(I)Z", "GetContainsKyberPreKey_IHandler:Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		bool ContainsKyberPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='KyberPreKeyStore']/method[@name='loadKyberPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadKyberPreKey", "(I)Lorg/signal/libsignal/protocol/state/KyberPreKeyRecord;", "GetLoadKyberPreKey_IHandler:Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord LoadKyberPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='KyberPreKeyStore']/method[@name='loadKyberPreKeys' and count(parameter)=0]"
		[Register ("loadKyberPreKeys", "()Ljava/util/List;", "GetLoadKyberPreKeysHandler:Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord> LoadKyberPreKeys ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='KyberPreKeyStore']/method[@name='markKyberPreKeyUsed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("markKyberPreKeyUsed", "(I)V", "GetMarkKyberPreKeyUsed_IHandler:Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void MarkKyberPreKeyUsed (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='KyberPreKeyStore']/method[@name='storeKyberPreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.signal.libsignal.protocol.state.KyberPreKeyRecord']]"
		[Register ("storeKyberPreKey", "(ILorg/signal/libsignal/protocol/state/KyberPreKeyRecord;)V", "GetStoreKyberPreKey_ILorg_signal_libsignal_protocol_state_KyberPreKeyRecord_Handler:Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void StoreKyberPreKey (int p0, global::Org.Signal.Libsignal.Protocol.State.KyberPreKeyRecord p1);
	}
}
