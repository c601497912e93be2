using CyveLor.Models;

namespace CyveLor.Infrastructure;

/// <summary>
/// Теневое (резервное) устройство из ответа PackV7ShadowDevAns
/// </summary>
public class ShadowDeviceV7 : SubDeviceV7
{
    /// <summary>
    /// Режим работы
    /// </summary>
    public enum ShadowWorkModeType : byte { }
    /// <summary>
    /// Состояние
    /// </summary>
    public enum ShadowStateType : byte { }
    /// <summary>
    /// Входы и конфигурация
    /// </summary>
    public enum ShadowInputAndConfigType : byte { }

    /// <summary>
    /// Идентификатор процессора
    /// </summary>
    public uint cpuid;
    public ShadowWorkModeType WorkMode;
    public ShadowStateType State;
    public ShadowInputAndConfigType InputAndConfigure;

    public override string ToString() => $"{cpuid:X8} {ToLogString()} {WorkMode}/{State}/{InputAndConfigure}";
}
