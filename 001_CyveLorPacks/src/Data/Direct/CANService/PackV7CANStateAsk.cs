/*
 * Builds the ask pack for the CAN GetCANState command; the constructor sets that command.
 */
namespace CyveLor.Packs.Data.Direct.CANService;

public class PackV7CANStateAsk : PackV7CANService
{
    public static new readonly PackV7CANService.CANServiceCommandType PackCANCommand = PackV7CANService.CANServiceCommandType.GetCANState;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7CANService.PackCommandAsk;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;

    public PackV7CANStateAsk() : base()
    {
        CANCommand = PackCANCommand;
    }
}
