using CyveLor.Models;
using System.Threading;
using System.Threading.Tasks;

namespace CyveLor.Packs;

/// <summary>
/// Combines device, pack and callback actions into one driver contract.
/// </summary>
public interface IDriverActions : IDeviceActions, IPackActions, ICallbackActions
{
    /// <summary>
    /// Замена данных устройства в очереди SendToDev
    /// </summary>
    /// <param name="dev"></param>
    /// <returns></returns>
    public bool EditDevice(in DeviceV7 dev)
    {
        if (!DelDevice(dev))
            return false;
        return AddDevice(in dev);
    }

    /// <summary>
    /// Свойство Только для чтения. Число устройств в очереди SendToDev
    /// </summary>
    /// <returns></returns>
    int DevicesCount { get; }

    /// <summary>
    /// Свойство Только для чтения. Определяет занятость драйвера. 
    /// </summary>
    bool isWorking { get; internal set; }

    /// <summary>
    /// Получить копию списка всех устройств. Потокобезопасная операция.
    /// </summary>
    /// <returns></returns>
    DeviceV7[] DevicesSafe { get; }


    /// <summary>
    /// Добавить устройство в локальный на драйвера. В рабочем режиме добавляет устройство в очередь SendToDev.
    /// Устройства без адрессов получателей игнорируется.
    /// Устройства в режиме Cloud заменяют текущие записи прибора, иначе создается новые записи устройства.
    /// </summary>
    /// <param name="dev">Добовляемое устройство</param>
    /// <returns>Истина, если добавление произошло успешно</returns>
    bool AddDevice(in DeviceV7 dev);

    /// <summary>
    /// Удалить устройство из локального списка ураквления драйвера. Действия выполняются потоко безопасно.
    /// </summary>
    /// <param name="dev"></param>
    /// <returns></returns>
    bool DelDevice(DeviceV7 dev);


    /// <summary>
    /// Старт драйвера. _ServerIdent - программный идентификатор номера программного драйвера в системе (Актуально при работе с несколькими драйверами одновременно)
    /// </summary>
    bool Run(uint _ServerIdent = 0);

    /// <summary>
    /// Стартует драйвера. _ServerIdent - программный идентификатор номера программного драйвера в системе (Актуально при работе с несколькими драйверами одновременно)
    /// </summary>
    Task RunAsync(CancellationTokenSource cancel, uint _ServerIdent = 0);


    /// <summary>
    /// Закрытие драйвера.
    /// </summary>
    void Close();

    /// <summary>
    /// Закрытие драйвера.
    /// </summary>
    Task CloseAsync();

    /// <summary>
    /// Строка с информацией о версии драйвера
    /// </summary>
    string About { get; }
}
