namespace CyveLor.Packs.Data
{
    /// <summary>
    /// Базовый класс для пакета стойка не найдена
    /// </summary>
    public class PackV7NoData:PackV7Data
    {
        /// <summary>
        /// Базовый класс для пакета стойка не найдена
        /// </summary>
        /// <param name="UID"></param>
        public PackV7NoData(uint UID)
        {
            // Only the unit id is set. The type byte keeps its default value.
            UnitID = UID;
        }
        /// <summary>
        /// Пакет стойка не найдена
        /// </summary>
        /// <param name="pack">Пакет для разбора</param>
        public PackV7NoData(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            // Returns null, so callers that format packets must allow a null string from this
            // class.
            return null;
        }
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = PackV7Data.TypePackType.NoData;
    }
}
