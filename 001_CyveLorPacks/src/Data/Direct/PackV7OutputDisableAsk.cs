/*
 * Builds an output-disable request whose payload holds a channel count in byte 1, a 32-bit delay
 * in bytes 2–5, a 32-bit extra value in bytes 6–9 and channel-mask bytes from byte 10. The scalar
 * setters grow Data to the 10-byte header before they write. The mask setter sizes the array from
 * ChannelCount, so set the count before the mask.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на отключение выхода с задержкой. Блокирует работу модулей c-net, c-sec и т.д.
    /// </summary>
    public class PackV7OutputDisableAsk : PackV7Direct
    {
        /// <summary>
        /// Количество отключаемых выходов
        /// </summary>
        public byte ChannelCount
        {
            // Returns 0 when the array has no byte 1.
            get => Data.Length <= 1 ? (byte)0 : Data[1];
            set
            {
                // When Data is shorter than 10 bytes (byte 0, the count byte and two 4-byte
                // words), it is replaced by a zeroed 10-byte array that keeps only byte 0, so
                // earlier bytes 1..n are lost. Data must already hold byte 0, since it is read
                // here.
                if (Data.Length < 2 + 4 * 2)
                {
                    byte head = Data[0];
                    Data = new byte[2 + 4 * 2];
                    Data[0] = head;
                }
                Data[1] = value;
            }
        }
        /// <summary>
        /// Задержка отключения выхода в секундах
        /// </summary>
        public uint Delay
        {
            get
            {
                if (Data.Length <= 5)
                    return 0;
                // Data[2] goes to Byte3 and Data[5] to Byte0. The setter writes the same order, so
                // a value that is set is read back unchanged.
                Union32 un = new Union32
                {
                    Byte3 = Data[2],
                    Byte2 = Data[3],
                    Byte1 = Data[4],
                    Byte0 = Data[5]
                };
                return un.UValue;
            }
            set
            {
                if (Data.Length < 2 + 4 * 2)
                {
                    byte head = Data[0];
                    Data = new byte[2 + 4 * 2];
                    Data[0] = head;
                }
                Union32 un = new Union32
                {
                    UValue = value
                };
                Data[2] = un.Byte3;
                Data[3] = un.Byte2;
                Data[4] = un.Byte1;
                Data[5] = un.Byte0;
            }
        }
        /// <summary>
        /// Дополнительная блокировка панели
        /// </summary>
        public uint Extra
        {
            get
            {
                // Index 9 must exist, so fewer than 10 bytes yield 0.
                if (Data.Length <= 9)
                    return 0;
                Union32 un = new Union32
                {
                    Byte3 = Data[6],
                    Byte2 = Data[7],
                    Byte1 = Data[8],
                    Byte0 = Data[9]
                };
                return un.UValue;
            }
            set
            {
                if (Data.Length < 2 + 4 * 2)
                {
                    byte head = Data[0];
                    Data = new byte[2 + 4 * 2];
                    Data[0] = head;
                }
                Union32 un = new Union32
                {
                    UValue = value
                };
                Data[6] = un.Byte3;
                Data[7] = un.Byte2;
                Data[8] = un.Byte1;
                Data[9] = un.Byte0;
            }
        }
        public Union64 ChannelMask
        {
            get
            {
                Union64 un = new Union64();
                int i = 2 + 4 * 2;
                // Missing bytes stay zero: a 12-byte array fills only Byte0 and Byte1.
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
            set
            {
                // The header is followed by one mask byte per eight channels. ChannelCount 12
                // gives ceil(1.5) = 2 and a size of 12. A count of 0 gives a size of 10, which
                // leaves no room for any mask byte.
                int size = (int)Math.Ceiling(ChannelCount / 8.0) + 10;
                // Unlike the header setters, growth here copies all existing bytes, and a longer
                // array is kept as it is.
                if (Data.Length < size)
                {
                    byte[] res = new byte[size];
                    Data.CopyTo(res, 0);
                    Data = res;
                }
                int i = 2 + 4 * 2;
                // Writes stop at the end of the array, so mask bytes beyond the sized length are
                // dropped.
                if (i < Data.Length)
                    Data[i++] = value.Byte0;
                if (i < Data.Length)
                    Data[i++] = value.Byte1;
                if (i < Data.Length)
                    Data[i++] = value.Byte2;
                if (i < Data.Length)
                    Data[i++] = value.Byte3;
                if (i < Data.Length)
                    Data[i++] = value.Byte4;
                if (i < Data.Length)
                    Data[i++] = value.Byte5;
                if (i < Data.Length)
                    Data[i++] = value.Byte6;
                if (i < Data.Length)
                    Data[i] = value.Byte7;
            }
        }
        /// <summary>
        /// The command, class and type codes are statics, readable without an instance.
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskOutputDisableDelayTimer;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7OutputDisableAsk() : base()
        {
            Command = PackCommand;
        }
    }
}
