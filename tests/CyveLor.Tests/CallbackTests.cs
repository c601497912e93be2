using CyveLor.Packs;
using CyveLor.Packs.Data;
using CyveLor.Packs.Data.Callback;
using CyveLor.Packs.Data.Direct;

namespace CyveLor.Tests;

/// <summary>
/// L9: CallbackCollection, CallbackOptions and the callback packets.
/// </summary>
public class CallbackTests
{
    private static CallbackOptions Option(byte output) =>
        new(new PackV7Direct { Data = new byte[] { (byte)PackV7Direct.DirectPackType.AskOutputState, output } }) { LifeTime = TimeSpan.FromMinutes(30) };

    [Fact]
    public void Collection_KeepsOneEntryPerSubscription_AndPacksThemByEight()
    {
        var callbacks = new CallbackCollection();
        for (byte i = 0; i < 10; i++)
            callbacks.Add(Option(i));
        Assert.Equal(-1, callbacks.Add(Option(3)));
        Assert.Equal(10, callbacks.Count);
        Assert.Equal(10, callbacks.FindAllByParam(Option(0)).Length);

        var packs = callbacks.GetPacks(Union32.Parse(0x010203), 5);

        Assert.Equal(new byte[] { 8, 2 }, packs.Select(p => p.Count));
        var last = packs[1];
        Assert.Equal(5, last.CanID);
        Assert.Equal(new byte[] { 0xFF, 0xFF, 30, 180, 3, 0, 0x03, 0x02, 0x01, 4, 3, 2, 0x8C, 8 }, last.Data[2..16]);
        Assert.Equal(new byte[] { 0x8C, 9 }, last.Callback[1].pack.Data);
        Assert.Throws<Exception>(() => new PackV7CallbacksSetAsk { Callback = new[] { Option(1) } });
    }

    [Fact]
    public void CleanCallbacks_DropsExpiredEntries_AndTellsTheirSubscribers()
    {
        var callbacks = new CallbackCollection();
        var expired = Option(1);
        expired.StartTime = DateTime.Now.AddMinutes(-31);
        callbacks.Add(expired);
        callbacks.Add(Option(2));
        var told = new TaskCompletionSource<CallbackOptions>();
        callbacks.OnChange += c => told.TrySetResult(c);

        callbacks.CleanCallbacks();

        Assert.Equal(1, callbacks.Count);
        Assert.True(told.Task.Wait(2000));
        Assert.Same(expired, told.Task.Result);
        Assert.Equal(CallbackOptions.RetType.Del, expired.Ret);
    }

    [Fact]
    public void CallbackAnswers_Decode()
    {
        var state = Assert.IsType<PackV7CallbacksStateAns>(Wire.Data(PackV7Data.TypePackType.Callback, 0x00, 5, 2, 1, 4));
        Assert.Equal((5, 2), (state.AllCount, state.ActiveCount));
        Assert.Equal(new byte[] { 1, 4 }, state.ActiveNums);

        var record = new byte[30];
        (record[0], record[1], record[2], record[3], record[4], record[5], record[6]) = (0x01, 1, 0x01, 7, 10, 12, 3);
        (record[11], record[12], record[13], record[14]) = (4, 3, 1, 0x80);
        var set = Assert.Single(Assert.IsType<PackV7CallbacksSetAns>(Wire.Data(PackV7Data.TypePackType.Callback, record)).Callback);
        Assert.Equal((CallbackOptions.RetType.Done, 7, TimeSpan.FromMinutes(10), TimeSpan.FromSeconds(60), TimeSpan.FromMilliseconds(300)),
            (set.Ret, set.Num, set.LifeTime, set.AutoTime, set.ExecTime));
        Assert.Equal(new byte[] { 0x80 }, set.pack.Data);
        Assert.IsType<PackV7CallbacksDelAns>(Wire.Data(PackV7Data.TypePackType.Callback, 0x03, 0));
    }
}
