namespace CyveLor.Packs.Data
{
    /// <summary>
    /// Базовый класс пакетов Data
    /// </summary>
    public class PackV7Data:PackV7
    {
        /// <summary>
        /// Тип пакета данных
        /// </summary>
        public enum TypePackType : byte
        {
            /// <summary>
            /// Пакет данных не найдена стойка
            /// </summary>
            NoData = 0x00,
            /// <summary>
            /// Подтвержденный пакет ClientLiftBoardUPD -> ServerUPD (не реал.)
            /// </summary>
            MsgCLB = 0x01,
            /// <summary>
            /// Подтвержденный пакет LiftBoardUPD -> ServerUPD (не реал.)
            /// </summary>
            MsgLB = 0x02,
            /// <summary>
            /// Пакет прямого управления
            /// </summary>
            Direct = 0x03,
            /// <summary>
            /// Пакет видео (не реал.)
            /// </summary>
            Video = 0x04,
            /// <summary>
            /// Пакет портала (не реал.)
            /// </summary>
            ITPortal = 0x05,
            /// <summary>
            /// Пакет АСУД-Компакт
            /// </summary>
            ASUD = 0x06,
            /// <summary>
            /// Пакет Callback API
            /// </summary>
            Callback = 0x07,
            /// <summary>
            /// Пакет Видохронометража (не реал.)
            /// </summary>
            SDRin = 0x08,
            /// <summary>
            /// Пакет Авторизации (не реал.)
            /// </summary>
            Authentication = 0x09,
            /// <summary>
            /// Пакет Лифтового сервера
            /// </summary>
            Lift = 0x0A,
            /// <summary>
            /// Пакет для виртуального терминала
            /// </summary>
            VTerm = 0x0B,
        }


        /// <summary>
        /// Тип пакета данных
        /// </summary>
        new public TypePackType pType
        {
            // The type is kept as a byte in the base class, and the cast here only reinterprets
            // it.
            get { return (TypePackType)base.pType; }
            set { base.pType = (byte)value; }
        }
        /// <summary>
        /// Базовый класс пакетов Data
        /// </summary>
        public PackV7Data()
        {
            // Every Data packet built locally is tagged with the Data class. Parsed packets keep
            // the class they arrived with.
            Class = PackClass;
        }
        /// <summary>
        /// Рапак пакетов Data
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7Data(PackV7 pack):base(pack)
        {
        }
        /// <summary>
        /// Рапак пакетов Data
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        internal static PackV7Data Parse(PackV7 pack)
        {
            // Dispatch uses the type byte, and the sub-parsers then look at the first body byte.
            switch ((TypePackType)pack.pType)
            {
                case TypePackType.NoData: return new PackV7NoData(pack);
                case TypePackType.Direct: return PackV7Direct.Parse(pack);
                case TypePackType.Callback: return PackV7Callback.Parse(pack);
                case TypePackType.Lift: return PackV7Lift.Parse(pack);
                case TypePackType.ASUD: return PackV7ASUD.Parse(pack);
                // Every type without a case here comes back as a plain PackV7Data with its raw
                // body.
                default: return new PackV7Data(pack);
            }
        }

        /// <summary>
        /// Транслиция в строку нераспознаного
        /// </summary>
        /// <returns>Строка отладочной печати</returns>
        public override string ToString()
        {
            // Unknown packets print as their runtime class name, which is the only identifying
            // detail they have.
            return GetType().Name;
        }
        /// <summary>
        /// Класс пакетов
        /// </summary>
        public static new readonly ClassPackType PackClass = ClassPackType.Data;
    }
}
