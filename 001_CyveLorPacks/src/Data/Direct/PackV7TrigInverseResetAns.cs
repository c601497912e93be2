/*
 * Read-only view of a reset reply for inputs in inversion. Byte 1 holds a data length, and the
 * input mask is gathered from byte 2 onward into a Union64, which ToString shows in hex.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ сброс состояний входных шлейфов в инверсии по команде REBOOT
    /// </summary>
    public class PackV7TrigInverseResetAns : PackV7Direct
    {
        /// <summary>
        /// Длина данных
        /// </summary>
        public byte ChannelCount
        {
            // Yields 0 when Data is shorter than two bytes.
            get => Data.Length <= 1 ? (byte)0 : Data[1];
        }
        /// <summary>
        /// Входы
        /// </summary>
        public Union64 ChannelMask
        {
            get
            {
                Union64 un = new Union64();
                // Starts right after the length byte and copies at most eight bytes. A 3-byte
                // payload, for example, sets only Byte0, and the rest stay zero.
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
            // Hex output with at least eight digits; a mask above 32 bits prints longer.
            return $"TrigIverseResetMask {ChannelMask.UValue:X8}";
        }
        public PackV7TrigInverseResetAns(PackV7 pack) : base(pack) { }
        public static readonly DirectPackType PackCommand = DirectPackType.AnsTrigInverseInputReset;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
    }
}
