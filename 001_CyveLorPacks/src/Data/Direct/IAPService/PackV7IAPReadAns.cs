/*
 * Decodes the answer to an IAP ReadPage request: Num is the page number byte at index 2, and
 * PageState unpacks the page descriptor that follows it. Description codes outside the known set
 * are folded into Error. ToString combines the decoded name and state with the base Error value.
 */
namespace CyveLor.Packs.Data.Direct.IAPService;

//LADIKDS_REQ_ReadIAPPage         
public class PackV7IAPReadAns : PackV7IAPService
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
        /// <summary>
        /// Equality compares all seven fields by value, Name included.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object? obj)
        {
            if (obj is PageStateStruct)
            {
                var als = (PageStateStruct)obj;
                return als.Description == Description && als.isActive == isActive && als.Lenght == Lenght && als.App == App && als.Soft == Soft && als.UnitType == UnitType && als.Name == Name;
            }
            return false;
        }
    }
    public PageStateStruct PageState
    {
        get
        {
            PageStateStruct ret = new PageStateStruct();
            // An error reply or a payload shorter than the 19 bytes read below gives an
            // all-default struct with Name null.
            if (Data.Length < 19 || isError)
                return ret;

            int currentindx = 3;
            Union32 len = new Union32();

            // Read order from index 3: description, active flag, length low bytes, App, Soft,
            // length third byte, UnitType, then the name.
            ret.Description = (PageDesription)Data[currentindx++];
            // Any byte other than Ok, Load or Clear becomes Error, so Description only ever holds
            // a declared value.
            if ((ret.Description != PageDesription.Ok) && (ret.Description != PageDesription.Load) && (ret.Description != PageDesription.Clear))
                ret.Description = PageDesription.Error;
            // Only 0x55 counts as active; any other byte reads as inactive.
            ret.isActive = Data[currentindx++] == 0x55;
            // The length is split on the wire: Byte0 and Byte1 come from indexes 5 and 6, and
            // Byte2 comes from index 9, after App and Soft.
            len.Byte0 = Data[currentindx++];
            len.Byte1 = Data[currentindx++];
            ret.App = Data[currentindx++];
            ret.Soft = Data[currentindx++];
            len.Byte2 = Data[currentindx++];
            ret.Lenght = len.Value;

            ret.UnitType = Data[currentindx++];
            // The name takes 8 bytes from index 11 in the platform default encoding.
            ret.Name = System.Text.Encoding.Default.GetString(Data, currentindx, 8); //8

            return ret;
        }
    }
    public byte Num
    {
        get
        {
            // A reply with only the two header bytes has no page number, so 0 is returned.
            if (Data.Length <= 2)
                return 0;
            return Data[2];
        }
    }
    public static new readonly PackV7IAPService.IAPServiceCommandType PackIAPCommand = PackV7IAPService.IAPServiceCommandType.ReadPage;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7IAPService.PackCommandAns;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7IAPReadAns(PackV7 pack) : base(pack)
    {
    }

    public override string ToString()
    {
        PageStateStruct state = PageState;
        return $"PageState {state.Name}, {state.Description}({state.isActive}) = {Error}";
    }
}
