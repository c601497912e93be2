namespace CyveLor.Packs.Data.Lift.Messages
{
    /// <summary>
    /// Сообщение-данные состояния конфигурации вызовов и заказов
    /// CFC-59
    /// </summary>
    public class MsgCallsOrdersConfigState : LiftMessage
    {
        /// <summary>
        /// Тип сообщения
        /// </summary>
        public static readonly TagType MsgType = TagType.CallsOrdersConfigState;

        //Заказы
        public Union64 CfgOrder;

        //Вызовы
        public Union64 CfgUPSideA;      //Вверх сторона А
        /// <summary>
        /// Each Union64 is a 64-bit mask.
        /// </summary>
        public Union64 CfgDownSideA;    //Вниз сторона А
        public Union64 CfgUPSideB;      //Вверх сторона Б
        public Union64 CfgDownSideB;    //Вниз сторона Б

        public MsgCallsOrdersConfigState(byte[] body)
        {
            // 2 header bytes plus five 8-byte masks give the 42-byte minimum; shorter bodies leave
            // every field unset.
            if (body.Length < 42)
                return;
            Tag = MsgType;
            CfgOrder = Union64.Parse(body, 2);
            CfgUPSideA = Union64.Parse(body, 2 + 8);
            CfgDownSideA = Union64.Parse(body, 2 + 8 + 8);
            CfgUPSideB = Union64.Parse(body, 2 + 8 + 8 + 8);
            CfgDownSideB = Union64.Parse(body, 2 + 8 + 8 + 8 + 8);
        }

        public override string ToString()
        {
            // Only side A is printed, as 8 hex digits of each mask.
            return $"CfgUp:{CfgUPSideA.UValue:X8}, CfgDawn:{CfgDownSideA.UValue:X8}";
        }
    }
}
