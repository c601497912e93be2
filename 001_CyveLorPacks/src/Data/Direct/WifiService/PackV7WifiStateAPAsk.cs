/*
 * Builds a request for the Wi-Fi soft access point settings. The constructor stamps the Ask
 * command and the GetApWifi code, and the class adds no payload fields of its own.
 */
namespace CyveLor.Packs.Data.Direct.WifiService
{
    //0x0025 - получить параметры WiFi SoftAP
    public class PackV7WifiStateAPAsk : PackV7WifiService
    {
        public static readonly WifiCommandType PackWifiCommand = WifiCommandType.GetApWifi;
        public static readonly DirectPackType PackCommand = PackCommandAsk;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7WifiStateAPAsk() { Command = PackCommand; WifiCommand = PackWifiCommand; }
    }
}
