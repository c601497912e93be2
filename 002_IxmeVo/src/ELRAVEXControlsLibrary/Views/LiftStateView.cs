using Avalonia.Controls;
using Avalonia.Media;
using CyveLor.Packs.Data.Lift;
using CyveLor.Packs.Data.Lift.Messages;

namespace ELRAVEXControlsLibrary.Views;

/// <summary>
/// Состояние лифта: имя прибора, этаж, двери и движение, режим работы и, вне простого режима,
/// текст каждого сообщения ответа.
/// </summary>
public class LiftStateView : UserControl
{
    private readonly TextBlock name = new() { FontWeight = FontWeight.Bold };
    private readonly TextBlock floor = new() { FontSize = 32 };
    private readonly TextBlock state = new();
    private readonly TextBlock messages = new() { FontSize = 10, TextWrapping = TextWrapping.Wrap };

    public bool SimpleMode { get; private set; }

    public LiftStateView()
    {
        Content = new StackPanel { Spacing = 2, Children = { name, floor, state, messages } };
    }

    public void SwitchViewMode()
    {
        SimpleMode = !SimpleMode;
        messages.IsVisible = !SimpleMode;
    }

    public void Show(string deviceName, PackV7LiftGetStateAns ans)
    {
        var all = ans.LiftStateMessages;
        name.Text = deviceName;
        if (all.OfType<MsgGlobalLiftState>().FirstOrDefault() is { } lift)
        {
            floor.Text = $"{lift.LevelCur} / {lift.LevelTotal}";
            state.Text = $"{lift.DoorState1} · {lift.MoveState} · {MsgGlobalLiftState.GetAbbreviationOfLiftWorkType(lift.LiftWorkState)}";
        }
        messages.Text = string.Join("\n", all.Select(m => m.ToString()));
    }
}
