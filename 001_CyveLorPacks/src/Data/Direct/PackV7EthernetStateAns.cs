/*
 * Answer packet for the Ethernet interface state. It tags the shared Direct class and type with
 * its own command, and it passes the received packet to the PackV7Direct constructor.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ состояния интерфейса Ethernet
    /// </summary>
    public class PackV7EthernetStateAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsETHERNETState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public PackV7EthernetStateAns(PackV7 pack) : base(pack) { }
    }
}
