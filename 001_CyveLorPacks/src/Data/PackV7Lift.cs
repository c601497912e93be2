using CyveLor.Packs.Data.Lift;

namespace CyveLor.Packs.Data
{
    /// <summary>
    /// Lift Пакет лифтов
    /// </summary>
    public class PackV7Lift:PackV7Data
    {
        /// <summary>
        /// Тип лифтового пакета
        /// </summary>
        public enum LiftPackType:byte
        {
            /// <summary>
            /// Вспомогательный тип
            /// </summary>
            None =0xFF,
            /// <summary>
            /// (A) Запрос состояния лифта
            /// </summary>
            AskLiftGetState = 0x80,
            /// <summary>
            /// (A) Запрос команд юнита
            /// </summary>
            AskUnitCommands = 0x81,
            /// <summary>
            /// (A) Запрос комнад лифта
            /// </summary>
            AskLiftCommands = 0x82,
            /// <summary>
            /// (S) Запрос состояния лифта
            /// </summary>
            AnsLiftGetState = 0x00,
            /// <summary>
            /// (S) Запрос команд юнита
            /// </summary>
            AnsUnitCommands = 0x01,
            /// <summary>
            /// (S) Запрос комнад лифта
            /// </summary>
            AnsLiftCommands = 0x02,
        }

        /// <summary>
        /// Тип лифтового пакета
        /// </summary>
        new public LiftPackType Command
        {
            // The lift command code is the first body byte, so 0x80..0x82 are requests and
            // 0x00..0x02 are answers.
            get
            {
                // An empty body reads as None instead of throwing.
                if (Data.Length == 0) return LiftPackType.None;
                return (LiftPackType)Data[0];
            }
            set
            {
                // An empty body grows to one byte. A longer body keeps its payload and only byte 0
                // changes.
                if (Data.Length == 0) Data = new byte[1];
                Data[0] = (byte)value;
            }
        }
        /// <summary>
        /// Lift Пакет лифтов
        /// </summary>
        public PackV7Lift()
        {
            pType = PackType;
        }
        /// <summary>
        /// Lift Пакет лифтов
        /// </summary>
        /// <param name="pack">Пакет для разбора</param>
        public PackV7Lift(PackV7 pack) : base(pack) { }
        /// <summary>
        /// Разбор лифтового пакета
        /// </summary>
        /// <param name="pack">Пакет для разбора</param>
        /// <returns>Лифтовый пакет</returns>
        internal static new PackV7Lift Parse(PackV7 pack)
        {
            // An empty body, a request code or an unknown code gives a plain PackV7Lift.
            if (pack.Data.Length > 0)
                switch ((LiftPackType)pack.Data[0])
                {
                    case LiftPackType.AnsLiftGetState: return new PackV7LiftGetStateAns(pack);
                    case LiftPackType.AnsUnitCommands: return new PackV7UnitCommandsAns(pack);
                    case LiftPackType.AnsLiftCommands: return new PackV7LiftCommandAns(pack);

                }
            return new PackV7Lift(pack);
        }
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = PackV7Data.TypePackType.Lift;
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = ClassPackType.Data;

    }
}
