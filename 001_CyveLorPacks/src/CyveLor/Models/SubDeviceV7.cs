namespace CyveLor.Models;

/// <summary>
/// Подустройство на шине CAN
/// </summary>
public class SubDeviceV7 : VirtualDeviceV7
{
    public byte CanID;

    public override string ToLogString() => $"CAN {CanID:D3} " + base.ToLogString();
}
