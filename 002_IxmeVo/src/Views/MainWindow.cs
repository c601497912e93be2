using Avalonia.Controls;

namespace IxmeVo.Views;

/// <summary>
/// Главное окно; MainView берет DataContext окна.
/// </summary>
public class MainWindow : Window
{
    public MainWindow()
    {
        Title = "IxmeVo";
        Width = 1200;
        Height = 800;
        Content = new MainView();
    }
}
