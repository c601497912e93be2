/*
 * Decodes a received reply wrapped from a PackV7. Byte 1 is read as a channel count, and up to
 * eight bytes from index 2 are read as a channel mask; both properties are read-only. A short
 * payload gives a count of 0 and leaves the missing mask bytes as new Union64() created them.
 */
using CyveLor.Packs;
using static CyveLor.Packs.Data.Direct.PackV7TrigInverseSetAns;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7TrigInverseSetAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsTrigInverseInputSet;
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
                // Copying stops at the array end, so a 5-byte payload fills only Byte0 to Byte2.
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

        public PackV7TrigInverseSetAns(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            // X8 pads the mask to at least eight hex digits; a wider UValue prints more digits.
            return $"TrigInverseSetMask {ChannelMask.UValue:X8}";
        }
    }
}
