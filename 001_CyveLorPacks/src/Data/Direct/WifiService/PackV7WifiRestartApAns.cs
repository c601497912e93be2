/*
 * Represents the reply to an access-point restart. It can wrap a received packet or, through the
 * parameterless constructor, be created with only the Ans command set. It decodes no payload.
 */
namespace CyveLor.Packs.Data.Direct.WifiService
{
    //0x0027 - перезагрузить точку доступа
    public class PackV7WifiRestartApAns : PackV7WifiService
    {
        public static readonly WifiCommandType PackWifiCommand = WifiCommandType.MakeRestartApWifi;
        public static readonly DirectPackType PackCommand = PackCommandAns;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;
        public PackV7WifiRestartApAns() { Command = PackCommand; }
        public PackV7WifiRestartApAns(PackV7 pack) : base(pack) { }
        public override string ToString() { return $"Restart WifiAP"; }
    }
}
