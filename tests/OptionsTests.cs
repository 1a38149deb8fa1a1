using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;
using static MainWindowHost;

// The options window (Tools > Options, MenuItem55 → OnOptionsClick) and the settings it keeps:
// OK and Cancel, each tab, the file written at exit (LoadAndValidate) and read at the next start (LoadConfiguration).
[Collection("MainWindow")]
public class OptionsTests
{
    static OptionsForm2 Options => eSIMILAR.eSIMILAR.Options;

    static Exception failure;

    // Acts on the first visible form of type T from a timer of the UI thread, which the modal loops keep running.
    static void WhenOpen<T>(Action<T> act) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null)
                return;
            timer.Dispose();
            try { act(form); }
            catch (Exception error) { failure = failure ?? error; form.Close(); }
        };
        timer.Start();
    }

    // Answers the next message box the program shows.
    static void Answer(DialogResult result)
    {
        WhenOpen<MessageDialog>(dialog => dialog.Controls.OfType<Button>().First(b => b.Visible && b.Text == dialog.GetButtonText(result)).PerformClick());
    }

    // Tools > Options: `edit` acts on the shown window like the user, then OK or Cancel is pressed.
    static void ShowOptions(Action<OptionsForm2> edit, bool ok)
    {
        failure = null;
        WhenOpen<OptionsForm2>(options =>
        {
            try { edit(options); }
            finally { Field<Button>(options, ok ? "confirmButton" : "dismissButton").PerformClick(); }
        });
        Field<ToolStripMenuItem>(MainWindowHost.Window, "MenuItem55").PerformClick();
        if (failure != null)
            throw new Exception(failure.Message, failure);
    }

    static void SelectTab(OptionsForm2 options, int index)
    {
        Field<TabControl>(options, "mainTabs").SelectedIndex = index;
        Application.DoEvents();
    }

    // Each test on its own settings file in its own folder; the window's settings are put back afterwards.
    static void OnOwnSettings(Action<string> test)
    {
        MainWindowHost.Run(() =>
        {
            string folder = Path.Combine(Path.GetTempPath(), "optionstests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string oldFolder = eSIMILAR.eSIMILAR.LabelText07, oldName = eSIMILAR.eSIMILAR.LabelText04, oldPath = Options.ConfigPath, oldLog = Options.LogPath;
            eSIMILAR.eSIMILAR.LabelText07 = folder;
            eSIMILAR.eSIMILAR.LabelText04 = "before" + Path.GetExtension(oldName);
            Options.ConfigPath = Path.Combine(folder, eSIMILAR.eSIMILAR.LabelText04);
            Options.LoadAndValidate();
            eSIMILAR.eSIMILAR.LabelText04 = oldName;
            Options.ConfigPath = Path.Combine(folder, oldName);
            try
            {
                test(folder);
            }
            finally
            {
                eSIMILAR.eSIMILAR.LabelText04 = "before" + Path.GetExtension(oldName);
                Options.LoadConfiguration();
                eSIMILAR.eSIMILAR.LabelText07 = oldFolder;
                eSIMILAR.eSIMILAR.LabelText04 = oldName;
                Options.ConfigPath = oldPath;
                Options.LogPath = oldLog;
                MainWindowHost.Window.ApplyColors();
                MainWindowHost.Window.ValidateFolders();
                Directory.Delete(folder, true);
            }
        });
    }

    // The program's exit (HandleFormClosing → LoadAndValidate) and its next start (a new OptionsForm2,
    // LoadConfiguration from OnFormLoad, LoadPlugins/LoadSources from ValidateFolders).
    static OptionsForm2 ExitAndStart()
    {
        Options.LoadAndValidate();
        OptionsForm2 next = new OptionsForm2();
        Assert.True(next.LoadConfiguration());
        next.LoadPlugins(next.CacheRootPath);
        next.LoadSources(Options.IncludeExtras);
        return next;
    }

    [Fact]
    public void EachTabSurvivesOkExitAndTheNextStart()
    {
        OnOwnSettings(folder =>
        {
            for (int i = 0; i < 6; i++)
                Options.UpdateRecentItem(Path.Combine(folder, i + ".esim"), true);
            Options.EnableIcons = false;
            bool recycle = Options.UseCacheCheck.Checked;
            Color color = Color.FromArgb(255, 10, 200, 30);
            string moved = null;
            ShowOptions(options =>
            {
                SelectTab(options, 0);
                options.UseCacheCheck.Checked = !recycle;
                options.LimitUpDown.Value = 5;
                options.IncludeCombo.Text = "Thumbs2.db";
                options.ScanButton.PerformClick();
                options.ExcludeCombo.Text = "Scratch";
                options.AddPathButton.PerformClick();
                Field<Button>(options, "ThemeSwatch1").BackColor = color;
                SelectTab(options, 1);
                ListView plugins = Field<ListView>(options, "pluginListView");
                moved = plugins.Items[0].Text;
                plugins.Items[0].Selected = true;
                Field<ToolStripMenuItem>(options, "renameMenuItem").PerformClick();
                Field<ToolStripMenuItem>(options, "deleteMenuItem").PerformClick();
                SelectTab(options, 2);
                Field<ComboBox>(options, "levelCombo").SelectedIndex = 5;
                options.ExtraPathBox.Text = folder;
            }, true);

            Assert.Equal(!recycle, Options.PreferMemory);
            Assert.Equal(color.ToArgb(), eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.BackColor.ToArgb());
            Assert.Equal(5, Options.CurrentLimit);
            Assert.Equal(moved, Options.PluginOrder[1]);
            Assert.Equal((1 << 5) * 10000 / 5, Options.CacheConfig.Threshold);

            using (OptionsForm2 next = ExitAndStart())
            {
                Assert.Equal(!recycle, next.UseCacheCheck.Checked);
                Assert.Equal(!recycle, next.PreferMemory);
                Assert.Equal(5, next.LimitUpDown.Value);
                Assert.Equal(Options.RecentFiles.Take(5), next.RecentFiles);
                Assert.Contains("Thumbs2.db", next.IncludeList);
                Assert.Contains("Scratch", next.ExcludeList);
                Assert.Equal(color.ToArgb(), next.PrimaryBackColor.ToArgb());
                Assert.Equal(Options.PluginOrder, next.PluginOrder);
                Assert.False(next.pluginEntries[moved].IsEnabled);
                Assert.Equal(folder, next.ExtraPath);
                Assert.Equal(Options.CacheConfig.Threshold, next.CacheConfig.Threshold);
                Assert.False(next.EnableIcons);
            }
        });
    }

    [Fact]
    public void CancelLeavesTheSettingsAsTheyWere()
    {
        OnOwnSettings(folder =>
        {
            Options.UpdateRecentItem(Path.Combine(folder, "a.esim"), true);
            Options.UpdateRecentItem(Path.Combine(folder, "b.esim"), true);
            bool recycle = Options.UseCacheCheck.Checked;
            string[] recent = Options.RecentFiles.ToArray();
            string[] included = Options.IncludeCombo.Items.Cast<string>().ToArray();
            string[] order = Options.PluginOrder.ToArray();
            Color color = Field<Button>(Options, "ThemeSwatch1").BackColor;
            ShowOptions(options =>
            {
                SelectTab(options, 0);
                options.UseCacheCheck.Checked = !recycle;
                options.IncludeCombo.Text = "Thumbs2.db";
                options.ScanButton.PerformClick();
                Field<Button>(options, "ThemeSwatch1").BackColor = Color.Red;
                SelectTab(options, 1);
                ListView plugins = Field<ListView>(options, "pluginListView");
                plugins.Items[0].Selected = true;
                Field<Button>(options, "removeButton").PerformClick();
            }, false);

            Assert.Equal(recycle, Options.UseCacheCheck.Checked);
            Assert.Equal(recycle, Options.PreferMemory);
            Assert.Equal(recent, Options.RecentFiles);
            Assert.Equal(included, Options.IncludeCombo.Items.Cast<string>());
            Assert.Equal(order, Options.PluginOrder);
            Assert.Equal(order, Field<ListView>(Options, "pluginListView").Items.Cast<ListViewItem>().Select(item => item.Text));
            Assert.Equal(color.ToArgb(), Field<Button>(Options, "ThemeSwatch1").BackColor.ToArgb());
        });
    }

    [Fact]
    public void ClearingTheExcludedListsSetsThemBackToTheirDefaults()
    {
        OnOwnSettings(folder =>
        {
            ShowOptions(options =>
            {
                SelectTab(options, 0);
                options.IncludeCombo.Text = "Thumbs2.db";
                options.ScanButton.PerformClick();
                options.ExcludeCombo.Text = "Scratch";
                options.AddPathButton.PerformClick();
                Answer(DialogResult.Yes);
                options.CancelScanButton.PerformClick();
                Answer(DialogResult.Yes);
                options.BrowseExportButton.PerformClick();
            }, true);

            Assert.Equal(Options.DefaultPluginNames, Options.IncludeList);
            Assert.Equal(Options.DefaultPluginPaths, Options.ExcludeList);
        });
    }

    [Fact]
    public void AClassTreeEditedInTheWindowComesBackAfterARestart()
    {
        OnOwnSettings(folder =>
        {
            ShowOptions(options =>
            {
                SelectTab(options, 3);
                CLASS_CONTROL.ClassControl classes = Field<CLASS_CONTROL.ClassControl>(options, "classView");
                TreeView tree = Field<TreeView>(classes, "encCategoryTree");
                TreeNode group = tree.Nodes[0].Nodes[0];
                tree.SelectedNode = group.Nodes[0];
                Field<Button>(classes, "childClassAddButton").PerformClick();
                // A node dragged and dropped onto a later sibling becomes its child.
                classes.CurrentNode = group.Nodes[1];
                classes.DropTargetNode = group.Nodes[3];
                classes.DropPosition = 0;
                Invoke(classes, "OnTreeDragDrop", tree, null);
            }, true);

            string[] paths = Options.ClassNodes.Select(node => node.path).ToArray();
            CLASS_CONTROL.ClassControl.ClassNode[] roots = eSIMILAR.eSIMILAR.ClassTreeRoots;
            Assert.Equal(roots[2].path + "\\ﾌﾟﾛｸﾞﾗﾑ分類1", paths[3]);
            Assert.Equal(roots[5].path + roots[3].path.Substring(roots[1].path.Length), paths[6]);
            using (OptionsForm2 next = ExitAndStart())
                Assert.Equal(paths, next.ClassNodes.Select(node => node.path));
        });
    }

    [Fact]
    public void ClearCacheEmptiesEverySlotOfTheSignatureCache()
    {
        OnOwnSettings(folder =>
        {
            foreach (CacheBuildForm slot in Options.CacheConfig.Slots)
                slot.ProcessedCount = 7;
            ShowOptions(options =>
            {
                SelectTab(options, 2);
                Answer(DialogResult.Yes);
                Field<Button>(options, "browseOutputButton").PerformClick();
            }, false);

            Assert.All(Options.CacheConfig.Slots, slot => Assert.Equal(0, slot.ProcessedCount));
            Assert.True(Options.CacheConfig.IsEnabled);
        });
    }

    // The next start's LoadConfiguration, its error message answered with OK; false stops the start (OnFormLoad).
    static bool StartAfterItsMessage()
    {
        using (OptionsForm2 next = new OptionsForm2())
        {
            Answer(DialogResult.OK);
            return next.LoadConfiguration();
        }
    }

    // A settings file whose version stamp is newer than the program: the start stops (LoadConfiguration false).
    [Fact]
    public void ASettingsFileOfANewerVersionStopsTheStart()
    {
        OnOwnSettings(folder =>
        {
            Options.LoadAndValidate();
            Hashtable settings;
            using (FileStream file = File.OpenRead(Options.ConfigPath))
                settings = (Hashtable)new BinaryFormatter().Deserialize(file);
            settings[StringTable.aij(272751545)] = (eSIMILAR.eSIMILAR.CurrentVersion + 1).ToString();
            using (FileStream file = File.Create(Options.ConfigPath))
                new BinaryFormatter().Serialize(file, settings);

            Assert.False(StartAfterItsMessage());
        });
    }

    [Fact]
    public void AnUnreadableSettingsFileIsReportedAndStopsTheStart()
    {
        OnOwnSettings(folder =>
        {
            File.WriteAllText(Options.ConfigPath, "not settings");
            Assert.False(StartAfterItsMessage());
        });
    }

    // First start (no settings file): the defaults, and the cache threshold the settings would give.
    [Fact]
    public void AFirstStartWithoutASettingsFileKeepsTheDefaults()
    {
        OnOwnSettings(folder =>
        {
            using (OptionsForm2 next = new OptionsForm2())
            {
                Assert.True(next.LoadConfiguration());
                Assert.Equal(next.DefaultPluginNames, next.IncludeList);
                Assert.Equal((1 << next.ScaleExponent) * 10000 / 5, next.CacheConfig.Threshold);
            }
        });
    }
}
