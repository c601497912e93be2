namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Request that carries only the command code and asks a controller for its network state; it
    /// has no payload beyond that code.
    /// </summary>
    public class PackV7EthernetStateAsk : PackV7Direct
    {
        /// <summary>
        /// Команда
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskETHERNETState;
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        /// <summary>
        /// Конструктор
        /// </summary>
        public PackV7EthernetStateAsk()
        {
            Command = PackCommand;
        }
    }
}
