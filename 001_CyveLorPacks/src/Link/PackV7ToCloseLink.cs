namespace CyveLor.Packs.Link
{
    /// <summary>
    /// Закрыть связь
    /// </summary>
    public class PackV7ToCloseLink : PackV7Link
    {
        /// <summary>
        /// Закрыть связь
        /// </summary>
        public PackV7ToCloseLink()
        {
            // Only the type byte is set, and the body stays as the base class leaves it.
            pType = PackType;
        }
        /// <summary>
        /// Закрыть связь
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7ToCloseLink(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            // Fixed debug label. The packet has no fields of its own.
            return "ToCloseLink";
        }
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Link.PackClass;

        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = TypePackType.ToCloseLink;
    }
}
