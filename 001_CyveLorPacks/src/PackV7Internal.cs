/*
 * Wraps a PackV7 with the state needed to put it on the wire and take it back off: sequence bytes,
 * server id, address, key and protocol. CryptMe builds the plain frame (header, payload, CRC-16)
 * and encodes it for Net, Cloud or UART. TryDecryptMe reverses this for received bytes: it picks
 * the transport from the key, checks the CRC and fills v7Pack. Net and UART use the keyed chaining
 * codec ChanCode/ChanDecode, while Cloud uses IdeaEngineKeys with a length prefix and appended key
 * bytes.
 */
using CyveLor.Cripto;
using CyveLor.Models;
using CyveLor.Packs;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

namespace CyveLor.Packs;

internal class PackV7Internal
{
    public static readonly Uri CloudIPEndPoint = new("udp://cloud.vendor.example:4997");
    public PackV7 v7Pack;
    public int TryCount;
    public uint ServerID;
    public byte Ident;
    public byte Reply;
    private byte Retrans;
    public int AddressHASH;
    public object? Tag;

    public DeviceV7.ProtocolType Protocol;

    /// <summary>
    /// This is set by CryptMe or by TryDecryptMe, and every failing path of TryDecryptMe(key)
    /// resets it to Unknown.
    /// </summary>
    public bool isDecripted => Protocol != DeviceV7.ProtocolType.Unknown;

    public byte[] Pack = new byte[0];
    public byte[] Crypted = new byte[0];
    /// <summary>
    /// Starts as a copy of the cloud endpoint; the byte-array constructor replaces it with the
    /// sender's endpoint.
    /// </summary>
    public Uri Address = new(CloudIPEndPoint.AbsoluteUri);
    
    public CriptKey Key = CriptKey.DecryptCloudKey;

    public DateTime SendedTime = DateTime.MinValue;
    public TimeSpan WaitForConfirm = DeviceV7Worker.TimeoutConfirmPackFrom;

    /// <summary>
    /// Initial count 0 and maximum 1: a Wait blocks until a Release, and a second Release with no
    /// Wait between throws SemaphoreFullException.
    /// </summary>
    public System.Threading.SemaphoreSlim WinLocks = new(0, 1);

    /// <summary>
    /// For example, UnitID 1234 and CanID 7 give 1234_007.
    /// </summary>
    public string DevToLogName => $"{v7Pack.UnitID}_{v7Pack.CanID:D3}";

    public PackV7Internal()
    {
        v7Pack = new PackV7();
    }

    public PackV7Internal(PackV7 pack)
    {
        v7Pack = pack;
    }

    public PackV7Internal(byte[] data, System.Net.IPEndPoint? ep = null)
    {
        // Short datagrams are rejected here. The bytes are only stored and are decoded later by
        // TryDecryptMe.
        if (data.Length < 16) throw new("udp len<16");
        v7Pack = new PackV7();
        Crypted = data;
        if (ep != null)
        {
            Address = new Uri($"udp://{ep.Address}:{ep.Port}");
            AddressHASH = ep.GetHashCode();
        }

    }

    public void CryptMe(CriptKey key, DeviceV7.ProtocolType proto)
    {
        Key = key;
        Protocol = proto;

        // The frame is 13 header bytes, the payload at 13, then 3 trailer bytes, so a 5-byte
        // payload gives 21 bytes. The header holds Class at 0, Ident 1, Reply 2 and a zero at 3.
        // It then has ServerID's low three bytes little-endian at 4..6, CanID at 7, UnitID's low
        // three bytes at 8..10, Retrans at 11 and pType at 12.
        Pack = new byte[16 + v7Pack.Data.Length];

        Pack[0] = (byte)v7Pack.Class;
        Pack[1] = Ident;
        Pack[2] = Reply;
        Pack[3] = 0;
        Pack[4] = (byte)(ServerID & 0xFF);
        Pack[5] = (byte)((ServerID >> 8) & 0xFF);
        Pack[6] = (byte)((ServerID >> 16) & 0xFF);
        Pack[7] = v7Pack.CanID;
        Pack[8] = (byte)(v7Pack.UnitID & 0xFF);
        Pack[9] = (byte)((v7Pack.UnitID >> 8) & 0xFF);
        Pack[10] = (byte)((v7Pack.UnitID >> 16) & 0xFF);
        Pack[11] = Retrans;
        Pack[12] = v7Pack.pType;
        v7Pack.Data.CopyTo(Pack, 13);
        // The CRC covers everything except the 3 trailer bytes and is stored little-endian in the
        // first two of them. ChanCode uses the last byte.
        var crc = CalcCrc16(Pack);
        Pack[^3] = (byte)(crc & 0xFF);
        Pack[^2] = (byte)((crc >> 8) & 0xFF);

        switch (Protocol)
        {
            case DeviceV7.ProtocolType.Net:
                Crypted = ChanCode(Pack, Key.HashKeyArray);
                break;
            case DeviceV7.ProtocolType.Cloud:
                // The buffer is Pack.Length + 17 rounded up to a multiple of 8, e.g. a 16-byte
                // frame gives 33, rounded to 40. It holds the frame length minus one
                // (little-endian), then the frame from offset 2. The key bytes follow from
                // Pack.Length + 1, overwriting the frame's last byte, which the receiver doesn't
                // copy.
                var n = ((Pack.Length + 17) / 8 * 8);
                if (((Pack.Length + 17) % 8) != 0)
                    n += 8;
                var tmp = new byte[n];
                tmp[0] = (byte)((Pack.Length - 1) & 0xFF);
                tmp[1] = (byte)(((Pack.Length - 1) >> 8) & 0xFF);
                Pack.CopyTo(tmp, 2);
                Key.HashKeyArray.CopyTo(tmp, Pack.Length + 1);
                Crypted = IdeaEngineKeys.EncryptBytesCloud(tmp);
                break;
            case DeviceV7.ProtocolType.UART:
                Crypted = ChanCode(Pack, Key.HashKeyArray);
                // The UART frame is a 0xFF marker, the frame length big-endian, then the encoded
                // bytes, which are as long as Pack.
                var CryptedWithLen = new byte[Crypted.Length + 3];
                CryptedWithLen[0] = 0xFF;
                CryptedWithLen[1] = (byte)((Pack.Length & 0xFF00) >> 8);
                CryptedWithLen[2] = (byte)((Pack.Length & 0x00FF));
                Crypted.CopyTo(CryptedWithLen, 3);
                Crypted = CryptedWithLen;
                break;
            case DeviceV7.ProtocolType.Unknown:
                break;
        }
    }

    public bool TryDecryptMe(CriptKey key)
    {
        byte[] iPack = new byte[0];
        Key = key;

        // Only the key selects the transport: the cloud key means Cloud, the default key means
        // UART, and any other key means Net.
        if (key.isCloud)
            Protocol = DeviceV7.ProtocolType.Cloud;
        else if (key.isDefault)
            Protocol = DeviceV7.ProtocolType.UART;
        else
            Protocol = DeviceV7.ProtocolType.Net;

        switch (Protocol)
        {
            case DeviceV7.ProtocolType.Unknown:
            case DeviceV7.ProtocolType.Net:
                // 16 bytes is the smallest frame.
                if (Crypted.Length < 16)
                {
                    Protocol = DeviceV7.ProtocolType.Unknown;
                    return false;
                }
                iPack = ChanDecode(Crypted, Key.HashKeyArray);
                var c1 = CalcCrc16(iPack);
                if ((iPack[^3] != (byte)(c1 & 0xFF)) || (iPack[^2] != (byte)((c1 >> 8) & 0xFF)))
                {
                    Protocol = DeviceV7.ProtocolType.Unknown;
                    return false;
                }
                break;

            case DeviceV7.ProtocolType.Cloud:
                var dArr = IdeaEngineKeys.DecryptBytesCloud(Crypted);
                if (dArr == null || dArr.Length < 2)
                {
                    Protocol = DeviceV7.ProtocolType.Unknown;
                    return false;
                }
                // The prefix is the frame length minus one. For example, a prefix of 20 and a
                // 40-byte buffer pass both checks (21 ≥ 16, 38 ≤ 40) and give a 21-byte frame
                // whose last byte stays zero.
                var olen = dArr[0] | (dArr[1] << 8);

                if (((olen + 1) < 16) || ((olen + 2 + 16) > dArr.Length))    // пакет не может быть больше передаваемого
                {
                    Protocol = DeviceV7.ProtocolType.Unknown;
                    return false;
                }

                iPack = new byte[olen + 1];
                Array.Copy(dArr, 2, iPack, 0, olen);
                var c2 = CalcCrc16(iPack);
                if (iPack[^3] != (byte)(c2 & 0xFF) || iPack[^2] != (byte)((c2 >> 8) & 0xFF))
                {
                    Protocol = DeviceV7.ProtocolType.Unknown;
                    return false;
                }
                break;

            case DeviceV7.ProtocolType.UART:
                if (Crypted.Length < 3)
                {
                    Protocol = DeviceV7.ProtocolType.Unknown;
                    return false;
                }

                // The length is big-endian in bytes 1..2 and must lie in 16..1024, with that many
                // bytes present after the 3-byte header. Any bytes beyond it are ignored.
                int Len = (Crypted[1] << 8) | Crypted[2];

                if ((Crypted[0] != 0xFF) || (Len < 16) || (Len > 1024) || ((Len + 3) > Crypted.Length))
                {
                    Protocol = DeviceV7.ProtocolType.Unknown;
                    return false;
                }
                byte[] tP = new byte[Len];
                Array.Copy(Crypted, 3, tP, 0, Len);
                iPack = ChanDecode(tP, Key.HashKeyArray);
                var c3 = CalcCrc16(iPack);
                if ((iPack[^3] != (byte)(c3 & 0xFF)) || (iPack[^2] != (byte)((c3 >> 8) & 0xFF)))
                {
                    Protocol = DeviceV7.ProtocolType.Unknown;
                    return false;
                }
                break;
        }

        Pack = iPack;

        // Fields are read with CanID at 3, UnitID from 4..6 and ServerID from 8..10; byte 7 is not
        // read.
        v7Pack.Class = (PackV7.ClassPackType)(Pack[0]);
        Ident = Pack[1];
        Reply = Pack[2];
        v7Pack.CanID = Pack[3];
        v7Pack.UnitID = (uint)(Pack[4] | (Pack[5] << 8) & 0xFF00 | (Pack[6] << 16) & 0xFF0000);
        ServerID = (uint)(Pack[8] | (Pack[9] << 8) & 0xFF00 | (Pack[10] << 16) & 0xFF0000);
        Retrans = Pack[11];
        v7Pack.pType = Pack[12];
        // A 16-byte frame has no payload, so v7Pack.Data keeps whatever it held before.
        if (Pack.Length > 16)
        {
            v7Pack.Data = new byte[Pack.Length - 16];
            Array.Copy(Pack, 13, v7Pack.Data, 0, v7Pack.Data.Length);
        }

        return true;
    }

    public bool TryDecryptMe(CriptKey[]? keys)
    {
        if (keys == null) return false;

        // The cloud key is tried first, so an empty keys array can still produce a cloud match.
        Protocol = DeviceV7.ProtocolType.Unknown;
        if (TryDecryptMe(CriptKey.DecryptCloudKey))
            return true;

        foreach (var key in keys)
        {
            // Any match from the list reports Net, even for a default key that was decoded as
            // UART. If nothing matches, Key is left as the last key tried.
            if (TryDecryptMe(key))
            {
                Protocol = DeviceV7.ProtocolType.Net;
                break;
            }
        }

        return Protocol != DeviceV7.ProtocolType.Unknown;
    }


    /// <summary>
    /// CRC-16 with polynomial 0x1021, initial value 0, most significant bit first, over all but the
    /// last 3 bytes. Frames of 3 bytes or fewer give 0.
    /// </summary>
    private static ushort CalcCrc16(byte[] _Pack)
    {
        ushort _crc = 0;
        for (int indq = 0; indq < _Pack.Length - 3; indq++)
        {
            _crc ^= (ushort)(_Pack[indq] << 8);
            for (int i = 0; i < 8; i++)
            {
                _crc = (ushort)((_crc & 0x8000) > 0 ? (_crc << 1) ^ 0x1021 : _crc << 1);
            }
        }
        return _crc;
    }

    private static byte[] ChanCode(byte[] _Pack, byte[] _KeySys)
    {
        // A random seed byte (0..254) chains into the first byte and picks the first key index.
        // The receiver recovers it from the last byte, so the same frame usually encodes
        // differently each time.
        byte key = (byte)((new System.Random().Next(255)) & 0xFF);
        byte bTXB = 0;
        byte bB0 = key;
        int iC1 = bB0;
        int bX = 0;


        byte[] tPack = (byte[])_Pack.Clone();
        // Two rotate-left steps are applied to the seed and only the low nibble is kept as a key
        // index 0..15; e.g. seed 0x41 gives index 5.
        for (int i = 0; i < 2; i++)
        {
            var b1 = 0 != (0x80 & iC1);
            iC1 <<= 1;
            if (b1) iC1 |= 1;
        }
        iC1 &= 0x0F;
        // Forward pass over all but the last byte: XOR with the previous intermediate byte (the
        // seed for the first), then with the key byte. The next key index is that output plus one,
        // modulo 16.
        for (var Ind = 0; Ind < _Pack.Length - 1; Ind++)
        {
            bTXB = _KeySys[iC1];
            tPack[Ind] = (byte)(tPack[Ind] ^ bB0);
            bB0 = tPack[Ind];
            tPack[Ind] = (byte)(tPack[Ind] ^ bTXB);

            iC1 = ((tPack[Ind] + 1) & 0xF);
        }
        bB0 = 1;
        iC1 = 4;
        byte cr_16 = 0;
        // A table-driven checksum of the first-pass output, XORed with the seed, fills the last
        // byte.
        for (var Ind = 0; Ind < tPack.Length - 1; Ind++)
        {
            cr_16 = m_ELRAVEXCryptTable[(cr_16 ^ tPack[Ind]) & 0xFF];
        }
        tPack[^1] = (byte)(cr_16 ^ key);
        // Backward pass over every byte, starting at key index 4 (looked up through the table)
        // with a chain value of 1.
        for (int Ind = _Pack.Length - 1; Ind >= 0; Ind--)
        {
            bTXB = m_ELRAVEXCryptTable[_KeySys[iC1]];
            tPack[Ind] = (byte)(tPack[Ind] ^ bB0);
            bB0 = tPack[Ind];
            tPack[Ind] = (byte)(tPack[Ind] ^ bTXB);
            iC1 = (iC1 + 1) & 0xF;
        }
        return tPack;
    }

    private static byte[] ChanDecode(byte[] _Crypt, byte[] _KeySys)
    {
        byte bTXB = 0;
        byte bB0 = 1;
        int iC1 = 4;

        byte[] tPack = (byte[])_Crypt.Clone();
        // Undoes the backward pass first, from the same fixed start (key index 4, chain 1). This
        // exposes the checksum byte and the first-pass output.
        for (int Ind = _Crypt.Length - 1; Ind >= 0; Ind--)
        {
            bTXB = m_ELRAVEXCryptTable[_KeySys[iC1]];
            tPack[Ind] = (byte)(tPack[Ind] ^ bTXB);
            var bPrev = tPack[Ind];
            tPack[Ind] = (byte)(tPack[Ind] ^ bB0);
            bB0 = bPrev;
            iC1 = (iC1 + 1) & 0xF;
        }
        byte cr_16 = 0;
        for (var Ind = 0; Ind < tPack.Length - 1; Ind++)
        {
            cr_16 = m_ELRAVEXCryptTable[(cr_16 ^ tPack[Ind]) & 0xFF];
        }
        // The checksum of all bytes except the last, XORed with the last byte, gives back the
        // seed.
        bB0 = (byte)(cr_16 ^ tPack[_Crypt.Length - 1]);
        iC1 = bB0;
        for (int i = 0; i < 2; i++)
        {
            var b1 = 0 != (0x80 & iC1);
            iC1 <<= 1;
            if (b1) iC1 |= 1;
        }
        iC1 &= 0x0F;
        // Undoes the forward pass. Each next key index comes from the still-encoded byte, just as
        // ChanCode takes it from its output.
        for (var Ind = 0; Ind < _Crypt.Length; Ind++)
        {
            bTXB = _KeySys[iC1];
            iC1 = ((tPack[Ind] + 1) & 0xF);
            tPack[Ind] = (byte)(tPack[Ind] ^ bTXB);
            bTXB = tPack[Ind];
            tPack[Ind] = (byte)(tPack[Ind] ^ bB0);
            bB0 = bTXB;
        }
        return tPack;
    }

    /// <summary>
    /// Both codec directions index this same table.
    /// </summary>
    private static readonly byte[] m_ELRAVEXCryptTable = new byte[]{
        0x00, 0x43, 0x86, 0xC5, 0x4F, 0x0C, 0xC9, 0x8A,
        0x9E, 0xDD, 0x18, 0x5B, 0xD1, 0x92, 0x57, 0x14,
        0x7F, 0x3C, 0xF9, 0xBA, 0x30, 0x73, 0xB6, 0xF5,
        0xE1, 0xA2, 0x67, 0x24, 0xAE, 0xED, 0x28, 0x6B,
        0xFE, 0xBD, 0x78, 0x3B, 0xB1, 0xF2, 0x37, 0x74,
        0x60, 0x23, 0xE6, 0xA5, 0x2F, 0x6C, 0xA9, 0xEA,
        0x81, 0xC2, 0x07, 0x44, 0xCE, 0x8D, 0x48, 0x0B,
        0x1F, 0x5C, 0x99, 0xDA, 0x50, 0x13, 0xD6, 0x95,
        0xBF, 0xFC, 0x39, 0x7A, 0xF0, 0xB3, 0x76, 0x35,
        0x21, 0x62, 0xA7, 0xE4, 0x6E, 0x2D, 0xE8, 0xAB,
        0xC0, 0x83, 0x46, 0x05, 0x8F, 0xCC, 0x09, 0x4A,
        0x5E, 0x1D, 0xD8, 0x9B, 0x11, 0x52, 0x97, 0xD4,
        0x41, 0x02, 0xC7, 0x84, 0x0E, 0x4D, 0x88, 0xCB,
        0xDF, 0x9C, 0x59, 0x1A, 0x90, 0xD3, 0x16, 0x55,
        0x3E, 0x7D, 0xB8, 0xFB, 0x71, 0x32, 0xF7, 0xB4,
        0xA0, 0xE3, 0x26, 0x65, 0xEF, 0xAC, 0x69, 0x2A,
        0x3D, 0x7E, 0xBB, 0xF8, 0x72, 0x31, 0xF4, 0xB7,
        0xA3, 0xE0, 0x25, 0x66, 0xEC, 0xAF, 0x6A, 0x29,
        0x42, 0x01, 0xC4, 0x87, 0x0D, 0x4E, 0x8B, 0xC8,
        0xDC, 0x9F, 0x5A, 0x19, 0x93, 0xD0, 0x15, 0x56,
        0xC3, 0x80, 0x45, 0x06, 0x8C, 0xCF, 0x0A, 0x49,
        0x5D, 0x1E, 0xDB, 0x98, 0x12, 0x51, 0x94, 0xD7,
        0xBC, 0xFF, 0x3A, 0x79, 0xF3, 0xB0, 0x75, 0x36,
        0x22, 0x61, 0xA4, 0xE7, 0x6D, 0x2E, 0xEB, 0xA8,
        0x82, 0xC1, 0x04, 0x47, 0xCD, 0x8E, 0x4B, 0x08,
        0x1C, 0x5F, 0x9A, 0xD9, 0x53, 0x10, 0xD5, 0x96,
        0xFD, 0xBE, 0x7B, 0x38, 0xB2, 0xF1, 0x34, 0x77,
        0x63, 0x20, 0xE5, 0xA6, 0x2C, 0x6F, 0xAA, 0xE9,
        0x7C, 0x3F, 0xFA, 0xB9, 0x33, 0x70, 0xB5, 0xF6,
        0xE2, 0xA1, 0x64, 0x27, 0xAD, 0xEE, 0x2B, 0x68,
        0x03, 0x40, 0x85, 0xC6, 0x4C, 0x0F, 0xCA, 0x89,
        0x9D, 0xDE, 0x1B, 0x58, 0xD2, 0x91, 0x54, 0x17
};

    public override string ToString()
    {
        // This dumps the plain frame, not the encoded bytes.
        return StringHelper.GetHEXStringWithSpace(Pack);
    }
}
