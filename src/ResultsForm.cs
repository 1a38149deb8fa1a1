/*
 * Shows file matches in a dockable results pane: a nine-column owner-drawn list with a toolbar for
 * sorting, column visibility, locating a file, marking, rescanning and drag-out. LoadItems fills
 * the list from a flat list of entries, and ShowNode fills the list of GroupPanels[0] with the
 * children of one entry. Each row's Tag is a ListEntry whose Source holds the check state, so the
 * check box, mouse-down toggling and SyncCheckedFromData all read or write the same Source value.
 * The suppressItemEvents and suppressSelectionEvents flags are raised around any code that changes
 * checks or selection itself, so the event handlers ignore those changes. RefreshView must run, as
 * it does on Load, before the column menu is used, because it sets the header Tags that the menu's
 * arithmetic unboxes.
 */
using COMMON_LIB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;

public sealed class ResultsForm : BaseForm
{
    #region Variables

    /// <summary>
    /// True between ColumnWidthChanging and ColumnWidthChanged, so OnListClientSizeChanged does not
    /// refit columns while the user drags a header edge.
    /// </summary>
    public bool columnResizing;

    public bool isSuppressed;

    /// <summary>
    /// Help topic ids indexed by viewMode, so viewMode must be 0, 1 or 2 when the help button is
    /// clicked.
    /// </summary>
    public int[] viewIds = new int[] { eSIMILAR.eSIMILAR.Counter28, eSIMILAR.eSIMILAR.Counter29, eSIMILAR.eSIMILAR.Counter30 };

    private ColumnSorter sorter;

    /// <summary>
    /// While true, OnItemChecked ignores check events and resets selectionCounter; it is raised
    /// around any code that sets check state itself.
    /// </summary>
    public bool suppressItemEvents;

    public bool isMouseDown;

    /// <summary>
    /// Counts check events on selected rows so that a group check of N selected rows refreshes the
    /// lists once, on the Nth event.
    /// </summary>
    public int selectionCounter;

    /// <summary>
    /// Entry last shown by ShowNode; a repeat call for the same entry without isForce does not
    /// rebuild the list.
    /// </summary>
    public FileEntry3 currentNode;

    /// <summary>
    /// Pane kind from the constructor: 1 shows the rescan and secondary buttons, 2 shows the
    /// primary button; it also indexes the per-kind arrays in Options and ImageListPlugins.
    /// </summary>
    public int viewMode;

    /// <summary>
    /// Row under the left button at mouse-down; it is passed to the draw helpers and cleared on
    /// mouse-up.
    /// </summary>
    public ListViewItem dragStartItem;

    /// <summary>
    /// Rows selected when a check-mark drag began; mouse-up selects them again.
    /// </summary>
    public List<ListViewItem> draggedItems = new List<ListViewItem>();

    /// <summary>
    /// Row last handled as a single selection, so reselecting the same row does not repeat the
    /// preview and tree sync.
    /// </summary>
    public ListViewItem lastSelectedItem;

    /// <summary>
    /// Whether dragStartItem was selected at mouse-down; mouse-up restores it, since the click may
    /// have changed the selection.
    /// </summary>
    public bool startWasSelected;

    /// <summary>
    /// True from a mouse-down on a check mark until mouse-up; while set, the check and selection
    /// handlers do nothing.
    /// </summary>
    public bool isDragging;

    /// <summary>
    /// Running count of children across all ShowNode calls; it is never reset, so the DoEvents
    /// rhythm carries over from one call to the next.
    /// </summary>
    public int processedCount;

    /// <summary>
    /// Number of children between Application.DoEvents calls in ShowNode, which sets it to 197
    /// before its loop.
    /// </summary>
    public int eventPumpInterval = 97;

    /// <summary>
    /// While true, OnItemSelectionChanged returns at once; it is set while selection is restored or
    /// copied from data.
    /// </summary>
    private bool suppressSelectionEvents;

    private IContainer components;

    private Panel mainPanel;

    public ListView itemList;

    public ColumnHeader NameHeader;

    public ColumnHeader SizeHeader;

    public ColumnHeader DateHeader;

    public ColumnHeader AttributesHeader;

    public ColumnHeader StatusHeader;

    public ColumnHeader PathHeader;

    public ColumnHeader TypeHeader;

    public ColumnHeader CountHeader;

    public ToolStripButton previewToggleButton;

    private ContextMenuStrip columnsMenu;

    private ToolStripMenuItem showNameMenuItem;

    private ToolStripMenuItem showTypeMenuItem;

    private ToolStripMenuItem showSizeMenuItem;

    private ToolStripMenuItem showDateMenuItem;

    private ToolStripMenuItem showAttributesMenuItem;

    private ToolStripMenuItem showStatusMenuItem;

    private ToolStripMenuItem showPathMenuItem;

    private ToolStripMenuItem showCountMenuItem;

    private ToolStripDropDownButton columnsDropDown;

    public ToolStrip toolStrip;

    private ToolStripMenuItem showHiddenMenuItem;

    public ColumnHeader HiddenHeader;

    public ToolStripButton locateButton;

    private ToolStripButton refreshButton;

    public ToolTip hoverTip;

    public ToolStripButton rescanButton;

    public ToolStripButton primaryActionButton;

    public ToolStripButton secondaryActionButton;
    #endregion Variables

    #region Constructor

    /// <summary>
    /// Win32 SendMessage, used only by SetTooltipMaxWidth.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern int SendMessage(IntPtr hWnd, uint mes, int p1, int p2);

    /// <summary>
    /// pathText becomes the pane key and kind becomes viewMode. The sorter is attached before the
    /// first Sort, and the column kinds array has one entry per column in the order the columns are
    /// added in InitializeComponent.
    /// </summary>
    public ResultsForm(string pathText, int kind)
    {
        InitializeComponent();
        PerformLayout();

        PanelKey = pathText;
        viewMode = kind;

        // kind 1 shows rescan and secondary, kind 2 shows primary, and any other kind shows
        // neither.
        rescanButton.Visible = secondaryActionButton.Visible = (kind == 1);
        primaryActionButton.Visible = (kind == 2);

        sorter = new ColumnSorter(true, 0, SortOrder.Ascending, ColumnSorter.ColumnKind.Text);
        sorter.SetColumnKinds(new ColumnSorter.ColumnKind[]
        {
            ColumnSorter.ColumnKind.Text, ColumnSorter.ColumnKind.Similarity, ColumnSorter.ColumnKind.Text,
            ColumnSorter.ColumnKind.Number, ColumnSorter.ColumnKind.Text, ColumnSorter.ColumnKind.Date,
            ColumnSorter.ColumnKind.Date, ColumnSorter.ColumnKind.Text, ColumnSorter.ColumnKind.Text
        });

        // Assigning the sorter before any rows exist means each later Add is placed in sorted
        // order until LoadItems detaches it.
        itemList.ListViewItemSorter = sorter;

        itemList.TileSize = new Size(506, 118);
        // Starts sorting on column 1, the similarity-kind column, ascending; RefreshView later
        // sorts it descending.
        sorter.ToggleColumn(1);
        sorter.SetOrder(SortOrder.Ascending);

        itemList.Sort();

        // Suppress borders
        ToolStripProfessionalRenderer professionalSS = new ToolStripProfessionalRenderer { RoundedEdges = false };
        // The renderer without rounded edges keeps the toolbar from drawing its default border.
        toolStrip.Renderer = professionalSS;
    }

    /// <summary>
    /// Load runs RefreshView once, which also fills the header Tags the column menu depends on.
    /// </summary>
    private void OnFormLoad(Object sender, EventArgs e)
    {
        RefreshView();
    }
    #endregion Constructor

    #region CommonComponents

    /// <summary>
    /// Re-applies font, sort, context menu and image list from the main window's current state. The
    /// header Tags set below record each column's home position, and the column menu unboxes them
    /// as ints, so the menu must not be used before this has run.
    /// </summary>
    public void RefreshView()
    {
        ApplyFont();

        // Toggles column 1, then forces Descending, so the result is column 1 descending whatever
        // state the toggle left.
        sorter.ToggleColumn(1);
        sorter.SetOrder(SortOrder.Descending);
        itemList.Sort();

        itemList.ContextMenuStrip = eSIMILAR.eSIMILAR.Instance.ContextMenu02;
        // The large or small icon list follows the main window's icon view button; both go into
        // SmallImageList because the list is in Details view.
        itemList.SmallImageList = eSIMILAR.eSIMILAR.Instance.IconViewButton.Checked ? eSIMILAR.eSIMILAR.LargeIcons.GetImageList() : eSIMILAR.eSIMILAR.SmallIcons.GetImageList();

        // set column positions
        NameHeader.Tag = 0;
        TypeHeader.Tag = 1;
        HiddenHeader.Tag = 2;
        SizeHeader.Tag = 3;
        DateHeader.Tag = 4;
        AttributesHeader.Tag = 5;
        StatusHeader.Tag = 6;
        PathHeader.Tag = 7;
        CountHeader.Tag = 8;
    }

    /// <summary>
    /// When FontQuaternary is null, every font keeps its current value.
    /// </summary>
    public void ApplyFont()
    {
        if (eSIMILAR.eSIMILAR.FontQuaternary != null)
        {
            Font = columnsMenu.Font = eSIMILAR.eSIMILAR.FontQuaternary;
            toolStrip.Font = columnsMenu.Font = itemList.Font = eSIMILAR.eSIMILAR.FontQuaternary;
        }
    }


    /// <summary>
    /// Returns true only when setState is set and the pane was both hidden and closed, so it had to
    /// be made visible. Check events raised while it is shown are ignored through
    /// suppressItemEvents.
    /// </summary>
    public bool TryActivateView(bool setState)
    {
        bool isSet = false;

        if (setState)
        {
            // Uses the non-short-circuit &, so both pane queries always run.
            if (!IsPaneVisible() & !IsPaneOpen())
            {
                suppressItemEvents = true;
                SetPaneVisible(isSet = true);
                suppressItemEvents = false;
            }
            ActivatePane();
        }

        return isSet;
    }

    /// <summary>
    /// Returns true only when the pane is open and visible, hosted in the main eSIMILAR window, and
    /// this form already has focus. In every other case it tries to bring the pane forward and
    /// returns false.
    /// </summary>
    public bool TryFocusList(bool setState)
    {
        if (IsPaneOpen() & setState)
        {
            if (IsPaneVisible())
            {
                if (GetHostControl().TopLevelControl is eSIMILAR.eSIMILAR)
                {
                    if (Focused) return true;
                }
                else GetHostControl().Focus();
            }
            else ActivatePane();
        }

        return false;
    }

    /// <summary>
    /// Activates the pane only when setState is set and the pane is visible; otherwise nothing
    /// happens.
    /// </summary>
    public void CollapseIfActive(bool setState)
    {
        if (setState && IsPaneVisible()) ActivatePane();
    }

    /// <summary>
    /// Reattaches the shared sorter before sorting, because LoadItems and ShowNode detach it while
    /// they fill a list. toggling true flips the order when clm is already the sort column; false
    /// just sets the column.
    /// </summary>
    public void SortByColumn(ListView items, int clm, bool toggling)
    {
        items.ListViewItemSorter = sorter;

        if (toggling) sorter.ToggleColumn(clm);
        else sorter.SetColumn(clm);

        items.Sort();
        ApplyColumnTitles(items);
    }

    /// <summary>
    /// Resets all nine titles to their plain text, then puts one of two prefixes, chosen by sort
    /// order, on the sort column's title. It needs a list with at least nine columns and a sorter
    /// column index below nine.
    /// </summary>
    public void ApplyColumnTitles(ListView items)
    {
        items.Columns[0].Text = StringTable.aij(272633281);
        items.Columns[1].Text = StringTable.aij(272731533);
        items.Columns[2].Text = StringTable.aij(272743936);
        items.Columns[3].Text = StringTable.aij(272639233);
        items.Columns[4].Text = StringTable.aij(272682647);
        items.Columns[5].Text = StringTable.aij(272639282);
        items.Columns[6].Text = StringTable.aij(272639293);
        items.Columns[7].Text = StringTable.aij(272639276);
        items.Columns[8].Text = StringTable.aij(272682344);

        items.Columns[sorter.SortColumn].Text =
            ((sorter.Order == SortOrder.Descending) ? StringTable.aij(272633318) : StringTable.aij(272633339)) +
            items.Columns[sorter.SortColumn].Text;
    }

    /// <summary>
    /// Reads a non-public instance property of hoverTip through reflection, takes it as a window
    /// handle, and sends message 0x0438 with arguments 0 and 200 to it.
    /// </summary>
    public void SetTooltipMaxWidth()
    {
        SendMessage(
            (IntPtr)hoverTip.GetType().InvokeMember(
                StringTable.aij(272737860),
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty,
                null, hoverTip, null),
            0x0438, 0, 200);
    }

    /// <summary>
    /// Clears the rows and resets the caption to its base text.
    /// </summary>
    public void ClearItems()
    {
        itemList.Items.Clear();
        Text = StringTable.aij(272666998);
    }

    /// <summary>
    /// Adds a row for each entry whose Flags share a bit with pt and whose CombineFlags(0x4000)
    /// shares no bit with treeFlag. It always returns true, and the caption is rewritten with the
    /// row count even when files is empty.
    /// </summary>
    public bool LoadItems(List<FileEntry3> files, int pt, int treeFlag)
    {
        // The action buttons stay disabled until a later selection enables them again.
        primaryActionButton.Enabled = secondaryActionButton.Enabled = locateButton.Enabled = false;

        itemList.Items.Clear();
        if (files.Count != 0)
        {
            itemList.BeginUpdate();

            Cursor curPtr = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Detaching the sorter stops each Add from re-sorting; the list is sorted once after
            // the loop.
            itemList.ListViewItemSorter = null;

            foreach (FileEntry3 f in files)
            {
                int itemNum = 0;
                if ((f.Flags & pt) != 0 && (f.CombineFlags(0x4000) & treeFlag) == 0)
                {
                    ListViewItem row;
                    // CreateListRow may return null, and such entries are skipped; itemNum is
                    // passed by ref but reset to 0 for each entry.
                    if ((row = eSIMILAR.eSIMILAR.FileList2.CreateListRow(f, viewMode == 0, eSIMILAR.eSIMILAR.ViewMode, false, false, 1, 0, 0, f.Flags,
                            ref itemNum, f, null, 0)) != null)
                        itemList.Items.Add(row);
                }
            }

            itemList.ListViewItemSorter = sorter;
            itemList.Sort();

            Cursor.Current = curPtr;
            itemList.EndUpdate();

            // In kind 1, rescan is enabled only when at least one row was added; an empty files
            // list leaves it unchanged.
            if (viewMode == 1) rescanButton.Enabled = itemList.Items.Count != 0;
        }

        Text = GetText() +
               StringTable.aij(272737905) +
               itemList.Items.Count + StringTable.aij(272691998)
               ;
        return true;
    }

    /// <summary>
    /// Copies each row's Source.IsEncrypted into its selection, with selection events suppressed so
    /// no preview or tree sync runs. Every row's Tag must be a ListEntry.
    /// </summary>
    public void SyncSelectionFromData()
    {
        suppressSelectionEvents = true;

        itemList.BeginUpdate();
        foreach (ListViewItem item in itemList.Items)
        {
            item.Selected = ((ListEntry)item.Tag).Source.IsEncrypted;
        }
        itemList.EndUpdate();

        suppressSelectionEvents = false;
    }

    /// <summary>
    /// Same as SyncSelectionFromData but for check boxes; suppressItemEvents keeps OnItemChecked
    /// from writing the values back or refreshing lists.
    /// </summary>
    public void SyncCheckedFromData()
    {
        suppressItemEvents = true;

        itemList.BeginUpdate();
        foreach (ListViewItem item in itemList.Items)
        {
            item.Checked = ((ListEntry)item.Tag).Source.IsEncrypted;
        }
        itemList.EndUpdate();

        suppressItemEvents = false;
    }

    /// <summary>
    /// Returns false and clears the list for a null cFile; otherwise returns true, doing nothing
    /// more when cFile is already shown and isForce is false. The children it collects are added to
    /// GroupPanels[0].itemList, and suppressItemEvents stays raised for the whole rebuild,
    /// including events handled during DoEvents.
    /// </summary>
    public bool ShowNode(bool isForce, bool state, FileEntry3 cFile, FileEntry3 selFile, TreeNode tn)
    {
        primaryActionButton.Enabled = secondaryActionButton.Enabled = locateButton.Enabled = false;

        if (cFile == null)
        {
            ClearItems();
            return false;
        }

        suppressItemEvents = true;
        if (isForce || currentNode != cFile)
        {
            ClearItems();
            Text = GetText();

            // Category equal to exactly 256 is handled as a folder node through its Cookie; the
            // child loop below tests bit 256 instead.
            if (cFile.Category == 256)
            {
                currentNode = cFile;
                eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.SelectedNode = ((FolderNode)cFile.Cookie).Node;
                eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.SelectedNode.EnsureVisible();
            }
            else
            {
                // With a selFile, it becomes the remembered node rather than cFile.
                currentNode = selFile ?? cFile;

                // The folder tree only moves when it is not already on cFile's node, toggle bit 1
                // is clear, and the selected folder is either null or has a parent.
                if (eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.SelectedNode != cFile.Details.Node &&
                    (eSIMILAR.eSIMILAR.FileList2.GetToggleFlags() & 1) == 0 &&
                    (eSIMILAR.eSIMILAR.FileList2.SelectedFolder == null || eSIMILAR.eSIMILAR.FileList2.SelectedFolder.Parent != null))
                {
                    eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.SelectedNode = cFile.Details.Node;
                    eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.SelectedNode.EnsureVisible();
                }
            }

            int PtFilter = 55;
            int allowSearchPt = 55;
            int allowSearchErr = eSIMILAR.eSIMILAR.FileList2.GetFilterFlags();

            int treeFlag = eSIMILAR.eSIMILAR.FileList2.GetToggleFlags();
            int errDeep = eSIMILAR.eSIMILAR.FileList2.GetBaseScore();
            int scriptDeep = eSIMILAR.eSIMILAR.FileList2.GetScoreFloor();
            int framesDeep = eSIMILAR.eSIMILAR.FileList2.GetSortFlags();
            bool isFramesScript = eSIMILAR.eSIMILAR.FileList2.IsRecursive();
            bool isSearchConnect = true;

            // Toggle bit 2 replaces the three depth and score values: framesDeep 0, errDeep 10000,
            // scriptDeep 0.
            if ((treeFlag & 2) != 0)
            {
                framesDeep = 0;
                errDeep = 10000;
                scriptDeep = 0;
            }

            // Toggle bit 4 zeroes both filters, so the (cFile.Flags & PtFilter) test below always
            // passes.
            if ((treeFlag & 4) != 0)
            {
                PtFilter = 0;
                allowSearchPt = 0;
            }

            // Children are listed only when cFile has none of the PtFilter bits and CollectMatches
            // returns nonzero; the result list passed to it is a new empty list that is not read
            // afterwards.
            if ((cFile.Flags & PtFilter) == 0 &&
                cFile.CollectMatches(eSIMILAR.eSIMILAR.FileList2.GetBackgroundKind(), PtFilter, allowSearchPt, framesDeep, errDeep, scriptDeep,
                    allowSearchErr, isFramesScript, isSearchConnect, true, null, new List<FileEntry3>()) != 0)
            {
                if (cFile.Index != null)
                {
                    EntryIndex v1 = cFile.Index;
                    if (v1.Entries.Count > 0)
                    {
                        eSIMILAR.eSIMILAR.GroupPanels[0].itemList.BeginUpdate();

                        Cursor cPtr = Cursor.Current;
                        Cursor.Current = Cursors.WaitCursor;
                        // Detaching the sorter stops each Add from re-sorting; it is reattached
                        // and the list sorted once after the loop.
                        eSIMILAR.eSIMILAR.GroupPanels[0].itemList.ListViewItemSorter = null;

                        int itemNum = 0;
                        eventPumpInterval = 197;
                        foreach (FileEntry3 childFile in v1.Entries.Keys)
                        {
                            // Pumps messages every eventPumpInterval children to keep the UI
                            // responsive; with processedCount at 0, DoEvents runs on the 1st,
                            // 198th, 395th child, and so on.
                            if ((processedCount++ % eventPumpInterval) == 0) Application.DoEvents();
                            try
                            {
                                // With a selFile, only that one child is considered.
                                if (selFile == null || childFile == selFile)
                                {
                                    ListViewItem temp;
                                    if ((temp = eSIMILAR.eSIMILAR.FileList2.CreateChildItem(cFile, childFile, PtFilter, allowSearchPt, framesDeep,
                                            errDeep, scriptDeep, isFramesScript, isSearchConnect, ref itemNum,
                                            (ListViewItem)null, 0, allowSearchErr)) != null
                                        )
                                    {
                                        // With a tree node tn, a child is skipped unless its
                                        // browser node is tn; without one, each listed child's
                                        // browser node is recolored instead.
                                        if (tn != null)
                                        {
                                            if ((childFile.Category & 256) != 0) // node
                                            {
                                                if (tn != ((FolderNode)childFile.Cookie).BrowserNode) continue;
                                            }
                                            else
                                            {
                                                if (tn != childFile.Details.BrowserNode) continue;
                                            }
                                        }
                                        else
                                        {
                                            if ((childFile.Category & 256) != 0)
                                                ((FolderNode)childFile.Cookie).BrowserNode.ForeColor = eSIMILAR.eSIMILAR.FolderTree.GetFolderColor(101,
                                                                                                  (FolderNode)
                                                                                                   ((FolderNode)childFile.Cookie).
                                                                                                        BrowserNode.Tag, true)
                                                                                          ;
                                            else
                                                childFile.Details.BrowserNode.ForeColor = eSIMILAR.eSIMILAR.FolderTree.GetFolderColor(101,
                                                                                               (FolderNode)
                                                                                                childFile.Details.BrowserNode.Tag,
                                                                                               true);
                                        }
                                        eSIMILAR.eSIMILAR.GroupPanels[0].itemList.Items.Add(temp);

                                        // When the added row is selFile, the class browser selects
                                        // its node, through the Cookie for folder nodes.
                                        if (((ListEntry)temp.Tag).Source == selFile)
                                        {
                                            // for nodes
                                            if ((((ListEntry)temp.Tag).Source.Category & 256) != 0)
                                                eSIMILAR.eSIMILAR.ClassBrowser.itemTree.SelectedNode = ((FolderNode)((ListEntry)temp.Tag).Source.Cookie).BrowserNode;
                                            else eSIMILAR.eSIMILAR.ClassBrowser.itemTree.SelectedNode = ((ListEntry)temp.Tag).Source.Details.BrowserNode;
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                // Any exception stops the loop; rows already added are kept,
                                // sorted and counted.
                                break;
                            }
                        }

                        eSIMILAR.eSIMILAR.GroupPanels[0].itemList.ListViewItemSorter = sorter;
                        eSIMILAR.eSIMILAR.GroupPanels[0].itemList.Sort();

                        // The group pane's caption is rebuilt from cFile's file name and its row
                        // count.
                        eSIMILAR.eSIMILAR.GroupPanels[0].Text = StringTable.aij(272639476) +
                                               System.IO.Path.GetFileName(cFile.FullPath) + StringTable.aij(272737916) +
                                               eSIMILAR.eSIMILAR.GroupPanels[0].itemList.Items.Count + StringTable.aij(272691998)
                                            ;

                        Cursor.Current = cPtr;
                        eSIMILAR.eSIMILAR.GroupPanels[0].itemList.EndUpdate();
                    }
                }
            }
        }
        suppressItemEvents = false;

        return true;
    }
    #endregion CommonComponents

    #region TilesEvents

    /// <summary>
    /// A header click toggles sorting on that column and updates the sort prefix in the titles.
    /// </summary>
    private void OnColumnClick(object sender, ColumnClickEventArgs e)
    {
        SortByColumn((ListView)sender, e.Column, true);
    }

    private void OnListEnter(object sender, EventArgs e)
    {
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// Rows whose Source has any of flags 0x1, 0x2, 0x10 or 0x20 are forced back to unchecked.
    /// Other rows copy the check into Source.IsEncrypted and mark the tree modified when it
    /// changed. A checked selected row refreshes the lists only when selectionCounter reaches the
    /// selection count: with 3 selected rows, the events count 1, 2, 3 and only the third
    /// refreshes. An unselected row refreshes at once.
    /// </summary>
    private void OnItemChecked(object sender, ItemCheckedEventArgs e)
    {
        if (suppressItemEvents)
        {
            selectionCounter = 0;
            return;
        }

        if (isDragging) return;

        Cursor.Current = Cursors.WaitCursor;

        if ((((ListEntry)e.Item.Tag).Source.Flags & (0x0001 | 0x0002 | 0x0010 | 0x0020)) != 0)
        {
            ((ListEntry)e.Item.Tag).Source.IsEncrypted = e.Item.Checked = false;
        }
        else
        {
            if (((ListEntry)e.Item.Tag).Source.IsEncrypted != e.Item.Checked) eSIMILAR.eSIMILAR.FolderTree.Modified = true;

            ((ListEntry)e.Item.Tag).Source.IsEncrypted = e.Item.Checked;

            if (!e.Item.Selected || (itemList.SelectedIndices.Count == ++selectionCounter))
            {
                eSIMILAR.eSIMILAR.FolderTree.RefreshLists();
                selectionCounter = 0;
            }
        }

        Cursor.Current = Cursors.Default;
    }

    private void OnDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
    {
        e.DrawDefault = true;
    }

    /// <summary>
    /// The shared draw helper may change check state while painting, so check events are suppressed
    /// around it.
    /// </summary>
    private void OnDrawItem(object sender, DrawListViewItemEventArgs e)
    {
        suppressItemEvents = true;
        eSIMILAR.eSIMILAR.FileList2.DrawItemPanel(sender, e, draggedItems, dragStartItem);
        suppressItemEvents = false;
    }

    private void OnDrawSubItem(object sender, DrawListViewSubItemEventArgs e)
    {
        suppressItemEvents = true;
        eSIMILAR.eSIMILAR.FileList2.DrawSubItemCell(sender, e, draggedItems, dragStartItem);
        suppressItemEvents = false;
    }

    /// <summary>
    /// Acts only when the list has focus; otherwise all three buttons are disabled. A new single
    /// selection syncs the preview (when the toggle is checked), the status text and the class
    /// browser, and records the row in lastSelectedItem. Any other selection clears the class
    /// browser when nothing is selected and resets the right preview once.
    /// </summary>
    private void OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        if (suppressSelectionEvents || isDragging) return;

        if (itemList.Focused)
        {
            if (e.IsSelected)
            {
                Cursor.Current = Cursors.WaitCursor;

                selectionCounter = 0;
                // Reselecting the row already in lastSelectedItem counts as not single, so the
                // sync below is skipped.
                bool isSingle =
                    (((ListView)sender).SelectedItems.Count == 1 && (!ReferenceEquals(lastSelectedItem, e.Item)));
                locateButton.Enabled = isSingle;

                if (isSingle)
                {
                    suppressItemEvents = true;
                    if (((ListEntry)e.Item.Tag).Source != null)
                    {
                        if (previewToggleButton.Checked)
                            eSIMILAR.eSIMILAR.SyncPairSelection(eSIMILAR.eSIMILAR.LeftPreview.HasLoadedImage(), ((ListEntry)e.Item.Tag).Target, ((ListEntry)e.Item.Tag).Source);

                        // left bottom
                        eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = ((ListEntry)e.Item.Tag).Source.FullPath;
                    }

                    // Source is dereferenced here without the null check used above, so every
                    // row's Source must be non-null.
                    FileEntry3 f2 = ((ListEntry)e.Item.Tag).Source;
                    if ((f2.Category & 256) != 0)
                    {
                        eSIMILAR.eSIMILAR.ClassBrowser.itemTree.SelectedNode = ((FolderNode)f2.Cookie).BrowserNode;
                    }
                    else
                    {
                        eSIMILAR.eSIMILAR.ClassBrowser.itemTree.SelectedNode = f2.Details.BrowserNode;
                    }

                    if (eSIMILAR.eSIMILAR.ClassBrowser.itemTree.SelectedNode != null) eSIMILAR.eSIMILAR.ClassBrowser.itemTree.SelectedNode.EnsureVisible();
                    lastSelectedItem = e.Item;
                    suppressItemEvents = false;

                    eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
                }
                else
                {
                    if (((ListView)sender).SelectedItems.Count == 0) eSIMILAR.eSIMILAR.ClassBrowser.itemTree.SelectedNode = null;
                    if (lastSelectedItem != null)
                    {
                        lastSelectedItem = null;
                        eSIMILAR.eSIMILAR.RightPreview.ResetImage();
                    }
                }

                Cursor.Current = Cursors.Default;
            }
            else
            {
                // On deselection the locate button follows the same single-row rule, and
                // lastSelectedItem is cleared so the next selection runs the sync again.
                locateButton.Enabled = (((ListView)sender).SelectedItems.Count == 1 && (!ReferenceEquals(lastSelectedItem, e.Item)));
                lastSelectedItem = null;
            }

            // Primary and secondary are enabled whenever at least one row is selected.
            primaryActionButton.Enabled = secondaryActionButton.Enabled = (((ListView)sender).SelectedItems.Count != 0);
        }
        else
            locateButton.Enabled = primaryActionButton.Enabled = secondaryActionButton.Enabled = false;
    }

    private void OnPreviewToggleClick(object sender, EventArgs e)
    {
        previewToggleButton.Checked = !previewToggleButton.Checked;
    }

    #endregion TilesEvents

    #region Events

    /// <summary>
    /// Hovering over a row that has none of flags 0x1, 0x2, 0x10 or 0x20, outside main view mode 2,
    /// makes it the main window's SelectedListItem and updates the status text and tips once per
    /// row change. Anywhere else, the tips are hidden and the status shows the selection count.
    /// </summary>
    private void OnListMouseMove(object sender, MouseEventArgs e)
    {
        var items = (ListView)sender;
        ListViewItem item;
        if ((item = items.GetItemAt(e.X, e.Y)) != null &&
            (((ListEntry)item.Tag).Source.Flags & (0x0001 | 0x0002 | 0x0010 | 0x0020)) == 0 &&
            eSIMILAR.eSIMILAR.Instance.GetViewMode() != 2)
        {
            // Do activate this item?
            if (item != eSIMILAR.eSIMILAR.Instance.SelectedListItem)
            {
                eSIMILAR.eSIMILAR.Instance.SelectedListItem = item;

                var hit = items.HitTest(e.X, e.Y);

                hoverTip.Hide(items);
                eSIMILAR.eSIMILAR.ToolPanel.HidePopup();

                if (hit.Item != null && hit.SubItem != null)
                {
                    string aic = string.Empty;
                    int x = 0;

                    // horizontal scroll position
                    var scrollInfo = new Win32.ScrollInfo();
                    scrollInfo.Size = (uint)Marshal.SizeOf(scrollInfo);
                    scrollInfo.Mask = 23u;
                    Win32.GetScrollInfo(items.Handle, 0, ref scrollInfo);

                    // Walks the subitems left to right while x adds up the widths of the columns
                    // before the hovered one; it assumes each row has all nine subitems.
                    for (int i = 0; i <= 8; i++)
                    {
                        if (item.SubItems[i] == hit.SubItem)
                        {
                            // For column 0, when ActiveIndex is nonzero and either ActiveFlag or
                            // Source category bit 2 is set, a popup panel replaces the tooltip and
                            // the loop ends here.
                            if (i == 0 && eSIMILAR.eSIMILAR.Instance.ActiveIndex != 0)
                            {
                                if (eSIMILAR.eSIMILAR.Instance.ActiveFlag || (((ListEntry)item.Tag).Source.Category & 2) != 0)
                                {
                                    var aic1 = StringTable.aij(272744288) +
                                                ((((ListEntry)item.Tag).Source == ((ListEntry)item.Tag).Target) ? StringTable.aij(272740482) : StringTable.aij(272744301)) +
                                                StringTable.aij(272740531);
                                    eSIMILAR.eSIMILAR.ToolPanel.displayMilliseconds = 5000;
                                    if (!eSIMILAR.eSIMILAR.ToolPanel.ShowFor(((ListEntry)item.Tag).Source, aic1, eSIMILAR.eSIMILAR.FileList2.BuildRowText(item, string.Empty)))
                                    {
                                        eSIMILAR.eSIMILAR.ToolPanel.HidePopup();
                                    }

                                    // Show path in left bottom status
                                    eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = ((ListEntry)item.Tag).Source.FullPath.Replace(StringTable.aij(272678535), StringTable.aij(272675508));
                                    break;
                                }
                            }

                            aic = StringTable.aij(272684506) +
                                   items.Columns[i].Text + StringTable.aij(272684454) +
                                   hit.SubItem.Text
                                   ;

                            // With AutoSave2 off, the status still shows the column and value, but
                            // no tooltip is measured or shown.
                            if (!eSIMILAR.eSIMILAR.Options.AutoSave2) break;

                            // Measures the text with the list font, wrapping at the form width, on
                            // a scratch 16-pixel-high bitmap.
                            var g = Graphics.FromImage(new Bitmap(Width, 16));
                            var stringFormat = new StringFormat();
                            var stringAreaSize = g.MeasureString(hit.SubItem.Text,
                                                                 items.Font, Width, stringFormat);

                            int curPos = 0;

                            // In column 0 the text starts after the icon: 36 pixels with 16-pixel
                            // images, 56 otherwise.
                            if (i == 0)
                                curPos = items.SmallImageList.ImageSize.Width == 16 ? 36 : 56;

                            // curPos is the part of the column not available to the text. If the
                            // column runs past the visible width, the hidden part is added; if it
                            // starts left of the scrolled view, Number columns add the
                            // scrolled-off part and other kinds count as fully hidden.
                            if (x + items.Columns[i].Width - scrollInfo.Position > items.Bounds.Width)
                                curPos -= items.Bounds.Width - x - items.Columns[i].Width + scrollInfo.Position;
                            else if (x + curPos + 2 < scrollInfo.Position)
                            {
                                if (sorter.ColumnKinds[i] == ColumnSorter.ColumnKind.Number)
                                    curPos += scrollInfo.Position - x;
                                else curPos = items.Columns[i].Width;
                            }

                            // A tip shows when the text is wider than what fits: a 100-pixel
                            // column 0 with curPos 36 leaves 100-36+4=68, so 80-pixel text gets a
                            // tip and 60-pixel text does not.
                            if (items.Columns[i].Width - curPos + 4 < stringAreaSize.Width)
                            {
                                hoverTip.Hide(items);
                                string path = hit.SubItem.Text;
                                hoverTip.Show(path, items, e.X + 2, e.Y + 2, 5000);
                            }

                            break;
                        }

                        x += items.Columns[i].Width;
                    }

                    eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = aic.Replace(StringTable.aij(272678535), StringTable.aij(272675508));
                }
                else eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = StringTable.aij(272638538);
            }
        }
        else
        {
            hoverTip.Hide(items);
            eSIMILAR.eSIMILAR.Instance.SelectedListItem = null;
            eSIMILAR.eSIMILAR.ToolPanel.HidePopup();
            eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = StringTable.aij(272638538);

            // Show selected items count in left bottom status
            if (items.SelectedIndices.Count != 0)
            {
                eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = StringTable.aij(272638538) +
                                         ((ListView)sender).SelectedItems.Count + StringTable.aij(272639606);
            }
        }
    }

    /// <summary>
    /// A left press within the check-mark area starts a check drag. The area is the first 20 pixels
    /// of a plain row, or the 40 pixels right after column 0 for a paired row in view mode 2. The
    /// new state is the inverse of the start row's Source.IsEncrypted. If the start row is
    /// selected, it applies to every selected row that passes the flag mask; otherwise only the
    /// start row changes and the selection is just recorded. A start row that fails the flag mask
    /// changes nothing but still sets isDragging.
    /// </summary>
    private void OnListMouseDown(object sender, MouseEventArgs e)
    {
        isDragging = false;
        draggedItems.Clear();
        var lv = (ListView)sender;

        if (e.Button == MouseButtons.Left)
        {
            dragStartItem = lv.GetItemAt(e.X, e.Y);

            if (dragStartItem != null)
            {
                Rectangle bounds = dragStartItem.Bounds;
                // A row is plain unless the main view mode is 2 and the row's Source differs from
                // its Target.
                bool isPlainRow = eSIMILAR.eSIMILAR.ViewMode != 2 ||
                                  ((ListEntry)dragStartItem.Tag).Source == ((ListEntry)dragStartItem.Tag).Target;

                bool onCheckMark = isPlainRow
                    ? (e.X >= bounds.X && e.Y >= bounds.Y &&
                       e.X <= bounds.X + 20 && e.Y <= bounds.Y + bounds.Height)
                    : (e.X >= bounds.X + lv.Columns[0].Width && e.Y >= bounds.Y &&
                       e.X <= bounds.X + lv.Columns[0].Width + 40 && e.Y <= bounds.Y + bounds.Height);

                if (onCheckMark)
                {
                    suppressItemEvents = true;
                    isDragging = true;

                    bool state_flag = !(((ListEntry)dragStartItem.Tag).Source).IsEncrypted;
                    if ((((ListEntry)dragStartItem.Tag).Source.CombineFlags(0x4000) & (eSIMILAR.eSIMILAR.Options.FlagsMask | 51)) == 0)
                    {
                        if ((startWasSelected = dragStartItem.Selected))
                        {
                            foreach (ListViewItem item in lv.SelectedItems)
                            {
                                draggedItems.Add(item);
                                if ((((ListEntry)item.Tag).Source.CombineFlags(0x4000) & (eSIMILAR.eSIMILAR.Options.FlagsMask | 51)) == 0
                                    ) ((ListEntry)item.Tag).Source.IsEncrypted = state_flag;
                            }
                        }
                        else
                        {
                            foreach (ListViewItem item in lv.SelectedItems)
                            {
                                draggedItems.Add(item);
                            }

                            ((ListEntry)dragStartItem.Tag).Source.IsEncrypted = state_flag;
                        }
                    }
                }

                suppressItemEvents = false;
            }
        }

        isMouseDown = true;
    }

    /// <summary>
    /// Ending a check drag restores the start row's selection and reselects the recorded rows
    /// without selection events, since the click may have changed the selection. It then marks the
    /// tree modified (when CompactOnSave is on and it was not modified yet) and refreshes the
    /// lists. Without a drag, the list is just repainted.
    /// </summary>
    private void OnListMouseUp(object sender, MouseEventArgs e)
    {
        if (isDragging)
        {
            suppressSelectionEvents = true;

            dragStartItem.Selected = startWasSelected;
            foreach (ListViewItem item in draggedItems)
            {
                item.Selected = true;
            }

            suppressSelectionEvents = false;

            if (eSIMILAR.eSIMILAR.Options.CompactOnSave && !eSIMILAR.eSIMILAR.FolderTree.Modified)
            {
                eSIMILAR.eSIMILAR.FolderTree.Modified = true;
                eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
            }

            isDragging = false;

            eSIMILAR.eSIMILAR.FileList2.PressedItem = dragStartItem = null;
            eSIMILAR.eSIMILAR.FolderTree.RefreshLists();
        }
        else
        {
            eSIMILAR.eSIMILAR.FileList2.PressedItem = dragStartItem = null;
            itemList.Refresh();
        }

        isMouseDown = false;
    }

    private void OnListMouseLeave(object sender, EventArgs e)
    {
        eSIMILAR.eSIMILAR.ToolPanel.HidePopup();
    }

    /// <summary>
    /// Focusing the list each time the form is activated lets keyboard input go to the rows.
    /// </summary>
    public void OnActivatedFocus(object sender, EventArgs e)
    {
        if (!itemList.Focused) itemList.Focus();
    }

    #region Column menu

    private void OnListClick(object sender, EventArgs e)
    {
        isMouseDown = true;
    }

    /// <summary>
    /// Each menu check mirrors the per-kind visibility flag in Options for this viewMode; the name,
    /// type and count entries are disabled and cannot be toggled.
    /// </summary>
    private void OnColumnsMenuOpening(object sender, EventArgs e)
    {
        showNameMenuItem.Checked = eSIMILAR.eSIMILAR.Options.EnabledLayers[viewMode];
        showTypeMenuItem.Checked = eSIMILAR.eSIMILAR.Options.SlotVisible[viewMode];
        showHiddenMenuItem.Checked = eSIMILAR.eSIMILAR.Options.LockedLayers[viewMode];
        showSizeMenuItem.Checked = eSIMILAR.eSIMILAR.Options.ExpandedLayers[viewMode];
        showDateMenuItem.Checked = eSIMILAR.eSIMILAR.Options.PinnedLayers[viewMode];
        showAttributesMenuItem.Checked = eSIMILAR.eSIMILAR.Options.HiddenLayers[viewMode];
        showStatusMenuItem.Checked = eSIMILAR.eSIMILAR.Options.ReversedLayers[viewMode];
        showPathMenuItem.Checked = eSIMILAR.eSIMILAR.Options.MirroredLayers[viewMode];
        showCountMenuItem.Checked = eSIMILAR.eSIMILAR.Options.SlotHidden[viewMode];
    }

    /// <summary>
    /// Each toggle flips its per-kind Options flag. Showing restores the saved width and moves the
    /// column back toward its Tag position; hiding saves the width, sets it to 0 and moves the
    /// column next to Count. The last column is then refitted. Worked example for showing Size (Tag
    /// 3, Path Tag 7) when it sits at display index 8 and Count at 7: 3+8-8-(7-7)=3.
    /// </summary>
    private void OnColumnMenuItemClick(object sender, EventArgs e)
    {
        if (((ToolStripMenuItem)sender) == showHiddenMenuItem)
        {
            if (eSIMILAR.eSIMILAR.Options.LockedLayers[viewMode] = !eSIMILAR.eSIMILAR.Options.LockedLayers[viewMode])
            {
                // The hidden-column case restores its display index directly from its Tag.
                HiddenHeader.DisplayIndex = (int)HiddenHeader.Tag;
                HiddenHeader.Width = eSIMILAR.eSIMILAR.Options.DefaultValues[viewMode];
            }
            else
            {
                HiddenHeader.DisplayIndex = CountHeader.DisplayIndex;
                eSIMILAR.eSIMILAR.Options.DefaultValues[viewMode] = HiddenHeader.Width;
                HiddenHeader.Width = 0;
            }

            eSIMILAR.eSIMILAR.FitLastColumn(itemList, 8);
        }
        else if (((ToolStripMenuItem)sender) == showSizeMenuItem)
        {
            if (eSIMILAR.eSIMILAR.Options.ExpandedLayers[viewMode] = !eSIMILAR.eSIMILAR.Options.ExpandedLayers[viewMode])
            {
                SizeHeader.DisplayIndex = (int)SizeHeader.Tag + 8
                                   - SizeHeader.DisplayIndex - ((int)PathHeader.Tag - CountHeader.DisplayIndex);
                SizeHeader.Width = eSIMILAR.eSIMILAR.Options.PaddingY[viewMode];
            }
            else
            {
                SizeHeader.DisplayIndex = CountHeader.DisplayIndex;
                eSIMILAR.eSIMILAR.Options.PaddingY[viewMode] = SizeHeader.Width;
                SizeHeader.Width = 0;
            }

            eSIMILAR.eSIMILAR.FitLastColumn(itemList, 8);
        }
        else if (((ToolStripMenuItem)sender) == showDateMenuItem)
        {
            if (eSIMILAR.eSIMILAR.Options.PinnedLayers[viewMode] = !eSIMILAR.eSIMILAR.Options.PinnedLayers[viewMode])
            {
                DateHeader.DisplayIndex = (int)DateHeader.Tag + 8
                                   - DateHeader.DisplayIndex - ((int)PathHeader.Tag - CountHeader.DisplayIndex);
                DateHeader.Width = eSIMILAR.eSIMILAR.Options.BorderWidths[viewMode];
            }
            else
            {
                DateHeader.DisplayIndex = CountHeader.DisplayIndex + ((int)DateHeader.Tag - DateHeader.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.BorderWidths[viewMode] = DateHeader.Width;
                DateHeader.Width = 0;
            }

            eSIMILAR.eSIMILAR.FitLastColumn(itemList, 8);
        }
        else if (((ToolStripMenuItem)sender) == showAttributesMenuItem)
        {
            if (eSIMILAR.eSIMILAR.Options.HiddenLayers[viewMode] = !eSIMILAR.eSIMILAR.Options.HiddenLayers[viewMode])
            {
                AttributesHeader.DisplayIndex = (int)AttributesHeader.Tag + 8
                                   - AttributesHeader.DisplayIndex - ((int)PathHeader.Tag - CountHeader.DisplayIndex);
                AttributesHeader.Width = eSIMILAR.eSIMILAR.Options.BorderHeights[viewMode];
            }
            else
            {
                AttributesHeader.DisplayIndex = CountHeader.DisplayIndex + ((int)AttributesHeader.Tag - AttributesHeader.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.BorderHeights[viewMode] = AttributesHeader.Width;
                AttributesHeader.Width = 0;
            }

            eSIMILAR.eSIMILAR.FitLastColumn(itemList, 8);
        }
        else if (((ToolStripMenuItem)sender) == showStatusMenuItem)
        {
            if (eSIMILAR.eSIMILAR.Options.ReversedLayers[viewMode] = !eSIMILAR.eSIMILAR.Options.ReversedLayers[viewMode])
            {
                StatusHeader.DisplayIndex = (int)StatusHeader.Tag + 8
                                   - StatusHeader.DisplayIndex - ((int)PathHeader.Tag - CountHeader.DisplayIndex);
                StatusHeader.Width = eSIMILAR.eSIMILAR.Options.LowerBounds[viewMode];
            }
            else
            {
                StatusHeader.DisplayIndex = CountHeader.DisplayIndex + ((int)StatusHeader.Tag - StatusHeader.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.LowerBounds[viewMode] = StatusHeader.Width;
                StatusHeader.Width = 0;
            }

            eSIMILAR.eSIMILAR.FitLastColumn(itemList, 8);
        }
        else if (((ToolStripMenuItem)sender) == showPathMenuItem)
        {
            if (eSIMILAR.eSIMILAR.Options.MirroredLayers[viewMode] = !eSIMILAR.eSIMILAR.Options.MirroredLayers[viewMode])
            {
                PathHeader.DisplayIndex = (int)PathHeader.Tag + 8
                                   - PathHeader.DisplayIndex - ((int)PathHeader.Tag - CountHeader.DisplayIndex);
                PathHeader.Width = eSIMILAR.eSIMILAR.Options.OffsetsY[viewMode];
            }
            else
            {
                PathHeader.DisplayIndex = CountHeader.DisplayIndex + ((int)PathHeader.Tag - PathHeader.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.OffsetsY[viewMode] = PathHeader.Width;
                PathHeader.Width = 0;
            }

            eSIMILAR.eSIMILAR.FitLastColumn(itemList, 8);
        }
    }

    #endregion Column menu

    #region LV Events

    /// <summary>
    /// Column 0 cannot be narrower than 128 pixels. In main view mode 2, its width also sets this
    /// kind's thumbnail image size, limited by the list height through ClampThumbnailSize.
    /// columnResizing stays true until OnColumnWidthChanged.
    /// </summary>
    private void OnColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
    {
        columnResizing = true;

        if (itemList.Columns.Count != 0)
        {
            if (e.ColumnIndex == 0)
            {
                if (e.NewWidth < 128)
                {
                    e.Cancel = true;
                    e.NewWidth = itemList.Columns[e.ColumnIndex].Width = 128;
                }

                if (eSIMILAR.eSIMILAR.Instance != null && eSIMILAR.eSIMILAR.Instance.GetViewMode() == 2)
                {
                    var sz = eSIMILAR.eSIMILAR.ClampThumbnailSize(e.NewWidth, itemList.ClientSize.Height);
                    eSIMILAR.eSIMILAR.ImageListPlugins[viewMode].GetImageList().ImageSize = new Size(sz, sz);
                }
            }

            // Every width change, including a cancelled one, is passed to FitColumn with 8 as the
            // last argument.
            eSIMILAR.eSIMILAR.FitColumn(itemList, e.ColumnIndex, e.NewWidth, 8);
        }
    }

    /// <summary>
    /// After a resize the last column is refitted and, in view mode 2, thumbnails are resized from
    /// the final width of column 0; clearing columnResizing lets size changes refit again.
    /// </summary>
    private void OnColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        if (itemList.Columns.Count != 0)
        {
            eSIMILAR.eSIMILAR.FitLastColumn(itemList, 8);
            if (e.ColumnIndex == 0 && eSIMILAR.eSIMILAR.Instance != null && eSIMILAR.eSIMILAR.Instance.GetViewMode() == 2)
            {
                var sz = eSIMILAR.eSIMILAR.ClampThumbnailSize(itemList.Columns[e.ColumnIndex].Width, itemList.ClientSize.Height);
                eSIMILAR.eSIMILAR.ImageListPlugins[viewMode].GetImageList().ImageSize = new Size(sz, sz);
            }
        }

        columnResizing = false;
    }

    /// <summary>
    /// Skipped while a header is being dragged, so the two refits do not fight; otherwise it refits
    /// the last column and, in view mode 2, resizes thumbnails to the new height.
    /// </summary>
    private void OnListClientSizeChanged(object sender, EventArgs e)
    {
        if (itemList.Columns.Count != 0 && !columnResizing)
        {
            eSIMILAR.eSIMILAR.FitLastColumn(itemList, 8);
            if (eSIMILAR.eSIMILAR.Instance != null && eSIMILAR.eSIMILAR.Instance.GetViewMode() == 2)
            {
                var sz = eSIMILAR.eSIMILAR.ClampThumbnailSize(itemList.Columns[0].Width, itemList.ClientSize.Height);
                eSIMILAR.eSIMILAR.ImageListPlugins[viewMode].GetImageList().ImageSize = new Size(sz, sz);
            }
        }
    }

    #endregion LV Events

    /// <summary>
    /// Works only with exactly one selected row. The tree selection is cleared first, so the
    /// assignment below is always a change even when that node was already selected; PendingPath is
    /// set before it to a prefix plus the file's full path.
    /// </summary>
    private void OnLocateClick(object sender, EventArgs e)
    {
        if (itemList.SelectedItems.Count == 1)
        {
            eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.SelectedNode = null;
            eSIMILAR.eSIMILAR.FolderTree.PendingPath = StringTable.aij(272683966) + ((ListEntry)itemList.SelectedItems[0].Tag).
                               Source.FullPath;

            eSIMILAR.eSIMILAR.FolderTree.FolderTreeView.SelectedNode = ((ListEntry)itemList.SelectedItems[0].Tag).Source.Details.Node;
        }
    }

    /// <summary>
    /// Starts a drag-out only while a mouse button is held and at least one row is selected. A
    /// left-button drag sets IsFilterActive, which GetActionableItems receives. The items go out
    /// under the Locale format as a Copy, and DoDragDrop blocks until the drop ends, after which
    /// both flags are cleared.
    /// </summary>
    private void OnItemDrag(object sender, ItemDragEventArgs e)
    {
        if (Control.MouseButtons == MouseButtons.None || eSIMILAR.eSIMILAR.Instance.CountSelected(itemList) == 0) return;

        eSIMILAR.eSIMILAR.IsLoaded = eSIMILAR.eSIMILAR.IsResizing = true;

        eSIMILAR.eSIMILAR.AllListItems.Clear();
        eSIMILAR.eSIMILAR.IsFilterActive = (Control.MouseButtons == MouseButtons.Left);

        if ((eSIMILAR.eSIMILAR.AllListItems = eSIMILAR.eSIMILAR.GetActionableItems(itemList, eSIMILAR.eSIMILAR.IsFilterActive, false)).Count != 0)
        {
            var items = new DataObject(DataFormats.Locale, eSIMILAR.eSIMILAR.AllListItems);
            itemList.DoDragDrop(items, DragDropEffects.Copy);
        }

        eSIMILAR.eSIMILAR.IsLoaded = eSIMILAR.eSIMILAR.IsResizing = false;
    }

    /// <summary>
    /// This toolbar button opens the help topic for this pane's kind, so viewMode must index
    /// viewIds.
    /// </summary>
    private void OnRefreshClick(object sender, EventArgs e)
    {
        eSIMILAR.eSIMILAR.ShowHelpTopic(viewIds[viewMode]);
    }

    /// <summary>
    /// Runs the main window's ConfirmClearResults and then updates command state.
    /// </summary>
    private void OnRescanClick(object sender, System.EventArgs e)
    {
        eSIMILAR.eSIMILAR.Instance.ConfirmClearResults();
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// Applies flag 4 to the selection and ORs the result into Modified, so a false result never
    /// clears an earlier change; results are then rebuilt.
    /// </summary>
    private void OnPrimaryActionClick(object sender, System.EventArgs e)
    {
        eSIMILAR.eSIMILAR.FolderTree.Modified |= eSIMILAR.eSIMILAR.Instance.SetItemFlagForSelection(4, 0, 0, 15, false, false);
        eSIMILAR.eSIMILAR.FolderTree.UpdateResults(string.Empty);
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// Same as the primary action but with flag 8.
    /// </summary>
    private void OnSecondaryActionClick(object sender, System.EventArgs e)
    {
        eSIMILAR.eSIMILAR.FolderTree.Modified |= eSIMILAR.eSIMILAR.Instance.SetItemFlagForSelection(8, 0, 0, 15, false, false);
        eSIMILAR.eSIMILAR.FolderTree.UpdateResults(string.Empty);
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    #endregion Events

    #region Destructor

    /// <summary>
    /// Disposes the designer container, which owns columnsMenu and hoverTip, before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion Destructor

    /// <summary>
    /// Builds the controls and wires every handler. The nine columns are added in the order of the
    /// sorter kinds and the header Tags (0 to 8). OwnerDraw is on, so rows are painted only by the
    /// DrawItem and DrawSubItem handlers. The preview, action and rescan buttons start hidden and
    /// disabled until the constructor or a selection shows or enables them. The form is set as a
    /// panel that is hidden on close.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsForm));
        this.mainPanel = new System.Windows.Forms.Panel();
        this.itemList = new System.Windows.Forms.ListView();
        this.NameHeader = new System.Windows.Forms.ColumnHeader();
        this.TypeHeader = new System.Windows.Forms.ColumnHeader();
        this.HiddenHeader = new System.Windows.Forms.ColumnHeader();
        this.SizeHeader = new System.Windows.Forms.ColumnHeader();
        this.DateHeader = new System.Windows.Forms.ColumnHeader();
        this.AttributesHeader = new System.Windows.Forms.ColumnHeader();
        this.StatusHeader = new System.Windows.Forms.ColumnHeader();
        this.PathHeader = new System.Windows.Forms.ColumnHeader();
        this.CountHeader = new System.Windows.Forms.ColumnHeader();
        this.toolStrip = new System.Windows.Forms.ToolStrip();
        this.refreshButton = new System.Windows.Forms.ToolStripButton();
        this.previewToggleButton = new System.Windows.Forms.ToolStripButton();
        this.columnsDropDown = new System.Windows.Forms.ToolStripDropDownButton();
        this.columnsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.showNameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showTypeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showHiddenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showAttributesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showPathMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.showCountMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.locateButton = new System.Windows.Forms.ToolStripButton();
        this.primaryActionButton = new System.Windows.Forms.ToolStripButton();
        this.secondaryActionButton = new System.Windows.Forms.ToolStripButton();
        this.rescanButton = new System.Windows.Forms.ToolStripButton();
        this.hoverTip = new System.Windows.Forms.ToolTip(this.components);
        this.mainPanel.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.columnsMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainPanel
        // 
        this.mainPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.mainPanel.Controls.Add(this.itemList);
        this.mainPanel.Controls.Add(this.toolStrip);
        this.mainPanel.Location = new System.Drawing.Point(-1, -1);
        this.mainPanel.Name = StringTable.aij(272638579);
        this.mainPanel.Size = new System.Drawing.Size(717, 263);
        this.mainPanel.TabIndex = 1;
        // 
        // itemList
        // 
        this.itemList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.itemList.BackColor = System.Drawing.Color.Honeydew;
        this.itemList.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.itemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.NameHeader,
        this.TypeHeader,
        this.HiddenHeader,
        this.SizeHeader,
        this.DateHeader,
        this.AttributesHeader,
        this.StatusHeader,
        this.PathHeader,
        this.CountHeader});
        this.itemList.FullRowSelect = true;
        this.itemList.HideSelection = false;
        this.itemList.LabelWrap = false;
        this.itemList.Location = new System.Drawing.Point(0, 28);
        this.itemList.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
        this.itemList.Name = StringTable.aij(272737901);
        this.itemList.OwnerDraw = true;
        this.itemList.Size = new System.Drawing.Size(716, 235);
        this.itemList.TabIndex = 4;
        this.itemList.UseCompatibleStateImageBehavior = false;
        this.itemList.View = System.Windows.Forms.View.Details;
        this.itemList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnColumnClick);
        this.itemList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.OnColumnWidthChanged);
        this.itemList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.OnColumnWidthChanging);
        this.itemList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.OnDrawColumnHeader);
        this.itemList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.OnDrawItem);
        this.itemList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.OnDrawSubItem);
        this.itemList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnItemChecked);
        this.itemList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnItemDrag);
        this.itemList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnItemSelectionChanged);
        this.itemList.ClientSizeChanged += new System.EventHandler(this.OnListClientSizeChanged);
        this.itemList.Click += new System.EventHandler(this.OnListClick);
        this.itemList.Enter += new System.EventHandler(this.OnListEnter);
        this.itemList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnListMouseDown);
        this.itemList.MouseLeave += new System.EventHandler(this.OnListMouseLeave);
        this.itemList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnListMouseMove);
        this.itemList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnListMouseUp);
        // 
        // NameHeader
        // 
        this.NameHeader.Text = StringTable.aij(272633281);
        this.NameHeader.Width = 128;
        // 
        // TypeHeader
        // 
        this.TypeHeader.Text = StringTable.aij(272731533);
        this.TypeHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.TypeHeader.Width = 67;
        // 
        // HiddenHeader
        // 
        this.HiddenHeader.Text = StringTable.aij(272743936);
        // 
        // SizeHeader
        // 
        this.SizeHeader.Text = StringTable.aij(272639233);
        this.SizeHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // DateHeader
        // 
        this.DateHeader.Text = StringTable.aij(272682647);
        // 
        // AttributesHeader
        // 
        this.AttributesHeader.Text = StringTable.aij(272639282);
        // 
        // StatusHeader
        // 
        this.StatusHeader.Text = StringTable.aij(272639293);
        // 
        // PathHeader
        // 
        this.PathHeader.Text = StringTable.aij(272639276);
        // 
        // CountHeader
        // 
        this.CountHeader.Text = StringTable.aij(272682344);
        this.CountHeader.Width = 54;
        // 
        // toolStrip
        // 
        this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.refreshButton,
        this.previewToggleButton,
        this.columnsDropDown,
        this.locateButton,
        this.primaryActionButton,
        this.secondaryActionButton,
        this.rescanButton});
        this.toolStrip.Location = new System.Drawing.Point(0, 0);
        this.toolStrip.Name = StringTable.aij(272738186);
        this.toolStrip.Size = new System.Drawing.Size(717, 25);
        this.toolStrip.TabIndex = 5;
        this.toolStrip.Text = StringTable.aij(272649809);
        // 
        // refreshButton
        // 
        this.refreshButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.refreshButton.Image = ImageResources.Picture48();
        this.refreshButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.refreshButton.Name = StringTable.aij(272638873);
        this.refreshButton.Size = new System.Drawing.Size(23, 22);
        this.refreshButton.Text = StringTable.aij(272682624);
        this.refreshButton.ToolTipText = StringTable.aij(272681609);
        this.refreshButton.Click += new System.EventHandler(this.OnRefreshClick);
        // 
        // previewToggleButton
        // 
        this.previewToggleButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.previewToggleButton.Checked = true;
        this.previewToggleButton.CheckState = System.Windows.Forms.CheckState.Checked;
        this.previewToggleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.previewToggleButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.aij(272738209))));
        this.previewToggleButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.previewToggleButton.Name = StringTable.aij(272738244);
        this.previewToggleButton.Size = new System.Drawing.Size(51, 22);
        this.previewToggleButton.Text = StringTable.aij(272738273);
        this.previewToggleButton.Visible = false;
        this.previewToggleButton.Click += new System.EventHandler(this.OnPreviewToggleClick);
        // 
        // columnsDropDown
        // 
        this.columnsDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.columnsDropDown.DropDown = this.columnsMenu;
        this.columnsDropDown.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.aij(272639977))));
        this.columnsDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.columnsDropDown.Name = StringTable.aij(272639799);
        this.columnsDropDown.Size = new System.Drawing.Size(68, 22);
        this.columnsDropDown.Text = StringTable.aij(272639835);
        this.columnsDropDown.DropDownOpening += new System.EventHandler(this.OnColumnsMenuOpening);
        // 
        // columnsMenu
        // 
        this.columnsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.showNameMenuItem,
        this.showTypeMenuItem,
        this.showHiddenMenuItem,
        this.showSizeMenuItem,
        this.showDateMenuItem,
        this.showAttributesMenuItem,
        this.showStatusMenuItem,
        this.showPathMenuItem,
        this.showCountMenuItem});
        this.columnsMenu.Name = StringTable.aij(272639818);
        this.columnsMenu.Size = new System.Drawing.Size(123, 202);
        // 
        // showNameMenuItem
        // 
        this.showNameMenuItem.Checked = true;
        this.showNameMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showNameMenuItem.Enabled = false;
        this.showNameMenuItem.Name = StringTable.aij(272639847);
        this.showNameMenuItem.Size = new System.Drawing.Size(122, 22);
        this.showNameMenuItem.Text = StringTable.aij(272633281);
        // 
        // showTypeMenuItem
        // 
        this.showTypeMenuItem.Checked = true;
        this.showTypeMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showTypeMenuItem.Enabled = false;
        this.showTypeMenuItem.Name = StringTable.aij(272740964);
        this.showTypeMenuItem.Size = new System.Drawing.Size(122, 22);
        this.showTypeMenuItem.Text = StringTable.aij(272731533);
        // 
        // showHiddenMenuItem
        // 
        this.showHiddenMenuItem.Checked = true;
        this.showHiddenMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showHiddenMenuItem.Name = StringTable.aij(272648832);
        this.showHiddenMenuItem.Size = new System.Drawing.Size(122, 22);
        this.showHiddenMenuItem.Text = StringTable.aij(272743936);
        this.showHiddenMenuItem.Click += new System.EventHandler(this.OnColumnMenuItemClick);
        // 
        // showSizeMenuItem
        // 
        this.showSizeMenuItem.Checked = true;
        this.showSizeMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showSizeMenuItem.Name = StringTable.aij(272750783);
        this.showSizeMenuItem.Size = new System.Drawing.Size(122, 22);
        this.showSizeMenuItem.Text = StringTable.aij(272639233);
        this.showSizeMenuItem.Click += new System.EventHandler(this.OnColumnMenuItemClick);
        // 
        // showDateMenuItem
        // 
        this.showDateMenuItem.Checked = true;
        this.showDateMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showDateMenuItem.Name = StringTable.aij(272750811);
        this.showDateMenuItem.Size = new System.Drawing.Size(122, 22);
        this.showDateMenuItem.Text = StringTable.aij(272682647);
        this.showDateMenuItem.Click += new System.EventHandler(this.OnColumnMenuItemClick);
        // 
        // showAttributesMenuItem
        // 
        this.showAttributesMenuItem.Checked = true;
        this.showAttributesMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showAttributesMenuItem.Name = StringTable.aij(272649598);
        this.showAttributesMenuItem.Size = new System.Drawing.Size(122, 22);
        this.showAttributesMenuItem.Text = StringTable.aij(272639282);
        this.showAttributesMenuItem.Click += new System.EventHandler(this.OnColumnMenuItemClick);
        // 
        // showStatusMenuItem
        // 
        this.showStatusMenuItem.Checked = true;
        this.showStatusMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showStatusMenuItem.Name = StringTable.aij(272741255);
        this.showStatusMenuItem.Size = new System.Drawing.Size(122, 22);
        this.showStatusMenuItem.Text = StringTable.aij(272639293);
        this.showStatusMenuItem.Click += new System.EventHandler(this.OnColumnMenuItemClick);
        // 
        // showPathMenuItem
        // 
        this.showPathMenuItem.Checked = true;
        this.showPathMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showPathMenuItem.Name = StringTable.aij(272750839);
        this.showPathMenuItem.Size = new System.Drawing.Size(122, 22);
        this.showPathMenuItem.Text = StringTable.aij(272639276);
        this.showPathMenuItem.Click += new System.EventHandler(this.OnColumnMenuItemClick);
        // 
        // showCountMenuItem
        // 
        this.showCountMenuItem.Checked = true;
        this.showCountMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.showCountMenuItem.Enabled = false;
        this.showCountMenuItem.Name = StringTable.aij(272750612);
        this.showCountMenuItem.Size = new System.Drawing.Size(122, 22);
        this.showCountMenuItem.Text = StringTable.aij(272682344);
        // 
        // locateButton
        // 
        this.locateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.locateButton.Enabled = false;
        this.locateButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.aij(272738068))));
        this.locateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.locateButton.Name = StringTable.aij(272738106);
        this.locateButton.Size = new System.Drawing.Size(111, 22);
        this.locateButton.Text = StringTable.aij(272653740);
        this.locateButton.Click += new System.EventHandler(this.OnLocateClick);
        // 
        // primaryActionButton
        // 
        this.primaryActionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.primaryActionButton.Enabled = false;
        this.primaryActionButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.aij(272738134))));
        this.primaryActionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.primaryActionButton.Name = StringTable.aij(272738172);
        this.primaryActionButton.Size = new System.Drawing.Size(120, 22);
        this.primaryActionButton.Text = StringTable.aij(272653265);
        this.primaryActionButton.ToolTipText = StringTable.aij(272653296);
        this.primaryActionButton.Visible = false;
        this.primaryActionButton.Click += new System.EventHandler(this.OnPrimaryActionClick);
        // 
        // secondaryActionButton
        // 
        this.secondaryActionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.secondaryActionButton.Enabled = false;
        this.secondaryActionButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.aij(272717952))));
        this.secondaryActionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.secondaryActionButton.Name = StringTable.aij(272717994);
        this.secondaryActionButton.Size = new System.Drawing.Size(124, 22);
        this.secondaryActionButton.Text = StringTable.aij(272653457);
        this.secondaryActionButton.ToolTipText = StringTable.aij(272718026);
        this.secondaryActionButton.Visible = false;
        this.secondaryActionButton.Click += new System.EventHandler(this.OnSecondaryActionClick);
        // 
        // rescanButton
        // 
        this.rescanButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.rescanButton.Enabled = false;
        this.rescanButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.aij(272717843))));
        this.rescanButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.rescanButton.Name = StringTable.aij(272717883);
        this.rescanButton.Size = new System.Drawing.Size(136, 22);
        this.rescanButton.Text = StringTable.aij(272653965);
        this.rescanButton.ToolTipText = StringTable.aij(272717913);
        this.rescanButton.Visible = false;
        this.rescanButton.Click += new System.EventHandler(this.OnRescanClick);
        // 
        // ResultsForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(714, 261);
        this.Controls.Add(this.mainPanel);
        this.SetViewMode(ViewMode.Panel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.SetHideOnClose(true);
        this.SetPaneVisible(true);
        this.Name = StringTable.aij(272718228);
        this.Text = StringTable.aij(272718228);
        this.Activated += new System.EventHandler(this.OnActivatedFocus);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.mainPanel.ResumeLayout(false);
        this.mainPanel.PerformLayout();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.columnsMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
