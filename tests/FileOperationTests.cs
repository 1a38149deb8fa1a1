using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static MainWindowHost;

// File operations: rows dropped on a tree folder (copy here / move here), delete and recycle, through
// StartScan and CopyForm as the main window runs them, with the project entries they leave.
[Collection("MainWindow")]
public class FileOperationTests
{
    private static string Folder(params string[] names)
    {
        string folder = Path.Combine(new string[] { Path.GetTempPath(), "fileoperationtests" }.Concat(names).ToArray());
        Directory.CreateDirectory(folder);
        return folder;
    }

    private static void SavePicture(string path, Color color)
    {
        using (Bitmap image = new Bitmap(64, 48))
        using (Graphics graphics = Graphics.FromImage(image))
        {
            graphics.Clear(color);
            image.Save(path, ImageFormat.Png);
        }
    }

    // A project of <root>/src (a.png, b.png) and <root>/dst (a.png, "old"), searched; logs go to <root>/logs.
    private static string NewProject(string name)
    {
        string root = EmptyFolder("fileoperationtests", name);
        SavePicture(Path.Combine(Folder(name, "src"), "a.png"), Color.Navy);
        SavePicture(Path.Combine(Folder(name, "src"), "b.png"), Color.Navy);
        File.WriteAllText(Path.Combine(Folder(name, "dst"), "a.png"), "old");
        eSIMILAR.eSIMILAR.Options.FilterPattern = Folder(name, "logs");
        NewProjectAndSearch(root);
        return root;
    }

    private static FileEntry3 Entry(string path)
    {
        return eSIMILAR.eSIMILAR.FolderTree.ActiveSection.Entries.Items.Find(e => e.FullPath == path && (e.Flags & 16) == 0);
    }

    // The rows of the similar-pictures list of the folder of 'path'.
    private static List<ListViewItem> Rows(string path)
    {
        eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.SelectedNode = Entry(path).Details.Node;
        eSIMILAR.eSIMILAR.FileList2.SetActiveButton(eSIMILAR.eSIMILAR.FileList2.PictureButton);
        return eSIMILAR.eSIMILAR.FileList2.FileList.Items.Cast<ListViewItem>().Where(item => item.Tag is ListEntry).ToList();
    }

    // Rows dropped on the dst folder, then the drop menu's item.
    private static void Drop(string root, string handler)
    {
        eSIMILAR.eSIMILAR.AllListItems = Rows(Path.Combine(root, "src", "a.png"));
        eSIMILAR.eSIMILAR.CurrentNode = Entry(Path.Combine(root, "dst", "a.png")).Details.Node;
        Click(handler);
    }

    [Fact]
    public void CopyHereGivesAClashingNameASequenceNumberOrSkipsIt()
    {
        MainWindowHost.Run(() =>
        {
            OptionsForm2 options = eSIMILAR.eSIMILAR.Options;
            string root = NewProject("copy");
            options.UseAnyMatch = true;
            options.CloseToTray = false;
            options.PatternLimitValue = 5;
            Drop(root, "CreateSiblingFolder");
            string src = Path.Combine(root, "src"), dst = Path.Combine(root, "dst");
            Assert.Equal("old", File.ReadAllText(Path.Combine(dst, "a.png")));
            Assert.True(File.Exists(Path.Combine(dst, "a-00001.png")) && File.Exists(Path.Combine(dst, "b.png")));
            Assert.True(File.Exists(Path.Combine(src, "a.png")) && Entry(Path.Combine(src, "a.png")) != null);
            FileEntry3 copy = Entry(Path.Combine(dst, "a-00001.png"));
            Assert.True(copy.Details.Entries.Contains(copy));
            Assert.Equal(dst, copy.Details.FullPath);
            Assert.Contains(Path.Combine(dst, "a-00001.png"), File.ReadAllText(Path.Combine(root, "logs", "copy.log")));

            root = NewProject("skip");
            options.UseAnyMatch = false;
            Drop(root, "CreateSiblingFolder");
            Assert.Equal("old", File.ReadAllText(Path.Combine(root, "dst", "a.png")));
            Assert.Equal(new string[] { "a.png", "b.png" }, Directory.GetFiles(Path.Combine(root, "dst")).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            options.UseAnyMatch = true;
        });
    }

    [Fact]
    public void MoveHereNamesAClashByTheTemplateAndMovesTheEntries()
    {
        MainWindowHost.Run(() =>
        {
            OptionsForm2 options = eSIMILAR.eSIMILAR.Options;
            string root = NewProject("move");
            options.UseAnyMatch = false;
            options.CloseToTray = true;
            options.SelectedDelimiter = "%o-###.%e";
            string src = Path.Combine(root, "src"), dst = Path.Combine(root, "dst");
            FileEntry3 b = Entry(Path.Combine(src, "b.png"));
            FolderNode source = b.Details;
            Drop(root, "CreateChildFolder");
            options.UseAnyMatch = true;
            options.CloseToTray = false;
            Assert.Empty(Directory.GetFiles(src));
            Assert.True(File.Exists(Path.Combine(dst, "a-001.png")) && File.Exists(Path.Combine(dst, "b.png")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(dst, "a.png")));
            Assert.Equal(Path.Combine(dst, "b.png"), b.FullPath);
            Assert.False(source.Entries.Contains(b));
            Assert.Same(b, Entry(Path.Combine(dst, "b.png")));
            Assert.NotNull(Entry(Path.Combine(dst, "a-001.png")));
        });
    }

    [Fact]
    public void MoveThroughTheDialogNamesTheFilesByTemplateAndStartNumber()
    {
        MainWindowHost.Run(() =>
        {
            string root = NewProject("dialog");
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (!eSIMILAR.eSIMILAR.ExtractDialog.Visible)
                    return;
                timer.Stop();
                eSIMILAR.eSIMILAR.ExtractDialog.secondModeRadio.Checked = true;
                eSIMILAR.eSIMILAR.ExtractDialog.customNameCheck.Checked = true;
                eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.Text = "pic-###";
                eSIMILAR.eSIMILAR.ExtractDialog.limitNumeric.Value = 7;
                eSIMILAR.eSIMILAR.ExtractDialog.keepExtensionCheck.Checked = true;
                eSIMILAR.eSIMILAR.ExtractDialog.AcceptButton.PerformClick();
            };
            timer.Start();
            Drop(root, "RemoveSelectedNode");
            timer.Dispose();
            Assert.Empty(Directory.GetFiles(Path.Combine(root, "src")));
            Assert.Equal(new string[] { "a.png", "pic-007.png", "pic-008.png" }, Directory.GetFiles(Path.Combine(root, "dst")).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.NotNull(Entry(Path.Combine(root, "dst", "pic-008.png")));
        });
    }

    [Fact]
    public void DeleteAndRecycleRemoveTheFilesAndTheirEntries()
    {
        string trash = Folder("trash");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", trash);
        MainWindowHost.Run(() =>
        {
            string root = NewProject("delete");
            List<ListViewItem> rows = Rows(Path.Combine(root, "src", "a.png"));
            FileEntry3 a = Entry(Path.Combine(root, "src", "a.png")), b = Entry(Path.Combine(root, "src", "b.png"));
            Assert.True(MainWindowHost.Window.StartScan(rows.Where(row => ((ListEntry)row.Tag).Source == a).ToList(), null, null, false, false, false, false, false, string.Empty, 1, true));
            Assert.True(MainWindowHost.Window.StartScan(rows.Where(row => ((ListEntry)row.Tag).Source == b).ToList(), null, null, false, false, true, false, false, string.Empty, 1, true));
            Assert.Empty(Directory.GetFiles(Path.Combine(root, "src")));
            Assert.True((a.Flags & 16) != 0 && (b.Flags & 16) != 0);
            Assert.True(File.Exists(Path.Combine(trash, "Trash", "files", "b.png")));
            Assert.Contains(Path.Combine(root, "src", "b.png"), File.ReadAllText(Path.Combine(trash, "Trash", "info", "b.png.trashinfo")));
        });
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
    }

    [Fact]
    public void AFileThatCannotBeMovedIsLoggedAndStaysInTheProject()
    {
        MainWindowHost.Run(() =>
        {
            string root = NewProject("fails");
            string gone = Path.Combine(root, "src", "b.png");
            FileEntry3 b = Entry(gone);
            File.Delete(gone);
            Drop(root, "CreateChildFolder");
            Assert.Same(b, Entry(gone));
            Assert.True(b.Details.Entries.Contains(b));
            Assert.Contains(gone, File.ReadAllText(Path.Combine(root, "logs", "error.log")));
            LogViewerForm viewer = Application.OpenForms.OfType<LogViewerForm>().Single();
            Assert.Contains(gone, viewer.LogTextBox.Text);
            viewer.Dispose();
        });
    }
    [Fact]
    public void ACopyWithWriteLogsOffWritesNoCopyLog()
    {
        MainWindowHost.Run(() =>
        {
            string root = NewProject("nolog");
            eSIMILAR.eSIMILAR.Options.LookaheadEnabled = false;
            Drop(root, "CreateSiblingFolder");
            eSIMILAR.eSIMILAR.Options.LookaheadEnabled = true;
            Assert.True(File.Exists(Path.Combine(root, "dst", "b.png")));
            Assert.False(File.Exists(Path.Combine(root, "logs", "copy.log")));
        });
    }

    [Fact]
    public void OpenHandsTheFileToXdgOpen()
    {
        string bin = Folder("bin"), told = Path.Combine(bin, "told.txt");
        File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + told + "\n");
        System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        File.Delete(told);
        MainWindowHost.Run(() =>
        {
            string root = NewProject("open");
            Rows(Path.Combine(root, "src", "a.png")).Single(row => ((ListEntry)row.Tag).Source.FullPath == Path.Combine(root, "src", "b.png")).Selected = true;
            eSIMILAR.eSIMILAR.FileList2.FileList.Focus();
            Click("LaunchSelectedFile");
            for (int i = 0; i < 50 && !File.Exists(told); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(Path.Combine(root, "src", "b.png"), File.ReadAllText(told).Trim());
        });
        Environment.SetEnvironmentVariable("PATH", path);
    }
}
