using CyveLor.Packs.Data.Direct.IAPService;

namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Сервис обновления ПО по страницам. Байт 1 - команда сервиса; старший бит байта 1 в запросе
    /// записи - признак "будут еще фрагменты", в ответе - признак ошибки.
    /// </summary>
    public class PackV7IAPService : PackV7Direct
    {
        public static readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;
        public static readonly DirectPackType PackCommandAsk = DirectPackType.AskIAPService;
        public static readonly DirectPackType PackCommandAns = DirectPackType.AnsIAPService;

        /// <summary>
        /// Команды сервиса. ProcessorState, ClearPage и ActivePage - коды из описаний пакетов,
        /// остальные продолжают их ряд.
        /// </summary>
        public enum IAPServiceCommandType : byte
        {
            None = 0x00,
            ProcessorState = 0x0F,  // запросить состояние процессора учета
            ClearPage = 0x11,       // очистить страницу
            ActivePage = 0x13,      // активировать страницу
            GetIAPState = 0x15,     // состояние сервиса
            ReadPage = 0x17,        // прочитать описание страницы
            WritePage = 0x19,       // записать фрагмент страницы
            UpdatePage = 0x1B,      // обновиться со страницы
        }

        /// <summary>
        /// Результат выполнения команды
        /// </summary>
        public enum IAPErrorType : byte
        {
            Ok = 0x00,
            Error = 0x80,
        }

        /// <summary>
        /// The command is at Data[1] without its top bit. A missing second byte reads as None.
        /// </summary>
        public IAPServiceCommandType IAPCommand
        {
            get
            {
                if (Data.Length <= 1) return IAPServiceCommandType.None;
                return (IAPServiceCommandType)(Data[1] & 0x7F);
            }
            set
            {
                if (Data.Length <= 1)
                {
                    var b = Data[0];
                    Data = new byte[2];
                    Data[0] = b;
                }
                Data[1] = (byte)value;
            }
        }

        /// <summary>
        /// Ошибка ответа: старший бит байта 1; ответ без байта команды - тоже ошибка
        /// </summary>
        public IAPErrorType Error => Data.Length <= 1 ? IAPErrorType.Error : (IAPErrorType)(Data[1] & 0x80);

        public bool isError => Error != IAPErrorType.Ok;

        /// <summary>
        /// The parameterless form builds a request. The pack constructor marks the instance as an
        /// answer.
        /// </summary>
        public PackV7IAPService() { Command = PackCommandAsk; }

        public PackV7IAPService(PackV7 pack) : base(pack) { Command = PackCommandAns; }

        /// <summary>
        /// Picks the answer type from the command at Data[1]. A missing or unknown command falls
        /// back to a plain PackV7IAPService.
        /// </summary>
        internal static PackV7IAPService Parse(PackV7 pack)
        {
            if (pack.Data.Length > 1)
            {
                switch ((IAPServiceCommandType)(pack.Data[1] & 0x7F))
                {
                    case IAPServiceCommandType.ProcessorState: return new PackV7IAPProcessorAns(pack);
                    case IAPServiceCommandType.ClearPage: return new PackV7IAPClearAns(pack);
                    case IAPServiceCommandType.ActivePage: return new PackV7IAPActiveAns(pack);
                    case IAPServiceCommandType.GetIAPState: return new PackV7IAPStateAns(pack);
                    case IAPServiceCommandType.ReadPage: return new PackV7IAPReadAns(pack);
                    case IAPServiceCommandType.WritePage: return new PackV7IAPWriteAns(pack);
                    case IAPServiceCommandType.UpdatePage: return new PackV7IAPUpdateAns(pack);
                }
            }
            return new PackV7IAPService(pack);
        }
    }
}
