/*
 * Round-trips PackV7Internal through CryptMe and TryDecryptMe for the Net, UART and Cloud
 * protocols. Sent wraps one lift state request with fixed ServerID, Ident and Reply values and
 * encrypts it. A fresh PackV7Internal built only from the Crypted bytes then decrypts it with a
 * key chosen per protocol. The other tests try a wrong key, a flipped bit, a Cloud frame cut
 * short, and a list of candidate keys. They check that a refusal leaves Protocol at Unknown and
 * that a match records both the protocol and the key that worked.
 */
using CyveLor.Cripto;
using CyveLor.Models;
using CyveLor.Packs;
using CyveLor.Packs.Data.Lift;

namespace CyveLor.Tests;

/// <summary>
/// L1: PackV7Internal frames and encrypts for Net, UART and Cloud.
/// </summary>
public class FramingTests
{
    /// <summary>
    /// UnitID 0x123456 and ServerID 0x0A0B0C differ, so the round trip can show the two ids trading
    /// places on the receiving side.
    /// </summary>
    private static PackV7Internal Sent(CriptKey key, DeviceV7.ProtocolType proto)
    {
        var sent = new PackV7Internal(new PackV7LiftGetStateAsk { UnitID = 0x123456, Tags = new[] { LiftMessage.TagType.GlobalLiftState } })
        {
            ServerID = 0x0A0B0C,
            Ident = 7,
            Reply = 3,
        };
        sent.CryptMe(key, proto);
        return sent;
    }

    [Theory]
    [InlineData(DeviceV7.ProtocolType.Net)]
    [InlineData(DeviceV7.ProtocolType.UART)]
    [InlineData(DeviceV7.ProtocolType.Cloud)]
    public void CryptMe_ComesBackFromTryDecryptMe(DeviceV7.ProtocolType proto)
    {
        // Cloud uses the shared DecryptCloudKey, UART a key marked isDefault, and Net an ordinary
        // password key.
        var key = proto switch
        {
            DeviceV7.ProtocolType.Cloud => CriptKey.DecryptCloudKey,
            DeviceV7.ProtocolType.UART => new CriptKey("uart") { isDefault = true },
            _ => new CriptKey("secret"),
        };
        var sent = Sent(key, proto);

        // The receiver starts from the wire bytes alone, so everything it checks comes from
        // decryption and not from the sent object.
        var got = new PackV7Internal(sent.Crypted);
        Assert.True(got.TryDecryptMe(key));

        Assert.Equal(proto, got.Protocol);
        Assert.Equal(sent.v7Pack.Class, got.v7Pack.Class);
        Assert.Equal(sent.v7Pack.pType, got.v7Pack.pType);
        Assert.Equal(sent.v7Pack.Data, got.v7Pack.Data);
        Assert.Equal((7, 3), (got.Ident, got.Reply));
        // The receiver reads the sender's id as UnitID and its own as ServerID.
        Assert.Equal(0x0A0B0Cu, got.v7Pack.UnitID);
        Assert.Equal(0x123456u, got.ServerID);
    }

    [Fact]
    public void TryDecryptMe_RefusesAWrongKeyAndADamagedByte()
    {
        var key = new CriptKey("secret");
        var net = Sent(key, DeviceV7.ProtocolType.Net).Crypted;
        var cloud = Sent(CriptKey.DecryptCloudKey, DeviceV7.ProtocolType.Cloud).Crypted;

        Assert.False(new PackV7Internal(net).TryDecryptMe(new CriptKey("other")));
        foreach (var (frame, frameKey) in new[] { (net, key), (cloud, CriptKey.DecryptCloudKey) })
        {
            var damaged = (byte[])frame.Clone();
            // XOR with 0x40 flips one bit of byte 9, and both the Net frame and the Cloud frame
            // must then be refused with Protocol left at Unknown.
            damaged[9] ^= 0x40;
            var got = new PackV7Internal(damaged);
            Assert.False(got.TryDecryptMe(frameKey));
            Assert.Equal(DeviceV7.ProtocolType.Unknown, got.Protocol);
        }
        // A Cloud frame whose length is not whole IDEA blocks is refused, not thrown on.
        Assert.False(new PackV7Internal(cloud[..^1]).TryDecryptMe(CriptKey.DecryptCloudKey));
    }

    [Fact]
    public void TryDecryptMe_WithDeviceKeys_FallsThroughCloudToTheMatchingNetKey()
    {
        var key = new CriptKey("secret");
        var got = new PackV7Internal(Sent(key, DeviceV7.ProtocolType.Net).Crypted);

        // Given several device keys, decryption succeeds with the matching one, and got.Key must
        // be that very instance, not an equal copy.
        Assert.True(got.TryDecryptMe(new[] { new CriptKey("other"), key }));
        Assert.Equal(DeviceV7.ProtocolType.Net, got.Protocol);
        Assert.Same(key, got.Key);
        // When no key in the list matches, the result is false.
        Assert.False(new PackV7Internal(Sent(key, DeviceV7.ProtocolType.Net).Crypted).TryDecryptMe(new[] { new CriptKey("other") }));
    }
}
