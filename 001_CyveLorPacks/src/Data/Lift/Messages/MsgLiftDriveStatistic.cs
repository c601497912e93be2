/*
 * Decodes a lift message carrying run counts and run times in seconds for the main drive and the
 * door drive.
 */
using CyveLor.Packs.Data.Direct;

namespace CyveLor.Packs.Data.Lift.Messages
{
    public class MsgLiftDriveStatistic : LiftMessage
    {
        public static readonly LiftMessage.TagType MsgType = LiftMessage.TagType.LiftDriveStatistic;

        public uint MainDriveCountTurnOn = 0;
        public uint MainDriveTimeTurnOnInSecond = 0;
        public uint DoorDriveCountTurnOn = 0;
        public uint DoorDriveTimeTurnOnInSecond = 0;

        public MsgLiftDriveStatistic(byte[] body)
        {
            // A body under 30 bytes leaves Tag unset and all four counters at 0. Thirty bytes
            // cover the last four-byte read at offset 26.
            if (body.Length < 30) return;

            Tag = MsgType;

            // Values start every eight bytes, at offsets 2, 10, 18 and 26, so bytes 6–9, 14–17 and
            // 22–25 are never read.
            Union32 u = Union32.Parse(body, 2);
            MainDriveCountTurnOn = u.UValue;
            u = Union32.Parse(body, 10);
            MainDriveTimeTurnOnInSecond = u.UValue;
            u = Union32.Parse(body, 18);
            DoorDriveCountTurnOn = u.UValue;
            u = Union32.Parse(body, 26);
            DoorDriveTimeTurnOnInSecond = u.UValue;
        }

        public override string ToString()
        {
            return $"LiftDrive:c{MainDriveCountTurnOn}, t{MainDriveTimeTurnOnInSecond}, DoorDrive c{DoorDriveCountTurnOn}, t{DoorDriveTimeTurnOnInSecond}";
        }
    }
}
