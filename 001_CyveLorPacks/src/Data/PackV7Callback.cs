using CyveLor.Packs.Data.Callback;

namespace CyveLor.Packs.Data
{
    /// <summary>
    /// Callback Пакет для работы с оперативными командами
    /// </summary>
    public class PackV7Callback:PackV7Data
    {
        /// <summary>
        /// Тип пакета Callback
        /// </summary>
        public enum CallbackPackType : int
        {
            /// <summary>
            /// Вспомогательный тип
            /// </summary>
            None = -1,
            /// <summary>
            /// Ответ Состояние
            /// </summary>
            AnsState = 0x00,
            /// <summary>
            /// Ответ Установить
            /// </summary>
            AnsSet = 0x01,
            /// <summary>
            /// Ответ Получить
            /// </summary>
            AnsGet = 0x02,
            /// <summary>
            /// Ответ Обработать по окончанию
            /// </summary>
            AnsOnEnd = 0x03,
            /// <summary>
            /// Запрос к списку активности на станции
            /// </summary>
            AnsGetActive = 0x04,
            /// <summary>
            /// Команда сброса списка на станции
            /// </summary>
            AnsResetActive = 0x05,
            /// <summary>
            /// Команда на модуль платформы с информацией о событии по запросу на анонс - Пушнотифай
            /// </summary>
            AnsSendActive = 0x06,
            /// <summary>
            /// Запрос Состояние
            /// </summary>
            AskState = 0x80,
            /// <summary>
            /// Запрос Установить
            /// </summary>
            AskSet = 0x81,
            /// <summary>
            /// Запрос Получить
            /// </summary>
            AskGet = 0x82,
            /// <summary>
            /// Запрос Обработать по окончанию
            /// </summary>
            AskOnEnd = 0x83,
            /// <summary>
            /// Запрос на состащиение очереди активаций 
            /// </summary>
            AskGetActive = 0x84,
            /// <summary>
            /// Команда сброса списка
            /// </summary>
            AskResetActive = 0x85,
            /// <summary>
            /// Команда отправки анонса событий
            /// </summary>
            AskSendActive = 0x86,
        }

        /// <summary>
        /// Тип пакета Callback
        /// </summary>
        new public CallbackPackType Command
        {
            // The enum is int-based but the code is stored as one byte. The setter's cast means
            // None (-1) would be written as 0xFF.
            get
            {
                // None is returned only for an empty body. A stored 0xFF reads back as 255, not as
                // None.
                if (Data.Length == 0) return CallbackPackType.None;
                return (CallbackPackType)Data[0];
            }
            set
            {
                // An empty body grows to a single byte so the command fits. A longer body keeps
                // its other bytes.
                if (Data.Length == 0) Data = new byte[1];
                Data[0] = (byte)value;
            }
        }

        /// <summary>
        /// Callback Пакет для работы с оперативными командами
        /// </summary>
        public PackV7Callback()
        {
            pType = PackType;
        }
        /// <summary>
        /// Callback Пакет для работы с оперативными командами
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7Callback(PackV7 pack) : base(pack) { }
        /// <summary>
        /// Рапакует Callback пакет
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        /// <returns>рапакованный пакет Callback</returns>
        internal static new PackV7Callback Parse(PackV7 pack)
        {
            // Only AnsState, AnsOnEnd and AnsSet have their own classes. Every other code, and an
            // empty body, gives a plain PackV7Callback.
            if (pack.Data.Length > 0)
                switch ((CallbackPackType)pack.Data[0])
                {
                    case CallbackPackType.AnsState: return new PackV7CallbacksStateAns(pack);
                    // The AnsOnEnd code maps to the delete-answer class.
                    case CallbackPackType.AnsOnEnd: return new PackV7CallbacksDelAns(pack);
                    case CallbackPackType.AnsSet: return new PackV7CallbacksSetAns(pack);
                }
            return new PackV7Callback(pack);
        }
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = PackV7Data.TypePackType.Callback;
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = ClassPackType.Data;
    }
}
