using System.Collections.Concurrent;
using CyveLor.Cripto;
using CyveLor.Models;
using CyveLor.Packs;
using CyveLor.Packs.Data.Direct;
using CyveLor.Packs.Data.Lift;
using CyveLor.Packs.Data.Lift.Messages;

namespace CyveLor.Tests;

/// <summary>
/// L13: DriverV7NetPTL against the stand-in lift controller on 127.0.0.1.
/// </summary>
public class DriverTests
{
    /// <summary>
    /// The key is built from the password, so it has to match the password given to StandIn; the
    /// timeout test passes a different one on purpose.
    /// </summary>
    private static DeviceV7 Device(uint unitID, int port, string password) =>
        new() { UnitID = unitID, Address = new Uri($"udp://127.0.0.1:{port}"), Key = new CriptKey(password) };

    [Fact]
    public void LiftStateRequest_IsAnsweredAndConfirmed()
    {
        using var standIn = new StandIn(5, "pass5");
        var driver = new DriverV7NetPTL();
        // BlockingCollection lets the test thread block with a timeout in TryTake until OnReceive
        // adds a packet.
        var received = new BlockingCollection<PackV7>();
        driver.OnReceive += received.Add;
        Assert.True(driver.AddDevice(Device(5, standIn.Port, "pass5")));
        // Run is called here with an argument, while the other tests call it with none.
        Assert.True(driver.Run(42));

        var ask = new PackV7LiftGetStateAsk { UnitID = 5, Tags = new[] { LiftMessage.TagType.GlobalLiftState } };
        var states = new ConcurrentQueue<PackV7.StatePackType>();
        // The driver's OnChangePackState and the pack's own OnChangeState are both recorded, so
        // the test can check that they report the same steps.
        driver.OnChangePackState += p => states.Enqueue(p.State);
        var told = 0;
        // Interlocked keeps the count exact if the handler runs on another thread.
        ask.OnChangeState += _ => Interlocked.Increment(ref told);
        // A registered, addressed device on a running driver gets a nonzero id; the last test
        // shows 0 for the other cases.
        Assert.NotEqual(0ul, driver.SendPack(ask));

        Assert.True(received.TryTake(out var pack, 5000));
        var ans = Assert.IsType<PackV7LiftGetStateAns>(pack);
        Assert.Equal(5u, ans.UnitID);
        var lift = Assert.IsType<MsgGlobalLiftState>(Assert.Single(ans.LiftStateMessages));
        Assert.Equal(Stubs.LiftDevice.TopFloor, lift.LevelTotal);
        Assert.InRange(lift.LevelCur, 1, Stubs.LiftDevice.TopFloor);
        // Two state changes are expected, Sended then Confirmed, and the queue must hold them in
        // that order; WaitUntil polls because the answer can be taken before the second change is
        // counted.
        Assert.True(Wire.WaitUntil(() => told == 2));
        Assert.Equal(new[] { PackV7.StatePackType.Sended, PackV7.StatePackType.Confirmed }, states);

        // CloseAsync is waited on, so isWorking is read only after the driver has stopped.
        driver.CloseAsync().Wait();
        Assert.False(driver.isWorking);
    }

    [Fact]
    public void WhoRequest_RaisesOnDevChange_WithTheDevice()
    {
        using var standIn = new StandIn(6, "pass6");
        var driver = new DriverV7NetPTL();
        var devices = new BlockingCollection<VirtualDeviceV7?>();
        driver.OnDevChange += devices.Add;
        driver.AddDevice(Device(6, standIn.Port, "pass6"));
        driver.Run();

        driver.SendPack(new PackV7WhoAsk { UnitID = 6 });

        Assert.True(devices.TryTake(out var device, 5000));
        // The raised VirtualDeviceV7 is cast to DeviceV7 to read UnitID; SoftVer comes from the
        // who answer of the served LiftDevice.
        Assert.Equal((6u, "07.00.01"), (((DeviceV7)device!).UnitID, device.SoftVer));
        driver.Close();
    }

    [Fact]
    public void RequestToASilentPortOrWithTheWrongKey_TimesOut()
    {
        // The confirm timeout is static, so it is saved and then cut to 300 ms for a quick
        // failure; finally restores it even when an assertion throws.
        var timeout = DeviceV7Worker.TimeoutConfirmPackFrom;
        DeviceV7Worker.TimeoutConfirmPackFrom = TimeSpan.FromMilliseconds(300);
        try
        {
            using var standIn = new StandIn(8, "pass8");
            // Binding to port 0 gives a free loopback port whose socket never replies, so unit 7
            // is never confirmed.
            using var silent = new System.Net.Sockets.UdpClient(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, 0));
            var driver = new DriverV7NetPTL();
            driver.AddDevice(Device(7, ((System.Net.IPEndPoint)silent.Client.LocalEndPoint!).Port, "pass7"));
            // Unit 8's StandIn does answer, but the driver's key for it is built from another
            // password, and this request must time out as well.
            driver.AddDevice(Device(8, standIn.Port, "not pass8"));
            driver.Run();

            var asks = new[] { new PackV7LiftGetStateAsk { UnitID = 7 }, new PackV7LiftGetStateAsk { UnitID = 8 } };
            foreach (var ask in asks)
                driver.SendPack(ask);

            // Both requests must end in Timeout; the five seconds of WaitUntil leave ample room
            // for the 300 ms limit.
            Assert.True(Wire.WaitUntil(() => asks.All(a => a.State == PackV7.StatePackType.Timeout)));
            driver.Close();
        }
        finally
        {
            DeviceV7Worker.TimeoutConfirmPackFrom = timeout;
        }
    }

    [Fact]
    public void Devices_WithNoAddressOrUnknown_AreNotSentTo()
    {
        var driver = new DriverV7NetPTL();
        // A device with no Address is refused.
        Assert.False(driver.AddDevice(new DeviceV7 { UnitID = 1 }));
        var device = Device(2, 9, "pw");
        Assert.True(driver.AddDevice(device));
        // Before Run, SendPack returns 0 even for a device that was accepted.
        Assert.Equal(0ul, driver.SendPack(new PackV7WhoAsk { UnitID = 2 }));

        driver.Run();
        // Unit 3 was never added, so nothing is sent.
        Assert.Equal(0ul, driver.SendPack(new PackV7WhoAsk { UnitID = 3 }));
        // EditDevice is reached through the IDriverActions interface.
        Assert.True(((IDriverActions)driver).EditDevice(device));
        Assert.True(driver.DelDevice(device));
        Assert.Equal(0, driver.DevicesCount);
        // After DelDevice empties the list, unit 2, accepted earlier, gets 0.
        Assert.Equal(0ul, driver.SendPack(new PackV7WhoAsk { UnitID = 2 }));
        driver.Close();
    }
}
