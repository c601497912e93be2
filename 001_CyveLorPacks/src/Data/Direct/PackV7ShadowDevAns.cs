/*
 * Decodes a reply holding a chain of shadow-device records, each led by its own length byte, into
 * ShadowDeviceV7 objects that carry this pack's CanID. Parsing runs on every read of Channels, and
 * ToString reads Channels again.
 */
using System.Text;
using CyveLor.Models;
using CyveLor.Infrastructure;

namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ состояний теневых устройств
    /// </summary>
    public class PackV7ShadowDevAns : PackV7Direct
    {
        /// <summary>
        /// Список устройств
        /// </summary>
        public ShadowDeviceV7[] Channels
        {
            get
            {
                int i = 1;
                List<ShadowDeviceV7> _list = new();
                // The chain starts at byte 1 and ends at a zero length byte or at the end of the
                // array.
                while (i < Data.Length && Data[i] != 0)
                {
                    // A record is decoded only if its last field, at offset 16, exists; a
                    // truncated tail is skipped.
                    if (i + 16 >= Data.Length)
                        break;
                    ShadowDeviceV7 item = new();
                    int len = Data[i];
                    item.CanID = CanID;
                    // Four bytes form the CPU id with Data[i+1] as the highest byte, so 12 34 56
                    // 78 gives 0x12345678.
                    item.cpuid = (uint)Data[i + 1] << 24 | (uint)Data[i + 2] << 16 | (uint)Data[i + 3] << 8 | Data[i + 4];
                    item.DevClass = (VirtualDeviceV7.DevClassType)Data[i + 5];
                    item.SubDevClass = (VirtualDeviceV7.SubDevClassType)Data[i + 6];
                    // Versions become dotted decimal strings; for example, bytes 2 and 10 give
                    // "2.10".
                    item.DevVer = $"{Data[i + 7]}.{Data[i + 8]}";
                    item.SoftVer = $"{Data[i + 9]}.{Data[i + 10]}.{Data[i + 11]}";
                    item.RestartCode = (VirtualDeviceV7.RestartCodeType)Data[i + 12];
                    item.RestartIndex = Data[i + 13];
                    item.WorkMode = (ShadowDeviceV7.ShadowWorkModeType)Data[i + 14];
                    item.State = (ShadowDeviceV7.ShadowStateType)Data[i + 15];
                    item.InputAndConfigure = (ShadowDeviceV7.ShadowInputAndConfigType)Data[i + 16];
                    _list.Add(item);
                    // Advances by the record's own length byte, not by the 17 bytes read. For
                    // example, len 20 at i = 1 puts the next record at 21.
                    i += len;
                }
                return _list.ToArray();
            }
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Shadows ");
            foreach (var item in Channels)
                builder.Append($"<{item.ToString()}> ");
            return builder.ToString();
        }
        public PackV7ShadowDevAns(PackV7 pack) : base(pack) { }
        public static readonly DirectPackType PackCommand = DirectPackType.AnsShadowDev;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
    }
}
