/*
 * Holds a key channel whose private key record is copied, compared and loaded from a database row
 * in addition to the ChannelsV7 data.
 */
using System;
using System.Data.SqlClient;
using CyveLor.Packs.Data.Direct;

namespace CyveLor.Models.Channels;

/// <summary>
/// Класс Ключей
/// </summary>
public class ChSecure : ChannelsV7
{
    /// <inheritdoc cref="PackV7SecureAns.Key"/>
    private PackV7SecureAns.SecKey Key = new();

    /// <inheritdoc />
    public override IBaseObject Instanse => new ChSecure();

    /// <inheritdoc />
    public override void CloneLight(IBaseObject _ch)
    {
        base.CloneLight(_ch);
        if (_ch is not ChSecure chSecure) return;
        Key.Clone(chSecure.Key);
    }

    /// <inheritdoc />
    public override bool EqualsByParam(IBaseObject other) => other is ChSecure item && Key.Equals(item.Key);

    /// <inheritdoc />
    public override IBaseObject FromDB(SqlDataReader data)
    {
        // A NULL KeyID leaves the key number untouched, whereas Counter has no such check and must
        // be present in the row.
        if (data["KeyID"] is not DBNull) Key.Num.Value = Convert.ToInt32(data["KeyID"]);
        Key.Iter = Convert.ToByte(data["Counter"]);
        return base.FromDB(data);
    }
}
