namespace CyveLor.Packs.Data.Direct
{
    /// <summary>
    /// Request for the input state, holding only the command code.
    /// </summary>
    public class PackV7InputAsk : PackV7Direct
    {
        /// <summary>
        /// Команда
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskInputState;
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
        public PackV7InputAsk()
        {
            Command = PackCommand;
        }
    }
}
