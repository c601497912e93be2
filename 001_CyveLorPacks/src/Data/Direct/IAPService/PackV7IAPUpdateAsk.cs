/*
 * Builds the ask pack for an IAP UpdatePage request. Num writes the page number at index 2 and
 * first grows Data to three bytes when needed, keeping the first two.
 */
namespace CyveLor.Packs.Data.Direct.IAPService;
//LADIKDS_REQ_UpdateIAPPage       
public class PackV7IAPUpdateAsk : PackV7IAPService
{
    public static new readonly PackV7IAPService.IAPServiceCommandType PackIAPCommand = PackV7IAPService.IAPServiceCommandType.UpdatePage;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7IAPService.PackCommandAsk;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public byte Num
    {
        get
        {
            if (Data.Length <= 2)
                return 0;
            return Data[2];
        }
        set
        {
            // Growing Data keeps bytes 0 and 1, which hold the header, so they survive setting Num
            // on a short pack.
            if (Data.Length <= 2)
            {
                var old0 = Data[0];
                var old1 = Data[1];
                Data = new byte[3];
                Data[0] = old0;
                Data[1] = old1;
            }
            Data[2] = value;
        }
    }

    public PackV7IAPUpdateAsk() : base()
    {
        IAPCommand = PackIAPCommand;
    }
}
