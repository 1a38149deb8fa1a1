using System;
using System.IO;
using System.Linq;
using System.Reflection;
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

    public const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

    // A member the program keeps private (a handler, a control), reached as the program itself reaches it.
    public static void Invoke(object target, string method, params object[] args)
    {
        target.GetType().GetMethod(method, Any).Invoke(target, args);
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, Any).GetValue(owner);
    }

    // A menu item's handler of the main window, as its Click runs it.
    public static void Click(string handler)
    {
        Invoke(Window, handler, null, EventArgs.Empty);
    }

    // The docked panes of the main window.
    public static BaseForm[] Panes()
    {
        return new BaseForm[] { eSIMILAR.eSIMILAR.FolderTree, eSIMILAR.eSIMILAR.FileList, eSIMILAR.eSIMILAR.FileList2, eSIMILAR.eSIMILAR.ClassBrowser,
            eSIMILAR.eSIMILAR.GroupPanels[0], eSIMILAR.eSIMILAR.GroupPanels[1], eSIMILAR.eSIMILAR.GroupPanels[2], eSIMILAR.eSIMILAR.LeftPreview, eSIMILAR.eSIMILAR.RightPreview };
    }

    // A folder of the temporary folder, emptied.
    public static string EmptyFolder(params string[] names)
    {
        string folder = Path.Combine(new[] { Path.GetTempPath() }.Concat(names).ToArray());
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
        Directory.CreateDirectory(folder);
        return folder;
    }

    // New project (nothing to save) and the folder dropped on the search targets list.
    public static void NewProject(string folder)
    {
        eSIMILAR.eSIMILAR.FolderTree.Modified = false;
        Click("OnResetClick");
        DataObject data = new DataObject(DataFormats.FileDrop, new string[] { folder });
        Invoke(eSIMILAR.eSIMILAR.FileList, "OnFileListDragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    public static void NewProjectAndSearch(string folder)
    {
        NewProject(folder);
        Click("OnRefreshClick");
    }
}
