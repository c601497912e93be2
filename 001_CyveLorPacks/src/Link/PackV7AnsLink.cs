namespace CyveLor.Packs.Link
{
    /// <summary>
    /// Ответ на установку соединения
    /// </summary>
    public class PackV7AnsLink:PackV7Link
    {
        /// <summary>
        /// Ответ на установку соединения
        /// </summary>
        public PackV7AnsLink()
        {
            // The base constructor has already set Class to Link, so only the type byte is set
            // here.
            pType = PackType;
        }
        /// <summary>
        /// Ответ на установку соединения
        /// </summary>
        /// <param name="pack">Пакет для рапакова</param>
        public PackV7AnsLink(PackV7 pack) : base(pack) { }
        /// <summary>
        /// Short fixed label used for debug output. It carries none of the packet's data.
        /// </summary>
        public override string ToString()
        {
            return "AnsLink";
        }
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Link.PackClass;

        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = TypePackType.AnswLink;
    }
}
