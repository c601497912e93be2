/*
 * Builds an outgoing request packet with a channel count at byte 1 and up to eight channel-mask
 * bytes from byte 2. The mask setter allocates according to ChannelCount, so the count must be set
 * first. Getters read short arrays as a count of 0, and mask bytes past the end keep their new
 * Union64() values.
 */
using CyveLor.Packs;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7TrigResetAsk : PackV7Direct
    {
        /// <summary>
        /// PackClass and PackType copy the base values; PackCommand alone differs.
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskTrigInputReset;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public byte ChannelCount
        {
            // Gives 0 when the array has no byte 1.
            get => Data.Length > 1 ? Data[1] : (byte)0;
            set
            {
                // Grows to two bytes. Byte 0 is taken from Command rather than copied from the old
                // array, so this path does not read Data[0]. A longer array is left alone, so mask
                // bytes survive.
                if (Data.Length < 2)
                {
                    byte old = (byte)this.Command;
                    Data = new byte[2];
                    Data[0] = old;
                }
                Data[1] = value;
            }
        }

        public Union64 ChannelMask
        {
            get
            {
                // Fills Byte0..Byte7 from index 2 onward and stops at the array end. A 2-byte
                // array leaves the whole mask unset.
                Union64 result = new Union64();
                int pos = 2;
                if (pos < Data.Length)
                    result.Byte0 = Data[pos++];
                if (pos < Data.Length)
                    result.Byte1 = Data[pos++];
                if (pos < Data.Length)
                    result.Byte2 = Data[pos++];
                if (pos < Data.Length)
                    result.Byte3 = Data[pos++];
                if (pos < Data.Length)
                    result.Byte4 = Data[pos++];
                if (pos < Data.Length)
                    result.Byte5 = Data[pos++];
                if (pos < Data.Length)
                    result.Byte6 = Data[pos++];
                if (pos < Data.Length)
                    result.Byte7 = Data[pos++];

                return result;
            }
            set
            {
                // Two header bytes plus one byte per started group of eight channels. ChannelCount
                // 8 gives ceil(1.0) = 1 and len 3, so only Byte0 is written. ChannelCount 9 gives
                // len 4 and writes Byte0 and Byte1.
                int len = (int)(Math.Ceiling(ChannelCount / 8.0) + 2);
                // Growth only. An array that is already larger gets extra mask bytes written up to
                // its end.
                if (Data.Length < len)
                {
                    byte[] tmpdata = new byte[len];
                    Data.CopyTo(tmpdata, 0);
                    Data = tmpdata;
                }
                int pos = 2;
                if (pos < Data.Length)
                    Data[pos++] = value.Byte0;
                    if (pos < Data.Length)
                    Data[pos++] = value.Byte1;
                    if (pos < Data.Length)
                    Data[pos++] = value.Byte2;
                    if (pos < Data.Length)
                    Data[pos++] = value.Byte3;
                    if (pos < Data.Length)
                    Data[pos++] = value.Byte4;
                    if (pos < Data.Length)
                    Data[pos++] = value.Byte5;
                    if (pos < Data.Length)
                    Data[pos++] = value.Byte6;
                    if (pos < Data.Length)
                    Data[pos++] = value.Byte7;            }
        }

        /// <summary>
        /// Only Command is assigned; the count and mask are added later by their setters.
        /// </summary>
        public PackV7TrigResetAsk()
        {
            Command = PackCommand;
        }
    }
}
