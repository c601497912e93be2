namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на запрос оживления состояний входных шлейфов по команде REBOOT в инверсии и обращении к WiFi
    /// </summary>
    public class PackV7TrigInverseInputAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskTrigInverseInputState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType= PackV7Direct.PackType;
        /// <summary>
        /// A request with the command only; it has no payload.
        /// </summary>
        public PackV7TrigInverseInputAsk() : base()
        {
            Command = PackCommand;
        }
    }
}
