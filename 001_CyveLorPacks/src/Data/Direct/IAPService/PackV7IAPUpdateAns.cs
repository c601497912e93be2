/*
 * Reads the answer to an IAP UpdatePage request. Num is the page number at index 2, or 0 when the
 * reply is shorter, and ToString pairs it with the base Error value.
 */
namespace CyveLor.Packs.Data.Direct.IAPService;

//LADIKDS_REQ_UpdateIAPPage       
public class PackV7IAPUpdateAns : PackV7IAPService
{
    public byte Num
    {
        get
        {
            if (Data.Length <= 2)
                return 0;
            return Data[2];
        }
    }
    public static new readonly PackV7IAPService.IAPServiceCommandType PackIAPCommand = PackV7IAPService.IAPServiceCommandType.UpdatePage;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7IAPService.PackCommandAns;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7IAPUpdateAns(PackV7 pack) : base(pack)
    {
    }

    public override string ToString()
    {
        return $"PageUpdate {Num} = {Error}";
    }
}
