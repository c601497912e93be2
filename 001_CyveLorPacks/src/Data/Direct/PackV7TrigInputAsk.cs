namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на запрос состояний входных шлейфов по команде REBOOT и обращении к WiFi
    /// </summary>
    public class PackV7TrigInputAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskTrigInputState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType= PackV7Direct.PackType;
        /// <summary>
        /// A request with the command only.
        /// </summary>
        public PackV7TrigInputAsk() : base()
        {
            Command = PackCommand;
        }
    }
}
