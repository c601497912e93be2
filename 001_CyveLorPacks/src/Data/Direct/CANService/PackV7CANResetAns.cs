/*
 * Wraps an existing PackV7 as the answer to the CAN ResetCounters command. Its hiding static
 * fields name the command, direction, class and type, and ToString returns a fixed text.
 */
namespace CyveLor.Packs.Data.Direct.CANService;
//LADIKDS_REQ_CANStateReset       
public class PackV7CANResetAns : PackV7CANService
{
    public static new readonly PackV7CANService.CANServiceCommandType PackCANCommand = PackV7CANService.CANServiceCommandType.ResetCounters;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7CANService.PackCommandAns;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7CANResetAns(PackV7 pack) : base(pack)
    {
    }

    public override string ToString()
    {
        return $"CAN reseted";
    }
}
