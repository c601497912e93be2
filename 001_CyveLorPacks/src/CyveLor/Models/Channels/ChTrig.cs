/*
 * Keeps the enable and inversion flags of a trigger segment channel alongside ChannelsV7 data and
 * supports copying, comparing and loading them.
 */
using System;
using System.Data.SqlClient;
using CyveLor.Packs.Data.Direct;
namespace CyveLor.Models.Channels;
/// <summary>
/// Класс каналов Тригерных Сегментов
/// </summary>
public class ChTrig : ChannelsV7
{
    public bool Enabled;

    public bool isInverse;

    /// <inheritdoc />
    public override IBaseObject Instanse => new ChTrig();

    /// <inheritdoc />
    public override void CloneLight(IBaseObject _ch)
    {
        base.CloneLight(_ch);
        if (_ch is not ChTrig chTrig) return;
        isInverse = chTrig.isInverse;
        Enabled = chTrig.Enabled;
    }

    /// <inheritdoc />
    public override bool EqualsByParam(IBaseObject other)
    {
        // Two trigger channels are equal only when both flags and NumTypeWord match; nothing else
        // from the base is compared here.
        return other is ChTrig item
               && isInverse == item.isInverse
               && Enabled == item.Enabled
               && NumTypeWord == item.NumTypeWord;
    }

    /// <inheritdoc />
    public override IBaseObject FromDB(SqlDataReader data)
    {
        // The flags are assigned before base.FromDB runs, and its result is what the caller
        // receives.
        isInverse = Convert.ToBoolean(data["isInverse"]);
        Enabled = Convert.ToBoolean(data["Enabled"]);
        return base.FromDB(data);
    }
}
