/*
 * Builds the ask pack for an IAP ReadPage request. Num reads or writes the page number at index 2
 * of Data, after the two leading bytes.
 */
namespace CyveLor.Packs.Data.Direct.IAPService;
//LADIKDS_REQ_ReadIAPPage         
public class PackV7IAPReadAsk : PackV7IAPService
{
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
            // When Data has two bytes or fewer it is replaced by a 3-byte array that keeps the
            // first two bytes, so index 2 can be written.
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

    public PackV7IAPReadAsk() : base()
    {
        IAPCommand = PackIAPCommand;
    }

    public static new readonly PackV7IAPService.IAPServiceCommandType PackIAPCommand = PackV7IAPService.IAPServiceCommandType.ReadPage;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7IAPService.PackCommandAsk;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;
}
