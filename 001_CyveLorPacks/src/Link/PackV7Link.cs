namespace CyveLor.Packs.Link
{
    /// <summary>
    /// Базовый класс пакетов Link
    /// </summary>
    public class PackV7Link : PackV7
    {
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = ClassPackType.Link;
        /// <summary>
        /// Тип пакета
        /// </summary>
        public enum TypePackType : int
        {
            /// <summary>
            /// Конфигурация канала связи
            /// </summary>
            ConfLink = 0x00,
            /// <summary>
            /// Закрытие связи
            /// </summary>
            ToCloseLink = 0x01,
            /// <summary>
            /// Запрос на создание связи
            /// </summary>
            AskLink = 0x02,
            /// <summary>
            /// Ответ на создание связи
            /// </summary>
            AnswLink = 0x03,
            /// <summary>
            /// Закрыть связь
            /// </summary>
            CloseLink = 0x04,
            /// <summary>
            /// Обработка ошибки обмена пакет ICMP
            /// </summary>
            ICMPService = 0x05,
            /// <summary>
            /// Локальный пакет связи
            /// </summary>
            LocalLink = 0x06,
            /// <summary>
            /// Анонс сервиса
            /// </summary>
            Anonse = 0x07,
        }

        /// <summary>
        /// Тип пакета
        /// </summary>
        new public TypePackType pType
        {
            // The base class stores the type as a byte, so values above 255 cannot round-trip
            // through this property.
            get { return (TypePackType)base.pType; }
            set { base.pType = (byte)value; }
        }
        /// <summary>
        /// Базовый класс пакетов Link
        /// </summary>
        public PackV7Link()
        {
            // Every Link packet built locally is tagged with the Link class. The parsing
            // constructor keeps the class from the source packet instead.
            Class = PackClass;
        }
        /// <summary>
        /// Рапак пакетов Link
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7Link(PackV7 pack):base(pack)
        {
        }
        /// <summary>
        /// Рапак
        /// </summary>
        /// <param name="pack">Пакт для разбора</param>
        /// <returns>Рапакованый пакет</returns>
        internal static PackV7Link Parse(PackV7 pack)
        {
            // Dispatch is on the type byte alone, and the body is not checked here.
            switch ((TypePackType)pack.pType)
            {
                case TypePackType.ToCloseLink: return new PackV7ToCloseLink(pack);
                case TypePackType.ConfLink: return new PackV7ConfLink(pack);
                case TypePackType.CloseLink: return new PackV7CloseLink(pack);
                case TypePackType.ICMPService: return new PackV7ICMPLink(pack);
                case TypePackType.AnswLink: return new PackV7AnsLink(pack);
                case TypePackType.Anonse: return new PackV7AnonseLink(pack);
                // AskLink, LocalLink and any unknown type byte come back as a plain PackV7Link
                // holding the raw data.
                default: return new PackV7Link(pack);
            }
        }
    }
}
