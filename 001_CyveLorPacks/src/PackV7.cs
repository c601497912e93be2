/*
 * Base packet model that the Link, Data and Voice packet types derive from: UnitID and CanID
 * addressing, a class byte, a type byte and a payload. Parse turns a generic packet into the
 * class-specific subtype. Clone copies all state, including the OnChangeState subscribers.
 */
using System;
using System.Runtime.CompilerServices;

namespace CyveLor.Packs;

public class PackV7 : ICloneable
{

    public static readonly ClassPackType PackClass = ClassPackType.None;
    public StatePackType State = StatePackType.None;
    public ulong PackID = 0;
    public ClassPackType Class;
    public uint UnitID;
    public byte CanID;
    public byte[] Data = new byte[0];
    public byte pType;

    public enum StatePackType : byte
    {
        None = 0,
        ReSended = 1,
        Sended = 2,
        Confirmed = 3,
        Timeout = 4,
    }

    public enum ClassPackType : byte
    {
        None = 0,
        Link = 3,
        Data = 4,
        Voice = 7,
        SDCard = 8,
        TimeOut = 99,
    }

    public delegate void OnReceivePackDelegate(PackV7 pack);
    public event OnReceivePackDelegate OnChangeState;

    public PackV7()
    {
    }

    public PackV7(PackV7 pack)
    {
        this.Clone(pack);
    }

    public object Clone()
    {
        // The result is always a plain PackV7, even when this is called on a subtype.
        return new PackV7().Clone(this);
    }

    /// <summary>
    /// Data is copied into a new array, so the two packets don't share payload bytes. The event
    /// delegate is assigned, so both notify the same subscribers.
    /// </summary>
    public virtual PackV7 Clone(PackV7 pack)
    {
        this.PackID = pack.PackID;
        this.UnitID = pack.UnitID;
        this.CanID = pack.CanID;
        this.Class = pack.Class;
        this.State = pack.State;
        this.Data = (byte[])pack.Data.Clone();
        this.pType = pack.pType;
        this.OnChangeState = pack.OnChangeState;

        return this;
    }


    public static PackV7 Parse(PackV7 pack)
    {
        switch (pack.Class)
        {
            case ClassPackType.Link:
                return CyveLor.Packs.Link.PackV7Link.Parse(pack);
            case ClassPackType.Data:
                return CyveLor.Packs.Data.PackV7Data.Parse(pack);
            case ClassPackType.Voice:
                return CyveLor.Packs.Voice.PackV7Voice.Parse(pack);
        }

        // None, SDCard, TimeOut and any unlisted class byte end here.
        throw new System.NotSupportedException();
    }

    public void RiseOnPackChange() => this.OnChangeState?.SendAllAsync(this);

    public override string ToString()
    {
        return null;
    }

}
