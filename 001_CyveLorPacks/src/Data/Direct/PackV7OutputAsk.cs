namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Request for the output state, holding only the command code.
    /// </summary>
    public class PackV7OutputAsk : PackV7Direct
    {
        /// <summary>
        /// Команда
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskOutputState;
        /// <summary>
        /// Класс пакета
        /// </summary>
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;
        /// <summary>
        /// Тип пакета
        /// </summary>
        public static readonly TypePackType PackType = PackV7Direct.PackType;

        /// <summary>
        /// Конструктор
        /// </summary>
        public PackV7OutputAsk()
        {
            Command = PackCommand;
        }
    }
}
