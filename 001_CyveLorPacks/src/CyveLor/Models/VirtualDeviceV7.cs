namespace CyveLor.Models;

/// <summary>
/// Описание устройства: основного (DeviceV7) или подустройства на шине CAN (SubDeviceV7)
/// </summary>
public abstract class VirtualDeviceV7
{
    /// <summary>
    /// Событие изменения описания устройства
    /// </summary>
    public delegate void OnVirtChangeDelegate(VirtualDeviceV7? virt);

    /// <summary>
    /// Класс устройства
    /// </summary>
    public enum DevClassType : byte { }

    /// <summary>
    /// Класс подустройства
    /// </summary>
    public enum SubDevClassType : byte { }

    /// <summary>
    /// Код рестарта
    /// </summary>
    public enum RestartCodeType : byte { }

    /// <summary>
    /// Флаги особых состояний
    /// </summary>
    [Flags]
    public enum StateFlagsType : ushort { None = 0 }

    /// <summary>
    /// Поддерживаемые сервисы
    /// </summary>
    [Flags]
    public enum ServicesType : ushort { }

    public DevClassType DevClass;
    public SubDevClassType SubDevClass;
    public string DevVer = string.Empty;
    public string SoftVer = string.Empty;
    public ServicesType Services;
    public RestartCodeType RestartCode;
    public byte RestartIndex;
    public StateFlagsType FlagsSpecialState;
    public bool isOnline;
    public DateTime SoftDate = DateTime.MinValue;

    /// <summary>
    /// Строка для журнала
    /// </summary>
    public virtual string ToLogString() =>
        $"{DevClass}/{SubDevClass} hw:{DevVer} sw:{SoftVer} ({SoftDate:yyyy-MM-dd}) restart:{RestartCode}#{RestartIndex} flags:{FlagsSpecialState} online:{isOnline}";
}
