/*
 * Checks the address and service-id types of the bound Signal protocol library. An address keeps
 * the name and device it was given, and a service id parses from text or binary and turns back
 * into the same string for its kind. Malformed text or bytes throw. An identity key can sign
 * another identity key, and that signature verifies only for the same signer and subject.
 */
using Org.Signal.Libsignal.Protocol;
using Xunit;

namespace Security.Tests.Binding;

public class AddressTests
{
    /// <summary>
    /// One UUID text is used across these tests. Without a prefix it parses as an ACI, and with the
    /// "PNI:" prefix it parses as a PNI.
    /// </summary>
    private const string Uuid = "9d0652a3-dcc3-4d11-975f-74d61598733f";

    [Fact]
    public void An_address_keeps_its_name_and_device()
    {
        var address = new SignalProtocolAddress("alice", 3);
        Assert.Equal(("alice", 3), (address.Name, address.DeviceId));
        // An address built from a service id takes the id's string form as its name, so for an ACI
        // the name is the bare UUID.
        Assert.Equal(Uuid, new SignalProtocolAddress(ServiceId.ParseFromString(Uuid), 1).Name);
    }

    [Fact]
    public void Service_ids_parse_and_round_trip_by_kind()
    {
        var aci = ServiceId.ParseFromString(Uuid);
        var pni = ServiceId.ParseFromString("PNI:" + Uuid);

        Assert.Equal(ServiceId.Kind.Aci, aci.GetKind());
        Assert.Equal(ServiceId.Kind.Pni, pni.GetKind());
        Assert.Equal(Uuid, aci.ToServiceIdString());
        Assert.Equal("PNI:" + Uuid, pni.ToServiceIdString());
        // The ACI binary form is the 16 raw UUID bytes. The PNI binary form is checked only to
        // round-trip, not for its length.
        Assert.Equal(16, aci.ToServiceIdBinary()!.Length);
        Assert.Equal(aci.ToServiceIdString(), ServiceId.ParseFromBinary(aci.ToServiceIdBinary()!).ToServiceIdString());
        Assert.Equal(pni.ToServiceIdString(), ServiceId.ParseFromBinary(pni.ToServiceIdBinary()!).ToServiceIdString());
        Assert.Equal(Uuid, aci.RawUUID!.ToString());
        Assert.NotEqual(0, aci.CompareTo(pni));
    }

    [Fact]
    public void A_malformed_service_id_is_refused()
    {
        Assert.ThrowsAny<Exception>(() => ServiceId.ParseFromString("not-a-uuid"));
        Assert.ThrowsAny<Exception>(() => ServiceId.ParseFromString("XYZ:" + Uuid));
        // Five bytes is shorter than the 16-byte form checked above, so parsing is expected to
        // throw.
        Assert.ThrowsAny<Exception>(() => ServiceId.ParseFromBinary(new byte[5]));
    }

    [Fact]
    public void An_alternate_identity_verifies_only_with_its_signer_and_subject()
    {
        var primary = IdentityKeyPair.Generate();
        var alternate = IdentityKeyPair.Generate();
        var signature = primary.SignAlternateIdentity(alternate.PublicKey);

        Assert.True(primary.PublicKey.VerifyAlternateIdentity(alternate.PublicKey, signature));
        // The signature covers both keys. Swapping in another subject here, or another signer on
        // the next line, makes verification return false rather than throw.
        Assert.False(primary.PublicKey.VerifyAlternateIdentity(IdentityKeyPair.Generate().PublicKey, signature));
        Assert.False(IdentityKeyPair.Generate().PublicKey.VerifyAlternateIdentity(alternate.PublicKey, signature));
        // The fingerprint depends only on the key bytes, so a key rebuilt from its serialized form
        // has the same fingerprint.
        Assert.Equal(primary.PublicKey.Fingerprint, new IdentityKey(primary.PublicKey.Serialize()).Fingerprint);
        Assert.NotEqual(primary.PublicKey.Fingerprint, alternate.PublicKey.Fingerprint);
    }
}
