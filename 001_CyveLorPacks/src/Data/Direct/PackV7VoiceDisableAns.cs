/*
 * Decodes a reply packet: byte 1 gives a success flag and byte 2 a voice type from
 * PackV7VoiceEnableAsk.VoiceTypeType.
 */
using CyveLor.Packs;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7VoiceDisableAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsAudioDisable;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public bool Result
        {
            // Only a byte equal to 1 counts as true; 0, 2 or any other value gives false.
            get => Data.Length > 1 ? Data[1] == 1 : false;
        }

        public PackV7VoiceEnableAsk.VoiceTypeType VoiceType
        {
            // An unlisted byte value is cast to an unnamed enum value rather than rejected.
            get => Data.Length > 2 ? (PackV7VoiceEnableAsk.VoiceTypeType)Data[2] : PackV7VoiceEnableAsk.VoiceTypeType.Disabled;
        }

        public PackV7VoiceDisableAns(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            return $"VoiceDis {Result}";
        }
    }
}
