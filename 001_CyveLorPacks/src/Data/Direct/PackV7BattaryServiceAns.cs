/*
 * Reads the battery-status answer of a direct pack. The BattaryState property unpacks the payload
 * into a BattaryStateStruct holding the flags, charge level, voltages and test timings, and
 * ToString reduces it to the flags and the level. The class only wraps an existing PackV7 through
 * its single constructor, and each read of BattaryState parses Data again.
 */
using System;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7BattaryServiceAns : PackV7Direct
    {
        public static readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;
        public static readonly DirectPackType PackCommand = DirectPackType.AnsBatState; 

        /// <summary>
        /// Bit flags taken from a 16-bit field. Several can be set at once, and a bit with no name
        /// here still shows as a number in ToString.
        /// </summary>
        [Flags]
        public enum BattaryStateType : ushort
        {
            isNone = 0,                    // = 0, 
            isCanBattary = 0x0001,         // = 1, // есть батарея
            isCanCharge = 0x0002,          // = 0x02, // возможно заряжать 
            isBroken = 0x0004,             // = 0x04, // батарея неисправна
            isTestOk = 0x0008,             // = 0x08, // тест выполнен и батарея исправна
            isTestOnline = 0x0010,         // = 0x10, // идет тестирование 
            isCharging = 0x0020,           // = 0x20, // идет зарядка батареи (есть напругеа ~ 24в)
            isEmpty = 0x0040,              // = 0x40, // было полное разрядка батареи. 
            isDischarge = 0x0080,          // = 0x80, // включён источник резервного питания.
        }

        public BattaryStateStruct BattaryState
        {
            get
            {
                BattaryStateStruct res = new();
                // Ten bytes are needed because the last field read is Data[9]. A shorter payload
                // yields the all-zero struct, so Flags is isNone and every number is 0.
                if (Data.Length < 10) return res;
                int ip = 1;
                Union16 u = new();
                u.Byte0 = Data[ip++];
                u.Byte1 = Data[ip++];
                res.Flags = (BattaryStateType)u.UValue;
                res.Level = Data[ip++];
                res.VoltageCur = Data[ip++];
                res.VoltageStartLoad = Data[ip++];
                res.VoltageStart = Data[ip++];
                res.VoltageStopLoad = Data[ip++];
                res.TestTimeInMinute = Data[ip++];
                // Data[9] is scaled by 120, so a byte of 3 gives 360. The largest byte, 255, gives
                // 30600, which still fits the ushort.
                res.NextTestTimeInMinute = (ushort)(Data[ip++] * 120);

                return res;
            }
        }

        public struct BattaryStateStruct
        {
            public BattaryStateType Flags;
            public byte Level;
            public byte VoltageCur;
            public byte VoltageStartLoad;
            public byte VoltageStart;
            public byte VoltageStopLoad;
            public byte TestTimeInMinute;
            public ushort NextTestTimeInMinute;
        }

        public PackV7BattaryServiceAns(PackV7 pack) : base(pack) { }

        public override string ToString()
        {
            var bs = BattaryState;
            return $"Battary {bs.Flags}/{bs.Level}%";
        }
    }
}
