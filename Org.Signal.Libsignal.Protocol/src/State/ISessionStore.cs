using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Signal.Libsignal.Protocol.State {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SessionStore']"
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/state/SessionStore", "", "Org.Signal.Libsignal.Protocol.State.ISessionStoreInvoker")]
	public interface ISessionStore : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SessionStore']/method[@name='containsSession' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress']]"
		[Register ("containsSession", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Z", "GetContainsSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler:Org.Signal.Libsignal.Protocol.State.ISessionStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		bool ContainsSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SessionStore']/method[@name='deleteAllSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteAllSessions", "(Ljava/lang/String;)V", "GetDeleteAllSessions_Ljava_lang_String_Handler:Org.Signal.Libsignal.Protocol.State.ISessionStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void DeleteAllSessions (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SessionStore']/method[@name='deleteSession' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress']]"
		[Register ("deleteSession", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)V", "GetDeleteSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler:Org.Signal.Libsignal.Protocol.State.ISessionStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void DeleteSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SessionStore']/method[@name='getSubDeviceSessions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getSubDeviceSessions", "(Ljava/lang/String;)Ljava/util/List;", "GetGetSubDeviceSessions_Ljava_lang_String_Handler:Org.Signal.Libsignal.Protocol.State.ISessionStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		global::System.Collections.Generic.IList<global::Java.Lang.Integer> GetSubDeviceSessions (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SessionStore']/method[@name='loadExistingSessions' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;org.signal.libsignal.protocol.SignalProtocolAddress&gt;']]"
		[Register ("loadExistingSessions", "(Ljava/util/List;)Ljava/util/List;", "GetLoadExistingSessions_Ljava_util_List_Handler:Org.Signal.Libsignal.Protocol.State.ISessionStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.State.SessionRecord> LoadExistingSessions (global::System.Collections.Generic.IList<global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SessionStore']/method[@name='loadSession' and count(parameter)=1 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress']]"
		[Register ("loadSession", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;)Lorg/signal/libsignal/protocol/state/SessionRecord;", "GetLoadSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Handler:Org.Signal.Libsignal.Protocol.State.ISessionStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		global::Org.Signal.Libsignal.Protocol.State.SessionRecord LoadSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='org.signal.libsignal.protocol.state']/interface[@name='SessionStore']/method[@name='storeSession' and count(parameter)=2 and parameter[1][@type='org.signal.libsignal.protocol.SignalProtocolAddress'] and parameter[2][@type='org.signal.libsignal.protocol.state.SessionRecord']]"
		[Register ("storeSession", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Lorg/signal/libsignal/protocol/state/SessionRecord;)V", "GetStoreSession_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Lorg_signal_libsignal_protocol_state_SessionRecord_Handler:Org.Signal.Libsignal.Protocol.State.ISessionStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void StoreSession (global::Org.Signal.Libsignal.Protocol.SignalProtocolAddress p0, global::Org.Signal.Libsignal.Protocol.State.SessionRecord p1);
	}
}
