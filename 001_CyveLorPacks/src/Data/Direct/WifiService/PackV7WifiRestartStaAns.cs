/*
 * Represents the reply to a restart of the station connection. It can wrap a received packet or,
 * through the parameterless constructor, be created with only the Ans command set. It decodes no
 * payload.
 */
namespace CyveLor.Packs.Data.Direct.WifiService
{
    //0x0028 - перезагрузить подключение к точке доступа
    public class PackV7WifiRestartStaAns : PackV7WifiService
    {
        public static readonly WifiCommandType PackWifiCommand = WifiCommandType.MakeRestartStaWifi;
        public static readonly DirectPackType PackCommand = PackCommandAns;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7WifiRestartStaAns() { Command = PackCommand; }
        public PackV7WifiRestartStaAns(PackV7 pack) : base(pack) { }
        public override string ToString() { return $"Restart WifiSTA"; }
    }
}
