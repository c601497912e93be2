namespace CyveLor;

/// <summary>
/// Параметры обмена с прибором
/// </summary>
public static class DeviceV7Worker
{
    /// <summary>
    /// Сколько отправленный пакет ждет ответа, прежде чем стать Timeout
    /// </summary>
    public static TimeSpan TimeoutConfirmPackFrom = TimeSpan.FromSeconds(3);
}
