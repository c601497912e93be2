using System.IO.Pipes;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Threading;
using IxmeVo.Views;

namespace IxmeVo;

internal static class Program
{
    /// <summary>
    /// The running program listens on this pipe; a second start hands it its command line.
    /// </summary>
    private const string PipeName = "IxmeVo.SecondStart";

    [STAThread]
    public static void Main(string[] args)
    {
        if (HandToRunning())
            return;
        _ = ListenForSecondStartsAsync();
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
    }

    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .WithInterFont()
            .LogToTrace();

    /// <summary>
    /// Sends the command line, joined with single spaces and the executable first, to a running
    /// program; false when none answers.
    /// </summary>
    private static bool HandToRunning()
    {
        using var client = new NamedPipeClientStream(".", PipeName, PipeDirection.Out);
        try
        {
            client.Connect(200);
        }
        catch (TimeoutException)
        {
            return false;
        }
        using var writer = new StreamWriter(client);
        writer.Write(string.Join(" ", Environment.GetCommandLineArgs()));
        return true;
    }

    private static async Task ListenForSecondStartsAsync()
    {
        while (true)
        {
            await using var server = new NamedPipeServerStream(PipeName, PipeDirection.In);
            await server.WaitForConnectionAsync();
            var args = await new StreamReader(server).ReadToEndAsync();
            Dispatcher.UIThread.Post(() =>
                ((Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow?.Content as MainView)?.OnSecondStart(args));
        }
    }
}
