/*
 * Decodes the IAP state answer: app and soft versions, page count, current page, and an optional
 * fragment count. ToString shows current page over page count.
 */
namespace CyveLor.Packs.Data.Direct.IAPService;
//LADIKDS_REQ_IAPState            
public class PackV7IAPStateAns : PackV7IAPService
{
    public struct IAPStateStruct
    {
        public byte SoftVer;
        public byte AppVer;
        public byte PageCount;
        public byte PageCur;
        public byte WriteFragsCount;
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equality compares all five fields by value.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is IAPStateStruct)
            {
                var als = (IAPStateStruct)obj;
                return SoftVer == als.SoftVer && AppVer == als.AppVer && PageCount == als.PageCount && PageCur == als.PageCur && WriteFragsCount == als.WriteFragsCount;
            }
            return false;
        }
    }
    public IAPStateStruct IAPState
    {
        get
        {
            IAPStateStruct ret = new IAPStateStruct();
            // A reply without the optional byte at index 6 leaves the fragment count at 1.
            ret.WriteFragsCount = 1;
            // Six bytes are needed for the four fixed fields; a shorter reply gives zeros and 1.
            if (Data.Length < 6)
                return ret;

            int currentindx = 2;

            // On the wire AppVer comes before SoftVer, at indexes 2 and 3, although the struct
            // declares them the other way round.
            ret.AppVer = Data[currentindx++];
            ret.SoftVer = Data[currentindx++];
            ret.PageCount = Data[currentindx++];
            ret.PageCur = Data[currentindx++];
            // Index 6 is read only when Data is at least 7 bytes long.
            if (currentindx < Data.Length)
                ret.WriteFragsCount = Data[currentindx++];

            return ret;
        }
    }
    public static new readonly PackV7IAPService.IAPServiceCommandType PackIAPCommand = PackV7IAPService.IAPServiceCommandType.GetIAPState;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7IAPService.PackCommandAns;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7IAPStateAns(PackV7 pack) : base(pack)
    {
    }

    public override string ToString()
    {
        IAPStateStruct state = IAPState;
        return $"IAPState {state.PageCur}/{state.PageCount}";
    }
}
