/*
 * Shows the children of a folder-tree node, or of a stats root, as rows in a details-view ListView
 * with seven columns that share one ColumnSorter. The loaders clear the list and detach the sorter
 * while adding rows. They then reattach it, sort once, show the empty-state label when there are
 * no rows, and put the row count in the caption. Each row's Tag holds a TreeNode whose own Tag
 * holds the FolderNode; the selection, mouse-move and drag-drop handlers read through that chain
 * and report to the main window. The view menu collapses or restores optional columns, keeping
 * their widths in the shared options.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;

public sealed class FileListForm : BaseForm
{
    /// <summary>
    /// Set by OnFileListMouseClick to the button of the latest click on the list.
    /// </summary>
    public MouseButtons LastMouseButton;

    /// <summary>
    /// The comparer shared by FileList; loaders detach and reattach it, and ApplyColumnHeaders
    /// reads its SortColumn and Order to mark the sorted header.
    /// </summary>
    public ColumnSorter sorter;

    /// <summary>
    /// Set to FileList in the constructor.
    /// </summary>
    public ListView listViewRef;

    /// <summary>
    /// Holds a NoActivateWindow, which attaches to a list view's header window.
    /// </summary>
    public NoActivateWindow hookWindow;

    private System.ComponentModel.IContainer components;

    #region UI

    public ListView FileList;
    public ColumnHeader NameColumn;
    public ColumnHeader SizeColumn;
    public ColumnHeader CreatedColumn;
    public ColumnHeader AttributesColumn;
    public ColumnHeader CheckColumn;
    private Panel pnWinSearch;
    public ColumnHeader PathColumn;
    private ToolStripDropDownButton tbBtnView;
    private ContextMenuStrip tsEx;
    private ToolStripMenuItem tsNameClm;
    private ToolStripMenuItem tsDirectoryClm;
    private ToolStripMenuItem tsSizeClm;
    private ToolStripMenuItem tsExtClm;
    private ToolStripMenuItem tsTypeClm;
    private ToolStripMenuItem tsModifiedClm;
    private ToolStripMenuItem tsAttributesClm;
    public ColumnHeader HiddenColumn;
    public ToolStrip Toolbar;
    public ToolTip Tips;
    private ToolStripButton toolStrip2;
    public Label EmptyLabel;
    #endregion

    public FileListForm(string key)
    {
        InitializeComponent();
        PerformLayout();

        PanelKey = key;
        ColumnSorter columnSorter = new ColumnSorter();
        // Kinds are given by column index in the order InitializeComponent adds the columns: index
        // 2 (HiddenColumn) compares as a size, index 4 (CreatedColumn) as a date, and the rest as
        // text.
        columnSorter.SetColumnKinds(new ColumnSorter.ColumnKind[]
        {
            ColumnSorter.ColumnKind.Text, ColumnSorter.ColumnKind.Text, ColumnSorter.ColumnKind.Size, ColumnSorter.ColumnKind.Text,
            ColumnSorter.ColumnKind.Date, ColumnSorter.ColumnKind.Text, ColumnSorter.ColumnKind.Text
        });
        sorter = columnSorter;
        FileList.ListViewItemSorter = sorter;
        listViewRef = FileList;
        // SetOrder after ToggleColumn fixes the starting order at ascending, whatever the toggle
        // did to the order.
        sorter.ToggleColumn(0);
        sorter.SetOrder(SortOrder.Ascending);
        FileList.Sort();
        #region RENDER
        // Turning off rounded edges gives the toolbar square corners.
        ToolStripProfessionalRenderer tsr = new ToolStripProfessionalRenderer() { RoundedEdges = false };
        Toolbar.Renderer = tsr;
        #endregion
    }

    #region UI

    private void OnWinSearchLoad(object sender, EventArgs e)
    {
        RefreshView();
    }

    /// <summary>
    /// Runs on Load: reapplies fonts and resets sorting to column 0 ascending. The list and the
    /// empty label share the main window's context menu, so a right-click on an empty list still
    /// opens it.
    /// </summary>
    public void RefreshView()
    {
        ApplyFonts();

        sorter.ToggleColumn(0);
        sorter.SetOrder(SortOrder.Ascending);
        FileList.Sort();

        FileList.ContextMenuStrip = EmptyLabel.ContextMenuStrip = eSIMILAR.eSIMILAR.Instance.ContextMenu01;

        FileList.SmallImageList = eSIMILAR.eSIMILAR.SmallIcons.GetImageList();
    }

    /// <summary>
    /// Runs only when the shared font exists; otherwise the designer fonts stay, including the
    /// 12-point bold EmptyLabel font.
    /// </summary>
    public void ApplyFonts()
    {
        if (eSIMILAR.eSIMILAR.FontQuaternary != null)
        {
            this.Font = EmptyLabel.Font = Toolbar.Font = eSIMILAR.eSIMILAR.FontQuaternary;
            FileList.Font = eSIMILAR.eSIMILAR.FontQuaternary;
            tsEx.Font = eSIMILAR.eSIMILAR.FontQuaternary;
        }
    }

    /// <summary>
    /// Does nothing unless forced; if the pane is neither visible nor open it is made visible
    /// first, then it is activated.
    /// </summary>
    public void UpdateActive(bool forced)
    {
        if (forced)
        {
            // The non-short-circuit & always calls both IsPaneVisible and IsPaneOpen.
            if (!IsPaneVisible() & !IsPaneOpen())
            {
                SetPaneVisible(true);
            }
            ActivatePane();
        }
    }

    /// <summary>
    /// Returns true only when the pane is open, shown is true, the pane is visible, the host's
    /// top-level control is the main window and this form has focus. The other branches focus the
    /// host or activate the pane, then return false. IsPaneOpen is always called because &amp; does
    /// not short-circuit.
    /// </summary>
    public bool TryFocusList(bool shown)
    {
        if (IsPaneOpen() & shown)
        {
            if (IsPaneVisible())
            {
                if (GetHostControl().TopLevelControl is eSIMILAR.eSIMILAR)
                {
                    if (Focused)
                    {
                        return true;
                    }
                }
                else
                {
                    GetHostControl().Focus();
                }
            }
            else
            {
                ActivatePane();
            }
        }
        return false;
    }

    /// <summary>
    /// Activates the pane when shown is true and the pane is visible; otherwise it does nothing.
    /// </summary>
    public void HideIfActive(bool shown)
    {
        if (shown && IsPaneVisible())
        {
            ActivatePane();
        }
    }

    public void ShowRootFolder()
    {
        // Needs the folder tree to have at least one root node, and lists that root's children
        // with nothing selected.
        LoadNodes(eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.Nodes[0], null);
    }

    /// <summary>
    /// Same flow as LoadNodes, but it walks the FolderNode collection of stats.Root and tags each
    /// row with the node's own TreeNode.
    /// </summary>
    public void LoadFolder(ExtractStats stats, TreeNode sel)
    {
        int asInt = -1;
        FileList.BeginUpdate();
        // With the sorter detached, adding rows does not trigger sorting; one Sort runs after all
        // rows are in.
        FileList.ListViewItemSorter = null;
        FileList.Items.Clear();
        foreach (FolderNode node in stats.Root.Nodes)
        {
            ListViewItem Item = CreateItem(node, node.Node);
            // Add returns the added item, Selected is assigned whether it matches sel, and the if
            // tests that assigned value, so asInt keeps the index of the matching row or stays -1.
            if (FileList.Items.Add(Item).Selected = (node.Node == sel))
            {
                asInt = Item.Index;
            }
        }
        this.Text = FileList.Items.Count.ToString();
        FileList.ListViewItemSorter = sorter;
        FileList.Sort();
        if (asInt != -1)
        {
            FileList.EnsureVisible(asInt);
        }
        // The label covers the list and is shown only when no rows remain.
        EmptyLabel.Visible = FileList.Items.Count == 0;
        FileList.EndUpdate();
        // The final caption is a localized prefix plus the count; with 12 rows it reads prefix +
        // "12".
        this.Text = StringTable.Get(272639349) + FileList.Items.Count.ToString();
    }

    /// <summary>
    /// Rebuilds the list from tn's child nodes, each of which must carry a FolderNode in its Tag.
    /// Example: three children with sel equal to the second gives three rows, the second selected,
    /// and the caption prefix + "3". Tooltips are turned off when the list is empty.
    /// </summary>
    public void LoadNodes(TreeNode tn, TreeNode sel)
    {
        int asInt = -1;
        FileList.BeginUpdate();
        FileList.ListViewItemSorter = null;
        FileList.Items.Clear();
        foreach (TreeNode node in tn.Nodes)
        {
            ListViewItem lvi = CreateItem((FolderNode)node.Tag, node);
            if (FileList.Items.Add(lvi).Selected = (node == sel))
            {
                asInt = lvi.Index;
            }
        }
        this.Text = FileList.Items.Count.ToString();
        FileList.ShowItemToolTips = (FileList.Items.Count != 0);
        FileList.ListViewItemSorter = sorter;
        FileList.Sort();
        if (asInt != -1)
        {
            FileList.EnsureVisible(asInt);
        }
        EmptyLabel.Visible = FileList.Items.Count == 0;
        FileList.EndUpdate();
        this.Text = StringTable.Get(272639349) + FileList.Items.Count.ToString();
    }

    /// <summary>
    /// Appends one row without clearing the others and re-sorts. Unlike the loaders it leaves the
    /// caption as the bare count and does not scroll to the row.
    /// </summary>
    public void AddNode(TreeNode tn, TreeNode sel)
    {
        FileList.BeginUpdate();
        FileList.ListViewItemSorter = null;
        ListViewItem lvi = CreateItem((FolderNode)tn.Tag, tn);
        FileList.Items.Add(lvi).Selected = (tn == sel);
        this.Text = FileList.Items.Count.ToString();
        FileList.ListViewItemSorter = sorter;
        FileList.Sort();
        EmptyLabel.Visible = FileList.Items.Count == 0;
        FileList.EndUpdate();
    }

    /// <summary>
    /// Matches rows by Tag reference: rows tagged with n are selected and every other row is
    /// deselected.
    /// </summary>
    public void SelectNode(TreeNode n)
    {
        foreach (ListViewItem lvi in FileList.Items)
            lvi.Selected = (lvi.Tag == n);
    }

    /// <summary>
    /// Builds a row with seven cells in column order: the name, the attribute line, two type cells,
    /// the date, the attributes and the full path. The row's Tag is n. The name falls back to the
    /// full path when GetFileName gives an empty string, as for a root such as "C:\";
    /// "C:\data\a.txt" gives "a.txt". Null is returned only when that fallback is empty too.
    /// </summary>
    public ListViewItem CreateItem(FolderNode f, TreeNode n)
    {
        string name;
        if ((name = Path.GetFileName(f.FullPath)) == string.Empty) name = f.FullPath;
        ListViewItem _listViewItem = new ListViewItem(name);
        if (_listViewItem.Text != string.Empty)
        {
            string AttributeLine = string.Empty;
            string separator = string.Empty;
            if ((f.ObjAttr & FileAttributes.Directory) != 0)
            {
                // A row is checked when flag bit 1 is clear.
                _listViewItem.Checked = ((f.Flags & 1) == 0);

                // Flags 4096 and 8192 each add a label, and the separator is inserted only between
                // labels; with both set the line reads label1 + separator + label2.
                if ((f.Flags & 4096) != 0) { AttributeLine = AttributeLine + separator + StringTable.Get(272639342); separator = StringTable.Get(272690215); }
                if ((f.Flags & 8192) != 0) { AttributeLine = AttributeLine + separator + StringTable.Get(272639645); separator = StringTable.Get(272690215); }

                _listViewItem.SubItems.Add(AttributeLine);
                // For directories, either bit 2 or bit 1 grays the row.
                if ((f.Flags & 2) != 0 || (f.Flags & 1) != 0)
                {
                    _listViewItem.ForeColor = eSIMILAR.eSIMILAR.Options.MutedTextColor;
                }

                _listViewItem.ImageIndex = eSIMILAR.eSIMILAR.CacheThumbnail(true, false, false, eSIMILAR.eSIMILAR.GetTypeLabel(f.TypeCode, f.TypeCategory, false, false), f.Flags);
                _listViewItem.SubItems.Add(StringTable.Get(272683977));
                _listViewItem.SubItems.Add(StringTable.Get(272690094));
            }
            else
            {
                _listViewItem.Checked = ((f.Flags & 1) == 0);

                // Checks the disk each time: a missing file gets the muted color and a fallback
                // icon instead of its own icon.
                if (File.Exists(f.FullPath))
                {
                    _listViewItem.ImageIndex = eSIMILAR.eSIMILAR.SmallIcons.GetImageIndex(f.FullPath);
                }
                else
                {
                    _listViewItem.ForeColor = eSIMILAR.eSIMILAR.Options.MutedTextColor;
                    _listViewItem.ImageIndex = eSIMILAR.eSIMILAR.SmallIcons.GetImageIndex(eSIMILAR.eSIMILAR.LabelText13);
                }

                _listViewItem.SubItems.Add(AttributeLine);

                _listViewItem.SubItems.Add(StringTable.Get(272683747));
                _listViewItem.SubItems.Add(FormatHelper.FormatExtension(Path.GetExtension(f.FullPath)));
            }
            // The date cell is the short date, a localized separator, then the long time.
            _listViewItem.SubItems.Add(f.dateModified.ToShortDateString() + StringTable.Get(272689259) + f.dateModified.ToLongTimeString());
            // Bit 2 replaces the formatted attributes with a fixed localized text.
            _listViewItem.SubItems.Add((f.Flags & 2) != 0 ? StringTable.Get(272639664) : FormatHelper.FormatAttributes(f.ObjAttr));
            _listViewItem.SubItems.Add(f.FullPath);
            // SelectNode, the mouse-move handler and status text all rely on this Tag being the
            // TreeNode.
            _listViewItem.Tag = n;
            return _listViewItem;
        }
        return null;
    }

    /// <summary>
    /// Builds the same seven-cell layout as CreateItem, taking the FolderNode from n.Tag. There is
    /// no fallback for an empty file name, so a root path such as "C:\" yields null here.
    /// </summary>
    public ListViewItem CreateItemFromNode(TreeNode n)
    {
        FolderNode f = (FolderNode)n.Tag;
        ListViewItem ics = new ListViewItem(Path.GetFileName(f.FullPath));
        if (ics.Text != string.Empty)
        {
            string AttributeLine = string.Empty;
            string separator = string.Empty;
            if ((f.ObjAttr & FileAttributes.Directory) != 0)
            {
                ics.Checked = ((f.Flags & 1) == 0);

                if ((f.Flags & 4096) != 0) { AttributeLine = AttributeLine + separator + StringTable.Get(272639342); separator = StringTable.Get(272690215); }
                if ((f.Flags & 8192) != 0) { AttributeLine = AttributeLine + separator + StringTable.Get(272639645); separator = StringTable.Get(272690215); }

                ics.SubItems.Add(AttributeLine);
                // Bit 2 and bit 1 are tested separately, but both branches compute the same
                // thumbnail index; only the graying differs.
                if ((f.Flags & 2) != 0)
                {
                    ics.ForeColor = eSIMILAR.eSIMILAR.Options.MutedTextColor;
                    ics.ImageIndex = eSIMILAR.eSIMILAR.CacheThumbnail(true, false, false, eSIMILAR.eSIMILAR.GetTypeLabel(f.TypeCode, f.TypeCategory, false, false), f.Flags);

                }
                else
                {
                    if ((f.Flags & 1) != 0)
                    {
                        ics.ForeColor = eSIMILAR.eSIMILAR.Options.MutedTextColor;
                    }

                    ics.ImageIndex = eSIMILAR.eSIMILAR.CacheThumbnail(true, false, false, eSIMILAR.eSIMILAR.GetTypeLabel(((FolderNode)n.Tag).TypeCode, ((FolderNode)n.Tag).TypeCategory, false, false), ((FolderNode)n.Tag).Flags);

                }
                ics.SubItems.Add(StringTable.Get(272683977));
                ics.SubItems.Add(StringTable.Get(272690094));
            }
            else
            {
                ics.Checked = ((f.Flags & 1) == 0);
                if (File.Exists(f.FullPath))
                {
                    ics.ImageIndex = eSIMILAR.eSIMILAR.SmallIcons.GetImageIndex(f.FullPath);
                }
                else
                {
                    ics.ForeColor = eSIMILAR.eSIMILAR.Options.MutedTextColor;
                    ics.ImageIndex = eSIMILAR.eSIMILAR.SmallIcons.GetImageIndex(eSIMILAR.eSIMILAR.LabelText13);
                }

                ics.SubItems.Add(AttributeLine);

                ics.SubItems.Add(StringTable.Get(272683747));
                ics.SubItems.Add(FormatHelper.FormatExtension(Path.GetExtension(f.FullPath)));
            }
            ics.SubItems.Add(f.dateModified.ToShortDateString() + StringTable.Get(272689259) + f.dateModified.ToLongTimeString());
            ics.SubItems.Add((f.Flags & 2) != 0 ? StringTable.Get(272639664) : FormatHelper.FormatAttributes(f.ObjAttr));
            ics.SubItems.Add(f.FullPath);
            ics.Tag = n;
            return ics;
        }
        return null;
    }

    /// <summary>
    /// When the prompt option is on, shows a Yes/No question. Yes returns true and stores the
    /// inverse of the third checkbox, so ticking it stops later prompts. No returns false. When the
    /// option is off, it returns true without asking.
    /// </summary>
    public bool ConfirmAction(string scope, string name)
    {
        bool result = true;
        if (eSIMILAR.eSIMILAR.Options.EnableTooltips)
        {
            MessageDialog cmf = new MessageDialog(name, string.Empty, scope, this.Font, SystemIcons.Question, 2,
                DialogResult.None, DialogResult.Yes, DialogResult.No,
                string.Empty, string.Empty, false, StringTable.Get(272639679), StringTable.Get(272639690), false);

            cmf.ShowInTaskbar = false;
            if (cmf.ShowDialog() == DialogResult.Yes)
            {
                eSIMILAR.eSIMILAR.Options.EnableTooltips = !cmf.ThirdCheckBoxChecked;
            }
            else
            {
                result = false;
            }
            cmf.Dispose();
        }
        return result;
    }

    /// <summary>
    /// Column clicks pass asc as true and go through ToggleColumn; false calls SetColumn instead.
    /// The headers are then rewritten to mark the new sort column.
    /// </summary>
    public void SortByColumn(ListView listView, int columnIndex, bool asc)
    {
        listView.ListViewItemSorter = sorter;
        if (asc)
        {
            sorter.ToggleColumn(columnIndex);
        }
        else
        {
            sorter.SetColumn(columnIndex);
        }
        listView.Sort();
        ApplyColumnHeaders(listView);
    }

    /// <summary>
    /// Every header is first reset to its plain label, which clears the marker from the previous
    /// sort column. The current sort column then gets one of two marker prefixes by order; sorting
    /// column 4 descending gives marker + Columns[4]'s label. This assumes exactly the seven
    /// designer columns.
    /// </summary>
    public void ApplyColumnHeaders(ListView listView)
    {
        listView.Columns[0].Text = StringTable.Get(272633281);
        listView.Columns[1].Text = StringTable.Get(272639553);
        listView.Columns[2].Text = StringTable.Get(272639233);
        listView.Columns[3].Text = StringTable.Get(272682647);
        listView.Columns[4].Text = StringTable.Get(272639282);
        listView.Columns[5].Text = StringTable.Get(272639276);
        listView.Columns[6].Text = StringTable.Get(272682344);
        listView.Columns[sorter.SortColumn].Text = ((sorter.Order == SortOrder.Descending) ? StringTable.Get(272633318) : StringTable.Get(272633339)) + listView.Columns[sorter.SortColumn].Text;
    }

    private void OnFileListColumnClick(object sender, ColumnClickEventArgs e)
    {
        SortByColumn((ListView)sender, e.Column, true);
    }

    private void OnFileListItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        // The main window's command state is refreshed only while its IsLoaded flag is false.
        if (!eSIMILAR.eSIMILAR.IsLoaded)
        {
            eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
        }
    }

    /// <summary>
    /// The label lies over the list, so a click on it hands focus back to the list.
    /// </summary>
    private void OnEmptyLabelMouseDown(object sender, MouseEventArgs e)
    {
        FileList.Focus();
    }

    public void OnActivated(object sender, EventArgs e)
    {
        FileList.HeaderStyle = ColumnHeaderStyle.None; // Mono: puts the column header back above the rows (see FileListForm2.OnActivated)
        FileList.HeaderStyle = ColumnHeaderStyle.Clickable;
        // Focus is requested only when the list does not already have it.
        if (!FileList.Focused)
        {
            FileList.Focus();
        }
    }

    /// <summary>
    /// Only dropped paths that are existing directories and pass the exclusion check are used;
    /// files are ignored. Each accepted folder is added under the root's TypeCode and the active
    /// tree is rebuilt. The second tree is rebuilt too when the folder section is the active one,
    /// and the list is reloaded. Three accepted folders therefore cause three rebuilds. Command
    /// state is refreshed even when nothing is accepted.
    /// </summary>
    private void OnFileListDragDrop(object source, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            List<string> lst = new List<string>();
            lst.AddRange((string[])e.Data.GetData(DataFormats.FileDrop, false));
            foreach (string item in lst)
            {
                if (Directory.Exists(item) && eSIMILAR.eSIMILAR.CanAddFolder(eSIMILAR.eSIMILAR.Options.ExcludeText, item, true))
                {
                    eSIMILAR.eSIMILAR.FolderTree.AddIncludeFileOrDir(((FolderNode)eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.Nodes[0].Tag).TypeCode, item);
                    eSIMILAR.eSIMILAR.FolderTree.RebuildTree(100, eSIMILAR.eSIMILAR.FolderTree.FolderTreeView, eSIMILAR.eSIMILAR.FolderTree.ActiveSection, null);
                    if (eSIMILAR.eSIMILAR.FolderTree.FolderSection == eSIMILAR.eSIMILAR.FolderTree.ActiveSection)
                    {
                        eSIMILAR.eSIMILAR.FolderTree.RebuildTree(101, eSIMILAR.eSIMILAR.ClassBrowser.itemTree, eSIMILAR.eSIMILAR.FolderTree.FolderSection, null);
                    }
                    LoadFolder(eSIMILAR.eSIMILAR.FolderTree.ActiveSection, null);
                }
            }
        }
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// EmptyLabel uses this handler too, so folders can be dropped while the list is empty.
    /// </summary>
    private void OnFileListDragEnter(object source, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Copy;
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    private void OnFileListMouseClick(object sender, MouseEventArgs e)
    {
        LastMouseButton = e.Button;
    }

    /// <summary>
    /// Check marks are reloaded from the stored options each time the menu opens, so they follow
    /// changes made elsewhere.
    /// </summary>
    private void OntsDropDownOpening(object sender, EventArgs e)
    {
        tsNameClm.Checked = eSIMILAR.eSIMILAR.Options.ShowLineNumbers;
        tsDirectoryClm.Checked = eSIMILAR.eSIMILAR.Options.ShowTabs;
        tsSizeClm.Checked = eSIMILAR.eSIMILAR.Options.EnableLogging2;
        tsExtClm.Checked = eSIMILAR.eSIMILAR.Options.PlayCompletionSound;
        tsTypeClm.Checked = eSIMILAR.eSIMILAR.Options.ShowBalloonTips;
        tsModifiedClm.Checked = eSIMILAR.eSIMILAR.Options.StartWithWindows;
        tsAttributesClm.Checked = eSIMILAR.eSIMILAR.Options.AutoExpand;
    }

    /// <summary>
    /// With zero or one row selected, the status bar shows the hovered row's full path, or a
    /// default text over empty space. It changes only when the hovered row differs from the
    /// remembered one, and the tooltip is switched off at that point. With two or more selected it
    /// shows a count; with 3 selected it reads prefix + "3" + suffix.
    /// </summary>
    private void OnFileListMouseMove(object sender, MouseEventArgs e)
    {
        ListView lv = (ListView)sender;
        if (lv.SelectedIndices.Count <= 1)
        {
            ListViewItem i = lv.GetItemAt(e.X, e.Y);
            if (i != eSIMILAR.eSIMILAR.Instance.SelectedListItem)
            {
                if (Tips.Active)
                {
                    Tips.Active = false;
                }
                if (i != null)
                {
                    eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = ((FolderNode)((TreeNode)i.Tag).Tag).FullPath;
                }
                else
                {
                    eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = StringTable.Get(272638538);
                }
                eSIMILAR.eSIMILAR.Instance.SelectedListItem = i;
            }
        }
        else
        {
            eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = StringTable.Get(272638538) + ((ListView)sender).SelectedItems.Count.ToString() + StringTable.Get(272639606);
        }
    }

    /// <summary>
    /// Each branch flips its option inside the if and tests the new value. Showing a column
    /// restores its stored width and moves its display position. Hiding it saves the current width
    /// to the option and sets the width to 0, so the column stays but is collapsed. The last column
    /// is then refitted.
    /// </summary>
    private void OntsClmClm(object sender, EventArgs e)
    {
        if ((ToolStripMenuItem)sender == tsSizeClm)
        {
            if (eSIMILAR.eSIMILAR.Options.EnableLogging2 = !eSIMILAR.eSIMILAR.Options.EnableLogging2)
            {
                // When shown, HiddenColumn goes back to display position 2. When hidden, it takes
                // CheckColumn's current position.
                HiddenColumn.DisplayIndex = 2;
                HiddenColumn.Width = eSIMILAR.eSIMILAR.Options.FontSizeStep;
            }
            else
            {
                HiddenColumn.DisplayIndex = CheckColumn.DisplayIndex;
                eSIMILAR.eSIMILAR.Options.FontSizeStep = HiddenColumn.Width;
                HiddenColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(FileList, 6);
        }
        else if ((ToolStripMenuItem)sender == tsExtClm)
        {
            if (eSIMILAR.eSIMILAR.Options.PlayCompletionSound = !eSIMILAR.eSIMILAR.Options.PlayCompletionSound)
            {
                // With SizeColumn at display 6 and CheckColumn at 5, showing gives 9 - 6 - 0 = 3.
                // With SizeColumn at 3 and CheckColumn at 6, hiding at the next branch gives 6 + 0
                // = 6.
                SizeColumn.DisplayIndex = 9 - SizeColumn.DisplayIndex - (5 - CheckColumn.DisplayIndex);
                SizeColumn.Width = eSIMILAR.eSIMILAR.Options.GridSpacing;
            }
            else
            {
                SizeColumn.DisplayIndex = CheckColumn.DisplayIndex + (3 - SizeColumn.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.GridSpacing = SizeColumn.Width;
                SizeColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(FileList, 6);
        }
        else if ((ToolStripMenuItem)sender == tsTypeClm)
        {
            if (eSIMILAR.eSIMILAR.Options.ShowBalloonTips = !eSIMILAR.eSIMILAR.Options.ShowBalloonTips)
            {
                // Same pattern with base 10 and offset 4. With CreatedColumn at 6 and CheckColumn
                // at 5, showing gives 10 - 6 - 0 = 4.
                CreatedColumn.DisplayIndex = 10 - CreatedColumn.DisplayIndex - (5 - CheckColumn.DisplayIndex);
                CreatedColumn.Width = eSIMILAR.eSIMILAR.Options.MarginLeft;
            }
            else
            {
                CreatedColumn.DisplayIndex = CheckColumn.DisplayIndex + (4 - CreatedColumn.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.MarginLeft = CreatedColumn.Width;
                CreatedColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(FileList, 6);
        }
        else if ((ToolStripMenuItem)sender == tsModifiedClm)
        {
            if (eSIMILAR.eSIMILAR.Options.StartWithWindows = !eSIMILAR.eSIMILAR.Options.StartWithWindows)
            {
                // Same pattern with base 11 and offset 5. With AttributesColumn at 6 and
                // CheckColumn at 5, showing gives 11 - 6 - 0 = 5.
                AttributesColumn.DisplayIndex = 11 - AttributesColumn.DisplayIndex - (5 - CheckColumn.DisplayIndex);
                AttributesColumn.Width = eSIMILAR.eSIMILAR.Options.MarginTop;
            }
            else
            {
                AttributesColumn.DisplayIndex = CheckColumn.DisplayIndex + (5 - AttributesColumn.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.MarginTop = AttributesColumn.Width;
                AttributesColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(FileList, 6);
        }
    }

    private void OnFileListColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        // Any column resize refits the last column so the columns keep filling the list's width.
        eSIMILAR.eSIMILAR.FitLastColumn(FileList, 6);
    }

    private void OnFileListClientSizeChanged(object sender, EventArgs e)
    {
        // A change in the list's client size refits the last column to the new width.
        eSIMILAR.eSIMILAR.FitLastColumn(FileList, 6);
    }

    private void OnHelpClick(object sender, EventArgs e)
    {
        // The toolbar's help button opens the topic given by Counter26.
        eSIMILAR.eSIMILAR.ShowHelpTopic(eSIMILAR.eSIMILAR.Counter26);
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        // The components container owns tsEx and Tips, so they are disposed here before the base
        // form.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The columns are added in the order that the sorter's kinds and ApplyColumnHeaders index
    /// into. EmptyLabel sits over the list, shares its drag handlers and menu, and takes focus back
    /// on click. The form starts docked, minimized and hidden on close.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FileListForm));
        HiddenColumn = new ColumnHeader();
        FileList = new ListView();
        NameColumn = new ColumnHeader();
        PathColumn = new ColumnHeader();
        SizeColumn = new ColumnHeader();
        CreatedColumn = new ColumnHeader();
        AttributesColumn = new ColumnHeader();
        CheckColumn = new ColumnHeader();
        pnWinSearch = new Panel();
        EmptyLabel = new Label();
        Toolbar = new ToolStrip();
        tbBtnView = new ToolStripDropDownButton();
        tsEx = new ContextMenuStrip(components);
        tsNameClm = new ToolStripMenuItem();
        tsDirectoryClm = new ToolStripMenuItem();
        tsSizeClm = new ToolStripMenuItem();
        tsExtClm = new ToolStripMenuItem();
        tsTypeClm = new ToolStripMenuItem();
        tsModifiedClm = new ToolStripMenuItem();
        tsAttributesClm = new ToolStripMenuItem();
        toolStrip2 = new ToolStripButton();
        Tips = new ToolTip(components);
        pnWinSearch.SuspendLayout();
        Toolbar.SuspendLayout();
        tsEx.SuspendLayout();
        this.SuspendLayout();
        // 
        // HiddenColumn
        // 
        HiddenColumn.Text = StringTable.Get(272639233);
        HiddenColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // FileList
        // 
        FileList.AllowDrop = true;
        FileList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        FileList.BackColor = Color.Honeydew;
        FileList.BorderStyle = BorderStyle.None;
        FileList.Columns.AddRange(new ColumnHeader[] { NameColumn, PathColumn, HiddenColumn, SizeColumn, CreatedColumn, AttributesColumn, CheckColumn });
        FileList.HideSelection = false;
        FileList.LabelWrap = false;
        FileList.Location = new Point(0, 28);
        FileList.Name = StringTable.Get(272639597);
        FileList.ShowItemToolTips = true;
        FileList.Size = new Size(585, 234);
        FileList.TabIndex = 0;
        Tips.SetToolTip(FileList, StringTable.Get(272639882));
        FileList.UseCompatibleStateImageBehavior = false;
        FileList.View = View.Details;
        FileList.ColumnClick += new ColumnClickEventHandler(OnFileListColumnClick);
        FileList.ColumnWidthChanged += new ColumnWidthChangedEventHandler(OnFileListColumnWidthChanged);
        FileList.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(OnFileListItemSelectionChanged);
        FileList.ClientSizeChanged += new EventHandler(OnFileListClientSizeChanged);
        FileList.DragDrop += new DragEventHandler(OnFileListDragDrop);
        FileList.DragEnter += new DragEventHandler(OnFileListDragEnter);
        FileList.MouseClick += new MouseEventHandler(OnFileListMouseClick);
        FileList.MouseMove += new MouseEventHandler(OnFileListMouseMove);
        // 
        // NameColumn
        // 
        NameColumn.Text = StringTable.Get(272633281);
        NameColumn.Width = 150;
        // 
        // PathColumn
        // 
        PathColumn.Text = StringTable.Get(272639553);
        PathColumn.Width = 140;
        // 
        // SizeColumn
        // 
        SizeColumn.Text = StringTable.Get(272682647);
        // 
        // CreatedColumn
        // 
        CreatedColumn.Text = StringTable.Get(272639282);
        // 
        // AttributesColumn
        // 
        AttributesColumn.Text = StringTable.Get(272639276);
        AttributesColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // CheckColumn
        // 
        CheckColumn.Text = StringTable.Get(272682344);
        CheckColumn.Width = 50;
        // 
        // pnWinSearch
        // 
        pnWinSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        pnWinSearch.Controls.Add(EmptyLabel);
        pnWinSearch.Controls.Add(Toolbar);
        pnWinSearch.Controls.Add(FileList);
        pnWinSearch.Location = new Point(0, 0);
        pnWinSearch.Name = StringTable.Get(272638579);
        pnWinSearch.Size = new Size(585, 264);
        pnWinSearch.TabIndex = 8;
        // 
        // EmptyLabel
        // 
        EmptyLabel.AllowDrop = true;
        EmptyLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        EmptyLabel.BackColor = Color.Honeydew;
        EmptyLabel.FlatStyle = FlatStyle.Flat;
        EmptyLabel.Font = new Font(StringTable.Get(272669820), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
        EmptyLabel.ForeColor = SystemColors.GrayText;
        EmptyLabel.Location = new Point(-2, 52);
        EmptyLabel.Name = StringTable.Get(272684656);
        EmptyLabel.Size = new Size(587, 212);
        EmptyLabel.TabIndex = 9;
        EmptyLabel.Text = StringTable.Get(272639919);
        EmptyLabel.TextAlign = ContentAlignment.MiddleCenter;
        EmptyLabel.DragDrop += new DragEventHandler(OnFileListDragDrop);
        EmptyLabel.DragEnter += new DragEventHandler(OnFileListDragEnter);
        EmptyLabel.MouseDown += new MouseEventHandler(OnEmptyLabelMouseDown);
        // 
        // Toolbar
        // 
        Toolbar.GripStyle = ToolStripGripStyle.Hidden;
        Toolbar.Items.AddRange(new ToolStripItem[] { tbBtnView, toolStrip2 });
        Toolbar.Location = new Point(0, 0);
        Toolbar.Name = StringTable.Get(272639994);
        Toolbar.Size = new Size(585, 25);
        Toolbar.TabIndex = 8;
        Toolbar.Text = StringTable.Get(272649809);
        // 
        // tbBtnView
        // 
        tbBtnView.DisplayStyle = ToolStripItemDisplayStyle.Text;
        tbBtnView.DropDown = tsEx;
        tbBtnView.Image = (Image)resources.GetObject(StringTable.Get(272639977));
        tbBtnView.ImageTransparentColor = Color.Magenta;
        tbBtnView.Name = StringTable.Get(272639799);
        tbBtnView.Size = new Size(68, 22);
        tbBtnView.Text = StringTable.Get(272639835);
        tbBtnView.DropDownOpening += new EventHandler(OntsDropDownOpening);
        // 
        // tsEx
        // 
        tsEx.Items.AddRange(new ToolStripItem[] { tsNameClm, tsDirectoryClm, tsSizeClm, tsExtClm, tsTypeClm, tsModifiedClm, tsAttributesClm });
        tsEx.Name = StringTable.Get(272639818);
        tsEx.Size = new Size(124, 158);
        // 
        // tsNameClm
        // 
        tsNameClm.Checked = true;
        tsNameClm.CheckState = CheckState.Checked;
        tsNameClm.Enabled = false;
        tsNameClm.Name = StringTable.Get(272639847);
        tsNameClm.Size = new Size(123, 22);
        tsNameClm.Text = StringTable.Get(272633281);
        // 
        // tsDirectoryClm
        // 
        tsDirectoryClm.Checked = true;
        tsDirectoryClm.CheckState = CheckState.Checked;
        tsDirectoryClm.Enabled = false;
        tsDirectoryClm.Name = StringTable.Get(272750723);
        tsDirectoryClm.Size = new Size(123, 22);
        tsDirectoryClm.Text = StringTable.Get(272639553);
        // 
        // tsSizeClm
        // 
        tsSizeClm.Checked = true;
        tsSizeClm.CheckState = CheckState.Checked;
        tsSizeClm.Name = StringTable.Get(272750783);
        tsSizeClm.Size = new Size(123, 22);
        tsSizeClm.Text = StringTable.Get(272639233);
        tsSizeClm.Click += new EventHandler(OntsClmClm);
        // 
        // tsExtClm
        // 
        tsExtClm.Checked = true;
        tsExtClm.CheckState = CheckState.Checked;
        tsExtClm.Name = StringTable.Get(272750811);
        tsExtClm.Size = new Size(123, 22);
        tsExtClm.Text = StringTable.Get(272682647);
        tsExtClm.Click += new EventHandler(OntsClmClm);
        // 
        // tsTypeClm
        // 
        tsTypeClm.Checked = true;
        tsTypeClm.CheckState = CheckState.Checked;
        tsTypeClm.Name = StringTable.Get(272649598);
        tsTypeClm.Size = new Size(123, 22);
        tsTypeClm.Text = StringTable.Get(272639282);
        tsTypeClm.Click += new EventHandler(OntsClmClm);
        // 
        // tsModifiedClm
        // 
        tsModifiedClm.Checked = true;
        tsModifiedClm.CheckState = CheckState.Checked;
        tsModifiedClm.Name = StringTable.Get(272750839);
        tsModifiedClm.Size = new Size(123, 22);
        tsModifiedClm.Text = StringTable.Get(272639276);
        tsModifiedClm.Click += new EventHandler(OntsClmClm);
        // 
        // tsAttributesClm
        // 
        tsAttributesClm.Checked = true;
        tsAttributesClm.CheckState = CheckState.Checked;
        tsAttributesClm.Enabled = false;
        tsAttributesClm.Name = StringTable.Get(272750612);
        tsAttributesClm.Size = new Size(123, 22);
        tsAttributesClm.Text = StringTable.Get(272682344);
        // 
        // toolStrip2
        // 
        toolStrip2.Alignment = ToolStripItemAlignment.Right;
        toolStrip2.DisplayStyle = ToolStripItemDisplayStyle.Image;
        toolStrip2.Image = ImageResources.Picture48();
        toolStrip2.ImageTransparentColor = Color.Silver;
        toolStrip2.Name = StringTable.Get(272638873);
        toolStrip2.Size = new Size(23, 22);
        toolStrip2.Text = StringTable.Get(272682624);
        toolStrip2.ToolTipText = StringTable.Get(272681609);
        toolStrip2.Click += new EventHandler(OnHelpClick);
        // 
        // FileListForm
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        ClientSize = new Size(584, 261);
        this.Controls.Add(pnWinSearch);
        SetViewMode(ViewMode.Docked);
        FormBorderStyle = FormBorderStyle.Sizable;
        SetHideOnClose(true);
        Icon = (Icon)resources.GetObject(StringTable.Get(272681779));
        SetPaneVisible(true);
        this.Name = StringTable.Get(272750640);
        SetTabText(StringTable.Get(272750627));
        this.Text = StringTable.Get(272750627);
        WindowState = FormWindowState.Minimized;
        Activated += new EventHandler(OnActivated);
        Load += new EventHandler(OnWinSearchLoad);
        pnWinSearch.ResumeLayout(false);
        pnWinSearch.PerformLayout();
        Toolbar.ResumeLayout(false);
        Toolbar.PerformLayout();
        tsEx.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Attaches to a list view's header: the constructor asks the list for its header window and
    /// takes over that handle. WndProc sets the result to 1 for cursor and double-click messages
    /// and passes every message on to base.
    /// </summary>
    public sealed class NoActivateWindow : NativeWindow
    {
        /// <summary>
        /// Standard Win32 message numbers: LVM_GETHEADER returns a list view's header handle.
        /// </summary>
        private const int LVM_GETHEADER = 0x101F;
        private const int WM_SETCURSOR = 0x20;
        private const int WM_LBUTTONDBLCLK = 0x203;

        /// <summary>
        /// The list control whose header this window was attached to.
        /// </summary>
        private readonly HostControl host;

        [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public NoActivateWindow(HostControl control)
        {
            host = control;
            // Reading control.Handle creates the list's window if it does not exist yet, so the
            // header query has a real handle to use.
            IntPtr header = SendMessage(control.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            AssignHandle(header);
        }

        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            if (msg == WM_SETCURSOR || msg == WM_LBUTTONDBLCLK)
            {
                m.Result = (IntPtr)1;
            }
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// Groups a window handle with a left and top coordinate.
    /// </summary>
    private struct HandleInfo
    {
        public IntPtr Handle;
        public int Left;
        public int Top;
    }
}
