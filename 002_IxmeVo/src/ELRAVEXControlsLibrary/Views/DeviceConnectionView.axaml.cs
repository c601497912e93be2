using Avalonia.Controls;
using Avalonia.Interactivity;
using ELRAVEXControlsLibrary.ViewModels;

namespace ELRAVEXControlsLibrary.Views;

/// <summary>
/// Поле списка приборов и кнопка Connect, которая закрывает окно с разобранными приборами
/// </summary>
public partial class DeviceConnectionView : UserControl
{
    public DeviceConnectionView()
    {
        InitializeComponent();
    }

    private void Connect_OnClick(object? sender, RoutedEventArgs e)
    {
        if (DataContext is DeviceConnectionViewModel vm)
            (TopLevel.GetTopLevel(this) as Window)?.Close(vm.Devices);
    }
}
