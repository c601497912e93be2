namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ информации о лифтах
    /// </summary>
    public class PackV7OtkAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsLiftInfo;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        public PackV7OtkAns(PackV7 pack) : base(pack) { }
    }
}
