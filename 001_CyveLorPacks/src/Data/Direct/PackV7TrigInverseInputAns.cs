/*
 * Read-only view of a reply for inputs in inversion. It has the same shape as the plain
 * trigger-input reply: a length in byte 1 and a mask of up to eight bytes from byte 2, printed in
 * hex by ToString.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ оживления состояний входных шлейфов по команде REBOOT в инверсии и обращении к WiFi
    /// </summary>
    public class PackV7TrigInverseInputAns : PackV7Direct
    {
        /// <summary>
        /// Длина данных
        /// </summary>
        public byte ChannelsCount
        {
            // Zero when the payload has no byte 1.
            get => Data.Length <= 1 ? (byte)0 : Data[1];
        }
        /// <summary>
        /// Номера выходов
        /// </summary>
        public Union64 ChannelsMask
        {
            get
            {
                // Bytes from offset 2 fill Byte0 upward while the array lasts. A payload of 10 or
                // more bytes fills all eight, and shorter ones leave the high bytes zero.
                int i = 2;
                Union64 data = new Union64();
                if (i < Data.Length)
                    data.Byte0 = Data[i++];
                if (i < Data.Length)
                    data.Byte1 = Data[i++];
                if (i < Data.Length)
                    data.Byte2 = Data[i++];
                if (i < Data.Length)
                    data.Byte3 = Data[i++];
                if (i < Data.Length)
                    data.Byte4 = Data[i++];
                if (i < Data.Length)
                    data.Byte5 = Data[i++];
                if (i < Data.Length)
                    data.Byte6 = Data[i++];
                if (i < Data.Length)
                    data.Byte7 = Data[i++];
                return data;
            }
        }
        public override string ToString()
        {
            // The mask is formatted with X8, at least eight hex digits, and grows wider for values
            // above 32 bits.
            return $"TrigInverseInput {ChannelsMask.UValue:X8}";
        }
        public PackV7TrigInverseInputAns(PackV7 pack) : base(pack) { }
        public static readonly DirectPackType PackCommand = DirectPackType.AnsTrigInverseInputState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
    }
}
