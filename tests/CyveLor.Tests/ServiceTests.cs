/*
 * Checks the CAN, IAP and Wi-Fi service packets of the Direct data type. Requests are built in
 * code and compared byte for byte with their Data. Answers are hand-built byte arrays passed
 * through Direct, which wraps Wire.Data, and the test checks the class PackV7.Parse returns and
 * the fields it decodes. Several cases probe edges: a body one byte short, bytes past a fixed
 * table, an optional trailing field, an error bit in the command byte, and an unknown command that
 * falls back to the service's base class.
 */
using CyveLor.Packs;
using CyveLor.Packs.Data;
using CyveLor.Packs.Data.Direct;
using CyveLor.Packs.Data.Direct.CANService;
using CyveLor.Packs.Data.Direct.IAPService;
using CyveLor.Packs.Data.Direct.WifiService;

namespace CyveLor.Tests;

/// <summary>
/// L4 CAN, L5 IAP and L6 Wi-Fi service packets.
/// </summary>
public class ServiceTests
{
    /// <summary>
    /// Every answer here is a Direct data body whose first byte names the service.
    /// </summary>
    private static PackV7 Direct(params byte[] body) => Wire.Data(PackV7Data.TypePackType.Direct, body);

    [Fact]
    public void CanService_RequestsAndAnswers()
    {
        // The CAN requests begin with 0x9F, and the CAN answers below begin with 0x1F.
        Assert.Equal(new byte[] { 0x9F, 0x01 }, new PackV7CANStateAsk().Data);
        Assert.Equal(new byte[] { 0x9F, 0x80 }, new PackV7CANResetAsk().Data);

        // A 33-byte state answer: DEVCNTALL is read from byte 2, and CANFaultRXSYST from bytes 13
        // and 14, low byte first, so 0x34, 0x12 gives 0x1234.
        var body = new byte[33];
        (body[0], body[1], body[2], body[13], body[14]) = (0x1F, 0x01, 12, 0x34, 0x12);
        var state = Assert.IsType<PackV7CANStateAns>(Direct(body)).CANState;
        Assert.Equal((12, 0x1234), (state.DEVCNTALL, state.CANFaultRXSYST));
        // One byte short at 32, the state is left unread and DEVCNTALL stays 0.
        Assert.Equal(0, ((PackV7CANStateAns)Direct(body[..32])).CANState.DEVCNTALL);

        // The type table ends at byte 257; bytes after it are no channels.
        var types = Enumerable.Repeat((byte)0xFF, 260).ToArray();
        (types[0], types[1], types[5], types[258]) = (0x1F, 0x03, 4, 4);
        // Table entries start at byte 2, so byte 5, the only entry that is not 0xFF, is channel 5
        // - 2 = 3, while byte 258 lies past the table and adds nothing.
        Assert.Equal(3, Assert.Single(Assert.IsType<PackV7CANSubDevTypesAns>(Direct(types)).Channels).Key);

        Assert.IsType<PackV7CANResetAns>(Direct(0x1F, 0x80));
        // Unknown command 0x42 gives the base PackV7CANService itself.
        Assert.Equal(typeof(PackV7CANService), Direct(0x1F, 0x42).GetType());
    }

    [Fact]
    public void IapWriteAsk_FlagsEveryFragmentButTheLast()
    {
        var write = new PackV7IAPWriteAsk { Num = 3 };
        write.Fragment = new PackV7IAPWriteAsk.FragmentPageSturct { Offset = 0x0102, Buff = new byte[] { 7, 8, 9 }, isLastFrag = false };

        // Because isLastFrag is false, 0x80 is ORed into the command byte, which is followed by
        // Num, the offset low byte first (0x0102 as 0x02, 0x01), and then the buffer.
        Assert.Equal(new byte[] { 0x83, 0x19 | 0x80, 3, 0x02, 0x01, 7, 8, 9 }, write.Data);
        Assert.Equal(PackV7IAPService.IAPServiceCommandType.WritePage, write.IAPCommand);
        Assert.Equal((0x0102, false), (write.Fragment.Offset, write.Fragment.isLastFrag));
        Assert.Equal(new byte[] { 7, 8, 9 }, write.Fragment.Buff);

        // A shorter last chunk on the same request carries exactly 5 + length bytes, no old tail.
        write.Fragment = new PackV7IAPWriteAsk.FragmentPageSturct { Offset = 0x0105, Buff = new byte[] { 1, 2 }, isLastFrag = true };
        // With isLastFrag true the command byte is plain 0x19, and the offset 0x0105 becomes 0x05,
        // 0x01.
        Assert.Equal(new byte[] { 0x83, 0x19, 3, 0x05, 0x01, 1, 2 }, write.Data);
        Assert.True(write.Fragment.isLastFrag);
    }

    [Fact]
    public void IapAnswers_PickTheirClass_AndReportTheError()
    {
        var read = new byte[19];
        (read[0], read[1], read[2], read[3], read[4], read[5], read[6], read[9]) = (0x03, 0x17, 4, 0xAA, 0x55, 0x00, 0x10, 0x01);
        "PAGE0001"u8.ToArray().CopyTo(read, 11);
        var page = Assert.IsType<PackV7IAPReadAns>(Direct(read));
        Assert.False(page.isError);
        Assert.Equal((PackV7IAPReadAns.PageDesription.Ok, true, 0x011000, "PAGE0001"),
            (page.PageState.Description, page.PageState.isActive, page.PageState.Lenght, page.PageState.Name));

        // Setting the top bit of the command byte marks an error: the class stays the same, Error
        // is set, and no page name is read.
        read[1] |= 0x80;
        var failed = Assert.IsType<PackV7IAPReadAns>(Direct(read));
        Assert.Equal(PackV7IAPService.IAPErrorType.Error, failed.Error);
        Assert.Null(failed.PageState.Name);

        // Five bytes follow the command, read in order as AppVer, SoftVer, PageCount, PageCur and
        // WriteFragsCount.
        var state = Assert.IsType<PackV7IAPStateAns>(Direct(0x03, 0x15, 2, 5, 48, 3, 4)).IAPState;
        Assert.Equal((2, 5, 48, 3, 4), (state.AppVer, state.SoftVer, state.PageCount, state.PageCur, state.WriteFragsCount));
        // Without the optional fragment count the four fields still read, with one fragment a write.
        state = ((PackV7IAPStateAns)Direct(0x03, 0x15, 2, 5, 48, 3)).IAPState;
        Assert.Equal((2, 5, 48, 3, 1), (state.AppVer, state.SoftVer, state.PageCount, state.PageCur, state.WriteFragsCount));
        Assert.IsType<PackV7IAPClearAns>(Direct(0x03, 0x11, 1));
        // Two records from byte 7, then the 'T' marker and the seconds of 2025-03-01 after them.
        var processors = Assert.IsType<PackV7IAPProcessorAns>(Direct(
            [0x03, 0x0F, 1, 0x52, 0x10, 1, 2, 4, 9, 0, 1, 2, 5, 9, 0, 1, 3, 0x54, .. BitConverter.GetBytes(1740787200u)]));
        // Records start at byte 7 and are five bytes long, and DNum is the first byte of each,
        // giving 4 and 5.
        Assert.Equal(new byte[] { 4, 5 }, processors.Proccessors.Select(p => p.DNum));
        Assert.Equal(new DateTime(2025, 3, 1, 0, 0, 0, DateTimeKind.Utc), processors.SoftDate);
        // Unknown IAP command 0x42 falls back to PackV7IAPService itself.
        Assert.Equal(typeof(PackV7IAPService), Direct(0x03, 0x42).GetType());
    }

    [Fact]
    public void WifiService_RequestsNameTheirAction_AndAnswersDecode()
    {
        Assert.Equal(new byte[] { 0x89, 0x80 }, new PackV7WifiRestartApAsk().Data);
        Assert.Equal(new byte[] { 0x89, 0x01 }, new PackV7WifiStateAPAsk().Data);

        // A 48-byte access point answer; the test expects ChipId from bytes 3 to 6 read most
        // significant first, and the IP from bytes 20 to 23 in order.
        var ap = new byte[48];
        (ap[0], ap[1], ap[2]) = (0x09, 0x01, 0);
        (ap[3], ap[4], ap[5], ap[6]) = (0xA1, 0xB2, 0xC3, 0xD4);
        (ap[17], ap[19]) = (3, 1);
        (ap[20], ap[21], ap[22], ap[23]) = (192, 168, 4, 1);
        (ap[38], ap[39]) = (1, 4);
        "lift"u8.ToArray().CopyTo(ap, 40);
        // The SSID is copied in at byte 40 and must come back as the same four bytes.
        var options = Assert.IsType<PackV7WifiStateAPAns>(Direct(ap)).OptionsAP;
        Assert.Equal((0xA1B2C3D4u, true, true, "192.168.4.1", true), (options.ChipId, options.IsEnabled, options.isAutoConnect, options.IP.ToString(), options.DHCP));
        Assert.Equal("lift"u8.ToArray(), options.SSID);

        // The station answer has the same fields up to DHCP, then the index of the access point.
        var sta = new byte[50];
        (sta[0], sta[1], sta[19]) = (0x09, 0x02, 1);
        (sta[20], sta[21], sta[22], sta[23]) = (10, 0, 0, 7);
        (sta[38], sta[39], sta[40]) = (1, 2, 4);
        "lift"u8.ToArray().CopyTo(sta, 41);
        // The extra index byte moves the SSID one byte later, to 41, in a body of 50 bytes.
        var station = Assert.IsType<PackV7WifiStateStaAns>(Direct(sta)).OptionsSta;
        Assert.Equal((true, "10.0.0.7", true, 2), (station.isAutoConnect, station.IP.ToString(), station.DHCP, station.CurAPID));
        Assert.Equal("lift"u8.ToArray(), station.SSID);

        // Restart answers carry only the service and command bytes.
        Assert.IsType<PackV7WifiRestartApAns>(Direct(0x09, 0x80));
    }
}
