namespace CyveLor.Packs.Data.Lift
{
    /// <summary>
    /// Запрос ASK Прямое управление лифтом (старая версия)
    /// </summary>
    public class PackV7LiftCommandAsk:PackV7Lift
    {
        /// <summary>
        /// Тип команды
        /// </summary>
        public enum LiftCommandType:byte
        {
            /// <summary>
            /// вспомгательный тип
            /// </summary>
            None = 0x00,
            /// <summary>
            /// Подать заказ
            /// </summary>
            Order = 0x01,
            /// <summary>
            /// Заказ на 1 вверх
            /// </summary>
            Up1 = 0x02,
            /// <summary>
            /// Заказ на 1 вниз
            /// </summary>
            Down1 = 0x03,
            /// <summary>
            /// Заказ на 2 вверх
            /// </summary>
            Up2 = 0x04,
            /// <summary>
            /// Заказ на 2 вниз
            /// </summary>
            Down2 = 0x05,
            /// <summary>
            /// Подать заказ высокоприоритетный
            /// </summary>
            VIPOrder = 0x06,
            /// <summary>
            /// Подать заказ высокоприоритетный на баланцере
            /// </summary>
            VIPOrderB = 0x07,
            /// <summary>
            /// Заказать блокировку
            /// </summary>
            BlockOrder = 0x11,
            /// <summary>
            /// Заказать блокировку на 1 вверх
            /// </summary>
            BlockUp1 = 0x12,
            /// <summary>
            /// Заказать блокировку на 1 вниз
            /// </summary>
            BlockDown1 = 0x13,
            /// <summary>
            /// Заказать блокировку на 2 вверх
            /// </summary>
            BlockUp2 = 0x14,
            /// <summary>
            /// Заказать блокировку на 2 вниз
            /// </summary>
            BlockDown2 = 0x15,
            /// <summary>
            /// Зарезервировано
            /// </summary>
            Reserv16 = 0x16,
            /// <summary>
            /// Заказать блокировку внутреннюю на баланцере
            /// </summary>
            BlockOrderB = 0x17,
            /// <summary>
            /// Отменить блокировку
            /// </summary>
            UnBlockOrder = 0x21,
            /// <summary>
            /// Отменить блокировку на 1 вверх
            /// </summary>
            UnBlockUp1 = 0x22,
            /// <summary>
            /// Отменить блокировку на 1 вниз
            /// </summary>
            UnBlockDown1 = 0x23,
            /// <summary>
            /// Отменить блокировку на 2 вверх
            /// </summary>
            UnBlockUp2 = 0x24,
            /// <summary>
            /// Отменить блокировку на 2 вниз
            /// </summary>
            UnBlockDown2 = 0x25,
            /// <summary>
            /// Зарезервировано
            /// </summary>
            Reserv26 = 0x26,
            /// <summary>
            /// Отменить блокировавку на баланцере
            /// </summary>
            UnBlockOrderB = 0x27,
            /// <summary>
            /// Начать, закончить обработку пульта
            /// </summary>
            RemoteOnOff = 0x64,
            /// <summary>
            /// Включить, отключить посадочные этажи
            /// </summary>
            LandingOnOff = 0x65,
            /// <summary>
            /// Заблокировать, разблокировать двери
            /// </summary>
            DoorLockUnlock = 0x66,
            /// <summary>
            /// Включить/выключить ВИП режим
            /// </summary>
            VIPModeOnOff = 0x67,
            /// <summary>
            /// Перезагрузка
            /// </summary>
            Restart = 0x68,
            /// <summary>
            /// Сброс файла ошибок
            /// </summary>
            ResetError = 0x69,
            /// <summary>
            /// Реверс дверей (только в дверных коммандах)
            /// </summary>
            CommandDoor = 0x6A,
            /// <summary>
            /// Очистить все файлы ошибок - только ТО
            /// </summary>
            ClearError = 0x6B,
            /// <summary>
            /// Команда с дверями
            /// </summary>
            CmdDoor = 0x7A,
            /// <summary>
            /// Начать обработку команды
            /// </summary>
            LBCommandStart = 0xf0,
            /// <summary>
            /// Диагностическое состоение в режим останова
            /// </summary>
            LBCommandResetState = 0xf1,
            /// <summary>
            /// Включить режим диагностики
            /// </summary>
            LBCommandTurnOn = 0xf2,
            /// <summary>
            /// Отключить режим диагностики
            /// </summary>
            LBCommandTutnOff = 0xf3,
            /// <summary>
            /// Закончить выполнение в режиме мягкого останова
            /// </summary>
            LBCommandTurnOffSoft = 0xf4,
            /// <summary>
            /// Запрос на получение истории
            /// </summary>
            GetHistory = 0xfc,
            /// <summary>
            /// ВРеализуемые команды лебедки
            /// </summary>
            GetInfo = 0xfd,		// Get Lift Info Command
            /// <summary>
            /// Команды генерации отчетов
            /// </summary>
            GetReport = 0xfe,
            /// <summary>
            /// Команды управления лебедкой
            /// </summary>
            GetCommand = 0xff,
        }
        /// <summary>
        /// Тип команды
        /// </summary>
        public LiftCommandType LiftCommand
        {
            // Byte 1 holds the command code. None (0x00) is also what a new packet holds before a
            // command is set.
            get
            {
                if (Data.Length < 2) return LiftCommandType.None;
                return (LiftCommandType)Data[1];
            }
            set
            {
                // The setter does nothing on a body shorter than 2 bytes. The constructor's 3-byte
                // body is what makes it take effect.
                if (Data.Length >= 2)
                    Data[1] = (byte)value;
            }
        }

        /// <summary>
        /// Получает параметр запроса
        /// </summary>
        public byte LiftCommandParam
        {
            get
            {
                // A missing parameter byte reads as 0.
                if (Data.Length < 3) return 0;
                return Data[2];
            }
            set
            {
                // The setter does nothing on a body shorter than 3 bytes, so a body that has been
                // replaced by a shorter one loses the parameter without an error.
                if (Data.Length >= 3)
                    Data[2] = value;
            }
        }

        /// <summary>
        /// Запрос ASK Прямое управление лифтом (старая версия)
        /// </summary>
        public PackV7LiftCommandAsk()
        {
            // Command must be set first, because the next line reads it back into byte 0.
            Command = PackCommand;
            // The fixed 3-byte layout is command code, lift command and parameter. Both command
            // bytes start at 0, which reads as None.
            Data = new byte[]{ (byte)Command,0,0};
        }
        /// <summary>
        /// Тип команды
        /// </summary>
        public static readonly new LiftPackType PackCommand = LiftPackType.AskLiftCommands;

        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Data.PackClass;

        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = TypePackType.Lift;
    }
}
