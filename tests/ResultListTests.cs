using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static MainWindowHost;

// Result lists: the groups list after a search, its sort and its select-by-rule, as the main window runs them.
[Collection("MainWindow")]
public class ResultListTests
{
    // A folder of pictures: two designs, each as PNG and JPEG (two file sizes), and a lone one.
    private static string MakePictures()
    {
        string folder = EmptyFolder("resultlisttests", "pictures");
        Color[] backs = { Color.Navy, Color.DarkRed, Color.Yellow };
        ImageFormat[] formats = { ImageFormat.Png, ImageFormat.Jpeg };
        for (int design = 0; design < backs.Length; design++)
            for (int i = 0; i < (design < 2 ? 2 : 1); i++)
                Draw(Path.Combine(folder, "d" + design + (i == 0 ? ".png" : ".jpg")), formats[i], backs[design], design, 320);
        return folder;
    }

    // One design drawn 'width' wide (4:3).
    private static void Draw(string path, ImageFormat format, Color back, int design, int width)
    {
        using (Bitmap image = new Bitmap(width, width * 3 / 4))
        using (Graphics graphics = Graphics.FromImage(image))
        using (Brush fill = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, 320, 240), back, Color.White, 30f + design * 60))
        {
            graphics.ScaleTransform(width / 320f, width / 320f);
            graphics.FillRectangle(fill, 0, 0, 320, 240);
            graphics.FillEllipse(Brushes.Orange, 40 + design * 100, 50, 120, 90);
            graphics.FillRectangle(design == 1 ? Brushes.Black : Brushes.White, 180 - design * 150, 120 - design * 90, 90, 80);
            image.Save(path, format);
        }
    }

    // New project, the folder dropped on the target list, Search: the list then shows the root's groups.
    private static ListView Search(string folder)
    {
        NewProjectAndSearch(folder);
        eSIMILAR.eSIMILAR.FileList2.SetActiveButton(eSIMILAR.eSIMILAR.FileList2.PictureButton);
        return eSIMILAR.eSIMILAR.FileList2.FileList;
    }

    private static bool IsHead(ListViewItem item)
    {
        return ((ListEntry)item.Tag).Source == ((ListEntry)item.Tag).Target;
    }

    [Fact]
    public void AfterASearchTheListShowsTheGroupsAndSortingKeepsMembersAfterTheirHead()
    {
        string folder = MakePictures();
        MainWindowHost.Run(() =>
        {
            ListView list = Search(folder);
            Assert.Equal(4, list.Items.Count);
            Assert.True(IsHead(list.Items[0]));
            foreach (int column in new int[] { 3, 3, 0, 8 })
            {
                Invoke(eSIMILAR.eSIMILAR.FileList2, "FileList_ColumnClick", list, new ColumnClickEventArgs(column));
                ListViewItem head = null;
                foreach (ListViewItem item in list.Items)
                {
                    if (IsHead(item))
                        head = item;
                    else
                        Assert.Same(head, ((ListEntry)item.Tag).Item);
                }
            }
            Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), item => item.Text.StartsWith("d2"));
        });
    }

    [Fact]
    public void SelectByRuleSelectsTheMembersItNamesAndNoOther()
    {
        string folder = MakePictures();
        MainWindowHost.Run(() =>
        {
            ListView list = Search(folder);
            FileListForm2 form = eSIMILAR.eSIMILAR.FileList2;
            Field<ToolStripMenuItem>(form, "CheckModeItem").Checked = false;
            object larger = Field<object>(form, "SizeLargerItem");
            Invoke(form, "FilterItem_Click", larger, EventArgs.Empty);
            // "Size: larger" keeps the largest file of each group (the first on a tie) and selects all the others.
            List<List<ListViewItem>> groups = new List<List<ListViewItem>>();
            foreach (ListViewItem item in list.Items)
            {
                if (IsHead(item))
                    groups.Add(new List<ListViewItem>());
                groups[groups.Count - 1].Add(item);
            }
            int selected = 0;
            foreach (List<ListViewItem> group in groups)
            {
                ListViewItem keep = group[0];
                foreach (ListViewItem item in group)
                    if (((ListEntry)item.Tag).Source.Size > ((ListEntry)keep.Tag).Source.Size)
                        keep = item;
                foreach (ListViewItem item in group)
                    Assert.Equal(item != keep, item.Selected);
                selected += group.Count - 1;
            }
            Assert.NotEqual(0, selected);

            Invoke(form, "SelectGroupItem_Click", Field<object>(form, "SelectGroupFirstItem"), EventArgs.Empty);
            foreach (ListViewItem item in list.Items)
                Assert.Equal(IsHead(item), item.Selected);
        });
    }

    // Mark for deletion (flag 8) from the groups list puts the file in the delete list; its "clear" button takes it out again.
    [Fact]
    public void MarkForDeletionListsTheFileAndClearingTheFlagTakesItOut()
    {
        string folder = MakePictures();
        MainWindowHost.Run(() =>
        {
            ListView list = Search(folder);
            ListViewItem member = list.Items.Cast<ListViewItem>().First(item => !IsHead(item));
            FileEntry3 entry = ((ListEntry)member.Tag).Source;
            list.SelectedItems.Clear();
            member.Selected = true;
            list.Focus();
            Invoke(MainWindowHost.Window, "ApplyProtectFlag", null, EventArgs.Empty);
            ListView deleteList = eSIMILAR.eSIMILAR.GroupPanels[1].itemList;
            Assert.Equal(8, entry.Flags & 8);
            Assert.Equal(new[] { entry }, deleteList.Items.Cast<ListViewItem>().Select(item => ((ListEntry)item.Tag).Source));
            Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), item => ((ListEntry)item.Tag).Source == entry);

            deleteList.Items[0].Selected = true;
            deleteList.Focus();
            Invoke(eSIMILAR.eSIMILAR.GroupPanels[1], "OnSecondaryActionClick", null, EventArgs.Empty);
            Assert.Equal(0, entry.Flags & 8);
            Assert.Empty(deleteList.Items);
        });
    }

    // Runs the custom filter dialog: 'steps' runs on the open dialog, then Apply; gives the rows the filter selected.
    private static List<string> CustomFilter(ListView list, Action<FilterDialog> steps)
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            FilterDialog dialog = Application.OpenForms.OfType<FilterDialog>().FirstOrDefault();
            if (dialog == null)
                return;
            timer.Stop();
            steps(dialog);
            Invoke(dialog, "ApplyButton_Click", null, EventArgs.Empty);
        };
        timer.Start();
        Invoke(eSIMILAR.eSIMILAR.FileList2, "CustomFilterItem_Click", null, EventArgs.Empty);
        return list.SelectedItems.Cast<ListViewItem>().Select(item => item.SubItems[8].Text).ToList();
    }

    // Answers the file dialog that 'button' shows with its OK button (on the file name the filter dialog gave it).
    private static void AnswerFileDialog(FilterDialog dialog, string button)
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form files = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != dialog && f != MainWindowHost.Window);
            if (files != null)
            {
                timer.Stop();
                files.AcceptButton.PerformClick();
            }
        };
        timer.Start();
        Invoke(dialog, button, null, EventArgs.Empty);
    }

    [Fact]
    public void AFilterSavedToAFileAndLoadedBackSelectsTheSameRowsAndAFileThatIsNoFilterChangesNothing()
    {
        string folder = MakePictures();
        string saved = Path.Combine(Path.GetTempPath(), "resultlisttests", "larger.flt");
        File.Delete(saved);
        string current = Environment.CurrentDirectory;
        MainWindowHost.Run(() =>
        {
            ListView list = Search(eSIMILAR.eSIMILAR.Options.OutputTemplate = folder);
            eSIMILAR.eSIMILAR.Options.OutputTemplate = saved;
            Environment.CurrentDirectory = Path.GetDirectoryName(saved);
            Field<ToolStripMenuItem>(eSIMILAR.eSIMILAR.FileList2, "CheckModeItem").Checked = false;
            List<string> first = CustomFilter(list, dialog =>
            {
                Field<CheckBox>(dialog, "fileSizeCheck").Checked = true;
                Field<RadioButton>(dialog, "sizeLargerRadio").Checked = true;
                AnswerFileDialog(dialog, "SaveButton_Click");
            });
            Assert.True(File.Exists(saved));
            Assert.NotEmpty(first);

            eSIMILAR.eSIMILAR.Options.Filter = new eSIMILAR.ViewFilter();
            list.SelectedItems.Clear();
            List<string> loaded = CustomFilter(list, dialog => AnswerFileDialog(dialog, "LoadButton_Click"));
            Assert.Equal(first, loaded);

            File.WriteAllText(saved, "not a filter");
            Timer error = new Timer { Interval = 50 };
            error.Tick += delegate
            {
                foreach (MessageDialog message in Application.OpenForms.OfType<MessageDialog>().ToList())
                {
                    error.Stop();
                    message.DialogResult = DialogResult.OK;
                }
            };
            error.Start();
            list.SelectedItems.Clear();
            loaded = CustomFilter(list, dialog => AnswerFileDialog(dialog, "LoadButton_Click"));
            Environment.CurrentDirectory = current;
            Assert.Equal(first, loaded);
        });
    }
    // Columns menu of the groups list: hiding a column sets its width to 0; showing it gives the old width and place back.
    [Fact]
    public void AColumnHiddenAndShownAgainGetsItsWidthBack()
    {
        MainWindowHost.Run(() =>
        {
            FileListForm2 form = eSIMILAR.eSIMILAR.FileList2;
            object item = Field<object>(form, "FolderColumnItem");
            form.FolderColumn.Width = 77;
            Invoke(form, "ColumnMenuItem_Click", item, EventArgs.Empty);
            Assert.Equal(0, form.FolderColumn.Width);
            Assert.False(eSIMILAR.eSIMILAR.Options.AllowDrag);
            Invoke(form, "ColumnMenuItem_Click", item, EventArgs.Empty);
            Assert.Equal(77, form.FolderColumn.Width);
            Assert.Equal(2, form.FolderColumn.DisplayIndex);
        });
    }

    // A folder dropped on the search-target list becomes a search target: a row of the list and a node of the folder tree.
    [Fact]
    public void AFolderDroppedOnTheTargetListIsListedAndInTheFolderTree()
    {
        string folder = MakePictures();
        MainWindowHost.Run(() =>
        {
            NewProject(folder);
            Assert.Equal(new[] { folder }, eSIMILAR.eSIMILAR.FileList.FileList.Items.Cast<ListViewItem>().Select(item => item.SubItems[6].Text));
            Assert.Equal(new[] { folder }, eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.Nodes[0].Nodes.Cast<TreeNode>().Select(node => ((FolderNode)node.Tag).FullPath));
        });
    }

    // Picture mode's drop-down, opened from its own button: "70 % or more" lists a picture with its retouched copy, which 95 % does not.
    [Fact]
    public void AModeButtonsLowerThresholdListsAPairItsDefaultDoesNot()
    {
        string folder = Path.Combine(Path.GetTempPath(), "resultlisttests", "threshold");
        Directory.CreateDirectory(folder);
        for (int i = 0; i < 2; i++)
            using (Bitmap image = new Bitmap(200, 150))
            using (Graphics graphics = Graphics.FromImage(image))
            using (Brush fill = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, 200, 150), Color.Red, Color.Blue, 90f))
            {
                graphics.FillRectangle(fill, 0, 0, 200, 150);
                graphics.FillEllipse(Brushes.Yellow, 70, 45, 60, 60);
                if (i == 1)
                    graphics.FillRectangle(Brushes.Green, 5, 5, 40, 40);
                image.Save(Path.Combine(folder, "p" + i + ".png"), ImageFormat.Png);
            }
        MainWindowHost.Run(() =>
        {
            ListView list = Search(folder);
            Assert.Empty(list.Items);
            ToolStripSplitButton button = eSIMILAR.eSIMILAR.FileList2.PictureButton;
            button.ShowDropDown();
            button.DropDownItems[4].PerformClick();
            button.HideDropDown();
            Assert.Equal(2, list.Items.Count);
        });
    }

    // Two groups in one folder: k.png (2020) with mlong.png (the same picture smaller, 2021); nnnnnn.png (2019) with o.png (a copy, 2018).
    private static string MakeRulePictures()
    {
        string folder = EmptyFolder("resultlisttests", "rules");
        string[] names = { "k.png", "mlong.png", "nnnnnn.png", "o.png" };
        int[] years = { 2020, 2021, 2019, 2018 };
        for (int i = 0; i < names.Length; i++)
        {
            Draw(Path.Combine(folder, names[i]), ImageFormat.Png, i < 2 ? Color.Navy : Color.DarkRed, i / 2, i == 1 ? 256 : 320);
            File.SetLastWriteTime(Path.Combine(folder, names[i]), new DateTime(years[i], 1, 1));
        }
        return folder;
    }

    private static string Rows(ListView list, Func<ListViewItem, bool> which)
    {
        return string.Join(" ", list.Items.Cast<ListViewItem>().Where(which).Select(item => item.Text));
    }

    // Each rule compares a group's member with its head: a match selects the member, else the head (k.png, nnnnnn.png).
    [Fact]
    public void EachRuleOfSelectByRuleSelectsTheRowsItNamesAndNoOther()
    {
        string folder = MakeRulePictures();
        MainWindowHost.Run(() =>
        {
            ListView list = Search(folder);
            FileListForm2 form = eSIMILAR.eSIMILAR.FileList2;
            ToolStripMenuItem checkMode = Field<ToolStripMenuItem>(form, "CheckModeItem");
            checkMode.Checked = false;
            Assert.Equal("k.png mlong.png nnnnnn.png o.png", Rows(list, item => true));
            string[,] rules = {
                { "NameShorterItem", "mlong.png nnnnnn.png" }, { "NameLongerItem", "k.png o.png" },
                { "NameAfterItem", "k.png nnnnnn.png" }, { "NameBeforeItem", "mlong.png o.png" },
                { "UpdateEarlierItem", "mlong.png nnnnnn.png" }, { "UpdateLaterItem", "k.png o.png" },
                { "SizeEqualItem", "k.png o.png" }, { "SizeNotEqualItem", "mlong.png nnnnnn.png" },
                { "PictureSmallerItem", "k.png o.png" }, { "PictureLargerItem", "mlong.png o.png" },
                { "PictureSizeNotEqualItem", "mlong.png nnnnnn.png" } };
            for (int i = 0; i < rules.GetLength(0); i++)
            {
                Invoke(form, "FilterItem_Click", Field<object>(form, rules[i, 0]), EventArgs.Empty);
                Assert.Equal(rules[i, 0] + ": " + rules[i, 1], rules[i, 0] + ": " + Rows(list, item => item.Selected));
            }

            // In check mode the rule checks those rows instead.
            checkMode.Checked = true;
            list.SelectedItems.Clear();
            Invoke(form, "FilterItem_Click", Field<object>(form, "PictureSizeEqualItem"), EventArgs.Empty);
            Assert.Equal("k.png o.png", Rows(list, item => ((ListEntry)item.Tag).Source.IsEncrypted));
            Assert.Empty(list.SelectedItems);
        });
    }

    private static ToolStripMenuItem MenuItem(string name)
    {
        return Field<ToolStripMenuItem>(Window, name);
    }

    // Selects (only) the row of 'entry' in 'list' and focuses the list, as a click does.
    private static void Select(ListView list, FileEntry3 entry)
    {
        list.SelectedItems.Clear();
        list.Items.Cast<ListViewItem>().Single(item => ((ListEntry)item.Tag).Source == entry).Selected = true;
        list.Focus();
    }

    private static FileEntry3[] Listed(ListView list)
    {
        return list.Items.Cast<ListViewItem>().Select(item => ((ListEntry)item.Tag).Source).ToArray();
    }

    // Protect (0x4000), mark for deletion (8) and keep (4) of a groups-list row through the main window's menus,
    // and their clearing: each shows in the menu or in the delete / keep list, and clearing takes it out again.
    [Fact]
    public void TheFlagActionsSetAndClearTheFlagBitsTheListsShow()
    {
        string folder = MakePictures();
        MainWindowHost.Run(() =>
        {
            ListView list = Search(folder);
            ListView deleteList = eSIMILAR.eSIMILAR.GroupPanels[1].itemList, keepList = eSIMILAR.eSIMILAR.GroupPanels[2].itemList;
            FileEntry3 entry = ((ListEntry)list.Items.Cast<ListViewItem>().First(item => !IsHead(item)).Tag).Source;
            eSIMILAR.eSIMILAR main = MainWindowHost.Window;
            Select(list, entry);
            Invoke(main, "ApplyExcludeFlag", MenuItem("ArchiveMenu"), EventArgs.Empty);
            Assert.Equal(0x4000, entry.Flags & 0x4000);
            Assert.True(MenuItem("ArchiveMenu").Checked);

            // A protected file is not marked for deletion; "Checked Items > Protect > Off" takes the protection away.
            entry.IsEncrypted = true;
            Invoke(main, "ApplyProtectFlag", MenuItem("MenuItem93"), EventArgs.Empty);
            Assert.Empty(deleteList.Items);
            foreach (string item in new[] { "MenuItem03", "MenuItem91", "HideMenu" })
                MenuItem(item).ShowDropDown();
            MenuItem("MenuItem74").PerformClick();
            MenuItem("MenuItem03").HideDropDown();
            Assert.Equal(0, entry.Flags & 0x4000);

            Invoke(main, "ApplyProtectFlag", MenuItem("MenuItem93"), EventArgs.Empty);
            Assert.Equal(new[] { entry }, Listed(deleteList));
            Assert.DoesNotContain(entry, Listed(list));
            Select(deleteList, entry);
            Invoke(main, "ClearProtectFlag", MenuItem("InfoMenu"), EventArgs.Empty);
            Assert.Equal(0, entry.Flags & 8);
            Assert.Empty(deleteList.Items);

            Select(list, entry);
            Invoke(main, "ApplyKeepFlag", MenuItem("MarkSelectedMenu"), EventArgs.Empty);
            Assert.Equal(4, entry.Flags & 4);
            Assert.Equal(new[] { entry }, Listed(keepList));
            Select(keepList, entry);
            Invoke(main, "ResetMarks", MenuItem("LockMenu"), EventArgs.Empty);
            Assert.Equal(0, entry.Flags & 4);
            Assert.Empty(keepList.Items);
            Assert.Contains(entry, Listed(list));
        });
    }

    // Check All > On / Off, Check on the selected row, then "Select Checked Items" selects just the checked row.
    [Fact]
    public void CheckAllAndCheckMarkTheRowsAndSelectCheckedSelectsThem()
    {
        string folder = MakePictures();
        MainWindowHost.Run(() =>
        {
            ListView list = Search(folder);
            eSIMILAR.eSIMILAR main = MainWindowHost.Window;
            list.Focus();
            Invoke(main, "CheckAllItems", MenuItem("MarkAllMenu2"), EventArgs.Empty);
            Assert.All(Listed(list), source => Assert.True(source.IsEncrypted));
            Invoke(main, "CheckAllItems", MenuItem("MenuItem111"), EventArgs.Empty);
            Assert.All(Listed(list), source => Assert.False(source.IsEncrypted));

            FileEntry3 entry = Listed(list)[1];
            Select(list, entry);
            Invoke(main, "ToggleSelectedMark", MenuItem("DetailsMenu"), EventArgs.Empty);
            Assert.Equal(new[] { entry }, Listed(list).Where(source => source.IsEncrypted));
            list.SelectedItems.Clear();
            Invoke(main, "RefreshActiveList", MenuItem("MenuItem92"), EventArgs.Empty);
            Assert.Equal(new[] { entry }, list.SelectedItems.Cast<ListViewItem>().Select(item => ((ListEntry)item.Tag).Source));
        });
    }
}
