using System;
using System.Collections.Generic;
using System.Linq;
using static CyveLor.Packs.Data.Lift.PackV7LiftGetStateAsk;

namespace CyveLor.Packs.Data.Lift
{
    /// <summary>
    /// Ответ ASK Запрос состояния лифта
    /// </summary>
    public class PackV7LiftGetStateAns:PackV7Lift
    {
        /// <summary>
        /// Состояния - сообщения блока Messages из ответа
        /// </summary>
        public LiftMessage[] LiftStateMessages
        {
            // The body is a run of messages after the command byte, and each message starts with a
            // length byte that counts itself.
            get
            {
                // A new list is built on every read, so repeated calls parse the body again.
                List<LiftMessage> mss = new List<LiftMessage>();
                // Parsing starts at 1 to skip the command code in byte 0.
                int ld = 1;
                // A zero length byte ends the loop, which stops it from spinning in place. A
                // message is taken only if it ends within Data, so with a 10-byte body a 4-byte
                // message at offset 1 is read and the next one starts at offset 5.
                while(ld<Data.Length && Data[ld]!=0 && ld+Data[ld] <= Data.Length)
                {
                   // The copy includes the message's own length byte, because LiftMessage.Parse
                   // expects the tag at index 1.
                   byte[] m = new byte[Data[ld]];
                    Array.Copy(Data, ld, m, 0, m.Length);
                    // The read position advances by the message's declared length, and the next
                    // message starts there.
                    ld += m.Length;
                    mss.Add(LiftMessage.Parse(m));
                }

                return mss.ToArray();
            }
        }

        /// <summary>
        /// Ответ ASK Запрос состояния лифта
        /// </summary>
        public PackV7LiftGetStateAns(PackV7 packV7): base(packV7)
        {
            Command = PackCommand;
        }
        public override string ToString()
        {
            // The text shows only the number of messages, and producing it parses the whole body.
            return $"Лифт {LiftStateMessages.Length}шт";
        }
        /// <summary>
        /// Тип команды
        /// </summary>
        public static readonly new LiftPackType PackCommand = LiftPackType.AnsLiftGetState;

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
