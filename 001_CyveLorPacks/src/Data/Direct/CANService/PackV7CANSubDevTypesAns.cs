/*
 * Reads the sub-device type answer as a 256-byte table from index 2, indexed by address, and
 * returns the non-empty entries as an address-to-class dictionary. ToString prints the count and
 * each class with its two-digit address.
 */
using CyveLor.Models;
using CyveLor;
using System.Text;

namespace CyveLor.Packs.Data.Direct.CANService;
public class PackV7CANSubDevTypesAns : PackV7CANService
{
    //LADIKDS_REQ_CANSubDevType
    public Dictionary<byte, VirtualDeviceV7.SubDevClassType> Channels
    {
        get
        {
            Dictionary<byte, VirtualDeviceV7.SubDevClassType> channelsnum = new Dictionary<byte, VirtualDeviceV7.SubDevClassType>();
            // Index 2 is skipped since address 0 is the device itself; the key is the index minus
            // 2. Bytes after the table are not read.
            if (Data.Length >= 2 + 256)
                for (int curchan = 3; curchan < 2 + 256; curchan++)
                {
                    // A value of 0xff marks an empty address and is left out. Keys run from 1 to
                    // 255 and are unique, so Add never meets a duplicate.
                    if (Data[curchan] == 0xff)
                        continue;
                    channelsnum.Add((byte)(curchan - 2), (VirtualDeviceV7.SubDevClassType)Data[curchan]);
                }
            return channelsnum;
        }
    }
    public static new readonly PackV7CANService.CANServiceCommandType PackCANCommand = PackV7CANService.CANServiceCommandType.GetSubDevType;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7CANService.PackCommandAns;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7CANSubDevTypesAns(PackV7 pack) : base(pack)
    {
    }

    public override string ToString()
    {
        StringBuilder ret = new StringBuilder();

        Dictionary<byte, VirtualDeviceV7.SubDevClassType> channels = Channels;
        ret.Append($"SubDevsType #{channels.Count}: ");
        foreach (var chan in channels)
            ret.Append($"{chan.Value}({chan.Key.ToString("D2")}), ");

        return ret.ToString();
    }
}
