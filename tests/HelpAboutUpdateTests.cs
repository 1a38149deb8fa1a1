using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Help, About and the update check on the real main window. The maker's update server is the stand-in
// stubs/update-server.py, the program's proxy for its own (https) addresses, as the README starts it.
[Collection("MainWindow")]
public class HelpAboutUpdateTests : IClassFixture<HelpAboutUpdateTests.UpdateServer>
{
    readonly UpdateServer server;

    public HelpAboutUpdateTests(UpdateServer server) { this.server = server; }

    [Fact]
    public void HelpContentsLooksForTheHelpFileNextToTheProgram()
    {
        string message = null;
        Click(HelpMenu(272649670), dialog => { message = Texts(dialog); return 272681492; });
        Assert.Contains(Path.Combine(Application.StartupPath, StringTable.aij(272667768) + StringTable.aij(272668056)), message);
    }

    [Fact]
    public void AboutShowsTheVersionAndKeepsTheTrialText()
    {
        AboutForm about = null;
        string[] texts = null;
        Click(HelpMenu(272649565), dialog =>
        {
            about = (AboutForm)dialog;
            texts = new[] { about.titleLabel.Text, about.userNameLabel.Text, about.companyLabel.Text, about.descriptionLabel.Text, about.trialStatusLabel.Text };
            return 272681492;
        });
        Assert.Equal(StringTable.aij(272666698) + "2.02.01" + StringTable.aij(272666748) + "0051" + StringTable.aij(272666734), texts[0]);
        Assert.Equal(StringTable.aij(272667022) + "2.02.00" + StringTable.aij(272667053) + "2.00.05", texts[1]);
        Assert.Equal(StringTable.aij(272667082) + "1.00.15", texts[2]);
        Assert.Equal(StringTable.aij(272666899), texts[3]);
        Assert.Equal(StringTable.aij(272661031), texts[4]);
        Assert.False(about.trialStatusLabel.Visible);
    }

    [Fact]
    public void CheckForUpdatesOffersTheDownloadPageOfANewerVersion()
    {
        server.Serves("02.02.02");
        string message = null;
        Click(HelpMenu(272649880), dialog => 272682613, dialog => { message = Texts(dialog); return 272682591; });
        Assert.Contains(StringTable.aij(272677636) + "02.02.02" + StringTable.aij(272677693), message);
    }

    [Fact]
    public void CheckLatestVersionSaysTheSameVersionIsTheLatest()
    {
        server.Serves("02.02.01");
        string message = null;
        object result = Click(new Func<bool>(() => MainWindowHost.Window.CheckLatestVersion(eSIMILAR.eSIMILAR.LabelText06, true)), dialog => { message = Texts(dialog); return 272681492; });
        Assert.True((bool)result);
        Assert.Contains(StringTable.aij(272678024), message);
    }

    [Fact]
    public void CheckLatestVersionFailsWithoutAServer()
    {
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://localhost:1");
        try
        {
            Assert.False(MainWindowHost.Run(() => MainWindowHost.Window.CheckLatestVersion(eSIMILAR.eSIMILAR.LabelText06, true)));
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
        }
    }

    [Fact]
    public void DownloadPageDoesNotTickDoNotAskAgainFromTheUpdateCheckOption()
    {
        bool option = eSIMILAR.eSIMILAR.Options.ConfirmDelete;
        eSIMILAR.eSIMILAR.Options.ConfirmDelete = true;
        bool? ticked = null;
        try
        {
            Click(HelpMenu(272649473), dialog => { ticked = dialog.Controls.OfType<CheckBox>().Single(box => box.Visible).Checked; return 272682591; });
        }
        finally
        {
            eSIMILAR.eSIMILAR.Options.ConfirmDelete = option;
        }
        Assert.False(ticked);
    }

    static Delegate HelpMenu(int textId)
    {
        return new Action(() => MainWindowHost.Window.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
            .SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>()).Single(item => item.Text == StringTable.aij(textId)).PerformClick());
    }

    static string Texts(Form dialog)
    {
        return string.Join("\n", dialog.Controls.OfType<Label>().Select(label => label.Text));
    }

    // Runs the step on the UI thread as a click does; each modal dialog it opens, in turn, is read and answered by
    // pressing the button with the text id the answer returns.
    static object Click(Delegate step, params Func<Form, int>[] answers)
    {
        IAsyncResult pending = MainWindowHost.Window.BeginInvoke(step);
        var answered = new List<Form>();
        foreach (Func<Form, int> answer in answers)
        {
            Form dialog = null;
            for (int i = 0; dialog == null && i < 600; i++)
            {
                Thread.Sleep(50);
                dialog = MainWindowHost.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != MainWindowHost.Window && form.Modal && form.Visible && !answered.Contains(form)));
            }
            Assert.NotNull(dialog);
            answered.Add(dialog);
            MainWindowHost.Run(() =>
            {
                string text = StringTable.aij(answer(dialog));
                dialog.Controls.OfType<Button>().First(button => button.Visible && button.Text == text).PerformClick();
            });
        }
        return MainWindowHost.Window.EndInvoke(pending);
    }

    // stubs/update-server.py on a free port, as the process's proxy; its certificate store is the one this process reads.
    public sealed class UpdateServer : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "eSIMILAR-HelpAboutUpdateTests");
        readonly Process process;
        readonly IWebProxy proxy = WebRequest.DefaultWebProxy;

        public UpdateServer()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            Serves("02.02.01");
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "update-server.py")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            var start = new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "update-server.py") + "\" \"" + Path.Combine(folder, "version.csv") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = folder;
            process = Process.Start(start);
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + process.StandardOutput.ReadLine());
        }

        public void Serves(string version)
        {
            File.WriteAllText(Path.Combine(folder, "version.csv"), "version," + version + "\r\nurl,https://www.esimilar.example/news/\r\ndownload,https://www.esimilar.example/download/\r\n");
        }

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = proxy;
            process.Kill();
            process.Dispose();
        }
    }
}
