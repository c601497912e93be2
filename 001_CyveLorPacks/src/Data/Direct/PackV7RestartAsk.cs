/*
 * Builds a restart request that carries only its command code and no payload fields.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет запроса перезагрузки
    /// </summary>
    public class PackV7RestartAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskRestart;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7RestartAsk() : base()
        {
            // Sets the restart command code on construction.
            Command = PackCommand;
        }
    }
}
