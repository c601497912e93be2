/*
 * Builds an outgoing request packet. Byte 1 holds a channel count and up to eight channel-mask
 * bytes follow from byte 2. ChannelCount must be set before ChannelMask, because the mask setter
 * sizes the array from the count. The getters accept short arrays: the count reads as 0, and mask
 * bytes past the end keep the values new Union64() gave them.
 */
using CyveLor.Packs;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7TrigInverseResetAsk : PackV7Direct
    {
        /// <summary>
        /// Only PackCommand differs between these packet classes; PackClass and PackType copy the
        /// PackV7Data and PackV7Direct values.
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskTrigInverseInputReset;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public byte ChannelCount
        {
            // An array holding only byte 0 reads as a count of 0.
            get => Data.Length > 1 ? Data[1] : (byte)0;
            set
            {
                // Grows the array to exactly two bytes and keeps byte 0, so Data must already hold
                // that byte because Data[0] is read here. A longer array is left as is, so any
                // mask bytes already written survive.
                if (Data.Length < 2)
                {
                    byte old = Data[0];
                    Data = new byte[2]; Data[0] = old;
                }
                Data[1] = value;
            }
        }

        public Union64 ChannelMask
        {
            get
            {
                // Bytes are copied in order from index 2 into Byte0..Byte7 and copying stops at
                // the array end. A 4-byte array fills only Byte0 and Byte1.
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
                // 12 gives ceil(1.5) = 2, so len is 4 and only Byte0 and Byte1 are written.
                // ChannelCount 0 gives len 2, and no mask byte is written at all.
                int len = (int)(Math.Ceiling(ChannelCount / 8.0) + 2);
                // The array only grows here. If it is already longer than len, more mask bytes are
                // written, up to its end.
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
        /// Only Command is set here; the count and mask are added later through the two setters.
        /// </summary>
        public PackV7TrigInverseResetAsk()
        {
            Command = PackCommand;
        }
    }
}
