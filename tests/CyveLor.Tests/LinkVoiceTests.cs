/*
 * Checks link packets and the G.723.1 voice frame in both directions. Objects built in code are
 * compared on Class, pType and Data. Raw bytes go through Wire.Parse to show which class
 * PackV7.Parse returns and what it reads. The voice frame carries a button byte after its 96
 * samples, which the test sets and reads back.
 */
using CyveLor.Packs;
using CyveLor.Packs.Data.Direct;
using CyveLor.Packs.Link;
using CyveLor.Packs.Voice;

namespace CyveLor.Tests;

/// <summary>
/// L10: link packets and voice frames.
/// </summary>
public class LinkVoiceTests
{
    [Fact]
    public void LinkPackets_LayAndReadTheirFields()
    {
        var conf = new PackV7ConfLink();
        Assert.Equal((PackV7.ClassPackType.Link, PackV7Link.TypePackType.ConfLink), (conf.Class, conf.pType));
        // The ConfLink body is NetTimeStamp in whole seconds, as BitConverter lays out an int.
        Assert.Equal(BitConverter.GetBytes((int)PackV7NtpAns.NetTimeStamp.TotalSeconds), conf.Data);

        // A leading zero comes first, then the low three bytes of 0x0A0B0C0D, lowest first.
        Assert.Equal(new byte[] { 0, 0x0D, 0x0C, 0x0B }, new PackV7CloseLink(0x0A0B0C0D).Data);

        // ActiveWaysCount is 2, so two ways are read: hop 2 at address 1 and hop 3 at address
        // 0xFFFF.
        var anonse = Assert.IsType<PackV7AnonseLink>(Wire.Parse(PackV7.ClassPackType.Link, 7, 2, 1, 0, 0, 0, 3, 0xFF, 0xFF, 0, 0, 9));
        Assert.Equal(2, anonse.ActiveWaysCount);
        Assert.Equal(new[] { (2, 1u), (3, 0xFFFFu) }, anonse.ActiveWays.Select(w => ((int)w.HOP, w.Addr.UValue)));

        Assert.Equal(PackV7ICMPLink.ICMPErrorType.NewWay, Assert.IsType<PackV7ICMPLink>(Wire.Parse(PackV7.ClassPackType.Link, 5, 3)).Error);
        // An ICMP packet with no body reads as ErrorPackFormat instead of throwing.
        Assert.Equal(PackV7ICMPLink.ICMPErrorType.ErrorPackFormat, ((PackV7ICMPLink)Wire.Parse(PackV7.ClassPackType.Link, 5)).Error);
    }

    [Fact]
    public void VoiceFrame_CarriesTheButtonAfterItsSamples()
    {
        // 96 sample bytes become a 97-byte body, and a frame built this way starts with the button
        // pushed.
        var frame = new PackV7VoiceFrame_G723_1(new byte[96]);
        Assert.Equal((PackV7.ClassPackType.Voice, PackV7Voice.TypePackType.G723_1, 97), (frame.Class, frame.pType, frame.Data.Length));
        Assert.True(frame.isButtonPush);

        var parsed = Assert.IsType<PackV7VoiceFrame_G723_1>(Wire.Parse(PackV7.ClassPackType.Voice, 1, frame.Data));
        // Clearing isButtonPush writes BUTTON_UP into byte 96, just after the samples.
        parsed.isButtonPush = false;
        Assert.Equal(PackV7VoiceFrame_G723_1.BUTTON_UP, parsed.Data[96]);
        // A parsed body of only 96 bytes has no button byte, so it reports the button as not
        // pushed.
        Assert.False(((PackV7VoiceFrame_G723_1)Wire.Parse(PackV7.ClassPackType.Voice, 1, new byte[96])).isButtonPush);
        // Fewer than 96 sample bytes throw a plain Exception.
        Assert.Throws<Exception>(() => new PackV7VoiceFrame_G723_1(new byte[95]));
    }
}
