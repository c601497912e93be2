using CyveLor.Packs.Data.ASUD;

namespace CyveLor.Packs.Data
{
    /// <summary>
    /// ASUD - Пакет связи с АСУД-Компакт
    /// </summary>
    public class PackV7ASUD:PackV7Data
    {

        /// <summary>
        /// Тип пакета ASUD
        /// </summary>
        public enum ASUDPackType : byte
        {
            /// <summary>
            /// None marks an empty body. It cannot be told apart from a real 0xFF byte in Data[0].
            /// </summary>
            None = 0xFF,
            /// <summary>
            /// Команда старт архивных данных
            /// </summary>
            AskStartGetArchData = 0x81,
            /// <summary>
            /// Команда старт текущих данных
            /// </summary>
            AskStartGetCurrentData = 0x82,
            /// <summary>
            /// Команда получения параметров АРМ
            /// </summary>
            AskGetData = 0x83,
            /// <summary>
            /// Команда очистки архива
            /// </summary>
            AskClearArchData = 0x84,
            /// <summary>
            /// Команда отладки
            /// </summary>
            AskDebugMode = 0x85,
            /// <summary>
            /// Команда записи параметров АРМ
            /// </summary>
            AskSetData = 0x86,
            /// <summary>
            /// Ответ старт архивных данных
            /// </summary>
            AnsStartGetArchData = 0x01,
            /// <summary>
            /// Ответ старт текущих данных
            /// </summary>
            AnsStartGetCurrentData = 0x02,
            /// <summary>
            /// Ответ получения параметров АРМ
            /// </summary>
            AnsGetData = 0x03,
            /// <summary>
            /// Ответ очистки архива
            /// </summary>
            AnsClearArchData = 0x04,
            /// <summary>
            /// Ответ о проверки отладки
            /// </summary>
            AnsDebugMode = 0x05,
            /// <summary>
            /// Ответ записи параметров АРМ
            /// </summary>
            AnsSetData = 0x06,
        }

        /// <summary>
        /// Код ответа
        /// </summary>
        public enum AnserType : byte
        {
            /// <summary>
            /// Ошибка
            /// </summary>
            Error = 0x0,
            /// <summary>
            /// Успешно
            /// </summary>
            Done = 0x1,
            /// <summary>
            /// Обновление
            /// </summary>
            Updated = 0x2,
            /// <summary>
            /// Новый фрагмент
            /// </summary>
            NewFragment = 0x04,
            /// <summary>
            /// Конец передачи
            /// </summary>
            FinishFragment = 0x5,
            /// <summary>
            /// Неизвестная ошибка
            /// </summary>
            UnknownError = 0x15,
            /// <summary>
            /// Критическая ошибка
            /// </summary>
            SystemError = 0x16,
            /// <summary>
            /// Неправильные параметры команды
            /// </summary>
            PackParamError = 0x17,
            /// <summary>
            /// Ошибка количества элементов
            /// </summary>
            ElementCountError = 0x18,
            /// <summary>
            /// Уже существует
            /// </summary>
            ElementExist = 0x19,
            /// <summary>
            /// Не найден
            /// </summary>
            ElementNotFound = 0x1B,
            /// <summary>
            /// Ошибка памяти
            /// </summary>
            MemeryError = 0x1C,
            /// <summary>
            /// Нет ответа
            /// </summary>
            NoResponse = 0x2D,
            /// <summary>
            /// Неверный формат ответа
            /// </summary>
            ResponseParamEroro = 0x2E,
            /// <summary>
            /// Ошибка контрольной суммы
            /// </summary>
            CRCError = 0x2F,
            /// <summary>
            /// Ошибка ModBUS
            /// </summary>
            ModBUSError = 0x30,
            /// <summary>
            /// Нет данных
            /// </summary>
            NoData = 0x31,
            /// <summary>
            /// Не существует контроллера
            /// </summary>
            NoCtrl = 0x32,
        }

        /// <summary>
        /// Тип пакета ASUD
        /// </summary>
        new public ASUDPackType Command
        {
            // The ASUD command code is the first body byte. Setting it overwrites only that byte
            // and keeps the rest of the body.
            get
            {
                // An empty body reads as None instead of throwing.
                if (Data.Length == 0) return ASUDPackType.None;
                return (ASUDPackType)Data[0];
            }
            set
            {
                // An empty body grows to a single byte so that the command can be stored. A longer
                // body is left at its length.
                if (Data.Length == 0) Data = new byte[1];
                Data[0] = (byte)value;
            }
        }
        /// <summary>
        /// ASUD пакет
        /// </summary>
        public PackV7ASUD()
        {
            pType = PackType;
        }
        /// <summary>
        /// ASUD пакет
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7ASUD(PackV7 pack) : base(pack) { }
        /// <summary>
        /// Рапакует ASUD пакет
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        /// <returns>рапакованный пакет ASUD</returns>
        internal static new PackV7ASUD Parse(PackV7 pack)
        {
            // An empty body skips dispatch and comes back as a plain PackV7ASUD.
            if (pack.Data.Length > 0)
                switch ((ASUDPackType)pack.Data[0])
                {
                    // Only answer codes (0x01..0x06) have their own classes. Request codes and
                    // unknown codes fall through to the generic packet.
                    case ASUDPackType.AnsGetData: return new PackV7CounterGetDataAns(pack);
                    case ASUDPackType.AnsStartGetArchData: return new PackV7CounterStartGetDataAns(pack);
                    case ASUDPackType.AnsStartGetCurrentData: return new PackV7CounterSetCallbackCurDataAns(pack);
                    case ASUDPackType.AnsClearArchData: return new PackV7CounterClearArchAns(pack);
                    case ASUDPackType.AnsSetData: return new PackV7CounterSetDataAns(pack);
                    case ASUDPackType.AnsDebugMode: return new PackV7CounterDebugAns(pack);

                }
            // This is the fallback for empty bodies and for codes with no specific class.
            return new PackV7ASUD(pack);
        }
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = TypePackType.ASUD;
    }
}
