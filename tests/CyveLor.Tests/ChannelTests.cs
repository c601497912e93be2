using CyveLor.Models;
using CyveLor.Models.Channels;
using CyveLor.Packs.Data.Direct;

namespace CyveLor.Tests;

/// <summary>
/// L12: the channel models copy and compare by their parameters.
/// </summary>
public class ChannelTests
{
    [Fact]
    public void Clone_CopiesTheParameters_IntoANewChannel()
    {
        var output = new ChOutputSmart { NumTypeWord = 0x0105, Delay = 30, Extra = 2, LOutState = (PackV7OutputSmartAns.OutputStateType)1 };
        var copy = Assert.IsType<ChOutputSmart>(((ICloneable)output).Clone());

        Assert.NotSame(output, copy);
        Assert.True(copy.EqualsByParam(output));
        copy.Delay = 31;
        Assert.False(copy.EqualsByParam(output));
        Assert.False(output.EqualsByParam(new ChOutput { NumTypeWord = 0x0105, Delay = 30, Extra = 2 }));
    }

    [Fact]
    public void StubAndSecureChannels_CompareTheirStubAndKey()
    {
        var stub = new ChStub();
        stub.Stub.Type = PackV7StubAns.StubTypeType.Water;
        var stubCopy = new ChStub();
        stubCopy.CloneLight(stub);
        Assert.True(stubCopy.EqualsByParam(stub));
        stubCopy.Stub.Norm = PackV7StubAns.StubStateType.Cut;
        Assert.False(stubCopy.EqualsByParam(stub));

        var secure = (ChSecure)new ChSecure().Clone();
        Assert.True(secure.EqualsByParam(new ChSecure()));
        Assert.False(secure.EqualsByParam(stub));
    }

    [Fact]
    public void CloneLight_FromAnotherKind_CopiesOnlyTheSharedFields()
    {
        var trig = new ChTrig { Enabled = true };
        trig.CloneLight(new ChVoice { NumTypeWord = 7 });
        Assert.Equal((7, true), (trig.NumTypeWord, trig.Enabled));

        var voice = new ChVoice { VolumeHead = 3 };
        Assert.True(((ChVoice)voice.Clone()).EqualsByParam(voice));
        Assert.False(new ChVoice().EqualsByParam(voice));
    }
}
