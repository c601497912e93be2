using System.Net;
using System.Net.Sockets;
using Avalonia;
using Avalonia.Headless;
using Avalonia.Threading;
using CyveLor.Packs;

[assembly: Avalonia.Headless.AvaloniaTestApplication(typeof(CyveLor.Tests.TestAppBuilder))]
// The driver tests and the program tests share UDP ports and the language provider.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyveLor.Tests;

public class TestAppBuilder
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<IxmeVo.App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}

internal static class Wire
{
    /// <summary>
    /// A packet as it comes off the wire, given to PackV7.Parse.
    /// </summary>
    public static PackV7 Parse(PackV7.ClassPackType cls, byte type, params byte[] data) =>
        PackV7.Parse(new PackV7 { Class = cls, pType = type, Data = data });

    public static PackV7 Data(Packs.Data.PackV7Data.TypePackType type, params byte[] data) =>
        Parse(PackV7.ClassPackType.Data, (byte)type, data);

    /// <summary>
    /// Waits for a condition, running the UI thread's jobs when there is one.
    /// </summary>
    public static bool WaitUntil(Func<bool> condition, int milliseconds = 5000)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            if (Dispatcher.UIThread.CheckAccess()) Dispatcher.UIThread.RunJobs();
            if (condition()) return true;
            Thread.Sleep(20);
        }
        return false;
    }
}

/// <summary>
/// stubs/LiftDevice served in-process on a free port of 127.0.0.1.
/// </summary>
internal sealed class StandIn : IDisposable
{
    private readonly UdpClient udp = new(new IPEndPoint(IPAddress.Loopback, 0));
    private readonly CancellationTokenSource cancel = new();

    public int Port => ((IPEndPoint)udp.Client.LocalEndPoint!).Port;

    public StandIn(uint unitID, string password)
    {
        _ = new Stubs.LiftDevice(unitID, password).ServeAsync(udp, cancel.Token);
    }

    public void Dispose()
    {
        cancel.Cancel();
        udp.Dispose();
    }
}
