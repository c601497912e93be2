/*
 * Builds a request packet with a 4-byte payload: voice type at byte 1, play volume at byte 2 and
 * record volume at byte 3. The constructor writes all three, so a fresh instance already carries
 * the full payload.
 */
using CyveLor.Packs;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7VoiceEnableAsk : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AskAudioEnable;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        /// <summary>
        /// The enum's underlying type is int, but a single byte is written and read, so only values
        /// 0 to 255 round-trip.
        /// </summary>
        public enum VoiceTypeType : int
        {
            Disabled = 0,
            G723_1 = 1,
            RALCWI = 2,
        }

        public VoiceTypeType VoiceType
        {
            get => Data.Length > 1 ? (VoiceTypeType)Data[1] : VoiceTypeType.Disabled;
            set
            {
                // Any of the three setters grows the array to the full four bytes at once, keeping
                // byte 0. The other fields then fit without another resize. Data[0] must exist
                // when this runs.
                if (Data.Length < 4)
                {
                    byte old = Data[0];
                    Data = new byte[4]; Data[0] = old;
                }
                Data[1] = (byte)value;
            }
        }

        public byte VolumePlay
        {
            get => Data.Length > 2 ? Data[2] : (byte)0;
            set
            {
                if (Data.Length < 4)
                {
                    byte old = Data[0];
                    Data = new byte[4]; Data[0] = old;
                }
                Data[2] = value;
            }
        }
        public byte VolumeRec
        {
            get => Data.Length > 3 ? Data[3] : (byte)0;
            set
            {
                if (Data.Length < 4)
                {
                    byte old = Data[0];
                    Data = new byte[4]; Data[0] = old;
                }
                Data[3] = value;
            }
        }
        public PackV7VoiceEnableAsk()
        {
            Command = PackCommand;
            // With these defaults, indices 1 to 3 hold 1, 7 and 7.
            VolumePlay = 7;
            VolumeRec = 7;
            VoiceType = VoiceTypeType.G723_1;
        }
    }
}
