using System;

namespace CyveLor.Packs.Data.Lift
{
    /// <summary>
    /// Ответ ASK Выполнения команд юнита
    /// </summary>
    public class PackV7LiftCommandAns:PackV7Lift
    {
        /// <summary>
        /// Тип команды ответа
        /// </summary>
        public PackV7UnitCommandsAsk.UnitCommandType UnitCommand
        {
            // Answer layout: byte 0 is the lift packet code, byte 1 the command, byte 2 its
            // parameter, byte 3 the result, and the rest the command list.
            get
            {
                // A body without a command byte reads as None.
                if (Data.Length < 2) return PackV7UnitCommandsAsk.UnitCommandType.None;
                return (PackV7UnitCommandsAsk.UnitCommandType)(Data[1]);
            }
        }
        /// <summary>
        /// Получает параметр запроса
        /// </summary>
        public byte Param
        {
            get
            {
                // A missing parameter byte reads as 0, which cannot be told apart from a real zero
                // parameter.
                if (Data.Length < 3) return 0;
                return Data[2];
            }
        }

        /// <summary>
        /// Тип результата ответа
        /// </summary>
        public PackV7UnitCommandsAns.ResultType Result
        {
            get
            {
                // A body too short to hold a result reads as ParrameterError, so a truncated
                // answer never looks like success.
                if (Data.Length < 4) return PackV7UnitCommandsAns.ResultType.ParrameterError;
                return (PackV7UnitCommandsAns.ResultType)Data[3];
            }
        }
        /// <summary>
        /// Массив комнад
        /// </summary>
        public byte[] commandList
        {
            get
            {
                // With fewer than 4 bytes there is no list, and an empty array is returned instead
                // of null.
                if (Data.Length < 4) return new byte[0];
                // Each read returns a new copy of bytes 4 onward. A 7-byte body gives a 3-byte
                // list.
                byte[] b = new byte[Data.Length-4];
                Array.Copy(Data,4,b,0, b.Length);
                return b;
            }
        }
        /// <summary>
        /// Ответ ASK Выполнения команд юнита
        /// </summary>
        public PackV7LiftCommandAns(PackV7 packV7): base(packV7)
        {
            // The answer code is written into byte 0, replacing whatever the packet held there.
            Command = PackCommand;
        }
        public override string ToString()
        {
            // The text shows the command and the result only. The parameter and the command list
            // are left out.
            return $"Команда лифт {UnitCommand} - {Result}";
        }
        /// <summary>
        /// Тип команды
        /// </summary>
        public static readonly new LiftPackType PackCommand = LiftPackType.AnsLiftCommands;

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
