using System;

namespace CyveLor.Packs.Data.Lift.Messages
{

    /// <summary>
    /// Сообщение-данные состояния лифта в классическом режиме работы
    /// CFC-9
    /// </summary>
    public class MsgClassicLiftState : LiftMessage
    {
        /// <summary>
        /// Тип события
        /// </summary>
        [Flags]
        public enum LiftClassicType : ulong
        {
            None = 0,
            ServiceKey = 0x0000_0001,   //Сигнал "служебный ключ"
            isResart = 0x0000_0002,     //Флаг срочного снятия кабины с линии
            MultiReverse = 0x0000_0004, //Флаг мультиреверса
            MPAlert = 0x0000_0008,      //Сигнал обрыва ММР
            NoPowerCU = 0x0000_0010,    //Сигнал обесточки УУ
            Stop = 0x0000_0020,         //Сигнал СТОП на станции
            DoorOpen = 0x0000_0040,     //Сигнал "дверь открыта"
            BrokeCB = 0x0000_0080,      //Сигнал обритва безопасности
            ErrorSensorUB = 0x0000_0100,//Неисправность датчиков на УСУ
            CircuitCB = 0x0000_0200,    //Сигнал "цепь безопасности замкнута"
            Call = 0x0000_0400,         //Крыша позиция неизвестна, выполняется пуск по вызову
            ErrorCabinMove = 0x0000_0800,//Ошибка по превышению времени движения кабины
            ErrorMainDrive = 0x0000_1000,//Ошибка по "нет питания привода"
            ErrorDoorDrive = 0x0000_2000,//Ошибка по неисправным концевикам привода дверей
            MineBroke = 0x0000_4000,    //Ошибка по минной сафети
            ErrorUB = 0x0000_8000,      //Была ошибка на УБ (одновременное нажатие Вверх и Вниз)
            BlockLift = 0x0001_0000,    //Лифт заблокирован всвязи с ошибкой
            MPOpen = 0x0002_0000,       //Ошибка по обрыву МП лифта
            ErrorCabinPos = 0x0004_0000,//Ошибка по превышению времени при "doors locked/unlocked"
            ErrorSensorDK = 0x0008_0000,//Ошибка по датчикам дверей кабины
            NoStation = 0x0010_0000,    //Нет информации о станциях
            MineDriveActive = 0x0020_0000,//Активен сигнал минной сафети
            UserBit = 0x0040_0000,      //По сигналу UserBit1
            StarterActive = 0x0080_0000,//Активен выход ПУСКА
            BlockRDbyRKD = 0x0100_0000, //Заблокирован вход RD от У_Каб
            CallCabinMP = 0x0200_0000,  //Формирование вызова кабины по входу RC от МП
            ErrorGGS = 0x0400_0000,     //Ошибка ГГС(пожарной сигнализации)
            /// <summary>
            /// Bits 32 and up come from the fifth body byte; bits 27 to 31 have no named flag.
            /// </summary>
            USER1 = 0x0000_0001_0000_0000,//USER1
            USER2 = 0x0000_0002_0000_0000,//USER2
            USER3 = 0x0000_0004_0000_0000,//USER3
            USER4 = 0x0000_0008_0000_0000,//USER4
            PowerLBReserv = 0x0000_0010_0000_0000,//Питание ЛБ от резерва(210В)
            PowerLB220 = 0x0000_0020_0000_0000,//Питание ЛБ от 220В
            Fire = 0x0000_0040_0000_0000,//Пожарная ситуация
            BattaryError = 0x0000_0080_0000_0000,//Ошибка по токам батареи
        }

        /// <summary>
        /// Тип сообщения
        /// </summary>
        public static readonly TagType MsgType = TagType.ClassicLiftState;

        public LiftClassicType LiftClassic;

        public MsgClassicLiftState(byte[] body)
        {
            // Needs the 2 header bytes plus 5 flag bytes, so indexes 2 to 6 are readable.
            if (body.Length < 2 + 5)
                return;
            Tag = MsgType;
            // Starting from default keeps the upper three bytes zero, since only 40 bits are sent.
            // For example, body bytes 2..6 of 01 00 00 00 10 give ServiceKey | PowerLBReserv.
            Union64 value = default;
            value.Byte0 = body[2];
            value.Byte1 = body[3];
            value.Byte2 = body[4];
            value.Byte3 = body[5];
            value.Byte4 = body[6];
            LiftClassic = (LiftClassicType)value.UValue;
        }

        public override string ToString()
        {
            return $"LiftClassic:{LiftClassic}";
        }
    }
}
