using CyveLor.Models;
using CyveLor.Packs;
using CyveLor.Packs.Data;
using CyveLor.Packs.Data.Direct;

namespace CyveLor.Tests;

/// <summary>
/// L3: Direct requests and answers.
/// </summary>
public class DirectTests
{
    /// <summary>
    /// Builds a Direct answer from unit 77 and runs it back through Parse, so the body's first byte
    /// picks the subclass. CAN id 0 gives a DeviceV7; any other gives a SubDeviceV7.
    /// </summary>
    private static PackV7 Answer(byte[] body, byte canID = 0) => PackV7.Parse(new PackV7
    {
        Class = PackV7.ClassPackType.Data,
        pType = (byte)PackV7Data.TypePackType.Direct,
        UnitID = 77,
        CanID = canID,
        Data = body,
    });

    /// <summary>
    /// A 34-byte Who answer. Byte 2 is the class, bytes 11-15 the versions, 16-17 the services (low
    /// byte first, so 05 01 gives 0x0105), and 22-23 the state flags (01 02 gives 0x0201).
    /// </summary>
    private static byte[] WhoBody()
    {
        var body = new byte[34];
        body[2] = 0x21;
        (body[25], body[26]) = (0x52, 0x10);
        (body[11], body[12], body[13], body[14], body[15]) = (1, 2, 7, 0, 12);
        (body[16], body[17]) = (0x05, 0x01);
        (body[21], body[22], body[23]) = (4, 0x01, 0x02);
        body[29] = (byte)'T';
        // 172800 seconds is two whole days, written low byte first into bytes 30-33.
        BitConverter.GetBytes(2 * 86400u).CopyTo(body, 30);
        return body;
    }

    [Fact]
    public void WhoAns_DecodesTheDevice_DatedFromTheNtpEpoch()
    {
        var device = Assert.IsType<DeviceV7>(Assert.IsType<PackV7WhoAns>(Answer(WhoBody())).Device);

        Assert.Equal(77u, device.UnitID);
        Assert.Equal((DeviceV7.LBClassType)0x21, device.LBClass);
        Assert.Equal(("01.02", "07.00.12"), (device.DevVer, device.SoftVer));
        Assert.Equal((VirtualDeviceV7.ServicesType)0x0105, device.Services);
        Assert.Equal((VirtualDeviceV7.StateFlagsType)0x0201, device.FlagsSpecialState);
        Assert.Equal(new DateTime(1970, 1, 3, 0, 0, 0, DateTimeKind.Utc), device.SoftDate);
        // The high nibble of byte 25 gives bits 8-11 of the device type, its low nibble the platform.
        var who = (PackV7WhoAns)Answer(WhoBody());
        Assert.Equal((2, 0x510), (who.Bplatform, who.Cdevtype));

        // A sub-device answers with its CAN id; a short answer describes no device.
        Assert.Equal(5, Assert.IsType<SubDeviceV7>(((PackV7WhoAns)Answer(WhoBody(), 5)).Device).CanID);
        // A 22-byte body is too short to describe a device.
        Assert.Null(((PackV7WhoAns)Answer(new byte[22])).Device);
    }

    [Fact]
    public void DirectAnswers_DecodeTheirFields()
    {
        // dTxEth is read low byte first from byte 1, and vRxWiFi from byte 29.
        var statistic = new byte[33];
        statistic[0] = 0x07;
        BitConverter.GetBytes(0x01020304u).CopyTo(statistic, 1);
        BitConverter.GetBytes(99u).CopyTo(statistic, 29);
        var stats = Assert.IsType<PackV7StatisticAns>(Answer(statistic));
        Assert.Equal((0x01020304u, 99u), (stats.dTxEth, stats.vRxWiFi));
        // Cut to 17 bytes, the later counters read as 0 rather than throwing.
        Assert.Equal(0u, ((PackV7StatisticAns)Answer(statistic[..17])).dTxWiFi);

        // One key record of 15 bytes; the number is sent most significant byte first.
        var secure = new byte[17];
        (secure[0], secure[1], secure[3], secure[4], secure[5], secure[6]) = (0x16, 1, 0x01, 9, (byte)PackV7SecureAns.KeyFormatType.EMMarine, 5);
        (secure[12], secure[13], secure[14]) = (0x12, 0x34, 0x56);
        // The key number comes from bytes 12-14, big-endian: 12 34 56 gives 0x123456.
        var key = Assert.Single(Assert.IsType<PackV7SecureAns>(Answer(secure)).Channels);
        Assert.Equal((0x123456L, true, (byte)9, PackV7SecureAns.KeyFormatType.EMMarine), (key.Num.Value, key.isOnReader, key.Iter, key.Type));
        // The text form pads the number to eight bytes.
        Assert.Equal("00 00 00 00 00 12 34 56", key.Num.KeyStrSplit);

        var stubs = Assert.IsType<PackV7StubAns>(Answer(new byte[] { 0x20, 2, 4, 2, 0, 0, 1, 3, 1, 0 })).Channels;
        Assert.Equal(new[] { PackV7StubAns.StubTypeType.Guard, PackV7StubAns.StubTypeType.FireSmoke }, stubs.Select(s => s.Type));
        Assert.Equal(PackV7StubAns.StubStateType.Cut, stubs[1].Norm);

        // Two channels of 4 bytes from byte 6; the first byte of each is not part of the id.
        var voice = new byte[] { 0x14, 0x02, 0x01, 0, 0, 2, 9, 1, 2, 3, 9, 4, 5, 6 };
        // Each id is the last three bytes of its record, low byte first: 1 2 3 gives 0x030201.
        Assert.Equal(new uint[] { 0x030201, 0x060504 }, Assert.IsType<PackV7VoiceAns>(Answer(voice)).Channels);
        // Dropping the final byte loses both channels, not only the second.
        Assert.Empty(((PackV7VoiceAns)Answer(voice[..^1])).Channels);

        // A one-byte body is enough to pick the answer class.
        Assert.IsType<PackV7NtpAns>(Answer(new byte[] { 0x08 }));
        Assert.IsType<PackV7EthernetStateAns>(Answer(new byte[] { 0x04 }));
        Assert.IsType<PackV7OtkAns>(Answer(new byte[] { 0x0A }));
    }

    [Fact]
    public void DirectRequests_LayTheirFields()
    {
        // The CAN id passed in goes on the pack. The body is only the request code.
        var who = new PackV7WhoAsk(5);
        Assert.Equal(new byte[] { 0x80 }, who.Data);
        Assert.Equal((5, PackV7Data.TypePackType.Direct), (who.CanID, who.pType));

        var trig = new PackV7TrigSetAsk { ChannelCount = 12 };
        trig.ChannelMask = new Union64 { UValue = 0x0A05 };
        // Twelve channels send two mask bytes, low byte first: 0x0A05 gives 05 0A.
        Assert.Equal(new byte[] { 0x90, 12, 0x05, 0x0A }, trig.Data);

        Assert.Equal(new byte[] { 0xC1, 1, 7, 7 }, new PackV7VoiceEnableAsk().Data);

        // The output delay goes most significant byte first.
        var output = new PackV7OutputEnableAsk { Delay = 10 };
        Assert.Equal(new byte[] { 0, 0, 0, 10 }, output.Data[2..6]);
    }
}
