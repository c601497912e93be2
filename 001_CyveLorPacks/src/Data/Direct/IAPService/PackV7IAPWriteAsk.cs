/*
 * Builds the ask pack for an IAP WritePage request carrying one fragment of a page. Layout: index
 * 1 holds the command byte with a flag bit, index 2 the page number, indexes 3 and 4 the offset,
 * and the fragment bytes from index 5. Set Num before Fragment, because resizing Data for a
 * fragment copies the first three bytes.
 */
namespace CyveLor.Packs.Data.Direct.IAPService;
//LADIKDS_REQ_WriteIAPPage        
public class PackV7IAPWriteAsk : PackV7IAPService
{
    public static new readonly PackV7IAPService.IAPServiceCommandType PackIAPCommand = PackV7IAPService.IAPServiceCommandType.WritePage;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7IAPService.PackCommandAsk;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public struct FragmentPageSturct
    {
        public short Offset;
        public byte[]? Buff;
        public bool isLastFrag;
    }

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
    /// <summary>
    /// Bit 0x80 of Data[1] set means more fragments follow; clear means this is the last.
    /// </summary>
    private bool isLastFrag
    {
        get
        {
            if (Data.Length <= 1)
                return false;
            var lastFrag = Data[1] & 0x80;
            return (lastFrag == 0);
        }
        set
        {
            if (Data.Length <= 2)
            {
                var old0 = Data[0];
                var old1 = Data[1];
                Data = new byte[3];
                Data[0] = old0;
                Data[1] = old1;
            }
            // Data[1] is rewritten from IAPCommand, so any other bits in it are replaced, and 0x80
            // is added back only for a fragment that is not the last.
            Data[1] = (byte)IAPCommand;
            if(!value)
                Data[1] |= 0x80;
        }
    }
    public PackV7IAPWriteAsk.FragmentPageSturct Fragment
    {
        get
        {
            PackV7IAPWriteAsk.FragmentPageSturct ret = new PackV7IAPWriteAsk.FragmentPageSturct();
            // At least six bytes, that is one fragment byte, are needed; otherwise the default
            // struct with a null Buff is returned.
            if (Data.Length <= 5)
                return ret;
            Union16 off = new();
            off.Byte0 = Data[3];
            off.Byte1 = Data[4];
            ret.Offset = off.Value;

            ret.isLastFrag = isLastFrag;
            // The fragment runs from index 5 to the end of Data.
            ret.Buff = new byte[Data.Length-5];
            Array.Copy(Data, 5, ret.Buff, 0, Data.Length - 5);
            return ret;
        }
        set
        {
            // A null Buff leaves Data untouched.
            if (value.Buff != null)
            {
                int _BufferSize = value.Buff.Length;
                // Data is resized to exactly 5 plus the fragment length, keeping the first three
                // bytes. Example: a 64-byte fragment gives 69 bytes, with the payload at indexes 5
                // to 68.
                if(Data.Length != 5 + _BufferSize)
                {
                    byte[] new_Data = new byte[5 + _BufferSize];
                    new_Data[0] = Data[0];
                    new_Data[1] = Data[1];
                    new_Data[2] = Data[2];
                    Data = new_Data;
                }
                Union16 off = new Union16();
                off.Value = value.Offset;
                Data[3] = off.Byte0;
                Data[4] = off.Byte1;
                // By this point Data already has at least five bytes, so the isLastFrag setter
                // never shrinks it.
                this.isLastFrag = value.isLastFrag;
                Array.Copy(value.Buff, 0, Data, 5, value.Buff.Length);
            }
        }
    }
    public PackV7IAPWriteAsk() : base()
    {
        IAPCommand = PackIAPCommand;
    }
}
