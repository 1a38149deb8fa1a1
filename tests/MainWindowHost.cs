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

    // The settings of test runs are kept in the tests' own folder (as a settings path on the command line does),
    // not in the start folder of the test host, which other runs share.
    public static readonly string SettingsFolder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

    public static eSIMILAR.eSIMILAR CreateWindow()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        eSIMILAR.eSIMILAR.LabelText07 = SettingsFolder;
        return new eSIMILAR.eSIMILAR();
    }

    public static void DeleteSettings()
    {
        File.Delete(Path.Combine(SettingsFolder, StringTable.aij(272667768) + StringTable.aij(272668039)));
    }

    public MainWindowHost()
    {
        if (Window != null)
            return;
        DeleteSettings();
        var loaded = new ManualResetEvent(false);
        bool shown = false;
        var ui = new Thread(() =>
        {
            Window = CreateWindow();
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
