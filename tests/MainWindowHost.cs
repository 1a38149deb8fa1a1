using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[CollectionDefinition("MainWindow")]
public class MainWindowCollection : ICollectionFixture<MainWindowHost> { }

// Starts the real main window once, as Main does, on its own UI thread (from default settings), and runs test steps on it.
public sealed class MainWindowHost
{
    public static eSIMILAR.eSIMILAR Window;

    public MainWindowHost()
    {
        if (Window != null)
            return;
        File.Delete(Path.Combine(Application.StartupPath, StringTable.aij(272667768) + StringTable.aij(272668039)));
        var loaded = new ManualResetEvent(false);
        bool shown = false;
        var ui = new Thread(() =>
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Window = new eSIMILAR.eSIMILAR();
            Window.Load += (s, e) => loaded.Set();
            Window.Shown += (s, e) => shown = true;
            Application.Run(Window);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        Assert.True(loaded.WaitOne(60000), "the main window did not load");
        for (int i = 0; !shown && i < 300; i++)
        {
            CloseDialogs();
            Thread.Sleep(100);
        }
    }

    public static void Run(Action steps) { Window.Invoke(steps); }

    public static T Run<T>(Func<T> steps) { return (T)Window.Invoke(steps); }

    // Answers the modal dialogs that are open (start-up warnings, confirmations) with the given result.
    public static void CloseDialogs(DialogResult result = DialogResult.Cancel)
    {
        Run(() =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Window && f.Modal).ToList())
                form.DialogResult = result;
        });
    }
}
