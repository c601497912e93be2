/*
 * A Voice-class packet with its type byte exposed as TypePackType. Parse returns a G723_1 frame
 * object for type G723_1 and a plain voice packet for every other type.
 */
using CyveLor.Packs.Link;

namespace CyveLor.Packs.Voice;

public class PackV7Voice : PackV7
{
    public static readonly PackV7.ClassPackType PackClass = ClassPackType.Voice;

    /// <summary>
    /// Hides the base byte field; both views read and write the same stored byte.
    /// </summary>
    public new TypePackType pType
    {
        set => base.pType = (byte)value;
        get => (TypePackType)base.pType;
    }

    public enum TypePackType : int
    {
        NoData = 0,
        G723_1 = 1,
        RALCWI = 2,
        G723_1_PEAK_LEVEL = 3,
        RALCWI_PEAK_LEVEL = 4,
        G723_1_Broadcast = 6
    }

    public PackV7Voice()
    {
        Class = PackClass;
    }

    public PackV7Voice(PackV7 pack) : base(pack)
    {
    }

    internal static PackV7Voice Parse(PackV7 pack)
    {
        if ((TypePackType)pack.pType == TypePackType.G723_1)
            return new PackV7VoiceFrame_G723_1(pack);

        return new PackV7Voice(pack);
    }
}
