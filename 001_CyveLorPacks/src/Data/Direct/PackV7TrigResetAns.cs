/*
 * Decodes a received reply from a PackV7. Byte 1 gives a channel count, and up to eight bytes
 * starting at index 2 form a channel mask; neither property can be written. Missing bytes give a
 * count of 0 or leave mask bytes as new Union64() set them.
 */
using CyveLor.Packs;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7TrigResetAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsTrigInputReset;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public byte ChannelCount
        {
            get => Data.Length > 1 ? Data[1] : (byte)0;
        }

        public Union64 ChannelMask
        {
            get
            {
                // Bytes are taken in order from index 2 and copying stops where the payload ends,
                // e.g. 6 bytes fill Byte0 to Byte3.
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
        }

        public PackV7TrigResetAns(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            // X8 gives at least eight hex digits, with more if UValue is wider.
            return $"TrigResetMask {ChannelMask.UValue:X8}";
        }
    }
}
