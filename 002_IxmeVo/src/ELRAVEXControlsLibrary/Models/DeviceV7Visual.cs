using CyveLor.Cripto;
using CyveLor.Models;

namespace ELRAVEXControlsLibrary.Models;

/// <summary>
/// Прибор с именем для показа. Файл приборов: по строке на прибор,
/// "&lt;host:port&gt; &lt;unit id&gt; &lt;password&gt; [name]".
/// </summary>
public class DeviceV7Visual : DeviceV7
{
    public string Name = string.Empty;

    /// <summary>
    /// Приборы из файлов, названных в args; args[0] - сама программа.
    /// </summary>
    /// <param name="skipMissingFiles">true: файл, которого нет, пропускается, а не бросает исключение</param>
    public static List<DeviceV7Visual> FromArgs(string[] args, bool skipMissingFiles)
    {
        var devices = new List<DeviceV7Visual>();
        foreach (var file in args.Skip(1))
        {
            if (skipMissingFiles && !File.Exists(file)) continue;
            devices.AddRange(File.ReadAllLines(file).Where(line => !string.IsNullOrWhiteSpace(line)).Select(Parse));
        }
        return devices;
    }

    /// <summary>
    /// Строка файла приборов; FormatException, если она не разбирается.
    /// </summary>
    public static DeviceV7Visual Parse(string line)
    {
        var parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length < 3 || !uint.TryParse(parts[1], out var unitID)
            || !Uri.TryCreate($"udp://{parts[0]}", UriKind.Absolute, out var address) || address.Port <= 0)
            throw new FormatException(line);
        return new DeviceV7Visual
        {
            Address = address,
            UnitID = unitID,
            Key = new CriptKey(parts[2]),
            Protocol = ProtocolType.Net,
            Name = parts.Length > 3 ? string.Join(' ', parts.Skip(3)) : parts[1],
        };
    }
}
