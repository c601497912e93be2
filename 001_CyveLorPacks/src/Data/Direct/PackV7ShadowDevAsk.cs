/*
 * Builds a shadow-device state request that carries only its command code.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на запрос состояний теневых устройств
    /// </summary>
    public class PackV7ShadowDevAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskShadowDev;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7ShadowDevAsk() : base()
        {
            // Sets the shadow-device command code; no payload is added.
            Command = PackCommand;
        }
    }
}
