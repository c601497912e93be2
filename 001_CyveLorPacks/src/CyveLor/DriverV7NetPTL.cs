/*
 * Sends and receives device packets over UDP and tracks each request until its answer or its
 * timeout. Run opens a socket on a free port and starts ReceiveLoopAsync. SendPack finds the
 * device by UnitID, encrypts the packet with its key, parks the request in waiting, marks it
 * Sended and starts WaitConfirmAsync. Receive decrypts each incoming datagram with the registered
 * keys, matches it to a waiting request by Ident and UnitID, marks that request Confirmed and
 * raises OnReceive. Whichever of Receive and WaitConfirmAsync first removes a request from waiting
 * decides its outcome, so a request ends as either Confirmed or Timeout, not both.
 */
using System.Net;
using System.Net.Sockets;
using CyveLor.Models;
using CyveLor.Packs;
using CyveLor.Packs.Data.Callback;
using CyveLor.Packs.Data.Direct;

namespace CyveLor;

/// <summary>
/// Драйвер обмена с приборами по UDP в протоколе Net
/// </summary>
public class DriverV7NetPTL : IDriverActions
{
    /// <summary>
    /// Guarded by a lock on the list itself. Readers take the DevicesSafe snapshot, so the lookups
    /// in SendPack and Receive run outside the lock.
    /// </summary>
    private readonly List<DeviceV7> devices = new();
    /// <summary>
    /// Отправленные запросы, ждущие ответа
    /// </summary>
    private readonly List<PackV7Internal> waiting = new();
    /// <summary>
    /// Null while stopped. SendPack copies it to a local, so a Close between the check and the send
    /// shows up as an ObjectDisposedException, which SendPack catches.
    /// </summary>
    private UdpClient? udp;
    private CancellationTokenSource? cancel;
    /// <summary>
    /// Starts as a completed task, so calling CloseAsync before any Run returns at once.
    /// </summary>
    private Task receiveTask = Task.CompletedTask;
    /// <summary>
    /// Incremented before use, so the first PackID is 1 and 0 stays free to mean that nothing was
    /// sent.
    /// </summary>
    private ulong lastPackID;
    private int lastIdent;

    public event PackV7.OnReceivePackDelegate? OnReceive;
    public event PackV7.OnReceivePackDelegate? OnChangePackState;
    public event CallbackOptions.OnChangeCallbackDelegate? OnChangeCallbackState;
    public event VirtualDeviceV7.OnVirtChangeDelegate? OnDevChange;

    public IDeviceActions Driver { get; set; }
    public uint ServerIdent { get; private set; }
    public bool isWorking { get; private set; }
    uint IDeviceActions.ServerIdent { get => ServerIdent; set => ServerIdent = value; }
    bool IDriverActions.isWorking { get => isWorking; set => isWorking = value; }
    public string About => $"{nameof(DriverV7NetPTL)} {typeof(DriverV7NetPTL).Assembly.GetName().Version}";

    public DriverV7NetPTL()
    {
        Driver = this;
    }

    public int DevicesCount
    {
        get { lock (devices) return devices.Count; }
    }

    public DeviceV7[] DevicesSafe
    {
        get { lock (devices) return devices.ToArray(); }
    }

    public bool AddDevice(in DeviceV7 dev)
    {
        if (dev.Address == null) return false;
        lock (devices)
        {
            var unitID = dev.UnitID;
            // Only Cloud devices replace earlier entries with the same UnitID. For other protocols
            // duplicates stay in the list, and SendPack uses the first one added.
            if (dev.Protocol == DeviceV7.ProtocolType.Cloud)
                devices.RemoveAll(d => d.UnitID == unitID);
            devices.Add(dev);
        }
        return true;
    }

    public bool DelDevice(DeviceV7 dev)
    {
        lock (devices) return devices.Remove(dev);
    }

    public bool Run(uint _ServerIdent = 0)
    {
        if (isWorking) return false;
        ServerIdent = _ServerIdent;
        // Port 0 lets the system choose a free local port.
        udp = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
        cancel = new CancellationTokenSource();
        isWorking = true;
        receiveTask = ReceiveLoopAsync(udp, cancel.Token);
        return true;
    }

    public async Task RunAsync(CancellationTokenSource cancel, uint _ServerIdent = 0)
    {
        if (!Run(_ServerIdent)) return;
        try
        {
            await Task.Delay(Timeout.Infinite, cancel.Token);
        }
        catch (OperationCanceledException) { }
        await CloseAsync();
    }

    public void Close()
    {
        // Cancelling the token and disposing the socket both end ReceiveLoopAsync through its
        // break branch.
        cancel?.Cancel();
        udp?.Dispose();
        udp = null;
        isWorking = false;
    }

    public async Task CloseAsync()
    {
        Close();
        await receiveTask;
    }

    /// <summary>
    /// Находит прибор по UnitID, шифрует пакет его ключом и отправляет на его адрес.
    /// Неизвестный прибор или остановленный драйвер: 0 и ничего не отправляется.
    /// </summary>
    public ulong SendPack(PackV7 pack)
    {
        var dev = DevicesSafe.FirstOrDefault(d => d.UnitID == pack.UnitID);
        var client = udp;
        if (dev?.Address == null || client == null) return 0;

        // Ident example: a counter value of 254 gives 254 % 255 + 1 = 255, and 255 gives 1. The
        // uint cast keeps the remainder positive after the int counter wraps.
        pack.PackID = Interlocked.Increment(ref lastPackID);
        // Ident 0 is left for packets that answer nothing, so the numbering runs 1..255.
        var ip = new PackV7Internal(pack)
        {
            ServerID = ServerIdent,
            Ident = (byte)((uint)Interlocked.Increment(ref lastIdent) % 255 + 1),
            Address = dev.Address,
        };
        ip.CryptMe(dev.Key, dev.Protocol);
        // Added before the datagram leaves, so an answer that arrives at once already finds its
        // request.
        lock (waiting) waiting.Add(ip);
        ip.SendedTime = DateTime.Now;
        // Sended is set before the datagram leaves, so a quick answer's Confirmed comes after it.
        SetState(pack, PackV7.StatePackType.Sended);
        try
        {
            client.Send(ip.Crypted, ip.Crypted.Length, dev.Address.Host, dev.Address.Port);
        }
        catch (Exception e) when (e is SocketException or ObjectDisposedException)
        {
            // A failed send ends as Timeout right away, and no WaitConfirmAsync is started for it.
            lock (waiting) waiting.Remove(ip);
            SetState(pack, PackV7.StatePackType.Timeout);
            return 0;
        }
        _ = WaitConfirmAsync(ip);
        return pack.PackID;
    }

    public Task SendPackAsync(PackV7 pack) => Task.Run(() => SendPack(pack));

    /// <summary>
    /// Отправляет пакет подписки и запускает ее время
    /// </summary>
    public ulong SendCallback(CallbackOptions call)
    {
        var id = SendPack(call.pack);
        if (id == 0) return 0;
        // StartTime is set only when the packet actually went out.
        call.StartTime = DateTime.Now;
        ((ICallbackActions)this).RiseOnChangeCallbackState(call);
        return id;
    }

    public Task SendCallbackAsync(CallbackOptions pack) => Task.Run(() => SendCallback(pack));

    void IPackActions.RiseOnPackChange(PackV7 pack) => OnChangePackState?.Invoke(pack);

    void IPackActions.RiseOnReceive(PackV7 pack) => OnReceive?.Invoke(pack);

    void ICallbackActions.RiseOnChangeCallbackState(CallbackOptions call)
    {
        OnChangeCallbackState?.Invoke(call);
        call.RiseOnChangeCallbackState();
    }

    void IDeviceActions.RiseOnDevChange(VirtualDeviceV7? virt) => OnDevChange?.Invoke(virt);

    private void SetState(PackV7 pack, PackV7.StatePackType state)
    {
        pack.State = state;
        pack.RiseOnPackChange();
        ((IPackActions)this).RiseOnPackChange(pack);
    }

    /// <summary>
    /// A request whose answer has not come within WaitForConfirm becomes Timeout.
    /// </summary>
    private async Task WaitConfirmAsync(PackV7Internal ip)
    {
        // The wait returns true when Receive released WinLocks; otherwise WaitForConfirm ran out.
        if (await ip.WinLocks.WaitAsync(ip.WaitForConfirm)) return;
        // If Receive removed the request first, the answer won and no Timeout is raised.
        lock (waiting)
            if (!waiting.Remove(ip)) return;
        SetState(ip.v7Pack, PackV7.StatePackType.Timeout);
    }

    private async Task ReceiveLoopAsync(UdpClient client, CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            UdpReceiveResult result;
            try
            {
                result = await client.ReceiveAsync(token);
            }
            catch (Exception e) when (e is OperationCanceledException or ObjectDisposedException)
            {
                break;
            }
            catch (SocketException)
            {
                // A socket error drops only this receive, and the loop keeps listening.
                continue;
            }
            try
            {
                Receive(result.Buffer, result.RemoteEndPoint);
            }
            catch (Exception e)
            {
                // An exception while handling one datagram is printed and does not stop the loop.
                Console.WriteLine(e);
            }
        }
    }

    /// <summary>
    /// Расшифровка ключами приборов, разбор, подтверждение запроса и OnReceive. Что не
    /// расшифровалось, отбрасывается.
    /// </summary>
    private void Receive(byte[] data, IPEndPoint ep)
    {
        // Datagrams shorter than 16 bytes are dropped before any decryption.
        if (data.Length < 16) return;
        var ip = new PackV7Internal(data, ep);
        if (!ip.TryDecryptMe(DevicesSafe.Select(d => d.Key).ToArray())) return;
        var pack = PackV7.Parse(ip.v7Pack);

        PackV7Internal? request;
        lock (waiting)
        {
            // The answer's Reply must equal the request's Ident and the UnitIDs must match, so
            // equal Idents on different devices are not mixed up.
            request = waiting.FirstOrDefault(w => w.Ident == ip.Reply && w.v7Pack.UnitID == pack.UnitID);
            if (request != null) waiting.Remove(request);
        }
        if (request != null)
        {
            // Releasing WinLocks ends the wait in WaitConfirmAsync with true, so it returns
            // without raising Timeout.
            request.WinLocks.Release();
            SetState(request.v7Pack, PackV7.StatePackType.Confirmed);
        }

        ((IPackActions)this).RiseOnReceive(pack);
        if (pack is PackV7WhoAns who)
            ((IDeviceActions)this).RiseOnDevChange(who.Device);
    }
}
