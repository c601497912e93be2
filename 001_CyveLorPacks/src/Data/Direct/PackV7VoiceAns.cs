/*
 * Decodes a reply packet into three parts: a set of voice-state flags from bytes 1–4, a channel
 * count at byte 5, and channel numbers stored as 4-byte entries from byte 6. ToString joins all
 * three into one log line.
 */
using CyveLor.Packs;
using static CyveLor.Packs.Data.Direct.PackV7VoiceAns;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7VoiceAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsVoiceState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        /// <summary>
        /// This is a [Flags] enum, so states combine by bitwise OR. The listed call bits sit in the
        /// low byte and the test bits in the high byte.
        /// </summary>
        [Flags]
        public enum VoiceStateType : ushort
        {
            None = 0x0,
            ButtonInternalCall = 0x0001,
            InternalCall = 0x0002,
            ButtonExternalCall = 0x0004,
            ExternalCall = 0x0008,
            DoneInternalGGSTest = 0x0100,
            ResultInternalGGSTest = 0x0200,
            DoneExternalGGSTest = 0x0400,
            ResultExternalGGSTest = 0x0800,

        }

        public VoiceStateType VoiceState
        {
            get
            {
                // At least five bytes (indices 0 to 4) are needed; a shorter payload yields None.
                if (Data.Length <= 4)
                    return 0;
                Union32 v = new Union32();
                v.Byte0 = Data[1];
                v.Byte1 = Data[2];
                v.Byte2 = Data[3];
                v.Byte3 = Data[4];
                // The four bytes are assembled into a 32-bit value and then narrowed to ushort, so
                // only its low 16 bits reach the flags.
                return (VoiceStateType)(ushort)v.Value;
            }
        }

        public byte ChannelsCount
        {
            get => Data.Length <= 5 ? (byte)0 : this.Data[5];
        }

        public uint[] Channels
        {
            get
            {
                // Reading runs from byte 6 to byte 6+4*len-1, so len*4+6 bytes are needed.
                byte len = ChannelsCount;

                // A payload shorter than the count requires gives an empty array rather than a
                // partial list. For example, a count of 2 needs at least 14 bytes.
                if (Data.Length < len * 4 + 6)
                    return new uint[0];
                int pos = 6;
                uint[] result = new uint[len];
                Union32 id = new Union32();
                for (byte i = 0; i < len; i++)
                {
                    // Each 4-byte entry skips its first byte and reads the next three into
                    // Byte0..Byte2. Byte3 of id is never written inside the loop.
                    pos++;
                    id.Byte0 = Data[pos++];
                    id.Byte1 = Data[pos++];
                    id.Byte2 = Data[pos++];
                    result[i] = id.UValue;
                }

                return result;
            }
        }

        public PackV7VoiceAns(PackV7 pack) : base(pack) { }
        public override string ToString()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // D2 pads the count to two digits, e.g. 3 prints as 03.
            result.Append($"Voice {VoiceState} #{ChannelsCount:D2} ");
            foreach (uint ch in Channels)
                result.Append($"{ch} ");
            return result.ToString();
        }
    }
}
