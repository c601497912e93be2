/*
 * Builds MainView with a MainViewModel and a temporary device file of three entries, then reaches
 * the view's private members by reflection. The devices field is set, CreateVisualizers is called,
 * and ViewOnDoubleTapped is invoked directly in place of a gesture. xUnit creates a new instance
 * for each test, so each test gets its own view and file, and Dispose deletes the file. The tests
 * check the UniformGrid in MainGrid, the OverlayBorder for an enlarged panel, the columns spinner,
 * and the language combo box. They also check simple mode, which needs a live answer through the
 * view's own _driver.
 */
using System.Reflection;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using CyveLor.Packs.Data.Lift;
using ELRAVEXControlsLibrary.Models;
using ELRAVEXControlsLibrary.Views;
using IxmeVo.ViewModels;
using IxmeVo.Views;

namespace CyveLor.Tests;

/// <summary>
/// A1, A4 to A9: MainView as the program builds it. OnLoaded reads the test host's own command
/// line, so its device-file branch is taken here by hand: the device list, then CreateVisualizers.
/// </summary>
public class ProgramTests : IDisposable
{
    /// <summary>
    /// GetTempFileName creates an empty file, which the constructor overwrites.
    /// </summary>
    private readonly string file = Path.GetTempFileName();
    private readonly MainView view = new() { DataContext = new MainViewModel() };

    public ProgramTests()
    {
        // Three devices, one per line; the last has no trailing words after its password.
        File.WriteAllLines(file, new[] { "127.0.0.1:47101 11 pw Lift A", "127.0.0.1:47102 12 pw Lift B", "127.0.0.1:47103 13 pw" });
        // The file path goes in as the second argument, where a command line would carry it.
        var devices = DeviceV7Visual.FromArgs(new[] { "IxmeVo", file }, false);
        // Field and method names are looked up as strings, so renaming them in MainView makes
        // these tests fail with a null reference at run time.
        typeof(MainView).GetField("devices", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(view, devices);
        Call("CreateVisualizers", devices);
    }

    public void Dispose() => File.Delete(file);

    private object? Call(string method, params object?[] args) =>
        typeof(MainView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(view, args);

    /// <summary>
    /// Single throws unless MainGrid holds exactly one UniformGrid.
    /// </summary>
    private UniformGrid Grid => view.FindControl<Grid>("MainGrid")!.Children.OfType<UniformGrid>().Single();
    private Border Overlay => view.FindControl<Border>("OverlayBorder")!;

    [AvaloniaFact]
    public void DeviceFile_GivesOnePanelPerDevice_InAsManyColumns()
    {
        // Three devices give three panels, and both the grid and the spinner show as many columns.
        Assert.Equal(3, Grid.Children.OfType<LUVisualizer>().Count());
        Assert.Equal(3, view.LUVisualizers.Count);
        Assert.Equal(3, Grid.Columns);
        Assert.Equal(3, view.FindControl<NumericUpDown>("ColsNumeric")!.Value);
    }

    [AvaloniaFact]
    public void ColumnsSpinner_SetsTheGridColumns()
    {
        // Setting the spinner's Value updates Grid.Columns at once.
        view.FindControl<NumericUpDown>("ColsNumeric")!.Value = 1;
        Assert.Equal(1, Grid.Columns);
    }

    [AvaloniaFact]
    public void DoubleTap_EnlargesAPanel_AndPutsItBackInItsCell()
    {
        var panel = view.LUVisualizers[1];

        // The first call moves the panel into the overlay and leaves a Border in its cell, so
        // index 1 in the grid stays occupied.
        Call("ViewOnDoubleTapped", panel, null);
        Assert.True(Overlay.IsVisible);
        Assert.Contains(panel, Overlay.GetLogicalDescendants());
        Assert.IsType<Border>(Grid.Children[1]);

        // A second call on the same panel hides the overlay and puts that same instance back at
        // index 1.
        Call("ViewOnDoubleTapped", panel, null);
        Assert.False(Overlay.IsVisible);
        Assert.Same(panel, Grid.Children[1]);
    }

    [AvaloniaFact]
    public void Delete_RemovesAPanel_WhetherOrNotItIsEnlarged()
    {
        var (first, second) = (view.LUVisualizers[0], view.LUVisualizers[1]);

        // Deleting a panel that is not enlarged just removes it from the grid.
        view.DeleteVisualizerCommand.Execute(first);
        Assert.False(Overlay.IsVisible);
        Assert.DoesNotContain(first, Grid.Children);

        // This panel is enlarged first, so deleting it must also hide the overlay and clear the
        // Border holding its cell.
        Call("ViewOnDoubleTapped", second, null);
        view.DeleteVisualizerCommand.Execute(second);
        Assert.False(Overlay.IsVisible);
        // Only the remaining panel is left, in both the grid and LUVisualizers.
        Assert.Equal(new[] { view.LUVisualizers[0] }, Grid.Children);
        Assert.Single(view.LUVisualizers);
    }

    [AvaloniaFact]
    public void SecondStart_AddsThePanelsOfItsDeviceFile()
    {
        // The string carries the program name and then the file, and its three devices are added
        // to the three already shown, giving 6.
        view.OnSecondStart($"IxmeVo {file}");

        Assert.Equal(6, Grid.Children.Count);
        Assert.Equal(6, view.LUVisualizers.Count);
    }

    [AvaloniaFact]
    public void LanguageComboBox_SwitchesTheTexts()
    {
        var vm = (MainViewModel)view.DataContext!;
        var combo = view.GetLogicalDescendants().OfType<ComboBox>().Single();

        combo.SelectedItem = "eng";
        Assert.Equal("No devices found", vm.Lang.Messages.DeviceNotFindError);
        Assert.Equal("Columns:", vm.Lang.Lables.Columns);

        combo.SelectedItem = "rus";
        Assert.Equal(new IxmeVo.Models.IxmeVoLanguage().Messages.DeviceNotFindError, vm.Lang.Messages.DeviceNotFindError);
    }

    [AvaloniaFact]
    public void SimpleModeButton_SwitchesEveryPanelThatShowsAState()
    {
        using var standIn = new StandIn(21, "pw");
        // The file is rewritten with one device that answers, on StandIn's port.
        File.WriteAllText(file, $"127.0.0.1:{standIn.Port} 21 pw Live");
        view.OnSecondStart($"IxmeVo {file}");
        var live = view.LUVisualizers[^1];
        // Panels poll only while on screen; here the program's driver is asked once instead.
        Driver.SendPack(new PackV7LiftGetStateAsk { UnitID = 21, Tags = new[] { LiftMessage.TagType.GlobalLiftState } });
        // The test waits until the answer has given the panel a CurrentView.
        Assert.True(Wire.WaitUntil(() => live.CurrentView != null));
        var simple = view.FindControl<CheckBox>("SimpleModeCheckBox")!;
        // The apply button is found by its content text; Single throws if more than one button has
        // it.
        var apply = view.GetLogicalDescendants().OfType<Button>().Single(b => Equals(b.Content, "Применить"));

        simple.IsChecked = true;
        // Apply is clicked twice with the box checked, and the panel must still end in simple
        // mode.
        apply.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        apply.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Assert.True(live.CurrentView!.SimpleMode);

        simple.IsChecked = false;
        // Unchecking the box and clicking once switches the panel back.
        apply.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Assert.False(live.CurrentView.SimpleMode);
    }

    /// <summary>
    /// The view's own driver, read from its private _driver field, so the answer reaches the view's
    /// panels.
    /// </summary>
    private CyveLor.DriverV7NetPTL Driver =>
        (CyveLor.DriverV7NetPTL)typeof(MainView).GetField("_driver", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(view)!;
}
