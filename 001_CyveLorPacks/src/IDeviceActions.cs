using CyveLor.Models;

namespace CyveLor.Packs;

/// <summary>
/// Combines packet and callback sending with device description events; implementers must supply
/// both contracts.
/// </summary>
public interface IDeviceActions : IPackActions, ICallbackActions
{
	/// <summary>
	/// Событие, получаемое при успешном выполнении запроса описания устройства
	/// </summary>
	event VirtualDeviceV7.OnVirtChangeDelegate OnDevChange;
	/// <summary>
	/// Драйвер для обработки пакетов от устройства
	/// </summary>
	IDeviceActions Driver { get; set; }
	/// <summary>
	/// Setter is internal, so code outside this assembly can read the ident but never change it.
	/// </summary>
	UInt32 ServerIdent { get; internal set; }
	/// <summary>
	/// Вызов события в случае успешного опроса устройства
	/// </summary>
	/// <param name="virt">Параметры устройства</param>
	internal void RiseOnDevChange(VirtualDeviceV7? virt = null);
}
