using Avalonia.Controls;

namespace ELRAVEXControlsLibrary.Services;

/// <summary>
/// Показывает вид с его моделью модальным окном. Вид закрывает окно через Window.Close(result).
/// </summary>
public class DialogService<TView, TViewModel, TResult>(TView view, TViewModel viewModel)
    where TView : Control
    where TResult : new()
{
    /// <summary>
    /// Окно принадлежит окну owner; закрытое без результата дает пустой результат (new TResult()).
    /// </summary>
    public async Task<TResult> ShowAsPopupAsyncOnDesktop(Control owner)
    {
        var window = new Window
        {
            Content = view,
            DataContext = viewModel,
            SizeToContent = SizeToContent.WidthAndHeight,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
        };
        var result = await window.ShowDialog<TResult?>((Window)TopLevel.GetTopLevel(owner)!);
        return result ?? new TResult();
    }
}
