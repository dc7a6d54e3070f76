// The binding's example: two stores, a session from Bob's bundle, one message each way, a service id.
using System.Text;
using Org.Signal.Libsignal.Protocol;
using Org.Signal.Libsignal.Protocol.Ecc;
using Org.Signal.Libsignal.Protocol.Kem;
using Org.Signal.Libsignal.Protocol.Message;
using Org.Signal.Libsignal.Protocol.State;
using Org.Signal.Libsignal.Protocol.State.Impl;

var aliceAddress = new SignalProtocolAddress("alice", 1);
var bobAddress = new SignalProtocolAddress("bob", 1);
// Registration ids 1 and 2 are given here; the bundle below repeats Bob's 2.
var alice = new InMemorySignalProtocolStore(IdentityKeyPair.Generate(), 1);
var bobIdentity = IdentityKeyPair.Generate();
var bob = new InMemorySignalProtocolStore(bobIdentity, 2);

var preKey = new PreKeyRecord(1, ECKeyPair.Generate());
var signedPair = ECKeyPair.Generate();
// Bob's identity key signs the serialized signed prekey, and likewise the Kyber prekey below, so
// the bundle can be checked against his identity.
var signedPreKey = new SignedPreKeyRecord(1, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), signedPair,
    bobIdentity.PrivateKey.CalculateSignature(signedPair.PublicKey.Serialize()));
var kemPair = KEMKeyPair.Generate(KEMKeyType.Kyber1024);
var kyberPreKey = new KyberPreKeyRecord(1, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), kemPair,
    bobIdentity.PrivateKey.CalculateSignature(kemPair.PublicKey.Serialize()));
// Bob stores each prekey under the id the bundle names, so his store can find them when Alice's
// first message arrives.
bob.StorePreKey(preKey.Id, preKey);
bob.StoreSignedPreKey(signedPreKey.Id, signedPreKey);
bob.StoreKyberPreKey(kyberPreKey.Id, kyberPreKey);

var bundle = new PreKeyBundle(2, 1, preKey.Id, preKey.KeyPair.PublicKey, signedPreKey.Id, signedPair.PublicKey,
    signedPreKey.GetSignature(), bobIdentity.PublicKey, kyberPreKey.Id, kemPair.PublicKey, kyberPreKey.GetSignature());
// Alice's store gains a session with bob device 1 before anything is sent; the bundle's device id
// 1 matches bobAddress.
new SessionBuilder(alice, bobAddress).Process(bundle, UsePqRatchet.Yes);

var toBob = new SessionCipher(alice, bobAddress).Encrypt(Encoding.UTF8.GetBytes("Hello Bob"))!;
// Alice has received nothing yet, so her message is rebuilt as a PreKeySignalMessage, and
// decrypting it sets up Bob's session.
var atBob = new SessionCipher(bob, aliceAddress).Decrypt(new PreKeySignalMessage(toBob.Serialize()), UsePqRatchet.Yes);
Console.WriteLine($"bob read: {Encoding.UTF8.GetString(atBob)}");

var toAlice = new SessionCipher(bob, aliceAddress).Encrypt(Encoding.UTF8.GetBytes("Hello Alice"))!;
// Bob's reply is an ordinary SignalMessage because both sides now hold a session.
var atAlice = new SessionCipher(alice, bobAddress).Decrypt(new SignalMessage(toAlice.Serialize()));
Console.WriteLine($"alice read: {Encoding.UTF8.GetString(atAlice)}");

var serviceId = ServiceId.ParseFromString("PNI:" + Guid.NewGuid());
Console.WriteLine($"service id: {serviceId.ToServiceIdString()} ({serviceId.GetKind()})");
