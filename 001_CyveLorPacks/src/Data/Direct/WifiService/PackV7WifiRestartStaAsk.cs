/*
 * Builds a request to restart the Wi-Fi station connection. The constructor stamps the Ask command
 * and the MakeRestartStaWifi code, and the class adds no payload fields of its own.
 */
namespace CyveLor.Packs.Data.Direct.WifiService
{
    //0x0028 - перезагрузить подключение к точке доступа
    public class PackV7WifiRestartStaAsk : PackV7WifiService
    {
        public static readonly WifiCommandType PackWifiCommand = WifiCommandType.MakeRestartStaWifi;
        public static readonly DirectPackType PackCommand = PackCommandAsk;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7WifiRestartStaAsk() { Command = PackCommand; WifiCommand = PackWifiCommand; }
    }
}
