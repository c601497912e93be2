using System;

namespace CyveLor.Packs.Data.Lift
{
    /// <summary>
    /// Запрос ASK Запрос состояния лифта
    /// </summary>
    public class PackV7LiftGetStateAsk:PackV7Lift
    {
        /// <summary>
        /// Массив меток. Необходимые нам метки из уже готового набора возможных меток
        /// </summary>
        public LiftMessage.TagType[] Tags
        {
            // Bytes after the command byte are the requested tags, one per byte.
            get
            {
                // A body holding only the command byte, or an empty body, gives an empty tag
                // array.
                if (Data.Length <= 1) return new LiftMessage.TagType[0];
                LiftMessage.TagType[] tags = new LiftMessage.TagType[Data.Length - 1];
                Array.Copy(Data, 1,tags, 0, Data.Length-1);
                return tags;
            }
            set
            {
                // Assigning tags rebuilds the whole body, so any earlier payload is discarded. The
                // command code is rewritten into byte 0.
                Data = new byte[value.Length + 1];
                Data[0] = (byte)PackCommand;
                for (int i = 0; i < value.Length; i++)
                {
                    // A tag array of n tags gives a body of n+1 bytes. An empty array leaves only
                    // the command byte.
                    Data[i + 1] = (byte)value[i];
                }
            }
        }

        /// <summary>
        /// Запрос ASK Запрос состояния лифта
        /// </summary>
        public PackV7LiftGetStateAsk()
        {
            // Until Tags is assigned, the body holds only the command code.
            Command = PackCommand;
        }
        /// <summary>
        /// Тип команды
        /// </summary>
        public static readonly new LiftPackType PackCommand = LiftPackType.AskLiftGetState;

        /// <summary>
        /// Класс пакета
        /// </summary>
        public static new readonly ClassPackType PackClass = PackV7Data.PackClass;

        /// <summary>
        /// Тип пакета
        /// </summary>
        public static new readonly TypePackType PackType = TypePackType.Lift;
    }
}
