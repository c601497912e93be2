/*
 * Builds the ask pack for the CAN ResetCounters command; the constructor writes that command so
 * the pack needs no other setup.
 */
namespace CyveLor.Packs.Data.Direct.CANService;

public class PackV7CANResetAsk : PackV7CANService
{
    public static new readonly PackV7CANService.CANServiceCommandType PackCANCommand = PackV7CANService.CANServiceCommandType.ResetCounters;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7CANService.PackCommandAsk;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7CANResetAsk() : base()
    {
        CANCommand = PackCANCommand;
    }
}
