/*
 * Holds the program's options in public fields, shows them in the tabs of this form, and copies
 * any edits back into the fields when the form closes. The constructor and HandleFormLoad push
 * field values into the controls. HandleFormClosed then takes one of two paths, chosen by
 * HasLoaded: it either reads every control back into its field, or reloads the stored settings and
 * plugin and source lists, discarding the edits. A string-keyed Hashtable, SettingsTable, backs a
 * set of typed getters that parse text values and fall back to a default when a key is absent.
 * HandleFormLoad calls BuildSettingsTable first, and the save path calls it again last.
 * LoadPlugins and LoadSources rebuild their dictionaries and then fill list views in the order
 * kept in PluginOrder and SourceOrder, which the save path writes back from the list views.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public sealed partial class OptionsForm2 : System.Windows.Forms.Form
{
    /// <summary>
    /// Cleared by HandleFormLoad and by the cancel branch of HandleFormClosed.
    /// </summary>
    public bool IsLoading;
    public bool HasPendingChanges;
    public bool ShowTrayIcon;
    public bool ConfirmOnExit;
    /// <summary>
    /// Copied into classView.NewNodeCounter when the form loads.
    /// </summary>
    public int ClassFilter;
    public bool AutoRefresh;
    public bool EnableLogging;
    public bool SaveRegistry;
    public bool FlattenTree;
    public bool ConfirmDelete;
    public bool KeepBackups;
    public bool CompactOnSave;
    public bool AllowDuplicates;
    /// <summary>
    /// Both lists start as copies of the default arrays in the constructor. The save path rebuilds
    /// them from the combo box items, keeping them in step with ExcludeText and IncludeText.
    /// </summary>
    public System.Collections.Generic.List<string> ExcludeList;
    public System.Collections.Generic.List<string> IncludeList;
    public int ThumbnailSize;
    public int ThumbnailSpacing;
    public int ColumnWidth;
    public int RowHeight;
    public int FontSizeStep;
    public int GridSpacing;
    public int MarginLeft;
    public int MarginTop;
    public int GridSpacing2;
    public bool EnableLogging2;
    public bool PlayCompletionSound;
    public bool ShowBalloonTips;
    public bool StartWithWindows;
    public int SortColumn;
    public int SortOrder;
    public int PageOffset;
    public int HistoryLimit;
    public int WindowLeft;
    public int WindowTop;
    public int WindowWidth;
    public int WindowHeight;
    public int SplitterPosition;
    public int ZoomPercent;
    public bool ModeSecond;
    public bool ModeThird;
    public int CacheMinutes;
    public bool IncludeArchive;
    public bool IncludeReadOnly;
    public bool FlashTaskbar;
    public bool CloseToTray;
    public int LastTabIndex;
    /// <summary>
    /// Takes a snapshot of CurrentLimit on load. On save it can only fall, to the LimitUpDown
    /// value, and CurrentLimit is then reset to it.
    /// </summary>
    public int DefaultLimit;
    /// <summary>
    /// Counter kept by UpdateRecentItem as RecentFiles changes, capped at LimitUpDown.Value when
    /// items are added; zero disables RunButton on load.
    /// </summary>
    public int CurrentLimit;
    /// <summary>
    /// Chooses the branch of HandleFormClosed: true copies control states into fields and reports
    /// OK, false reloads stored settings and reports Cancel. HandleFormLoad resets it to false.
    /// </summary>
    public bool HasLoaded;
    /// <summary>
    /// True from HandleFormLoad until HandleFormClosed runs.
    /// </summary>
    public bool IsShown;
    /// <summary>
    /// ConfigPath and LogPath are built by LoadConfiguration from shared eSIMILAR label strings.
    /// </summary>
    public string ConfigPath;
    public string LogPath;
    public string CachePath;
    public string BackupPath;
    public int MaxConcurrent;
    public bool IncludeExtras;
    public bool ConfirmDelete2;
    public int LogLevel;
    public bool IncludeFolders;
    public bool RememberLayout;
    public int MaxRetries;
    public int ColumnCount;
    public int MinWidth;
    public int MinHeight;
    public int ListLimit;
    public int IndentSize;
    public int ColorDepth;
    public System.Windows.Forms.ComboBox SortOrderBox;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button browseButton;
    private System.Windows.Forms.Label statusLabel;
    private System.Windows.Forms.Button dismissButton;
    private System.Windows.Forms.Button confirmButton;
    private System.Windows.Forms.StatusBar statusBar;
    private System.Windows.Forms.TabControl mainTabs;
    private System.Windows.Forms.TabPage generalTab;
    private System.Windows.Forms.GroupBox startupGroup;
    private System.Windows.Forms.GroupBox displayGroup;
    private System.Windows.Forms.RadioButton radioSingle;
    private System.Windows.Forms.RadioButton radioMulti;
    private System.Windows.Forms.RadioButton radioAuto;
    private System.Windows.Forms.RadioButton radioManual;
    private System.Windows.Forms.RadioButton radioNone;
    public System.Windows.Forms.Button SaveButton;
    public System.Windows.Forms.Button RunButton;
    public System.Windows.Forms.Button ExportButton;
    private System.Windows.Forms.GroupBox optionsGroup;
    public System.Windows.Forms.CheckBox LogChangesCheck;
    public System.Windows.Forms.CheckBox ExpandTreeCheck;
    public System.Windows.Forms.CheckBox AutoStartCheck;
    public System.Windows.Forms.CheckBox ExpandNodesCheck;
    public System.Windows.Forms.CheckBox UseCacheCheck;
    public System.Windows.Forms.NumericUpDown LimitUpDown;
    public System.Windows.Forms.CheckBox CompactCheck;
    public System.Windows.Forms.CheckBox BackupCheck;
    private System.Windows.Forms.Label limitLabel;
    private System.Windows.Forms.TabPage listTab;
    private System.Windows.Forms.Button moveUpButton;
    private System.Windows.Forms.Button moveDownButton;
    private System.Windows.Forms.ListView sourceListView;
    private System.Windows.Forms.ColumnHeader sourceNameColumn;
    private System.Windows.Forms.ColumnHeader sourceSizeColumn;
    private System.Windows.Forms.ColumnHeader sourceDateColumn;
    private System.Windows.Forms.ListView pluginListView;
    private System.Windows.Forms.ColumnHeader pluginNameColumn;
    private System.Windows.Forms.ColumnHeader pluginVersionColumn;
    private System.Windows.Forms.ColumnHeader pluginPathColumn;
    private System.Windows.Forms.Label pluginHintLabel;
    public System.Windows.Forms.TextBox RootPathBox;
    private System.Windows.Forms.Button addButton;
    private System.Windows.Forms.Button removeButton;
    private System.Windows.Forms.Button editButton;
    private System.Windows.Forms.Label sourceHintLabel;
    private System.Windows.Forms.TabPage sourcesTab;
    private System.Windows.Forms.GroupBox limitGroup;
    public System.Windows.Forms.TextBox FooterText;
    private System.Windows.Forms.Button browseOutputButton;
    private System.Windows.Forms.ComboBox levelCombo;
    private System.Windows.Forms.Label levelLabel;
    private System.Windows.Forms.GroupBox scheduleGroup;
    private System.Windows.Forms.Label hoursLabel;
    private System.Windows.Forms.Label minutesLabel;
    public System.Windows.Forms.NumericUpDown OpacityBox;
    public System.Windows.Forms.ComboBox PriorityComboBox;
    private System.Windows.Forms.Label ratioLabel;
    private System.Windows.Forms.Label unitLabel;
    public System.Windows.Forms.CheckBox ProxyCheck;
    public System.Windows.Forms.TextBox ExtraPathBox;
    private System.Windows.Forms.Button browseExtraButton;
    private System.Windows.Forms.TabPage advancedTab;
    private System.Windows.Forms.Button testButton;
    private CLASS_CONTROL.ClassControl classView;
    private System.Windows.Forms.FontDialog fontChooser;
    private System.Windows.Forms.ColorDialog colorChooser;
    private System.Windows.Forms.FolderBrowserDialog folderChooser;
    private System.Windows.Forms.ToolTip hintTips;
    private System.Windows.Forms.OpenFileDialog openFileChooser;
    public System.Windows.Forms.ContextMenuStrip ListContextMenu;
    private System.Windows.Forms.ToolStripMenuItem openMenuItem;
    private System.Windows.Forms.ToolStripMenuItem renameMenuItem;
    private System.Windows.Forms.ToolStripSeparator listSeparator;
    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ContextMenuStrip tabContextMenu;
    private System.Windows.Forms.ToolStripMenuItem tabCloseMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tabRenameMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tabMoveMenuItem;
    private System.Windows.Forms.SaveFileDialog saveFileChooser;
    public System.Windows.Forms.ContextMenuStrip TreeContextMenu;
    private System.Windows.Forms.ToolStripMenuItem treeExpandItem;
    private System.Windows.Forms.ToolStripMenuItem treeCollapseItem;
    private System.Windows.Forms.ToolStripSeparator treeSeparator;
    private System.Windows.Forms.ToolStripMenuItem treeRefreshItem;
    private System.Windows.Forms.CheckBox startWithWindowsCheck;
    private System.Windows.Forms.RadioButton themeLightRadio;
    private System.Windows.Forms.RadioButton themeDarkRadio;
    private System.Windows.Forms.RadioButton themeSystemRadio;
    public System.Windows.Forms.CheckBox FlattenTreeCheck;
    private System.Windows.Forms.GroupBox themeGroup;
    private System.Windows.Forms.CheckBox ShowStatusBarCheck;
    private System.Windows.Forms.CheckBox confirmDeleteCheck;
    public System.Windows.Forms.CheckBox EnableLimitCheck;
    private System.Windows.Forms.Button ThemeSwatch1;
    private System.Windows.Forms.Button ThemeSwatch2;
    private System.Windows.Forms.Button ThemeSwatch3;
    private System.Windows.Forms.Button ThemeSwatch4;
    private System.Windows.Forms.Button ThemeSwatch5;
    private System.Windows.Forms.Button ThemeSwatch6;
    private System.Windows.Forms.Button ThemeSwatch7;
    private System.Windows.Forms.Button ThemeSwatch8;
    private System.Windows.Forms.Button ThemeSwatch9;
    private System.Windows.Forms.Button ThemeSwatch10;
    private System.Windows.Forms.Button ThemeSwatch11;
    private System.Windows.Forms.Button ThemeSwatch12;
    private System.Windows.Forms.Button ThemeSwatch13;
    private System.Windows.Forms.Button ThemeSwatch14;
    private System.Windows.Forms.Button ThemeSwatch15;
    private System.Windows.Forms.Button ThemeSwatch16;
    private System.Windows.Forms.Button ThemeSwatch17;
    private System.Windows.Forms.CheckBox LookaheadCheck;
    private System.Windows.Forms.Label warningLabel;
    public System.Windows.Forms.TextBox FilterBox;
    private System.Windows.Forms.Button pickFilterButton;
    public System.Windows.Forms.GroupBox AdvancedGroup;
    public System.Windows.Forms.Label IntervalLabel;
    public System.Windows.Forms.TextBox PatternBox;
    public System.Windows.Forms.NumericUpDown PatternLimitBox;
    public System.Windows.Forms.Label WidthLabel;
    public System.Windows.Forms.RadioButton AnyMatchRadio;
    public System.Windows.Forms.Label RelativeLabel;
    public System.Windows.Forms.RadioButton AllMatchRadio;
    public System.Windows.Forms.Label AbsoluteLabel;
    public System.Windows.Forms.GroupBox PathGroup;
    public System.Windows.Forms.CheckBox AutoCreateCheck;
    public System.Windows.Forms.RadioButton ModeFirstRadio;
    public System.Windows.Forms.CheckBox ArchiveCheck;
    public System.Windows.Forms.Button ChooseFolderButton;
    public System.Windows.Forms.RadioButton ModeSecondRadio;
    public System.Windows.Forms.RadioButton ModeFirstRadio2;
    public System.Windows.Forms.ContextMenuStrip ResultContextMenu;
    public System.Windows.Forms.ToolStripMenuItem ExportCsvItem;
    public System.Windows.Forms.ToolStripMenuItem ExportXmlItem;
    public System.Windows.Forms.ToolStripMenuItem ExportJsonItem;
    public System.Windows.Forms.ToolStripMenuItem ExportTextItem;
    public System.Windows.Forms.ToolStripMenuItem PrintItem;
    public System.Windows.Forms.ToolStripMenuItem PrintPreviewItem;
    public System.Windows.Forms.ToolStripMenuItem SelectAllItem;
    public System.Windows.Forms.ToolStripMenuItem SelectNoneItem;
    public System.Windows.Forms.ToolStripMenuItem InvertSelectionItem;
    public System.Windows.Forms.ToolStripMenuItem CopyPathItem;
    public System.Windows.Forms.ToolStripMenuItem CopyNameItem;
    public System.Windows.Forms.ToolStripMenuItem OpenFolderItem;
    public System.Windows.Forms.ToolStripMenuItem OpenFileItem;
    public System.Windows.Forms.ToolStripMenuItem RevealItem;
    public System.Windows.Forms.ToolStripMenuItem RenameItem;
    public System.Windows.Forms.ToolStripMenuItem DeleteItem;
    public System.Windows.Forms.ToolStripMenuItem MoveUpItem;
    public System.Windows.Forms.ToolStripMenuItem MoveDownItem;
    public System.Windows.Forms.ToolStripMenuItem SortNameItem;
    public System.Windows.Forms.ToolStripMenuItem SortDateItem;
    public System.Windows.Forms.ToolStripMenuItem SortSizeItem;
    public System.Windows.Forms.ToolStripMenuItem SortTypeItem;
    public System.Windows.Forms.ToolStripMenuItem GroupByFolderItem;
    public System.Windows.Forms.ToolStripMenuItem GroupByTypeItem;
    public System.Windows.Forms.ToolStripMenuItem ExpandAllItem;
    public System.Windows.Forms.ToolStripMenuItem CollapseAllItem;
    public System.Windows.Forms.ToolStripMenuItem ZoomInItem;
    public System.Windows.Forms.ToolStripMenuItem ZoomOutItem;
    public System.Windows.Forms.ToolStripMenuItem ZoomResetItem;
    public System.Windows.Forms.ToolStripMenuItem ShowHiddenItem;
    public System.Windows.Forms.ToolStripMenuItem ShowExtensionsItem;
    public System.Windows.Forms.ToolStripMenuItem ShowListItem;
    public System.Windows.Forms.ToolStripMenuItem ShowDetailsItem;
    public System.Windows.Forms.ToolStripMenuItem RefreshItem;
    public System.Windows.Forms.ToolStripMenuItem PropertiesItem;
    private System.Windows.Forms.GroupBox exportGroup;
    private System.Windows.Forms.Label exportLabel;
    private System.Windows.Forms.CheckBox EmptyCheck;
    private System.Windows.Forms.CheckBox IgnoreCaseCheck;
    private System.Windows.Forms.Label delimiterLabel;
    private System.Windows.Forms.NumericUpDown MaxDepthBox;
    public System.Windows.Forms.CheckBox AllowDuplicatesCheck;
    public System.Windows.Forms.TextBox ExportNameBox;
    private System.Windows.Forms.ComboBox SortCombo;
    public System.Windows.Forms.CheckBox ExportZipCheck;
    public System.Windows.Forms.CheckBox ExportPdfCheck;
    public System.Windows.Forms.CheckBox ConfirmDeleteCheck;
    private System.Windows.Forms.Label encodingLabel;
    private System.Windows.Forms.ComboBox encodingCombo;
    private System.Windows.Forms.Label formatLabel;
    private System.Windows.Forms.Button formatHelpButton;
    public System.Windows.Forms.Label StatusInfoLabel;
    public System.Windows.Forms.Button BrowseExportButton;
    public System.Windows.Forms.ComboBox ExcludeCombo;
    public System.Windows.Forms.Button AddPathButton;
    public System.Windows.Forms.Button RemovePathButton;
    public System.Windows.Forms.Button ScanButton;
    public System.Windows.Forms.Button ImportButton;
    public System.Windows.Forms.Label ProgressLabel;
    public System.Windows.Forms.Button CancelScanButton;
    public System.Windows.Forms.ComboBox IncludeCombo;
    public System.Windows.Forms.Button ApplyFilterButton;
    public System.Windows.Forms.Label FilterInfoLabel;
    /// <summary>
    /// Maps string keys to string values. Hashtable.Add throws ArgumentException on a duplicate
    /// key, and the indexer returns null for a missing key, so the getters below test Contains
    /// before reading.
    /// </summary>
    private System.Collections.Hashtable SettingsTable = new System.Collections.Hashtable();
    public int DefaultMode = eSIMILAR.eSIMILAR.SecondaryPort;
    public bool AutoSave = true;
    public bool AutoLoad = true;
    public int SaveInterval = 2;
    public bool AutoSave2 = true;
    public bool EnableThumbs = true;
    public bool EnableIcons = true;
    public bool EnableTooltips = true;
    public bool CompactView = true;
    public bool ConfirmExit = true;
    public bool EnableSuggestions = true;
    public bool EnableSpellcheck = true;
    public bool CaseSensitiveSort = true;
    public bool EnableDragDrop = true;
    public bool EnableGestures = true;
    public bool EnableNotifications = true;
    public int StartupPage = 1;
    public int[] PriorityLevels = new int[]{eSIMILAR.eSIMILAR.Counter33, eSIMILAR.eSIMILAR.Counter34, eSIMILAR.eSIMILAR.Counter35, eSIMILAR.eSIMILAR.Counter36};
    public bool CreateBackups = true;
    public bool PreferMemory = true;
    /// <summary>
    /// DefaultPluginPaths seeds ExcludeList and ExcludeCombo, while DefaultPluginNames seeds
    /// IncludeList and IncludeCombo.
    /// </summary>
    public string[] DefaultPluginPaths = new string[]{StringTable.aij(272751053), StringTable.aij(272751100)};
    /// <summary>
    /// Rebuilt on save as every ExcludeCombo item followed by the same separator string, trailing
    /// separator included.
    /// </summary>
    public string ExcludeText = StringTable.aij(272680133);
    public string[] DefaultPluginNames = new string[]{StringTable.aij(272657902), StringTable.aij(272657695), StringTable.aij(272657714)};
    public string IncludeText = StringTable.aij(272680126);
    /// <summary>
    /// On save, each back colour is read from a ThemeSwatch button's BackColor and each text colour
    /// from a swatch's ForeColor, in the pairing listed in HandleFormClosed.
    /// </summary>
    public System.Drawing.Color PrimaryBackColor = System.Drawing.Color.White;
    public System.Drawing.Color AlternateBackColor = System.Drawing.Color.LightYellow;
    public System.Drawing.Color HeaderBackColor = System.Drawing.Color.White;
    public System.Drawing.Color FooterBackColor = System.Drawing.Color.Lavender;
    public System.Drawing.Color ErrorBackColor = System.Drawing.Color.LightYellow;
    public System.Drawing.Color ThemeBackColor6 = System.Drawing.Color.LightYellow;
    public System.Drawing.Color InfoBackColor = System.Drawing.Color.Honeydew;
    public System.Drawing.Color PrimaryTextColor = System.Drawing.Color.Black;
    public System.Drawing.Color CaptionTextColor = System.Drawing.Color.Black;
    public System.Drawing.Color DisabledTextColor = System.Drawing.Color.Black;
    public System.Drawing.Color LinkTextColor = System.Drawing.Color.Black;
    public System.Drawing.Color SuccessTextColor = System.Drawing.Color.Blue;
    public System.Drawing.Color OkTextColor = System.Drawing.Color.Green;
    public System.Drawing.Color MutedTextColor = System.Drawing.Color.Gray;
    public System.Drawing.Color ErrorTextColor = System.Drawing.Color.Red;
    public System.Drawing.Color HoverTextColor = System.Drawing.Color.Black;
    /// <summary>
    /// Sixteen entries, all zero at construction.
    /// </summary>
    public int[] CustomColorSlots = new int[16];
    /// <summary>
    /// Alpha is zero, so this colour is fully transparent. HandleFormLoad passes it to
    /// ApplyPreviewColor.
    /// </summary>
    public System.Drawing.Color BorderColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
    public int DefaultFontSize = 10;
    public int SecondaryFontSize = 10;
    public bool ShowLineNumbers = true;
    public bool ShowTabs = true;
    public bool AutoExpand = true;
    public bool AllowResize = true;
    public bool AllowReorder = true;
    public bool AllowDrag = true;
    public bool AllowDrop = true;
    public bool AllowSelect = true;
    public bool AllowMultiSelect = true;
    public bool AllowSort = true;
    public bool AllowFilter = true;
    public bool AllowGroup = true;
    /// <summary>
    /// Each of these three-slot int arrays starts at all zeros, and each bool array below starts
    /// all true.
    /// </summary>
    public int[] MarginsX = new int[3];
    public int[] MarginsY = new int[3];
    public int[] DefaultValues = new int[3];
    public int[] PaddingY = new int[3];
    public int[] BorderWidths = new int[3];
    public int[] BorderHeights = new int[3];
    public int[] LowerBounds = new int[3];
    public int[] OffsetsY = new int[3];
    public int[] IconSizes = new int[3];
    public int[] IconSpacings = new int[3];
    public bool[] EnabledLayers = new bool[]{true, true, true};
    public bool[] SlotVisible = new bool[]{true, true, true};
    public bool[] LockedLayers = new bool[]{true, true, true};
    public bool[] ExpandedLayers = new bool[]{true, true, true};
    public bool[] PinnedLayers = new bool[]{true, true, true};
    public bool[] HiddenLayers = new bool[]{true, true, true};
    public bool[] ReversedLayers = new bool[]{true, true, true};
    public bool[] MirroredLayers = new bool[]{true, true, true};
    public bool[] SlotHidden = new bool[]{true, true, true};
    public string CacheRootPath = string.Empty;
    public bool ConfirmExit2 = true;
    public int DefaultSortIndex = 3;
    /// <summary>
    /// Nine steps: zero, then 100 doubled each step up to 12800.
    /// </summary>
    public int[] CacheSizeSteps = new int[]{0, 100, 200, 400, 800, 1600, 3200, 6400, 12800};
    public bool LookaheadEnabled = true;
    public string FilterPattern = string.Empty;
    public string ExtraPath = string.Empty;
    public string FooterValue = string.Empty;
    public string OutputTemplate = string.Empty;
    public bool ExportQuotes = true;
    public bool ModeFirst = true;
    public string FilterValue = string.Empty;
    public bool UseAnyMatch = true;
    public string PatternValue = StringTable.aij(272683977);
    public decimal PatternLimitValue = new decimal(5);
    public string LastQuery = string.Empty;
    public string SelectedDelimiter = string.Empty;
    public decimal MaxDepthValue = decimal.One;
    public bool AllowDuplicates2 = true;
    public string ActiveFilter = string.Empty;
    /// <summary>
    /// Passed to classView.BuildTree on load and refilled from the tree by CollectTreeNodes on
    /// save. The save path clears ClassNodesByKey without refilling it.
    /// </summary>
    public System.Collections.Generic.List<CLASS_CONTROL.ClassControl.ClassNode> ClassNodes = new System.Collections.Generic.List<CLASS_CONTROL.ClassControl.ClassNode>();
    public System.Collections.Generic.Dictionary<ulong, System.Collections.Generic.List<CLASS_CONTROL.ClassControl.ClassNode>> ClassNodesByKey = new System.Collections.Generic.Dictionary<ulong, System.Collections.Generic.List<CLASS_CONTROL.ClassControl.ClassNode>>();
    public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, bool>> PluginOptions = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, bool>>();
    /// <summary>
    /// Most recent entry first, since UpdateRecentItem inserts at index 0. Cleared on save when the
    /// limit becomes zero.
    /// </summary>
    public System.Collections.Generic.List<string> RecentFiles = new System.Collections.Generic.List<string>();
    public int PriorityIndex = 3;
    public string LastSearch = string.Empty;
    public int ScaleExponent = 3;
    public System.Collections.Generic.List<string> HistoryEntries = new System.Collections.Generic.List<string>();
    public bool RememberWindow = true;
    /// <summary>
    /// These three are captured once, when the form is constructed. ToLongDateString follows the
    /// current culture.
    /// </summary>
    public string ReportDate = System.DateTime.Today.ToLongDateString();
    public string HostName = System.Environment.MachineName;
    public string UserName = System.Environment.UserName;
    public string ArchivePath = string.Empty;
    /// <summary>
    /// Keyed by entry Name. PluginOrder lists the names in display order, and every name in it must
    /// be a key here, or the indexer lookups in LoadPlugins throw KeyNotFoundException.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, FormatHelper.CacheEntry> pluginEntries = new System.Collections.Generic.Dictionary<string, FormatHelper.CacheEntry>();
    public System.Collections.Generic.List<string> PluginOrder = new System.Collections.Generic.List<string>();
    public string LoadedPluginPath = string.Empty;
    /// <summary>
    /// Same pairing as PluginOrder and pluginEntries, used by LoadSources and the save path.
    /// </summary>
    public System.Collections.Generic.List<string> SourceOrder = new System.Collections.Generic.List<string>();
    public System.Collections.Generic.Dictionary<string, FormatHelper.FormatHandler> sourceEntries = new System.Collections.Generic.Dictionary<string, FormatHelper.FormatHandler>();
    /// <summary>
    /// Its IsEnabled, IsPaused and Threshold carry the cache settings. IsPaused holds the saved
    /// on/off state that LoadConfiguration copies back into IsEnabled.
    /// </summary>
    public BatchProgressForm CacheConfig = new BatchProgressForm();
    public string BackupPath2 = string.Empty;
    public System.Collections.Generic.List<eSIMILAR.ViewFilter> ViewFilters = new System.Collections.Generic.List<eSIMILAR.ViewFilter>();
    public bool ExpandNodes = true;
    public bool RememberPath = true;
    public decimal OpacityValue = new decimal(20);
    public eSIMILAR.ViewFilter Filter = new eSIMILAR.ViewFilter(StringTable.aij(272750876));
    public int ColumnIndex = 4;
    public bool CacheEnabled = true;
    public bool UseDateFilter = true;
    public int DateFilterKind = 11;
    public bool ShowPreviewPane = true;
    public int LineHeight = 11;
    public int FlagsMask = 4095;
    /// <summary>
    /// Supplies the label pieces that FormatPathLabel joins around a path.
    /// </summary>
    public LabelTables PathTable = new LabelTables();
    public string FallbackPath = StringTable.aij(272679954);

    /// <summary>
    /// Builds the controls, loads the class nodes, points every path box at the shared default
    /// folder, and seeds the include/exclude lists and combos from the default arrays.
    /// </summary>
    public OptionsForm2()
    {
        // Must come first, because every later line touches controls it creates.
        this.InitializeComponent();
        this.LoadClassNodes();
        this.SetOutputPath(eSIMILAR.eSIMILAR.LabelText07);
        // Chained assignment: RememberPath becomes true and then CacheConfig.IsEnabled takes that
        // value. HandleFormLoad later mirrors RememberPath into ProxyCheck.
        this.CacheConfig.IsEnabled = this.RememberPath = true;
        this.SelectedDelimiter = this.ActiveFilter = this.FallbackPath;
        // The List constructor copies the array, so later Clear and Add calls on the lists leave
        // the default arrays unchanged.
        this.IncludeList = new System.Collections.Generic.List<string>(this.DefaultPluginNames);
        this.ExcludeList = new System.Collections.Generic.List<string>(this.DefaultPluginPaths);
        // The combos are what the user edits. On save, IncludeList, ExcludeList and both text
        // fields are rebuilt from these items.
        this.IncludeCombo.Items.AddRange(this.DefaultPluginNames);
        this.ExcludeCombo.Items.AddRange(this.DefaultPluginPaths);
        return;
    }

    /// <summary>
    /// Chained assignment runs right to left, so every text box and field on the line ends up
    /// holding the same string. For example, with path p, all five boxes and all five fields become
    /// p.
    /// </summary>
    public void SetOutputPath(System.String path)
    {
        this.RootPathBox.Text = this.FilterBox.Text = this.ExtraPathBox.Text = this.FooterText.Text = this.ExportNameBox.Text = this.FilterValue = this.FooterValue = this.ExtraPath = this.FilterPattern = this.CacheRootPath = path;
        // The template is the same path with a fixed suffix from StringTable appended.
        this.OutputTemplate = path + StringTable.aij(272750863);
        return;
    }

    /// <summary>
    /// Fills the controls from the field values, fixes the tree layout, and sets the save-button
    /// state and default buttons.
    /// </summary>
    private void HandleFormLoad(System.Object sender, System.EventArgs e)
    {
        // Runs before anything else so that the settings table is filled before the rest of the
        // setup.
        this.BuildSettingsTable();
        this.IsLoading = false;
        // The shared font replaces the form font only when one is set, and classView is widened
        // only in that case.
        if (eSIMILAR.eSIMILAR.FontQuaternary != null)
        {
            this.Font = eSIMILAR.eSIMILAR.FontQuaternary;
            this.classView.Width = 589;
        }
        this.hintTips.Active = this.AutoSave2;
        // Pins the tree splitter so the user cannot drag it.
        this.classView.TreeSplit.SplitterDistance = 278;
        this.classView.TreeSplit.IsSplitterFixed = true;
        // Snapshot used by HandleFormClosed, where the limit may only be lowered from this value.
        this.DefaultLimit = this.CurrentLimit;
        this.RunButton.Enabled = this.CurrentLimit != 0;
        // Each stored index must lie within its combo's item count, or setting SelectedIndex
        // throws ArgumentOutOfRangeException. All three fields default to 3.
        this.encodingCombo.SelectedIndex = this.DefaultSortIndex;
        this.PriorityComboBox.SelectedIndex = this.PriorityIndex;
        this.levelCombo.SelectedIndex = this.ScaleExponent;
        this.ApplyPreviewColor(this.BorderColor);
        // The edit, remove and move buttons start disabled.
        this.editButton.Enabled = this.removeButton.Enabled = false;
        this.moveDownButton.Enabled = this.moveUpButton.Enabled = false;
        // The limit controls are usable only while EnableLimitCheck is ticked.
        this.limitGroup.Enabled = this.EnableLimitCheck.Checked;
        this.ProxyCheck.Checked = this.RememberPath;
        // Starts the tree with an empty key list before BuildTree fills it at level 1 from
        // ClassNodes, using plain node colours.
        this.classView.ApplyOptions(new System.Collections.Generic.List<System.UInt64>(), true, false, false, false, false);
        this.classView.BuildTree(1, this.ClassNodes, null, null, CLASS_CONTROL.ClassControl.NodeColorPlain);
        this.classView.NewNodeCounter = this.ClassFilter;
        this.HasLoaded = false;
        this.IsShown = true;
        // The non-short-circuit | evaluates all eleven flags, and the button is enabled when at
        // least one is false. Since every flag defaults to true, the button starts disabled unless
        // a flag has been changed.
        this.SaveButton.Enabled = !this.EnableThumbs | !this.EnableIcons | !this.EnableTooltips | !this.CompactView | !this.ConfirmExit | !this.EnableSuggestions | !this.EnableSpellcheck | !this.CaseSensitiveSort | !this.EnableDragDrop | !this.EnableGestures | !this.EnableNotifications;
        // Enter triggers the confirm button and Escape the dismiss button, and the confirm button
        // gets initial focus.
        this.AcceptButton = this.confirmButton;
        this.CancelButton = this.dismissButton;
        this.ActiveControl = this.confirmButton;
        return;
    }

    /// <summary>
    /// Runs when the form closes. It either commits every control state into the public fields and
    /// reports OK, or restores the stored state and reports Cancel.
    /// </summary>
    private void HandleFormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        this.IsShown = false;
        if (this.HasLoaded)
        {
            // Rebuilds the text and the list together. For example, items a and b give
            // a+sep+b+sep, keeping the trailing separator.
            this.IncludeText = string.Empty;
            this.IncludeList.Clear();
            foreach (System.String item in this.IncludeCombo.Items)
            {
                this.IncludeText += item + StringTable.aij(272691660);
                this.IncludeList.Add(item);
            }
            this.ExcludeText = string.Empty;
            this.ExcludeList.Clear();
            foreach (System.String item in this.ExcludeCombo.Items)
            {
                this.ExcludeText += item + StringTable.aij(272691660);
                this.ExcludeList.Add(item);
            }
            // The limit only ever drops. With DefaultLimit 10, a spin value of 4 gives 4, while a
            // spin value of 12 leaves 10. The cast drops any fractional part.
            if (this.LimitUpDown.Value < this.DefaultLimit)
            {
                this.DefaultLimit = (System.Int32)this.LimitUpDown.Value;
            }
            // Each field takes the check box on its right. The pairs follow no naming pattern, so
            // change them by this listing, not by the names.
            this.CreateBackups = this.BackupCheck.Checked;
            this.PreferMemory = this.UseCacheCheck.Checked;
            this.AutoRefresh = this.CompactCheck.Checked;
            this.FlattenTree = this.FlattenTreeCheck.Checked;
            this.SaveRegistry = this.LogChangesCheck.Checked;
            this.KeepBackups = this.ExportZipCheck.Checked;
            this.CompactOnSave = this.ExportPdfCheck.Checked;
            this.ConfirmDelete = this.ConfirmDeleteCheck.Checked;
            // Assignment inside the test: CurrentLimit takes DefaultLimit, and a result of zero
            // empties RecentFiles.
            if ((this.CurrentLimit = this.DefaultLimit) == 0)
            {
                this.RecentFiles.Clear();
            }
            this.CacheRootPath = this.RootPathBox.Text;
            this.DefaultSortIndex = this.encodingCombo.SelectedIndex;
            this.PriorityIndex = this.PriorityComboBox.SelectedIndex;
            this.ScaleExponent = this.levelCombo.SelectedIndex;
            // Threshold is 2^ScaleExponent × 2000. Index 0 gives 10000/5 = 2000, index 1 gives
            // 4000, and index 3 gives 8 × 10000 / 5 = 16000.
            this.CacheConfig.Threshold = (1 << this.ScaleExponent) * 10000 / 5;
            // Runs only when the check state differs from IsEnabled. IsPaused gets the same value,
            // so LoadConfiguration can restore IsEnabled from it later.
            if (this.CacheConfig.IsEnabled != this.EnableLimitCheck.Checked)
            {
                this.CacheConfig.IsPaused = this.CacheConfig.IsEnabled = this.EnableLimitCheck.Checked;
            }
            // The swatch-to-field pairing is not sequential, for example swatch 10 feeds
            // AlternateBackColor. Reordering the swatches requires updating these lines.
            this.PrimaryBackColor = this.ThemeSwatch1.BackColor;
            this.AlternateBackColor = this.ThemeSwatch10.BackColor;
            this.HeaderBackColor = this.ThemeSwatch12.BackColor;
            this.FooterBackColor = this.ThemeSwatch11.BackColor;
            this.ErrorBackColor = this.ThemeSwatch16.BackColor;
            this.ThemeBackColor6 = this.ThemeSwatch15.BackColor;
            this.InfoBackColor = this.ThemeSwatch13.BackColor;
            this.PrimaryTextColor = this.ThemeSwatch4.ForeColor;
            this.CaptionTextColor = this.ThemeSwatch3.ForeColor;
            this.DisabledTextColor = this.ThemeSwatch6.ForeColor;
            this.LinkTextColor = this.ThemeSwatch2.ForeColor;
            this.SuccessTextColor = this.ThemeSwatch14.ForeColor;
            this.OkTextColor = this.ThemeSwatch9.ForeColor;
            this.MutedTextColor = this.ThemeSwatch8.ForeColor;
            this.ErrorTextColor = this.ThemeSwatch7.ForeColor;
            this.HoverTextColor = this.ThemeSwatch5.ForeColor;
            this.PluginOrder.Clear();
            // PluginOrder records the list view order, and each entry's IsEnabled follows its
            // check mark. Every item text must be a key in pluginEntries, or the indexer throws
            // KeyNotFoundException.
            for (System.Int32 i = 0; i < this.pluginListView.Items.Count; ++i)
            {
                this.PluginOrder.Add(this.pluginListView.Items[i].Text);
                this.pluginEntries[this.pluginListView.Items[i].Text].IsEnabled = this.pluginListView.Items[i].Checked;
            }
            // Rebuilds ClassNodes from the current tree so the next BuildTree on load shows the
            // edited nodes.
            this.ClassNodes.Clear();
            this.ClassNodesByKey.Clear();
            this.classView.CollectTreeNodes(null, 1, 0, this.ClassNodes, null);
            this.SourceOrder.Clear();
            // Same rules as the plugin loop: SourceOrder takes list order, and each item text must
            // be a key in sourceEntries.
            for (System.Int32 i = 0; i < this.sourceListView.Items.Count; ++i)
            {
                this.SourceOrder.Add(this.sourceListView.Items[i].Text);
                this.sourceEntries[this.sourceListView.Items[i].Text].IsEnabled = this.sourceListView.Items[i].Checked;
            }
            this.ConfirmExit2 = this.ShowStatusBarCheck.Checked;
            this.ExpandNodes = this.ExpandNodesCheck.Checked;
            this.OpacityValue = this.OpacityBox.Value;
            this.ConfirmDelete2 = this.confirmDeleteCheck.Checked;
            this.RememberPath = this.ProxyCheck.Checked;
            this.ExtraPath = this.ExtraPathBox.Text;
            this.LookaheadEnabled = this.LookaheadCheck.Checked;
            this.FilterPattern = this.FilterBox.Text;
            this.FooterValue = this.FooterText.Text;
            this.ExportQuotes = this.IgnoreCaseCheck.Checked;
            // The three mode fields each copy one radio button; the field names and radio names do
            // not match one to one.
            this.ModeFirst = this.ModeFirstRadio2.Checked;
            this.ModeSecond = this.ModeSecondRadio.Checked;
            this.ModeThird = this.ModeFirstRadio.Checked;
            this.FilterValue = this.ExportNameBox.Text;
            this.IncludeArchive = this.ArchiveCheck.Checked;
            this.IncludeReadOnly = this.AutoCreateCheck.Checked;
            this.FlashTaskbar = this.EmptyCheck.Checked;
            this.UseAnyMatch = this.AnyMatchRadio.Checked;
            this.PatternValue = this.PatternBox.Text;
            this.PatternLimitValue = this.PatternLimitBox.Value;
            this.CloseToTray = this.AllMatchRadio.Checked;
            this.SelectedDelimiter = this.SortCombo.Text;
            this.MaxDepthValue = this.MaxDepthBox.Value;
            this.AllowDuplicates2 = this.AllowDuplicatesCheck.Checked;
            // Rebuilt after every field above has changed, so the table reflects the committed
            // values. OK then tells the caller to keep them.
            this.BuildSettingsTable();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        else
        {
            // Discards the edits by reloading stored settings, reopening plugins from
            // CacheRootPath and sources with the current IncludeExtras flag, then reports Cancel.
            this.IsLoading = false;
            this.LoadSettings();
            this.LoadPlugins(this.CacheRootPath);
            this.LoadSources(this.IncludeExtras);
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        return;
    }

    /// <summary>
    /// Reopens the plugin host when the folder changes, then rebuilds pluginEntries from three
    /// fixed entries plus one per host plugin, and refills the list view in PluginOrder order.
    /// </summary>
    public void LoadPlugins(System.String path)
    {
        // Any exception ends the method with no report. Since the list view is cleared before it
        // is refilled, it may be left empty or partly filled.
        try
        {
            // The host is disposed and recreated only when the path differs, and the inline
            // assignment records the new path. Calling again with the same path reuses the
            // existing host.
            if (this.LoadedPluginPath != path)
            {
                if (eSIMILAR.eSIMILAR.PluginHost != null)
                {
                    eSIMILAR.eSIMILAR.PluginHost.Dispose();
                }
                eSIMILAR.eSIMILAR.PluginHost = new SUSIE_CONTOL.SusieMain(this.LoadedPluginPath = path);
            }
            // The three fixed entries go in first, so a plugin whose FileName matches one of their
            // names is skipped by the check below.
            this.pluginEntries.Clear();
            FormatHelper.CacheEntry entry = new FormatHelper.CacheEntry(null, true, StringTable.aij(272750882), StringTable.aij(272665524), StringTable.aij(272750933), true, null);
            this.pluginEntries.Add(entry.Name, entry);
            entry = new FormatHelper.CacheEntry(null, true, StringTable.aij(272750921), StringTable.aij(272750950), StringTable.aij(272751258), true, null);
            this.pluginEntries.Add(entry.Name, entry);
            entry = new FormatHelper.CacheEntry(null, true, StringTable.aij(272751285), StringTable.aij(272637214), StringTable.aij(272751276), true, null);
            this.pluginEntries.Add(entry.Name, entry);
            eSIMILAR.eSIMILAR.PluginHost.Plugins.ForEach(delegate(SUSIE_CONTOL.SusiePlugin plugin)
            {
                // Equivalent to a case-sensitive key lookup: a plugin is added only when no
                // existing key equals its FileName.
                if ((from System.String key in this.pluginEntries.Keys
                where key.Equals(plugin.FileName)
                select key).FirstOrDefault() == null)
                {
                    entry = new FormatHelper.CacheEntry(plugin, false, plugin.FileName, plugin.Extensions, plugin.Description, true, null);
                    this.pluginEntries.Add(entry.Name, entry);
                }
            });
            // Runs after the dictionary is complete and before the view is filled.
            this.LoadSelectedKeys();
            this.pluginListView.Items.Clear();
            // Only names in PluginOrder are shown; entries missing from PluginOrder stay in the
            // dictionary without a list row.
            foreach (System.String item in this.PluginOrder)
            {
                System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(this.pluginEntries[item].Name);
                lvi.Checked = this.pluginEntries[item].IsEnabled;
                lvi.SubItems.Add(this.pluginEntries[item].Keys);
                lvi.SubItems.Add(this.pluginEntries[item].Description);
                this.pluginListView.Items.Add(lvi);
            }
        }
        catch (System.Exception)
        {
        }
        return;
    }

    /// <summary>
    /// Joins ShortLabels[1], the path, HelpLabels[index], a fixed string and ShortLabels[2]. index
    /// must be a valid HelpLabels position.
    /// </summary>
    public System.String FormatPathLabel(System.String path, System.Int32 index)
    {
        return this.PathTable.ShortLabels[0x01] + path + this.PathTable.HelpLabels[index] + StringTable.aij(272685271) + this.PathTable.ShortLabels[0x02];
    }

    /// <summary>
    /// Rebuilds sourceEntries from one fixed handler, plus a second when includeExtras is true,
    /// then refills the source list view in SourceOrder order. Exceptions are swallowed the same
    /// way as in LoadPlugins.
    /// </summary>
    public void LoadSources(System.Boolean includeExtras)
    {
        try
        {
            this.sourceEntries.Clear();
            FormatHelper.FormatHandler handler = new FormatHelper.FormatHandler(true, StringTable.aij(272751325), StringTable.aij(272664879), StringTable.aij(272751354), true);
            this.sourceEntries.Add(handler.Name, handler);
            // Assignment inside the test stores the argument in IncludeExtras, so the cancel path
            // of HandleFormClosed can repeat the same choice.
            if (this.IncludeExtras = includeExtras)
            {
                handler = new FormatHelper.FormatHandler(true, StringTable.aij(272751336), StringTable.aij(272665050), StringTable.aij(272751107), true);
                this.sourceEntries.Add(handler.Name, handler);
            }
            this.LoadSecondaryKeys();
            this.sourceListView.Items.Clear();
            foreach (System.String item in this.SourceOrder)
            {
                System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(this.sourceEntries[item].Name);
                lvi.Checked = this.sourceEntries[item].IsEnabled;
                lvi.SubItems.Add(this.sourceEntries[item].Keys);
                lvi.SubItems.Add(this.sourceEntries[item].Description);
                this.sourceListView.Items.Add(lvi);
            }
        }
        catch (System.Exception)
        {
        }
        return;
    }

    /// <summary>
    /// Hashtable.Add throws ArgumentException if the key is already present and
    /// ArgumentNullException for a null key.
    /// </summary>
    public void AddSetting(System.String key, System.String value)
    {
        this.SettingsTable.Add(key, value);
        return;
    }

    /// <summary>
    /// Stores values[start] through values[end-1] under key plus index. For example, key k with
    /// start 0 and end 3 adds k0, k1 and k2. values needs at least end elements.
    /// </summary>
    public void AddSettingArray(System.String key, System.String[] values, System.Int32 start, System.Int32 end)
    {
        for (System.Int32 i = start; i < end; ++i)
        {
            this.SettingsTable.Add(key + i, values[i]);
        }
        return;
    }

    /// <summary>
    /// Returns null for a missing key. Throws InvalidCastException if the stored value is not a
    /// string.
    /// </summary>
    public System.String GetSetting(System.String key)
    {
        return (System.String)this.SettingsTable[key];
    }

    /// <summary>
    /// Returns fallback only when the key is absent. A key stored with a null value returns null.
    /// </summary>
    public System.String GetSettingOr(System.String key, System.String fallback)
    {
        if (this.SettingsTable.Contains(key))
        {
            fallback = (System.String)this.SettingsTable[key];
        }
        return fallback;
    }

    /// <summary>
    /// Writes each slot from start to end-1, using an empty string where key plus index is missing.
    /// Returns end, not a count: start 2 and end 5 writes three slots and returns 5.
    /// </summary>
    public System.Int32 ReadSettingArray(System.String key, System.String[] values, System.Int32 start, System.Int32 end)
    {
        for (System.Int32 i = start; i < end; ++i)
        {
            if (this.SettingsTable.Contains(key + i))
            {
                values[i] = (System.String)this.SettingsTable[key + i];
            }
            else
            {
                values[i] = string.Empty;
            }
        }
        return end;
    }

    /// <summary>
    /// Convert.ToInt32 parses text using the current culture and throws FormatException for
    /// non-numeric text, or OverflowException outside the Int32 range.
    /// </summary>
    public System.Int32 GetIntSetting(System.String key, System.Int32 fallback)
    {
        if (this.SettingsTable.Contains(key))
        {
            fallback = System.Convert.ToInt32(this.SettingsTable[key]);
        }
        return fallback;
    }

    /// <summary>
    /// Negative text throws OverflowException here, rather than being returned.
    /// </summary>
    public System.UInt32 GetUIntSetting(System.String key, System.UInt32 fallback)
    {
        if (this.SettingsTable.Contains(key))
        {
            fallback = System.Convert.ToUInt32(this.SettingsTable[key]);
        }
        return fallback;
    }

    /// <summary>
    /// Hashtable.ContainsKey behaves the same as the Contains used by the other getters.
    /// </summary>
    public System.Int64 GetLongSetting(System.String key, System.Int64 fallback)
    {
        if (this.SettingsTable.ContainsKey(key))
        {
            fallback = System.Convert.ToInt64(this.SettingsTable[key]);
        }
        return fallback;
    }

    public System.UInt64 GetULongSetting(System.String key, System.UInt64 fallback)
    {
        if (this.SettingsTable.ContainsKey(key))
        {
            fallback = System.Convert.ToUInt64(this.SettingsTable[key]);
        }
        return fallback;
    }

    /// <summary>
    /// Parsing follows the current culture's decimal separator, so text written under one culture
    /// may fail or misread under another.
    /// </summary>
    public System.Single GetFloatSetting(System.String key, System.Single fallback)
    {
        if (this.SettingsTable.Contains(key))
        {
            fallback = System.Convert.ToSingle(this.SettingsTable[key]);
        }
        return fallback;
    }

    /// <summary>
    /// Stored text must be an integer: 0 gives false, any other number such as 1 or -1 gives true,
    /// and text such as True throws FormatException.
    /// </summary>
    public System.Boolean GetBoolSetting(System.String key, System.Boolean fallback)
    {
        if (this.SettingsTable.Contains(key))
        {
            fallback = 0 != System.Convert.ToInt32(this.SettingsTable[key]);
        }
        return fallback;
    }

    /// <summary>
    /// The stored integer is treated as a packed 32-bit ARGB value. For example, -1 is opaque
    /// white, because all four bytes are 255.
    /// </summary>
    public System.Drawing.Color GetColorSetting(System.String key, System.Drawing.Color fallback)
    {
        if (this.SettingsTable.Contains(key))
        {
            fallback = System.Drawing.Color.FromArgb(System.Convert.ToInt32(this.SettingsTable[key]));
        }
        return fallback;
    }

    /// <summary>
    /// Moves item to the front of RecentFiles when add is true, or just removes it when add is
    /// false, keeping CurrentLimit in step.
    /// </summary>
    public void UpdateRecentItem(System.String item, System.Boolean add)
    {
        // Removing an existing entry lowers the counter first, so re-adding it does not count
        // twice.
        if (this.RecentFiles.Contains(item))
        {
            this.RecentFiles.Remove(item);
            this.CurrentLimit--;
        }
        if (add)
        {
            // The counter stops at the spin box value, but the list itself is not trimmed here.
            // Example: RecentFiles [a, b], CurrentLimit 2, limit 5; calling with b and true
            // removes b (count 1), raises the count back to 2, and gives [b, a].
            if (this.CurrentLimit < this.LimitUpDown.Value)
            {
                this.CurrentLimit++;
            }
            this.RecentFiles.Insert(0x00, item);
        }
        return;
    }

    /// <summary>
    /// Checks for stored settings at startup. It loads them when present, reports a read failure in
    /// a dialog, and when the file is absent only sets defaults. Returns false only when the binary
    /// read fails or LoadSettings returns false.
    /// </summary>
    public System.Boolean LoadConfiguration()
    {
        System.Boolean result = true;
        // Both paths sit under the same shared folder that the constructor passes to
        // SetOutputPath.
        this.ConfigPath = eSIMILAR.eSIMILAR.LabelText07 + StringTable.aij(272685231) + eSIMILAR.eSIMILAR.LabelText04;
        this.LogPath = eSIMILAR.eSIMILAR.LabelText07 + StringTable.aij(272751137);
        if (System.IO.File.Exists(this.ConfigPath))
        {
            // Assignment inside the test: a failed binary read leaves result false and shows the
            // error dialog instead of loading.
            if (result = this.LoadSettingsFromBinary())
            {
                result = this.LoadSettings();
                // Restores the cache on/off state from IsPaused, where the save path stored it.
                this.CacheConfig.IsEnabled = this.CacheConfig.IsPaused;
            }
            else
            {
                // Modal error dialog with an error icon and a single OK result, kept out of the
                // taskbar and disposed once closed.
                MessageDialog dialog = new MessageDialog(this.ConfigPath + StringTable.aij(272751190), StringTable.aij(272751505), StringTable.aij(272751502), this.Font, System.Drawing.SystemIcons.Error, 3, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.None, System.Windows.Forms.DialogResult.OK);
                dialog.ShowInTaskbar = false;
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }
        else
        {
            // Without a settings file, the threshold is derived with the same formula as on save.
            // The default ScaleExponent of 3 gives 16000. The method then returns true.
            this.CacheConfig.Threshold = (1 << this.ScaleExponent) * 10000 / 5;
            eSIMILAR.eSIMILAR.Instance.SeekToSlot(4);
        }
        return result;
    }
}
