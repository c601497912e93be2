/*
 * Serves both as the outgoing request, whose byte 1 selects a command, and as the result type for
 * decoded replies. Parse reads byte 1 and returns the matching reply class. An unlisted, None or
 * missing byte 1 falls back to a plain instance.
 */
using CyveLor.Packs;
using CyveLor.Packs.Data.Direct.WifiService;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7WifiService : PackV7Direct
    {
        public static readonly DirectPackType PackCommandAsk = DirectPackType.AskWifiState;
        public static readonly DirectPackType PackCommandAns = DirectPackType.AnsWifiState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public enum WifiCommandType : byte
        {
            None = 0x00,
            GetApWifi = 0x01,
            GetStaWifi = 0x02,
            GetWifiList = 0x03,
            MakeRestartApWifi = 0x80,
            MakeRestartStaWifi = 0x81,
        }

        public WifiCommandType WifiCommand
        {
            // A missing byte 1 reads as None.
            get => this.Data.Length > 1 ? (WifiCommandType)this.Data[1] : WifiCommandType.None;
            set
            {
                // Grows the array to two bytes and keeps byte 0, which must already exist.
                if (this.Data.Length <= 1)
                {
                    byte command = this.Data[0];
                    this.Data = new byte[2]; this.Data[0] = command;
                }
                this.Data[1] = (byte)value;
            }
        }

        public PackV7WifiService()
        {
            Command = PackCommandAsk;
        }
        /// <summary>
        /// Command is set to the reply code after base(pack) runs, so the instance carries that
        /// code whatever the base constructor assigned.
        /// </summary>
        public PackV7WifiService(PackV7 pack) : base(pack) {
            Command = PackCommandAns;
        }

        internal static PackV7WifiService Parse(PackV7 pack)
        {
            // A payload holding only byte 0 skips the switch and becomes a plain
            // PackV7WifiService.
            if (pack.Data.Length > 1)
                switch ((WifiCommandType)pack.Data[1])
                {
                    case WifiCommandType.GetApWifi: return new PackV7WifiStateAPAns(pack);
                    case WifiCommandType.GetStaWifi: return new PackV7WifiStateStaAns(pack);
                    case WifiCommandType.GetWifiList: return new PackV7WifiListAns(pack);
                    case WifiCommandType.MakeRestartApWifi: return new PackV7WifiRestartApAns(pack);
                    case WifiCommandType.MakeRestartStaWifi: return new PackV7WifiRestartStaAns(pack);
                }
            return new PackV7WifiService(pack);
        }
    }
}
