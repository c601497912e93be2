/*
 * Builds a loop-state request that carries only its command code.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на запрос состояний шлейфов
    /// </summary>
    public class PackV7StubAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskStubState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7StubAsk() : base()
        {
            // Sets the loop-state command code; no payload is added.
            Command = PackCommand;
        }
    }
}
