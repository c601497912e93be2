// Stand-in for a lift controller on the network (a device: not rebuilt, it only answers as one
// would). It speaks the library's own wire format: PackV7Internal framing with the Net cipher.
//   dotnet run --project stubs/LiftDevice -- <port> <unit id> <password>
// It listens on 127.0.0.1:<port> and answers AskLiftGetState (GlobalLiftState and TimeStamp
// messages of a cabin that travels between floor 1 and TopFloor) and AskWho.
using System.Net;
using System.Net.Sockets;
using CyveLor;
using CyveLor.Cripto;
using CyveLor.Models;
using CyveLor.Packs;
using CyveLor.Packs.Data;
using CyveLor.Packs.Data.Direct;
using CyveLor.Packs.Data.Lift;
using CyveLor.Packs.Data.Lift.Messages;

namespace Stubs;

public class LiftDevice(uint unitID, string password)
{
    public const int TopFloor = 9;
    private readonly CriptKey key = new(password);
    private readonly DateTime started = DateTime.UtcNow;

    public static async Task Main(string[] args)
    {
        var port = int.Parse(args[0]);
        using var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
        Console.WriteLine($"LiftDevice {args[1]} on 127.0.0.1:{port}");
        await new LiftDevice(uint.Parse(args[1]), args[2]).ServeAsync(udp, CancellationToken.None);
    }

    /// <summary>
    /// Answers every request that decrypts with this unit's key, until the token is cancelled.
    /// </summary>
    public async Task ServeAsync(UdpClient udp, CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            var received = await udp.ReceiveAsync(token);
            if (received.Buffer.Length < 16) continue;
            var ask = new PackV7Internal(received.Buffer, received.RemoteEndPoint);
            // The header read by a receiver holds the sender (the driver) in UnitID and the
            // addressee in ServerID; packets that do not decrypt or are meant for another unit
            // are ignored.
            if (!ask.TryDecryptMe(key) || ask.ServerID != unitID) continue;

            PackV7? answer = PackV7.Parse(ask.v7Pack) switch
            {
                PackV7Lift lift when lift.Command == PackV7Lift.LiftPackType.AskLiftGetState =>
                    new PackV7Lift { Data = LiftState(new PackV7LiftGetStateAsk { Data = lift.Data }.Tags) },
                PackV7Direct direct when direct.Command == PackV7Direct.DirectPackType.AskWho =>
                    new PackV7Direct { Data = Who() },
                _ => null,
            };
            if (answer == null) continue;

            // The answer carries this unit's id where the driver reads UnitID, and Reply = the
            // request's Ident.
            answer.UnitID = ask.v7Pack.UnitID;
            var frame = new PackV7Internal(answer) { ServerID = unitID, Reply = ask.Ident };
            frame.CryptMe(key, DeviceV7.ProtocolType.Net);
            await udp.SendAsync(frame.Crypted, received.RemoteEndPoint, token);
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {received.RemoteEndPoint} #{ask.Ident}: {PackV7.Parse(answer)}");
        }
    }

    /// <summary>
    /// Body of AnsLiftGetState: the command byte, the kept messages that the request asks for,
    /// then a zero length byte that ends the list.
    /// </summary>
    private byte[] LiftState(LiftMessage.TagType[] tags)
    {
        var body = new List<byte> { (byte)PackV7Lift.LiftPackType.AnsLiftGetState };
        foreach (var tag in tags)
        {
            if (tag == LiftMessage.TagType.GlobalLiftState)
                body.AddRange(GlobalLiftState());
            else if (tag == LiftMessage.TagType.TimeStamp)
            {
                var stamp = Union32.Parse((uint)(DateTime.UtcNow - PackV7NtpAns.Epoch).TotalSeconds);
                body.AddRange(new byte[] { 8, (byte)tag, stamp.Byte0, stamp.Byte1, stamp.Byte2, stamp.Byte3, 0, 3 });
            }
        }
        body.Add(0);
        return body.ToArray();
    }

    /// <summary>
    /// The cabin spends 7 s at each stop: doors opening, open, closing, closed, then 2 s of travel
    /// to the next floor; it goes up to TopFloor and back down. Each unit starts at another point.
    /// </summary>
    private byte[] GlobalLiftState()
    {
        var seconds = (int)(DateTime.UtcNow - started).TotalSeconds + (int)unitID * 7;
        var stop = seconds / 7 % (2 * (TopFloor - 1));
        var goingUp = stop < TopFloor - 1;
        var floor = goingUp ? 1 + stop : 2 * TopFloor - 1 - stop;
        var (door, move) = (seconds % 7) switch
        {
            0 => (MsgGlobalLiftState.DoorStateType.Opening, MsgGlobalLiftState.MoveStateType.Stay),
            1 or 2 => (MsgGlobalLiftState.DoorStateType.Open, MsgGlobalLiftState.MoveStateType.Stay),
            3 => (MsgGlobalLiftState.DoorStateType.Closing, MsgGlobalLiftState.MoveStateType.Stay),
            4 => (MsgGlobalLiftState.DoorStateType.Close, MsgGlobalLiftState.MoveStateType.Stay),
            _ => (MsgGlobalLiftState.DoorStateType.Close, goingUp ? MsgGlobalLiftState.MoveStateType.Up : MsgGlobalLiftState.MoveStateType.Down),
        };
        return new byte[]
        {
            17, (byte)LiftMessage.TagType.GlobalLiftState,
            0x81, TopFloor, (byte)floor, (byte)door, (byte)MsgGlobalLiftState.DoorStateType.Empty, (byte)move,
            0, (byte)MsgGlobalLiftState.LiftStateType.StationOnline, (byte)MsgGlobalLiftState.LiftWorkType.Norm,
            0, 0, 0, 0, 0, 0,
        };
    }

    /// <summary>
    /// Body of AnsWho: versions 01.00 and 07.00.01, no services or special states, and the date
    /// block ('T' and seconds since PackV7NtpAns.Epoch) of the day this stand-in started.
    /// </summary>
    private byte[] Who()
    {
        var body = new byte[34];
        body[0] = (byte)PackV7Direct.DirectPackType.AnsWho;
        body[11] = 1;
        body[13] = 7;
        body[15] = 1;
        body[29] = (byte)'T';
        var date = Union32.Parse((uint)(started.Date - PackV7NtpAns.Epoch).TotalSeconds);
        (body[30], body[31], body[32], body[33]) = (date.Byte0, date.Byte1, date.Byte2, date.Byte3);
        return body;
    }
}
