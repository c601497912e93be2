/*
 * Answer packet for the input state. It pairs the shared Direct class and type with its own
 * command and builds itself from the received packet.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ состояния входов
    /// </summary>
    public class PackV7InputAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsInputState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public PackV7InputAns(PackV7 pack) : base(pack) { }
    }
}
