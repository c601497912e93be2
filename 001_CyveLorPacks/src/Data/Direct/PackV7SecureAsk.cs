/*
 * Builds a key-state request that carries only its command code.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на запрос состояний ключей
    /// </summary>
    public class PackV7SecureAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskSecureState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7SecureAsk() : base()
        {
            // Sets the key-state command code; no payload is added.
            Command = PackCommand;
        }
    }
}
