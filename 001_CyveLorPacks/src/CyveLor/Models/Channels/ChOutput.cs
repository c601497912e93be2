/*
 * Holds the settings of a controlled output channel (enable flag, inversion, delay and extra
 * value) on top of the shared ChannelsV7 data, and lets them be copied from another channel,
 * compared by parameter and loaded from a database row.
 */
using System;
using System.Data.SqlClient;
using CyveLor.Packs.Data.Direct;

namespace CyveLor.Models.Channels;

/// <summary>
/// Класс управляемого исп. выхода
/// </summary>
public class ChOutput : ChannelsV7
{
    /// <inheritdoc cref="PackV7BitOutputAns.BitOutputState.Enabled"/>
    public bool Enabled;

    /// <inheritdoc cref="PackV7BitOutputAns.BitOutputState.isInverse"/>
    public bool isInverse;

    /// <inheritdoc cref="BitOutputSet.Delay"/>
    public int Delay;

    /// <inheritdoc cref="BitOutputSet.Extra"/>
    public int Extra;

    /// <inheritdoc />
    public override IBaseObject Instanse => new ChOutput();

    /// <inheritdoc />
    public override void CloneLight(IBaseObject _ch)
    {
        base.CloneLight(_ch);
        // When the source is not a ChOutput, only the base part is copied and these four fields
        // keep their current values.
        if (_ch is not ChOutput chOutput) return;
        isInverse = chOutput.isInverse;
        Delay = chOutput.Delay;
        Extra = chOutput.Extra;
        Enabled = chOutput.Enabled;
    }

    /// <inheritdoc />
    public override bool EqualsByParam(IBaseObject other)
    {
        // NumTypeWord is compared alongside the output fields, so two outputs that differ only in
        // it are not equal.
        return other is ChOutput item
               && isInverse == item.isInverse
               && Enabled == item.Enabled
               && NumTypeWord == item.NumTypeWord
               && Delay == item.Delay
               && Extra == item.Extra;
    }

    /// <inheritdoc />
    public override IBaseObject FromDB(SqlDataReader data)
    {
        isInverse = Convert.ToBoolean(data["isInverse"]);
        Enabled = Convert.ToBoolean(data["Enabled"]);
        Delay = Convert.ToInt32(data["Delay"]);
        Extra = Convert.ToInt32(data["Extra"]);
        return base.FromDB(data);
    }
}
