/*
 * Wraps a received packet as the answer to an output-disable delay timer command, exposing a
 * channel count from payload byte 1 (0 if the payload is shorter) and a 64-bit channel mask taken
 * from the bytes after it. Values are read from Data each time they are asked for.
 */
namespace CyveLor.Packs.Data.Direct
{
    public class PackV7OutputDisableAns : PackV7Direct
    {
        /// <summary>
        /// Количество каналов
        /// </summary>
        public byte ChannelCount => (Data.Length > 1) ? Data[1] : (byte)0;
        /// <summary>
        /// Маска каналов
        /// </summary>
        public Union64 ChannelMask
        {
            get
            {
                // Bytes from Data[2] go into Byte0 through Byte7 in order until Data runs out; a
                // payload of two bytes or fewer yields an all-zero mask, and bytes past Data[9]
                // are ignored.
                Union64 Um = default;
                int I = 2;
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
        public static readonly DirectPackType PackCommand = DirectPackType.AnsOutputDisableDelayTimer;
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
        public PackV7OutputDisableAns(PackV7 pack) : base(pack)
        { }

        /// <summary>
        /// Текстовое описание
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Prints only the mask, as hex padded to at least eight digits.
            return $"OutputDisMask {ChannelMask.UValue:X8}";
        }
    }
}
