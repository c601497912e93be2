using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using ELRAVEXControlsLibrary.Models;

namespace ELRAVEXControlsLibrary.ViewModels;

/// <summary>
/// Список приборов, набранный строками файла приборов
/// </summary>
public partial class DeviceConnectionViewModel : ObservableValidator
{
    [ObservableProperty]
    [NotifyDataErrorInfo]
    [CustomValidation(typeof(DeviceConnectionViewModel), nameof(ValidateDevices))]
    private string _devicesText = string.Empty;

    /// <summary>
    /// Приборы из строк, которые разбираются; остальные строки не возвращаются
    /// </summary>
    public List<DeviceV7Visual> Devices => Lines(DevicesText).Select(TryParse).OfType<DeviceV7Visual>().ToList();

    /// <summary>
    /// Ошибка поля называет первую строку, которая не разбирается
    /// </summary>
    public static ValidationResult? ValidateDevices(string text, ValidationContext context)
    {
        var bad = Lines(text).FirstOrDefault(line => TryParse(line) == null);
        return bad == null ? ValidationResult.Success : new ValidationResult($"<host:port> <unit id> <password> [name]: {bad}");
    }

    private static IEnumerable<string> Lines(string text) => text.Split('\n').Where(line => !string.IsNullOrWhiteSpace(line));

    private static DeviceV7Visual? TryParse(string line)
    {
        try
        {
            return DeviceV7Visual.Parse(line.Trim());
        }
        catch (FormatException)
        {
            return null;
        }
    }
}
