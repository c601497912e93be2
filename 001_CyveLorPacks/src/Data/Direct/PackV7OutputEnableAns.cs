/*
 * Read-only view of an output-enable reply: byte 1 carries a channel count, and the channel mask
 * starts right at byte 2, with no delay or extra words in between.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на включения выхода с задержкой. Выдается подтверждение
    /// </summary>
    public class PackV7OutputEnableAns : PackV7Direct
    {
        /// <summary>
        /// Количество включаемых выходов
        /// </summary>
        public byte ChannelCount
        {
            get => Data.Length <= 1 ? (byte)0 : Data[1];
        }
        public Union64 ChannelMask
        {
            get
            {
                Union64 un = new Union64();
                // The mask starts at offset 2, not 10 as in the enable request. Up to eight bytes
                // are taken, and missing trailing bytes stay zero; for example, a 4-byte payload
                // fills only Byte0 and Byte1.
                int i = 2;
                if (i < Data.Length)
                    un.Byte0 = Data[i++];
                if (i < Data.Length)
                    un.Byte1 = Data[i++];
                if (i < Data.Length)
                    un.Byte2 = Data[i++];
                if (i < Data.Length)
                    un.Byte3 = Data[i++];
                if (i < Data.Length)
                    un.Byte4 = Data[i++];
                if (i < Data.Length)
                    un.Byte5 = Data[i++];
                if (i < Data.Length)
                    un.Byte6 = Data[i++];
                if (i < Data.Length)
                    un.Byte7 = Data[i++];
                return un;
            }
        }
        public override string ToString()
        {
            // X8 pads to at least eight hex digits, and masks wider than 32 bits print more
            // digits.
            return $"OutputEnMask {ChannelMask.UValue:X8}";
        }
        public PackV7OutputEnableAns(PackV7 pack) : base(pack) { }
        public static readonly DirectPackType PackCommand = DirectPackType.AnsOutputEnableDelayTimer;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
    }
}
