/*
 * Handles the CAN-service exchange of direct packs, where byte 1 of Data carries the
 * CANServiceCommandType. The parameterless constructor prepares a request with the ask command,
 * while the constructor taking a PackV7 marks the instance with the answer command. Parse routes
 * an incoming pack to a more specific answer class chosen by that byte. It falls back to this
 * class when the byte is missing or unlisted.
 */
using CyveLor.Packs.Data.Direct.CANService;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7CANService : PackV7Direct
    {
        public static readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;
        public static readonly DirectPackType PackCommandAsk = DirectPackType.AskCANService;
        public static readonly DirectPackType PackCommandAns = DirectPackType.AnsCANService;

        public enum CANServiceCommandType
        {
            None = 0,
            GetCANState = 1,        // = 0x01,         // запрос состояние шины CAN (онлайн автоопределение станций CAN) 
            GetSubDevState = 2,     // = 0x02,       // запрос состояние шины CAN, + запрос настроек подключённых устройств
            GetSubDevType = 3,      // = 0x03,        // запрос текущих типов устройств на CAN 
            ResetCounters = 0x80,   // = 0x80,        // очистить общую статистика по работе шины
        }

        public CANServiceCommandType CANCommand
        {
            get
            {
                // Without byte 1 the command reads as None.
                if (Data.Length <= 1) return CANServiceCommandType.None;
                return (CANServiceCommandType)Data[1];
            }
            set
            {
                // An array of two bytes or fewer is swapped for a new two-byte array that keeps
                // byte 0. A longer payload is written in place, so its trailing bytes survive.
                if (Data.Length <= 2)
                {
                    var b = Data[0];
                    Data = new byte[2];
                    Data[0] = b;
                }
                Data[1] = (byte)value;
            }
        }

        public PackV7CANService() { Command = PackCommandAsk; }

        public PackV7CANService(PackV7 pack) : base(pack) { Command = PackCommandAns; }

        internal static PackV7CANService Parse(PackV7 pack)
        {
            if (pack.Data.Length > 1)
            {
                // For example, Data[1] == 0x02 yields a PackV7CANSubDevStateAns. None or any
                // unlisted byte falls through to the plain class below.
                switch ((CANServiceCommandType)pack.Data[1])
                {
                    case CANServiceCommandType.GetCANState: return new PackV7CANStateAns(pack);
                    case CANServiceCommandType.GetSubDevState: return new PackV7CANSubDevStateAns(pack);
                    case CANServiceCommandType.GetSubDevType: return new PackV7CANSubDevTypesAns(pack);
                    case CANServiceCommandType.ResetCounters: return new PackV7CANResetAns(pack);
                }
            }
            return new PackV7CANService(pack);
        }
    }
}
