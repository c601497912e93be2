/*
 * Represents a smart output channel whose state, delay and extra value sit on top of ChannelsV7
 * data; CloneLight copies them from another channel of the same type, EqualsByParam compares them,
 * and FromDB fills them from a database row before handing over to the base loader.
 */
using System;
using System.Data.SqlClient;
using CyveLor.Packs.Data.Direct;

namespace CyveLor.Models.Channels;
/// <summary>
/// Класс Интеллектуального выхода
/// </summary>
public class ChOutputSmart : ChannelsV7, ICloneable
{
    /// <inheritdoc cref="PackV7OutputSmartAns.LOutState"/>
    public PackV7OutputSmartAns.OutputStateType LOutState;
    
    /// <inheritdoc cref="CyveLor.Sets.Direct.OutputSmartSet.Delay"/>
    public int Delay;
    
    /// <inheritdoc cref="CyveLor.Sets.Direct.OutputSmartSet.Extra"/>
    public int Extra;

    /// <inheritdoc />
    public override IBaseObject Instanse => new ChOutputSmart();

    /// <inheritdoc />
    public override void CloneLight(IBaseObject _ch)
    {
        base.CloneLight(_ch);
        if (_ch is not ChOutputSmart chOutputSmart) return;
        Delay = chOutputSmart.Delay;
        Extra = chOutputSmart.Extra;
        LOutState = chOutputSmart.LOutState;
    }

    /// <inheritdoc />
    public override bool EqualsByParam(IBaseObject other)
    {
        return other is ChOutputSmart item
               && LOutState == item.LOutState
               && NumTypeWord == item.NumTypeWord
               && Delay == item.Delay
               && Extra == item.Extra;
    }

    /// <inheritdoc />
    public override IBaseObject FromDB(SqlDataReader data)
    {
        // The state comes from the LBitState column, read as a byte and cast to the enum; a value
        // outside 0..255 makes Convert.ToByte throw.
        LOutState = (PackV7OutputSmartAns.OutputStateType) Convert.ToByte(data["LBitState"]);
        Delay = Convert.ToInt32(data["Delay"]);
        Extra = Convert.ToInt32(data["Extra"]);
        return base.FromDB(data);
    }
}
