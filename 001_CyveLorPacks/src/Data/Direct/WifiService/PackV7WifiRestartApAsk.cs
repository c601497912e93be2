/*
 * Builds a request to restart the Wi-Fi access point. The constructor stamps the Ask command and
 * the MakeRestartApWifi code, and the class adds no payload fields of its own.
 */
namespace CyveLor.Packs.Data.Direct.WifiService
{
    //0x0027 - перезагрузить точку доступа
    public class PackV7WifiRestartApAsk : PackV7WifiService
    {
        public static readonly WifiCommandType PackWifiCommand = WifiCommandType.MakeRestartApWifi;
        public static readonly DirectPackType PackCommand = PackCommandAsk;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7WifiRestartApAsk() { Command = PackCommand; WifiCommand = PackWifiCommand; }
    }
}
