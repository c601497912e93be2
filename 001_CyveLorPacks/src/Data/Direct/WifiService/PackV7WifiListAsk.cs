/*
 * Builds a request for the list of visible Wi-Fi networks. The constructor stamps the Ask command
 * and the GetWifiList code, and the class adds no payload fields of its own.
 */
namespace CyveLor.Packs.Data.Direct.WifiService
{
    //0x0022 - вернуть список доступных сетей
    public class PackV7WifiListAsk : PackV7WifiService
    {
        public static readonly WifiCommandType PackWifiCommand = WifiCommandType.GetWifiList;
        public static readonly DirectPackType PackCommand = PackCommandAsk;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7WifiListAsk() { Command = PackCommand; WifiCommand = PackWifiCommand; }
    }
}
