namespace CyveLor;

/// <summary>
/// Печать массивов байтов
/// </summary>
public static class StringHelper
{
    /// <summary>
    /// "0A FF 01"
    /// </summary>
    public static string GetHEXStringWithSpace(byte[] data) => string.Join(" ", data.Select(b => b.ToString("X2")));

    /// <summary>
    /// "10 255 1"
    /// </summary>
    public static string GetDECStringWithSpace(byte[] data) => string.Join(" ", data);
}
