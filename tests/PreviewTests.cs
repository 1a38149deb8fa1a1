using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

// Preview: the image viewers, a pair side by side, archives, Susie plug-ins and sound, as the main window joins them.
[Collection("MainWindow")]
public class PreviewTests
{
    private static string Temp(string name) { return Path.Combine(Path.GetTempPath(), "eSIMILAR-preview-" + name); }

    private static FileEntry3 Entry(string path, int category, int width)
    {
        var entry = new FileEntry3 { FullPath = path, Name = Path.GetFileName(path), Category = category, Details = new FolderNode() };
        entry.Cookie = new EntryPayload(entry, width, width * 3 / 4, null, null);
        return entry;
    }

    private static string Picture(string name, int width, int height)
    {
        string path = Temp(name);
        using (var bitmap = new Bitmap(width, height))
        {
            using (Graphics g = Graphics.FromImage(bitmap))
                g.FillRectangle(Brushes.SteelBlue, 0, 0, width / 2, height);
            bitmap.Save(path, ImageFormat.Png);
        }
        return path;
    }

    // A row of the Matches pane (a member and its group's head), selected in the focused list as a click selects it.
    private static void SelectRow(FileEntry3 source, FileEntry3 target)
    {
        ListView list = eSIMILAR.eSIMILAR.GroupPanels[0].itemList;
        list.Items.Clear();
        var item = new ListViewItem(source.Name);
        item.Tag = new ListEntry(source, target, item, 0);
        list.Items.Add(item);
        list.Focus();
        item.Selected = true;
    }

    private static void FitAndUpright(ImageViewer viewer)
    {
        if (!viewer.FitToWindow)
            viewer.fitButton.PerformClick();
        ((ToolStripSplitButton)viewer.toolStrip.Items[3]).DropDownItems[0].PerformClick();
    }

    [Fact]
    public void ShowOpensTheSelectedImageOfAZipInThePreview()
    {
        string zip = Temp("archive.zip");
        File.Delete(zip);
        using (var archive = new Ionic.Zip.ZipFile())
        {
            archive.AddFile(Picture("zipped.png", 120, 90), string.Empty);
            archive.Save(zip);
        }
        using (var archive = Ionic.Zip.ZipFile.Read(zip))
        {
            FileEntry3 member = Entry(zip + "/zipped.png", 2, 120);
            member.Depth = 1;
            member.Handle = archive[Path.GetFileName(Temp("zipped.png"))];
            MainWindowHost.Run(() =>
            {
                FitAndUpright(eSIMILAR.eSIMILAR.LeftPreview);
                SelectRow(member, member);
                Assert.True(MainWindowHost.Window.ShowButton.Enabled);
                MainWindowHost.Window.ShowButton.PerformClick();
                ImageViewer viewer = eSIMILAR.eSIMILAR.LeftPreview;
                Assert.True(viewer.HasLoadedImage());
                Assert.Equal(new Size(120, 90), new Size(viewer.ImageWidth, viewer.ImageHeight));
                Assert.Contains("zipped.png", viewer.Text);
            });
        }
    }

    [Fact]
    public void APairIsPreviewedSideBySideAtOneFitScale()
    {
        FileEntry3 head = Entry(Picture("head.png", 800, 600), 2, 800), member = Entry(Picture("member.png", 400, 300), 2, 400);
        MainWindowHost.Run(() =>
        {
            ImageViewer left = eSIMILAR.eSIMILAR.LeftPreview, right = eSIMILAR.eSIMILAR.RightPreview;
            FitAndUpright(left);
            FitAndUpright(right);
            eSIMILAR.eSIMILAR.LoadPreview(head, left, 0.0);
            SelectRow(member, head);
            Assert.Contains("member.png", right.Text);
            double scale = left.CalculateFitScale(false);
            Assert.True(scale > 0 && scale < 1);
            Assert.Equal(scale, right.imageBox.DisplayScale, 3);
            Assert.Equal((int)Math.Round(400 * scale), right.imageBox.Width);
            Assert.True(right.imageBox.Width < left.imageBox.Width);
            foreach (ImageViewer viewer in new[] { left, right })
                Assert.InRange(viewer.viewPanel.Bottom, 0, viewer.ClientSize.Height + 1);
        });
    }

    [Fact]
    public void RotateTurnsThePictureAndZoomStepsThroughTheZoomLevels()
    {
        FileEntry3 head = Entry(Picture("rotate.png", 200, 100), 2, 200);
        MainWindowHost.Run(() =>
        {
            ImageViewer viewer = eSIMILAR.eSIMILAR.LeftPreview;
            FitAndUpright(viewer);
            viewer.ResetImage();
            eSIMILAR.eSIMILAR.LoadPreview(head, viewer, 0.0);
            ((ToolStripSplitButton)viewer.toolStrip.Items[3]).PerformButtonClick();
            Assert.Equal(1, viewer.Rotation);
            Assert.Equal(new Size(100, 200), viewer.imageBox.Image.Size);
            Assert.Equal(Color.SteelBlue.ToArgb(), ((Bitmap)viewer.imageBox.Image).GetPixel(50, 0).ToArgb());

            viewer.fitButton.PerformClick();
            Assert.False(viewer.FitToWindow);
            int index = viewer.zoomIndex;
            viewer.toolStrip.Items[1].PerformClick();
            Assert.Equal(index + 1, viewer.zoomIndex);
            Assert.Equal((int)Math.Round(200 * viewer.zoomSteps[index + 1] / 100), viewer.imageBox.Height);
            ((ToolStripSplitButton)viewer.toolStrip.Items[2]).PerformButtonClick();
            Assert.Equal(index, viewer.zoomIndex);
            MainWindowHost.Invoke(viewer, "viewPanel_MouseWheel", viewer.viewPanel, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -10));
            Assert.Equal(index - 1, viewer.zoomIndex);
            FitAndUpright(viewer);
        });
    }

    [Fact]
    public void HoverShowsTheThumbnailPopupAtTheChosenSizeAndTheListKeepsTheFocus()
    {
        FileEntry3 member = Entry(Picture("hover.png", 64, 48), 2, 64);
        MainWindowHost.Run(() =>
        {
            eSIMILAR.ToolTipPopup popup = eSIMILAR.eSIMILAR.ToolPanel;
            MainWindowHost.Window.SetSortMode(3, false);
            SelectRow(member, member);
            Assert.True(popup.ShowFor(member, member.Name, member.FullPath));
            Assert.True(popup.Visible);
            Assert.Equal(152 + 120, popup.Height);
            Assert.True(eSIMILAR.eSIMILAR.GroupPanels[0].itemList.Focused);
            popup.HidePopup();
        });
    }

    [Fact]
    public void TheClassBrowserShowsAFolderOfTheProjectAndPutsTheHoveredFoldersPathInTheStatusBar()
    {
        string folder = Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar);
        MainWindowHost.Run(() =>
        {
            ScanSession project = eSIMILAR.eSIMILAR.FolderTree;
            TreeView tree = eSIMILAR.eSIMILAR.ClassBrowser.itemTree;
            project.AddIncludeFileOrDir(101, folder);
            project.RebuildTree(101, tree, project.FolderSection, null);
            TreeNode node = tree.Nodes[0].LastNode;
            Assert.Equal(folder, node.Text);
            Assert.Equal(255, node.ForeColor.A);
            MainWindowHost.Invoke(tree, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, node.Bounds.X + 2, node.Bounds.Y + 2, 0));
            Assert.Equal(folder, MainWindowHost.Window.StatusLabel.Text);
            project.NewProject(true);
        });
    }

    private static byte[] Pgm(int width, int height, Func<int, int, byte> pixel)
    {
        byte[] header = Encoding.ASCII.GetBytes("P5\n# stand-in\n" + width + " " + height + "\n255\n");
        byte[] file = new byte[header.Length + width * height];
        header.CopyTo(file, 0);
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
                file[header.Length + y * width + x] = pixel(x, y);
        return file;
    }

    [Fact]
    public void APgmDecodesThroughTheStandInSusiePlugInToThePictureItsFileHolds()
    {
        string path = Temp("grey.pgm");
        File.WriteAllBytes(path, Pgm(5, 3, (x, y) => (byte)(x * 50 + y)));
        Bitmap picture = MainWindowHost.Run(() =>
        {
            eSIMILAR.eSIMILAR.Options.LoadPlugins(AppDomain.CurrentDomain.BaseDirectory);
            int error = -1;
            return (Bitmap)eSIMILAR.eSIMILAR.LoadThumbnail(path, 100000, ref error, false, null);
        });
        Assert.Equal(new Size(5, 3), picture.Size);
        for (int y = 0; y < 3; y++)
            for (int x = 0; x < 5; x++)
                Assert.Equal(Color.FromArgb(x * 50 + y, x * 50 + y, x * 50 + y).ToArgb(), picture.GetPixel(x, y).ToArgb());
    }

    [Fact]
    public void ThePlugInGivesNoPictureForDataItDoesNotReadOrThatIsCutShort()
    {
        using (var host = new SUSIE_CONTOL.SusieMain(AppDomain.CurrentDomain.BaseDirectory))
        {
            SUSIE_CONTOL.SusiePlugin plugin = host.Plugins.Find(p => p.Extensions == ".pgm");
            byte[] whole = Pgm(40, 40, (x, y) => 7);
            Assert.Null(host.ReadPicture(plugin, new MemoryStream(Encoding.ASCII.GetBytes("not a picture"))));
            Assert.Null(host.ReadPicture(plugin, new MemoryStream(whole, 0, whole.Length - 40)));
            Assert.Equal(40, host.ReadPicture(plugin, new MemoryStream(whole)).Height);
        }
    }

    [Fact]
    public void PlayPauseAndStopMoveThePlayerAsTheMainWindowReadsIt()
    {
        string path = AudioPlayerTests.WriteWave(Temp("tone.wav"), 10000);
        string zip = Temp("sounds.zip");
        File.Delete(zip);
        using (var archive = new Ionic.Zip.ZipFile())
        {
            archive.AddFile(path, string.Empty);
            archive.Save(zip);
        }
        using (var archive = Ionic.Zip.ZipFile.Read(zip))
        MainWindowHost.Run(() =>
        {
            eSIMILAR.eSIMILAR window = MainWindowHost.Window;
            FileEntry3 sound = Entry(zip + "/" + Path.GetFileName(path), 4, 0);
            sound.Depth = 1;
            sound.Handle = archive[Path.GetFileName(path)];
            SelectRow(sound, null);
            window.ShowButton.PerformClick();
            Assert.Equal(eSIMILAR.eSIMILAR.Options.FooterValue + StringTable.aij(272675463), window.ComparisonState.CurrentFile);
            Assert.Equal(StringTable.aij(272674285), window.ComparisonState.GetStatus());
            Assert.True(window.NextButton.Enabled && window.PlaybackTimer.Enabled);
            Assert.Equal("eSIMILAR-preview-tone.wav", window.PathStatusLabel.Text);
            window.NextButton.PerformClick();
            Assert.Equal(StringTable.aij(272734033), window.ComparisonState.GetStatus());
            window.NextButton.PerformClick();
            Assert.Equal(StringTable.aij(272674285), window.ComparisonState.GetStatus());
            window.PreviousButton.PerformClick();
            Assert.Equal(StringTable.aij(272674275), window.ComparisonState.GetStatus());
            Assert.False(window.NextButton.Enabled);
            Assert.Equal(string.Empty, window.PathStatusLabel.Text);
            window.SeekToSlot(5);
            Assert.Equal(5, window.CurrentSlot());
        });
    }
}
