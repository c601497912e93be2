namespace CyveLor.Packs.Data.ASUD
{
    /// <summary>
    /// Ответ на запрос старта передачи архивных данных ВМ
    /// </summary>
    public class PackV7CounterStartGetDataAns : PackV7ASUD
    {
        /// <summary>
        ///  Команда
        /// </summary>
        public static readonly ASUDPackType PackCommand = ASUDPackType.AnsStartGetArchData;
        /// <summary>
        /// Класс
        /// </summary>
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static readonly TypePackType PackType = TypePackType.ASUD;

        /// <summary>
        /// Серверный идентификатор сообщения Чтения 
        /// </summary>
        public Union32 ServerIdent;

        /// <summary>
        /// Результат запроса
        /// </summary>
        public AnserType Result
        {
            get
            {
                // Too short a packet is reported as an error instead of throwing.
                if (this.Data.Length <= 1) return AnserType.Error;
                return (AnserType)this.Data[1];
            }
        }

        /// <summary>
        /// ID запроса
        /// </summary>
        public byte IDReq
        {
            get
            {
                // Returns 0 when the ID byte is absent; sent IDs are never 0.
                if (this.Data.Length <= 2) return 0;
                return this.Data[2];
            }
        }

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="pack"></param>
        public PackV7CounterStartGetDataAns(PackV7 pack) : base(pack) { }

        /// <summary>
        /// Строковое представление
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return $"CounterProcess= {Result} : {IDReq}";
        }
    }
}
