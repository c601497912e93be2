/*
 * Base class for device channels that carry one number-and-type word. Clone gets a fresh object
 * from the subclass through Instanse and copies parameters into it with CloneLight, which
 * subclasses extend.
 */
using System.Data.SqlClient;

namespace CyveLor.Models;

/// <summary>
/// Базовый класс каналов прибора
/// </summary>
public abstract class ChannelsV7 : IBaseObject, ICloneable
{
    /// <summary>
    /// Номер и тип канала
    /// </summary>
    public ushort NumTypeWord;

    public abstract IBaseObject Instanse { get; }

    public virtual void CloneLight(IBaseObject obj)
    {
        if (obj is ChannelsV7 ch)
            NumTypeWord = ch.NumTypeWord;
    }

    public abstract bool EqualsByParam(IBaseObject other);

    public virtual IBaseObject FromDB(SqlDataReader data)
    {
        // Convert.ToUInt16 throws on a DBNull column or on a value outside 0..65535.
        NumTypeWord = Convert.ToUInt16(data["NumTypeWord"]);
        return this;
    }

    public object Clone()
    {
        var ch = Instanse;
        ch.CloneLight(this);
        return ch;
    }
}
