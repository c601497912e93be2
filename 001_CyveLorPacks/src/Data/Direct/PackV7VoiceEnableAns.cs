/*
 * Decodes a reply packet with a success flag at byte 1, a voice type at byte 2, the record volume
 * at byte 3 and the play volume at byte 4. Each getter falls back to false, Disabled or 0 when the
 * payload is too short.
 */
using CyveLor.Packs;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7VoiceEnableAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsAudioEnable;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public bool Result
        {
            // True only when byte 1 equals exactly 1.
            get => Data.Length > 1 ? Data[1] == 1 : false;
        }

        public PackV7VoiceEnableAsk.VoiceTypeType VoiceType
        {
            get => Data.Length > 2 ? (PackV7VoiceEnableAsk.VoiceTypeType)Data[2] : PackV7VoiceEnableAsk.VoiceTypeType.Disabled;
        }

        /// <summary>
        /// Here the record volume precedes the play volume in the byte order.
        /// </summary>
        public byte VolumeRec
        {
            get => Data.Length > 3 ? Data[3] : (byte)0;
        }

        public byte VolumePlay
        {
            get => Data.Length > 4 ? Data[4] : (byte)0;
        }

        public PackV7VoiceEnableAns(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            return $"VoiceEn {Result}";
        }
    }
}
