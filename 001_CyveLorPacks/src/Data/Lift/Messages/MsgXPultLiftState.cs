/*
 * Decodes a lift message made of three level bytes, CallCANID, the unit class, Table, Pref and
 * Suf, the work mode, service key, restart data, a five-byte classic state, and battery and panel
 * states for the unit, cabin and pit. Every field sits at a fixed offset from byte 2 through byte
 * 25. A body under 26 bytes leaves Tag unset and all fields at their defaults, and CallCANID stays
 * 0xFF.
 */
using CyveLor.Models;
using CyveLor.Packs.Data.Direct;
using System;

namespace CyveLor.Packs.Data.Lift.Messages
{
    public class MsgXPultLiftState : LiftMessage
    {
        public static readonly LiftMessage.TagType MsgType = LiftMessage.TagType.XPultLiftState;

        /// <summary>
        /// These are plain values, not flags. None through BatCharging run from 0 to 8 and
        /// BatReservPower is 0x10, so any other byte prints as its number.
        /// </summary>
        public enum PUBattaryStateType : byte
        {
            None,
            BadBat,
            BatVal10,
            BatVal25,
            BatVal50,
            BatVal75,
            BatVal100,
            BatTestInProgress,
            BatCharging,
            BatReservPower = 0x10,
        }

        [Flags]
        public enum PUStateType : byte
        {
            None = 0,
            isCANEnabled = 0x01,
            isWiFiEnabled = 0x02,
            isCANExist = 0x04,
            isWiFiExist = 0x08,
            isVoiceEnabled = 0x10,
            isPPPMode = 0x20,
            isVoiceTestCabinDone = 0x40,
            isVoiceTestCabinOk = 0x80,
        }

        public byte LevelCur;
        public byte LevelCurDoorA;
        public byte LevelCurDoorB;

        public byte CallCANID = 0xFF;

        public CyveLor.Models.DeviceV7.LBClassType LBClass;
        public byte Table;
        public byte Pref, Suf;

        public MsgGlobalLiftState.LiftWorkType LiftWorkState;
        public ushort ServiceKey;                // Subscriber key

        public CyveLor.Models.VirtualDeviceV7.RestartCodeType RestartCode;
        public byte RestartCounter;
        public MsgClassicLiftState.LiftClassicType LiftClassic;

        public PUBattaryStateType LBBattaryState;
        public PUStateType CabinPUState;
        public PUBattaryStateType CabinPUBattaryState;
        public PUStateType PitPUState;
        public PUBattaryStateType PitPUBattaryState;

        public MsgXPultLiftState(byte[] body)
        {
            if (body.Length < 26) return;

            Tag = MsgType;

            Union64 u = new Union64();

            LevelCur = body[2];
            LevelCurDoorA = body[3];
            LevelCurDoorB = body[4];
            CallCANID = body[5];

            // Two-byte fields are little-endian, so bytes 0x02 and 0x01 give 0x0102, which is 258.
            // ServiceKey at bytes 12–13 follows the same rule.
            LBClass = (DeviceV7.LBClassType)(body[6] + (body[7] << 8));
            Table = body[8];
            Pref = body[9];
            Suf = body[10];

            LiftWorkState = (MsgGlobalLiftState.LiftWorkType)(body[11]);
            ServiceKey = (ushort)(body[12] + (body[13] << 8));

            RestartCode = (VirtualDeviceV7.RestartCodeType)(body[14]);
            RestartCounter = body[15];

            // Bytes 16–20 fill Byte0–Byte4 of the new Union64. Its three upper bytes are not
            // written here before UValue is cast to LiftClassicType.
            u.Byte0 = body[16];
            u.Byte1 = body[17];
            u.Byte2 = body[18];
            u.Byte3 = body[19];
            u.Byte4 = body[20];
            LiftClassic = (MsgClassicLiftState.LiftClassicType)u.UValue;

            LBBattaryState = (PUBattaryStateType)body[21];
            CabinPUState = (PUStateType)body[22];
            CabinPUBattaryState = (PUBattaryStateType)body[23];
            PitPUState = (PUStateType)body[24];
            PitPUBattaryState = (PUBattaryStateType)body[25];
        }
    }
}
