namespace CyveLor.Packs.Data.Lift.Messages
{
    /// <summary>
    /// Сообщение-данные состояния заблокированных вызовов и заказов
    /// CFC-58
    /// </summary>
    public class MsgCallsOrdersBlocksState : LiftMessage
    {
        /// <summary>
        /// Тип сообщения
        /// </summary>
        public static readonly TagType MsgType = TagType.CallsOrdersBlocksState;

        //Заказы
        public Union64 BlockOrder;

        //Вызовы
        public Union64 BlockUPSideA;        //Вверх сторона А
        /// <summary>
        /// Each Union64 is a 64-bit mask.
        /// </summary>
        public Union64 BlockDownSideA;      //Вниз сторона А
        public Union64 BlockUPSideB;        //Вверх сторона Б
        public Union64 BlockDownSideB;      //Вниз сторона Б

        public MsgCallsOrdersBlocksState(byte[] body)
        {
            // 2 header bytes plus five 8-byte masks give the 42-byte minimum; shorter bodies leave
            // every field unset.
            if (body.Length < 42)
                return;
            Tag = MsgType;
            BlockOrder = Union64.Parse(body, 2);
            BlockUPSideA = Union64.Parse(body, 2 + 8);
            BlockDownSideA = Union64.Parse(body, 2 + 8 + 8);
            BlockUPSideB = Union64.Parse(body, 2 + 8 + 8 + 8);
            BlockDownSideB = Union64.Parse(body, 2 + 8 + 8 + 8 + 8);
        }

        public override string ToString()
        {
            // Only side A is printed, as 8 hex digits of each mask.
            return $"BlockUp:{BlockUPSideA.UValue:X8}, BlockDawn:{BlockDownSideA.UValue:X8}";
        }
    }
}
