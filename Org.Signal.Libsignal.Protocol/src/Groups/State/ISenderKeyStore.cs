/*
 * Declares the managed view of a Java sender-key store that loads and saves a SenderKeyRecord,
 * looked up by a SignalProtocolAddress together with a UUID. Each Register attribute ties a member
 * to its Java name and JNI signature so calls can cross between the two runtimes.
 */
using Android.Runtime;

namespace Org.Signal.Libsignal.Protocol.Groups.State {
	/// <summary>
	/// The third argument names the invoker class that wraps Java objects implementing this
	/// interface.
	/// </summary>
	[global::Android.Runtime.Register ("org/signal/libsignal/protocol/groups/state/SenderKeyStore", "", "Org.Signal.Libsignal.Protocol.Groups.State.ISenderKeyStoreInvoker")]
	public interface ISenderKeyStore : IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The connector string names the handler getter on the invoker and the assembly that holds
		/// it.
		/// </summary>
		[global::Android.Runtime.Register ("loadSenderKey", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;)Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;", "GetLoadSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Handler:Org.Signal.Libsignal.Protocol.Groups.State.ISenderKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		SenderKeyRecord LoadSenderKey (SignalProtocolAddress p0, global::Java.Util.UUID p1);

		/// <summary>
		/// The signature ends in V, so the Java method returns nothing.
		/// </summary>
		[global::Android.Runtime.Register ("storeSenderKey", "(Lorg/signal/libsignal/protocol/SignalProtocolAddress;Ljava/util/UUID;Lorg/signal/libsignal/protocol/groups/state/SenderKeyRecord;)V", "GetStoreSenderKey_Lorg_signal_libsignal_protocol_SignalProtocolAddress_Ljava_util_UUID_Lorg_signal_libsignal_protocol_groups_state_SenderKeyRecord_Handler:Org.Signal.Libsignal.Protocol.Groups.State.ISenderKeyStoreInvoker, ChatClientAndroid.LibSignalBindings")]
		void StoreSenderKey (SignalProtocolAddress p0, global::Java.Util.UUID p1, SenderKeyRecord p2);
	}
}
