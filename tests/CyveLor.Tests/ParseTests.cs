/*
 * Checks that PackV7.Parse maps a class, a type byte and a body to the right subclass for each
 * family: link, voice, and the data kinds NoData, Direct, Callback, Lift and ASUD. It also pins
 * the fallbacks. Requests, empty bodies and unknown commands give the family's base class, and a
 * class with no parser throws NotSupportedException.
 */
using CyveLor.Packs;
using CyveLor.Packs.Data;
using CyveLor.Packs.Data.ASUD;
using CyveLor.Packs.Data.Callback;
using CyveLor.Packs.Data.Direct;
using CyveLor.Packs.Data.Lift;
using CyveLor.Packs.Link;
using CyveLor.Packs.Voice;

namespace CyveLor.Tests;

/// <summary>
/// L2: PackV7.Parse picks the class of each packet family.
/// </summary>
public class ParseTests
{
    [Fact]
    public void Parse_PicksTheClassOfEachFamily()
    {
        Assert.IsType<PackV7ConfLink>(Wire.Parse(PackV7.ClassPackType.Link, 0));
        Assert.IsType<PackV7ICMPLink>(Wire.Parse(PackV7.ClassPackType.Link, 5, 1));
        Assert.IsType<PackV7NoData>(Wire.Data(PackV7Data.TypePackType.NoData));
        // In a data answer the first body byte selects the command; here 0x00 gives the who
        // answer.
        Assert.IsType<PackV7WhoAns>(Wire.Data(PackV7Data.TypePackType.Direct, 0x00));
        Assert.IsType<PackV7CallbacksStateAns>(Wire.Data(PackV7Data.TypePackType.Callback, 0x00));
        Assert.IsType<PackV7LiftGetStateAns>(Wire.Data(PackV7Data.TypePackType.Lift, 0x00));
        Assert.IsType<PackV7CounterGetDataAns>(Wire.Data(PackV7Data.TypePackType.ASUD, 0x03));
        // The voice frame needs its full 97-byte body.
        Assert.IsType<PackV7VoiceFrame_G723_1>(Wire.Parse(PackV7.ClassPackType.Voice, 1, new byte[97]));

        // Requests, empty bodies and types with no case come back as the family's plain class.
        Assert.IsType<PackV7Direct>(Wire.Data(PackV7Data.TypePackType.Direct, 0x80));
        Assert.IsType<PackV7Lift>(Wire.Data(PackV7Data.TypePackType.Lift));
        Assert.IsType<PackV7Data>(Wire.Data(PackV7Data.TypePackType.Video, 0x03));
        Assert.Throws<NotSupportedException>(() => Wire.Parse(PackV7.ClassPackType.SDCard, 0));
    }
}
