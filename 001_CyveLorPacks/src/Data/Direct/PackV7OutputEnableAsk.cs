/*
 * Builds an output-enable request with the same payload layout as the disable request: count at
 * byte 1, delay in bytes 2–5, extra value in bytes 6–9 and mask from byte 10. Each scalar setter
 * first ensures a 10-byte array. The mask setter derives its length from ChannelCount, which
 * therefore has to be written earlier.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на включения выхода с задержкой
    /// </summary>
    public class PackV7OutputEnableAsk : PackV7Direct
    {
        /// <summary>
        /// Количество включаемых выходов
        /// </summary>
        public byte ChannelCount
        {
            // Zero when Data has fewer than two bytes.
            get => Data.Length <= 1 ? (byte)0 : Data[1];
            set
            {
                // A too-short array is swapped for a new 10-byte one that holds only the old byte
                // 0; for example, a 3-byte array loses bytes 1 and 2. An empty Data throws on the
                // Data[0] read.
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
                // Six bytes are needed to reach index 5; otherwise the result is 0.
                if (Data.Length <= 5)
                    return 0;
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
                // Value bytes are written highest-numbered first, with Byte3 going into Data[2],
                // which matches the getter.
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
                // Bytes 6–9 need a length of at least 10.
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
                // The mask starts after the 10-byte header, and absent trailing bytes leave the
                // matching Union64 bytes at zero.
                int i = 2 + 4 * 2;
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
                // The required length is ceil(ChannelCount / 8) + 10. For 20 channels, ceil(2.5) =
                // 3 gives 13 bytes; for 64 channels, 8 mask bytes give 18.
                int size = (int)Math.Ceiling(ChannelCount / 8.0) + 10;
                // Growth uses CopyTo, so the header and any mask bytes already set survive, and a
                // larger array is not trimmed.
                if (Data.Length < size)
                {
                    byte[] res = new byte[size];
                    Data.CopyTo(res, 0);
                    Data = res;
                }
                int i = 2 + 4 * 2;
                // Each write is guarded by the length, so with 13 bytes only Byte0–Byte2 are
                // stored and the rest of value is ignored.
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
        /// Static codes readable without an instance; class and type are those of PackV7Data and
        /// PackV7Direct.
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskOutputEnableDelayTimer;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7OutputEnableAsk() : base()
        {
            Command = PackCommand;
        }
    }
}
