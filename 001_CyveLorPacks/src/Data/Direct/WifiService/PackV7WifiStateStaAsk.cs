/*
 * Builds a request for the Wi-Fi station connection settings. The constructor stamps the Ask
 * command and the GetStaWifi code, and the class adds no payload fields of its own.
 */
namespace CyveLor.Packs.Data.Direct.WifiService
{
    //0x0026 - получить параметры WiFi STA
    public class PackV7WifiStateStaAsk : PackV7WifiService
    {
        public static readonly WifiCommandType PackWifiCommand = WifiCommandType.GetStaWifi;
        public static readonly DirectPackType PackCommand = PackCommandAsk;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7WifiStateStaAsk() { Command = PackCommand; WifiCommand = PackWifiCommand; }
    }
}
