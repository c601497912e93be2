/*
 * Builds the ask pack for the IAP GetIAPState command; the constructor sets that command.
 */
namespace CyveLor.Packs.Data.Direct.IAPService;
public class PackV7IAPStateAsk : PackV7IAPService
{
    public static new readonly PackV7IAPService.IAPServiceCommandType PackIAPCommand = PackV7IAPService.IAPServiceCommandType.GetIAPState;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7IAPService.PackCommandAsk;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7IAPStateAsk() : base()
    {
        IAPCommand = PackIAPCommand;
    }
}
