/*
 * Explicit-layout structs that overlay signed, unsigned, floating and byte fields at the same
 * offsets, so a value written through one field can be read through the others. Byte0 is the first
 * byte in memory, which is the low byte on little-endian hosts. Example: Union32.Parse(0x01, 0x02,
 * 0x03, 0x04) gives UValue 0x04030201 and UShort0 0x0201 on such a host.
 */
using System.Runtime.InteropServices;

namespace CyveLor;

/// <summary>
/// 16-битное значение с доступом к байтам (little-endian)
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct Union16
{
    [FieldOffset(0)] public short Value;
    [FieldOffset(0)] public ushort UValue;
    [FieldOffset(0)] public byte Byte0;
    [FieldOffset(1)] public byte Byte1;
}

/// <summary>
/// 32-битное значение с доступом к байтам (little-endian)
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct Union32
{
    [FieldOffset(0)] public int Value;
    [FieldOffset(0)] public uint UValue;
    [FieldOffset(0)] public float FValue;
    [FieldOffset(0)] public byte Byte0;
    [FieldOffset(1)] public byte Byte1;
    [FieldOffset(2)] public byte Byte2;
    [FieldOffset(3)] public byte Byte3;

    /// <summary>
    /// Младшие 16 бит
    /// </summary>
    public ushort UShort0 => (ushort)(UValue & 0xFFFF);

    public static Union32 Parse(byte b0, byte b1, byte b2, byte b3) => new() { Byte0 = b0, Byte1 = b1, Byte2 = b2, Byte3 = b3 };
    /// <summary>
    /// Reads data[offset] through data[offset + 3], so it throws if fewer than 4 bytes remain.
    /// </summary>
    public static Union32 Parse(byte[] data, int offset) => Parse(data[offset], data[offset + 1], data[offset + 2], data[offset + 3]);
    public static Union32 Parse(int value) => new() { Value = value };
    public static Union32 Parse(uint value) => new() { UValue = value };
}

/// <summary>
/// 64-битное значение с доступом к байтам (little-endian)
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct Union64
{
    [FieldOffset(0)] public long Value;
    [FieldOffset(0)] public ulong UValue;
    [FieldOffset(0)] public double FValue;
    [FieldOffset(0)] public byte Byte0;
    [FieldOffset(1)] public byte Byte1;
    [FieldOffset(2)] public byte Byte2;
    [FieldOffset(3)] public byte Byte3;
    [FieldOffset(4)] public byte Byte4;
    [FieldOffset(5)] public byte Byte5;
    [FieldOffset(6)] public byte Byte6;
    [FieldOffset(7)] public byte Byte7;

    /// <summary>
    /// Номер ключа строкой, группами байтов от старшего: "00 00 01 2A ..."
    /// </summary>
    public string KeyStrSplit => StringHelper.GetHEXStringWithSpace(new[] { Byte7, Byte6, Byte5, Byte4, Byte3, Byte2, Byte1, Byte0 });

    /// <summary>
    /// Unlike the Union32 byte overload, this one decodes explicitly as little-endian whatever the
    /// host order. AsSpan throws if fewer than 8 bytes remain from offset.
    /// </summary>
    public static Union64 Parse(byte[] data, int offset) => new() { UValue = System.Buffers.Binary.BinaryPrimitives.ReadUInt64LittleEndian(data.AsSpan(offset, 8)) };
}
