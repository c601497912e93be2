using System;
using System.ComponentModel;
using static CyveLor.Models.DeviceV7;

namespace CyveLor.Packs.Data.Lift.Messages
{
    /// <summary>
    /// Состояние лифта
    /// CFC-2
    /// </summary>
    public class MsgGlobalLiftState : LiftMessage
    {
        [Flags]
        public enum LiftStateType : byte
        {
            /// <summary>
            /// Norm is the value 0, so it only shows when no bit is set.
            /// </summary>
            Norm,             //Норма
            NoStationInfo = 1 << 0,     //Нет информациии о станции
            StationOnline = 1 << 1,     //Online
            OutOfService = 1 << 2,      //Вывод из обслуживания
        }

        /// <summary>
        /// Код работы ЛБ
        /// </summary>
        public enum LiftWorkType
        {
            /// <summary>
            /// The wire code is the member's position, so inserting or reordering members changes
            /// the meaning of received bytes.
            /// </summary>
            [Description("NORMAL")] Norm,     //Норма
            [Description("LOAD")] Load,       //Загрузка
            [Description("FIRE")] Fire,       //Пожар
            [Description("INS")] Revision,    //Ревизия
            /// <summary>
            /// Several modes share the description INS, so the abbreviation does not always
            /// identify a single mode.
            /// </summary>
            [Description("INS")] MPControl,    //Управление от DI
            [Description("INS")] MP1,         //МП – ревизия
            [Description("INS")] InputParam,  //Ввод параметров
            [Description("INS")] MP2,         //МП – вкл/выкл
            [Description("COR")] CorrectRide,  //Корректировка
            [Description("AM")] Moning,       //ПС – утренний
            [Description("PM")] Evening,      //ПС – вечерний
            [Description("ATT")] Conductor,    //ПС – ручной
            [Description("Lift off")] RemoteOff,       //ПС – вывод из эксплуатации
            [Description("ALM")] Crash,        //ПС – наезд
            [Description("E.Q.")] Seismic,     //ПС – землетрясение
            [Description("HOSP")] Hospital,     //ПС – больница
            [Description("FAULT")] EmergencyStop,//Эмергенси ПС – стоп
            [Description("OUT")] OutOfService,  //Внешний - вывод из эксплуатации
            [Description("FIRE1")] Fire1,     // Пожар //1 станция
            [Description("FIRE2")] Fire2,     // Пожар //2 станция
            [Description("EVAC")] Evacuation,  //Эвакуация (пожар)
            [Description("VIP")] Vip,          //ПС – VIP
            [Description("IND")] Independed,   //ПС – автономный
            [Description("PARK")] Parking,      //ПС – команда на паркинг
            [Description("PRL")] Prl,        //ПС – приоритет вызова
            [Description("PRC")] Prc,        //ПС – приоритет кабины
            [Description("EMG")] BtnSTOP,     //Протяжка кнопкой тревога
            [Description("SLEEP")] SleepMode,  //Спящий режим
        }

        /// <summary>
        /// Codes above 5 are not in sequence; only the listed values have names, and any other byte
        /// is kept as a raw number.
        /// </summary>
        public enum DoorStateType : byte
        {
            Unknown = 0,//Не известно
            Opening = 1,//Открывается
            Open = 2,   //Открыта
            Closing = 3,//Закрывается
            Close = 4,  //Закрыта
            CloseWeak = 5,	//Закрыта (не полностью)
            OpenPhoto = 0x42,//Открытие по фотоэлементу
            Blocked = 0xFE,	//Заблокирована (проблемы с открытием)
            Empty = 0xFF,	//Нет информации
        }

        /// <summary>
        /// Движение кабины
        /// </summary>
        public enum MoveStateType : byte
        {
            Unknown = 0,	//неизвестно
            Move = 1,       //движется
            Up = 2,         //движется вверх
            Down = 3,       //движется вниз
            Stay = 4,       //останолена и стоит
            /// <summary>
            /// Values from 0x80 up are escalator states: plain, Eco and Ird, each with stay, up and
            /// down.
            /// </summary>
            EscoStay = 0x80,   //останолена и стоит
            EscoUpRight = 0x81, //движется вверх
            EscoDownLeft = 0x82,//движется вниз
            EscoEcoStay = 0x83,     //останолена и стоит
            EscoEcoUpRight = 0x84,  //движется вверх
            EscoEcoDownLeft = 0x85, //движется вниз
            EscoIrdStay = 0x86,     //останолена и стоит
            EscoIrdUpRight = 0x87,  //движется вверх
            EscoIrdDownLeft = 0x88, //движется вниз
        }

        /// <summary>
        /// Flag-like values without [Flags], so combined bits print as a number.
        /// </summary>
        public enum TestStateType
        {
            Test1 = 0x01,
            Test2 = 0x02,
            Test3 = 0x04,
            Test4 = 0x08,
            Test5 = 0x10,
        }

        /// <summary>
        /// Тип сообщения
        /// </summary>
        public static readonly TagType MsgType = TagType.GlobalLiftState;

        public bool isLevelGround;//флаг что кабина на станции земли
        public byte LevelUnderGround;//уровень подземного этажа, если положительная величина, то надземный, 0 - состояние неизвестно
        /// <summary>
        /// Общее количество станций (количество этажей)
        /// </summary>
        public byte LevelTotal;
        /// <summary>
        /// Текущая станция
        /// </summary>
        public byte LevelCur;	//текущий уровень станции, 89 - незадано
        /// <summary>
        /// Состояние дверей №1
        /// </summary>
        public DoorStateType DoorState1;	//состояние дверей 1
        /// <summary>
        /// Состояние дверей №2
        /// </summary>
        public DoorStateType DoorState2;	//состояние дверей 2
        /// <summary>
        /// Состояния кабины
        /// </summary>
        public MoveStateType MoveState;	//состояние подъема кабины
        /// <summary>
        /// Состояния теста
        /// </summary>
        public TestStateType TestState;

        /// <summary>
        /// Состояния лабиринта
        /// </summary>
        public LiftStateType LiftState;	//состояние лабиринта

        /// <summary>
        /// Рабочее состояние лифта
        /// </summary>
        public LiftWorkType LiftWorkState;	//рабочее состояние лифта

        /// <summary>
        /// Весовых режим
        /// </summary>
        public byte Load;	//весовых режим

        /// <summary>
        /// Класс ошибки
        /// </summary>
        public LBClassType Class; //Класс ошибки
        /// <summary>
        /// Таблица ошибки (0 - устройства аварий CFC-13, 1 - ошибки ключей и кнопок CFC-26)
        /// </summary>
        public byte Table; //Таблица ошибки (0 - устройства аварий CFC-13, 1 - ошибки ключей и кнопок CFC-26)
        /// <summary>
        /// Префикс расширения ошибки
        /// </summary>
        public byte Pref; //Префикс расширения ошибки
        /// <summary>
        /// Суффикс расширения ошибки
        /// </summary>
        public byte Suf; //Суффикс расширения ошибки


        /// <summary>
        /// Аббревиатура работы ЛБ
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetAbbreviationOfLiftWorkType(LiftWorkType type) => type.GetNameOfEnum();

        public MsgGlobalLiftState(byte[] body)
        {
            // Shorter bodies leave Tag unset and every field at its default.
            if (body.Length < 17)
                return;//Дефектный пакет для шины ЦПЛ, перезапросить
            Tag = MsgType;

            int btIndex = 2;

            // Bit 7 is the ground flag, bits 0..5 the underground level; bit 6 is not used. E.g.
            // 0x83 gives ground true with level 3.
            isLevelGround = (body[btIndex] & 0x80) != 0; //флаг что в первом байте Land на нечетных станция
            LevelUnderGround = (byte)(body[2] & 0x3F);
            LevelTotal = body[3];
            LevelCur = body[4];
            DoorState1 = (DoorStateType)body[5];
            DoorState2 = (DoorStateType)body[6];
            MoveState = (MoveStateType)body[7];
            TestState = (TestStateType)body[8];
            LiftState = (LiftStateType)body[9];
            LiftWorkState = (LiftWorkType)body[10];
            Load = body[11];
            // Class is a little-endian 16-bit value from bytes 12 and 13, e.g. 0x34, 0x12 gives
            // 0x1234.
            Class = (LBClassType)(body[12] | body[13] << 8);
            Table = body[14];
            Pref = body[15];
            Suf = body[16];
        }

        public override string ToString()
        {
            return $"LiftState lvl:{LevelCur}/{LevelTotal} cabin:{DoorState1}/{MoveState} error:{Class}.{Table}.{Pref}.{Suf}";
        }

        /// <summary>
        /// Есть ли ошибка весового режима.
        /// </summary>
        public bool isLoadError { get { return Load == 0xFF; } }
    }
}
