/*
 * Wraps a stub description made of a type plus trigger, normal and inverted states on top of
 * ChannelsV7 data, and copies, compares and loads it through the overrides below.
 */
using System;
using System.Data.SqlClient;
using CyveLor.Packs.Data.Direct;

namespace CyveLor.Models.Channels;

/// <summary>
/// Класс Стаба
/// </summary>
public class ChStub : ChannelsV7
{
    /// <inheritdoc cref="PackV7StubAns.StubStuct"/>
    public PackV7StubAns.StubStuct Stub = new();

    /// <inheritdoc />
    public override IBaseObject Instanse => new ChStub();

    /// <inheritdoc />
    public override void CloneLight(IBaseObject _ch)
    {
        base.CloneLight(_ch);
        if (_ch is not ChStub chStub) return;
        Stub.Clone(chStub.Stub);
    }

    /// <inheritdoc />
    public override bool EqualsByParam(IBaseObject other) => other is ChStub item && Stub.Equals(item.Stub);

    /// <inheritdoc />
    public override IBaseObject FromDB(SqlDataReader data)
    {
        // Each column is narrowed to a byte before the enum cast, so a value outside 0..255 throws
        // an OverflowException instead of producing an enum value.
        Stub.Type = (PackV7StubAns.StubTypeType) Convert.ToByte(data["StubType"]);
        Stub.Trig = (PackV7StubAns.StubStateType) Convert.ToByte(data["Trig"]);
        Stub.Norm = (PackV7StubAns.StubStateType) Convert.ToByte(data["Norm"]);
        Stub.Invert = (PackV7StubAns.StubStateType) Convert.ToByte(data["Invert"]);
        return base.FromDB(data);
    }
}
