namespace CyveLor.Packs.Data.Lift
{
    /// <summary>
    /// Сообщение лифтового сервера
    /// </summary>
    public class LiftMessage
    {
        /// <summary>
        /// Тип сообщения в лифтовом пакете
        /// </summary>
        public enum TagType:byte
        {
            /// <summary>
            /// Вспомогательный тип
            /// </summary>
            None = 0xFF,
            /// <summary>
            /// Состояние юнита
            /// </summary>
            UnitState = 0x00,
            //Лифты
            /// <summary>
            /// Глобальное состояние лифта
            /// </summary>
            GlobalLiftState = 0x01,
            /// <summary>
            /// Состояние классического лифта
            /// </summary>
            ClassicLiftState = 0x02,
            /// <summary>
            /// Состояние релейного лифта
            /// </summary>
            RelayLiftState = 0x03,
            /// <summary>
            /// Состояние заказов
            /// </summary>
            CallsOrdersState = 0x04,
            /// <summary>
            /// Статистика приводов
            /// </summary>
            LiftDriveStatistic = 0x05,
            /// <summary>
            /// Временая метка
            /// </summary>
            TimeStamp = 0x06,
            /// <summary>
            /// Состояние встроенного блока входов выходов
            /// </summary>
            CabinPUState = 0x07,
            /// <summary>
            /// Состояние блока выходов входов лебедки
            /// </summary>
            PitPUState = 0x08,
            /// <summary>
            /// Состояние блоков заказов
            /// </summary>
            CallsOrdersBlocksState = 0x09,
            /// <summary>
            /// Конфигурация заказов
            /// </summary>
            CallsOrdersConfigState = 0x0A,
            /// <summary>
            /// Состояние доп-панели
            /// </summary>
            XPultLiftState = 0x0B,
        }
        /// <summary>
        /// Разбор пакетов
        /// </summary>
        /// <param name="data">Массив байтов для разбора</param>
        /// <returns>Объект расбора</returns>
        public static LiftMessage Parse(byte[] data)
        {
            // Byte 0 of a message is its length and byte 1 is its tag, so a message needs at least
            // two bytes to be typed.
            if (data.Length > 1)
                switch ((TagType)data[1])
                {
                    // Each typed message gets the whole array, length byte included, and decodes
                    // its own fields.
                    case TagType.UnitState: return new CyveLor.Packs.Data.Lift.Messages.MsgUnitState(data);
                    case TagType.GlobalLiftState: return new CyveLor.Packs.Data.Lift.Messages.MsgGlobalLiftState(data);
                    case TagType.ClassicLiftState: return new CyveLor.Packs.Data.Lift.Messages.MsgClassicLiftState(data);
                    case TagType.RelayLiftState: return new CyveLor.Packs.Data.Lift.Messages.MsgRelayLiftState(data);
                    case TagType.CallsOrdersState: return new CyveLor.Packs.Data.Lift.Messages.MsgCallsOrdersState(data);
                    case TagType.LiftDriveStatistic: return new CyveLor.Packs.Data.Lift.Messages.MsgLiftDriveStatistic(data);
                    case TagType.TimeStamp: return new CyveLor.Packs.Data.Lift.Messages.MsgTimeStamp(data);
                    case TagType.CabinPUState: return new CyveLor.Packs.Data.Lift.Messages.MsgCabinPUState(data);
                    case TagType.PitPUState: return new CyveLor.Packs.Data.Lift.Messages.MsgPitPUState(data);
                    case TagType.CallsOrdersBlocksState: return new CyveLor.Packs.Data.Lift.Messages.MsgCallsOrdersBlocksState(data);
                    case TagType.CallsOrdersConfigState: return new CyveLor.Packs.Data.Lift.Messages.MsgCallsOrdersConfigState(data);
                    case TagType.XPultLiftState: return new CyveLor.Packs.Data.Lift.Messages.MsgXPultLiftState(data);
                    // An unknown tag gives a bare LiftMessage with Tag None and length 0, so the
                    // caller can skip it without an exception.
                    default: return new LiftMessage();
                }
            // A message of one byte or less carries no tag and is returned the same way as an
            // unknown tag.
            return new LiftMessage();
        }
        /// <summary>
        /// Тип сообщения
        /// </summary>
        public TagType Tag = TagType.None;
        /// <summary>
        /// Длина в байтах
        /// </summary>
        public byte length;
    }
}
