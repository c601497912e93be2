/*
 * Builds a request packet that carries only its command code; this class writes no payload bytes.
 */
using CyveLor.Packs;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7VoiceDisableAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskAudioDisable;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public PackV7VoiceDisableAsk()
        {
            Command = PackCommand;
        }
    }
}
