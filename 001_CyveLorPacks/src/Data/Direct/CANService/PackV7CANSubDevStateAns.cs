/*
 * Reads the sub-device state answer as three 32-byte bit masks placed one after another from index
 * 2: online, reset and double. Each mask is all zero when Data is too short to hold it.
 * OnlineCount counts the set bits of the online mask.
 */
namespace CyveLor.Packs.Data.Direct.CANService;
public class PackV7CANSubDevStateAns : PackV7CANService
{
    //LADIKDS_REQ_CANSubDevState
    public byte[] OnlineMask
    {
        get
        {
            byte[] ret = new byte[32];
            // The online mask needs 34 bytes and is read from index 2; the reset mask from index
            // 34 needs 66 bytes; the double mask from index 66 needs 98.
            if (Data.Length >= 2 + ret.Length)
                Array.Copy(Data, 2 + (0 * ret.Length), ret, 0, ret.Length);
            ret[0] &= unchecked((byte)~0x01);//Сам себя не показываем никогда
            return ret;
        }
    }
    public byte OnlineCount
    {
        get
        {
            byte ret = 0;
            byte[] mask = OnlineMask;
            // Checks all 256 bits. Bit 0 is always cleared by OnlineMask, so the count is at most
            // 255 and fits in a byte.
            for (int curchan = 0; curchan < mask.Length * 8; curchan++)
                if(TypeHelper.isSetBitInArray(mask, (byte)curchan))
                    ret++;
            return ret;
        }
    }
    public byte[] ResetMask
    {
        get
        {
            byte[] ret = new byte[32];
            if (Data.Length >= 2 + (2 * ret.Length))
                Array.Copy(Data, 2 + (1 * ret.Length), ret, 0, ret.Length);
            ret[0] &= unchecked((byte)~0x01);//Сам себя не показываем никогда
            return ret;
        }
    }
    public byte[] DoubleMask
    {
        get
        {
            byte[] ret = new byte[32];
            if (Data.Length >= 2 + (3 * ret.Length))
                Array.Copy(Data, 2 + (2 * ret.Length), ret, 0, ret.Length);
            // Unlike the other two masks, bit 0 is left as received.
            return ret;
        }
    }
    public static new readonly PackV7CANService.CANServiceCommandType PackCANCommand = PackV7CANService.CANServiceCommandType.GetSubDevState;
    public static new readonly PackV7Direct.DirectPackType PackCommand = PackV7CANService.PackCommandAns;

    public static new readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
    public static new readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;

    public PackV7CANSubDevStateAns(PackV7 pack) : base(pack)
    {
    }

    public override string ToString()
    {
        // Online and reset masks are shown in hex, the double mask in decimal.
        return $"SubDevsState :{StringHelper.GetHEXStringWithSpace(OnlineMask)}; {StringHelper.GetHEXStringWithSpace(ResetMask)}; {StringHelper.GetDECStringWithSpace(DoubleMask)};";
    }
}
