using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Signal.Libsignal.Protocol.State {
	/// <summary>
	/// Everything a session needs in one store: identities, prekeys, signed and kyber prekeys,
	/// sessions and sender keys. Java objects without a managed class are reached through
	/// ISignalProtocolStoreInvoker.
	/// </summary>
	[Register ("org/signal/libsignal/protocol/state/SignalProtocolStore", "", "Org.Signal.Libsignal.Protocol.State.ISignalProtocolStoreInvoker")]
	public interface ISignalProtocolStore : global::Org.Signal.Libsignal.Protocol.State.IIdentityKeyStore, global::Org.Signal.Libsignal.Protocol.State.IPreKeyStore, global::Org.Signal.Libsignal.Protocol.State.ISignedPreKeyStore, global::Org.Signal.Libsignal.Protocol.State.ISessionStore, global::Org.Signal.Libsignal.Protocol.State.IKyberPreKeyStore, global::Org.Signal.Libsignal.Protocol.Groups.State.ISenderKeyStore {
	}
}
