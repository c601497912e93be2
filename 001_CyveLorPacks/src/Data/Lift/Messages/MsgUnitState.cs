/*
 * Decodes a lift message that describes the unit: its class, software version, restart code and
 * count, service key with its region and access level, state flags, call source and battery
 * status. Each field sits at a fixed offset from byte 2 to byte 16, and ToString lists all of them
 * as name:value pairs.
 */
using CyveLor.Models;
using CyveLor.Packs.Data.Direct;
using System;

namespace CyveLor.Packs.Data.Lift.Messages
{
    public class MsgUnitState : LiftMessage
    {
        public static readonly LiftMessage.TagType MsgType;

        [Flags]
        public enum LBStateType : byte
        {
            None = 0,
            isGGSTestDone = 0x01,
            isGGSTestOK = 0x02,
            Reserv04 = 0x04,
            Reserv08 = 0x08,
            Reserv10 = 0x10,
            isDispCall = 0x20,
            GSSEnabled = 0x40,
            isPPPMode = 0x80,
        }

        public CyveLor.Models.DeviceV7.LBClassType LBClass;
        public string AppVer = string.Empty;
        public VirtualDeviceV7.RestartCodeType RestartCode;
        public byte RestartCounter;
        public ushort ServiceKey;
        public byte RegionKeyOfServiceKey;
        public byte AccessLevelOfServiceKey;
        public LBStateType LBState;
        public byte SourceOfCall;     // 0 - none, 1 - staircase, 2 - cabin
        public PackV7BattaryServiceAns.BattaryStateType BatteryState;
        public byte BatteryCharge;     // 0-255

        public MsgUnitState(byte[] body)
        {
            // Seventeen bytes cover the last read at body[16]. A shorter body leaves every field
            // at its default and AppVer empty.
            if (body.Length < 17) return;

            Tag = MsgType;

            // Two-byte fields are little-endian. For example, body[2] = 0x05 and body[3] = 0x01
            // give 0x0105, which is 261. ServiceKey follows the same rule.
            LBClass = (CyveLor.Models.DeviceV7.LBClassType)(body[2] + (body[3] << 8));

            // The three version bytes 2, 1 and 7 become the text "2.1.7".
            AppVer = $"{body[4]}.{body[5]}.{body[6]}";
            RestartCode = (VirtualDeviceV7.RestartCodeType)body[7];
            RestartCounter = body[8];
            ServiceKey = (ushort)(body[9] + (body[10] << 8));
            RegionKeyOfServiceKey = body[11];
            AccessLevelOfServiceKey = body[12];
            LBState = (LBStateType)body[13];
            SourceOfCall = body[14];

            // Only one byte is read into the 16-bit battery flags. This is enough because all
            // eight named flags lie within 0x00FF.
            BatteryState = (PackV7BattaryServiceAns.BattaryStateType)body[15];
            BatteryCharge = body[16];
        }

        public override string ToString()
        {
            // The quotes keep a multi-flag value such as "isCanBattary, isCanCharge" apart from
            // the comma separators.
            return $"unitType:{LBClass}, versionOfSoftware:{AppVer}, restartCode:{RestartCode}, restartCounter:{RestartCounter}, servieKey:{ServiceKey}" +
                $", regionKeyOfServiceKey:{RegionKeyOfServiceKey}, accessLevelOfServiceKey:{AccessLevelOfServiceKey}" +
                $", flagsOfUnitState:{LBState.ToString()}, sourceOfCall:{SourceOfCall}, flagsOfBatteryState:\"{BatteryState}\", levelOfBatteryCharge:{BatteryCharge}";
        }
    }
}
