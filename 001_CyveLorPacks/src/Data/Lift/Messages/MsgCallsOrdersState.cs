namespace CyveLor.Packs.Data.Lift.Messages
{
    /// <summary>
    /// Сообщение-данные состояния вызовов и заказов
    /// CFC-58
    /// </summary>
    public class MsgCallsOrdersState : LiftMessage
    {
        /// <summary>
        /// Тип сообщения
        /// </summary>
        public static readonly TagType MsgType = TagType.CallsOrdersState;

        //Заказы
        public Union64 CallOrder;

        //Вызовы
        public Union64 CallUPSideA;     //Вверх сторона А
        /// <summary>
        /// Each Union64 is a 64-bit mask.
        /// </summary>
        public Union64 CallDownSideA;   //Вниз сторона А
        public Union64 CallUPSideB;     //Вверх сторона Б
        public Union64 CallDownSideB;   //Вниз сторона Б

        public MsgCallsOrdersState(byte[] body)
        {
            // 2 header bytes plus five 8-byte masks give the 42-byte minimum; shorter bodies leave
            // every field unset.
            if (body.Length < 42)
                return;
            Tag = MsgType;
            CallOrder = Union64.Parse(body, 2);
            CallUPSideA = Union64.Parse(body, 2 + 8);
            CallDownSideA = Union64.Parse(body, 2 + 8 + 8);
            CallUPSideB = Union64.Parse(body, 2 + 8 + 8 + 8);
            CallDownSideB = Union64.Parse(body, 2 + 8 + 8 + 8 + 8);
        }

        public override string ToString()
        {
            // Only side A is printed, as 8 hex digits of each mask.
            return $"CallUp:{CallUPSideA.UValue:X8}, CallDawn:{CallDownSideA.UValue:X8}";
        }
    }
}
