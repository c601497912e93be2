/*
 * Answer packet for non-volatile memory. It pairs the shared Direct class and type with its own
 * command and builds itself from the received packet.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ энергонезависимой памяти
    /// </summary>
    public class PackV7NVRAMAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsNVRAM;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public PackV7NVRAMAns(PackV7 pack) : base(pack) { }
    }
}
