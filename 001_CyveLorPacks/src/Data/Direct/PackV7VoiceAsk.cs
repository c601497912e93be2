/*
 * Builds a request packet that carries only its command code; no payload bytes are set here.
 * PackV7VoiceAns decodes the reply fields.
 */
using CyveLor.Packs;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7VoiceAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskVoiceState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public PackV7VoiceAsk()
        {
            Command = PackCommand;
        }
    }
}
