/*
 * Builds a find request: payload byte 0 holds the command code and byte 1 a timeout in seconds, 0
 * to 255, defaulting to 60.
 */
namespace CyveLor.Packs.Data.Direct
{
    public class PackV7FindAsk : PackV7Direct
    {
        /// <summary>
        /// Время (сек.)
        /// </summary>
        public byte TimerSec
        {
            // Reads 0 when there is no timer byte yet.
            get => (Data.Length > 1) ? Data[1] : (byte)0;
            set
            {
                // A payload under two bytes is replaced by a two-byte one, with byte 0 refilled
                // from Command.
                if (Data.Length < 2)
                {
                    byte Code = (byte)Command;
                    Data = new byte[2];
                    Data[0] = Code;
                }
                Data[1] = value;
            }
        }
        /// <summary>
        /// Команда
        /// </summary>
        public static readonly DirectPackType PackCommand = DirectPackType.AskFind;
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
        public PackV7FindAsk()
        {
            // Must come before TimerSec, whose setter copies Command into byte 0 when it grows the
            // payload.
            Command = PackCommand;
            TimerSec = 1 * 60;
        }
    }
}
