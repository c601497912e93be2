/*
 * A Link-class announce packet whose Data is read as a run of 5-byte route records, each a hop
 * byte followed by a 4-byte address.
 */
using System.Collections.Generic;

namespace CyveLor.Packs.Link;

public class PackV7AnonseLink : PackV7Link
{
    public static new readonly PackV7.ClassPackType PackClass = PackV7Link.PackClass;
    public static new readonly TypePackType PackType = TypePackType.Anonse;

    public int ActiveWaysCount => Data.Length / 5;
    public struct ActiveWayStruct
    {
        public byte HOP;
        public Union32 Addr;
    }

    public ActiveWayStruct[] ActiveWays
    {
        get
        {
            List<ActiveWayStruct> aw = new List<ActiveWayStruct>();
            // Records are read in order as HOP, then Addr Byte0..Byte3, and a remainder under 5
            // bytes is dropped. For example, 12 data bytes give 2 records, matching
            // ActiveWaysCount. Each read builds a new array.
            var c = 0;
            while ((c + 5) <= Data.Length)
            {
                aw.Add(new ActiveWayStruct()
                {
                    HOP = Data[c++],
                    Addr = new Union32() { Byte0 = Data[c++], Byte1 = Data[c++], Byte2 = Data[c++], Byte3 = Data[c++] }
                });
            }
            return aw.ToArray();
        }
    }

    public PackV7AnonseLink()
    {
        pType = PackType;
    }

    public PackV7AnonseLink(PackV7 pack) : base(pack) { }

    public override string ToString()
    {
        return "AnonseLink";
    }
}
