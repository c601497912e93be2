/*
 * Builds the ask pack for the CAN GetSubDevState command; the constructor sets that command.
 */
namespace CyveLor.Packs.Data.Direct.CANService;
public class PackV7CANSubDevStateAsk : PackV7CANService
{
    public static new readonly PackV7CANService.CANServiceCommandType PackCANCommand = PackV7CANService.CANServiceCommandType.GetSubDevState;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7CANService.PackCommandAsk;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7CANSubDevStateAsk() : base()
    {
        CANCommand = PackCANCommand;
    }
}
