using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using CyveLor.Models;
using ELRAVEXControlsLibrary.Models;
using ELRAVEXControlsLibrary.Services;
using ELRAVEXControlsLibrary.ViewModels;
using ELRAVEXControlsLibrary.Views;

namespace CyveLor.Tests;

/// <summary>
/// The ELRAVEX controls MainView uses: device files, the connection dialog (A2) and the panel.
/// </summary>
public class ControlsTests
{
    [Fact]
    public void FromArgs_ReadsEveryDeviceFile_AfterTheProgram()
    {
        var file = Path.GetTempFileName();
        // The blank line gives no device; the third line has no name and names no protocol.
        File.WriteAllLines(file, new[] { "127.0.0.1:47001 5 pass5 Entrance 1", "", "localhost:47002 6 pass6" });
        try
        {
            // The first element is taken as the program path, so this reads the file once, from
            // the second element.
            var devices = DeviceV7Visual.FromArgs(new[] { file, file }, false);

            // A line without a name is named by its unit id, so "localhost:47002 6 pass6" becomes
            // "6".
            Assert.Equal(new[] { ("Entrance 1", 5u, 47001), ("6", 6u, 47002) }, devices.Select(d => (d.Name, d.UnitID, d.Address!.Port)));
            Assert.Equal(DeviceV7.ProtocolType.Net, devices[0].Protocol);
            // Only the key's hash is kept, so the two keys are compared by hash.
            Assert.Equal(new Cripto.CriptKey("pass5").HashKeyArray, devices[0].Key.HashKeyArray);
            // With false, a missing file throws.
            Assert.Throws<FileNotFoundException>(() => DeviceV7Visual.FromArgs(new[] { "IxmeVo", file + ".missing" }, false));
            // With true, the same missing file is passed over and the list comes back empty.
            Assert.Empty(DeviceV7Visual.FromArgs(new[] { "IxmeVo", file + ".missing" }, true));
            // An address with no port is refused.
            Assert.Throws<FormatException>(() => DeviceV7Visual.Parse("127.0.0.1 5 pass5"));
            // The unit id must be a number.
            Assert.Throws<FormatException>(() => DeviceV7Visual.Parse("127.0.0.1:47001 five pass5"));
        }
        finally
        {
            File.Delete(file);
        }
    }

    [AvaloniaFact]
    public void ConnectionDialog_ShowsABadLineOnItsField_AndConnectsTheGoodOnes()
    {
        var owner = new Window();
        owner.Show();
        var view = new DeviceConnectionView();
        var vm = new DeviceConnectionViewModel();
        // The dialog is opened before the text is set, so the view is bound when validation runs.
        // Its task ends only on Connect or on close.
        var result = new DialogService<DeviceConnectionView, DeviceConnectionViewModel, List<DeviceV7Visual>>(view, vm).ShowAsPopupAsyncOnDesktop(owner);

        // One good line and one bad one: the error names the bad line and is shown on the TextBox.
        vm.DevicesText = "127.0.0.1:47001 5 pass5 Good\nbad line";
        Assert.True(vm.HasErrors);
        Assert.Contains("bad line", vm.GetErrors(nameof(vm.DevicesText)).Single().ErrorMessage);
        Assert.True(DataValidationErrors.GetHasErrors(view.FindControl<TextBox>("DevicesTextBox")!));

        // Connect still goes through with the bad line present, and only the good line comes back.
        view.FindControl<Button>("ConnectButton")!.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Assert.True(Wire.WaitUntil(() => result.IsCompleted));
        Assert.Equal("Good", Assert.Single(result.Result).Name);

        // The same view model is reused with a fresh view. RunJobs lets the window open before it
        // is closed.
        var closed = new DialogService<DeviceConnectionView, DeviceConnectionViewModel, List<DeviceV7Visual>>(new DeviceConnectionView(), vm).ShowAsPopupAsyncOnDesktop(owner);
        Dispatcher.UIThread.RunJobs();
        // Closing without Connect gives an empty list, not a failed task.
        owner.OwnedWindows.Single().Close();
        Assert.True(Wire.WaitUntil(() => closed.IsCompleted));
        Assert.Empty(closed.Result);
    }

    [AvaloniaFact]
    public void Panel_ShowsTheFloorTheDeviceReports_AndSwitchesItsMode()
    {
        using var standIn = new StandIn(5, "pass5");
        var driver = new DriverV7NetPTL();
        driver.Run();
        var panel = new LUVisualizer(DeviceV7Visual.Parse($"127.0.0.1:{standIn.Port} 5 pass5 Entrance"), driver);
        // Until a state arrives there is no CurrentView, and the content is a text holding the
        // device name.
        Assert.Null(panel.CurrentView);
        Assert.Contains("Entrance", ((TextBlock)panel.Content!).Text);

        // The panel polls only while it is on screen, so it must be shown before a state can come.
        new Window { Content = panel }.Show();
        Assert.True(Wire.WaitUntil(() => panel.CurrentView != null));

        // The asserts pick TextBlocks by index: 1 holds "current / total", 2 ends with the work
        // mode, 3 holds the "lvl:" detail. Reordering the view's TextBlocks breaks these.
        var texts = panel.CurrentView!.GetLogicalDescendants().OfType<TextBlock>().ToArray();
        var floor = texts[1].Text!.Split(" / ");
        Assert.Equal(Stubs.LiftDevice.TopFloor.ToString(), floor[1]);
        Assert.Contains($"lvl:{floor[0]}/{floor[1]}", texts[3].Text);
        Assert.EndsWith("NORMAL", texts[2].Text);

        // Simple mode hides the detail text.
        panel.CurrentView.SwitchViewMode();
        Assert.True(panel.CurrentView.SimpleMode);
        Assert.False(texts[3].IsVisible);
        driver.Close();
    }
}
