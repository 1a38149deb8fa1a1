using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed class FileListForm2 : BaseForm
{

    /// <summary>
    /// Set by FileList_ColumnWidthChanging and cleared by FileList_ColumnWidthChanged, so
    /// FileList_ClientSizeChanged does not refit the last column while the user is still dragging a
    /// column edge.
    /// </summary>
    public bool ColumnResizing;

    public short ColumnCode;

    /// <summary>
    /// Tree node whose entries are listed now. PopulateFolder compares the requested node with it
    /// to skip a rebuild of the same folder, and stops a rebuild once FolderTree.LastNode no longer
    /// equals it.
    /// </summary>
    public TreeNode SelectedFolder;

    /// <summary>
    /// Cleared by ClearListing together with the rows, so it never refers to an entry from an
    /// earlier listing.
    /// </summary>
    public FileEntry3 ActiveEntry;

    /// <summary>
    /// Rows that were selected when a press landed on a check box. FileList_MouseUp selects them
    /// again, and both draw handlers paint them as selected until then, so the press shows no
    /// flicker in the selection.
    /// </summary>
    public List<ListViewItem> DragSelection = new List<ListViewItem>();

    /// <summary>
    /// While true, FileList_ItemChecked ignores check changes and only resets CheckClickCount. It
    /// is set around code that changes many check boxes itself, such as SyncChecksToList and
    /// PopulateFolder.
    /// </summary>
    public bool SuppressEvents;

    /// <summary>
    /// True from FileList_MouseDown until FileList_MouseUp.
    /// </summary>
    public bool MouseHeld;

    /// <summary>
    /// Counts ItemChecked events for selected rows, so FolderTree.RefreshLists runs once after
    /// every selected row has reported instead of once per row. For example, with three rows
    /// selected the refresh runs on the third event and the counter goes back to zero.
    /// </summary>
    public int CheckClickCount;

    /// <summary>
    /// Selected state of the pressed row at mouse-down; FileList_MouseUp puts it back after the
    /// check toggle is done.
    /// </summary>
    public bool WasSelectedOnDown;

    /// <summary>
    /// Set when a left press lands on a check box area. Until the next press clears it,
    /// FileList_ItemChecked and FileList_ItemSelectionChanged return early, so the press changes
    /// only IsEncrypted and not the native check or the previews.
    /// </summary>
    public bool IsDragging;

    /// <summary>
    /// When true, FileList_ItemSelectionChanged leaves the previews and group panel as they are.
    /// </summary>
    public bool SelectionLocked;

    /// <summary>
    /// Row under the current left press, or null. Both draw handlers leave it unhighlighted so a
    /// click on its check box does not flash the selection color.
    /// </summary>
    public ListViewItem PressedItem;

    /// <summary>
    /// Row whose previews were last loaded for a single selection. Selecting the same row again
    /// does not reload them, and the value is cleared when the selection becomes empty or several
    /// rows.
    /// </summary>
    public ListViewItem LastSelectedItem;

    /// <summary>
    /// Comparer built in the constructor with one column kind per list column. It is detached
    /// during PopulateFolder's bulk load and attached again before the single Sort at the end.
    /// </summary>
    public ColumnSorter SortComparer;

    /// <summary>
    /// Seventeen lookup strings, the same count as FieldLabels. Its second and eleventh entries use
    /// the same lookups that SearchSelectedItem and PopulateFolder put in front of a path to mark
    /// member and group rows.
    /// </summary>
    public string[] FieldNames = new string[] {
            StringTable.aij(272639053),
            StringTable.aij(272684098),
            StringTable.aij(272683958),
            StringTable.aij(272729970),
            StringTable.aij(272756969),
            StringTable.aij(272684042),
            StringTable.aij(272684074),
            StringTable.aij(272639093),
            StringTable.aij(272639101),
            StringTable.aij(272662154),
            StringTable.aij(272683966),
            StringTable.aij(272683910),
            StringTable.aij(272729978),
            StringTable.aij(272729954),
            StringTable.aij(272729962),
            StringTable.aij(272684122),
            StringTable.aij(272742546)};

    public string[] FieldLabels = new string[] {
            StringTable.aij(272742554),
            StringTable.aij(272742533),
            StringTable.aij(272742586),
            StringTable.aij(272742571),
            StringTable.aij(272742622),
            StringTable.aij(272742605),
            StringTable.aij(272742652),
            StringTable.aij(272742419),
            StringTable.aij(272742406),
            StringTable.aij(272742459),
            StringTable.aij(272742446),
            StringTable.aij(272742489),
            StringTable.aij(272742472),
            StringTable.aij(272742525),
            StringTable.aij(272742806),
            StringTable.aij(272742795),
            StringTable.aij(272742820)};

    /// <summary>
    /// Keys are fifteen of the seventeen FieldNames lookups, every one except the third and the
    /// last, each paired with another lookup string.
    /// </summary>
    public Dictionary<string, string> FieldLabelMap = new Dictionary<string, string> {
                {
                    StringTable.aij(272639053),
                    StringTable.aij(272742875)},
                {
                    StringTable.aij(272684098),
                    StringTable.aij(272742852)},
                {
                    StringTable.aij(272729970),
                    StringTable.aij(272742903)},
                {
                    StringTable.aij(272756969),
                    StringTable.aij(272742884)},
                {
                    StringTable.aij(272684042),
                    StringTable.aij(272742677)},
                {
                    StringTable.aij(272639093),
                    StringTable.aij(272742662)},
                {
                    StringTable.aij(272684074),
                    StringTable.aij(272742711)},
                {
                    StringTable.aij(272639101),
                    StringTable.aij(272742692)},
                {
                    StringTable.aij(272662154),
                    StringTable.aij(272742747)},
                {
                    StringTable.aij(272683966),
                    StringTable.aij(272742728)},
                {
                    StringTable.aij(272683910),
                    StringTable.aij(272742773)},
                {
                    StringTable.aij(272729978),
                    StringTable.aij(272742758)},
                {
                    StringTable.aij(272729954),
                    StringTable.aij(272743061)},
                {
                    StringTable.aij(272729962),
                    StringTable.aij(272743048)},
                {
                    StringTable.aij(272684122),
                    StringTable.aij(272743103)}};

    /// <summary>
    /// Eight values that line up by index with ScoreFloors and DisplayNames. Together with the
    /// floors they describe ranges on the 0 to 10000 scale that CreateChildItem compares link
    /// levels against.
    /// </summary>
    public int[] ScoreCeilings = new int[] {
            10000,
            10000,
            10000,
            10000,
            10000,
            8999,
            7999,
            10000};

    /// <summary>
    /// The first five floors, 10000, 9500, 9000, 8000 and 7000, are the values GetScoreFloor
    /// returns for the five threshold bits. The last pair runs from 0 to 10000.
    /// </summary>
    public int[] ScoreFloors = new int[] {
            10000,
            9500,
            9000,
            8000,
            7000,
            8000,
            7000,
            0};

    public string[] DisplayNames = new string[] {
            StringTable.aij(272743120),
            StringTable.aij(272743107),
            StringTable.aij(272743152),
            StringTable.aij(272743137),
            StringTable.aij(272742934),
            StringTable.aij(272742919),
            StringTable.aij(272742970),
            StringTable.aij(272742953)};

    /// <summary>
    /// The four captions that SetActiveButton restores on the folder, file, picture and music
    /// buttons when one of them stops being the active button.
    /// </summary>
    public string[] ButtonLabels = new string[] {
            StringTable.aij(272690094),
            StringTable.aij(272690137),
            StringTable.aij(272742996),
            StringTable.aij(272742979)};

    public AudioPlayerForm Viewer = new AudioPlayerForm();

    /// <summary>
    /// Entries whose panel thumbnails are held in memory, oldest first. CacheItem appends to it and
    /// drops the oldest once the configured limit is passed.
    /// </summary>
    public List<ListEntry> ItemCache = new List<ListEntry>();

    /// <summary>
    /// While true, FileList_ItemSelectionChanged returns at once. It is set around loops that
    /// select rows in code, so those loops do not load previews for every row.
    /// </summary>
    private bool IgnoreSelectionChange;

    /// <summary>
    /// Split button whose drop-down opened last. ModeMenu is shared by all four category buttons,
    /// so the menu click handlers use this field to know whose Tag bits to change.
    /// </summary>
    private ToolStripSplitButton ActiveModeButton;

    private System.ComponentModel.IContainer components;

    public ImageList ToolbarImages;

    public Timer RefreshTimer;

    private ImageList StateImages;

    private Panel MainPanel;

    public ListView FileList;

    public ColumnHeader NameColumn;

    public ColumnHeader SizeColumn;

    public ColumnHeader DateColumn;

    public ColumnHeader AttributesColumn;

    public ColumnHeader VersionColumn;

    public ColumnHeader StatusColumn;

    public ColumnHeader TypeColumn;

    public ColumnHeader PathColumn;

    private ContextMenuStrip ColumnsMenu;

    private ToolStripMenuItem NameColumnItem;

    private ToolStripMenuItem TypeColumnItem;

    private ToolStripMenuItem SizeColumnItem;

    private ToolStripMenuItem DateColumnItem;

    private ToolStripMenuItem AttributesColumnItem;

    private ToolStripMenuItem VersionColumnItem;

    private ToolStripMenuItem StatusColumnItem;

    private ToolStripMenuItem PathColumnItem;

    private ContextMenuStrip SelectMenu;

    private ToolStripMenuItem NameShorterItem;

    private ToolStripMenuItem NameLongerItem;

    private ToolStripSeparator SelectSeparator3;

    private ToolStripMenuItem SizeSmallerItem;

    private ToolStripMenuItem SizeLargerItem;

    private ToolStripSeparator SelectSeparator5;

    private ToolStripMenuItem UpdateEarlierItem;

    private ToolStripMenuItem UpdateLaterItem;

    private ToolStripSeparator SelectSeparator6;

    private ToolStripMenuItem CreateEarlierItem;

    private ToolStripMenuItem CreateLaterItem;

    private ToolStripMenuItem CheckModeItem;

    private ToolStripSeparator SelectSeparator2;

    private ToolStripMenuItem NameAfterItem;

    private ToolStripMenuItem NameBeforeItem;

    private ToolStripSeparator SelectSeparator4;

    private ToolStripMenuItem InvertModeItem;

    private ContextMenuStrip OptionMenu;

    private ToolStripMenuItem OptionFlag2Item;

    private ToolStripMenuItem OptionFlag1Item;

    private ToolStripMenuItem OptionFlag32Item;

    private ToolStripMenuItem OptionFlag8Item;

    private ToolStripMenuItem OptionFlag16Item;

    private ContextMenuStrip ModeMenu;

    private ToolStripMenuItem ThresholdItem1;

    private ToolStripMenuItem ThresholdItem2;

    private ToolStripMenuItem ThresholdItem3;

    private ToolStripMenuItem ThresholdItem4;

    private ToolStripMenuItem ThresholdItem5;

    private ToolStripMenuItem OptionFlag1024Item;

    private ToolStripMenuItem OptionFlag2048Item;

    public ToolStrip MainToolStrip;

    private ToolStripButton ShowAllButton;

    public ToolStripButton SkipButton;

    public ToolStripButton SubfolderButton;

    public ToolStripButton RecursiveButton;

    private ToolStripDropDownButton ColumnsButton;

    private ToolStripDropDownButton SelectButton;

    private ToolStripSeparator ToolSeparator1;

    /// <summary>
    /// The folder, file, picture and music split buttons share ModeMenu. Each button's Tag is
    /// replaced with an int in ApplySettings, and its bits are edited by ModeMenuItem_Click.
    /// </summary>
    public ToolStripSplitButton FolderButton;

    public ToolStripSplitButton FileButton;

    public ToolStripSplitButton PictureButton;

    private ToolStripSeparator ToolSeparator2;

    public ToolStripSplitButton MusicButton;

    private ToolStripSeparator ModeSeparator1;

    private ToolStripMenuItem ModeFlag4096Item;

    private ToolStripMenuItem ModeFlag8192Item;

    private ToolStripMenuItem ModeFlag16384Item;

    private ToolStripMenuItem ModeFlag32768Item;

    private ToolStripMenuItem FilterItem;

    private ContextMenuStrip FilterMenu;

    private ToolStripMenuItem NameEqualItem;

    private ToolStripMenuItem NameNotEqualItem;

    private ToolStripSeparator FilterSeparator2;

    private ToolStripMenuItem SizeEqualItem;

    private ToolStripMenuItem SizeNotEqualItem;

    private ToolStripSeparator FilterSeparator3;

    private ToolStripMenuItem UpdateEqualItem;

    private ToolStripMenuItem UpdateNotEqualItem;

    private ToolStripSeparator FilterSeparator4;

    private ToolStripMenuItem CreateEqualItem;

    private ToolStripMenuItem CreateNotEqualItem;

    private ToolStripSeparator FilterSeparator5;

    private ToolStripMenuItem PictureSizeEqualItem;

    private ToolStripMenuItem PictureSizeNotEqualItem;

    private ToolStripSeparator FilterSeparator7;

    private ToolStripMenuItem MusicRateEqualItem;

    private ToolStripMenuItem MusicRateNotEqualItem;

    private ToolStripSeparator FilterSeparator8;

    private ToolStripMenuItem MusicSampleEqualItem;

    private ToolStripMenuItem MusicSampleNotEqualItem;

    private ToolStripSeparator FilterSeparator6;

    private ToolStripMenuItem PictureOtherItem1;

    private ToolStripMenuItem PictureOtherItem2;

    private ToolStripSeparator FilterSeparator9;

    private ToolStripMenuItem MusicOtherItem1;

    private ToolStripMenuItem MusicOtherItem2;

    private ContextMenuStrip SpareMenu1;

    private ContextMenuStrip SpareMenu2;

    private ToolStripSeparator SelectSeparator7;

    private ToolStripMenuItem PictureSmallerItem;

    private ToolStripMenuItem PictureLargerItem;

    private ToolStripSeparator SelectSeparator8;

    private ToolStripMenuItem MusicRateLowerItem;

    private ToolStripMenuItem MusicRateHigherItem;

    private ToolStripSeparator SelectSeparator9;

    private ToolStripMenuItem MusicSampleLowerItem;

    private ToolStripMenuItem MusicSampleHigherItem;

    private ToolStripMenuItem CustomFilterItem;

    private ToolStripSeparator FilterSeparator1;

    private ToolStripMenuItem ModeFlag262144Item;

    private ToolStripMenuItem FolderColumnItem;

    public ColumnHeader FolderColumn;

    private ToolStripMenuItem ModeFlag131072Item;

    private ToolStripSeparator OptionSeparator;

    private ToolStripMenuItem OptionFlag131072Item;

    private ToolStripMenuItem OptionFlag64Item;

    private ToolStripMenuItem OptionFlag128Item;

    private ToolStripMenuItem ModeFlag4Item;

    private ToolStripMenuItem ModeFlag1Item;

    private ToolStripMenuItem ModeFlag32Item;

    private ToolStripMenuItem ModeFlag8Item;

    private ToolStripMenuItem ModeFlag16Item;

    private ToolStripMenuItem ModeFlag1024Item;

    private ToolStripMenuItem ModeFlag2048Item;

    private ToolStripMenuItem ModeFlag64Item;

    private ToolStripMenuItem ModeFlag128Item;

    private ToolStripMenuItem ModeFlag2Item;

    private ToolStripSeparator ModeSeparator2;

    private ToolStripMenuItem SelectGroupOthersItem;

    private ToolStripMenuItem SelectGroupFirstItem;

    private ToolStripSeparator SelectSeparator1;

    private ToolStripButton HelpToolButton;

    public ToolTip HintToolTip;

    public ToolStripMenuItem UseTreeViewItem;

    private ToolStripMenuItem ModeFlag524288Item;

    private ToolStripSeparator ModeSeparator3;

    private ColorDialog ColorPicker;

    /// <summary>
    /// Runs the designer setup, stores the caption as the panel key, and sets a comparer with one
    /// kind per column. Index 1 is the similarity column, 3 is numeric and 5 and 6 are dates,
    /// matching the sub-items CreateListRow adds, so a header click sorts by the right kind of
    /// value.
    /// </summary>
    public FileListForm2(string caption)
    {
        this.InitializeComponent();
        this.PerformLayout();
        this.PanelKey = caption;
        ColumnSorter sorter = new ColumnSorter(true, 0, SortOrder.Ascending, ColumnSorter.ColumnKind.Text);
        sorter.SetColumnKinds(new ColumnSorter.ColumnKind[] {
                        ColumnSorter.ColumnKind.Text,
                        ColumnSorter.ColumnKind.Similarity,
                        ColumnSorter.ColumnKind.Text,
                        ColumnSorter.ColumnKind.Number,
                        ColumnSorter.ColumnKind.Text,
                        ColumnSorter.ColumnKind.Date,
                        ColumnSorter.ColumnKind.Date,
                        ColumnSorter.ColumnKind.Text,
                        ColumnSorter.ColumnKind.Text});
        this.SortComparer = sorter;
        // Setting the sorter here makes the list sort rows as they are added. PopulateFolder
        // removes it during a rebuild for that reason.
        this.FileList.ListViewItemSorter = this.SortComparer;
        this.FileList.TileSize = new Size(506, 118);
    }

    /// <summary>
    /// Load handler. Settings are applied here rather than in the constructor, so shared objects
    /// such as the main instance's context menu are used only once the form loads.
    /// </summary>
    private void FormLoaded(object sender, EventArgs e)
    {
        this.ApplySettings();
    }

    /// <summary>
    /// Replaces the string Tags that the designer gave the mode items, category buttons and columns
    /// with ints. Every later (int)Tag cast relies on this having run first. It also attaches the
    /// shared context menu and picks the large or small icon list to match the main window's icon
    /// view button.
    /// </summary>
    public void ApplySettings()
    {
        this.ApplyFonts();
        this.FileList.ContextMenuStrip = eSIMILAR.eSIMILAR.Instance.ContextMenu02;
        this.FileList.SmallImageList = eSIMILAR.eSIMILAR.Instance.IconViewButton.Checked ? eSIMILAR.eSIMILAR.LargeIcons.GetImageList() : eSIMILAR.eSIMILAR.SmallIcons.GetImageList();
        this.ModeFlag2Item.Tag = 2;
        this.ModeFlag1Item.Tag = 1;
        this.ModeFlag4Item.Tag = 4;
        this.ModeFlag32Item.Tag = 32;
        this.ModeFlag1024Item.Tag = 1024;
        this.ModeFlag2048Item.Tag = 2048;
        this.ModeFlag8Item.Tag = 8;
        this.ModeFlag16Item.Tag = 16;
        this.ModeFlag64Item.Tag = 64;
        this.ModeFlag128Item.Tag = 128;
        // OptionFlag131072Item and ModeFlag131072Item carry the same bit, so either menu switches
        // the same flag in the active button's Tag.
        this.OptionFlag131072Item.Tag = 131072;
        this.ModeFlag131072Item.Tag = 131072;
        this.ModeFlag262144Item.Tag = 262144;
        this.ModeFlag524288Item.Tag = 524288;
        this.ModeFlag4096Item.Tag = 4096;
        this.ModeFlag8192Item.Tag = 8192;
        this.ModeFlag16384Item.Tag = 16384;
        this.ModeFlag32768Item.Tag = 32768;
        // The five threshold bits are 1<<24 to 1<<28. GetScoreFloor maps each to a floor, and
        // ModeMenuItem_Click keeps at most one of them set.
        this.ThresholdItem1.Tag = 16777216;
        this.ThresholdItem2.Tag = 33554432;
        this.ThresholdItem3.Tag = 67108864;
        this.ThresholdItem4.Tag = 134217728;
        this.ThresholdItem5.Tag = 268435456;
        // Column Tags keep each column's original position, 0 to 8. ColumnMenuItem_Click uses them
        // to work out where a hidden column goes back.
        this.NameColumn.Tag = 0;
        this.TypeColumn.Tag = 1;
        this.FolderColumn.Tag = 2;
        this.SizeColumn.Tag = 3;
        this.DateColumn.Tag = 4;
        this.AttributesColumn.Tag = 5;
        this.VersionColumn.Tag = 6;
        this.StatusColumn.Tag = 7;
        this.PathColumn.Tag = 8;
        // FileButton starts with bits 1 and 2 set. The other three start with only the 1<<25
        // threshold bit, which GetScoreFloor turns into a floor of 9500 and GetButtonCaption into
        // the matching caption.
        this.FileButton.Tag = 3;
        this.FolderButton.Tag = this.PictureButton.Tag = this.MusicButton.Tag = 33554432;
        this.UseTreeViewItem.Checked = eSIMILAR.eSIMILAR.Options.CacheEnabled;
    }

    /// <summary>
    /// Does nothing while FontQuaternary is null. Otherwise the same font goes on the form, the
    /// toolbar, every context menu and the list, because the drop-down menus are not child controls
    /// and would not take the form's font.
    /// </summary>
    public void ApplyFonts()
    {
        if (eSIMILAR.eSIMILAR.FontQuaternary != null)
        {
            this.Font = this.MainToolStrip.Font = this.ColumnsMenu.Font = this.SpareMenu1.Font = this.OptionMenu.Font = this.SelectMenu.Font = this.ModeMenu.Font = this.FilterMenu.Font = this.FileList.Font = eSIMILAR.eSIMILAR.FontQuaternary;
        }
    }

    public void BuildFilterSummary(eSIMILAR.ViewFilter filter)
    {
        string.Concat(StringTable.aij(272742990), filter.FilterName, StringTable.aij(272743037));
        string summary = string.Empty;
        if (filter.FileName)
        {
            summary += StringTable.aij(272743316);
            switch (filter.NameMode)
            {
                case 0:
                    summary += StringTable.aij(272659621);
                    break;
                case 1:
                    summary += StringTable.aij(272659589);
                    break;
            }
            summary += StringTable.aij(272685279);
        }
        if (filter.FileSize)
        {
            summary += StringTable.aij(272743311);
            switch (filter.SizeMode)
            {
                case 0:
                    summary += StringTable.aij(272659621);
                    break;
                case 1:
                    summary += StringTable.aij(272659589);
                    break;
                case 2:
                    summary += StringTable.aij(272646032);
                    break;
                case 3:
                    summary += StringTable.aij(272645879);
                    break;
            }
            summary += StringTable.aij(272685279);
        }
        if (filter.FileUpdate)
        {
            summary += StringTable.aij(272743334);
            switch (filter.UpdateMode)
            {
                case 0:
                    summary += StringTable.aij(272643386);
                    break;
                case 1:
                    summary += StringTable.aij(272643551);
                    break;
                case 2:
                    summary = summary + StringTable.aij(272743391) + filter.UpdateStart.ToLongDateString() + StringTable.aij(272689259) + filter.UpdateStart.ToLongTimeString() + StringTable.aij(272743370) + filter.UpdateEnd.ToLongDateString() + StringTable.aij(272689259) + filter.UpdateEnd.ToLongTimeString() + StringTable.aij(272743419);
                    break;
            }
            summary += StringTable.aij(272685279);
        }
        if (filter.FileCreate)
        {
            summary += StringTable.aij(272743396);
            switch (filter.CreateMode)
            {
                case 0:
                    summary += StringTable.aij(272643386);
                    break;
                case 1:
                    summary += StringTable.aij(272643551);
                    break;
                case 2:
                    summary = summary + StringTable.aij(272743391) + filter.CreateStart.ToLongDateString() + StringTable.aij(272689259) + filter.CreateStart.ToLongTimeString() + StringTable.aij(272743370) + filter.CreateEnd.ToLongDateString() + StringTable.aij(272689259) + filter.CreateEnd.ToLongTimeString() + StringTable.aij(272743419);
                    break;
            }
            summary += StringTable.aij(272685279);
        }
        string attributes = string.Empty;
        if ((filter.AttributeMode & FileAttributes.Archive) != 0)
        {
            attributes += StringTable.aij(272743197);
        }
        if ((filter.AttributeMode & FileAttributes.ReadOnly) != 0)
        {
            attributes += StringTable.aij(272743222);
        }
        if ((filter.AttributeMode & FileAttributes.System) != 0)
        {
            attributes += StringTable.aij(272743209);
        }
        if ((filter.AttributeMode & FileAttributes.Hidden) != 0)
        {
            attributes += StringTable.aij(272743260);
        }
        if (attributes != string.Empty)
        {
            summary = summary + StringTable.aij(272743247) + attributes;
            summary += StringTable.aij(272685279);
        }
        string status = string.Empty;
        if ((filter.StatusMode & 1) != 0)
        {
            status += StringTable.aij(272743264);
        }
        if (status != string.Empty)
        {
            summary = summary + StringTable.aij(272743571) + status;
            summary += StringTable.aij(272685279);
        }
        if (summary == string.Empty)
        {
            summary = StringTable.aij(272672860);
            return;
        }
        summary += StringTable.aij(272743552);
        if (filter.CheckOff)
        {
            summary += StringTable.aij(272743565);
        }
        else
        {
            summary += StringTable.aij(272633325);
        }
        summary += StringTable.aij(272743608);
        if (filter.CheckAnd)
        {
            summary += StringTable.aij(272743565);
        }
        else
        {
            summary += StringTable.aij(272633325);
        }
        summary += StringTable.aij(272685279);
    }

    /// <summary>
    /// Returns true only when show is set and the pane was neither visible nor open, so this call
    /// made it visible; the pane is activated whenever show is true. SuppressEvents is raised while
    /// the pane is made visible so list events raised meanwhile are ignored.
    /// </summary>
    public bool ToggleSelection(bool show)
    {
        bool shown = false;
        if (show)
        {
            if (!this.IsPaneVisible() & !this.IsPaneOpen())
            {
                this.SuppressEvents = true;
                this.SetPaneVisible(shown = true);
                this.SuppressEvents = false;
            }
            this.ActivatePane();
        }
        return shown;
    }

    /// <summary>
    /// Returns true only when the pane is open and visible, its host sits in the main eSIMILAR
    /// window, and this form already has focus. Otherwise it focuses the host, or activates the
    /// pane when it is not visible, and returns false.
    /// </summary>
    public bool TryFocusList(bool focus)
    {
        if (this.IsPaneOpen() & focus)
        {
            if (this.IsPaneVisible())
            {
                if (this.GetHostControl().TopLevelControl is eSIMILAR.eSIMILAR)
                {
                    if (this.Focused)
                    {
                        return true;
                    }
                }
                else
                {
                    this.GetHostControl().Focus();
                }
            }
            else
            {
                this.ActivatePane();
            }
        }
        return false;
    }

    /// <summary>
    /// Only activates the pane, and only when close is set and the pane is visible; nothing is
    /// hidden here.
    /// </summary>
    public void CloseIfShown(bool close)
    {
        if (close && this.IsPaneVisible())
        {
            this.ActivatePane();
        }
    }

    /// <summary>
    /// With exactly one row selected, the key is a group or member marker followed by that row's
    /// full path. These are the same strings PopulateFolder compares, so the row is selected again
    /// after the rebuild; with zero or several rows selected the key stays empty.
    /// </summary>
    public void SearchSelectedItem(bool force)
    {
        string key = string.Empty;
        if (this.FileList.SelectedItems.Count == 1)
        {
            ListEntry entry = (ListEntry)this.FileList.SelectedItems[0].Tag;
            key = (entry.Source == entry.Target ? StringTable.aij(272683966) : StringTable.aij(272684098)) + entry.Source.FullPath;
        }
        // The reload flag is what ApplyViewLayout returns, ORed with force, and the rebuild starts
        // from FolderTree.LastNode rather than SelectedFolder.
        this.PopulateFolder(eSIMILAR.eSIMILAR.ApplyViewLayout() | force, false, eSIMILAR.eSIMILAR.FolderTree.LastNode, true, key);
    }

    /// <summary>
    /// Returns true at once while EnableThumbs is off. Otherwise it asks, with the title and
    /// message chosen by PreferMemory. On Yes the option becomes the opposite of the dialog's third
    /// check box, so ticking it stops later prompts; any other answer returns false.
    /// </summary>
    public bool ConfirmPromptOne()
    {
        bool confirmed = true;
        if (eSIMILAR.eSIMILAR.Options.EnableThumbs)
        {
            string title;
            string message;
            if (eSIMILAR.eSIMILAR.Options.PreferMemory == false)
            {
                title = StringTable.aij(272743431);
                message = StringTable.aij(272673608);
            }
            else
            {
                title = StringTable.aij(272743593);
                message = StringTable.aij(272743656);
            }
            MessageDialog dialog = new MessageDialog(StringTable.aij(272731700) + title, message, StringTable.aij(272731689), this.Font, SystemIcons.Question, 1, DialogResult.None, DialogResult.Yes, DialogResult.No, string.Empty, string.Empty, false, StringTable.aij(272728251) + (eSIMILAR.eSIMILAR.Options.PreferMemory ? StringTable.aij(272678842) : StringTable.aij(272728276)) + StringTable.aij(272678854), StringTable.aij(272658387), false);
            dialog.ShowInTaskbar = false;
            if (dialog.ShowDialog() == DialogResult.Yes)
            {
                eSIMILAR.eSIMILAR.Options.EnableThumbs = !dialog.ThirdCheckBoxChecked;
            }
            else
            {
                confirmed = false;
            }
            dialog.Dispose();
        }
        return confirmed;
    }

    /// <summary>
    /// Same pattern as ConfirmPromptOne, gated by Options.ConfirmExit. Yes keeps going and may turn
    /// the option off through the third check box; any other answer returns false.
    /// </summary>
    public bool ConfirmPromptTwo()
    {
        bool confirmed = true;
        if (eSIMILAR.eSIMILAR.Options.ConfirmExit)
        {
            MessageDialog dialog = new MessageDialog(StringTable.aij(272728462), StringTable.aij(272728429), StringTable.aij(272728760), this.Font, SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No, string.Empty, string.Empty, false, StringTable.aij(272728789), StringTable.aij(272658387), false);
            dialog.ShowInTaskbar = false;
            if (dialog.ShowDialog() == DialogResult.Yes)
            {
                eSIMILAR.eSIMILAR.Options.ConfirmExit = !dialog.ThirdCheckBoxChecked;
            }
            else
            {
                confirmed = false;
            }
            dialog.Dispose();
        }
        return confirmed;
    }

    /// <summary>
    /// Same pattern, gated by Options.EnableSuggestions. The second button is Cancel instead of No,
    /// and any answer other than Yes returns false.
    /// </summary>
    public bool ConfirmPromptThree()
    {
        bool confirmed = true;
        if (eSIMILAR.eSIMILAR.Options.EnableSuggestions)
        {
            MessageDialog dialog = new MessageDialog(StringTable.aij(272743516), StringTable.aij(272729025), StringTable.aij(272729086), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.Cancel, string.Empty, string.Empty, false, StringTable.aij(272728833), StringTable.aij(272658387), false);
            dialog.ShowInTaskbar = false;
            if (dialog.ShowDialog() == DialogResult.Yes)
            {
                eSIMILAR.eSIMILAR.Options.EnableSuggestions = !dialog.ThirdCheckBoxChecked;
            }
            else
            {
                confirmed = false;
            }
            dialog.Dispose();
        }
        return confirmed;
    }

    /// <summary>
    /// Drops the rows and the active entry and resets the title with GetTitleText, which adds a
    /// suffix only when the tree holds results.
    /// </summary>
    public void ClearListing()
    {
        this.ActiveEntry = null;
        this.FileList.Items.Clear();
        this.Text = this.GetTitleText();
    }

    /// <summary>
    /// Stretches source to exactly width by height without keeping its aspect ratio. The caller
    /// owns the returned bitmap and must dispose it, and the source is not disposed here.
    /// </summary>
    public Image ResizeImage(Image source, int width, int height)
    {
        Bitmap bitmap = new Bitmap(width, height);
        Graphics graphics = Graphics.FromImage(bitmap);
        graphics.DrawImage(source, 0, 0, width, height);
        graphics.Dispose();
        return bitmap;
    }

    /// <summary>
    /// Builds one row with nine cells in this order: name, similarity, detail, size, type, created,
    /// modified, attributes and full path. The order matches the nine column kinds given to
    /// SortComparer. flags decides the text color and similarity prefix, scoreKind decides how
    /// score is shown, and entry == group marks a group row.
    /// </summary>
    public ListViewItem CreateListRow(FileEntry3 entry, bool showScore, int viewMode, bool linked, bool flat, int scoreKind, int matchFlags, int score, int flags, ref int counter, FileEntry3 group, ListViewItem groupItem, int index)
    {
        ListViewItem item = new ListViewItem(System.IO.Path.GetFileName(entry.FullPath));
        string similarity = string.Empty;
        // The prefix comes from the first test that passes, in this order: entry.Flags bit 2, then
        // bits 16, 32, 1, 8 and 4 of flags. With flags 0 and bit 2 clear the prefix is empty.
        if ((entry.Flags & 2) != 0)
        {
            similarity = StringTable.aij(272743693);
        }
        else if ((flags & 16) != 0)
        {
            similarity = StringTable.aij(272743714);
        }
        else if ((flags & 32) != 0)
        {
            similarity = StringTable.aij(272743763);
        }
        else if ((flags & 1) != 0)
        {
            similarity = StringTable.aij(272743744);
        }
        else if ((flags & 8) != 0)
        {
            similarity = StringTable.aij(272743793);
        }
        else if ((flags & 4) != 0)
        {
            similarity = StringTable.aij(272743790);
        }
        if (showScore)
        {
            // scoreKind 1 prints score with a number format, as CreateMatchingItem does with its
            // match count. scoreKind 2, or 0 on a folder row, splits a 0 to 10000 level into
            // score/100 and score%100; for example 9507 becomes 95, the separator, then 7 in the
            // second format. scoreKind 0 on a file row shows the short text for matchFlags
            // instead.
            if (scoreKind != 0 || entry.Category == 256)
            {
                if (scoreKind == 1)
                {
                    similarity += score.ToString(StringTable.aij(272691902));
                }
                else if (scoreKind == 2 || scoreKind == 0)
                {
                    similarity = similarity + (score / 100).ToString() + StringTable.aij(272685271) + (score % 100).ToString(StringTable.aij(272744065)) + StringTable.aij(272730538);
                }
            }
            else
            {
                similarity += eSIMILAR.eSIMILAR.Instance.FlagsToShortText((ushort)matchFlags);
            }
        }
        item.SubItems.Add(similarity);
        // The detail cell depends on the active category. For pictures it shows the payload's
        // width, a separator, its height and the long text for matchFlags. For music it shows the
        // tag fields. For other rows it is empty when scoreKind is non-zero or the row is a
        // folder, and the long flag text otherwise.
        if (this.PictureButton.BackgroundImage != null && (entry.Category & 2) != 0)
        {
            item.SubItems.Add(((EntryPayload)entry.Cookie).Width.ToString() + StringTable.aij(272670314) + ((EntryPayload)entry.Cookie).Height.ToString() + StringTable.aij(272689259) + eSIMILAR.eSIMILAR.Instance.FlagsToLongText((ushort)matchFlags));
        }
        else if (this.MusicButton.BackgroundImage != null && (entry.Category & 4) != 0)
        {
            string tags = string.Empty;
            if (((SearchHit)entry.Cookie).Score == 1)
            {
                if (((SearchHit)entry.Cookie).Title != string.Empty)
                {
                    tags = tags + StringTable.aij(272744078) + ((SearchHit)entry.Cookie).Title;
                }
                if (((SearchHit)entry.Cookie).Info != string.Empty)
                {
                    tags = tags + StringTable.aij(272744097) + ((SearchHit)entry.Cookie).Info;
                }
                if (((SearchHit)entry.Cookie).Extra != string.Empty)
                {
                    tags = tags + StringTable.aij(272744158) + ((SearchHit)entry.Cookie).Extra;
                }
            }
            // The music detail is Height padded to five digits, Width/1000 padded to three, and
            // Mode/1000 seconds as a TimeSpan. For example Height 8000 gives 08000, Width 128000
            // gives 128, and Mode 185000 gives 00:03:05. Tag text is appended only when
            // LoadTags-style data is present, that is when the hit's Score is 1.
            item.SubItems.Add(((SearchHit)entry.Cookie).Height.ToString().PadLeft(5, '0') + StringTable.aij(272684012) + (((SearchHit)entry.Cookie).Width / 1000).ToString().PadLeft(3, '0') + StringTable.aij(272689259) + new TimeSpan(0, 0, ((SearchHit)entry.Cookie).Mode / 1000).ToString() + tags + StringTable.aij(272689259) + eSIMILAR.eSIMILAR.Instance.FlagsToLongText((ushort)matchFlags));
        }
        else if (scoreKind != 0 || entry.Category == 256)
        {
            item.SubItems.Add(string.Empty);
        }
        else
        {
            item.SubItems.Add(eSIMILAR.eSIMILAR.Instance.FlagsToLongText((ushort)matchFlags));
        }
        // Folder rows get an empty size cell, a fixed type label and an image index from
        // CacheThumbnail. File rows get the size, the formatted extension and image index 3.
        if (entry.Category == 256)
        {
            item.SubItems.Add(string.Empty);
            item.SubItems.Add(StringTable.aij(272690094));
            item.ImageIndex = eSIMILAR.eSIMILAR.CacheThumbnail(false, false, viewMode == 1, eSIMILAR.eSIMILAR.GetTypeLabel(entry.Depth, entry.Category, false, true), entry.Flags);
        }
        else
        {
            item.SubItems.Add(entry.Size.ToString(StringTable.aij(272691902)));
            item.SubItems.Add(FormatHelper.FormatExtension(System.IO.Path.GetExtension(entry.FullPath)));
            item.ImageIndex = 3;
        }
        item.SubItems.Add(entry.Created.ToShortDateString() + StringTable.aij(272689259) + entry.Created.ToLongTimeString());
        // Entries with Depth 1 show a fixed string in the modified column instead of a date.
        item.SubItems.Add(entry.Depth != 1 ? entry.Modified.ToShortDateString() + StringTable.aij(272689259) + entry.Modified.ToLongTimeString() : StringTable.aij(272672829));
        item.SubItems.Add(FormatHelper.FormatAttributes(entry.Attributes));
        item.SubItems.Add(entry.FullPath);
        // Group rows point their ListEntry at themselves, and member rows point at the group's
        // row. Later code tells group rows apart by Source == Target.
        item.Tag = new ListEntry(entry, group, (entry == group) ? item : groupItem, index);
        // The native check shows IsEncrypted only when entry.Flags has none of bits 1, 2, 16 and
        // 32 (mask 51). Entries with any of those bits are always shown unchecked.
        item.Checked = (entry.Flags & 51) == 0 ? entry.IsEncrypted : false;
        // Text color is chosen in priority order: any of the 51 bits in flags gives the muted
        // color, entry bit 8 the success color, flags bit 4 the ok color, and otherwise the
        // caption color for group rows or the link color for members. The back color separates
        // group rows from member rows.
        if ((flags & 51) != 0)
        {
            item.ForeColor = eSIMILAR.eSIMILAR.Options.MutedTextColor;
        }
        else if ((entry.Flags & 8) != 0)
        {
            item.ForeColor = eSIMILAR.eSIMILAR.Options.SuccessTextColor;
        }
        else if ((flags & 4) != 0)
        {
            item.ForeColor = eSIMILAR.eSIMILAR.Options.OkTextColor;
        }
        else
        {
            item.ForeColor = (entry == group) ? eSIMILAR.eSIMILAR.Options.CaptionTextColor : eSIMILAR.eSIMILAR.Options.LinkTextColor;
        }
        item.BackColor = ((entry == group) ? eSIMILAR.eSIMILAR.Options.AlternateBackColor : eSIMILAR.eSIMILAR.Options.FooterBackColor);
        return item;
    }

    /// <summary>
    /// Works only when the entry's hit has Score 1. Depth 0 reads tags from the file on disk. Depth
    /// 1 extracts the zip entry into memory and rewinds the stream to 0 before reading, since
    /// extraction leaves the position at the end. Title, Info and Extra are written into the hit by
    /// reference; the other four tags are read into locals and dropped.
    /// </summary>
    public bool LoadTags(FileEntry3 entry)
    {
        Id3Reader reader = new Id3Reader();
        string tag4 = null;
        string tag5 = null;
        string tag6 = null;
        string tag7 = null;
        // Returns false without reading anything when Score is not 1, when the handle is null or
        // is a directory, or when Depth is neither 0 nor 1. Any exception while reading also
        // returns false.
        if (((SearchHit)entry.Cookie).Score == 1)
        {
            try
            {
                switch (entry.Depth)
                {
                    case 0:
                        using (FileStream stream = new FileStream(entry.FullPath, FileMode.Open, FileAccess.Read))
                        {
                            reader.ReadTags(stream, ref ((SearchHit)entry.Cookie).Title, ref ((SearchHit)entry.Cookie).Info, ref ((SearchHit)entry.Cookie).Extra, ref tag4, ref tag5, ref tag6, ref tag7);
                            return true;
                        }
                    case 1:
                        if (entry.Handle != null)
                        {
                            using (MemoryStream buffer = new MemoryStream())
                            {
                                if (!((Ionic.Zip.ZipEntry)entry.Handle).IsDirectory)
                                {
                                    try
                                    {
                                        ((Ionic.Zip.ZipEntry)entry.Handle).Extract(buffer);
                                        buffer.Position = 0L;
                                        reader.ReadTags(buffer, ref ((SearchHit)entry.Cookie).Title, ref ((SearchHit)entry.Cookie).Info, ref ((SearchHit)entry.Cookie).Extra, ref tag4, ref tag5, ref tag6, ref tag7);
                                        return true;
                                    }
                                    catch
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch
            {
                return false;
            }
        }
        return false;
    }

    public object GetPanelForKind(int kind)
    {
        switch (kind)
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:
                break;
        }
        return null;
    }

    /// <summary>
    /// Clears IsEncrypted on every listed entry but leaves the native check boxes alone. Callers
    /// follow it with SyncChecksToList to bring the list up to date.
    /// </summary>
    public void ClearAllChecks()
    {
        foreach (object item in this.FileList.Items)
        {
            ((ListEntry)((ListViewItem)item).Tag).Source.IsEncrypted = false;
        }
    }

    /// <summary>
    /// Makes each row selected exactly when its entry is checked. IgnoreSelectionChange stops
    /// FileList_ItemSelectionChanged from loading a preview for each row, and BeginUpdate/EndUpdate
    /// repaint once at the end.
    /// </summary>
    public void SyncSelectionFromChecks()
    {
        this.IgnoreSelectionChange = true;
        this.FileList.BeginUpdate();
        foreach (ListViewItem item in this.FileList.Items)
        {
            item.Selected = ((ListEntry)item.Tag).Source.IsEncrypted;
        }
        this.FileList.EndUpdate();
        this.IgnoreSelectionChange = false;
    }

    /// <summary>
    /// Forces a rebuild of SelectedFolder with path as the selection key and returns true in every
    /// case, whatever PopulateFolder reports.
    /// </summary>
    public bool SearchPath(string path)
    {
        this.PopulateFolder(true, false, this.SelectedFolder, true, path);
        return true;
    }

    /// <summary>
    /// Builds the group row for entry, or returns null. The entry's matches go into the matches
    /// list, which CreateChildItems later uses to limit the member rows. The row's similarity cell
    /// shows the match count, since it is passed as score with scoreKind 1.
    /// </summary>
    public ListViewItem CreateMatchingItem(FileEntry3 entry, int toggles, int extraMask, bool tagged, bool flat, ref int counter, int index, List<FileEntry3> matches)
    {
        bool linked = false;
        bool include = false;
        int found = 0;
        // Both skip masks start as bits 1, 2, 16 and 32 plus extraMask. PopulateFolder passes 12,
        // so entries with any of the low six bits (63) are skipped.
        int skipMask = 51 | extraMask;
        int skipMask2 = 51 | extraMask;
        int baseScore = this.GetBaseScore();
        int scoreFloor = this.GetScoreFloor();
        int sortFlags = this.GetSortFlags();
        int filterFlags = this.GetFilterFlags();
        bool recursive = this.IsRecursive();
        bool showAll = false;
        bool showSkipped = false;
        // Toggle bit 2 comes from SubfolderButton. It removes the sort flags, opens the level
        // range to 0..10000, and keeps the entry even when nothing matches.
        if ((toggles & 2) != 0)
        {
            sortFlags = 0;
            baseScore = 10000;
            scoreFloor = 0;
            showAll = true;
        }
        // Toggle bit 4 comes from SkipButton. It turns both skip masks off and keeps entries that
        // would otherwise be skipped.
        if ((toggles & 4) != 0)
        {
            skipMask = 0;
            skipMask2 = 0;
            showSkipped = true;
        }
        // When the active button has sort bit 131072 set, entries whose combined flags include
        // 16384 are left out completely.
        if ((sortFlags & 131072) != 0 && (entry.CombineFlags(16384) & 16384) != 0)
        {
            return null;
        }
        if ((entry.Flags & skipMask) == 0)
        {
            // The active category must overlap the entry's category bits; for example picture mode
            // (2) ignores an entry whose category is 1. Folder mode (256) needs the folder
            // category bit. The kind 3 branch never collects matches.
            int kind = this.GetBackgroundKind();
            switch (kind)
            {
                case 1:
                case 2:
                case 4:
                    if ((entry.Category & kind) != 0)
                    {
                        if ((entry.Flags & skipMask2) == 0)
                        {
                            found = entry.CollectMatches(kind, skipMask, skipMask2, sortFlags, baseScore, scoreFloor, filterFlags, recursive, tagged, false, null, matches);
                            include = showAll;
                        }
                        else
                        {
                            include = showSkipped;
                        }
                    }
                    break;
                case 3:
                    break;
                default:
                    if (kind == 256 && (entry.Category & 256) != 0 && (entry.Flags & skipMask2) == 0)
                    {
                        found = entry.CollectMatches(256, skipMask, skipMask2, sortFlags, baseScore, scoreFloor, filterFlags, recursive, tagged, false, null, matches);
                        include = showAll | showSkipped;
                    }
                    break;
            }
            // A row is made when CollectMatches found at least one match, or when show-all or
            // show-skipped forced the entry in; in the forced case the count may be 0.
            if (found != 0 | include)
            {
                return this.CreateListRow(entry, true, eSIMILAR.eSIMILAR.ViewMode, linked, flat, 1, 0, found, entry.Flags, ref counter, entry, null, index);
            }
        }
        return null;
    }

    /// <summary>
    /// Decides whether child appears under parent and, if it does, builds its row. The link's Level
    /// goes into score, or 10000 for plain-file mode; when no row is made, score is set to 0.
    /// expected says whether the link and the child must both be outside skipMask2 (true) or both
    /// inside it.
    /// </summary>
    public ListViewItem CreateChildItem(FileEntry3 parent, FileEntry3 child, int skipMask, int skipMask2, int sortFlags, int baseScore, int scoreFloor, bool recursive, bool expected, ref int score, ListViewItem parentItem, int index, int filterFlags)
    {
        // The same 16384 exclusion as CreateMatchingItem. Then, when sort bit 524288 is set, only
        // children carrying flag 1048576 are kept.
        if ((sortFlags & 131072) != 0 && (child.CombineFlags(16384) & 16384) != 0)
        {
            score = 0;
            return null;
        }
        if ((sortFlags & 524288) != 0 && (child.Flags & 1048576) == 0)
        {
            score = 0;
            return null;
        }
        // Plain-file mode, for children that are not folders, ignores levels. The child passes
        // when it is not skipped, when recursive mode finds it in a different directory from the
        // parent, when its link's state bits include every filter bit, and when both skip tests
        // equal expected.
        if (this.GetBackgroundKind() == 1 && (child.Category & 256) == 0)
        {
            if ((child.Flags & skipMask) == 0
                && (!recursive || string.Compare(System.IO.Path.GetDirectoryName(parent.FullPath), System.IO.Path.GetDirectoryName(child.FullPath), true) != 0)
                && ((parent.Index.Entries[child].StateBits ^ filterFlags) & filterFlags) == 0
                && ((parent.Index.Entries[child].Flags & skipMask2) == 0) == expected
                && ((child.Flags & skipMask2) == 0) == expected)
            {
                score = 10000;
                return this.CreateListRow(child, true, eSIMILAR.eSIMILAR.ViewMode, parent.Index.Entries[child].IsSet, false, 0, parent.Index.Entries[child].StateBits, 0, child.Flags, ref score, parent, parentItem, index);
            }
        }
        else
        {
            // A floor of 0 is raised to 1, so links with level 0 are never listed, even when
            // show-all set the floor to 0.
            if (scoreFloor == 0)
            {
                scoreFloor = 1;
            }
            if ((child.Flags & skipMask) == 0
                && (!recursive || string.Compare(System.IO.Path.GetDirectoryName(parent.FullPath), System.IO.Path.GetDirectoryName(child.FullPath), true) != 0)
                && parent.Index.Entries[child].Level >= scoreFloor && parent.Index.Entries[child].Level <= baseScore
                && (parent.Index.Entries[child].Level != 10000 || (parent.Index.Entries[child].StateBits & 3776) != 0)
                && ((parent.Index.Entries[child].StateBits ^ filterFlags) & filterFlags) == 0
                && ((parent.Index.Entries[child].Flags & skipMask2) == 0) == expected
                && ((child.Flags & skipMask2) == 0) == expected)
            {
                // The row uses scoreKind 2, so a level of 9650 shows as 96 and 50 in the
                // similarity cell.
                score = parent.Index.Entries[child].Level;
                return this.CreateListRow(child, true, eSIMILAR.eSIMILAR.ViewMode, parent.Index.Entries[child].IsSet, false, 2, parent.Index.Entries[child].StateBits, parent.Index.Entries[child].Level, child.Flags, ref score, parent, parentItem, index);
            }
        }
        score = 0;
        return null;
    }

    /// <summary>
    /// Writes the highlighted buttons into FolderTree.cxo (file 1, music 4, picture 2) and the
    /// recursive and subfolder toggles into FolderTree.cxp (1 and 2), and sets FolderTree.cxq to 0.
    /// Returns true if any of the three changed.
    /// </summary>
    public bool UpdateBackgroundFlags()
    {
        int buttons = 0;
        if (this.FileButton.BackgroundImage != null)
        {
            buttons |= 1;
        }
        if (this.MusicButton.BackgroundImage != null)
        {
            buttons |= 4;
        }
        if (this.PictureButton.BackgroundImage != null)
        {
            buttons |= 2;
        }
        int toggles = 0;
        if (this.RecursiveButton.Checked)
        {
            toggles |= 1;
        }
        if (this.SubfolderButton.Checked)
        {
            toggles |= 2;
        }
        int extra = 0;
        bool changed = false;
        if (eSIMILAR.eSIMILAR.FolderTree.cxo != buttons)
        {
            changed = true;
            eSIMILAR.eSIMILAR.FolderTree.cxo = buttons;
        }
        if (eSIMILAR.eSIMILAR.FolderTree.cxp != toggles)
        {
            changed = true;
            eSIMILAR.eSIMILAR.FolderTree.cxp = toggles;
        }
        if (eSIMILAR.eSIMILAR.FolderTree.cxq != extra)
        {
            changed = true;
            eSIMILAR.eSIMILAR.FolderTree.cxq = extra;
        }
        return changed;
    }

    /// <summary>
    /// Restores button highlights and toggle states from FolderTree.cxo and cxp. Since a button's
    /// BackgroundImage is what marks it active everywhere else, this also changes which category
    /// GetBackgroundKind reports.
    /// </summary>
    public void ApplyBackgroundImages()
    {
        int buttons = eSIMILAR.eSIMILAR.FolderTree.cxo;
        this.FolderButton.BackgroundImage = ((buttons & 256) != 0) ? ImageResources.Picture96() : null;
        this.FileButton.BackgroundImage = ((buttons & 1) != 0) ? ImageResources.Picture96() : null;
        this.MusicButton.BackgroundImage = ((buttons & 4) != 0) ? ImageResources.Picture96() : null;
        this.PictureButton.BackgroundImage = ((buttons & 2) != 0) ? ImageResources.Picture96() : null;
        int toggles = eSIMILAR.eSIMILAR.FolderTree.cxp;
        this.RecursiveButton.Checked = ((toggles & 1) != 0);
        this.SubfolderButton.Checked = ((toggles & 2) != 0);
        this.ShowAllButton.Checked = ((toggles & 8) != 0);
    }

    /// <summary>
    /// Joins the nine cells of a row, each led by prefix. A different separator goes between the
    /// fourth and fifth cells. It needs at least nine sub-items, which every row from CreateListRow
    /// has.
    /// </summary>
    public string BuildRowText(ListViewItem item, string prefix)
    {
        return prefix + item.SubItems[0].Text + StringTable.aij(272685279) + prefix + item.SubItems[1].Text + StringTable.aij(272685279) + prefix + item.SubItems[2].Text + StringTable.aij(272685279) + prefix + item.SubItems[3].Text + StringTable.aij(272744177) + prefix + item.SubItems[4].Text + StringTable.aij(272685279) + prefix + item.SubItems[5].Text + StringTable.aij(272685279) + prefix + item.SubItems[6].Text + StringTable.aij(272685279) + prefix + item.SubItems[7].Text + StringTable.aij(272685279) + prefix + item.SubItems[8].Text;
    }

    /// <summary>
    /// Sets every native check from the entry's IsEncrypted. SuppressEvents stops
    /// FileList_ItemChecked from marking the tree modified or refreshing once for each row.
    /// </summary>
    public void SyncChecksToList()
    {
        this.SuppressEvents = true;
        this.FileList.BeginUpdate();
        foreach (ListViewItem item in this.FileList.Items)
        {
            item.Checked = ((ListEntry)item.Tag).Source.IsEncrypted;
        }
        this.FileList.EndUpdate();
        this.SuppressEvents = false;
    }

    /// <summary>
    /// Appends entry and, once the count passes the limit at CacheSizeSteps[DefaultSortIndex],
    /// drops the oldest entry's Image and Thumbnail references. The next paint of that row then
    /// loads them again. For example, with a limit of 50 the 51st add evicts the first; the return
    /// value tells whether an eviction happened.
    /// </summary>
    public bool CacheItem(ListEntry entry)
    {
        this.ItemCache.Add(entry);
        if (this.ItemCache.Count > eSIMILAR.eSIMILAR.Options.CacheSizeSteps[eSIMILAR.eSIMILAR.Options.DefaultSortIndex])
        {
            this.ItemCache[0].Image = (this.ItemCache[0].Thumbnail = null);
            this.ItemCache.RemoveAt(0);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Paints a whole row only in ViewMode 2. The group's picture sits at the left, and the
    /// member's picture sits one column width further right, or at the left when the row is a group
    /// row. Nine label lines and nine value lines follow. Every exception is swallowed so one bad
    /// entry cannot break the paint.
    /// </summary>
    public void DrawItemPanel(object sender, DrawListViewItemEventArgs e, List<ListViewItem> selection, ListViewItem pressedItem)
    {
        FileEntry3 entry = ((ListEntry)e.Item.Tag).Source;
        FileEntry3 group = ((ListEntry)e.Item.Tag).Target;
        ListView list = (ListView)sender;
        this.GetToggleFlags();
        this.GetBackgroundFlag();
        int kind = this.GetBackgroundKind();
        // In other view modes nothing is drawn here, and FileList_DrawSubItem paints cell by cell
        // instead.
        if (eSIMILAR.eSIMILAR.ViewMode == 2)
        {
            try
            {
                if (!list.Enabled)
                {
                    return;
                }
                Color back = e.Item.BackColor;
                Color fore = e.Item.ForeColor;
                int textLeft = 0;
                int markTop = 0;
                IconSet icons;
                // A selected row, or one held in DragSelection, swaps its text color in as the
                // background while the list has focus, and uses the Control color without focus.
                // The pressed row stays unhighlighted.
                if ((e.Item.Selected || selection.Contains(e.Item)) && e.Item != pressedItem)
                {
                    if (list.Focused)
                    {
                        back = e.Item.ForeColor;
                    }
                    else
                    {
                        back = SystemColors.Control;
                    }
                }
                using (SolidBrush brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
                icons = eSIMILAR.eSIMILAR.LargeIcons;
                markTop = 8;
                Image image = null;
                Image groupImage = null;
                // Category bits 1 to 8 mean a file. Whether it exists is checked on disk for Depth
                // 0 and by a non-null archive handle for Depth 1, and a missing file gets the
                // LabelText13 icon.
                if ((entry.Category & 15) != 0)
                {
                    bool exists = false;
                    bool groupExists = false;
                    switch (entry.Depth)
                    {
                        case 0:
                            exists = File.Exists(entry.FullPath);
                            break;
                        case 1:
                            exists = (entry.Handle != null);
                            break;
                    }
                    if (exists)
                    {
                        if ((entry.Category & 2) != 0 && eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchPictures)
                        {
                            // A cached picture is dropped when its width differs from the first
                            // column's width minus 20, capped at 236. For example, widths of 200
                            // and 300 expect 180 and 236.
                            if (((ListEntry)e.Item.Tag).Image != null && ((ListEntry)e.Item.Tag).Image.Width != (list.Columns[0].Width < 256 ? list.Columns[0].Width - 20 : 236))
                            {
                                ((ListEntry)e.Item.Tag).Image = null;
                            }
                            // A new thumbnail is built at the image list's width minus 20 on each
                            // side, through the reader registered for the file's lowercased
                            // extension. Extensions with no registered reader fall back to the
                            // shell icon.
                            int thumbWidth = list.SmallImageList.ImageSize.Width;
                            if ((image = ((ListEntry)e.Item.Tag).Image) == null)
                            {
                                string message = string.Empty;
                                FormatHelper.CacheEntry cacheEntry;
                                if ((cacheEntry = eSIMILAR.eSIMILAR.Options.FindEntryByName(System.IO.Path.GetExtension(entry.FullPath).ToLower())) != null)
                                {
                                    try
                                    {
                                        Image source;
                                        if ((source = FormatHelper.ReadPicture(eSIMILAR.eSIMILAR.PluginHost, cacheEntry, entry.FullPath, (Ionic.Zip.ZipEntry)entry.Handle, ref message)) != null)
                                        {
                                            image = FormatHelper.Thumbnail(source, thumbWidth - 20, thumbWidth - 20, eSIMILAR.eSIMILAR.Options.BorderColor);
                                            // With DefaultSortIndex 0 the thumbnail is not kept
                                            // and is rebuilt on every paint. Otherwise it is
                                            // stored on the ListEntry and CacheItem enforces the
                                            // cache limit.
                                            if (eSIMILAR.eSIMILAR.Options.DefaultSortIndex != 0)
                                            {
                                                ((ListEntry)e.Item.Tag).Image = image;
                                                this.CacheItem((ListEntry)e.Item.Tag);
                                            }
                                            source.Dispose();
                                        }
                                        else
                                        {
                                            ((ListEntry)e.Item.Tag).Image = null;
                                            image = null;
                                        }
                                    }
                                    catch
                                    {
                                        ((ListEntry)e.Item.Tag).Image = null;
                                        image = null;
                                    }
                                }
                            }
                        }
                        // When no thumbnail could be made, the icon for the file's path is used
                        // instead.
                        if (image == null)
                        {
                            image = icons.ImageAt(icons.GetImageIndex(entry.FullPath));
                        }
                    }
                    else
                    {
                        image = icons.ImageForKey(eSIMILAR.eSIMILAR.LabelText13);
                    }
                    // The group's picture is loaded the same way but stored in
                    // ListEntry.Thumbnail, so one row can cache both pictures side by side.
                    if (entry != group)
                    {
                        switch (group.Depth)
                        {
                            case 0:
                                groupExists = File.Exists(group.FullPath);
                                break;
                            case 1:
                                groupExists = (group.Handle != null);
                                break;
                        }
                        if (groupExists)
                        {
                            if ((group.Category & 2) != 0 && eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchPictures)
                            {
                                if (((ListEntry)e.Item.Tag).Thumbnail != null && ((ListEntry)e.Item.Tag).Thumbnail.Width != (list.Columns[0].Width < 256 ? list.Columns[0].Width - 20 : 236))
                                {
                                    ((ListEntry)e.Item.Tag).Thumbnail = null;
                                }
                                int thumbWidth = list.SmallImageList.ImageSize.Width;
                                if ((groupImage = ((ListEntry)e.Item.Tag).Thumbnail) == null)
                                {
                                    string message = string.Empty;
                                    FormatHelper.CacheEntry cacheEntry;
                                    if ((cacheEntry = eSIMILAR.eSIMILAR.Options.FindEntryByName(System.IO.Path.GetExtension(group.FullPath).ToLower())) != null)
                                    {
                                        try
                                        {
                                            Image source;
                                            if ((source = FormatHelper.ReadPicture(eSIMILAR.eSIMILAR.PluginHost, cacheEntry, group.FullPath, (Ionic.Zip.ZipEntry)group.Handle, ref message)) != null)
                                            {
                                                groupImage = FormatHelper.Thumbnail(source, thumbWidth - 20, thumbWidth - 20, eSIMILAR.eSIMILAR.Options.BorderColor);
                                                if (eSIMILAR.eSIMILAR.Options.DefaultSortIndex != 0)
                                                {
                                                    ((ListEntry)e.Item.Tag).Thumbnail = groupImage;
                                                }
                                                source.Dispose();
                                            }
                                            else
                                            {
                                                ((ListEntry)e.Item.Tag).Thumbnail = null;
                                                groupImage = null;
                                            }
                                        }
                                        catch
                                        {
                                            ((ListEntry)e.Item.Tag).Thumbnail = null;
                                            groupImage = null;
                                        }
                                    }
                                }
                            }
                            if (groupImage == null)
                            {
                                groupImage = icons.ImageAt(icons.GetImageIndex(group.FullPath));
                            }
                        }
                        else
                        {
                            groupImage = icons.ImageForKey(eSIMILAR.eSIMILAR.LabelText13);
                        }
                    }
                }
                else if ((entry.Category & 256) != 0)
                {
                    // Folders draw a type icon with corner marks from their own flags, and any
                    // other category draws the icon keyed by its full path.
                    string label = eSIMILAR.eSIMILAR.GetTypeLabel(entry.Depth, entry.Category, true, true);
                    image = eSIMILAR.eSIMILAR.DrawCornerMarks(icons.ImageForKey(label), entry.Flags);
                    if (entry != group)
                    {
                        label = eSIMILAR.eSIMILAR.GetTypeLabel(group.Depth, group.Category, true, true);
                        groupImage = eSIMILAR.eSIMILAR.DrawCornerMarks(icons.ImageForKey(label), group.Flags);
                    }
                }
                else
                {
                    image = icons.ImageForKey(entry.FullPath);
                    if (entry != group)
                    {
                        groupImage = icons.ImageForKey(group.FullPath);
                    }
                }
                int secondOffset = 0;
                float red = -0.2f;
                float green = -0.2f;
                float blue = 0f;
                // The last matrix row adds -0.2 to red and green and 0 to blue. A checked entry's
                // picture is therefore drawn with a blue cast, while unchecked entries are drawn
                // as they are.
                ColorMatrix matrix = new ColorMatrix(new float[][] {
                            new float[] {
                                    1f,
                                    0f,
                                    0f,
                                    0f,
                                    0f},
                            new float[] {
                                    0f,
                                    1f,
                                    0f,
                                    0f,
                                    0f},
                            new float[] {
                                    0f,
                                    0f,
                                    1f,
                                    0f,
                                    0f},
                            new float[] {
                                    0f,
                                    0f,
                                    0f,
                                    1f,
                                    0f},
                            new float[] {
                                    red,
                                    green,
                                    blue,
                                    0f,
                                    1f}});
                ImageAttributes attributes = new ImageAttributes();
                attributes.SetColorMatrix(matrix);
                if (image != null)
                {
                    // Text starts 32 pixels past the picture. Once a group picture is present it
                    // moves past the second picture as well.
                    textLeft = image.Width + 32;
                    // The corner marks use the combined flags without bit 1048576, since that bit
                    // gets its own overlay drawn further down.
                    Image marked = eSIMILAR.eSIMILAR.DrawCornerMarks((Image)image.Clone(), entry.CombineFlags(16384) & -1048577);
                    int size = image.Width;
                    int inset = 0;
                    int groupInset = 0;
                    if (groupImage != null)
                    {
                        int groupSize = groupImage.Width;
                        // In picture mode with CacheEnabled, and when neither entry has flag bit
                        // 2, the narrower original is shrunk in proportion and centered. For
                        // example, widths 800 and 1600 with a 128-pixel picture draw the first at
                        // 64 pixels with an inset of 32.
                        if ((entry.Flags & 2) == 0 && (group.Flags & 2) == 0 && kind == 2 && eSIMILAR.eSIMILAR.Options.CacheEnabled)
                        {
                            int width = ((EntryPayload)entry.Cookie).Width;
                            int groupWidth = ((EntryPayload)group.Cookie).Width;
                            if (width < groupWidth)
                            {
                                size = (int)(image.Width * ((float)width / (float)groupWidth));
                                inset = (image.Width - size) / 2;
                                groupSize = groupImage.Width;
                            }
                            else
                            {
                                groupSize = (int)(image.Width * ((float)groupWidth / (float)width));
                                groupInset = (groupImage.Width - groupSize) / 2;
                                size = image.Width;
                            }
                        }
                        // The member's picture moves right by the first column's width plus 24,
                        // leaving room for the group picture drawn at the left.
                        secondOffset = list.Columns[0].Width + 24;
                        textLeft = secondOffset + image.Width + 32;
                        Image groupMarked = eSIMILAR.eSIMILAR.DrawCornerMarks((Image)groupImage.Clone(), group.CombineFlags(16384) & -1048577);
                        if (group.IsEncrypted)
                        {
                            e.Graphics.DrawImage(groupMarked, new Rectangle(e.Bounds.X + 20 + groupInset, e.Bounds.Y + 10 + groupInset, groupSize, groupSize), 0, 0, groupImage.Width, groupImage.Height, GraphicsUnit.Pixel, attributes);
                        }
                        else
                        {
                            e.Graphics.DrawImage(groupMarked, new Rectangle(e.Bounds.X + 20 + groupInset, e.Bounds.Y + 10 + groupInset, groupSize, groupSize), 0, 0, groupImage.Width, groupImage.Height, GraphicsUnit.Pixel);
                        }
                    }
                    if (entry.IsEncrypted)
                    {
                        e.Graphics.DrawImage(marked, new Rectangle(e.Bounds.X + secondOffset + 20 + inset, e.Bounds.Y + 10 + inset, size, size), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                    }
                    else
                    {
                        e.Graphics.DrawImage(marked, new Rectangle(e.Bounds.X + secondOffset + 20 + inset, e.Bounds.Y + 10 + inset, size, size), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                    }
                }
                Image checkImage;
                // The check glyph shows as disabled when the combined flags hit Options.FlagsMask
                // or any of the 51 bits. This is the same rule FileList_MouseDown uses to decide
                // whether a click may toggle the entry.
                if ((entry.CombineFlags(16384) & (eSIMILAR.eSIMILAR.Options.FlagsMask | 51)) != 0)
                {
                    checkImage = ImageResources.Picture11();
                }
                else
                {
                    checkImage = entry.IsEncrypted ? ImageResources.Picture10() : ImageResources.Picture09();
                }
                e.Graphics.DrawImage(checkImage, e.Bounds.X + secondOffset + 2, e.Bounds.Y + markTop);
                Image linkImage = ImageResources.Picture63();
                // Entries with flag 1048576 get a second overlay at the top left of their picture,
                // and entries whose combined flags include 16384 get another at the bottom left;
                // both are drawn for the group and for the member.
                if ((entry.Flags & 1048576) != 0)
                {
                    e.Graphics.DrawImage(linkImage, e.Bounds.X + secondOffset + 20, e.Bounds.Y + 10);
                }
                if (entry != group && (group.Flags & 1048576) != 0)
                {
                    e.Graphics.DrawImage(linkImage, e.Bounds.X + 20, e.Bounds.Y + 10);
                }
                Image markImage = ImageResources.Picture65();
                if ((entry.CombineFlags(16384) & 16384) != 0)
                {
                    e.Graphics.DrawImage(markImage, e.Bounds.X + secondOffset + 20, e.Bounds.Y + e.Bounds.Height - 26);
                }
                if (entry != group && (group.CombineFlags(16384) & 16384) != 0)
                {
                    e.Graphics.DrawImage(markImage, e.Bounds.X + 20, e.Bounds.Y + e.Bounds.Height - 26);
                }
                Image folderImage = ImageResources.Picture111();
                Image fileImage = ImageResources.Picture111();
                // Entries with an odd Depth get an extra glyph at the bottom left. The folder and
                // file cases load the same picture.
                if ((entry.Depth & 1) != 0)
                {
                    if ((entry.Category & 256) != 0)
                    {
                        e.Graphics.DrawImage(folderImage, e.Bounds.X + secondOffset + 2, e.Bounds.Y + e.Bounds.Height - 26);
                    }
                    else
                    {
                        e.Graphics.DrawImage(fileImage, e.Bounds.X + secondOffset + 2, e.Bounds.Y + e.Bounds.Height - 26);
                    }
                }
                if (entry != group && (group.Depth & 1) != 0)
                {
                    if ((group.Category & 256) != 0)
                    {
                        e.Graphics.DrawImage(folderImage, e.Bounds.X + 2, e.Bounds.Y + e.Bounds.Height - 26);
                    }
                    else
                    {
                        e.Graphics.DrawImage(fileImage, e.Bounds.X + 2, e.Bounds.Y + e.Bounds.Height - 26);
                    }
                }
                TextFormatFlags textFormatFlags = TextFormatFlags.Default;
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                // Selected text takes the row's back color only while the list has focus, which
                // matches the background swap above.
                if ((e.Item.Selected || selection.Contains(e.Item)) && e.Item != pressedItem && list.Focused)
                {
                    fore = e.Item.BackColor;
                }
                int line = 0;
                int x = e.Bounds.X + textLeft;
                int top = e.Bounds.Y + 8;
                // Uses 9 point when FontQuaternary is the same object as FontTertiary and 8 point
                // otherwise, in the list font's family.
                Font font = new Font(this.FileList.Font.FontFamily, eSIMILAR.eSIMILAR.FontQuaternary == eSIMILAR.eSIMILAR.FontTertiary ? 9f : 8f, FontStyle.Regular);
                TextRenderer.DrawText(e.Graphics, (entry == group) ? StringTable.aij(272743953) : StringTable.aij(272744166), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272731533), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743936), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272639233), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272682647), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272639282), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743951), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272639276), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272682344), font, new Point(x, top + line * 12), fore, textFormatFlags);
                // The values are drawn 50 pixels right of the labels, from sub-items 0 to 8 in
                // order, with one string replaced in each. The fourth value gets a suffix.
                line = 0;
                x += 50;
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743998) + e.Item.SubItems[line].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508)), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743998) + e.Item.SubItems[line].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508)), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743998) + e.Item.SubItems[line].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508)), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743998) + e.Item.SubItems[line].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508)) + StringTable.aij(272691879), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743998) + e.Item.SubItems[line].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508)), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743998) + e.Item.SubItems[line].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508)), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743998) + e.Item.SubItems[line].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508)), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743998) + e.Item.SubItems[line].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508)), font, new Point(x, top + line++ * 12), fore, textFormatFlags);
                TextRenderer.DrawText(e.Graphics, StringTable.aij(272743998) + e.Item.SubItems[line].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508)), font, new Point(x, top + line * 12), fore, textFormatFlags);
                // XOR with 0xFFFFFF inverts the background color for the top rule, which is solid
                // on group rows and dotted on member rows, so groups stand out.
                back = Color.FromArgb(back.ToArgb() ^ 16777215);
                using (Pen pen = new Pen(back))
                {
                    pen.DashStyle = (((ListEntry)e.Item.Tag).Source == ((ListEntry)e.Item.Tag).Target) ? DashStyle.Solid : DashStyle.Dot;
                    e.Graphics.DrawLine(pen, e.Bounds.X, e.Bounds.Y, e.Bounds.X + e.Bounds.Width, e.Bounds.Y);
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Paints one cell in view modes other than 2 and 3. Column 0 gets the check glyph, the icon or
    /// thumbnail and any overlays, and every column gets its text aligned by the column's sort kind
    /// and a top rule. Exceptions are swallowed as in DrawItemPanel.
    /// </summary>
    public void DrawSubItemCell(object sender, DrawListViewSubItemEventArgs e, List<ListViewItem> selection, ListViewItem pressedItem)
    {
        ListView list = (ListView)sender;
        FileEntry3 entry = ((ListEntry)e.Item.Tag).Source;
        this.GetToggleFlags();
        Image image = null;
        bool large = eSIMILAR.eSIMILAR.ViewMode == 1;
        if (eSIMILAR.eSIMILAR.ViewMode != 2 && eSIMILAR.eSIMILAR.ViewMode != 3)
        {
            try
            {
                if (!list.Enabled)
                {
                    return;
                }
                Color back = e.Item.BackColor;
                Color fore = e.Item.ForeColor;
                Rectangle textBounds = e.Bounds;
                int textLeft = 0;
                int markTop = 0;
                // Highlights the cell the same way as DrawItemPanel: selected or drag-selected
                // rows are highlighted, except the pressed row.
                if ((e.Item.Selected || selection.Contains(e.Item)) && e.Item != pressedItem)
                {
                    if (list.Focused)
                    {
                        back = e.Item.ForeColor;
                    }
                    else
                    {
                        back = SystemColors.Control;
                    }
                }
                using (SolidBrush brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
                if (e.ColumnIndex == 0)
                {
                    IconSet icons;
                    // ViewMode 1 uses the large icon set, text starting at 56 and the check glyph
                    // 8 pixels down. Other modes use small icons, 36 and 2.
                    if (large)
                    {
                        icons = eSIMILAR.eSIMILAR.LargeIcons;
                        textLeft = 56;
                        markTop = 8;
                    }
                    else
                    {
                        icons = eSIMILAR.eSIMILAR.SmallIcons;
                        textLeft = 36;
                        markTop = 2;
                    }
                    if ((entry.Category & 15) != 0)
                    {
                        bool exists = false;
                        switch (entry.Depth)
                        {
                            case 0:
                                exists = File.Exists(entry.FullPath);
                                break;
                            case 1:
                                exists = (entry.Handle != null);
                                break;
                        }
                        if (exists)
                        {
                            // Only large mode with picture search on shows real thumbnails, fixed
                            // at 32 pixels. A cached picture of any other width clears both cached
                            // pictures, since DrawItemPanel may have stored larger ones.
                            if (large && (entry.Category & 2) != 0 && eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchPictures)
                            {
                                if (((ListEntry)e.Item.Tag).Image != null && ((ListEntry)e.Item.Tag).Image.Width != 32)
                                {
                                    ((ListEntry)e.Item.Tag).Image = (((ListEntry)e.Item.Tag).Thumbnail = null);
                                }
                                if ((image = ((ListEntry)e.Item.Tag).Image) == null)
                                {
                                    string message = string.Empty;
                                    FormatHelper.CacheEntry cacheEntry;
                                    if ((cacheEntry = eSIMILAR.eSIMILAR.Options.FindEntryByName(System.IO.Path.GetExtension(entry.FullPath).ToLower())) != null)
                                    {
                                        try
                                        {
                                            Image source;
                                            if ((source = FormatHelper.ReadPicture(eSIMILAR.eSIMILAR.PluginHost, cacheEntry, entry.FullPath, (Ionic.Zip.ZipEntry)entry.Handle, ref message)) != null)
                                            {
                                                // The 32-pixel thumbnail, on a transparent border,
                                                // is kept on the ListEntry until a later width check
                                                // clears it.
                                                image = (((ListEntry)e.Item.Tag).Image = FormatHelper.Thumbnail(source, 32, 32, Color.FromArgb(0, 0, 0, 0)));
                                                source.Dispose();
                                            }
                                            else
                                            {
                                                ((ListEntry)e.Item.Tag).Image = null;
                                                image = null;
                                            }
                                        }
                                        catch
                                        {
                                            ((ListEntry)e.Item.Tag).Image = null;
                                            image = null;
                                        }
                                    }
                                }
                            }
                            if (image == null)
                            {
                                image = icons.ImageAt(icons.GetImageIndex(entry.FullPath));
                            }
                        }
                        else
                        {
                            image = icons.ImageForKey(eSIMILAR.eSIMILAR.LabelText13);
                        }
                    }
                    else if ((entry.Category & 256) != 0)
                    {
                        string label = eSIMILAR.eSIMILAR.GetTypeLabel(entry.Depth, entry.Category, true, true);
                        // Folder icons get their overlays from DrawOverlays here, where
                        // DrawItemPanel uses DrawCornerMarks.
                        image = eSIMILAR.eSIMILAR.DrawOverlays(icons.ImageForKey(label), false, false, large, entry.Flags);
                    }
                    else
                    {
                        image = icons.ImageAt(icons.GetImageIndex(entry.FullPath));
                    }
                    float red = -0.2f;
                    float green = -0.2f;
                    float blue = 0f;
                    ColorMatrix matrix = new ColorMatrix(new float[][] {
                                new float[] {
                                        1f,
                                        0f,
                                        0f,
                                        0f,
                                        0f},
                                new float[] {
                                        0f,
                                        1f,
                                        0f,
                                        0f,
                                        0f},
                                new float[] {
                                        0f,
                                        0f,
                                        1f,
                                        0f,
                                        0f},
                                new float[] {
                                        0f,
                                        0f,
                                        0f,
                                        1f,
                                        0f},
                                new float[] {
                                        red,
                                        green,
                                        blue,
                                        0f,
                                        1f}});
                    ImageAttributes attributes = new ImageAttributes();
                    attributes.SetColorMatrix(matrix);
                    if (image != null)
                    {
                        Image marked = eSIMILAR.eSIMILAR.DrawOverlays((Image)image.Clone(), false, false, large, entry.CombineFlags(16384));
                        // Checked entries go through the blue-cast matrix at the picture's own
                        // size; unchecked ones are drawn plainly at the same spot.
                        if (entry.IsEncrypted)
                        {
                            e.Graphics.DrawImage(marked, new Rectangle(e.Bounds.X + 20, e.Bounds.Y + 1, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                        }
                        else
                        {
                            e.Graphics.DrawImage(marked, e.Bounds.X + 20, e.Bounds.Y + 1);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawImage(icons.ImageAt(icons.GetImageIndex(entry.FullPath)), e.Bounds.X + 20, e.Bounds.Y + 1);
                    }
                    Image checkImage;
                    // The check glyph follows the same disabled, checked and unchecked rule as
                    // DrawItemPanel, drawn at the cell's left edge.
                    if ((entry.CombineFlags(16384) & (eSIMILAR.eSIMILAR.Options.FlagsMask | 51)) != 0)
                    {
                        checkImage = ImageResources.Picture11();
                    }
                    else
                    {
                        checkImage = entry.IsEncrypted ? ImageResources.Picture10() : ImageResources.Picture09();
                    }
                    e.Graphics.DrawImage(checkImage, e.Bounds.X + 2, e.Bounds.Y + markTop);
                    // Column 0's text starts after the check glyph and icon, and other columns use
                    // the whole cell.
                    textBounds = new Rectangle(e.Bounds.X + textLeft, e.Bounds.Y, e.Bounds.Width - textLeft, e.Bounds.Height);
                }
                StringFormat stringFormat = new StringFormat();
                TextFormatFlags textFormatFlags = TextFormatFlags.VerticalCenter;
                // Number columns align right, text and date columns align left, and the similarity
                // column is centered.
                switch (this.SortComparer.ColumnKinds[e.ColumnIndex])
                {
                    case ColumnSorter.ColumnKind.Number:
                        stringFormat.Alignment = StringAlignment.Far;
                        textFormatFlags |= TextFormatFlags.Right;
                        break;
                    case ColumnSorter.ColumnKind.Text:
                    case ColumnSorter.ColumnKind.Date:
                        stringFormat.Alignment = StringAlignment.Near;
                        textFormatFlags |= TextFormatFlags.Default;
                        break;
                    default:
                        stringFormat.Alignment = StringAlignment.Center;
                        textFormatFlags |= TextFormatFlags.HorizontalCenter;
                        break;
                }
                stringFormat.FormatFlags = StringFormatFlags.NoWrap;
                textFormatFlags |= TextFormatFlags.SingleLine;
                stringFormat.LineAlignment = StringAlignment.Center;
                // Unlike the background, selected text takes the back color even on the pressed
                // row, as long as the list has focus.
                if (e.Item.Selected || selection.Contains(e.Item))
                {
                    if (list.Focused)
                    {
                        fore = e.Item.BackColor;
                    }
                }
                string text = e.Item.SubItems[e.ColumnIndex].Text.Replace(StringTable.aij(272678535), StringTable.aij(272675508));
                TextRenderer.DrawText(e.Graphics, text, this.FileList.Font, textBounds, fore, textFormatFlags);
                back = Color.FromArgb(back.ToArgb() ^ 16777215);
                using (Pen pen = new Pen(back))
                {
                    pen.DashStyle = (((ListEntry)e.Item.Tag).Source == ((ListEntry)e.Item.Tag).Target) ? DashStyle.Solid : DashStyle.Dot;
                    e.Graphics.DrawLine(pen, e.Bounds.X, e.Bounds.Y, e.Bounds.X + e.Bounds.Width, e.Bounds.Y);
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Rebuilds the list for folder and returns false only when folder is null or the user
    /// cancelled. The same folder is not rebuilt unless reload or force is set or a selection key
    /// is given. Rows are collected first and added in one AddRange, so an aborted run leaves the
    /// list empty instead of half filled.
    /// </summary>
    public bool PopulateFolder(bool reload, bool force, TreeNode folder, bool cancellable, string selectKey)
    {
        bool cancelled = false;
        this.CheckClickCount = 0;
        // Multiple selection is allowed only when the AutoStartCheck menu item is checked or the
        // tree keeps separate sets.
        this.FileList.MultiSelect = eSIMILAR.eSIMILAR.Options.AutoStartCheck.Checked | eSIMILAR.eSIMILAR.FolderTree.SeparateSets;
        this.SuppressEvents = true;
        eSIMILAR.eSIMILAR.GroupPanels[0].currentNode = null;
        // A reload first recounts matches for the active section and recolors the folder section,
        // before any rows are built.
        if (reload)
        {
            eSIMILAR.eSIMILAR.FolderTree.UpdateMatchCounts(100, 12, eSIMILAR.eSIMILAR.FolderTree.ActiveSection, (FileEntry3)null, (FileEntry3)null);
            eSIMILAR.eSIMILAR.FolderTree.ColorSection(101, eSIMILAR.eSIMILAR.FolderTree.FolderSection);
        }
        // A null folder empties the list and the match panes and returns false.
        if (folder == null)
        {
            this.ClearListing();
            eSIMILAR.eSIMILAR.FolderTree.ClearMatchPanes();
            this.SuppressEvents = false;
            return false;
        }
        if (reload | force || selectKey != string.Empty || this.SelectedFolder != folder)
        {
            this.SelectedFolder = folder;
            eSIMILAR.eSIMILAR.FolderTree.ClearMatchPanes();
            this.ClearListing();
            if ((FolderNode)folder.Tag != null)
            {
                // DoEvents lets pending paints finish before BeginUpdate freezes the list, and the
                // busy state disables the refresh button and the toolbar during the run.
                Application.DoEvents();
                this.FileList.BeginUpdate();
                eSIMILAR.eSIMILAR.Instance.SetBusy(true, cancellable);
                eSIMILAR.eSIMILAR.FolderTree.RefreshButton.Enabled = false;
                eSIMILAR.eSIMILAR.FileList2.MainToolStrip.Enabled = false;
                // The sorter is detached during the build and attached again with a single Sort at
                // the end.
                this.FileList.ListViewItemSorter = null;
                int counter = 0;
                int index = 0;
                int flat = this.ShowAllButton.Checked ? 1 : 0;
                int groups = 0;
                int members = 0;
                ListViewItem selected = null;
                TreeNode start = folder;
                // When not recursive, and folder is not the root, only that folder is listed.
                // CountEntries uses the same rule to size the progress bar.
                bool notRecursive = !this.IsRecursive() && folder.Parent != null;
                int toggles = this.GetToggleFlags();
                bool aborted = false;
                this.ItemCache.Clear();
                eSIMILAR.eSIMILAR.Instance.ProgressBar.ProgressBar.Maximum = eSIMILAR.eSIMILAR.FolderTree.CountEntries(folder, notRecursive);
                eSIMILAR.eSIMILAR.Instance.ProgressBar.ProgressBar.Value = (eSIMILAR.eSIMILAR.Instance.ProgressBar.ProgressBar.Minimum = 0);
                eSIMILAR.eSIMILAR.Instance.StatusBarLabel.Text = StringTable.aij(272743972) + (cancellable ? StringTable.aij(272744029) : string.Empty);
                eSIMILAR.eSIMILAR.Instance.StatusBar.Refresh();
                List<FileEntry3> shown = new List<FileEntry3>();
                List<ListViewItem> items = new List<ListViewItem>();
                TreeNode next;
                // Walks folder first, then each node NextFolderNode returns. start keeps the node
                // where the walk began, and the walk ends when NextFolderNode returns null.
                do
                {
                    foreach (FileEntry3 entry in ((FolderNode)folder.Tag).Entries)
                    {
                        ListViewItem item;
                        List<FileEntry3> matches = new List<FileEntry3>();
                        try
                        {
                            eSIMILAR.eSIMILAR.Instance.StepProgress();
                            // extraMask 12 adds bits 4 and 8 to the skip masks.
                            if ((item = this.CreateMatchingItem(entry, toggles, 12, true, this.ShowAllButton.Checked, ref counter, index, matches)) != null)
                            {
                                // In grouped mode an entry already listed as a member of an
                                // earlier group gets no group of its own, so each file appears in
                                // only one group.
                                if (flat == 0 && shown.Contains(((ListEntry)item.Tag).Source))
                                {
                                    continue;
                                }
                                // A group row matches the key built from the group marker and its
                                // path, and a member row matches the member marker and its path.
                                // These are the same forms SearchSelectedItem builds.
                                if (StringTable.aij(272683966) + entry.FullPath == selectKey)
                                {
                                    selected = item;
                                }
                                if (flat == 0)
                                {
                                    List<ListViewItem> children;
                                    // A group with no member rows is dropped unless
                                    // SubfolderButton is on.
                                    if ((children = this.CreateChildItems(entry, 12, item, index, matches)).Count == 0 && this.SubfolderButton.Checked == false)
                                    {
                                        continue;
                                    }
                                    items.Add(item);
                                    groups++;
                                    foreach (ListViewItem child in children)
                                    {
                                        shown.Add(((ListEntry)child.Tag).Source);
                                        if (StringTable.aij(272684098) + ((ListEntry)child.Tag).Source.FullPath == selectKey)
                                        {
                                            selected = child;
                                        }
                                        items.Add(child);
                                        members++;
                                    }
                                }
                                else
                                {
                                    items.Add(item);
                                    groups++;
                                }
                            }
                        }
                        catch
                        {
                            // An exception while building one entry stops the walk of the current
                            // folder node. The walk then goes on to the next node.
                            break;
                        }
                        // DoEvents below lets the user pick another tree node. If
                        // FolderTree.LastNode moves away from SelectedFolder, or a cancellable run
                        // sees the busy flag, the list is cleared and the walk stops.
                        if (eSIMILAR.eSIMILAR.FolderTree.LastNode != this.SelectedFolder || (cancellable && (cancelled = eSIMILAR.eSIMILAR.IsBusyFlag)))
                        {
                            this.ClearListing();
                            eSIMILAR.eSIMILAR.FolderTree.ClearMatchPanes();
                            selected = null;
                            aborted = true;
                            break;
                        }
                        Application.DoEvents();
                    }
                    Application.DoEvents();
                    if (aborted)
                    {
                        break;
                    }
                    next = eSIMILAR.eSIMILAR.FolderTree.NextFolderNode(start, true, notRecursive, folder);
                    folder = next;
                }
                while (next != null);
                // An aborted run adds no rows and puts a marker in the title. A full run shows the
                // group and member counts and the folder name, then adds all rows and sorts them
                // once.
                if (aborted)
                {
                    this.Text = this.GetTitleText() + StringTable.aij(272689259) + this.SelectedFolder.Text + StringTable.aij(272744040);
                }
                else
                {
                    this.Text = this.GetTitleText() + StringTable.aij(272744325) + groups.ToString() + StringTable.aij(272744376) + members.ToString() + StringTable.aij(272744367) + this.SelectedFolder.Text;
                    this.FileList.Items.AddRange(items.ToArray());
                    this.FileList.ListViewItemSorter = this.SortComparer;
                    this.FileList.Sort();
                }
                eSIMILAR.eSIMILAR.FileList2.MainToolStrip.Enabled = true;
                eSIMILAR.eSIMILAR.FolderTree.RefreshButton.Enabled = true;
                eSIMILAR.eSIMILAR.Instance.SetBusy(false, cancellable);
                eSIMILAR.eSIMILAR.Instance.ResetStatus();
                this.FileList.EndUpdate();
                // The row matching selectKey is selected and scrolled into view after EndUpdate.
                // With no such row, the list is only repainted.
                if (selected != null)
                {
                    selected.Selected = true;
                    selected.EnsureVisible();
                }
                else
                {
                    this.FileList.Update();
                }
                Application.DoEvents();
            }
        }
        this.SuppressEvents = false;
        return !cancelled;
    }

    /// <summary>
    /// Builds the member rows for entry from its index links. Only children in matches, the list
    /// CollectMatches filled, are kept. The order follows the index's key order until
    /// PopulateFolder sorts the list.
    /// </summary>
    public List<ListViewItem> CreateChildItems(FileEntry3 entry, int extraMask, ListViewItem parentItem, int index, List<FileEntry3> matches)
    {
        List<ListViewItem> items = new List<ListViewItem>();
        bool expected = true;
        int count = 0;
        int toggles = this.GetToggleFlags();
        int filterFlags = this.GetFilterFlags();
        int skipMask = 51 | extraMask;
        int skipMask2 = 51 | extraMask;
        int baseScore = this.GetBaseScore();
        int scoreFloor = this.GetScoreFloor();
        int sortFlags = this.GetSortFlags();
        bool skipExact = false;
        // An entry that carries flag 1048576 has sort bit 524288 cleared, so its children are not
        // required to carry that flag themselves.
        if ((entry.Flags & 1048576) != 0)
        {
            sortFlags &= -524289;
        }
        // The subfolder and skip toggles change the range and skip masks the same way as in
        // CreateMatchingItem.
        if ((toggles & 2) != 0)
        {
            sortFlags = 0;
            baseScore = 10000;
            scoreFloor = 0;
        }
        if ((toggles & 4) != 0)
        {
            skipMask = 0;
            skipMask2 = 0;
        }
        bool recursive = this.IsRecursive();
        // The parent directory is lowercased here, and the comparison below ignores case as well.
        string folder = System.IO.Path.GetDirectoryName(entry.FullPath.ToLower());
        // Sort bit 262144 hides children whose link level is exactly 10000.
        skipExact = ((sortFlags & 262144) != 0);
        if (entry.Index != null)
        {
            EntryIndex entryIndex = entry.Index;
            if (entryIndex.Entries.Count > 0)
            {
                foreach (FileEntry3 child in entryIndex.Entries.Keys)
                {
                    try
                    {
                        if (!matches.Contains(child))
                        {
                            continue;
                        }
                        // In recursive mode, children in the parent's own directory are skipped.
                        // CreateChildItem checks the same thing again.
                        if (recursive && string.Compare(folder, System.IO.Path.GetDirectoryName(child.FullPath), true) == 0)
                        {
                            continue;
                        }
                        int score = 0;
                        ListViewItem item = this.CreateChildItem(entry, child, skipMask, skipMask2, sortFlags, baseScore, scoreFloor, recursive, expected, ref score, parentItem, index, filterFlags);
                        if (skipExact && score == 10000)
                        {
                            continue;
                        }
                        if (item != null)
                        {
                            // Every child that gets a row has its browser tree node recolored.
                            // Folders reach their node through the FolderNode cookie, and files
                            // through Details.
                            if ((child.Category & 256) != 0)
                            {
                                ((FolderNode)child.Cookie).BrowserNode.ForeColor = eSIMILAR.eSIMILAR.FolderTree.GetFolderColor(101, (FolderNode)((FolderNode)child.Cookie).BrowserNode.Tag, true);
                            }
                            else
                            {
                                child.Details.BrowserNode.ForeColor = eSIMILAR.eSIMILAR.FolderTree.GetFolderColor(101, (FolderNode)child.Details.BrowserNode.Tag, true);
                            }
                            items.Add(item);
                            count++;
                        }
                    }
                    catch
                    {
                        // An exception on one child stops the loop, and the rows built so far are
                        // still returned.
                        break;
                    }
                }
            }
        }
        return items;
    }

    /// <summary>
    /// Returns the highlighted category checking file first, then picture, music and folder, and 0
    /// when none is highlighted. GetBackgroundKind checks folder first, so the two agree only when
    /// at most one button is highlighted, as SetActiveButton leaves it.
    /// </summary>
    public int GetBackgroundFlag()
    {
        if (this.FileButton.BackgroundImage != null)
        {
            return 1;
        }
        if (this.PictureButton.BackgroundImage != null)
        {
            return 2;
        }
        if (this.MusicButton.BackgroundImage != null)
        {
            return 4;
        }
        if (this.FolderButton.BackgroundImage != null)
        {
            return 256;
        }
        return 0;
    }

    /// <summary>
    /// Bit 1 is RecursiveButton, 2 SubfolderButton, 4 SkipButton and 8 ShowAllButton, read from the
    /// buttons each call.
    /// </summary>
    public int GetToggleFlags()
    {
        int flags = 0;
        if (this.RecursiveButton.Checked)
        {
            flags |= 1;
        }
        if (this.SubfolderButton.Checked)
        {
            flags |= 2;
        }
        if (this.SkipButton.Checked)
        {
            flags |= 4;
        }
        if (this.ShowAllButton.Checked)
        {
            flags |= 8;
        }
        return flags;
    }

    public bool IsRecursive()
    {
        return (this.GetToggleFlags() & 1) != 0;
    }

    /// <summary>
    /// Returns the int Tag of the highlighted button, checking folder, picture and music first and
    /// falling back to FileButton. The cast needs ApplySettings to have replaced the designer's
    /// string tags.
    /// </summary>
    public int GetActiveTag()
    {
        if (this.FolderButton.BackgroundImage != null)
        {
            return (int)this.FolderButton.Tag;
        }
        if (this.PictureButton.BackgroundImage != null)
        {
            return (int)this.PictureButton.Tag;
        }
        if (this.MusicButton.BackgroundImage != null)
        {
            return (int)this.MusicButton.Tag;
        }
        return (int)this.FileButton.Tag;
    }

    /// <summary>
    /// 917504 is 131072 + 262144 + 524288, so only those three sort bits are kept.
    /// </summary>
    public int GetSortFlags()
    {
        return this.GetActiveTag() & 917504;
    }

    /// <summary>
    /// Removes the three sort bits and keeps bits 0 to 16. For example, a Tag of 33554432 | 131072
    /// | 64 gives 64.
    /// </summary>
    public int GetFilterFlags()
    {
        return this.GetActiveTag() & -917505 & 131071;
    }

    /// <summary>
    /// Upper bound for link levels; CreateChildItem accepts levels up to this value.
    /// </summary>
    public int GetBaseScore()
    {
        return 10000;
    }

    /// <summary>
    /// The highest threshold bit wins: 1&lt;&lt;28 gives 7000, 1&lt;&lt;27 8000, 1&lt;&lt;26 9000,
    /// 1&lt;&lt;25 9500 and 1&lt;&lt;24 10000. A Tag with none of them gives 0, which
    /// CreateChildItem raises to 1.
    /// </summary>
    public int GetScoreFloor()
    {
        int tag = this.GetActiveTag();
        if ((tag & 268435456) != 0)
        {
            return 7000;
        }
        if ((tag & 134217728) != 0)
        {
            return 8000;
        }
        if ((tag & 67108864) != 0)
        {
            return 9000;
        }
        if ((tag & 33554432) != 0)
        {
            return 9500;
        }
        if ((tag & 16777216) != 0)
        {
            return 10000;
        }
        return 0;
    }

    /// <summary>
    /// Folder is checked first here, then file, picture and music, with 0 when none is highlighted.
    /// </summary>
    public int GetBackgroundKind()
    {
        if (this.FolderButton.BackgroundImage != null)
        {
            return 256;
        }
        if (this.FileButton.BackgroundImage != null)
        {
            return 1;
        }
        if (this.PictureButton.BackgroundImage != null)
        {
            return 2;
        }
        if (this.MusicButton.BackgroundImage != null)
        {
            return 4;
        }
        return 0;
    }

    /// <summary>
    /// Gives 2, 4 or 16 for the file, picture or music button and 0 otherwise, including when only
    /// the folder button is highlighted.
    /// </summary>
    private int GetMediaKindCode()
    {
        if (this.FileButton.BackgroundImage != null)
        {
            return 2;
        }
        if (this.PictureButton.BackgroundImage != null)
        {
            return 4;
        }
        if (this.MusicButton.BackgroundImage != null)
        {
            return 16;
        }
        return 0;
    }

    /// <summary>
    /// Returns the highlighted category's button. Picture, music and folder fall back to FileButton
    /// when their scan option is off, and every other case returns FileButton.
    /// </summary>
    private object GetDefaultButton()
    {
        int kind = this.GetBackgroundFlag();
        switch (kind)
        {
            case 2:
                if (eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchPictures)
                {
                    return this.PictureButton;
                }
                return this.FileButton;
            case 4:
                if (eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchSounds)
                {
                    return this.MusicButton;
                }
                return this.FileButton;
        }
        if (kind == 256)
        {
            if (eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchFolders)
            {
                return this.FolderButton;
            }
            return this.FileButton;
        }
        return this.FileButton;
    }

    /// <summary>
    /// Clicking the button that is already the default only updates command state. Any other
    /// button, or null, which stands for the default, highlights that one, resets the other
    /// captions and reloads SelectedFolder.
    /// </summary>
    public void SetActiveButton(object button)
    {
        if (button != this.GetDefaultButton())
        {
            if (button == null)
            {
                button = this.GetDefaultButton();
            }
            // With KeepBackups set, switching category first unchecks every entry in the active
            // section.
            if (eSIMILAR.eSIMILAR.Options.KeepBackups)
            {
                eSIMILAR.eSIMILAR.FolderTree.SetEntriesChecked(eSIMILAR.eSIMILAR.FolderTree.ActiveSection.Entries, false, false);
            }
            // Exactly one of the four buttons ends with the background image, so GetBackgroundFlag
            // and GetBackgroundKind agree afterwards. The active button shows its threshold
            // caption, except FileButton, which keeps its text.
            Image image = ((ToolStripSplitButton)button == this.FolderButton) ? ImageResources.Picture96() : null;
            this.FolderButton.BackgroundImage = image;
            if (image == null)
            {
                this.FolderButton.Text = StringTable.aij(272690094);
            }
            else
            {
                this.FolderButton.Text = this.GetButtonCaption(button);
            }
            image = ((ToolStripSplitButton)button == this.FileButton) ? ImageResources.Picture96() : null;
            this.FileButton.BackgroundImage = image;
            if (image == null)
            {
                this.FileButton.Text = StringTable.aij(272690137);
            }
            image = ((ToolStripSplitButton)button == this.PictureButton) ? ImageResources.Picture96() : null;
            this.PictureButton.BackgroundImage = image;
            if (image == null)
            {
                this.PictureButton.Text = StringTable.aij(272742996);
            }
            else
            {
                this.PictureButton.Text = this.GetButtonCaption(button);
            }
            image = ((ToolStripSplitButton)button == this.MusicButton) ? ImageResources.Picture96() : null;
            this.MusicButton.BackgroundImage = image;
            if (image == null)
            {
                this.MusicButton.Text = StringTable.aij(272742979);
            }
            else
            {
                this.MusicButton.Text = this.GetButtonCaption(button);
            }
            eSIMILAR.eSIMILAR.FolderTree.ReloadFolder(this.SelectedFolder);
        }
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// 1056964608 masks bits 24 to 29. Each of the five threshold bits has its own caption, and any
    /// other value, including zero or two bits set, gives an empty string. For example, a Tag of
    /// 33554432 | 3 picks the second caption.
    /// </summary>
    public string GetButtonCaption(object button)
    {
        switch ((int)((ToolStripSplitButton)button).Tag & 1056964608)
        {
            case 16777216:
                return StringTable.aij(272743120);
            case 33554432:
                return StringTable.aij(272744410);
            case 67108864:
                return StringTable.aij(272744391);
            case 134217728:
                return StringTable.aij(272744432);
            case 268435456:
                return StringTable.aij(272744445);
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// A suffix is added only when the tree has results, and it depends on whether the picture
    /// button, the music button or another one is highlighted.
    /// </summary>
    public string GetTitleText()
    {
        string title = StringTable.aij(272746131);
        if (eSIMILAR.eSIMILAR.FolderTree.HasResults)
        {
            if (this.PictureButton.BackgroundImage != null)
            {
                title += StringTable.aij(272744430);
            }
            else if (this.MusicButton.BackgroundImage != null)
            {
                title += StringTable.aij(272744199);
            }
            else
            {
                title += StringTable.aij(272744252);
            }
        }
        return title;
    }

    /// <summary>
    /// A header click passes toggle, so the comparer's ToggleColumn runs; other callers use
    /// SetColumn. The sorter is set again before sorting and the header arrows are redrawn
    /// afterwards.
    /// </summary>
    public void SortByColumn(ListView list, int column, bool toggle)
    {
        list.ListViewItemSorter = this.SortComparer;
        if (toggle)
        {
            this.SortComparer.ToggleColumn(column);
        }
        else
        {
            this.SortComparer.SetColumn(column);
        }
        list.Sort();
        this.ApplyColumnTitles(list);
    }

    /// <summary>
    /// All nine titles are reset first, so the order marker does not pile up on columns sorted
    /// earlier. The marker then goes in front of the sort column's title, with one string for
    /// descending and another for ascending.
    /// </summary>
    public void ApplyColumnTitles(ListView list)
    {
        list.Columns[0].Text = StringTable.aij(272633281);
        list.Columns[1].Text = (list == this.FileList) ? StringTable.aij(272744281) : StringTable.aij(272639323);
        list.Columns[2].Text = StringTable.aij(272743936);
        list.Columns[3].Text = StringTable.aij(272639233);
        list.Columns[4].Text = StringTable.aij(272682647);
        list.Columns[5].Text = StringTable.aij(272639282);
        list.Columns[6].Text = StringTable.aij(272639293);
        list.Columns[7].Text = StringTable.aij(272639276);
        list.Columns[8].Text = StringTable.aij(272682344);
        list.Columns[this.SortComparer.SortColumn].Text = ((this.SortComparer.Order == SortOrder.Descending) ? StringTable.aij(272633318) : StringTable.aij(272633339)) + list.Columns[this.SortComparer.SortColumn].Text;
    }

    /// <summary>
    /// A missing path shows a warning and the player is not opened. The method returns true either
    /// way.
    /// </summary>
    private bool PlayAudioFile(string path, AudioPlayerForm player)
    {
        if (File.Exists(path) == false)
        {
            MessageDialog dialog = new MessageDialog(path + StringTable.aij(272678543), string.Empty, StringTable.aij(272678566), this.Font, SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
            dialog.ShowInTaskbar = false;
            dialog.ShowDialog();
            dialog.Dispose();
        }
        else
        {
            player.OpenFile(path);
            player.Show();
        }
        return true;
    }

    /// <summary>
    /// Links entry to parent's index when a parent is given, then removes it from its details and
    /// from the folder section. The method returns true in every case.
    /// </summary>
    private bool DetachEntry(FileEntry3 parent, FileEntry3 entry)
    {
        if (parent != null)
        {
            parent.Index.Attach(entry);
        }
        entry.Details.RemoveEntry(entry);
        eSIMILAR.eSIMILAR.FolderTree.FolderSection.Entries.Remove(entry);
        return true;
    }

    /// <summary>
    /// Copies, moves or deletes the files behind every row of list, whether or not the row is
    /// checked or selected. Folder rows are skipped. The first failure stops the loop and returns
    /// false, and an unknown target directory is reported before anything happens.
    /// </summary>
    private bool ProcessFiles(ListView list, string target, bool transfer, bool move, bool delete, bool overwrite, bool skipExisting)
    {
        if (transfer && Directory.Exists(target) == false)
        {
            MessageDialog dialog = new MessageDialog(move ? StringTable.aij(272690764) : StringTable.aij(272675031), string.Empty, StringTable.aij(272674838), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
            dialog.ShowInTaskbar = false;
            dialog.ShowDialog();
            dialog.Dispose();
            return false;
        }
        // cancellable is false here, so the status text never gets the cancel hint.
        bool cancellable = false;
        string action = string.Empty;
        eSIMILAR.eSIMILAR.Instance.ProgressBar.ProgressBar.Maximum = list.Items.Count;
        eSIMILAR.eSIMILAR.Instance.ProgressBar.ProgressBar.Value = (eSIMILAR.eSIMILAR.Instance.ProgressBar.ProgressBar.Minimum = 0);
        eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = StringTable.aij(272744266);
        if (transfer)
        {
            if (move)
            {
                action = StringTable.aij(272690764);
            }
            else
            {
                action = StringTable.aij(272679941);
            }
        }
        else
        {
            action = StringTable.aij(272682453);
        }
        ToolStripStatusLabel statusLabel = eSIMILAR.eSIMILAR.Instance.StatusLabel;
        statusLabel.Text = statusLabel.Text + action + StringTable.aij(272744315) + (cancellable ? StringTable.aij(272744029) : string.Empty);
        Application.DoEvents();
        eSIMILAR.eSIMILAR.Instance.SetBusy(true, cancellable);
        bool succeeded = true;
        foreach (ListViewItem item in list.Items)
        {
            eSIMILAR.eSIMILAR.Instance.StepProgress();
            FileEntry3 entry = ((ListEntry)item.Tag).Source;
            // Only rows with a file category (bits 1 to 8) are processed.
            if ((entry.Category & 15) != 0)
            {
                bool done = false;
                bool failed = false;
                if (transfer)
                {
                    // With skipExisting, a file whose name already exists in target is left alone;
                    // it counts neither as done nor as failed.
                    if (File.Exists(target + StringTable.aij(272685231) + System.IO.Path.GetFileName(entry.FullPath)) && skipExisting)
                    {
                    }
                    else if (move)
                    {
                        if (delete)
                        {
                            // Move with delete copies through TransferFile and then deletes the
                            // source. done is true only when both steps worked.
                            failed = !FormatHelper.TransferFile(transfer, overwrite, entry.FullPath, target) || !(done = FormatHelper.DeleteFile(delete, entry.FullPath));
                        }
                        else
                        {
                            failed = !(done = FormatHelper.TransferFile(move, overwrite, entry.FullPath, target));
                        }
                    }
                    else
                    {
                        // A plain copy can fail but never sets done, so copied rows keep their
                        // state and color.
                        failed = !FormatHelper.TransferFile(transfer, overwrite, entry.FullPath, target);
                    }
                }
                else
                {
                    // Without a transfer, the row's file is only deleted.
                    failed = !(done = FormatHelper.DeleteFile(delete, entry.FullPath));
                }
                if (failed)
                {
                    succeeded = false;
                    break;
                }
                if (done)
                {
                    // Finished rows get flag 16. Since 16 is one of the 51 bits, the entry becomes
                    // uncheckable and is drawn with the muted color; it is unchecked and the tree
                    // is marked modified.
                    entry.Flags |= 16;
                    entry.IsEncrypted = false;
                    item.ForeColor = eSIMILAR.eSIMILAR.Options.MutedTextColor;
                    eSIMILAR.eSIMILAR.FolderTree.Modified = true;
                }
            }
        }
        eSIMILAR.eSIMILAR.Instance.SetBusy(false, cancellable);
        eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = action + StringTable.aij(272654510);
        return succeeded;
    }

    /// <summary>
    /// Walks the rows in list order. It depends on each group row coming before its members, since
    /// a group row sets the group used to compare the rows that follow. With useChecks it writes
    /// IsEncrypted on the group and the member; without it, it changes the row selection.
    /// IgnoreSelectionChange stops previews from loading for each row.
    /// </summary>
    private void ApplyFilter(eSIMILAR.ViewFilter filter, bool invert, bool useChecks, bool includeMismatch)
    {
        bool matched;
        int toggles = this.GetToggleFlags();
        FileEntry3 group = null;
        ListViewItem groupItem = null;
        this.FileList.BeginUpdate();
        this.IgnoreSelectionChange = true;
        foreach (ListViewItem item in this.FileList.Items)
        {
            if (((ListEntry)item.Tag).Source == ((ListEntry)item.Tag).Target)
            {
                groupItem = item;
                group = ((ListEntry)item.Tag).Source;
            }
            else
            {
                // Member rows that come before any group row are skipped.
                if (group == null)
                {
                    continue;
                }
                if (matched = this.MatchesFilter(group, ((ListEntry)item.Tag).Source, filter, toggles))
                {
                    // Members whose combined flags have any of the 51 bits are left alone even
                    // when they match.
                    if ((((ListEntry)item.Tag).Source.CombineFlags(16384) & 51) == 0)
                    {
                        // Without invert a match leaves the group unchecked and checks the member;
                        // with invert it is the other way round. Because matched is true here,
                        // invert means the member gets unchecked.
                        if (useChecks)
                        {
                            group.IsEncrypted = (invert ? matched : !matched);
                            ((ListEntry)item.Tag).Source.IsEncrypted = (invert ? !matched : matched);
                        }
                        else
                        {
                            // In selection mode a match selects the member, or deselects it when
                            // invert is set.
                            item.Selected = (invert ? !matched : matched);
                        }
                    }
                }
                else if (includeMismatch && (group.CombineFlags(16384) & 51) == 0)
                {
                    // With includeMismatch, and a group that can be checked, a failed match checks
                    // the group and unchecks the member. In selection mode it selects the group's
                    // row instead.
                    if (useChecks)
                    {
                        group.IsEncrypted = (invert ? matched : !matched);
                        ((ListEntry)item.Tag).Source.IsEncrypted = (invert ? !matched : matched);
                    }
                    else
                    {
                        groupItem.Selected = (invert ? matched : !matched);
                    }
                    group = ((ListEntry)item.Tag).Source;
                }
            }
        }
        this.IgnoreSelectionChange = false;
        this.FileList.EndUpdate();
    }

    /// <summary>
    /// Tests member entry against group for each criterion set in filter. result starts as
    /// CheckOff, a hit sets it to !CheckOff, and when CheckAnd is set a miss returns CheckOff at
    /// once. So CheckAnd true means all set criteria must hit, and false means any one is enough.
    /// For example, with CheckOff false and CheckAnd true, a name hit followed by a size miss
    /// returns false.
    /// </summary>
    private bool MatchesFilter(FileEntry3 group, FileEntry3 entry, eSIMILAR.ViewFilter filter, int toggles)
    {
        bool result = filter.CheckOff;
        // CheckEqual turns each less or greater test into less-or-equal or greater-or-equal.
        bool orEqual = filter.CheckEqual;
        if (filter.FileName)
        {
            bool hit = false;
            // Name modes: 0 means the group's name is shorter, 1 longer, 2 and 3 compare the
            // lowercased names in order, 4 means equal ignoring case and 5 means different.
            switch (filter.NameMode)
            {
                case 0:
                    hit = (orEqual ? (System.IO.Path.GetFileName(group.FullPath).Length <= System.IO.Path.GetFileName(entry.FullPath).Length) : (System.IO.Path.GetFileName(group.FullPath).Length < System.IO.Path.GetFileName(entry.FullPath).Length));
                    break;
                case 1:
                    hit = (orEqual ? (System.IO.Path.GetFileName(group.FullPath).Length >= System.IO.Path.GetFileName(entry.FullPath).Length) : (System.IO.Path.GetFileName(group.FullPath).Length > System.IO.Path.GetFileName(entry.FullPath).Length));
                    break;
                case 2:
                    hit = (string.Compare(System.IO.Path.GetFileName(group.FullPath).ToLower(), System.IO.Path.GetFileName(entry.FullPath).ToLower()) >= (orEqual ? 0 : 1));
                    break;
                case 3:
                    hit = (string.Compare(System.IO.Path.GetFileName(group.FullPath).ToLower(), System.IO.Path.GetFileName(entry.FullPath).ToLower()) <= (orEqual ? 0 : -1));
                    break;
                case 4:
                    // Equal and not-equal tests on names, sizes and dates never hit while toggle
                    // bit 8 (ShowAll) is on, since hit stays false.
                    if ((toggles & 8) == 0)
                    {
                        hit = (string.Compare(System.IO.Path.GetFileName(group.FullPath), System.IO.Path.GetFileName(entry.FullPath), true) == 0);
                    }
                    break;
                case 5:
                    if ((toggles & 8) == 0)
                    {
                        hit = (string.Compare(System.IO.Path.GetFileName(group.FullPath), System.IO.Path.GetFileName(entry.FullPath), true) != 0);
                    }
                    break;
            }
            if (hit)
            {
                result = !filter.CheckOff;
            }
            else if (filter.CheckAnd)
            {
                return filter.CheckOff;
            }
        }
        if (filter.FileSize)
        {
            bool hit = false;
            switch (filter.SizeMode)
            {
                case 0:
                    hit = (orEqual ? (group.Size <= entry.Size) : (group.Size < entry.Size));
                    break;
                case 1:
                    hit = (orEqual ? (group.Size >= entry.Size) : (group.Size > entry.Size));
                    break;
                case 2:
                    if ((toggles & 8) == 0)
                    {
                        hit = (group.Size == entry.Size);
                    }
                    break;
                case 3:
                    if ((toggles & 8) == 0)
                    {
                        hit = (group.Size != entry.Size);
                    }
                    break;
            }
            if (hit)
            {
                result = !filter.CheckOff;
            }
            else if (filter.CheckAnd)
            {
                return filter.CheckOff;
            }
        }
        // The FileUpdate criterion compares the entries' Created times. Mode 4 tests only the
        // member against the UpdateStart to UpdateEnd range, which is open or closed depending on
        // CheckEqual.
        if (filter.FileUpdate)
        {
            bool hit = false;
            switch (filter.UpdateMode)
            {
                case 0:
                    hit = (orEqual ? (group.Created <= entry.Created) : (group.Created < entry.Created));
                    break;
                case 1:
                    hit = (orEqual ? (group.Created >= entry.Created) : (group.Created > entry.Created));
                    break;
                case 2:
                    if ((toggles & 8) == 0)
                    {
                        hit = (group.Created == entry.Created);
                    }
                    break;
                case 3:
                    if ((toggles & 8) == 0)
                    {
                        hit = (group.Created != entry.Created);
                    }
                    break;
                case 4:
                    if ((toggles & 8) == 0)
                    {
                        hit = (orEqual ? (filter.UpdateStart <= entry.Created && filter.UpdateEnd >= entry.Created) : (filter.UpdateStart < entry.Created && filter.UpdateEnd > entry.Created));
                    }
                    break;
            }
            if (hit)
            {
                result = !filter.CheckOff;
            }
            else if (filter.CheckAnd)
            {
                return filter.CheckOff;
            }
        }
        // The FileCreate criterion compares the Modified times. Mode 4 uses the CreateStart to
        // CreateEnd range.
        if (filter.FileCreate)
        {
            bool hit = false;
            switch (filter.CreateMode)
            {
                case 0:
                    hit = (orEqual ? (group.Modified <= entry.Modified) : (group.Modified < entry.Modified));
                    break;
                case 1:
                    hit = (orEqual ? (group.Modified >= entry.Modified) : (group.Modified > entry.Modified));
                    break;
                case 2:
                    if ((toggles & 8) == 0)
                    {
                        hit = (group.Modified == entry.Modified);
                    }
                    break;
                case 3:
                    if ((toggles & 8) == 0)
                    {
                        hit = (group.Modified != entry.Modified);
                    }
                    break;
                case 4:
                    if ((toggles & 8) == 0)
                    {
                        hit = (orEqual ? (filter.CreateStart <= entry.Modified && filter.CreateEnd >= entry.Modified) : (filter.CreateStart < entry.Modified && filter.CreateEnd > entry.Modified));
                    }
                    break;
            }
            if (hit)
            {
                result = !filter.CheckOff;
            }
            else if (filter.CheckAnd)
            {
                return filter.CheckOff;
            }
        }
        if (filter.FileAttribute)
        {
            // The attribute test hits when the member shares any attribute bit with AttributeMode.
            if ((entry.Attributes & filter.AttributeMode) != 0)
            {
                result = !filter.CheckOff;
            }
            else if (filter.CheckAnd)
            {
                return filter.CheckOff;
            }
        }
        if (filter.FileStatus)
        {
            // The status test hits only when StatusMode bit 1 is set and the member carries flag
            // 1048576.
            if ((filter.StatusMode & 1) != 0 && (entry.Flags & 1048576) != 0)
            {
                result = !filter.CheckOff;
            }
            else if (filter.CheckAnd)
            {
                return filter.CheckOff;
            }
        }
        // Picture criteria are tested only while the picture button is the active kind. Sizes
        // compare the payload's Width, and the equal test also needs the same Height.
        if (this.GetBackgroundKind() == 2)
        {
            if (filter.PictureSize)
            {
                bool hit = false;
                switch (filter.PictureSizeMode)
                {
                    case 0:
                        hit = (orEqual ? (((EntryPayload)group.Cookie).Width <= ((EntryPayload)entry.Cookie).Width) : (((EntryPayload)group.Cookie).Width < ((EntryPayload)entry.Cookie).Width));
                        break;
                    case 1:
                        hit = (orEqual ? (((EntryPayload)group.Cookie).Width >= ((EntryPayload)entry.Cookie).Width) : (((EntryPayload)group.Cookie).Width > ((EntryPayload)entry.Cookie).Width));
                        break;
                    case 2:
                        hit = (((EntryPayload)group.Cookie).Width == ((EntryPayload)entry.Cookie).Width && ((EntryPayload)group.Cookie).Height == ((EntryPayload)entry.Cookie).Height);
                        break;
                    case 3:
                        hit = (((EntryPayload)group.Cookie).Width != ((EntryPayload)entry.Cookie).Width || ((EntryPayload)group.Cookie).Height != ((EntryPayload)entry.Cookie).Height);
                        break;
                }
                if (hit)
                {
                    result = !filter.CheckOff;
                }
                else if (filter.CheckAnd)
                {
                    return filter.CheckOff;
                }
            }
            if (filter.PictureAspect)
            {
                bool hit = false;
                switch (filter.PictureAspectMode)
                {
                    case 2:
                        // Aspect ratios are compared after rounding width over height to three
                        // places with banker's rounding. For example, 1920x1080 and 1280x720 both
                        // give 1.778 and count as equal.
                        hit = (Math.Round((double)((EntryPayload)group.Cookie).Width / (double)((EntryPayload)group.Cookie).Height, 3, MidpointRounding.ToEven) == Math.Round((double)((EntryPayload)entry.Cookie).Width / (double)((EntryPayload)entry.Cookie).Height, 3, MidpointRounding.ToEven));
                        break;
                    case 3:
                        hit = (Math.Round((double)((EntryPayload)group.Cookie).Width / (double)((EntryPayload)group.Cookie).Height, 3, MidpointRounding.ToEven) != Math.Round((double)((EntryPayload)entry.Cookie).Width / (double)((EntryPayload)entry.Cookie).Height, 3, MidpointRounding.ToEven));
                        break;
                }
                if (hit)
                {
                    result = !filter.CheckOff;
                }
                else if (filter.CheckAnd)
                {
                    return filter.CheckOff;
                }
            }
            if (filter.PictureType)
            {
                bool hit = false;
                switch (filter.PictureTypeMode)
                {
                    case 2:
                        hit = (System.IO.Path.GetExtension(group.FullPath).ToLower() == System.IO.Path.GetExtension(entry.FullPath).ToLower());
                        break;
                    case 3:
                        hit = (System.IO.Path.GetExtension(group.FullPath).ToLower() != System.IO.Path.GetExtension(entry.FullPath).ToLower());
                        break;
                }
                if (hit)
                {
                    result = !filter.CheckOff;
                }
                else if (filter.CheckAnd)
                {
                    return filter.CheckOff;
                }
            }
        }
        // Music criteria run only in music mode. The rate tests compare the hit's Width and the
        // sample tests compare its Height.
        if (this.GetBackgroundKind() == 4)
        {
            if (filter.MusicRate)
            {
                bool hit = false;
                switch (filter.MusicRateMode)
                {
                    case 0:
                        hit = (orEqual ? (((SearchHit)group.Cookie).Width <= ((SearchHit)entry.Cookie).Width) : (((SearchHit)group.Cookie).Width < ((SearchHit)entry.Cookie).Width));
                        break;
                    case 1:
                        hit = (orEqual ? (((SearchHit)group.Cookie).Width >= ((SearchHit)entry.Cookie).Width) : (((SearchHit)group.Cookie).Width > ((SearchHit)entry.Cookie).Width));
                        break;
                    case 2:
                        hit = (((SearchHit)group.Cookie).Width == ((SearchHit)entry.Cookie).Width);
                        break;
                    case 3:
                        hit = (((SearchHit)group.Cookie).Width != ((SearchHit)entry.Cookie).Width);
                        break;
                }
                if (hit)
                {
                    result = !filter.CheckOff;
                }
                else if (filter.CheckAnd)
                {
                    return filter.CheckOff;
                }
            }
            if (filter.MusicSample)
            {
                bool hit = false;
                switch (filter.MusicSampleMode)
                {
                    case 0:
                        hit = (orEqual ? (((SearchHit)group.Cookie).Height <= ((SearchHit)entry.Cookie).Height) : (((SearchHit)group.Cookie).Height < ((SearchHit)entry.Cookie).Height));
                        break;
                    case 1:
                        hit = (orEqual ? (((SearchHit)group.Cookie).Height >= ((SearchHit)entry.Cookie).Height) : (((SearchHit)group.Cookie).Height > ((SearchHit)entry.Cookie).Height));
                        break;
                    case 2:
                        hit = (((SearchHit)group.Cookie).Height == ((SearchHit)entry.Cookie).Height);
                        break;
                    case 3:
                        hit = (((SearchHit)group.Cookie).Height != ((SearchHit)entry.Cookie).Height);
                        break;
                }
                if (hit)
                {
                    result = !filter.CheckOff;
                }
                else if (filter.CheckAnd)
                {
                    return filter.CheckOff;
                }
            }
            if (filter.MusicType)
            {
                bool hit = false;
                switch (filter.MusicTypeMode)
                {
                    case 2:
                        hit = (System.IO.Path.GetExtension(group.FullPath).ToLower() == System.IO.Path.GetExtension(entry.FullPath).ToLower());
                        break;
                    case 3:
                        hit = (System.IO.Path.GetExtension(group.FullPath).ToLower() != System.IO.Path.GetExtension(entry.FullPath).ToLower());
                        break;
                }
                if (hit)
                {
                    result = !filter.CheckOff;
                }
                else if (filter.CheckAnd)
                {
                    return filter.CheckOff;
                }
            }
        }
        return result;
    }

    private void FileList_Enter(object sender, EventArgs e)
    {
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
    {
    }

    private void Tree_BeforeSelect(object sender, TreeViewEventArgs e)
    {
    }

    /// <summary>
    /// A header click toggles sorting on that column through SortByColumn.
    /// </summary>
    private void FileList_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        this.SortByColumn((ListView)sender, e.Column, true);
    }

    /// <summary>
    /// Rebuilds the listing of SelectedFolder and refreshes command state.
    /// </summary>
    private void RefreshView_Click(object sender, EventArgs e)
    {
        eSIMILAR.eSIMILAR.FolderTree.ReloadFolder(this.SelectedFolder);
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// Flips the recursive toggle, enables the Select menu only while show-all is off, and rebuilds
    /// the list, since the recursive toggle changes both which folders are walked and which
    /// children qualify.
    /// </summary>
    private void RecursiveButton_Click(object sender, EventArgs e)
    {
        this.RecursiveButton.Checked = !this.RecursiveButton.Checked;
        this.SelectButton.Enabled = !this.ShowAllButton.Checked;
        eSIMILAR.eSIMILAR.FolderTree.ReloadFolder(this.SelectedFolder);
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    private void SubfolderButton_Click(object sender, EventArgs e)
    {
        this.SubfolderButton.Checked = !this.SubfolderButton.Checked;
        eSIMILAR.eSIMILAR.FolderTree.ReloadFolder(this.SelectedFolder);
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// The Select menu is enabled only when skip is now off, recursive is on and show-all is off.
    /// </summary>
    private void SkipButton_Click(object sender, EventArgs e)
    {
        this.SelectButton.Enabled = (!(this.SkipButton.Checked = !this.SkipButton.Checked) && this.RecursiveButton.Checked && !this.ShowAllButton.Checked);
        eSIMILAR.eSIMILAR.FolderTree.ReloadFolder(this.SelectedFolder);
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// Show-all and the Select menu are mutually exclusive: turning show-all on disables the menu.
    /// </summary>
    private void ShowAllButton_Click(object sender, EventArgs e)
    {
        this.SelectButton.Enabled = !(this.ShowAllButton.Checked = !this.ShowAllButton.Checked);
        eSIMILAR.eSIMILAR.FolderTree.ReloadFolder(this.SelectedFolder);
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    private void FileList_Click(object sender, EventArgs e)
    {
    }

    private void FileList_MouseClick(object sender, MouseEventArgs e)
    {
    }

    private void FileList_MouseMove(object sender, MouseEventArgs e)
    {
        ListView list = (ListView)sender;
        // The row is found at x = 1, so any pointer height on a row finds it, whatever the column
        // or horizontal scroll.
        ListViewItem item = list.GetItemAt(1, e.Y);
        // Rows whose entry has any of the 51 bits, and panel view, get no hover text and clear the
        // status and popups instead.
        if (item != null && (((ListEntry)item.Tag).Source.Flags & 51) == 0 && eSIMILAR.eSIMILAR.Instance.GetViewMode() != 2)
        {
            // The work runs only when the pointer moves to a different row. Moving between cells
            // of the same row keeps the first result.
            if (item != eSIMILAR.eSIMILAR.Instance.SelectedListItem)
            {
                eSIMILAR.eSIMILAR.Instance.SelectedListItem = item;
                // Mono moves the mouse over the list while a row is dragged out of it, and its HitTest throws left of the list where .NET's finds nothing.
                ListViewHitTestInfo hit = list.ClientRectangle.Contains(e.Location) ? list.HitTest(e.X, e.Y) : new ListViewHitTestInfo(null, null, ListViewHitTestLocations.None);
                // Any earlier tooltip and popup are hidden before a new one may be shown.
                this.HintToolTip.Hide(list);
                eSIMILAR.eSIMILAR.ToolPanel.HidePopup();
                if (hit.Item != null && hit.SubItem != null)
                {
                    string status = string.Empty;
                    int left = 0;
                    // Mask 23 asks for range, page, position and track position, and bar 0 is the
                    // horizontal bar. The scroll position lets column offsets be compared with
                    // what is visible.
                    COMMON_LIB.Win32.ScrollInfo scroll = default(COMMON_LIB.Win32.ScrollInfo);
                    scroll.Size = (uint)Marshal.SizeOf(scroll);
                    scroll.Mask = 23u;
                    COMMON_LIB.Win32.GetScrollInfo(list.Handle, 0, ref scroll);
                    for (int column = 0; column <= 8; column++)
                    {
                        if (item.SubItems[column] == hit.SubItem)
                        {
                            // Over column 0, when the main window's active index is non-zero and
                            // either its flag is set or the entry is a picture, a popup shows the
                            // row text for five seconds. The status bar shows the path.
                            if (column == 0 && eSIMILAR.eSIMILAR.Instance.ActiveIndex != 0 && (eSIMILAR.eSIMILAR.Instance.ActiveFlag || (((ListEntry)item.Tag).Source.Category & 2) != 0))
                            {
                                string caption = StringTable.aij(272744288) + ((((ListEntry)item.Tag).Source == ((ListEntry)item.Tag).Target) ? StringTable.aij(272740482) : StringTable.aij(272744301)) + StringTable.aij(272740531);
                                eSIMILAR.eSIMILAR.ToolPanel.displayMilliseconds = 5000;
                                if (!eSIMILAR.eSIMILAR.ToolPanel.ShowFor(((ListEntry)item.Tag).Source, caption, this.BuildRowText(item, string.Empty)))
                                {
                                    eSIMILAR.eSIMILAR.ToolPanel.HidePopup();
                                }
                                eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = ((ListEntry)item.Tag).Source.FullPath.Replace(StringTable.aij(272678535), StringTable.aij(272675508));
                                break;
                            }
                            // For other cells the status shows the column title and cell text.
                            // Without Options.AutoSave2 no tooltip is worked out.
                            status = StringTable.aij(272684506) + list.Columns[column].Text + StringTable.aij(272684454) + hit.SubItem.Text;
                            if (!eSIMILAR.eSIMILAR.Options.AutoSave2)
                            {
                                break;
                            }
                            Graphics graphics = Graphics.FromImage(new Bitmap(this.Width, 16));
                            StringFormat format = new StringFormat();
                            SizeF size = graphics.MeasureString(hit.SubItem.Text, list.Font, this.Width, format);
                            int offset = 0;
                            if (column == 0)
                            {
                                // In column 0 the text starts after the icon: 36 pixels for the
                                // 16-pixel list and 56 otherwise.
                                offset = ((list.SmallImageList.ImageSize.Width == 16) ? 36 : 56);
                            }
                            // A column cut off on the right reduces the visible width by the
                            // hidden part. One scrolled past on the left moves the offset by the
                            // scrolled amount, or, for text columns, to the whole column width.
                            if (left + list.Columns[column].Width - scroll.Position > list.Bounds.Width)
                            {
                                offset -= list.Bounds.Width - left - list.Columns[column].Width + scroll.Position;
                            }
                            else if (left + offset + 2 < scroll.Position)
                            {
                                if (this.SortComparer.ColumnKinds[column] == ColumnSorter.ColumnKind.Number)
                                {
                                    offset += scroll.Position - left;
                                }
                                else
                                {
                                    offset = list.Columns[column].Width;
                                }
                            }
                            // The tooltip shows only when the text is wider than the visible
                            // width. For example, a 100-pixel column with offset 36 leaves 68
                            // pixels, so 80 pixels of text get a tooltip.
                            if (list.Columns[column].Width - offset + 4 < size.Width)
                            {
                                this.HintToolTip.Hide(list);
                                string text = hit.SubItem.Text;
                                this.HintToolTip.Show(text, list, e.X + 2, e.Y + 2, 5000);
                            }
                            break;
                        }
                        left += list.Columns[column].Width;
                    }
                    eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = status.Replace(StringTable.aij(272678535), StringTable.aij(272675508));
                    return;
                }
                eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = StringTable.aij(272638538);
                return;
            }
        }
        else
        {
            // Off any usable row the tooltip, popup and hover row are cleared. The status shows a
            // count when rows are selected.
            this.HintToolTip.Hide(list);
            eSIMILAR.eSIMILAR.Instance.SelectedListItem = null;
            eSIMILAR.eSIMILAR.ToolPanel.HidePopup();
            eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = StringTable.aij(272638538);
            if (list.SelectedIndices.Count != 0)
            {
                eSIMILAR.eSIMILAR.Instance.StatusLabel.Text = StringTable.aij(272638538) + ((ListView)sender).SelectedItems.Count.ToString() + StringTable.aij(272639606);
            }
        }
    }

    private void FileList_MouseDown(object sender, MouseEventArgs e)
    {
        // Every press clears the drag state, so IsDragging from an earlier check-box press ends
        // here.
        this.IsDragging = false;
        this.DragSelection.Clear();
        ListView list = (ListView)sender;
        if (e.Button == MouseButtons.Left)
        {
            this.PressedItem = list.GetItemAt(e.X, e.Y);
            if (this.PressedItem != null)
            {
                Rectangle bounds = this.PressedItem.Bounds;
                bool onCheckBox;
                // The check box area is the first 20 pixels of the row, except for member rows in
                // panel view, where it is the 40 pixels after the first column, over the member's
                // own picture.
                if (eSIMILAR.eSIMILAR.ViewMode != 2 || ((ListEntry)this.PressedItem.Tag).Source == ((ListEntry)this.PressedItem.Tag).Target)
                {
                    onCheckBox = bounds.X <= e.X && bounds.Y <= e.Y && bounds.X + 20 >= e.X && bounds.Y + bounds.Height >= e.Y;
                }
                else
                {
                    onCheckBox = bounds.X + list.Columns[0].Width <= e.X && bounds.Y <= e.Y && bounds.X + list.Columns[0].Width + 40 >= e.X && bounds.Y + bounds.Height >= e.Y;
                }
                if (onCheckBox)
                {
                    this.SuppressEvents = true;
                    this.IsDragging = true;
                    // The new state is the opposite of the pressed entry's IsEncrypted, and every
                    // row changed by this press gets that same value.
                    bool check = !((ListEntry)this.PressedItem.Tag).Source.IsEncrypted;
                    // Entries that the glyph shows as disabled, because their combined flags hit
                    // FlagsMask or the 51 bits, ignore the press.
                    if ((((ListEntry)this.PressedItem.Tag).Source.CombineFlags(16384) & (eSIMILAR.eSIMILAR.Options.FlagsMask | 51)) == 0)
                    {
                        // When the pressed row was selected, every selected row that can be
                        // checked gets the new state. Otherwise only the pressed row changes.
                        // Either way the current selection is saved so MouseUp can restore it.
                        if (this.WasSelectedOnDown = this.PressedItem.Selected)
                        {
                            foreach (ListViewItem selected in list.SelectedItems)
                            {
                                this.DragSelection.Add(selected);
                                if ((((ListEntry)selected.Tag).Source.CombineFlags(16384) & (eSIMILAR.eSIMILAR.Options.FlagsMask | 51)) == 0)
                                {
                                    ((ListEntry)selected.Tag).Source.IsEncrypted = check;
                                }
                            }
                        }
                        else
                        {
                            foreach (ListViewItem selected in list.SelectedItems)
                            {
                                this.DragSelection.Add(selected);
                            }
                            ((ListEntry)this.PressedItem.Tag).Source.IsEncrypted = check;
                        }
                    }
                }
                this.SuppressEvents = false;
            }
        }
        // MouseHeld is set for every button, including presses that miss every row.
        this.MouseHeld = true;
    }

    private void FileList_MouseUp(object sender, MouseEventArgs e)
    {
        // After a check-box press the pressed row's selection and the saved rows are restored
        // without loading previews. With CompactOnSave the tree is marked modified once.
        if (this.IsDragging)
        {
            this.IgnoreSelectionChange = true;
            this.PressedItem.Selected = this.WasSelectedOnDown;
            foreach (ListViewItem item in this.DragSelection)
            {
                item.Selected = true;
            }
            this.IgnoreSelectionChange = false;
            if (eSIMILAR.eSIMILAR.Options.CompactOnSave == true && eSIMILAR.eSIMILAR.FolderTree.Modified == false)
            {
                eSIMILAR.eSIMILAR.FolderTree.Modified = true;
                eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
            }
        }
        this.PressedItem = null;
        // RefreshLists runs on every release, so lists that show check state pick up the new
        // IsEncrypted values.
        eSIMILAR.eSIMILAR.FolderTree.RefreshLists();
        this.MouseHeld = false;
    }

    private void FileList_MouseLeave(object sender, EventArgs e)
    {
        eSIMILAR.eSIMILAR.ToolPanel.HidePopup();
    }

    private void FileList_ItemCheck(object sender, ItemCheckEventArgs e)
    {
    }

    private void FileList_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
        // SuppressEvents skips the whole handler and resets the batch counter, and a check-box
        // press in progress skips it too.
        if (!this.SuppressEvents)
        {
            if (this.IsDragging)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // Entries with any of the 51 bits cannot stay checked, so the box and IsEncrypted are
            // forced back to false.
            if ((((ListEntry)e.Item.Tag).Source.Flags & 51) != 0)
            {
                ((ListEntry)e.Item.Tag).Source.IsEncrypted = (e.Item.Checked = false);
            }
            else
            {
                // Only a real change marks the tree modified, and the entry then takes the box's
                // state.
                if (((ListEntry)e.Item.Tag).Source.IsEncrypted != e.Item.Checked)
                {
                    eSIMILAR.eSIMILAR.FolderTree.Modified = true;
                }
                ((ListEntry)e.Item.Tag).Source.IsEncrypted = e.Item.Checked;
                bool allHandled = true;
                // When the row is selected, the refresh waits until as many events have arrived as
                // there are selected rows, so a change to many rows at once refreshes once.
                if (e.Item.Selected)
                {
                    int count = this.FileList.SelectedIndices.Count;
                    this.CheckClickCount = this.CheckClickCount + 1;
                    allHandled = count == this.CheckClickCount;
                }
                if (allHandled)
                {
                    eSIMILAR.eSIMILAR.FolderTree.RefreshLists();
                    this.CheckClickCount = 0;
                }
            }
            Cursor.Current = Cursors.Default;
            return;
        }
        this.CheckClickCount = 0;
    }

    private void FileList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
    {
        e.DrawDefault = true;
    }

    /// <summary>
    /// Both draw handlers pass the drag selection and pressed row, so rows held during a check-box
    /// press paint as selected.
    /// </summary>
    private void FileList_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
        this.DrawItemPanel(sender, e, this.DragSelection, this.PressedItem);
    }

    private void FileList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
    {
        this.DrawSubItemCell(sender, e, this.DragSelection, this.PressedItem);
    }

    private void FileList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        // Events raised by code that sets IgnoreSelectionChange, or during a check-box press, are
        // ignored.
        if (this.IgnoreSelectionChange || this.IsDragging)
        {
            return;
        }
        // Previews follow the user's own choice only, so nothing happens while another control has
        // focus or SelectionLocked is set.
        if (this.FileList.Focused && !this.SelectionLocked)
        {
            // Set before any changes below so that deselecting a row here does not run this
            // handler again. The last line clears it in every case.
            this.IgnoreSelectionChange = true;
            // With ConfirmDelete2 on, rows whose entry has any of the 51 bits cannot be selected.
            if (eSIMILAR.eSIMILAR.Options.ConfirmDelete2 == true && (((ListEntry)e.Item.Tag).Source.Flags & 51) != 0)
            {
                e.Item.Selected = false;
            }
            else if (e.IsSelected)
            {
                Cursor.Current = Cursors.WaitCursor;
                this.CheckClickCount = 0;
                // A single selection that differs from the last loaded row loads previews.
                // SuppressEvents is raised meanwhile so check events from the panels are ignored.
                if (((ListView)sender).SelectedItems.Count == 1 && this.LastSelectedItem != e.Item)
                {
                    this.SuppressEvents = true;
                    FileEntry3 group;
                    // The left preview always shows the row's group entry.
                    if ((group = ((ListEntry)e.Item.Tag).Target) != null)
                    {
                        eSIMILAR.eSIMILAR.LoadPreview(group, eSIMILAR.eSIMILAR.LeftPreview, 0.0);
                    }
                    bool shown = eSIMILAR.eSIMILAR.LeftPreview.HasLoadedImage();
                    // A member row fits the left preview and syncs the pair. The group panel shows
                    // the group and the member.
                    if (((ListEntry)e.Item.Tag).Source != ((ListEntry)e.Item.Tag).Target)
                    {
                        eSIMILAR.eSIMILAR.LeftPreview.ApplyFitScale(0.0);
                        eSIMILAR.eSIMILAR.SyncPairSelection(shown, ((ListEntry)e.Item.Tag).Target, ((ListEntry)e.Item.Tag).Source);
                        eSIMILAR.eSIMILAR.GroupPanels[0].ShowNode(true, false, ((ListEntry)e.Item.Tag).Target, ((ListEntry)e.Item.Tag).Source, (TreeNode)null);
                    }
                    else
                    {
                        // A group row shows only itself in the group panel, and the right preview
                        // is cleared.
                        if (shown)
                        {
                            eSIMILAR.eSIMILAR.LeftPreview.ApplyFitScale(0.0);
                        }
                        eSIMILAR.eSIMILAR.GroupPanels[0].ShowNode(this.LastSelectedItem != e.Item, false, ((ListEntry)e.Item.Tag).Source, (FileEntry3)null, (TreeNode)null);
                        eSIMILAR.eSIMILAR.RightPreview.ResetImage();
                    }
                    this.LastSelectedItem = e.Item;
                    this.SuppressEvents = false;
                    eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
                }
                else
                {
                    // An empty selection clears the class browser's node. Leaving a single
                    // selection resets both previews and the group panel once.
                    if (((ListView)sender).SelectedItems.Count == 0)
                    {
                        eSIMILAR.eSIMILAR.ClassBrowser.itemTree.SelectedNode = null;
                    }
                    if (this.LastSelectedItem != null)
                    {
                        this.LastSelectedItem = null;
                        eSIMILAR.eSIMILAR.LeftPreview.ResetImage();
                        eSIMILAR.eSIMILAR.RightPreview.ResetImage();
                        eSIMILAR.eSIMILAR.GroupPanels[0].ShowNode(true, false, (FileEntry3)null, (FileEntry3)null, (TreeNode)null);
                    }
                }
                Cursor.Current = Cursors.Default;
            }
            else if (this.LastSelectedItem != null)
            {
                this.LastSelectedItem = null;
            }
        }
        this.IgnoreSelectionChange = false;
    }

    public void OnActivated(object sender, EventArgs e)
    {
        // Mono: a list on a tab shown again draws its rows over its column header; setting the header style again puts the header back on top.
        this.FileList.HeaderStyle = ColumnHeaderStyle.None;
        this.FileList.HeaderStyle = ColumnHeaderStyle.Clickable;
        // Focuses the list on activation, unless it already has focus.
        if (this.FileList.Focused == false)
        {
            this.FileList.Focus();
        }
    }

    private void ViewButton_Click(object sender, EventArgs e)
    {
        this.SetActiveButton(sender);
    }

    /// <summary>
    /// Each item's check shows the Options flag that ColumnMenuItem_Click toggles for that column.
    /// The name, type and path items are disabled in the designer.
    /// </summary>
    private void ColumnsButton_DropDownOpening(object sender, EventArgs e)
    {
        this.NameColumnItem.Checked = eSIMILAR.eSIMILAR.Options.AllowResize;
        this.TypeColumnItem.Checked = eSIMILAR.eSIMILAR.Options.AllowReorder;
        this.FolderColumnItem.Checked = eSIMILAR.eSIMILAR.Options.AllowDrag;
        this.SizeColumnItem.Checked = eSIMILAR.eSIMILAR.Options.AllowDrop;
        this.DateColumnItem.Checked = eSIMILAR.eSIMILAR.Options.AllowSelect;
        this.AttributesColumnItem.Checked = eSIMILAR.eSIMILAR.Options.AllowMultiSelect;
        this.VersionColumnItem.Checked = eSIMILAR.eSIMILAR.Options.AllowSort;
        this.StatusColumnItem.Checked = eSIMILAR.eSIMILAR.Options.AllowFilter;
        this.PathColumnItem.Checked = eSIMILAR.eSIMILAR.Options.AllowGroup;
    }

    /// <summary>
    /// Hides or shows a column. Hiding moves it to the path column's display index, saves its width
    /// in an Options field and sets the width to 0. Showing restores the width and moves it back.
    /// FitLastColumn then refits the last column.
    /// </summary>
    private void ColumnMenuItem_Click(object sender, EventArgs e)
    {
        if ((ToolStripMenuItem)sender == this.FolderColumnItem)
        {
            if (eSIMILAR.eSIMILAR.Options.AllowDrag = !eSIMILAR.eSIMILAR.Options.AllowDrag)
            {
                // The folder column returns to its original position, which is its Tag of 2.
                this.FolderColumn.DisplayIndex = (int)this.FolderColumn.Tag;
                this.FolderColumn.Width = eSIMILAR.eSIMILAR.Options.HistoryLimit;
            }
            else
            {
                this.FolderColumn.DisplayIndex = this.PathColumn.DisplayIndex;
                eSIMILAR.eSIMILAR.Options.HistoryLimit = this.FolderColumn.Width;
                this.FolderColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(this.FileList, 8);
        }
        else if ((ToolStripMenuItem)sender == this.SizeColumnItem)
        {
            if (eSIMILAR.eSIMILAR.Options.AllowDrop = !eSIMILAR.eSIMILAR.Options.AllowDrop)
            {
                // The index is Tag + 8 - current index - (status Tag - path index). For example,
                // with Size hidden at index 8 and Path at 7, this gives 3 + 8 - 8 - (7 - 7) = 3,
                // its original place.
                this.SizeColumn.DisplayIndex = (int)this.SizeColumn.Tag + 8 - this.SizeColumn.DisplayIndex - ((int)this.StatusColumn.Tag - this.PathColumn.DisplayIndex);
                this.SizeColumn.Width = eSIMILAR.eSIMILAR.Options.WindowLeft;
            }
            else
            {
                this.SizeColumn.DisplayIndex = this.PathColumn.DisplayIndex;
                eSIMILAR.eSIMILAR.Options.WindowLeft = this.SizeColumn.Width;
                this.SizeColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(this.FileList, 8);
        }
        else if ((ToolStripMenuItem)sender == this.DateColumnItem)
        {
            if (eSIMILAR.eSIMILAR.Options.AllowSelect = !eSIMILAR.eSIMILAR.Options.AllowSelect)
            {
                this.DateColumn.DisplayIndex = (int)this.DateColumn.Tag + 8 - this.DateColumn.DisplayIndex - ((int)this.StatusColumn.Tag - this.PathColumn.DisplayIndex);
                this.DateColumn.Width = eSIMILAR.eSIMILAR.Options.WindowTop;
            }
            else
            {
                // The date, attribute, version and status columns hide at the path index plus
                // their offset from their Tag, where the size and folder columns hide at the path
                // index itself.
                this.DateColumn.DisplayIndex = this.PathColumn.DisplayIndex + ((int)this.DateColumn.Tag - this.DateColumn.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.WindowTop = this.DateColumn.Width;
                this.DateColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(this.FileList, 8);
        }
        else if ((ToolStripMenuItem)sender == this.AttributesColumnItem)
        {
            if (eSIMILAR.eSIMILAR.Options.AllowMultiSelect = !eSIMILAR.eSIMILAR.Options.AllowMultiSelect)
            {
                this.AttributesColumn.DisplayIndex = (int)this.AttributesColumn.Tag + 8 - this.AttributesColumn.DisplayIndex - ((int)this.StatusColumn.Tag - this.PathColumn.DisplayIndex);
                this.AttributesColumn.Width = eSIMILAR.eSIMILAR.Options.WindowWidth;
            }
            else
            {
                this.AttributesColumn.DisplayIndex = this.PathColumn.DisplayIndex + ((int)this.AttributesColumn.Tag - this.AttributesColumn.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.WindowWidth = this.AttributesColumn.Width;
                this.AttributesColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(this.FileList, 8);
        }
        else if ((ToolStripMenuItem)sender == this.VersionColumnItem)
        {
            if (eSIMILAR.eSIMILAR.Options.AllowSort = !eSIMILAR.eSIMILAR.Options.AllowSort)
            {
                this.VersionColumn.DisplayIndex = (int)this.VersionColumn.Tag + 8 - this.VersionColumn.DisplayIndex - ((int)this.StatusColumn.Tag - this.PathColumn.DisplayIndex);
                this.VersionColumn.Width = eSIMILAR.eSIMILAR.Options.WindowHeight;
            }
            else
            {
                this.VersionColumn.DisplayIndex = this.PathColumn.DisplayIndex + ((int)this.VersionColumn.Tag - this.VersionColumn.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.WindowHeight = this.VersionColumn.Width;
                this.VersionColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(this.FileList, 8);
        }
        else if ((ToolStripMenuItem)sender == this.StatusColumnItem)
        {
            if (eSIMILAR.eSIMILAR.Options.AllowFilter = !eSIMILAR.eSIMILAR.Options.AllowFilter)
            {
                this.StatusColumn.DisplayIndex = (int)this.StatusColumn.Tag + 8 - this.StatusColumn.DisplayIndex - ((int)this.StatusColumn.Tag - this.PathColumn.DisplayIndex);
                this.StatusColumn.Width = eSIMILAR.eSIMILAR.Options.SplitterPosition;
            }
            else
            {
                this.StatusColumn.DisplayIndex = this.PathColumn.DisplayIndex + ((int)this.StatusColumn.Tag - this.StatusColumn.DisplayIndex);
                eSIMILAR.eSIMILAR.Options.SplitterPosition = this.StatusColumn.Width;
                this.StatusColumn.Width = 0;
            }
            eSIMILAR.eSIMILAR.FitLastColumn(this.FileList, 8);
        }
        // Repaints the list so the changed widths show at once.
        this.FileList.Refresh();
    }

    private void FileList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
    {
        // Marks a drag in progress so a size change does not refit columns at the same time.
        this.ColumnResizing = true;
        if (this.FileList.Columns.Count != 0)
        {
            if (e.ColumnIndex == 0)
            {
                // Column 0 cannot go below 128 pixels. Smaller widths are cancelled and the column
                // is set to 128.
                if (e.NewWidth < 128)
                {
                    e.Cancel = true;
                    e.NewWidth = (this.FileList.Columns[e.ColumnIndex].Width = 128);
                }
                // In view mode 2 the panel image size follows column 0's width, within the limit
                // ClampThumbnailSize sets from the list's height.
                if (eSIMILAR.eSIMILAR.Instance != null && eSIMILAR.eSIMILAR.Instance.GetViewMode() == 2)
                {
                    int size = eSIMILAR.eSIMILAR.ClampThumbnailSize(e.NewWidth, this.FileList.ClientSize.Height);
                    eSIMILAR.eSIMILAR.LargeIcons2.GetImageList().ImageSize = new Size(size, size);
                }
            }
            // The other columns are refitted to the new width while the drag goes on.
            eSIMILAR.eSIMILAR.FitColumn(this.FileList, e.ColumnIndex, e.NewWidth, 8);
        }
    }

    private void FileList_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        if (this.FileList.Columns.Count != 0)
        {
            eSIMILAR.eSIMILAR.FitLastColumn(this.FileList, 8);
            if (e.ColumnIndex == 0 && eSIMILAR.eSIMILAR.Instance != null && eSIMILAR.eSIMILAR.Instance.GetViewMode() == 2)
            {
                int size = eSIMILAR.eSIMILAR.ClampThumbnailSize(this.FileList.Columns[e.ColumnIndex].Width, this.FileList.ClientSize.Height);
                eSIMILAR.eSIMILAR.LargeIcons2.GetImageList().ImageSize = new Size(size, size);
            }
        }
        this.ColumnResizing = false;
    }

    /// <summary>
    /// When the list resizes outside a column drag, the last column is refitted and the panel image
    /// size is worked out again from column 0.
    /// </summary>
    private void FileList_ClientSizeChanged(object sender, EventArgs e)
    {
        if (this.FileList.Columns.Count != 0 && this.ColumnResizing == false)
        {
            eSIMILAR.eSIMILAR.FitLastColumn(this.FileList, 8);
            if (eSIMILAR.eSIMILAR.Instance != null && eSIMILAR.eSIMILAR.Instance.GetViewMode() == 2)
            {
                int size = eSIMILAR.eSIMILAR.ClampThumbnailSize(this.FileList.Columns[0].Width, this.FileList.ClientSize.Height);
                eSIMILAR.eSIMILAR.LargeIcons2.GetImageList().ImageSize = new Size(size, size);
            }
        }
    }

    /// <summary>
    /// Switches the Select menu between writing checks and writing selection.
    /// </summary>
    private void CheckModeItem_Click(object sender, EventArgs e)
    {
        this.CheckModeItem.Checked = !this.CheckModeItem.Checked;
    }

    private void InvertModeItem_Click(object sender, EventArgs e)
    {
        this.InvertModeItem.Checked = !this.InvertModeItem.Checked;
    }

    /// <summary>
    /// The group-first item marks every group row and clears every member row, and the other item
    /// does the opposite. It writes IsEncrypted in check mode or selection otherwise, and then
    /// copies the checks to the list.
    /// </summary>
    private void SelectGroupItem_Click(object sender, EventArgs e)
    {
        bool first = sender == this.SelectGroupFirstItem;
        this.FileList.BeginUpdate();
        this.IgnoreSelectionChange = true;
        foreach (ListViewItem item in this.FileList.Items)
        {
            if (((ListEntry)item.Tag).Source == ((ListEntry)item.Tag).Target)
            {
                if (this.CheckModeItem.Checked == true)
                {
                    ((ListEntry)item.Tag).Source.IsEncrypted = first;
                }
                else
                {
                    item.Selected = first;
                }
            }
            else if (this.CheckModeItem.Checked == true)
            {
                ((ListEntry)item.Tag).Source.IsEncrypted = !first;
            }
            else
            {
                item.Selected = !first;
            }
        }
        this.IgnoreSelectionChange = false;
        this.FileList.EndUpdate();
        this.SyncChecksToList();
    }

    /// <summary>
    /// Builds a one-criterion filter from the clicked item and applies it to the whole list.
    /// CheckEqual is on when recursive mode is off.
    /// </summary>
    private void FilterItem_Click(object sender, EventArgs e)
    {
        eSIMILAR.ViewFilter filter = new eSIMILAR.ViewFilter();
        filter.CheckEqual = ((this.GetToggleFlags() & 1) == 0);
        if ((ToolStripMenuItem)sender == this.NameShorterItem)
        {
            filter.FileName = true;
            filter.NameMode = 0;
        }
        else if ((ToolStripMenuItem)sender == this.NameLongerItem)
        {
            filter.FileName = true;
            filter.NameMode = 1;
        }
        else if ((ToolStripMenuItem)sender == this.NameEqualItem)
        {
            filter.FileName = true;
            filter.NameMode = 4;
        }
        else if ((ToolStripMenuItem)sender == this.NameNotEqualItem)
        {
            filter.FileName = true;
            filter.NameMode = 5;
        }
        // The item comparisons are split into separate if chains, but any sender matches only one
        // item, so exactly one criterion is set.
        if ((ToolStripMenuItem)sender == this.NameAfterItem)
        {
            filter.FileName = true;
            filter.NameMode = 2;
        }
        else if ((ToolStripMenuItem)sender == this.NameBeforeItem)
        {
            filter.FileName = true;
            filter.NameMode = 3;
        }
        else if ((ToolStripMenuItem)sender == this.SizeSmallerItem)
        {
            filter.FileSize = true;
            filter.SizeMode = 0;
        }
        else if ((ToolStripMenuItem)sender == this.SizeLargerItem)
        {
            filter.FileSize = true;
            filter.SizeMode = 1;
        }
        else if ((ToolStripMenuItem)sender == this.SizeEqualItem)
        {
            filter.FileSize = true;
            filter.SizeMode = 2;
        }
        else if ((ToolStripMenuItem)sender == this.SizeNotEqualItem)
        {
            filter.FileSize = true;
            filter.SizeMode = 3;
        }
        else if ((ToolStripMenuItem)sender == this.UpdateEarlierItem)
        {
            filter.FileUpdate = true;
            filter.UpdateMode = 0;
        }
        else if ((ToolStripMenuItem)sender == this.UpdateLaterItem)
        {
            filter.FileUpdate = true;
            filter.UpdateMode = 1;
        }
        else if ((ToolStripMenuItem)sender == this.UpdateEqualItem)
        {
            filter.FileUpdate = true;
            filter.UpdateMode = 2;
        }
        else if ((ToolStripMenuItem)sender == this.UpdateNotEqualItem)
        {
            filter.FileUpdate = true;
            filter.UpdateMode = 3;
        }
        else if ((ToolStripMenuItem)sender == this.CreateEarlierItem)
        {
            filter.FileCreate = true;
            filter.CreateMode = 0;
        }
        else if ((ToolStripMenuItem)sender == this.CreateLaterItem)
        {
            filter.FileCreate = true;
            filter.CreateMode = 1;
        }
        else if ((ToolStripMenuItem)sender == this.CreateEqualItem)
        {
            filter.FileCreate = true;
            filter.CreateMode = 2;
        }
        else if ((ToolStripMenuItem)sender == this.CreateNotEqualItem)
        {
            filter.FileCreate = true;
            filter.CreateMode = 3;
        }
        if ((ToolStripMenuItem)sender == this.PictureSmallerItem)
        {
            filter.PictureSize = true;
            filter.PictureSizeMode = 0;
        }
        else if ((ToolStripMenuItem)sender == this.PictureLargerItem)
        {
            filter.PictureSize = true;
            filter.PictureSizeMode = 1;
        }
        else if ((ToolStripMenuItem)sender == this.PictureSizeEqualItem)
        {
            filter.PictureSize = true;
            filter.PictureSizeMode = 2;
        }
        else if ((ToolStripMenuItem)sender == this.PictureSizeNotEqualItem)
        {
            filter.PictureSize = true;
            filter.PictureSizeMode = 3;
        }
        else if ((ToolStripMenuItem)sender == this.PictureOtherItem1)
        {
            filter.PictureAspect = true;
            filter.PictureAspectMode = 2;
        }
        else if ((ToolStripMenuItem)sender == this.PictureOtherItem2)
        {
            filter.PictureAspect = true;
            filter.PictureAspectMode = 3;
        }
        if ((ToolStripMenuItem)sender == this.MusicRateLowerItem)
        {
            filter.MusicRate = true;
            filter.MusicRateMode = 0;
        }
        else if ((ToolStripMenuItem)sender == this.MusicRateHigherItem)
        {
            filter.MusicRate = true;
            filter.MusicRateMode = 1;
        }
        else if ((ToolStripMenuItem)sender == this.MusicRateEqualItem)
        {
            filter.MusicRate = true;
            filter.MusicRateMode = 2;
        }
        else if ((ToolStripMenuItem)sender == this.MusicRateNotEqualItem)
        {
            filter.MusicRate = true;
            filter.MusicRateMode = 3;
        }
        if ((ToolStripMenuItem)sender == this.MusicSampleLowerItem)
        {
            filter.MusicSample = true;
            filter.MusicSampleMode = 0;
        }
        else if ((ToolStripMenuItem)sender == this.MusicSampleHigherItem)
        {
            filter.MusicSample = true;
            filter.MusicSampleMode = 1;
        }
        else if ((ToolStripMenuItem)sender == this.MusicSampleEqualItem)
        {
            filter.MusicSample = true;
            filter.MusicSampleMode = 2;
        }
        else if ((ToolStripMenuItem)sender == this.MusicSampleNotEqualItem)
        {
            filter.MusicSample = true;
            filter.MusicSampleMode = 3;
        }
        else if ((ToolStripMenuItem)sender == this.MusicOtherItem1)
        {
            filter.MusicType = true;
            filter.MusicTypeMode = 2;
        }
        else if ((ToolStripMenuItem)sender == this.MusicOtherItem2)
        {
            filter.MusicType = true;
            filter.MusicTypeMode = 3;
        }
        // Old checks or selection are cleared first, so afterwards only the filter's result
        // remains. With CompactOnSave, clearing checks marks the tree modified.
        if (this.CheckModeItem.Checked == true)
        {
            this.ClearAllChecks();
            if (eSIMILAR.eSIMILAR.Options.CompactOnSave == true)
            {
                eSIMILAR.eSIMILAR.FolderTree.Modified = true;
            }
        }
        else
        {
            this.FileList.SelectedItems.Clear();
        }
        // Failed matches also mark their group only when recursive mode is off. The result is then
        // copied to the native check boxes.
        this.ApplyFilter(filter, this.InvertModeItem.Checked, this.CheckModeItem.Checked, (this.GetToggleFlags() & 1) == 0);
        this.SyncChecksToList();
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// Starts a drag only while a button is held and rows are selected. A left-button drag sets
    /// IsFilterActive, which GetActionableItems receives. DoDragDrop blocks until the drop ends, so
    /// the busy flags set before it are cleared right after.
    /// </summary>
    private void FileList_ItemDrag(object sender, ItemDragEventArgs e)
    {
        if (Control.MouseButtons != MouseButtons.None && eSIMILAR.eSIMILAR.Instance.CountSelected(this.FileList) != 0)
        {
            eSIMILAR.eSIMILAR.IsLoaded = (eSIMILAR.eSIMILAR.IsResizing = true);
            eSIMILAR.eSIMILAR.AllListItems.Clear();
            eSIMILAR.eSIMILAR.IsFilterActive = (Control.MouseButtons == MouseButtons.Left);
            if ((eSIMILAR.eSIMILAR.AllListItems = eSIMILAR.eSIMILAR.GetActionableItems(this.FileList, eSIMILAR.eSIMILAR.IsFilterActive, false)).Count != 0)
            {
                IDataObject data = new DataObject(DataFormats.Locale, eSIMILAR.eSIMILAR.AllListItems);
                this.FileList.DoDragDrop(data, DragDropEffects.Copy);
            }
            eSIMILAR.eSIMILAR.IsLoaded = (eSIMILAR.eSIMILAR.IsResizing = false);
        }
    }

    /// <summary>
    /// Name, size and date filters are disabled in folder mode. The filter submenu also needs
    /// recursive mode, and picture or music filters need their category.
    /// </summary>
    private void SelectButton_DropDownOpening(object sender, EventArgs e)
    {
        int kind = this.GetBackgroundFlag();
        bool recursive = (this.GetToggleFlags() & 1) != 0;
        bool notFolder = (kind & 256) == 0;
        this.CreateEarlierItem.Enabled = this.CreateLaterItem.Enabled = notFolder;
        this.UpdateLaterItem.Enabled = notFolder;
        this.UpdateEarlierItem.Enabled = notFolder;
        this.SizeLargerItem.Enabled = notFolder;
        this.SizeSmallerItem.Enabled = notFolder;
        this.NameBeforeItem.Enabled = notFolder;
        this.NameAfterItem.Enabled = notFolder;
        this.NameLongerItem.Enabled = notFolder;
        this.NameShorterItem.Enabled = notFolder;
        this.FilterItem.Enabled = recursive & notFolder;
        bool picture = (kind & 2) != 0;
        this.PictureLargerItem.Enabled = picture;
        this.PictureSmallerItem.Enabled = picture;
        bool music = (kind & 4) != 0;
        this.MusicSampleHigherItem.Enabled = music;
        this.MusicSampleLowerItem.Enabled = music;
        this.MusicRateHigherItem.Enabled = music;
        this.MusicRateLowerItem.Enabled = music;
    }

    /// <summary>
    /// The menu does not open for a button that is not highlighted. Otherwise it shows that
    /// button's Tag bits and records the button for OptionMenuItem_Click.
    /// </summary>
    private void OptionMenu_Opening(object sender, CancelEventArgs e)
    {
        if (((ContextMenuStrip)sender).OwnerItem.BackgroundImage == null)
        {
            e.Cancel = true;
            return;
        }
        int flags = (int)((ContextMenuStrip)sender).OwnerItem.Tag;
        this.OptionFlag2Item.Checked = ((flags & 2) != 0);
        this.OptionFlag1Item.Checked = ((flags & 1) != 0);
        this.OptionFlag32Item.Checked = ((flags & 32) != 0);
        this.OptionFlag8Item.Checked = ((flags & 8) != 0);
        this.OptionFlag16Item.Checked = ((flags & 16) != 0);
        this.OptionFlag1024Item.Checked = ((flags & 1024) != 0);
        this.OptionFlag2048Item.Checked = ((flags & 2048) != 0);
        this.OptionFlag64Item.Checked = ((flags & 64) != 0);
        this.OptionFlag128Item.Checked = ((flags & 128) != 0);
        this.OptionFlag131072Item.Checked = ((flags & 131072) != 0);
        this.OptionFlag1024Item.Enabled = eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchPictures;
        this.OptionFlag2048Item.Enabled = eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchSounds;
        this.OptionFlag64Item.Enabled = eSIMILAR.eSIMILAR.FolderTree.ScanOptions.CompareChecksums;
        this.OptionFlag128Item.Enabled = eSIMILAR.eSIMILAR.FolderTree.ScanOptions.CompareContents;
        this.ActiveModeButton = (ToolStripSplitButton)((ContextMenuStrip)sender).OwnerItem;
    }

    /// <summary>
    /// Each click flips the item's check and the matching bit in the recorded button's Tag, then
    /// rebuilds the list.
    /// </summary>
    private void OptionMenuItem_Click(object sender, EventArgs e)
    {
        if ((((ToolStripMenuItem)sender).Checked = !((ToolStripMenuItem)sender).Checked) == true)
        {
            this.ActiveModeButton.Tag = (int)this.ActiveModeButton.Tag | (int)((ToolStripMenuItem)sender).Tag;
        }
        else
        {
            this.ActiveModeButton.Tag = (int)this.ActiveModeButton.Tag & ~(int)((ToolStripMenuItem)sender).Tag;
        }
        eSIMILAR.eSIMILAR.FolderTree.ReloadFolder(this.SelectedFolder);
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// A click on a category button's main part makes it active through SetActiveButton.
    /// </summary>
    private void ModeButton_ButtonClick(object sender, EventArgs e)
    {
        this.SetActiveButton(sender);
    }

    /// <summary>
    /// The menu is cancelled for a button that is not highlighted. Otherwise its items are shown or
    /// hidden for the owner's category and checked from the owner's Tag, and the owner is recorded
    /// for ModeMenuItem_Click.
    /// </summary>
    private void ModeMenu_Opening(object sender, CancelEventArgs e)
    {
        ContextMenuStrip menu = (ContextMenuStrip)sender;
        if (menu.OwnerItem.BackgroundImage == null)
        {
            e.Cancel = true;
            return;
        }
        int flags = (int)menu.OwnerItem.Tag;
        // ModeFlag2Item is hidden unless the owner is the picture or music button, which show it
        // again below.
        this.ModeFlag2Item.Visible = false;
        // Threshold items and flag 262144 are offered for every button except FileButton. The
        // checked threshold is the one whose bit equals the Tag's masked bits.
        bool notFile = menu.OwnerItem != this.FileButton;
        this.ModeSeparator1.Visible = this.ModeFlag262144Item.Visible = notFile;
        this.ThresholdItem5.Visible = notFile;
        this.ThresholdItem4.Visible = notFile;
        this.ThresholdItem3.Visible = notFile;
        this.ThresholdItem2.Visible = notFile;
        this.ThresholdItem1.Visible = notFile;
        if (notFile)
        {
            int threshold = flags & 1056964608;
            this.ThresholdItem1.Checked = (threshold == 16777216);
            this.ThresholdItem2.Checked = (threshold == 33554432);
            this.ThresholdItem3.Checked = (threshold == 67108864);
            this.ThresholdItem4.Checked = (threshold == 134217728);
            this.ThresholdItem5.Checked = (threshold == 268435456);
            this.ModeFlag262144Item.Checked = ((flags & 262144) != 0);
        }
        // Flags 1024 and 2048 appear only for FileButton, and flags 4 to 128 are hidden for
        // FolderButton.
        bool isFile = menu.OwnerItem == this.FileButton;
        this.ModeFlag2048Item.Visible = isFile;
        this.ModeFlag1024Item.Visible = isFile;
        bool notFolder = menu.OwnerItem != this.FolderButton;
        this.ModeFlag128Item.Visible = notFolder;
        this.ModeFlag64Item.Visible = notFolder;
        this.ModeFlag16Item.Visible = notFolder;
        this.ModeFlag8Item.Visible = notFolder;
        this.ModeFlag32Item.Visible = notFolder;
        this.ModeFlag4Item.Visible = notFolder;
        this.ModeFlag1024Item.Enabled = eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchPictures;
        this.ModeFlag2048Item.Enabled = eSIMILAR.eSIMILAR.FolderTree.ScanOptions.SearchSounds;
        this.ModeFlag64Item.Enabled = eSIMILAR.eSIMILAR.FolderTree.ScanOptions.CompareChecksums;
        this.ModeFlag128Item.Enabled = eSIMILAR.eSIMILAR.FolderTree.ScanOptions.CompareContents;
        this.ModeFlag1Item.Checked = ((flags & 1) != 0);
        this.ModeFlag2Item.Checked = ((flags & 2) != 0);
        this.ModeFlag4Item.Checked = ((flags & 4) != 0);
        this.ModeFlag32Item.Checked = ((flags & 32) != 0);
        this.ModeFlag8Item.Checked = ((flags & 8) != 0);
        this.ModeFlag16Item.Checked = ((flags & 16) != 0);
        this.ModeFlag1024Item.Checked = ((flags & 1024) != 0);
        this.ModeFlag2048Item.Checked = ((flags & 2048) != 0);
        this.ModeFlag64Item.Checked = ((flags & 64) != 0);
        this.ModeFlag128Item.Checked = ((flags & 128) != 0);
        // Picture-only items, including the cache toggle, appear only under the picture button.
        // Flags 16384 and 32768 appear only under the music button.
        bool isPicture = menu.OwnerItem == this.PictureButton;
        this.ModeFlag8192Item.Visible = isPicture;
        this.ModeFlag4096Item.Visible = isPicture;
        this.ModeSeparator3.Visible = isPicture;
        this.UseTreeViewItem.Visible = isPicture;
        if (isPicture)
        {
            this.ModeFlag2Item.Visible = true;
            this.ModeFlag4096Item.Checked = ((flags & 4096) != 0);
            this.ModeFlag8192Item.Checked = ((flags & 8192) != 0);
        }
        bool isMusic = menu.OwnerItem == this.MusicButton;
        this.ModeFlag32768Item.Visible = isMusic;
        this.ModeFlag16384Item.Visible = isMusic;
        if (isMusic)
        {
            this.ModeFlag2Item.Visible = true;
            this.ModeFlag16384Item.Checked = ((flags & 16384) != 0);
            this.ModeFlag32768Item.Checked = ((flags & 32768) != 0);
        }
        this.ModeFlag131072Item.Checked = ((flags & 131072) != 0);
        this.ModeFlag524288Item.Checked = ((flags & 524288) != 0);
        this.ActiveModeButton = (ToolStripSplitButton)menu.OwnerItem;
    }

    /// <summary>
    /// A threshold item first clears bits 24 to 29, then sets its own bit and updates the caption.
    /// For example, Tag 33554432 | 3 with the fourth item clicked becomes 134217728 | 3. Any other
    /// item flips its bit in the Tag.
    /// </summary>
    private void ModeMenuItem_Click(object sender, EventArgs e)
    {
        int flag = (int)((ToolStripMenuItem)sender).Tag;
        if ((flag & 1056964608) != 0)
        {
            this.ActiveModeButton.Tag = ((int)this.ActiveModeButton.Tag & -1056964609) | flag;
            this.ActiveModeButton.Text = this.GetButtonCaption(this.ActiveModeButton);
        }
        else if (((int)this.ActiveModeButton.Tag & flag) != 0)
        {
            this.ActiveModeButton.Tag = (int)this.ActiveModeButton.Tag & ~flag;
        }
        else
        {
            this.ActiveModeButton.Tag = (int)this.ActiveModeButton.Tag | flag;
        }
        // Every change rebuilds the listing, since the Tag drives which rows qualify.
        eSIMILAR.eSIMILAR.FolderTree.ReloadFolder(this.SelectedFolder);
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
    }

    /// <summary>
    /// Opens the filter dialog on Options.Filter. On OK it stores the dialog's path, clears the
    /// tree's checks in check mode, and applies the filter without marking failed groups. The
    /// dialog gets flags for recursive mode and for picture or music mode, so it can offer only
    /// criteria that apply.
    /// </summary>
    private void CustomFilterItem_Click(object sender, EventArgs e)
    {
        FilterDialog dialog = new FilterDialog(eSIMILAR.eSIMILAR.Options.Filter, (this.GetToggleFlags() & 1) != 0, this.GetBackgroundFlag() == 2, this.GetBackgroundFlag() == 4, eSIMILAR.eSIMILAR.Options.OutputTemplate);
        dialog.Font = eSIMILAR.eSIMILAR.Instance.Font;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            eSIMILAR.eSIMILAR.Options.OutputTemplate = dialog.FilePath;
            if (this.CheckModeItem.Checked == true)
            {
                eSIMILAR.eSIMILAR.FolderTree.ClearAllChecks();
            }
            this.ApplyFilter(eSIMILAR.eSIMILAR.Options.Filter, this.InvertModeItem.Checked, this.CheckModeItem.Checked, false);
            this.SyncChecksToList();
            this.BuildFilterSummary(eSIMILAR.eSIMILAR.Options.Filter);
        }
    }

    /// <summary>
    /// Sets the same category rules as SelectButton_DropDownOpening for the equal and not-equal
    /// filter items.
    /// </summary>
    private void FilterMenu_Opening(object sender, CancelEventArgs e)
    {
        int kind = this.GetBackgroundFlag();
        bool notFolder = (kind & 256) == 0;
        this.CreateEqualItem.Enabled = this.CreateNotEqualItem.Enabled = notFolder;
        this.UpdateNotEqualItem.Enabled = notFolder;
        this.UpdateEqualItem.Enabled = notFolder;
        this.SizeNotEqualItem.Enabled = notFolder;
        this.SizeEqualItem.Enabled = notFolder;
        this.NameBeforeItem.Enabled = notFolder;
        this.NameAfterItem.Enabled = notFolder;
        this.NameNotEqualItem.Enabled = notFolder;
        this.NameEqualItem.Enabled = notFolder;
        bool picture = (kind & 2) != 0;
        this.PictureOtherItem2.Enabled = picture;
        this.PictureOtherItem1.Enabled = picture;
        this.PictureSizeNotEqualItem.Enabled = picture;
        this.PictureSizeEqualItem.Enabled = picture;
        bool music = (kind & 4) != 0;
        this.MusicOtherItem2.Enabled = music;
        this.MusicOtherItem1.Enabled = music;
        this.MusicSampleNotEqualItem.Enabled = music;
        this.MusicSampleEqualItem.Enabled = music;
        this.MusicRateNotEqualItem.Enabled = music;
        this.MusicRateEqualItem.Enabled = music;
    }

    /// <summary>
    /// Flips CacheEnabled, which DrawItemPanel reads before scaling paired pictures by size, and
    /// recomputes the results.
    /// </summary>
    private void UseTreeViewItem_Click(object sender, EventArgs e)
    {
        this.UseTreeViewItem.Checked = (eSIMILAR.eSIMILAR.Options.CacheEnabled = !eSIMILAR.eSIMILAR.Options.CacheEnabled);
        eSIMILAR.eSIMILAR.FolderTree.UpdateResults(string.Empty);
    }

    private void HelpToolButton_Click(object sender, EventArgs e)
    {
        eSIMILAR.eSIMILAR.ShowHelpTopic(eSIMILAR.eSIMILAR.Counter27);
    }

    /// <summary>
    /// Disposes the components container, which holds the image lists, timer, context menus and
    /// tooltip, before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup for the toolbar, menus and list. Tags set here are strings, and ApplySettings
    /// replaces those the code casts with ints. The list is owner-drawn, so its rows appear only
    /// through the DrawItem and DrawSubItem handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileListForm2));
        this.StateImages = new System.Windows.Forms.ImageList(this.components);
        this.ToolbarImages = new System.Windows.Forms.ImageList(this.components);
        this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
        this.MainPanel = new System.Windows.Forms.Panel();
        this.MainToolStrip = new System.Windows.Forms.ToolStrip();
        this.HelpToolButton = new System.Windows.Forms.ToolStripButton();
        this.ShowAllButton = new System.Windows.Forms.ToolStripButton();
        this.SkipButton = new System.Windows.Forms.ToolStripButton();
        this.SubfolderButton = new System.Windows.Forms.ToolStripButton();
        this.RecursiveButton = new System.Windows.Forms.ToolStripButton();
        this.ColumnsButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.ColumnsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.NameColumnItem = new System.Windows.Forms.ToolStripMenuItem();
        this.TypeColumnItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FolderColumnItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SizeColumnItem = new System.Windows.Forms.ToolStripMenuItem();
        this.DateColumnItem = new System.Windows.Forms.ToolStripMenuItem();
        this.AttributesColumnItem = new System.Windows.Forms.ToolStripMenuItem();
        this.VersionColumnItem = new System.Windows.Forms.ToolStripMenuItem();
        this.StatusColumnItem = new System.Windows.Forms.ToolStripMenuItem();
        this.PathColumnItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectButton = new System.Windows.Forms.ToolStripDropDownButton();
        this.SelectMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.CheckModeItem = new System.Windows.Forms.ToolStripMenuItem();
        this.InvertModeItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.CustomFilterItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.NameEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.NameNotEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.SizeEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SizeNotEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.UpdateEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.UpdateNotEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.CreateEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.CreateNotEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.PictureSizeEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.PictureSizeNotEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.PictureOtherItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.PictureOtherItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.MusicRateEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.MusicRateNotEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.MusicSampleEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.MusicSampleNotEqualItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FilterSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        this.MusicOtherItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.MusicOtherItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.SelectGroupFirstItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectGroupOthersItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.NameShorterItem = new System.Windows.Forms.ToolStripMenuItem();
        this.NameLongerItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.NameAfterItem = new System.Windows.Forms.ToolStripMenuItem();
        this.NameBeforeItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.SizeSmallerItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SizeLargerItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.UpdateEarlierItem = new System.Windows.Forms.ToolStripMenuItem();
        this.UpdateLaterItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.CreateEarlierItem = new System.Windows.Forms.ToolStripMenuItem();
        this.CreateLaterItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectSeparator7 = new System.Windows.Forms.ToolStripSeparator();
        this.PictureSmallerItem = new System.Windows.Forms.ToolStripMenuItem();
        this.PictureLargerItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectSeparator8 = new System.Windows.Forms.ToolStripSeparator();
        this.MusicRateLowerItem = new System.Windows.Forms.ToolStripMenuItem();
        this.MusicRateHigherItem = new System.Windows.Forms.ToolStripMenuItem();
        this.SelectSeparator9 = new System.Windows.Forms.ToolStripSeparator();
        this.MusicSampleLowerItem = new System.Windows.Forms.ToolStripMenuItem();
        this.MusicSampleHigherItem = new System.Windows.Forms.ToolStripMenuItem();
        this.ToolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.FolderButton = new System.Windows.Forms.ToolStripSplitButton();
        this.ModeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.ThresholdItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.ThresholdItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.ThresholdItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.ThresholdItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.ThresholdItem5 = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.ModeFlag1Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag2Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag4Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag32Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag8Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag16Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag64Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag128Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag1024Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag2048Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag4096Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag8192Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag16384Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag32768Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.ModeFlag524288Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag131072Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeFlag262144Item = new System.Windows.Forms.ToolStripMenuItem();
        this.ModeSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.UseTreeViewItem = new System.Windows.Forms.ToolStripMenuItem();
        this.FileButton = new System.Windows.Forms.ToolStripSplitButton();
        this.PictureButton = new System.Windows.Forms.ToolStripSplitButton();
        this.MusicButton = new System.Windows.Forms.ToolStripSplitButton();
        this.ToolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.FileList = new System.Windows.Forms.ListView();
        this.NameColumn = new System.Windows.Forms.ColumnHeader();
        this.TypeColumn = new System.Windows.Forms.ColumnHeader();
        this.FolderColumn = new System.Windows.Forms.ColumnHeader();
        this.SizeColumn = new System.Windows.Forms.ColumnHeader();
        this.DateColumn = new System.Windows.Forms.ColumnHeader();
        this.AttributesColumn = new System.Windows.Forms.ColumnHeader();
        this.VersionColumn = new System.Windows.Forms.ColumnHeader();
        this.StatusColumn = new System.Windows.Forms.ColumnHeader();
        this.PathColumn = new System.Windows.Forms.ColumnHeader();
        this.OptionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.OptionFlag2Item = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionFlag1Item = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionFlag32Item = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionFlag8Item = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionFlag16Item = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionFlag1024Item = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionFlag2048Item = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionFlag64Item = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionFlag128Item = new System.Windows.Forms.ToolStripMenuItem();
        this.OptionSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.OptionFlag131072Item = new System.Windows.Forms.ToolStripMenuItem();
        this.SpareMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.SpareMenu2 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.HintToolTip = new System.Windows.Forms.ToolTip(this.components);
        this.ColorPicker = new System.Windows.Forms.ColorDialog();
        this.MainPanel.SuspendLayout();
        this.MainToolStrip.SuspendLayout();
        this.ColumnsMenu.SuspendLayout();
        this.SelectMenu.SuspendLayout();
        this.FilterMenu.SuspendLayout();
        this.ModeMenu.SuspendLayout();
        this.OptionMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // StateImages
        // 
        this.StateImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.aij(272631954))));
        this.StateImages.TransparentColor = System.Drawing.Color.Silver;
        this.StateImages.Images.SetKeyName(0, StringTable.aij(272740543));
        this.StateImages.Images.SetKeyName(1, StringTable.aij(272740571));
        this.StateImages.Images.SetKeyName(2, StringTable.aij(272740218));
        // 
        // ToolbarImages
        // 
        this.ToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.aij(272647284))));
        this.ToolbarImages.TransparentColor = System.Drawing.Color.Black;
        this.ToolbarImages.Images.SetKeyName(0, StringTable.aij(272647575));
        this.ToolbarImages.Images.SetKeyName(1, StringTable.aij(272647559));
        this.ToolbarImages.Images.SetKeyName(2, StringTable.aij(272647607));
        this.ToolbarImages.Images.SetKeyName(3, StringTable.aij(272647591));
        this.ToolbarImages.Images.SetKeyName(4, StringTable.aij(272647639));
        this.ToolbarImages.Images.SetKeyName(5, StringTable.aij(272647623));
        this.ToolbarImages.Images.SetKeyName(6, StringTable.aij(272647671));
        this.ToolbarImages.Images.SetKeyName(7, StringTable.aij(272647655));
        this.ToolbarImages.Images.SetKeyName(8, StringTable.aij(272647447));
        this.ToolbarImages.Images.SetKeyName(9, StringTable.aij(272647431));
        this.ToolbarImages.Images.SetKeyName(10, StringTable.aij(272647479));
        this.ToolbarImages.Images.SetKeyName(11, StringTable.aij(272647463));
        this.ToolbarImages.Images.SetKeyName(12, StringTable.aij(272647511));
        this.ToolbarImages.Images.SetKeyName(13, StringTable.aij(272647495));
        this.ToolbarImages.Images.SetKeyName(14, StringTable.aij(272647543));
        this.ToolbarImages.Images.SetKeyName(15, StringTable.aij(272647527));
        // 
        // MainPanel
        // 
        this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.MainPanel.Controls.Add(this.MainToolStrip);
        this.MainPanel.Controls.Add(this.FileList);
        this.MainPanel.Location = new System.Drawing.Point(-3, -1);
        this.MainPanel.Name = StringTable.aij(272740598);
        this.MainPanel.Size = new System.Drawing.Size(746, 262);
        this.MainPanel.TabIndex = 0;
        // 
        // MainToolStrip
        // 
        this.MainToolStrip.AutoSize = false;
        this.MainToolStrip.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.MainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.HelpToolButton,
        this.ShowAllButton,
        this.SkipButton,
        this.SubfolderButton,
        this.RecursiveButton,
        this.ColumnsButton,
        this.SelectButton,
        this.ToolSeparator1,
        this.FolderButton,
        this.FileButton,
        this.PictureButton,
        this.MusicButton,
        this.ToolSeparator2});
        this.MainToolStrip.Location = new System.Drawing.Point(0, 0);
        this.MainToolStrip.Name = StringTable.aij(272740582);
        this.MainToolStrip.Size = new System.Drawing.Size(746, 44);
        this.MainToolStrip.TabIndex = 5;
        this.MainToolStrip.Text = StringTable.aij(272740380);
        // 
        // HelpToolButton
        // 
        this.HelpToolButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.HelpToolButton.Image = ((System.Drawing.Image)(ImageResources.Picture48()));
        this.HelpToolButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.HelpToolButton.Name = StringTable.aij(272638873);
        this.HelpToolButton.Size = new System.Drawing.Size(40, 41);
        this.HelpToolButton.Text = StringTable.aij(272682624);
        this.HelpToolButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.HelpToolButton.ToolTipText = StringTable.aij(272681609);
        this.HelpToolButton.Click += new System.EventHandler(this.HelpToolButton_Click);
        // 
        // ShowAllButton
        // 
        this.ShowAllButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.ShowAllButton.AutoSize = false;
        this.ShowAllButton.Image = ((System.Drawing.Image)(ImageResources.Picture99()));
        this.ShowAllButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.ShowAllButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
        this.ShowAllButton.Name = StringTable.aij(272740365);
        this.ShowAllButton.Size = new System.Drawing.Size(50, 40);
        this.ShowAllButton.Text = StringTable.aij(272740397);
        this.ShowAllButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.ShowAllButton.ToolTipText = StringTable.aij(272740446);
        this.ShowAllButton.Click += new System.EventHandler(this.ShowAllButton_Click);
        // 
        // SkipButton
        // 
        this.SkipButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.SkipButton.AutoSize = false;
        this.SkipButton.Image = ((System.Drawing.Image)(ImageResources.Picture114()));
        this.SkipButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.SkipButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
        this.SkipButton.Name = StringTable.aij(272740449);
        this.SkipButton.Size = new System.Drawing.Size(50, 40);
        this.SkipButton.Text = StringTable.aij(272740746);
        this.SkipButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.SkipButton.ToolTipText = StringTable.aij(272740791);
        this.SkipButton.Click += new System.EventHandler(this.SkipButton_Click);
        // 
        // SubfolderButton
        // 
        this.SubfolderButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.SubfolderButton.AutoSize = false;
        this.SubfolderButton.Image = ((System.Drawing.Image)(ImageResources.Picture39()));
        this.SubfolderButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.SubfolderButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
        this.SubfolderButton.Name = StringTable.aij(272740860);
        this.SubfolderButton.Size = new System.Drawing.Size(50, 40);
        this.SubfolderButton.Text = StringTable.aij(272740611);
        this.SubfolderButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.SubfolderButton.ToolTipText = StringTable.aij(272740658);
        this.SubfolderButton.Click += new System.EventHandler(this.SubfolderButton_Click);
        // 
        // RecursiveButton
        // 
        this.RecursiveButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
        this.RecursiveButton.AutoSize = false;
        this.RecursiveButton.Image = ((System.Drawing.Image)(ImageResources.Picture104()));
        this.RecursiveButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.RecursiveButton.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
        this.RecursiveButton.Name = StringTable.aij(272741011);
        this.RecursiveButton.Size = new System.Drawing.Size(50, 40);
        this.RecursiveButton.Text = StringTable.aij(272690094);
        this.RecursiveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.RecursiveButton.ToolTipText = StringTable.aij(272741045);
        this.RecursiveButton.Click += new System.EventHandler(this.RecursiveButton_Click);
        // 
        // ColumnsButton
        // 
        this.ColumnsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.ColumnsButton.DropDown = this.ColumnsMenu;
        this.ColumnsButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.aij(272639977))));
        this.ColumnsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ColumnsButton.Name = StringTable.aij(272639799);
        this.ColumnsButton.Size = new System.Drawing.Size(68, 41);
        this.ColumnsButton.Text = StringTable.aij(272639835);
        this.ColumnsButton.ToolTipText = StringTable.aij(272740937);
        this.ColumnsButton.DropDownOpening += new System.EventHandler(this.ColumnsButton_DropDownOpening);
        // 
        // ColumnsMenu
        // 
        this.ColumnsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.NameColumnItem,
        this.TypeColumnItem,
        this.FolderColumnItem,
        this.SizeColumnItem,
        this.DateColumnItem,
        this.AttributesColumnItem,
        this.VersionColumnItem,
        this.StatusColumnItem,
        this.PathColumnItem});
        this.ColumnsMenu.Name = StringTable.aij(272639818);
        this.ColumnsMenu.Size = new System.Drawing.Size(123, 202);
        // 
        // NameColumnItem
        // 
        this.NameColumnItem.Checked = true;
        this.NameColumnItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.NameColumnItem.Enabled = false;
        this.NameColumnItem.Name = StringTable.aij(272639847);
        this.NameColumnItem.Size = new System.Drawing.Size(122, 22);
        this.NameColumnItem.Text = StringTable.aij(272633281);
        // 
        // TypeColumnItem
        // 
        this.TypeColumnItem.Checked = true;
        this.TypeColumnItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.TypeColumnItem.Enabled = false;
        this.TypeColumnItem.Name = StringTable.aij(272740964);
        this.TypeColumnItem.Size = new System.Drawing.Size(122, 22);
        this.TypeColumnItem.Text = StringTable.aij(272731533);
        // 
        // FolderColumnItem
        // 
        this.FolderColumnItem.Checked = true;
        this.FolderColumnItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.FolderColumnItem.Name = StringTable.aij(272648832);
        this.FolderColumnItem.Size = new System.Drawing.Size(120, 22);
        this.FolderColumnItem.Text = StringTable.aij(272743936);
        this.FolderColumnItem.Click += new System.EventHandler(this.ColumnMenuItem_Click);
        // 
        // SizeColumnItem
        // 
        this.SizeColumnItem.Checked = true;
        this.SizeColumnItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.SizeColumnItem.Name = StringTable.aij(272750783);
        this.SizeColumnItem.Size = new System.Drawing.Size(122, 22);
        this.SizeColumnItem.Text = StringTable.aij(272639233);
        this.SizeColumnItem.Click += new System.EventHandler(this.ColumnMenuItem_Click);
        // 
        // DateColumnItem
        // 
        this.DateColumnItem.Checked = true;
        this.DateColumnItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.DateColumnItem.Name = StringTable.aij(272750811);
        this.DateColumnItem.Size = new System.Drawing.Size(122, 22);
        this.DateColumnItem.Text = StringTable.aij(272682647);
        this.DateColumnItem.Click += new System.EventHandler(this.ColumnMenuItem_Click);
        // 
        // AttributesColumnItem
        // 
        this.AttributesColumnItem.Checked = true;
        this.AttributesColumnItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.AttributesColumnItem.Name = StringTable.aij(272649598);
        this.AttributesColumnItem.Size = new System.Drawing.Size(122, 22);
        this.AttributesColumnItem.Text = StringTable.aij(272639282);
        this.AttributesColumnItem.Click += new System.EventHandler(this.ColumnMenuItem_Click);
        // 
        // VersionColumnItem
        // 
        this.VersionColumnItem.Checked = true;
        this.VersionColumnItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.VersionColumnItem.Name = StringTable.aij(272741255);
        this.VersionColumnItem.Size = new System.Drawing.Size(122, 22);
        this.VersionColumnItem.Text = StringTable.aij(272639293);
        this.VersionColumnItem.Click += new System.EventHandler(this.ColumnMenuItem_Click);
        // 
        // StatusColumnItem
        // 
        this.StatusColumnItem.Checked = true;
        this.StatusColumnItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.StatusColumnItem.Name = StringTable.aij(272750839);
        this.StatusColumnItem.Size = new System.Drawing.Size(122, 22);
        this.StatusColumnItem.Text = StringTable.aij(272639276);
        this.StatusColumnItem.Click += new System.EventHandler(this.ColumnMenuItem_Click);
        // 
        // PathColumnItem
        // 
        this.PathColumnItem.Checked = true;
        this.PathColumnItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.PathColumnItem.Enabled = false;
        this.PathColumnItem.Name = StringTable.aij(272750612);
        this.PathColumnItem.Size = new System.Drawing.Size(122, 22);
        this.PathColumnItem.Text = StringTable.aij(272682344);
        // 
        // SelectButton
        // 
        this.SelectButton.DropDown = this.SelectMenu;
        this.SelectButton.Image = ((System.Drawing.Image)(ImageResources.Picture97()));
        this.SelectButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.SelectButton.Name = StringTable.aij(272741281);
        this.SelectButton.Size = new System.Drawing.Size(82, 41);
        this.SelectButton.Text = StringTable.aij(272741319);
        this.SelectButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.SelectButton.ToolTipText = resources.GetString(StringTable.aij(272741368));
        this.SelectButton.DropDownOpening += new System.EventHandler(this.SelectButton_DropDownOpening);
        // 
        // SelectMenu
        // 
        this.SelectMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.CheckModeItem,
        this.InvertModeItem,
        this.FilterItem,
        this.SelectSeparator1,
        this.SelectGroupFirstItem,
        this.SelectGroupOthersItem,
        this.SelectSeparator2,
        this.NameShorterItem,
        this.NameLongerItem,
        this.SelectSeparator3,
        this.NameAfterItem,
        this.NameBeforeItem,
        this.SelectSeparator4,
        this.SizeSmallerItem,
        this.SizeLargerItem,
        this.SelectSeparator5,
        this.UpdateEarlierItem,
        this.UpdateLaterItem,
        this.SelectSeparator6,
        this.CreateEarlierItem,
        this.CreateLaterItem,
        this.SelectSeparator7,
        this.PictureSmallerItem,
        this.PictureLargerItem,
        this.SelectSeparator8,
        this.MusicRateLowerItem,
        this.MusicRateHigherItem,
        this.SelectSeparator9,
        this.MusicSampleLowerItem,
        this.MusicSampleHigherItem});
        this.SelectMenu.Name = StringTable.aij(272741130);
        this.SelectMenu.Size = new System.Drawing.Size(219, 520);
        // 
        // CheckModeItem
        // 
        this.CheckModeItem.Checked = true;
        this.CheckModeItem.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheckModeItem.Name = StringTable.aij(272652458);
        this.CheckModeItem.Size = new System.Drawing.Size(218, 22);
        this.CheckModeItem.Text = StringTable.aij(272741159);
        this.CheckModeItem.Click += new System.EventHandler(this.CheckModeItem_Click);
        // 
        // InvertModeItem
        // 
        this.InvertModeItem.Name = StringTable.aij(272741198);
        this.InvertModeItem.Size = new System.Drawing.Size(217, 22);
        this.InvertModeItem.Text = StringTable.aij(272741522);
        this.InvertModeItem.Visible = false;
        this.InvertModeItem.Click += new System.EventHandler(this.InvertModeItem_Click);
        // 
        // FilterItem
        // 
        this.FilterItem.DropDown = this.FilterMenu;
        this.FilterItem.Name = StringTable.aij(272741557);
        this.FilterItem.Size = new System.Drawing.Size(218, 22);
        this.FilterItem.Text = StringTable.aij(272741593);
        // 
        // FilterMenu
        // 
        this.FilterMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.CustomFilterItem,
        this.FilterSeparator1,
        this.NameEqualItem,
        this.NameNotEqualItem,
        this.FilterSeparator2,
        this.SizeEqualItem,
        this.SizeNotEqualItem,
        this.FilterSeparator3,
        this.UpdateEqualItem,
        this.UpdateNotEqualItem,
        this.FilterSeparator4,
        this.CreateEqualItem,
        this.CreateNotEqualItem,
        this.FilterSeparator5,
        this.PictureSizeEqualItem,
        this.PictureSizeNotEqualItem,
        this.FilterSeparator6,
        this.PictureOtherItem1,
        this.PictureOtherItem2,
        this.FilterSeparator7,
        this.MusicRateEqualItem,
        this.MusicRateNotEqualItem,
        this.FilterSeparator8,
        this.MusicSampleEqualItem,
        this.MusicSampleNotEqualItem,
        this.FilterSeparator9,
        this.MusicOtherItem1,
        this.MusicOtherItem2});
        this.FilterMenu.Name = StringTable.aij(272741602);
        this.FilterMenu.Size = new System.Drawing.Size(224, 476);
        this.FilterMenu.Opening += new System.ComponentModel.CancelEventHandler(this.FilterMenu_Opening);
        // 
        // CustomFilterItem
        // 
        this.CustomFilterItem.Image = ((System.Drawing.Image)(ImageResources.Picture97()));
        this.CustomFilterItem.Name = StringTable.aij(272741377);
        this.CustomFilterItem.Size = new System.Drawing.Size(223, 22);
        this.CustomFilterItem.Text = StringTable.aij(272741413);
        this.CustomFilterItem.Click += new System.EventHandler(this.CustomFilterItem_Click);
        // 
        // FilterSeparator1
        // 
        this.FilterSeparator1.Name = StringTable.aij(272741440);
        this.FilterSeparator1.Size = new System.Drawing.Size(220, 6);
        // 
        // NameEqualItem
        // 
        this.NameEqualItem.Name = StringTable.aij(272741503);
        this.NameEqualItem.Size = new System.Drawing.Size(223, 22);
        this.NameEqualItem.Text = StringTable.aij(272741791);
        this.NameEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // NameNotEqualItem
        // 
        this.NameNotEqualItem.Name = StringTable.aij(272741814);
        this.NameNotEqualItem.Size = new System.Drawing.Size(223, 22);
        this.NameNotEqualItem.Text = StringTable.aij(272741847);
        this.NameNotEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // FilterSeparator2
        // 
        this.FilterSeparator2.Name = StringTable.aij(272649040);
        this.FilterSeparator2.Size = new System.Drawing.Size(220, 6);
        // 
        // SizeEqualItem
        // 
        this.SizeEqualItem.Name = StringTable.aij(272741836);
        this.SizeEqualItem.Size = new System.Drawing.Size(223, 22);
        this.SizeEqualItem.Text = StringTable.aij(272741868);
        this.SizeEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SizeNotEqualItem
        // 
        this.SizeNotEqualItem.Name = StringTable.aij(272741643);
        this.SizeNotEqualItem.Size = new System.Drawing.Size(223, 22);
        this.SizeNotEqualItem.Text = StringTable.aij(272741672);
        this.SizeNotEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // FilterSeparator3
        // 
        this.FilterSeparator3.Name = StringTable.aij(272649250);
        this.FilterSeparator3.Size = new System.Drawing.Size(220, 6);
        // 
        // UpdateEqualItem
        // 
        this.UpdateEqualItem.Name = StringTable.aij(272741701);
        this.UpdateEqualItem.Size = new System.Drawing.Size(223, 22);
        this.UpdateEqualItem.Text = StringTable.aij(272741739);
        this.UpdateEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // UpdateNotEqualItem
        // 
        this.UpdateNotEqualItem.Name = StringTable.aij(272742044);
        this.UpdateNotEqualItem.Size = new System.Drawing.Size(223, 22);
        this.UpdateNotEqualItem.Text = StringTable.aij(272742051);
        this.UpdateNotEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // FilterSeparator4
        // 
        this.FilterSeparator4.Name = StringTable.aij(272648701);
        this.FilterSeparator4.Size = new System.Drawing.Size(220, 6);
        // 
        // CreateEqualItem
        // 
        this.CreateEqualItem.Name = StringTable.aij(272742106);
        this.CreateEqualItem.Size = new System.Drawing.Size(223, 22);
        this.CreateEqualItem.Text = StringTable.aij(272742136);
        this.CreateEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // CreateNotEqualItem
        // 
        this.CreateNotEqualItem.Name = StringTable.aij(272742125);
        this.CreateNotEqualItem.Size = new System.Drawing.Size(223, 22);
        this.CreateNotEqualItem.Text = StringTable.aij(272741936);
        this.CreateNotEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // FilterSeparator5
        // 
        this.FilterSeparator5.Name = StringTable.aij(272741931);
        this.FilterSeparator5.Size = new System.Drawing.Size(220, 6);
        // 
        // PictureSizeEqualItem
        // 
        this.PictureSizeEqualItem.Name = StringTable.aij(272741958);
        this.PictureSizeEqualItem.Size = new System.Drawing.Size(223, 22);
        this.PictureSizeEqualItem.Text = StringTable.aij(272741993);
        this.PictureSizeEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // PictureSizeNotEqualItem
        // 
        this.PictureSizeNotEqualItem.Name = StringTable.aij(272742272);
        this.PictureSizeNotEqualItem.Size = new System.Drawing.Size(223, 22);
        this.PictureSizeNotEqualItem.Text = StringTable.aij(272742312);
        this.PictureSizeNotEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // FilterSeparator6
        // 
        this.FilterSeparator6.Name = StringTable.aij(272742337);
        this.FilterSeparator6.Size = new System.Drawing.Size(220, 6);
        // 
        // PictureOtherItem1
        // 
        this.PictureOtherItem1.Name = StringTable.aij(272742396);
        this.PictureOtherItem1.Size = new System.Drawing.Size(223, 22);
        this.PictureOtherItem1.Text = StringTable.aij(272742151);
        this.PictureOtherItem1.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // PictureOtherItem2
        // 
        this.PictureOtherItem2.Name = StringTable.aij(272742206);
        this.PictureOtherItem2.Size = new System.Drawing.Size(223, 22);
        this.PictureOtherItem2.Text = StringTable.aij(272742214);
        this.PictureOtherItem2.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // FilterSeparator7
        // 
        this.FilterSeparator7.Name = StringTable.aij(272742271);
        this.FilterSeparator7.Size = new System.Drawing.Size(220, 6);
        // 
        // MusicRateEqualItem
        // 
        this.MusicRateEqualItem.Name = StringTable.aij(272738458);
        this.MusicRateEqualItem.Size = new System.Drawing.Size(223, 22);
        this.MusicRateEqualItem.Text = StringTable.aij(272738466);
        this.MusicRateEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // MusicRateNotEqualItem
        // 
        this.MusicRateNotEqualItem.Name = StringTable.aij(272738527);
        this.MusicRateNotEqualItem.Size = new System.Drawing.Size(223, 22);
        this.MusicRateNotEqualItem.Text = StringTable.aij(272738532);
        this.MusicRateNotEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // FilterSeparator8
        // 
        this.FilterSeparator8.Name = StringTable.aij(272738311);
        this.FilterSeparator8.Size = new System.Drawing.Size(220, 6);
        // 
        // MusicSampleEqualItem
        // 
        this.MusicSampleEqualItem.Name = StringTable.aij(272738338);
        this.MusicSampleEqualItem.Size = new System.Drawing.Size(223, 22);
        this.MusicSampleEqualItem.Text = StringTable.aij(272738383);
        this.MusicSampleEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // MusicSampleNotEqualItem
        // 
        this.MusicSampleNotEqualItem.Name = StringTable.aij(272738706);
        this.MusicSampleNotEqualItem.Size = new System.Drawing.Size(223, 22);
        this.MusicSampleNotEqualItem.Text = StringTable.aij(272738748);
        this.MusicSampleNotEqualItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // FilterSeparator9
        // 
        this.FilterSeparator9.Name = StringTable.aij(272738753);
        this.FilterSeparator9.Size = new System.Drawing.Size(220, 6);
        // 
        // MusicOtherItem1
        // 
        this.MusicOtherItem1.Name = StringTable.aij(272738812);
        this.MusicOtherItem1.Size = new System.Drawing.Size(223, 22);
        this.MusicOtherItem1.Text = StringTable.aij(272738561);
        this.MusicOtherItem1.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // MusicOtherItem2
        // 
        this.MusicOtherItem2.Name = StringTable.aij(272738616);
        this.MusicOtherItem2.Size = new System.Drawing.Size(223, 22);
        this.MusicOtherItem2.Text = StringTable.aij(272738626);
        this.MusicOtherItem2.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SelectSeparator1
        // 
        this.SelectSeparator1.Name = StringTable.aij(272646838);
        this.SelectSeparator1.Size = new System.Drawing.Size(214, 6);
        // 
        // SelectGroupFirstItem
        // 
        this.SelectGroupFirstItem.Name = StringTable.aij(272738683);
        this.SelectGroupFirstItem.Size = new System.Drawing.Size(217, 22);
        this.SelectGroupFirstItem.Text = StringTable.aij(272738968);
        this.SelectGroupFirstItem.Click += new System.EventHandler(this.SelectGroupItem_Click);
        // 
        // SelectGroupOthersItem
        // 
        this.SelectGroupOthersItem.Name = StringTable.aij(272739003);
        this.SelectGroupOthersItem.Size = new System.Drawing.Size(217, 22);
        this.SelectGroupOthersItem.Text = StringTable.aij(272739033);
        this.SelectGroupOthersItem.Click += new System.EventHandler(this.SelectGroupItem_Click);
        // 
        // SelectSeparator2
        // 
        this.SelectSeparator2.Name = StringTable.aij(272649993);
        this.SelectSeparator2.Size = new System.Drawing.Size(214, 6);
        // 
        // NameShorterItem
        // 
        this.NameShorterItem.Name = StringTable.aij(272739066);
        this.NameShorterItem.Size = new System.Drawing.Size(218, 22);
        this.NameShorterItem.Text = StringTable.aij(272738843);
        this.NameShorterItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // NameLongerItem
        // 
        this.NameLongerItem.Name = StringTable.aij(272738866);
        this.NameLongerItem.Size = new System.Drawing.Size(218, 22);
        this.NameLongerItem.Text = StringTable.aij(272738899);
        this.NameLongerItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SelectSeparator3
        // 
        this.SelectSeparator3.Name = StringTable.aij(272651009);
        this.SelectSeparator3.Size = new System.Drawing.Size(214, 6);
        // 
        // NameAfterItem
        // 
        this.NameAfterItem.Name = StringTable.aij(272738890);
        this.NameAfterItem.Size = new System.Drawing.Size(218, 22);
        this.NameAfterItem.Text = StringTable.aij(272738917);
        this.NameAfterItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // NameBeforeItem
        // 
        this.NameBeforeItem.Name = StringTable.aij(272739202);
        this.NameBeforeItem.Size = new System.Drawing.Size(218, 22);
        this.NameBeforeItem.Text = StringTable.aij(272739235);
        this.NameBeforeItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SelectSeparator4
        // 
        this.SelectSeparator4.Name = StringTable.aij(272671294);
        this.SelectSeparator4.Size = new System.Drawing.Size(214, 6);
        // 
        // SizeSmallerItem
        // 
        this.SizeSmallerItem.Name = StringTable.aij(272739288);
        this.SizeSmallerItem.Size = new System.Drawing.Size(218, 22);
        this.SizeSmallerItem.Text = StringTable.aij(272739323);
        this.SizeSmallerItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SizeLargerItem
        // 
        this.SizeLargerItem.Name = StringTable.aij(272739092);
        this.SizeLargerItem.Size = new System.Drawing.Size(218, 22);
        this.SizeLargerItem.Text = StringTable.aij(272739125);
        this.SizeLargerItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SelectSeparator5
        // 
        this.SelectSeparator5.Name = StringTable.aij(272671724);
        this.SelectSeparator5.Size = new System.Drawing.Size(214, 6);
        // 
        // UpdateEarlierItem
        // 
        this.UpdateEarlierItem.Name = StringTable.aij(272739158);
        this.UpdateEarlierItem.Size = new System.Drawing.Size(218, 22);
        this.UpdateEarlierItem.Text = StringTable.aij(272739191);
        this.UpdateEarlierItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // UpdateLaterItem
        // 
        this.UpdateLaterItem.Name = StringTable.aij(272739182);
        this.UpdateLaterItem.Size = new System.Drawing.Size(218, 22);
        this.UpdateLaterItem.Text = StringTable.aij(272739471);
        this.UpdateLaterItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SelectSeparator6
        // 
        this.SelectSeparator6.Name = StringTable.aij(272646209);
        this.SelectSeparator6.Size = new System.Drawing.Size(214, 6);
        // 
        // CreateEarlierItem
        // 
        this.CreateEarlierItem.Name = StringTable.aij(272739488);
        this.CreateEarlierItem.Size = new System.Drawing.Size(218, 22);
        this.CreateEarlierItem.Text = StringTable.aij(272739521);
        this.CreateEarlierItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // CreateLaterItem
        // 
        this.CreateLaterItem.Name = StringTable.aij(272739576);
        this.CreateLaterItem.Size = new System.Drawing.Size(218, 22);
        this.CreateLaterItem.Text = StringTable.aij(272739353);
        this.CreateLaterItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SelectSeparator7
        // 
        this.SelectSeparator7.Name = StringTable.aij(272646566);
        this.SelectSeparator7.Size = new System.Drawing.Size(214, 6);
        // 
        // PictureSmallerItem
        // 
        this.PictureSmallerItem.Name = StringTable.aij(272739378);
        this.PictureSmallerItem.Size = new System.Drawing.Size(218, 22);
        this.PictureSmallerItem.Text = StringTable.aij(272739412);
        this.PictureSmallerItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // PictureLargerItem
        // 
        this.PictureLargerItem.Name = StringTable.aij(272739405);
        this.PictureLargerItem.Size = new System.Drawing.Size(218, 22);
        this.PictureLargerItem.Text = StringTable.aij(272739733);
        this.PictureLargerItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SelectSeparator8
        // 
        this.SelectSeparator8.Name = StringTable.aij(272652431);
        this.SelectSeparator8.Size = new System.Drawing.Size(214, 6);
        // 
        // MusicRateLowerItem
        // 
        this.MusicRateLowerItem.Name = StringTable.aij(272739762);
        this.MusicRateLowerItem.Size = new System.Drawing.Size(218, 22);
        this.MusicRateLowerItem.Text = StringTable.aij(272739797);
        this.MusicRateLowerItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // MusicRateHigherItem
        // 
        this.MusicRateHigherItem.Name = StringTable.aij(272739828);
        this.MusicRateHigherItem.Size = new System.Drawing.Size(218, 22);
        this.MusicRateHigherItem.Text = StringTable.aij(272739613);
        this.MusicRateHigherItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // SelectSeparator9
        // 
        this.SelectSeparator9.Name = StringTable.aij(272652610);
        this.SelectSeparator9.Size = new System.Drawing.Size(214, 6);
        // 
        // MusicSampleLowerItem
        // 
        this.MusicSampleLowerItem.Name = StringTable.aij(272739644);
        this.MusicSampleLowerItem.Size = new System.Drawing.Size(218, 22);
        this.MusicSampleLowerItem.Text = StringTable.aij(272739656);
        this.MusicSampleLowerItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // MusicSampleHigherItem
        // 
        this.MusicSampleHigherItem.Name = StringTable.aij(272739693);
        this.MusicSampleHigherItem.Size = new System.Drawing.Size(218, 22);
        this.MusicSampleHigherItem.Text = StringTable.aij(272740031);
        this.MusicSampleHigherItem.Click += new System.EventHandler(this.FilterItem_Click);
        // 
        // ToolSeparator1
        // 
        this.ToolSeparator1.Name = StringTable.aij(272651347);
        this.ToolSeparator1.Size = new System.Drawing.Size(6, 44);
        // 
        // FolderButton
        // 
        this.FolderButton.AutoSize = false;
        this.FolderButton.DropDown = this.ModeMenu;
        this.FolderButton.Image = ((System.Drawing.Image)(ImageResources.Picture106()));
        this.FolderButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.FolderButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.FolderButton.Name = StringTable.aij(272740032);
        this.FolderButton.Padding = new System.Windows.Forms.Padding(1);
        this.FolderButton.Size = new System.Drawing.Size(56, 39);
        this.FolderButton.Tag = StringTable.aij(272683747);
        this.FolderButton.Text = StringTable.aij(272690094);
        this.FolderButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.FolderButton.ButtonClick += new System.EventHandler(this.ModeButton_ButtonClick);
        this.FolderButton.DropDownOpening += new System.EventHandler(eSIMILAR.eSIMILAR.SetDropDownOwner);
        // 
        // ModeMenu
        // 
        this.ModeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ThresholdItem1,
        this.ThresholdItem2,
        this.ThresholdItem3,
        this.ThresholdItem4,
        this.ThresholdItem5,
        this.ModeSeparator1,
        this.ModeFlag1Item,
        this.ModeFlag2Item,
        this.ModeFlag4Item,
        this.ModeFlag32Item,
        this.ModeFlag8Item,
        this.ModeFlag16Item,
        this.ModeFlag64Item,
        this.ModeFlag128Item,
        this.ModeFlag1024Item,
        this.ModeFlag2048Item,
        this.ModeFlag4096Item,
        this.ModeFlag8192Item,
        this.ModeFlag16384Item,
        this.ModeFlag32768Item,
        this.ModeSeparator2,
        this.ModeFlag524288Item,
        this.ModeFlag131072Item,
        this.ModeFlag262144Item,
        this.ModeSeparator3,
        this.UseTreeViewItem});
        this.ModeMenu.Name = StringTable.aij(272740075);
        this.ModeMenu.Size = new System.Drawing.Size(216, 528);
        this.ModeMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ModeMenu_Opening);
        // 
        // ThresholdItem1
        // 
        this.ThresholdItem1.Name = StringTable.aij(272739848);
        this.ThresholdItem1.Size = new System.Drawing.Size(215, 22);
        this.ThresholdItem1.Tag = StringTable.aij(272683747);
        this.ThresholdItem1.Text = StringTable.aij(272743120);
        this.ThresholdItem1.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ThresholdItem2
        // 
        this.ThresholdItem2.Name = StringTable.aij(272739881);
        this.ThresholdItem2.Size = new System.Drawing.Size(215, 22);
        this.ThresholdItem2.Tag = StringTable.aij(272683755);
        this.ThresholdItem2.Text = StringTable.aij(272739918);
        this.ThresholdItem2.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ThresholdItem3
        // 
        this.ThresholdItem3.Name = StringTable.aij(272739967);
        this.ThresholdItem3.Size = new System.Drawing.Size(215, 22);
        this.ThresholdItem3.Tag = StringTable.aij(272649141);
        this.ThresholdItem3.Text = StringTable.aij(272740252);
        this.ThresholdItem3.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ThresholdItem4
        // 
        this.ThresholdItem4.Name = StringTable.aij(272740237);
        this.ThresholdItem4.Size = new System.Drawing.Size(215, 22);
        this.ThresholdItem4.Tag = StringTable.aij(272649206);
        this.ThresholdItem4.Text = StringTable.aij(272740306);
        this.ThresholdItem4.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ThresholdItem5
        // 
        this.ThresholdItem5.Name = StringTable.aij(272740291);
        this.ThresholdItem5.Size = new System.Drawing.Size(215, 22);
        this.ThresholdItem5.Tag = StringTable.aij(272631360);
        this.ThresholdItem5.Text = StringTable.aij(272740320);
        this.ThresholdItem5.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeSeparator1
        // 
        this.ModeSeparator1.Name = StringTable.aij(272740113);
        this.ModeSeparator1.Size = new System.Drawing.Size(212, 6);
        // 
        // ModeFlag1Item
        // 
        this.ModeFlag1Item.Name = StringTable.aij(272740144);
        this.ModeFlag1Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag1Item.Tag = StringTable.aij(272649141);
        this.ModeFlag1Item.Text = StringTable.aij(272645537);
        this.ModeFlag1Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag2Item
        // 
        this.ModeFlag2Item.Name = StringTable.aij(272740176);
        this.ModeFlag2Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag2Item.Tag = StringTable.aij(272683755);
        this.ModeFlag2Item.Text = StringTable.aij(272740208);
        this.ModeFlag2Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag4Item
        // 
        this.ModeFlag4Item.Name = StringTable.aij(272740205);
        this.ModeFlag4Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag4Item.Text = StringTable.aij(272736397);
        this.ModeFlag4Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag32Item
        // 
        this.ModeFlag32Item.Name = StringTable.aij(272736430);
        this.ModeFlag32Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag32Item.Tag = StringTable.aij(272649206);
        this.ModeFlag32Item.Text = StringTable.aij(272736499);
        this.ModeFlag32Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag8Item
        // 
        this.ModeFlag8Item.Name = StringTable.aij(272736494);
        this.ModeFlag8Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag8Item.Tag = StringTable.aij(272631721);
        this.ModeFlag8Item.Text = StringTable.aij(272645493);
        this.ModeFlag8Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag16Item
        // 
        this.ModeFlag16Item.Name = StringTable.aij(272736268);
        this.ModeFlag16Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag16Item.Tag = StringTable.aij(272631776);
        this.ModeFlag16Item.Text = StringTable.aij(272736338);
        this.ModeFlag16Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag64Item
        // 
        this.ModeFlag64Item.Name = StringTable.aij(272736333);
        this.ModeFlag64Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag64Item.Tag = StringTable.aij(272631608);
        this.ModeFlag64Item.Text = StringTable.aij(272736365);
        this.ModeFlag64Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag128Item
        // 
        this.ModeFlag128Item.Name = StringTable.aij(272736652);
        this.ModeFlag128Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag128Item.Tag = StringTable.aij(272645071);
        this.ModeFlag128Item.Text = StringTable.aij(272736722);
        this.ModeFlag128Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag1024Item
        // 
        this.ModeFlag1024Item.Name = StringTable.aij(272736717);
        this.ModeFlag1024Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag1024Item.Tag = StringTable.aij(272631360);
        this.ModeFlag1024Item.Text = StringTable.aij(272736528);
        this.ModeFlag1024Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag2048Item
        // 
        this.ModeFlag2048Item.Name = StringTable.aij(272736527);
        this.ModeFlag2048Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag2048Item.Tag = StringTable.aij(272649011);
        this.ModeFlag2048Item.Text = StringTable.aij(272736556);
        this.ModeFlag2048Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag4096Item
        // 
        this.ModeFlag4096Item.Name = StringTable.aij(272736587);
        this.ModeFlag4096Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag4096Item.Text = StringTable.aij(272736623);
        this.ModeFlag4096Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag8192Item
        // 
        this.ModeFlag8192Item.Name = StringTable.aij(272736900);
        this.ModeFlag8192Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag8192Item.Text = StringTable.aij(272736937);
        this.ModeFlag8192Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag16384Item
        // 
        this.ModeFlag16384Item.Name = StringTable.aij(272736970);
        this.ModeFlag16384Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag16384Item.Text = StringTable.aij(272737003);
        this.ModeFlag16384Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag32768Item
        // 
        this.ModeFlag32768Item.Name = StringTable.aij(272736772);
        this.ModeFlag32768Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag32768Item.Text = StringTable.aij(272736811);
        this.ModeFlag32768Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeSeparator2
        // 
        this.ModeSeparator2.Name = StringTable.aij(272736844);
        this.ModeSeparator2.Size = new System.Drawing.Size(212, 6);
        // 
        // ModeFlag524288Item
        // 
        this.ModeFlag524288Item.Name = StringTable.aij(272736875);
        this.ModeFlag524288Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag524288Item.Text = StringTable.aij(272737161);
        this.ModeFlag524288Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag131072Item
        // 
        this.ModeFlag131072Item.Name = StringTable.aij(272737188);
        this.ModeFlag131072Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag131072Item.Text = StringTable.aij(272737226);
        this.ModeFlag131072Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeFlag262144Item
        // 
        this.ModeFlag262144Item.Name = StringTable.aij(272737263);
        this.ModeFlag262144Item.Size = new System.Drawing.Size(215, 22);
        this.ModeFlag262144Item.Text = StringTable.aij(272737039);
        this.ModeFlag262144Item.Click += new System.EventHandler(this.ModeMenuItem_Click);
        // 
        // ModeSeparator3
        // 
        this.ModeSeparator3.Name = StringTable.aij(272737066);
        this.ModeSeparator3.Size = new System.Drawing.Size(212, 6);
        // 
        // UseTreeViewItem
        // 
        this.UseTreeViewItem.Name = StringTable.aij(272737100);
        this.UseTreeViewItem.Size = new System.Drawing.Size(215, 22);
        this.UseTreeViewItem.Text = StringTable.aij(272737425);
        this.UseTreeViewItem.Click += new System.EventHandler(this.UseTreeViewItem_Click);
        // 
        // FileButton
        // 
        this.FileButton.AutoSize = false;
        this.FileButton.DropDown = this.ModeMenu;
        this.FileButton.Image = ((System.Drawing.Image)(ImageResources.Picture110()));
        this.FileButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.FileButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.FileButton.Name = StringTable.aij(272737464);
        this.FileButton.Padding = new System.Windows.Forms.Padding(1);
        this.FileButton.Size = new System.Drawing.Size(56, 39);
        this.FileButton.Tag = StringTable.aij(272683747);
        this.FileButton.Text = StringTable.aij(272690137);
        this.FileButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.FileButton.ButtonClick += new System.EventHandler(this.ModeButton_ButtonClick);
        this.FileButton.DropDownOpening += new System.EventHandler(eSIMILAR.eSIMILAR.SetDropDownOwner);
        // 
        // PictureButton
        // 
        this.PictureButton.AutoSize = false;
        this.PictureButton.DropDown = this.ModeMenu;
        this.PictureButton.Image = ((System.Drawing.Image)(ImageResources.Picture108()));
        this.PictureButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.PictureButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.PictureButton.Name = StringTable.aij(272737501);
        this.PictureButton.Padding = new System.Windows.Forms.Padding(1);
        this.PictureButton.Size = new System.Drawing.Size(56, 39);
        this.PictureButton.Tag = StringTable.aij(272683747);
        this.PictureButton.Text = StringTable.aij(272742996);
        this.PictureButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.PictureButton.ButtonClick += new System.EventHandler(this.ModeButton_ButtonClick);
        this.PictureButton.DropDownOpening += new System.EventHandler(eSIMILAR.eSIMILAR.SetDropDownOwner);
        // 
        // MusicButton
        // 
        this.MusicButton.AutoSize = false;
        this.MusicButton.DropDown = this.ModeMenu;
        this.MusicButton.Image = ((System.Drawing.Image)(ImageResources.Picture109()));
        this.MusicButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.MusicButton.ImageTransparentColor = System.Drawing.Color.Silver;
        this.MusicButton.Name = StringTable.aij(272737509);
        this.MusicButton.Padding = new System.Windows.Forms.Padding(1);
        this.MusicButton.Size = new System.Drawing.Size(56, 39);
        this.MusicButton.Tag = StringTable.aij(272683747);
        this.MusicButton.Text = StringTable.aij(272742979);
        this.MusicButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.MusicButton.ButtonClick += new System.EventHandler(this.ModeButton_ButtonClick);
        this.MusicButton.DropDownOpening += new System.EventHandler(eSIMILAR.eSIMILAR.SetDropDownOwner);
        // 
        // ToolSeparator2
        // 
        this.ToolSeparator2.Name = StringTable.aij(272672358);
        this.ToolSeparator2.Size = new System.Drawing.Size(6, 44);
        // 
        // FileList
        // 
        this.FileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.FileList.BackColor = System.Drawing.Color.LightYellow;
        this.FileList.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.FileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.NameColumn,
        this.TypeColumn,
        this.FolderColumn,
        this.SizeColumn,
        this.DateColumn,
        this.AttributesColumn,
        this.VersionColumn,
        this.StatusColumn,
        this.PathColumn});
        this.FileList.FullRowSelect = true;
        this.FileList.HideSelection = false;
        this.FileList.LabelWrap = false;
        this.FileList.Location = new System.Drawing.Point(6, 47);
        this.FileList.Name = StringTable.aij(272639467);
        this.FileList.OwnerDraw = true;
        this.FileList.Size = new System.Drawing.Size(740, 215);
        this.FileList.TabIndex = 4;
        this.FileList.Tag = StringTable.aij(272683747);
        this.FileList.UseCompatibleStateImageBehavior = false;
        this.FileList.View = System.Windows.Forms.View.Details;
        this.FileList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.FileList_ColumnClick);
        this.FileList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.FileList_ColumnWidthChanged);
        this.FileList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.FileList_ColumnWidthChanging);
        this.FileList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.FileList_DrawColumnHeader);
        this.FileList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.FileList_DrawItem);
        this.FileList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.FileList_DrawSubItem);
        this.FileList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.FileList_ItemCheck);
        this.FileList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.FileList_ItemChecked);
        this.FileList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.FileList_ItemDrag);
        this.FileList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.FileList_ItemSelectionChanged);
        this.FileList.ClientSizeChanged += new System.EventHandler(this.FileList_ClientSizeChanged);
        this.FileList.Click += new System.EventHandler(this.FileList_Click);
        this.FileList.Enter += new System.EventHandler(this.FileList_Enter);
        this.FileList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FileList_MouseClick);
        this.FileList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FileList_MouseDown);
        this.FileList.MouseLeave += new System.EventHandler(this.FileList_MouseLeave);
        this.FileList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FileList_MouseMove);
        this.FileList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FileList_MouseUp);
        // 
        // NameColumn
        // 
        this.NameColumn.Text = StringTable.aij(272633281);
        this.NameColumn.Width = 128;
        // 
        // TypeColumn
        // 
        this.TypeColumn.Text = StringTable.aij(272731533);
        this.TypeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        this.TypeColumn.Width = 77;
        // 
        // FolderColumn
        // 
        this.FolderColumn.Text = StringTable.aij(272743936);
        this.FolderColumn.Width = 95;
        // 
        // SizeColumn
        // 
        this.SizeColumn.Text = StringTable.aij(272639233);
        this.SizeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // DateColumn
        // 
        this.DateColumn.Text = StringTable.aij(272682647);
        // 
        // AttributesColumn
        // 
        this.AttributesColumn.Text = StringTable.aij(272639282);
        // 
        // VersionColumn
        // 
        this.VersionColumn.Text = StringTable.aij(272639293);
        // 
        // StatusColumn
        // 
        this.StatusColumn.Text = StringTable.aij(272639276);
        // 
        // PathColumn
        // 
        this.PathColumn.Text = StringTable.aij(272682344);
        this.PathColumn.Width = 120;
        // 
        // OptionMenu
        // 
        this.OptionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.OptionFlag2Item,
        this.OptionFlag1Item,
        this.OptionFlag32Item,
        this.OptionFlag8Item,
        this.OptionFlag16Item,
        this.OptionFlag1024Item,
        this.OptionFlag2048Item,
        this.OptionFlag64Item,
        this.OptionFlag128Item,
        this.OptionSeparator,
        this.OptionFlag131072Item});
        this.OptionMenu.Name = StringTable.aij(272737295);
        this.OptionMenu.Size = new System.Drawing.Size(192, 230);
        this.OptionMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OptionMenu_Opening);
        // 
        // OptionFlag2Item
        // 
        this.OptionFlag2Item.Enabled = false;
        this.OptionFlag2Item.Name = StringTable.aij(272737326);
        this.OptionFlag2Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag2Item.Tag = StringTable.aij(272683755);
        this.OptionFlag2Item.Text = StringTable.aij(272740208);
        this.OptionFlag2Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // OptionFlag1Item
        // 
        this.OptionFlag1Item.Name = StringTable.aij(272737359);
        this.OptionFlag1Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag1Item.Tag = StringTable.aij(272649141);
        this.OptionFlag1Item.Text = StringTable.aij(272645537);
        this.OptionFlag1Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // OptionFlag32Item
        // 
        this.OptionFlag32Item.Name = StringTable.aij(272737388);
        this.OptionFlag32Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag32Item.Tag = StringTable.aij(272649206);
        this.OptionFlag32Item.Text = StringTable.aij(272736499);
        this.OptionFlag32Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // OptionFlag8Item
        // 
        this.OptionFlag8Item.Name = StringTable.aij(272737677);
        this.OptionFlag8Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag8Item.Tag = StringTable.aij(272631721);
        this.OptionFlag8Item.Text = StringTable.aij(272737744);
        this.OptionFlag8Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // OptionFlag16Item
        // 
        this.OptionFlag16Item.Name = StringTable.aij(272737739);
        this.OptionFlag16Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag16Item.Tag = StringTable.aij(272631776);
        this.OptionFlag16Item.Text = StringTable.aij(272737774);
        this.OptionFlag16Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // OptionFlag1024Item
        // 
        this.OptionFlag1024Item.Name = StringTable.aij(272737537);
        this.OptionFlag1024Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag1024Item.Tag = StringTable.aij(272631360);
        this.OptionFlag1024Item.Text = StringTable.aij(272736528);
        this.OptionFlag1024Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // OptionFlag2048Item
        // 
        this.OptionFlag2048Item.Name = StringTable.aij(272737573);
        this.OptionFlag2048Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag2048Item.Tag = StringTable.aij(272649011);
        this.OptionFlag2048Item.Text = StringTable.aij(272736556);
        this.OptionFlag2048Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // OptionFlag64Item
        // 
        this.OptionFlag64Item.Name = StringTable.aij(272737611);
        this.OptionFlag64Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag64Item.Tag = StringTable.aij(272631608);
        this.OptionFlag64Item.Text = StringTable.aij(272736365);
        this.OptionFlag64Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // OptionFlag128Item
        // 
        this.OptionFlag128Item.Name = StringTable.aij(272737640);
        this.OptionFlag128Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag128Item.Tag = StringTable.aij(272645071);
        this.OptionFlag128Item.Text = StringTable.aij(272736722);
        this.OptionFlag128Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // OptionSeparator
        // 
        this.OptionSeparator.Name = StringTable.aij(272737935);
        this.OptionSeparator.Size = new System.Drawing.Size(188, 6);
        // 
        // OptionFlag131072Item
        // 
        this.OptionFlag131072Item.Name = StringTable.aij(272737962);
        this.OptionFlag131072Item.Size = new System.Drawing.Size(191, 22);
        this.OptionFlag131072Item.Text = StringTable.aij(272737996);
        this.OptionFlag131072Item.Click += new System.EventHandler(this.OptionMenuItem_Click);
        // 
        // SpareMenu1
        // 
        this.SpareMenu1.Name = StringTable.aij(272737809);
        this.SpareMenu1.Size = new System.Drawing.Size(61, 4);
        // 
        // SpareMenu2
        // 
        this.SpareMenu2.Name = StringTable.aij(272630830);
        this.SpareMenu2.Size = new System.Drawing.Size(61, 4);
        // 
        // FileListForm2
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(741, 261);
        this.Controls.Add(this.MainPanel);
        this.SetViewMode(ViewMode.Docked);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.SetHideOnClose(true);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.aij(272681779))));
        this.SetPaneVisible(true);
        this.Name = StringTable.aij(272737845);
        this.SetTabText(StringTable.aij(272746131));
        this.Text = StringTable.aij(272746131);
        this.Activated += new System.EventHandler(this.OnActivated);
        this.Load += new System.EventHandler(this.FormLoaded);
        this.MainPanel.ResumeLayout(false);
        this.MainToolStrip.ResumeLayout(false);
        this.MainToolStrip.PerformLayout();
        this.ColumnsMenu.ResumeLayout(false);
        this.SelectMenu.ResumeLayout(false);
        this.FilterMenu.ResumeLayout(false);
        this.ModeMenu.ResumeLayout(false);
        this.OptionMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
