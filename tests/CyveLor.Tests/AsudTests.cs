using CyveLor.Packs.Data;
using CyveLor.Packs.Data.ASUD;

namespace CyveLor.Tests;

/// <summary>
/// L8: ASUD counters, their values and packets.
/// </summary>
public class AsudTests
{
    [Fact]
    public void StartGetDataAsk_LaysTheCounterSettings()
    {
        var ask = new PackV7CounterStartGetDataAsk { CounterParam = new CounterV7 { System = CounterV7.SystemType.TMK100, Login = "42" } };

        Assert.Equal((byte)PackV7ASUD.ASUDPackType.AskStartGetArchData, ask.Data[0]);
        Assert.InRange(ask.IDRequest, 1, 254);
        Assert.Equal(ask.IDRequest, ask.Data[2]);
        Assert.Equal(new byte[] { 32, 0 }, ask.Data[3..5]);
        Assert.Equal("000042"u8.ToArray(), ask.Data[5..11]);
        Assert.Equal(new byte[] { 0x80, 0x25, 0 }, ask.Data[18..21]);
        // The counter table builds from the library's counter kinds; the tree holds none yet.
        Assert.Empty(CounterCollection.Counters);
    }

    [Fact]
    public void GetDataAns_ParsesDataSetsIntoCopiesOfTheTemplate()
    {
        var template = new CounterV7.TVDataV7
        {
            Num = 2,
            Arch = CounterV7.ArchType.Hour,
            Values = new[] { new VirtualValue(VirtualValue.ValueNames.t1, 0f, typeof(float)), new VirtualValue(VirtualValue.ValueNames.t2, 0, typeof(int)) },
        };
        var body = new List<byte> { 0x03, 1, (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'4', (byte)'2', 2, 1, 1, 14, 13, 12, 26 };
        body.AddRange(new byte[] { 0, 17 }.Concat(BitConverter.GetBytes(21.5f)));
        body.AddRange(new byte[] { 0, 18 }.Concat(BitConverter.GetBytes(-7)));
        var ans = Assert.IsType<PackV7CounterGetDataAns>(Wire.Data(PackV7Data.TypePackType.ASUD, body.ToArray()));

        var set = Assert.Single(ans.ParseValues(template));
        Assert.Equal(("000042", PackV7ASUD.AnserType.Done), (ans.Login, ans.Result));
        Assert.Equal(new DateTime(2026, 12, 13, 14, 0, 0), set.CurTime);
        Assert.Equal(new object[] { 21.5f, -7 }, set.Values.Select(v => v.Value));
        Assert.Equal(0f, template.Values[0].Value);

        // A set for another counter number is skipped.
        template.Num = 3;
        Assert.Empty(ans.ParseValues(template));
    }

    [Fact]
    public void VirtualValue_BytesAndTextFollowItsType()
    {
        var value = new VirtualValue(VirtualValue.ValueNames.t1, null, typeof(ushort)) { ValueStr = "513" };
        Assert.Equal(new byte[] { 0x01, 0x02 }, value.ValueBytes);
        value.ValueBytes = new byte[] { 0xFF, 0xFF };
        Assert.Equal((ushort)65535, value.Value);
        Assert.Throws<FormatException>(() => value.ValueStr = "lift");
        // A value built with its name alone is the float zero.
        Assert.Equal(new byte[4], new VirtualValue(VirtualValue.ValueNames.t1).ValueBytes);
    }
}
