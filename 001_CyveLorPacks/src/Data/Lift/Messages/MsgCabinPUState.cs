using System;

namespace CyveLor.Packs.Data.Lift.Messages
{
    /// <summary>
    /// Сообщение-данные состояния цифрового пульта кабины
    /// </summary>
    public class MsgCabinPUState : LiftMessage
    {
        [Flags]
        public enum CabinPUStateType : byte
        {
            None,
            /// <summary>
            /// One bit per flag; the body carries a 32-bit word, but the cast keeps only its low
            /// byte.
            /// </summary>
            isCANEnabled = 1 << 0,            //CAN включен
            isWiFiEnabled = 1 << 1,           //WiFi включен
            isCANExist = 1 << 2,              //CAN пульт имеется
            isWiFiExist = 1 << 3,             //WiFi пульт имеется
            isCallCabinRoof = 1 << 4,         //Вызов на крышу с ПУ кабины
            isCallCabin = 1 << 5,             //Вызов с ПУ кабины
            isVoiceEnabled = 1 << 6,          //Запись голоса ПУ кабины включена
            isPPPMode = 1 << 7,               //Режим ППП на цифровом пульте кабины
        }
        [Flags]
        public enum PUTestFlagType : byte
        {
            None,
            isVoiceTestCabinDone = 1 << 0,    //Тест записи голоса кабины выполнен
            isVoiceTestCabinOk = 1 << 1,      //Тест записи голоса кабины успешен
            isBattaryTestDone = 1 << 2,       //Тест батареи ПУ кабины выполнен
            isBattaryBad = 1 << 3,            //Батарея ПУ кабины разрядилась
            Reserv1 = 1 << 4,                 //Резев1
            Reserv2 = 1 << 5,                 //Резерв2
            Reserv3 = 1 << 6,                 //Резерв3
            isPowerByBattary = 1 << 7,        //Питание ПУ кабины от батареи
        }

        /// <summary>
        /// Тип сообщения
        /// </summary>
        public static readonly TagType MsgType = TagType.CabinPUState;

        /// <summary>
        /// В работе
        /// </summary>
        public CabinPUStateType PUState;

        /// <summary>
        /// Тестовый флаги
        /// </summary>
        public PUTestFlagType PUTestFlag;


        public MsgCabinPUState(byte[] body)
        {
            // A body shorter than 10 bytes leaves Tag and both fields at their defaults.
            if (body.Length < 10)
                return;
            Tag = MsgType;
            // Two bytes of header come first, then two 32-bit words at offsets 2 and 6.
            var value = Union32.Parse(body, 2);
            PUState = (CabinPUStateType)value.Value;
            value = Union32.Parse(body, 6);
            PUTestFlag = (PUTestFlagType)value.Value;
        }
    }
}
