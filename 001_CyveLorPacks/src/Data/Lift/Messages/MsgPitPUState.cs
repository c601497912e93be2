/*
 * Decodes a lift message holding the pit panel's state flags and test flags, each taken from a
 * four-byte field.
 */
using CyveLor.Packs.Data.Direct;
using System;

namespace CyveLor.Packs.Data.Lift.Messages
{
    public class MsgPitPUState : LiftMessage
    {
        public static readonly LiftMessage.TagType MsgType = LiftMessage.TagType.PitPUState;

        [Flags]
        public enum PitPUStateType : byte
        {
            None = 0,
            isCANEnabled = 0x01,
            isWiFiEnabled = 0x02,
            isCANExist = 0x04,
            isWiFiExist = 0x08,
            isCallPit = 0x10,
            isCallLanding = 0x20,
            isVoiceEnabled = 0x40,
            isPPPMode = 0x80,
        }
        public MsgPitPUState.PitPUStateType PUState;
        public MsgCabinPUState.PUTestFlagType PUTestFlag;

        public MsgPitPUState(byte[] body)
        {
            // Ten bytes cover both four-byte fields, at offsets 2 and 6. A shorter body leaves Tag
            // and both fields at their defaults.
            if (body.Length < 10) return;

            Tag = MsgType;

            Union32 b = Union32.Parse(body, 2);
            // The 32-bit value is narrowed to a one-byte flag enum, so in an unchecked context
            // only its low eight bits remain.
            PUState = (PitPUStateType)b.Value;
            b = Union32.Parse(body, 6);
            PUTestFlag = (MsgCabinPUState.PUTestFlagType)b.Value;
        }
    }
}
