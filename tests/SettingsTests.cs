using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Runs one start of the program, as Main does, in an application domain of its own, so that a test can start it twice.
public sealed class ProgramStart : MarshalByRefObject
{
    // Starts the main window, applies `change`, hands back what `report` then reads from it, and exits the program.
    public string Run(Action<eSIMILAR.eSIMILAR> change, Func<eSIMILAR.eSIMILAR, string> report)
    {
        string result = null;
        var ui = new Thread(() =>
        {
            var window = MainWindowHost.CreateWindow();
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            bool shown = false;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                    if (form != window && form.Modal)
                    {
                        form.DialogResult = DialogResult.Cancel;
                        return;
                    }
                if (!shown)
                    return;
                timer.Stop();
                change(window);
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                result = report(window);
                window.Close();
            };
            window.Load += (s, e) => timer.Start();
            window.Shown += (s, e) => shown = true;
            Application.Run(window);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        return ui.Join(240000) ? result : "the program did not exit";
    }

    public static string RunInNewDomain(Action<eSIMILAR.eSIMILAR> change, Func<eSIMILAR.eSIMILAR, string> report)
    {
        // The domain is left loaded: unloading one that ran WinForms can hang under Mono.
        AppDomain domain = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
        var start = (ProgramStart)domain.CreateInstanceAndUnwrap(typeof(ProgramStart).Assembly.FullName, typeof(ProgramStart).FullName);
        return start.Run(change, report);
    }
}

public class SettingsTests
{
    static string Layout(eSIMILAR.eSIMILAR window)
    {
        return window.Size + " " + window.Location + " " + eSIMILAR.eSIMILAR.FileList2.TypeColumn.Width;
    }

    [Fact]
    public void SettingsWrittenAtExitComeBackAtTheNextStart()
    {
        MainWindowHost.DeleteSettings();
        string changed = ProgramStart.RunInNewDomain(window =>
        {
            window.Size = new Size(1000, 700);
            window.Location = new Point(40, 30);
            eSIMILAR.eSIMILAR.FileList2.TypeColumn.Width = 123;
        }, Layout);
        Assert.Equal(new Size(1000, 700) + " " + new Point(40, 30) + " 123", changed);
        Assert.Equal(changed, ProgramStart.RunInNewDomain(window => { }, Layout));
    }
}
