using System.Text;

namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ состояний шлейфов
    /// </summary>
    public class PackV7StubAns : PackV7Direct
    {
        /// <summary>
        /// Состояние шлейфа
        /// </summary>
        public enum StubStateType : byte
        {
            Empty = 0,
            KZ = 1,
            Norm = 2,
            Cut = 3,
            More10 = 4,
            Unknown = 255
        }
        /// <summary>
        /// Тип шлейфа
        /// </summary>
        public enum StubTypeType : byte
        {
            Empty = 0,
            None = 255,
            FireSmoke = 1,
            FireCombi = 2,
            Fire = 3,
            Guard = 4,
            GuardBlock = 5,
            Techno = 6,
            GuardDoor = 7,
            Alert = 11,
            ProgramTechno = 12,
            FireManual = 16,
            Water = 17,
            FireStarter = 18,
            Input = 99
        }
        /// <summary>
        /// Структура точки
        /// </summary>
        public class StubStuct : IEquatable<StubStuct>
        {
            /// <summary>
            /// Номер шлейфа
            /// </summary>
            public byte Num;
            /// <summary>
            /// Тип шлейфа
            /// </summary>
            public StubTypeType Type;
            /// <summary>
            /// (перезагружаемый) Признак оживания шлейфа в состоянии тревоги (под напряжением после снятия с охраны)
            /// </summary>
            public StubStateType Trig;
            /// <summary>
            /// (общ.) Нормальное состояние шлейфа
            /// </summary>
            public StubStateType Norm;
            /// <summary>
            /// (перезагружаемый) Признак инверсии шлейфа
            /// </summary>
            public StubStateType Invert;
            /// <summary>
            /// Клонировать ключ
            /// </summary>
            /// <param name="data">Клонируемые данные</param>
            public void Clone(StubStuct data)
            {
                Num = data.Num;
                Type = data.Type;
                Trig = data.Trig;
                Norm = data.Norm;
                Invert = data.Invert;
            }
            /// <summary>
            /// Клонировать ключ
            /// </summary>
            /// <returns>Клонируемые данные</returns>
            public StubStuct Clone()
            {
                StubStuct data = new StubStuct();
                data.Clone(this);
                return data;
            }
            /// <summary>
            /// Проверка эквивалентности
            /// </summary>
            /// <param name="other">Проверяемый пакет</param>
            public bool Equals(StubStuct other)
            {
                if (ReferenceEquals(other, null))
                    return false;
                return Num == other.Num && Type == other.Type && Trig == other.Trig
                    && Norm == other.Norm && Invert == other.Invert;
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
        /// Список шлейфов
        /// </summary>
        public StubStuct[] Channels
        {
            get
            {
                byte len = ChannelsCount;
                // Each loop record is 4 bytes after the count; if the packet is shorter than the
                // count needs, the result is empty.
                if (Data.Length < len * 4 + 2)
                    return new StubStuct[0];
                int i = 2;
                StubStuct[] data = new StubStuct[len];
                // Num is the position, counted from 0.
                for (byte ch = 0; ch < len; ch++)
                    data[ch] = new() { Num = ch, Type = (StubTypeType)Data[i++], Norm = (StubStateType)Data[i++], Trig = (StubStateType)Data[i++], Invert = (StubStateType)Data[i++] };
                return data;
            }
        }
        public PackV7StubAns(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Stabs ");
            foreach (var item in Channels)
                builder.Append($"<#{item.Num:D2}, {item.Type}, {item.Trig}, {item.Norm} {item.Invert}> ");
            return builder.ToString();
        }
        public static readonly DirectPackType PackCommand = DirectPackType.AnsStubState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
    }
}
