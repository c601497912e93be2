/*
 * Parses a reply of key records. Byte 1 gives the record count, and each record takes 15 bytes
 * starting at offset 1; a flag, an iteration byte, a format, a length and a 64-bit number are
 * decoded from each into SecKey objects. SecKey can copy into an existing instance or a new one
 * and compares field by field. ToString walks Channels, so each call parses Data again.
 */
using System.Text;

namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ состояний Dallas ключей
    /// </summary>
    public class PackV7SecureAns : PackV7Direct
    {
        /// <summary>
        /// Формат ключа
        /// </summary>
        public enum KeyFormatType : byte
        {
            Unknown,
            Dallas,
            EMMarine,
            EMMarineManual,
            MifireClassic,
            MifireClassicManual,
            Mifire1K,
            Mifire1KManual,
            Mifire4K,
            Mifire4KManual,
            MifireUltraLight,
            MifireUltraLightManual,
            HIDProx2,
            HIDProx2Manual,
            Keyboard,
            RF433type1,
            Wiegand,
            Button
        };
        /// <summary>
        /// Структура хранения ключа
        /// </summary>
        public class SecKey : IEquatable<SecKey>
        {
            public Union64 Num;
            public KeyFormatType Type;
            public byte Lenght;
            public byte Iter;
            public bool isOnReader;
            /// <summary>
            /// A number whose bits are all zero or all one counts as empty.
            /// </summary>
            public bool isNULL => Num.UValue == 0 || Num.UValue == UInt64.MaxValue;
            /// <summary>
            /// Клонировать ключ
            /// </summary>
            /// <param name="data">Клонируемые данные</param>
            public void Clone(SecKey data)
            {
                // Overwrites every stored field of this instance with those of data; the
                // parameterless Clone builds on this.
                Num.Value = data.Num.Value;
                Type = data.Type;
                Lenght = data.Lenght;
                Iter = data.Iter;
                isOnReader = data.isOnReader;
            }
            /// <summary>
            /// Клонировать ключ
            /// </summary>
            /// <returns>Клонируемые данные</returns>
            public SecKey Clone()
            {
                SecKey data = new SecKey();
                data.Clone(this);
                return data;
            }
            /// <summary>
            /// Проверка эквивалентности
            /// </summary>
            /// <param name="other">Проверяемый пакет</param>
            public bool Equals(SecKey other)
            {
                if (ReferenceEquals(other, null))
                    return false;
                // Compares all five stored fields; isNULL is derived and not compared.
                return Num.Value == other.Num.Value && Type == other.Type &&
                    Lenght == other.Lenght && Iter == other.Iter && isOnReader == other.isOnReader;
            }
        };
        /// <summary>
        /// Длина пакета
        /// </summary>
        public byte ChannelsCount
        {
            get => Data.Length <= 1 ? (byte)0 : Data[1];
        }
        /// <summary>
        /// Список ключей
        /// </summary>
        public SecKey[] Channels
        {
            get
            {
                byte len = ChannelsCount;
                // The last byte read is at 15*len - 1, so Data must be longer than 15*len.
                // Otherwise, or when the count byte is missing, an empty array is returned; for
                // example, a count of 2 needs at least 31 bytes.
                if (len * 15 >= Data.Length)
                    return new SecKey[0];
                SecKey[] data = new SecKey[len];
                // i walks the record starts 1, 16, 31, and so on. With a count of 2 it visits 1
                // and 16 and stops at 31, filling j = 0 and 1. Offsets i+1 and i+14 of each record
                // are not read.
                for (int i = 1, j = 0; i < len * 15; j++)
                {
                    data[j] = new SecKey();
                    // Only the lowest bit of this byte is used.
                    data[j].isOnReader = (Data[i + 2] & 0x01) != 0;
                    data[j].Iter = Data[i + 3];
                    data[j].Type = (KeyFormatType)Data[i + 4];
                    data[j].Lenght = Data[i + 5];
                    // The eight bytes are assigned from Byte7 down to Byte0, so Data[i+6] fills
                    // the highest-numbered byte.
                    Union64 num = new Union64
                    {
                        Byte7 = Data[i + 6],
                        Byte6 = Data[i + 7],
                        Byte5 = Data[i + 8],
                        Byte4 = Data[i + 9],
                        Byte3 = Data[i + 10],
                        Byte2 = Data[i + 11],
                        Byte1 = Data[i + 12],
                        Byte0 = Data[i + 13]
                    };
                    data[j].Num.UValue = num.UValue;
                    i += 15;
                }
                return data;
            }
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Dallass ");
            foreach (var item in Channels)
                builder.Append($"<#{item.Num.KeyStrSplit}, {item.isOnReader}, {item.Type}, {item.Lenght}, {item.Iter}> ");
            return builder.ToString();
        }
        public PackV7SecureAns(PackV7 pack) : base(pack) { }
        public static readonly DirectPackType PackCommand = DirectPackType.AnsSecureState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
    }
}
