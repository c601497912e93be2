namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на ответ параметров NTP сервиса
    /// </summary>
    public class PackV7NtpAns : PackV7Direct
    {
        public static readonly DirectPackType PackCommand = DirectPackType.AnsNTPState;
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        /// <summary>
        /// Начало отсчета 32-битных секунд прибора
        /// </summary>
        public static readonly DateTime Epoch = new(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Сетевой тайм-аут связи, который несет каждый новый PackV7ConfLink
        /// </summary>
        public static TimeSpan NetTimeStamp = TimeSpan.FromSeconds(90);

        public PackV7NtpAns(PackV7 pack) : base(pack) { }
    }
}
