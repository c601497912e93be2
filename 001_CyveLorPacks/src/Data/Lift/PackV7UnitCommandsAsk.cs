using static CyveLor.Models.DeviceV7;

namespace CyveLor.Packs.Data.Lift
{
    /// <summary>
    /// Запрос. Пакет на выполнение запроса UnitCommands (Сброс состояния контроллера ЛБ)
    /// </summary>
    public class PackV7UnitCommandsAsk : PackV7Lift
    {
        /// <summary>
        /// Команды ЛБ
        /// </summary>
        public enum UnitCommandType : byte
        {
            /// <summary>
            /// Values are sent as the byte at index 1 of the request, so the order of members fixes
            /// the wire codes.
            /// </summary>
            None,
            StateReset,
            TurnOnElevator,
            TurnOfElevatorAbolutely,
            TurnOfElevatorGraduallyy,
            /// <summary>
            /// RestartLiftUnit shares the code of TurnOfElevatorGraduallyy, so the two cannot be
            /// told apart once sent or read back.
            /// </summary>
            RestartLiftUnit = TurnOfElevatorGraduallyy,
        }
        /// <summary>
        /// Команда кабины
        /// </summary>
        public static readonly LiftPackType PackCommand = LiftPackType.AskUnitCommands;

        /// <summary>
        /// Класс пакетов ПЛК
        /// </summary>
        public static readonly ClassPackType PackClass = PackV7Data.PackClass;

        /// <summary>
        /// Тип пакетов
        /// </summary>
        public static readonly PackV7Data.TypePackType PackType = PackV7Data.TypePackType.Lift;

        /// <summary>
        /// Команда ЛБ
        /// </summary>
        public UnitCommandType UnitCommand
        {
            get
            {
                if (Data.Length < 2)
                    return UnitCommandType.None;
                return (UnitCommandType)Data[1];
            }
            set
            {
                // Writes to a too-short buffer are dropped without notice; the constructor always
                // builds 3 bytes, so this only matters if Data is replaced.
                if (Data.Length >= 2)
                    Data[1] = (byte)value;
            }
        }

        public PackV7UnitCommandsAsk()
        {
            Command = PackCommand;
            // Layout: pack command, unit command (starts as None), then a fixed 0x55 byte.
            Data = new byte[] { (byte)Command, 0, 0x55 };
        }
    }
}
