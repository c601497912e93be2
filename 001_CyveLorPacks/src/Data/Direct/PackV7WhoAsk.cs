/*
 * Builds a request packet with an optional CanID that defaults to 0. PackV7WhoAns decodes a reply
 * with a nonzero CanID as a sub-device.
 */
using CyveLor.Models;
using CyveLor.Packs;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7WhoAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskWho;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public PackV7WhoAsk(Byte _CanID = 0)
        {
            Command = PackCommand;
            CanID = _CanID;
        }
    }
}
