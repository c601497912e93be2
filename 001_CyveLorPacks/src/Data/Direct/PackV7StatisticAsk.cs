/*
 * Builds a two-byte statistics request whose second byte selects refresh or reset.
 */
namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Пакет на запрос статистики
    /// </summary>
    public class PackV7StatisticAsk : PackV7Direct
    {
        public enum Action : byte
        {
            Refresh,
            Reset
        };
        /// <summary>
        /// Действие
        /// </summary>
        public Action action
        {
            // Reads byte 1 with no length check; the constructor provides two bytes.
            get => (Action)Data[1];
            set => Data[1] = (byte)value;
        }
        public static readonly DirectPackType PackCommand = DirectPackType.AskStatistic;
        public PackV7StatisticAsk() : base()
        {
            Command = PackCommand;
            // The new array leaves byte 1 at zero, so the default action is Refresh.
            Data = new byte[2];
            Data[0] = (byte)PackCommand;
        }
    }
}
