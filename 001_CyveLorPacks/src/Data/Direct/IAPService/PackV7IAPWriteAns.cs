/*
 * Reads the answer to an IAP WritePage request: the page number at index 2 and a signed 16-bit
 * fragment offset at indexes 3 and 4. Each value is 0 when Data is too short to hold it. ToString
 * shows both with the base Error value.
 */
namespace CyveLor.Packs.Data.Direct.IAPService;

//LADIKDS_REQ_WriteIAPPage        
public class PackV7IAPWriteAns : PackV7IAPService
{
    public enum PageDesription : int
    {
        Error = 0x00,
        Ok = 0xaa,
        Load = 0xbb,
        Clear = 0x55,
    }

    public struct PageStateStruct
    {
        public PageDesription Description;
        public bool isActive;
        public int Lenght;
        public byte App;
        public byte Soft;
        public byte UnitType;
        public string Name;
    }
    public byte Num {

        get {
            if (Data.Length <= 2)
                return 0;
            return Data[2];
        }
    }
    public short Offset
    {
        get
        {
            Union16 ret = new Union16();
            // Five bytes are needed, since the offset is taken from indexes 3 and 4.
            if (Data.Length <= 4)
                return 0;
            ret.Byte0 = Data[3];
            ret.Byte1 = Data[4];
            return ret.Value;
        }
    }
    public static new readonly PackV7IAPService.IAPServiceCommandType PackIAPCommand = PackV7IAPService.IAPServiceCommandType.WritePage;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7IAPService.PackCommandAns;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7IAPWriteAns(PackV7 pack) : base(pack)
    {
    }
    public override string ToString()
    {
        return $"PageWrite {Num}, {Offset} = {Error}";
    }
}
