/*
 * Wraps a received packet as an output-state answer, reading the channel count from payload byte 1
 * (0 when the payload is shorter) and a 64-bit channel mask from up to eight bytes starting at
 * byte 2. Both values are computed from Data on each access, so nothing is cached.
 */
namespace CyveLor.Packs.Data.Direct
{
    public class PackV7OutputAns : PackV7Direct
    {
        /// <summary>
        /// Количество каналов
        /// </summary>
        public byte ChannelsCount => (Data.Length > 1) ? Data[1] : (byte)0;
        /// <summary>
        /// Маска каналов
        /// </summary>
        public Union64 ChannelsMask
        {
            get
            {
                // Copies Data[2] into Byte0, Data[3] into Byte1 and so on, stopping at the end of
                // Data; fields without a byte stay zero, so a 4-byte payload fills only Byte0 and
                // Byte1.
                int I = 2;
                Union64 Um = default;
                if (I < Data.Length) Um.Byte0 = Data[I++];
                if (I < Data.Length) Um.Byte1 = Data[I++];
                if (I < Data.Length) Um.Byte2 = Data[I++];
                if (I < Data.Length) Um.Byte3 = Data[I++];
                if (I < Data.Length) Um.Byte4 = Data[I++];
                if (I < Data.Length) Um.Byte5 = Data[I++];
                if (I < Data.Length) Um.Byte6 = Data[I++];
                if (I < Data.Length) Um.Byte7 = Data[I++];
                return Um;
            }
        }

        /// <summary>
        /// Команда
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AnsOutputState;
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="pack">Пакет для разбора</param>
        public PackV7OutputAns(PackV7 pack) : base(pack)
        { }

        /// <summary>
        /// Текстовое описание
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // X8 pads to at least eight hex digits; longer values are printed in full, not cut.
            return $"Output {ChannelsMask.UValue:X8}";
        }
    }
}
