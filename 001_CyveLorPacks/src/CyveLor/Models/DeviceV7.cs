namespace CyveLor.Models;

/// <summary>
/// Основное устройство (прибор), с которым драйвер работает по сети
/// </summary>
public class DeviceV7 : VirtualDeviceV7
{
    /// <summary>
    /// Протокол обмена
    /// </summary>
    public enum ProtocolType
    {
        Unknown = 0,
        Net,
        Cloud,
        UART,
    }

    /// <summary>
    /// Тип лифтового контроллера
    /// </summary>
    public enum LBClassType : ushort { }

    public LBClassType LBClass;
    public uint UnitID;
    /// <summary>
    /// Адрес прибора: udp://host:port
    /// </summary>
    public Uri? Address;
    /// <summary>
    /// Ключ связи
    /// </summary>
    public Cripto.CriptKey Key = Cripto.CriptKey.DecryptCloudKey;
    public ProtocolType Protocol = ProtocolType.Net;

    public override string ToLogString() => $"{UnitID} {Address} {LBClass} " + base.ToLogString();
}
