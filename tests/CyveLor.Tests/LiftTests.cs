/*
 * Checks the byte layout of lift requests and the decoding of lift answers. Requests are built as
 * objects and compared with their Data. Answers come from Wire.Data, which passes raw bytes of the
 * Lift data type through PackV7.Parse; the test then asserts which answer class returns and what
 * its fields hold. GlobalLiftState is one encoded message reused inside the state answer body, and
 * LiftMessage.Parse is also called on its own for short, unknown and cabin panel messages.
 */
using CyveLor.Packs.Data;
using CyveLor.Packs.Data.Lift;
using CyveLor.Packs.Data.Lift.Messages;

namespace CyveLor.Tests;

/// <summary>
/// L7: the lift state request and its messages, lift and unit commands.
/// </summary>
public class LiftTests
{
    /// <summary>
    /// A single global lift state message, which the test expects to read as 3 levels underground,
    /// 9 in total, level 4 current, door opening, moving up, and class 0x1234.
    /// </summary>
    private static readonly byte[] GlobalLiftState =
    {
        17, 0x01, 0x83, 9, 4, (byte)MsgGlobalLiftState.DoorStateType.Opening, 0xFF, (byte)MsgGlobalLiftState.MoveStateType.Up,
        0, 2, (byte)MsgGlobalLiftState.LiftWorkType.Revision, 0, 0x34, 0x12, 1, 2, 3,
    };

    [Fact]
    public void LiftGetState_RequestsTags_AndTheAnswerDecodesItsMessages()
    {
        var ask = new PackV7LiftGetStateAsk { Tags = new[] { LiftMessage.TagType.GlobalLiftState, LiftMessage.TagType.TimeStamp } };
        // Two tags give a three-byte request body, and Tags reads back the same two tags in order.
        Assert.Equal(new byte[] { 0x80, 0x01, 0x06 }, ask.Data);
        Assert.Equal(new[] { LiftMessage.TagType.GlobalLiftState, LiftMessage.TagType.TimeStamp }, ask.Tags);

        // The body is a leading zero byte, then the global state message, then a timestamp
        // message, so messages[0] and messages[1] have known types.
        var body = new byte[] { 0x00 }.Concat(GlobalLiftState).Concat(new byte[] { 8, 0x06, 0x10, 0, 0, 0, 0, 3, 0 }).ToArray();
        // PackV7.Parse picks PackV7LiftGetStateAns for this Lift body.
        var messages = Assert.IsType<PackV7LiftGetStateAns>(Wire.Data(PackV7Data.TypePackType.Lift, body)).LiftStateMessages;

        var lift = Assert.IsType<MsgGlobalLiftState>(messages[0]);
        Assert.Equal((true, 3, 9, 4), (lift.isLevelGround, lift.LevelUnderGround, lift.LevelTotal, lift.LevelCur));
        Assert.Equal((MsgGlobalLiftState.DoorStateType.Opening, MsgGlobalLiftState.MoveStateType.Up), (lift.DoorState1, lift.MoveState));
        // Class is an enum, so it is cast to int to compare with 0x1234.
        Assert.Equal(0x1234, (int)lift.Class);
        Assert.Equal(16u, Assert.IsType<MsgTimeStamp>(messages[1]).TimeStamp);

        // A message that ends the body is read too; a short or unknown message comes back untyped.
        Assert.Equal(2, ((PackV7LiftGetStateAns)Wire.Data(PackV7Data.TypePackType.Lift, body[..^1])).LiftStateMessages.Length);
        Assert.Equal(LiftMessage.TagType.None, LiftMessage.Parse(new byte[] { 3, 0x01, 0 }).Tag);
        // Bit 7 of the cabin panel's test word is power from its battery, bit 3 a bad battery.
        var panel = Assert.IsType<MsgCabinPUState>(LiftMessage.Parse(new byte[] { 10, (byte)LiftMessage.TagType.CabinPUState, 0, 0, 0, 0, 0x80, 0, 0, 0 }));
        Assert.Equal(MsgCabinPUState.PUTestFlagType.isPowerByBattary, panel.PUTestFlag);
        Assert.Equal(LiftMessage.TagType.None, LiftMessage.Parse(new byte[] { 3, 0x42, 0 }).Tag);
    }

    [Fact]
    public void WorkMode_AbbreviationIsItsDescription()
    {
        // The abbreviation is the member's description text; a value with no member falls back to
        // its number as a string, as 99 shows.
        Assert.Equal("INS", MsgGlobalLiftState.GetAbbreviationOfLiftWorkType(MsgGlobalLiftState.LiftWorkType.Revision));
        Assert.Equal("Lift off", MsgGlobalLiftState.GetAbbreviationOfLiftWorkType(MsgGlobalLiftState.LiftWorkType.RemoteOff));
        Assert.Equal("99", MsgGlobalLiftState.GetAbbreviationOfLiftWorkType((MsgGlobalLiftState.LiftWorkType)99));
        // GetNameOfEnum is the display-name extension; for Opening it gives the member name.
        Assert.Equal("Opening", MsgGlobalLiftState.DoorStateType.Opening.GetNameOfEnum());
    }

    [Fact]
    public void LiftAndUnitCommands_RequestsAndAnswers()
    {
        // Each command request is checked byte for byte against its Data.
        var lift = new PackV7LiftCommandAsk { LiftCommand = PackV7LiftCommandAsk.LiftCommandType.GetInfo, LiftCommandParam = 2 };
        Assert.Equal(new byte[] { 0x82, 0xFD, 2 }, lift.Data);
        var unit = new PackV7UnitCommandsAsk { UnitCommand = PackV7UnitCommandsAsk.UnitCommandType.StateReset };
        Assert.Equal(new byte[] { 0x81, 1, 0x55 }, unit.Data);

        // A unit command answer that is read as Executed, followed by a two-entry command list.
        var done = Assert.IsType<PackV7UnitCommandsAns>(Wire.Data(PackV7Data.TypePackType.Lift, 0x01, 0xFF, 0, 0, 0xF0, 0xF1));
        Assert.Equal(PackV7UnitCommandsAns.ResultType.Executed, done.Result);
        Assert.Equal(new[] { PackV7LiftCommandAsk.LiftCommandType.LBCommandStart, PackV7LiftCommandAsk.LiftCommandType.LBCommandResetState }, done.CommandList);
        // Cut to two bytes, the body gives ParrameterError rather than an exception.
        Assert.Equal(PackV7UnitCommandsAns.ResultType.ParrameterError, ((PackV7UnitCommandsAns)Wire.Data(PackV7Data.TypePackType.Lift, 0x01, 0xFF)).Result);

        // The lift command answer names the unit command it replies to and a result; this one
        // gives StateReset with NoConnection.
        var answer = Assert.IsType<PackV7LiftCommandAns>(Wire.Data(PackV7Data.TypePackType.Lift, 0x02, 1, 0, 3));
        Assert.Equal((PackV7UnitCommandsAsk.UnitCommandType.StateReset, PackV7UnitCommandsAns.ResultType.NoConnection), (answer.UnitCommand, answer.Result));
    }
}
