using System.Text;

namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ состояний выхода
    /// </summary>
    public class PackV7OutputSmartAns : PackV7Direct
    {
        /// <summary>
        /// These are raw state codes from the reply byte; values outside 0..7 still cast, without
        /// validation.
        /// </summary>
        public enum OutputStateType : byte
        {
            /// <summary>
            /// Выключен без подтверждения пофазно
            /// </summary>
            NoPhaseDisable = 0,
            /// <summary>
            /// Выключен с подтверждением по фазам
            /// </summary>
            NormDisable = 1,
            /// <summary>
            /// Выключен без подтверждения пофазно - ручное
            /// </summary>
            NoPhaseDisableCallback = 2,
            /// <summary>
            /// Выключен ручное или через джампер
            /// </summary>
            Manual = 3,
            /// <summary>
            /// Включен без подтверждения пофазно
            /// </summary>
            NoPhaseEnable = 4,
            /// <summary>
            /// Включен без подтверждения пофазно - с подтверждением
            /// </summary>
            NoPhaseEnableNoCallback = 5,
            /// <summary>
            /// Включен без подтверждения пофазно - ручное
            /// </summary>
            NoPhaseEnableCallback = 6,
            /// <summary>
            /// Включен с подтверждением по фазам
            /// </summary>
            NormEnable = 7,
        };
        /// <summary>
        /// Структура точки паспорта
        /// </summary>
        public struct OutputStuct
        {
            /// <summary>
            /// Номер выхода
            /// </summary>
            public byte Num;
            /// <summary>
            /// Состояние выхода
            /// </summary>
            public OutputStateType State;
            /// <summary>
            /// Уровень выхода
            /// </summary>
            public byte Level;
        }
        /// <summary>
        /// Длина пакета
        /// </summary>
        public byte ChannelsCount
        {
            get => Data.Length <= 1 ? (byte)0 : Data[1];
        }
        /// <summary>
        /// Список выходов
        /// </summary>
        public OutputStuct[] Channels
        {
            // Each output takes 2 bytes after the count: state, then level.
            get
            {
                byte len = ChannelsCount;
                // If the payload is shorter than the count claims, the result is empty and not
                // partial.
                if (Data.Length < len * 2 + 2)
                    return new OutputStuct[0];
                int i = 2;
                OutputStuct[] data = new OutputStuct[len];
                for (byte ch = 0; ch < len; ch++)
                    data[ch] = new() { Num = ch, State = (OutputStateType)Data[i++], Level = Data[i++] };
                return data;
            }
        }
        public override string ToString()
        {
            StringBuilder builder = new();
            builder.Append("OutputSmart ");
            foreach (var item in Channels)
                builder.Append($"<#{item.Num:D2}, {item.State}, {item.Level:X2}> ");
            return builder.ToString();
        }
        public PackV7OutputSmartAns(PackV7 pack) : base(pack) { }
        public static readonly DirectPackType PackCommand = DirectPackType.AnsOutputSmartState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
    }
}
