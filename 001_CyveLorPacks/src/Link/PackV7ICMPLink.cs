namespace CyveLor.Packs.Link
{
    /// <summary>
    /// Обработка ошибки обмена пакет ICMP
    /// </summary>
    public class PackV7ICMPLink : PackV7Link
    {
        /// <summary>
        /// Код ошибки
        /// </summary>
        public enum ICMPErrorType : byte
        {
            /// <summary>
            /// Нет ошибки
            /// </summary>
            None = 0x00,
            /// <summary>
            /// Лимит соединений
            /// </summary>
            LimitWay = 0x01,
            /// <summary>
            /// Провал соединения
            /// </summary>
            UncknownWay = 0x02,
            /// <summary>
            /// Запрос нового сеанса
            /// </summary>
            NewWay = 0x03,
            /// <summary>
            /// Пакет с новым IP
            /// </summary>
            ChangeIP = 0x04,
            /// <summary>
            /// Пакет .NET
            /// </summary>
            ChangeDataUPD = 0x05,
            /// <summary>
            /// Пакет VoIP
            /// </summary>
            ChangeVoiceUPD = 0x06,
            /// <summary>
            /// Отказ в более высоком уровне
            /// </summary>
            TranslateDenay = 0x07,
            /// <summary>
            /// Ошибка в пакете
            /// </summary>
            ErrorPackFormat = 0xFF,
        }
        /// <summary>
        /// Код ошибки
        /// </summary>
        public ICMPErrorType Error
        {
            // The error code is the first body byte, and any other bytes are ignored.
            get
            {
                // An empty body is reported as ErrorPackFormat, so a truncated packet reads as a
                // format error rather than None.
                if (Data.Length == 0) return ICMPErrorType.ErrorPackFormat;
                // A byte with no matching enum member is returned as the raw numeric value.
                return (ICMPErrorType)Data[0];
            }
        }
        /// <summary>
        /// Пакет ICMP
        /// </summary>
        public PackV7ICMPLink()
        {
            pType = PackType;
        }
        /// <summary>
        /// Пакет ICMP
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7ICMPLink(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            // Shows the decoded error code, or ErrorPackFormat when the body is empty.
            return $"ICMP {Error}";
        }
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Link.PackClass;

        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = TypePackType.ICMPService;
    }
}
