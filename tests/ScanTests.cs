using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static MainWindowHost;

// Scan and compare: new project, search targets, the search and its signature cache, as the main window runs them.
[Collection("MainWindow")]
public class ScanTests
{
    // A picture: a gradient with two shapes; 'shift' moves the second shape.
    private static void SavePicture(string path, Color background, int shift, ImageFormat format)
    {
        using (Bitmap image = new Bitmap(320, 240))
        using (Graphics graphics = Graphics.FromImage(image))
        using (Brush fill = new LinearGradientBrush(new Rectangle(0, 0, 320, 240), background, Color.White, 30f))
        {
            graphics.FillRectangle(fill, 0, 0, 320, 240);
            graphics.FillEllipse(Brushes.Orange, 40, 50, 120, 90);
            graphics.FillRectangle(Brushes.DarkBlue, 180 + shift, 120, 90, 80);
            image.Save(path, format);
        }
    }

    private static FileEntry3 Entry(string folder, string name)
    {
        return eSIMILAR.eSIMILAR.FolderTree.ActiveSection.Entries.Items.Find(e => e.FullPath == Path.Combine(folder, name));
    }

    private static bool Linked(FileEntry3 entry, FileEntry3 other)
    {
        return entry.Index != null && entry.Index.Entries.ContainsKey(other);
    }

    [Fact]
    public void SearchGroupsTheNearPicturesAndNotTheOthers()
    {
        string folder = EmptyFolder("scantests", "pictures");
        SavePicture(Path.Combine(folder, "first.png"), Color.Navy, 0, ImageFormat.Png);
        SavePicture(Path.Combine(folder, "second.jpg"), Color.Navy, 0, ImageFormat.Jpeg);
        SavePicture(Path.Combine(folder, "other.png"), Color.DarkRed, -150, ImageFormat.Png);
        File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a picture");
        MainWindowHost.Run(() =>
        {
            NewProjectAndSearch(folder);
            FileEntry3 first = Entry(folder, "first.png"), second = Entry(folder, "second.jpg"), other = Entry(folder, "other.png");
            Assert.True(eSIMILAR.eSIMILAR.FolderTree.HasResults);
            Assert.Equal(1, Entry(folder, "notes.txt").Category);
            Assert.True(first.Index.Entries[second].Level >= 9500 && second.Index.Entries[first].Level >= 9500);
            Assert.False(Linked(other, first) || Linked(other, second));

            eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.SelectedNode = first.Details.Node;
            eSIMILAR.eSIMILAR.FileList2.SetActiveButton(eSIMILAR.eSIMILAR.FileList2.PictureButton);
            List<string> rows = new List<string>();
            foreach (ListViewItem item in eSIMILAR.eSIMILAR.FileList2.FileList.Items)
                rows.Add(item.Text + " " + item.SubItems[1].Text);
            Assert.Equal(2, rows.Count);
            Assert.Contains(rows, row => row.StartsWith("second.jpg ") && row.EndsWith("%"));
        });
    }

    [Fact]
    public void ASearchInANewProjectTakesTheSignaturesTheCacheKeptOnDisk()
    {
        string folder = EmptyFolder("scantests", "cached");
        SavePicture(Path.Combine(folder, "first.png"), Color.Navy, 0, ImageFormat.Png);
        SavePicture(Path.Combine(folder, "second.jpg"), Color.Navy, 0, ImageFormat.Jpeg);
        MainWindowHost.Run(() =>
        {
            OptionsForm2 options = eSIMILAR.eSIMILAR.Options;
            options.ExtraPath = EmptyFolder("scantests", "cache");
            MainWindowHost.Window.VerifyDevice(true, false);
            NewProjectAndSearch(folder);
            Assert.True(options.CacheConfig.RunRoundRobin(options.ExtraPath, false, true, false));
            options.CacheConfig = new BatchProgressForm { IsEnabled = true, Threshold = options.CacheConfig.Threshold };
            MainWindowHost.Window.VerifyDevice(true, false);

            NewProjectAndSearch(folder);
            FileEntry3 first = Entry(folder, "first.png"), second = Entry(folder, "second.jpg");
            FileEntry3 cached = options.CacheConfig.FindOwner(first);
            Assert.NotEqual(0, cached.Position);
            Assert.Same(((EntryPayload)cached.Cookie).Features, ((EntryPayload)first.Cookie).Features);
            Assert.True(first.Index.Entries[second].Level >= 9500);
        });
    }

    [Fact]
    public void EscCancelsTheSearch()
    {
        string folder = EmptyFolder("scantests", "many");
        for (int i = 0; i < 40; i++)
            SavePicture(Path.Combine(folder, "picture" + i + ".png"), Color.FromArgb(i * 5, 0, 100), i, ImageFormat.Png);
        MainWindowHost.Run(() =>
        {
            NewProject(folder);
            Timer esc = new Timer { Interval = 1 };
            esc.Tick += (sender, e) => { esc.Stop(); MainWindowHost.Window.SetPinned(true); };
            esc.Start();
            Click("OnRefreshClick");
            Assert.False(eSIMILAR.eSIMILAR.FolderTree.HasResults);
            Assert.True(eSIMILAR.eSIMILAR.FolderTree.ActiveSection.Entries.Items.TrueForAll(e => e.Index == null));
            Assert.Equal(StringTable.aij(272670731) + StringTable.aij(272744040), MainWindowHost.Window.StatusBarLabel.Text);
        });
    }

    [Fact]
    public void TheFolderAndFileNamesTheOptionsExcludeAreNotSearched()
    {
        string folder = EmptyFolder("scantests", "excluded");
        Directory.CreateDirectory(Path.Combine(folder, "$RECYCLE.BIN"));
        Directory.CreateDirectory(Path.Combine(folder, "kept"));
        File.WriteAllText(Path.Combine(folder, "$RECYCLE.BIN", "gone.txt"), "gone");
        File.WriteAllText(Path.Combine(folder, "kept", "Thumbs.db"), "thumbs");
        File.WriteAllText(Path.Combine(folder, "kept", "note.txt"), "note");
        MainWindowHost.Run(() =>
        {
            NewProjectAndSearch(folder);
            FolderNode target = eSIMILAR.eSIMILAR.FolderTree.ActiveSection.Root.Nodes[0];
            Assert.Equal(new[] { Path.Combine(folder, "kept") }, target.Nodes.ConvertAll(f => f.FullPath));
            Assert.Equal(new[] { Path.Combine(folder, "kept", "note.txt") }, target.Nodes[0].Entries.ConvertAll(e => e.FullPath));

            eSIMILAR.eSIMILAR.FolderTree.SetIncludeSubfolders(target.Node, false);
            Click("OnRefreshClick");
            Assert.Empty(target.Nodes);
        });
    }

    // MPEG-1 layer III frames of 128 kbit/s at 44.1 kHz (417 bytes each).
    private static void SaveSound(string path, int frames)
    {
        byte[] data = new byte[417 * frames];
        for (int i = 0; i < frames; i++)
        {
            data[i * 417] = 0xFF;
            data[i * 417 + 1] = 0xFB;
            data[i * 417 + 2] = 0x90;
            data[i * 417 + 3] = 0x64;
            data[i * 417 + 4] = (byte)(i + frames);
        }
        File.WriteAllBytes(path, data);
    }

    [Fact]
    public void SoundsOfNearlyTheSameLengthAreLinked()
    {
        string folder = EmptyFolder("scantests", "sounds");
        SaveSound(Path.Combine(folder, "song.mp3"), 300);
        SaveSound(Path.Combine(folder, "song again.mp3"), 303);
        SaveSound(Path.Combine(folder, "short.mp3"), 150);
        File.WriteAllText(Path.Combine(folder, "README"), "no extension");
        MainWindowHost.Run(() =>
        {
            NewProjectAndSearch(folder);
            Assert.Equal(1, Entry(folder, "README").Category);
            FileEntry3 song = Entry(folder, "song.mp3"), again = Entry(folder, "song again.mp3"), shorter = Entry(folder, "short.mp3");
            SearchHit hit = (SearchHit)song.Cookie;
            Assert.Equal(new[] { 128000, 44100, 7818 }, new[] { hit.Width, hit.Height, hit.Mode });
            Assert.True(song.Index.Entries[again].Level >= 9500);
            Assert.NotEqual(0, song.Index.Entries[again].StateBits & 16384);
            Assert.False(Linked(song, shorter));
        });
    }

    [Fact]
    public void ClearResultsUnchecksEveryFile()
    {
        string folder = EmptyFolder("scantests", "checks");
        File.WriteAllText(Path.Combine(folder, "one.txt"), "same");
        File.WriteAllText(Path.Combine(folder, "one.log"), "same");
        MainWindowHost.Run(() =>
        {
            NewProjectAndSearch(folder);
            eSIMILAR.eSIMILAR.FolderTree.ActiveSection.Entries.Items.ForEach(e => e.IsEncrypted = true);
            Timer yes = new Timer { Interval = 200 };
            yes.Tick += (sender, e) => { yes.Stop(); MainWindowHost.CloseDialogs(DialogResult.Yes); };
            yes.Start();
            Click("OnClearAllClick");
            Assert.True(eSIMILAR.eSIMILAR.FolderTree.ActiveSection.Entries.Items.TrueForAll(e => !e.IsEncrypted));
        });
    }

    [Fact]
    public void MarkedFilesAreListedInTheDeleteAndKeepPanels()
    {
        string folder = EmptyFolder("scantests", "marks");
        File.WriteAllText(Path.Combine(folder, "delete.txt"), "one");
        File.WriteAllText(Path.Combine(folder, "keep.txt"), "two");
        MainWindowHost.Run(() =>
        {
            NewProjectAndSearch(folder);
            Entry(folder, "delete.txt").Flags |= 8;
            Entry(folder, "keep.txt").Flags |= 4;
            eSIMILAR.eSIMILAR.FolderTree.UpdateResults(string.Empty);
            Assert.Equal("delete.txt", eSIMILAR.eSIMILAR.GroupPanels[1].itemList.Items[0].Text);
            Assert.Equal("keep.txt", eSIMILAR.eSIMILAR.GroupPanels[2].itemList.Items[0].Text);
            Assert.Single(eSIMILAR.eSIMILAR.GroupPanels[1].itemList.Items);

            eSIMILAR.eSIMILAR.FolderTree.Modified = false;
            Click("OnResetClick");
            Assert.Empty(eSIMILAR.eSIMILAR.GroupPanels[1].itemList.Items);
            Assert.Empty(eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.Nodes[0].Nodes);
        });
    }
}
