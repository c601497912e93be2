/*
 * Builds the battery-service request of a direct pack, whose command code lives in byte 1 of Data.
 */
using CyveLor.Models;

namespace CyveLor.Packs.Data.Direct
{
    public class PackV7BattaryServiceAsk : PackV7Direct
    {
        public static readonly PackV7.ClassPackType PackClass = PackV7Data.PackClass;
        public static readonly PackV7Data.TypePackType PackType = PackV7Direct.PackType;
        public static readonly DirectPackType PackCommand = DirectPackType.AskBatState; 

        public enum BattaryServiceCommandType : byte
        {
            GetState = 0,
            StartTrest = 1,
            StopTest = 2,
            ResetTest = 3,
        }

        public BattaryServiceCommandType BattaryCommand
        {
            get
            {
                // A payload without byte 1 reads as GetState, the same result as an explicit 0.
                if (Data.Length <= 1) return BattaryServiceCommandType.GetState;
                return (BattaryServiceCommandType)Data[1];
            }
            set
            {
                // A payload shorter than two bytes is replaced by a two-byte array that keeps byte
                // 0. At least one byte must already exist, because reading Data[0] of an empty
                // array throws.
                if (Data.Length < 2)
                {
                    var b = Data[0];
                    Data = new byte[2];
                    Data[0] = b;
                }
                Data[1] = (byte)value;
            }
        }

        public PackV7BattaryServiceAsk() { Command = PackCommand; }
    }
}
