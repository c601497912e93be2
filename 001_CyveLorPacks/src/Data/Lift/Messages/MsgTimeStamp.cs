/*
 * Decodes a lift message carrying a 32-bit timestamp, a one-byte fine timestamp and a one-byte
 * time zone.
 */
using CyveLor.Packs.Data.Direct;
using System;

namespace CyveLor.Packs.Data.Lift.Messages
{
    public class MsgTimeStamp : LiftMessage
    {
        public static readonly LiftMessage.TagType MsgType = LiftMessage.TagType.TimeStamp;
        
        public uint TimeStamp = 0;
        public byte FineTimeStamp = 0;
        public byte TimeZone = 0;

        public MsgTimeStamp(byte[] body)
        {
            // Bytes 2 to 7 are read, so a body under eight bytes leaves Tag unset and all three
            // fields at 0.
            if (body.Length < 8) return;

            Tag = MsgType;

            Union32 u = Union32.Parse(body[2], body[3], body[4], body[5]);
            TimeStamp = u.UValue;
            FineTimeStamp = body[6];
            TimeZone = body[7];
        }

        public override string ToString()
        {
            // FineTimeStamp is left out of the text.
            return $"TimeStamp={TimeStamp}({TimeZone})";
        }
    }
}
