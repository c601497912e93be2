/*
 * A G723_1 voice frame whose Data is 96 payload bytes followed by a button-state byte at index 96,
 * set to BUTTON_DOWN or BUTTON_UP.
 */
using System;
using CyveLor.Packs.Link;

namespace CyveLor.Packs.Voice;

public class PackV7VoiceFrame_G723_1 : PackV7Voice
{
    public static new readonly PackV7.ClassPackType PackClass = PackV7Voice.PackClass;
    public static new readonly TypePackType PackType = TypePackType.G723_1;
    public static byte BUTTON_DOWN = 95;
    public static byte BUTTON_UP = 80;

    public bool isButtonPush
    {
        // When Data is under 97 bytes, writes are ignored and reads return false. Any stored value
        // other than BUTTON_DOWN reads as not pushed.
        set
        {
            if (this.Data.Length > 96)
                this.Data[96] = value ? BUTTON_DOWN : BUTTON_UP;
        }
        get
        {
            if (this.Data.Length < 97) return false;
            return this.Data[96] == BUTTON_DOWN;
        }
    }

    public PackV7VoiceFrame_G723_1()
    {
        this.pType = PackType;
        this.Data = new byte[97];
        this.Data[96] = BUTTON_UP;
    }

    public PackV7VoiceFrame_G723_1(byte[] data)
    {
        // Exactly 96 payload bytes are required, and a frame built this way is marked button down.
        if (data.Length != 96) throw new Exception("Не достаточная длинна пакета");
        this.pType = PackType;
        this.Data = new byte[97];
        data.CopyTo(this.Data, 0);
        this.Data[96] = BUTTON_DOWN;
    }

    public PackV7VoiceFrame_G723_1(PackV7 pack) : base(pack) { }
    public override string ToString()
    {
        return null;
    }
}
