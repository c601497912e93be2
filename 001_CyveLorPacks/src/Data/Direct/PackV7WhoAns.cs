/*
 * Decodes a reply describing a device into a VirtualDeviceV7 read from fixed byte offsets. A
 * sub-device object is chosen when the packet's CanID is nonzero. Bytes 24 to 28 are exposed as
 * separate properties. SoftDate sits after a variable-length block whose size depends on Count.
 * Device builds a new object on every read, and ToString reads it twice.
 */
using CyveLor.Models;
using CyveLor.Packs;
using CyveLor.Packs.Data.Direct.WifiService;
using static CyveLor.Models.VirtualDeviceV7;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7WhoAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsWho;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public VirtualDeviceV7? Device {
            get {
                // At least 23 bytes are required, since byte 22 is the last mandatory one. Bytes 3
                // to 10 and 18 to 19 are not read.
                if (Data.Length <= 22) return null;
                VirtualDeviceV7 result = CanID != 0 ? new SubDeviceV7() : new DeviceV7();
                result.DevClass = (DevClassType)Data[1];
                result.SubDevClass = (SubDevClassType)Data[2];
                // Each part has two digits, e.g. bytes 2 and 5 give "02.05".
                result.DevVer = $"{Data[11]:00}.{Data[12]:00}";
                result.SoftVer = $"{Data[13]:00}.{Data[14]:00}.{Data[15]:00}";
                // Byte 16 is the low byte, so 0x34 followed by 0x12 gives 0x1234.
                result.Services = (ServicesType)(ushort)(Data[16] | (Data[17] << 8));
                result.RestartCode = (RestartCodeType)Data[20];
                result.RestartIndex = Data[21];
                result.FlagsSpecialState = (StateFlagsType)Data[22];
                // Byte 23 is optional; when present it supplies the high byte of the flags.
                if (Data.Length > 23) result.FlagsSpecialState |= (StateFlagsType)(Data[23] << 8);
                result.isOnline = true;

                // With a nonzero CanID only CanID is copied. Otherwise byte 2 is read again as
                // LBClass and UnitID is copied.
                if (CanID != 0)
                {
                    ((SubDeviceV7)result).CanID = CanID;
                }
                else
                {
                    ((DeviceV7)result).LBClass = (DeviceV7.LBClassType)Data[2];
                    ((DeviceV7)result).UnitID = UnitID;
                }

                result.SoftDate = SoftDate;
                result.isOnline = true;
                return result;
            }
        }

        public Byte Aclass => this.Data.Length > 24 ? this.Data[24] : (Byte)0;
        /// <summary>
        /// Uses the low nibble of byte 25; the high nibble goes to Cdevtype.
        /// </summary>
        public Byte Bplatform => this.Data.Length > 25 ? (Byte)(this.Data[25] & 0x0F) : (Byte)0;
        /// <summary>
        /// Byte 26 gives the low 8 bits and the high nibble of byte 25 gives bits 8-11.
        /// </summary>
        public UInt16 Cdevtype => this.Data.Length > 26 ? (UInt16)(this.Data[26] | (((this.Data[25] >> 4) & 0x0F) << 8)) : (UInt16)0;
        public Byte Elocal => this.Data.Length > 27 ? this.Data[27] : (Byte)0;

        public Byte Count => this.Data.Length > 28 ? this.Data[28] : (Byte)0;

        public DateTime SoftDate
        {
            get
            {
                // Count records of five bytes each follow byte 28 and are skipped. With Count 2
                // the marker is at index 39 and the seconds at 40 to 43, so 44 bytes are needed.
                int pos = 29 + Count * 5;
                // If the 'T' marker or the four bytes after it are missing, the result is
                // DateTime.MinValue.
                if (Data.Length <= pos + 4 || Data[pos] != 'T')
                    return DateTime.MinValue;
                
                pos++;
                Union32 val = new Union32();
                val.Byte0 = Data[pos++];
                val.Byte1 = Data[pos++];
                val.Byte2 = Data[pos++];
                val.Byte3 = Data[pos++];
                // The four bytes form an unsigned count of seconds added to PackV7NtpAns.Epoch.
                return PackV7NtpAns.Epoch.AddSeconds(val.UValue);
            }
        }

        public PackV7WhoAns(PackV7 pack) : base(pack) { }
        /// <summary>
        /// Wraps the pack without any checks; decoding happens only when the getters are read.
        /// </summary>
        internal static PackV7WhoAns Parse(PackV7 pack)
        {
            return new PackV7WhoAns(pack);
        }
        public override string ToString()
        {
            // A payload too short for Device gives an empty string.
            if (Device == null) return string.Empty;
            return Device.ToLogString();
        }
    }
}
