/*
 * Builds an output-state request that carries only its command code.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на запрос состояний выходов
    /// </summary>
    public class PackV7OutputSmartAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskOutputSmartState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7OutputSmartAsk() : base()
        {
            // Command is the only field set; Data is left as the base constructor creates it.
            Command = PackCommand;
        }
    }
}
