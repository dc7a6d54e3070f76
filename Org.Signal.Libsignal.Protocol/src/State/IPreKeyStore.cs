using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Signal.Libsignal.Protocol.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='PreKeyStore']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/PreKeyStore", "", "Org.Signal.Libsignal.Protocol.State.IPreKeyStoreInvoker")]
	public interface IPreKeyStore : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='PreKeyStore']/method[@name='containsPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("containsPreKey", "(I)Z", "GetContainsPreKey_IHandler:Org.Signal.Libsignal.Protocol.State.IPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		bool ContainsPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='PreKeyStore']/method[@name='loadPreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("loadPreKey", "(I)Lorg/signal/libsignal/protocol/state/PreKeyRecord;", "GetLoadPreKey_IHandler:Org.Signal.Libsignal.Protocol.State.IPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord LoadPreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='PreKeyStore']/method[@name='removePreKey' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("removePreKey", "(I)V", "GetRemovePreKey_IHandler:Org.Signal.Libsignal.Protocol.State.IPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void RemovePreKey (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='PreKeyStore']/method[@name='storePreKey' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='org.signal.libsignal.protocol.state.PreKeyRecord']]"
		[Register ("storePreKey", "(ILorg/signal/libsignal/protocol/state/PreKeyRecord;)V", "GetStorePreKey_ILorg_signal_libsignal_protocol_state_PreKeyRecord_Handler:Org.Signal.Libsignal.Protocol.State.IPreKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void StorePreKey (int p0, global::Org.Signal.Libsignal.Protocol.State.PreKeyRecord p1);
	}
}
