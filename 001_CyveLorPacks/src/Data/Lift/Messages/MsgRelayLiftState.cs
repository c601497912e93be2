using CyveLor.Models;
using CyveLor.Packs.Data.Direct;
using System;

namespace CyveLor.Packs.Data.Lift.Messages
{
    public class MsgRelayLiftState : LiftMessage
    {
        public static readonly LiftMessage.TagType MsgType = LiftMessage.TagType.RelayLiftState;

        /// <summary>
        /// Bit n of the 32-bit control-point word is the member whose first comment number is n.
        /// For example, DoorState is bit 24, 0x0100_0000.
        /// </summary>
        [Flags]
        public enum LiftControllPoints : uint
        {
            None = 0,
            LiftPowered = 0x0000_0001,                      // 0     живлення використовується(подається 220V на трансформатор)
            PriorToCabinStopButton = 0x0000_0002,           // 1 (DIN-2)	1 	1 	замкнений ланцюг безпеки до кабіни 
            AfterCabinStopButton = 0x0000_0004,             // 2 (DIN-4)	2 	10 	замкнений ланцюг безпеки до дверей шахти
            PriorToCabinDoorCheckpoint = 0x0000_0008,       // 3 (DIN-8)	4 	03 	замкнені двері шахти
            AfterLiftCabinDoorCheckpoint = 0x0000_0010,	    // 4 (DIN-10)     8 	30 	замкнені двері кабіни
            SafetyChainEnd = 0x0000_0020,                   // 5 (DIN-20)     16 	09 	на виході ланцюга безпеки є 220V
            DoorOpenRelay = 0x0000_0040,                    // 6 (OUT-40)     32 	52 	наявна напруга на реле відкриття дверей
            DoorCloseRelay = 0x0000_0080,                   // 7 (OUT-80)	    64 	11 	наявна напруга на реле  закриття дверей
            MovementRelay = 0x0000_0100,                    // 8 (OUT-100)    128 	61 	наявна напруга на реле УПРАВЛЕННЯ ЛІФТА (осн.реле руху)
            AutomaticElevatorLock = 0x0000_0200,            // 9 (OUT-200)    256 	74 	наявна напруга на підставці 
            MachineRoomDoorSensor = 0x0000_0400,            // 10 (IN-400)	    512 	56 	виявлено відкриття дверей машинного відділення
            CabinOrMachineRoomCallButton = 0x0000_0800,     // 11(IN-800)	    1024 	19 	наявна напруга або короткий замик на кнопці виклику /сигнал генератора/
            OverspeedGgovernorSensorImpulses = 0x0000_1000, // 12 (IN-1000)	2048 	30 	імпульси датчика захисту /швидкісниого або навантаження/.
            VoiceInformaтtConnected = 0x0000_2000,          // 13 (IN-2000)   4096 	51 	для вимірювання струму споживання модулем ЗП з живого контура.
            LiftPowerOnButton = 0x0000_4000,                // 14 (IN-4000)	8192 	25 	на кнопці включення лебідки є напруга 220V
            MachineRoomCALLButton = 0x0000_8000,            // 15 (IN-8000)    16384 	59 	наявна напруга або короткий замик на кнопці виклику /виявлено замикання на кнопці у машинному відділенні/
            User1Input = 0x0001_0000,                       // 16 (Добавлен 16/07/2019)
            User2Input = 0x0002_0000,                       // 17 (Добавлен 16/07/2019)
            User3Input = 0x0004_0000,                       // 18 (Добавлен 20/11/2019)
            User4Input = 0x0008_0000,                       // 19 (Добавлен 20/11/2019)
            /// <summary>
            /// Reserv1 and Reserv2 take bits 20 and 21, so every bit of the word has a member.
            /// </summary>
            Reserv1 = 0x0010_0000,                          // 20 
            Reserv2 = 0x0020_0000,                          // 21
            MainsPower220V = 0x0040_0000,                   // 22 Определяет есть ли 220V на основном контакторе
            Out1OutputState = 0x0080_0000,                  // 23 Определяет состояние OUT1 модуля (если нет питания 220V, то возможно был короткий замык на реле OUT1 по этому факт диагностики "нет напряжения на модуле ЗП")
            DoorState = 0x0100_0000,                        // 24 Определяет Открыты-1 или закрыты-0 физические двери в кабине
            UpwardMotionAttribute = 0x0200_0000,            // 25 Определяет Есть признак движения-1 или нет-0 вверх
            DownwardMotionAttribute = 0x0400_0000,          // 26 Определяет Есть признак движения-1 или нет-0 вниз
            cabinIsLoadedBy15Kg = 0x0800_0000,              // 27 (IN - 08000000)   134217728 	 	кабіна навантажена на  15 кг 
            cabinIsLoadedAt90Percent = 0x1000_0000,         // 28 (IN - 10000000)   268435456 	 	кабіна навантажена на  90 відсотків
            cabinIsLoadedAt110Percent = 0x2000_0000,        // 29 (IN - 20000000)   536870912 	 	кабіна навантажена на 110 відсотків
            PresenceOfAccidentAtControlStation = 0x4000_0000, // 30 (IN - 40000000) 1073741824 	 	наявність несправності у пункті
            /// <summary>
            /// Bit 31 is the top bit of the word.
            /// </summary>
            DoorZoneSensor = 0x8000_0000                    // 31 --> DoorZone
        }

        /// <summary>
        /// Output states come from the separate byte body[6], not from the control-point word.
        /// </summary>
        [Flags]
        public enum LiftOutputState : byte
        {
            None = 0,
            PowerSupply = 0x01,
            Out1 = 0x02,
            UserOut1 = 0x04,
            UserOut2 = 0x08,
            UserOut3 = 0x10,
            UserOut4 = 0x20,
            CanPower = 0x40,
            Out4 = 0x80,
        }
        public LiftControllPoints ControllPoints;
        public LiftOutputState OutputState;

        /// <summary>
        /// Control points occupy bytes 2-5 and the output byte is 6, so 7 bytes are needed. A
        /// shorter body leaves both at None and does not set Tag.
        /// </summary>
        public MsgRelayLiftState(byte[] body)
        {
            if (body.Length < 7) return;

            Tag = MsgType;

            Union32 b = Union32.Parse(body, 2);
            // The value is read unsigned, so bit 31 (DoorZoneSensor) goes straight into the uint
            // enum.
            ControllPoints = (LiftControllPoints)b.UValue;
            OutputState = (LiftOutputState)body[6];
        }

        /// <summary>
        /// Every bit of both enums has a member, so this prints comma-separated names such as
        /// "LiftPowered, DoorState", or "None" for zero.
        /// </summary>
        public override string ToString()
        {
            return $"LiftCtrlPoint:{ControllPoints}, LiftOut:{OutputState}";
        }
    }
}
