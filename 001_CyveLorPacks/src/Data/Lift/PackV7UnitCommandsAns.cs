using static CyveLor.Models.DeviceV7;
using System;

namespace CyveLor.Packs.Data.Lift
{
    /// <summary>
    /// Ответ. Пакет на выполнение запроса UnitCommands (Сброс состояния контроллера ЛБ)
    /// </summary>
    public class PackV7UnitCommandsAns : PackV7Lift
    {
        /// <summary>
        /// Тип ответа
        /// </summary>
        public enum ResultType : byte
        {
            Executed = 0,       //Выполнена успешно,
            ComandError = 1,        //Ошибка при выполнении команды,
            ParrameterError = 2,    //Несоответствие параметра
            NoConnection = 3,
        }

        /// <summary>
        /// Команда кабины
        /// </summary>
        public static readonly LiftPackType PackCommand = LiftPackType.AnsUnitCommands;

        /// <summary>
        /// Класс пакетов ПЛК
        /// </summary>
        public static readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;

        /// <summary>
        /// Тип пакетов
        /// </summary>
        public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.Lift;

        /// <summary>
        /// Выполняемая команда.
        /// </summary>
        public PackV7LiftCommandAsk.LiftCommandType LiftCommand
        {
            get
            {
                // Byte 0 holds the pack command, so the executed command sits at index 1; a packet
                // shorter than 2 bytes reports None.
                if (Data.Length < 2)
                    return PackV7LiftCommandAsk.LiftCommandType.None;
                return (PackV7LiftCommandAsk.LiftCommandType)Data[1];
            }
        }

        /// <summary>
        /// Параметр команды.
        /// </summary>
        public byte Param
        {
            get
            {
                if (Data.Length < 3)
                    return 0;
                return Data[2];
            }
        }

        /// <summary>
        /// Результат выполнения команды.
        /// </summary>
        public ResultType Result
        {
            get
            {
                // A reply too short to carry the result byte is reported as a parameter error, not
                // as success.
                if (Data.Length < 4)
                    return ResultType.ParrameterError;
                return (ResultType)Data[3];
            }
        }

        /// <summary>
        /// Команды ЛБ
        /// </summary>
        public PackV7LiftCommandAsk.LiftCommandType[] CommandList
        {
            get
            {
                // Only a GetCommand reply carries a list: every byte after the 4-byte header is
                // one command, e.g. 7 bytes of data give 3 commands.
                if (LiftCommand == PackV7LiftCommandAsk.LiftCommandType.GetCommand)
                {
                    PackV7LiftCommandAsk.LiftCommandType[] value = new PackV7LiftCommandAsk.LiftCommandType[Data.Length - 4];
                    Array.Copy(Data, 4, value, 0, value.Length);
                    return value;
                }
                // Any other reply yields a one-item list holding GetCommand.
                return new PackV7LiftCommandAsk.LiftCommandType[] { PackV7LiftCommandAsk.LiftCommandType.GetCommand };
            }
        }

        /// <summary>
        /// Ответ. Пакет на выполнение запроса UnitCommands
        /// </summary>
        public PackV7UnitCommandsAns(PackV7 packV7) : base(packV7)
        {
            Command = PackCommand;
        }

        public override string ToString()
        {
            return $"Команда ЛБ {LiftCommand} - {Result}";
        }
    }
}
