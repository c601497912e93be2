namespace CyveLor.Packs.Link
{
    /// <summary>
    /// Закрыть связь
    /// </summary>
    public class PackV7CloseLink:PackV7Link
    {
        /// <summary>
        /// Номер сеанса для закрытия
        /// </summary>
        public Union32 ServerIdent
        {
            set
            {
                // A body of 4 bytes or fewer is replaced by a new 4-byte array before the fields
                // are written.
                if (Data.Length <= 4) Data = new byte[4];
                // Byte 0 is always sent as zero. Only Byte0..Byte2 of the session number go into
                // bytes 1..3, and Byte3 is never sent.
                Data[0] = 0;
                Data[1] = value.Byte0;
                Data[2] = value.Byte1;
                Data[3] = value.Byte2;
            }
        }
        /// <summary>
        /// Закрыть связь
        /// </summary>
        /// <param name="_ServerIdent">Номер сеанса для закрытия</param>
        public PackV7CloseLink(uint _ServerIdent)
        {
            pType = PackType;
            // The uint goes through Union32 so the setter can split it into separate bytes.
            ServerIdent = Union32.Parse(_ServerIdent);
        }
        /// <summary>
        /// Закрыть связь
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7CloseLink(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            return "Close";
        }
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Link.PackClass;

        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = TypePackType.CloseLink;
    }
}
