namespace CyveLor.Packs.Data.ASUD
{
    /// <summary>
    /// Ответ на запрос установки данных ВМ
    /// </summary>
    public class PackV7CounterSetDataAns : PackV7ASUD
    {
        /// <summary>
        ///  Команда
        /// </summary>
        public static readonly ASUDPackType PackCommand = ASUDPackType.AnsSetData;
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
                // A packet too short to hold byte 1 is reported as an error instead of throwing.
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
                // Zero means no ID, since sent IDs are always 1..254.
                if (this.Data.Length <= 2) return 0;
                return this.Data[2];
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="pack"></param>
        public PackV7CounterSetDataAns(PackV7 pack) : base(pack) { }

        /// <summary>
        /// Строковое представление
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows the result code and the echoed request ID.
            return $"CounterSetData= {Result} : {IDReq}";
        }
    }
}
