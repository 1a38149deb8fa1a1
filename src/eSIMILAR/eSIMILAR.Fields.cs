/*
 * Declares the main form's fields and its constructor: version and label text, fonts, text
 * colours, icon sets, references to docked panels and dialogs, state flags, and the designer's
 * controls. The constructor calls InitializeComponent first, because every later step uses
 * designer controls and expects the static panel references to be set. It then looks up to three
 * installed fonts, builds icon sets, and shares image lists across the folder tree, the file list
 * and the three result panels. It registers one set of type names as keys in both the small and
 * the large icon set, creates the options form from current column widths, and sets the default
 * folders. Many members are static, so each construction overwrites what other code reads through
 * Instance and the static fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

using CLASS_CONTROL;
using static COMMON_LIB.Win32;

using SUSIE_CONTOL;

namespace eSIMILAR
{
    public partial class eSIMILAR : System.Windows.Forms.Form
    {
        /// <summary>
        /// Packed as eight digits that ClassLabelText splits with integer arithmetic: value /
        /// 10000, value / 100 % 100 and value % 100. For example, 12345678 yields 1234, 56 and 78.
        /// </summary>
        public static int CurrentVersion = 20210922;
        /// <summary>
        /// Shown zero-padded to four digits in ClassLabelText, so 0 prints as "0000" and 7 as
        /// "0007".
        /// </summary>
        public static int BuildCode = 0;
        /// <summary>
        /// A single backslash, the Windows path separator.
        /// </summary>
        public static string PathSeparator = "\\";

        /// <summary>
        /// In this file both values are read only through FormatDate, when NameLabelText is built.
        /// </summary>
        public static int PrimaryPort = 20230619;
        public static int SecondaryPort = 162005;

        /// <summary>
        /// As an instance field initializer, this runs at construction before the constructor body,
        /// using CurrentVersion and BuildCode as they are then; changing those statics later does
        /// not rebuild the text. PadLeft(2, '0') keeps the middle and last parts two digits wide,
        /// so 5 becomes "05".
        /// </summary>
        public string ClassLabelText = string.Concat(
                                            StringTable.Get(272666698),
                                            (CurrentVersion / 10000).ToString(),
                                            StringTable.Get(272685271),
                                            (CurrentVersion / 100 % 100).ToString().PadLeft(2, '0'),
                                            StringTable.Get(272685271),
                                            (CurrentVersion % 100).ToString().PadLeft(2, '0'),
                                            StringTable.Get(272666748),
                                            BuildCode.ToString().PadLeft(4, '0'),
                                            StringTable.Get(272666734));
        /// <summary>
        /// Interleaves four table strings with the two FormatDate results in a fixed order, built
        /// once per form.
        /// </summary>
        public string NameLabelText = string.Concat(StringTable.Get(272667022), FormatDate(PrimaryPort), StringTable.Get(272667053), FormatDate(SecondaryPort));

        /// <summary>
        /// Built once per form from a table string and FormatDate(10015).
        /// </summary>
        public string ContactEndpoint = string.Concat(StringTable.Get(272667082), FormatDate(10015));

        public string ExtLabelText = StringTable.Get(272666899);

        public static int NameFlagMask;
        public static int ClassMask;

        #region フォント情報
        /// <summary>
        /// Each stays null until the constructor finds an installed family with the matching name;
        /// a missing family leaves its font null.
        /// </summary>
        public static Font FontPrimary = null;
        public static Font FontSecondary = null;
        public static Font FontTertiary = null;

        public static Font FontQuaternary = null;
        public static Font FontQuinary = null;
        #endregion

        #region 文字色情報
        /// <summary>
        /// The three-argument FromArgb gives each colour full alpha (255), so all of them are
        /// opaque.
        /// </summary>
        public static Color ThemeColor01 = Color.FromArgb(0, 0, 0);
        public static Color ThemeColor02 = Color.FromArgb(128, 0, 0);
        public static Color ThemeColor03 = Color.FromArgb(128, 128, 128);
        public static Color ThemeColor04 = Color.FromArgb(0, 128, 128);
        public static Color ThemeColor05 = Color.FromArgb(192, 64, 0);
        public static Color ThemeColor06 = Color.FromArgb(192, 0, 0);
        public static Color ThemeColor07 = Color.FromArgb(255, 128, 0);
        public static Color ThemeColor08 = Color.FromArgb(7, 114, 7);
        public static Color ThemeColor09 = Color.FromArgb(0, 0, 255);
        public static Color ThemeColor10 = Color.FromArgb(0, 128, 255);
        public static Color ThemeColor11 = Color.FromArgb(255, 0, 255);
        public static Color ThemeColor12 = Color.FromArgb(128, 0, 255);
        public static Color ThemeColor13 = Color.FromArgb(255, 64, 255);
        #endregion

        /// <summary>
        /// Holds exactly two entries, both read from the string table when the class is first used.
        /// </summary>
        public static string[] ImageExtensions = { StringTable.Get(272698317), StringTable.Get(272693543) };

        public int SelectionStep = 0;
        public int LastClickIndex = 0;
        public MouseButtons LastMouseButton = MouseButtons.None;

        /// <summary>
        /// Static, so one value is shared by every form instance.
        /// </summary>
        public static Keys LastKeys = Keys.None;
        public static int Threshold = 0;

        /// <summary>
        /// Null until something assigns it.
        /// </summary>
        public static SusieMain PluginHost = null;

        /// <summary>アイコンサイズ(小)</summary>
        public static IconSet SmallIcons = null;
        /// <summary>アイコンサイズ(中)</summary>
        public static IconSet LargeIcons = null;
        /// <summary>アイコンサイズ(大)</summary>
        public static IconSet LargeIcons2 = null;

        /// <summary>
        /// Three slots, each replaced in the constructor by a 128x128 set whose edge comes from
        /// KeySizes[0].
        /// </summary>
        public static IconSet[] ImageListPlugins = { null, null, null };

        /// <summary>
        /// The constructor sets this list to 96x96 at 32-bit depth and reads it without creating
        /// it, so it must already be assigned by then. It becomes the LargeImageList of FileList2
        /// and of the first two result panels.
        /// </summary>
        public static ImageList LargeThumbImages = null;

        /// <summary>
        /// The constructor assigns table strings to the DefaultTypeName* and FileTypeName* fields
        /// and uses the same strings as SmallIcons keys. The ImageKey fields are not assigned in
        /// this file and keep string.Empty.
        /// </summary>
        public static string DefaultTypeName = string.Empty;
        public static string ImageKey02 = string.Empty;
        public static string DefaultTypeNameAlt = string.Empty;
        public static string ImageKey04 = string.Empty;
        public static string DefaultTypeNameOne = string.Empty;
        public static string ImageKey06 = string.Empty;
        public static string DefaultTypeNameTwo = string.Empty;
        public static string ImageKey08 = string.Empty;
        public static string DefaultTypeNameFour = string.Empty;
        public static string ImageKey10 = string.Empty;
        public static string FileTypeName = string.Empty;
        public static string ImageKey12 = string.Empty;
        public static string FileTypeNameAlt = string.Empty;
        public static string ImageKey14 = string.Empty;
        public static string FileTypeNameOne = string.Empty;
        public static string ImageKey16 = string.Empty;
        public static string FileTypeNameTwo = string.Empty;
        public static string ImageKey18 = string.Empty;
        public static string FileTypeNameFour = string.Empty;
        public static string ImageKey20 = string.Empty;

        public static int ViewMode = 0;
        public static int ThumbHeight = 0;

        /// <summary>
        /// Four edge lengths. The constructor reads only the first, 128, for LargeIcons2 and the
        /// plugin image lists.
        /// </summary>
        public int[] KeySizes = { 128, 160, 192, 256 };

        /// <summary>
        /// Static counters, all starting at zero and shared by every instance.
        /// </summary>
        public static int Counter01 = 0;

        public static int Counter02 = 0;
        public static int Counter03 = 0;
        public static int Counter04 = 0;
        public static int Counter05 = 0;
        public static int Counter06 = 0;
        public static int Counter07 = 0;
        public static int Counter08 = 0;
        public static int Counter09 = 0;
        public static int Counter10 = 0;
        public static int Counter11 = 0;
        public static int Counter12 = 0;
        public static int Counter13 = 0;

        public static int Counter14 = 0;
        public static int Counter15 = 0;
        public static int Counter16 = 0;

        public static int Counter17 = 0;
        public static int Counter18 = 0;
        public static int Counter19 = 0;
        public static int Counter20 = 0;
        public static int Counter21 = 0;
        public static int Counter22 = 0;
        public static int Counter23 = 0;
        public static int Counter24 = 0;
        public static int Counter25 = 0;
        public static int Counter26 = 0;
        public static int Counter27 = 0;
        public static int Counter28 = 0;
        public static int Counter29 = 0;
        public static int Counter30 = 0;

        public static int Counter31 = 0;

        public static int Counter32 = 0;
        public static int Counter33 = 0;
        public static int Counter34 = 0;
        public static int Counter35 = 0;

        public static int Counter36 = 0;
        public static int Counter37 = 0;
        public static int Counter38 = 0;
        public static int Counter39 = 0;
        public static int Counter40 = 0;

        /// <summary>
        /// The constructor dereferences FolderTree, FileList, FileList2, ClassBrowser, GroupPanels,
        /// LeftPreview and RightPreview, so each must be non-null by the time it runs, or it throws
        /// NullReferenceException.
        /// </summary>
        public static ScanSession FolderTree = null;

        public static FileListForm FileList = null;

        public static FileListForm2 FileList2 = null;

        public static NavigationPanel ClassBrowser = null;

        /// <summary>
        /// The constructor indexes elements 0 to 2, so the array needs at least three panels.
        /// </summary>
        public static ResultsForm[] GroupPanels = null;

        public static ImageViewer LeftPreview = null;

        public static ImageViewer RightPreview = null;

        public static ClassSelectionForm SelectionForm = null;

        public static ToolTipPopup ToolPanel = null;

        public ListViewItem SelectedListItem = null;

        public TreeNode SelectedTreeNode = null;

        /// <summary>
        /// Starts at 2, not 0.
        /// </summary>
        public int ActiveIndex = 2;

        public bool ActiveFlag = false;

        /// <summary>
        /// Points to the most recently constructed form, because the constructor overwrites it.
        /// </summary>
        public static eSIMILAR Instance = null;

        /// <summary>
        /// Replaced with a new OptionsForm2 each time a form is constructed.
        /// </summary>
        public static OptionsForm2 Options = null;

        public static bool IsRunning;

        /// <summary>
        /// Machine name captured once, when the form is created.
        /// </summary>
        public string MachineLabel = Environment.MachineName;

        public static string CurrentFolder;

        public bool IsScanning;

        public static string FileSignature = string.Empty;

        public static string AppTitle = string.Empty;

        public static string HelpFilePath = string.Empty;

        public static string LabelText04 = string.Empty;

        public static string LabelText05 = string.Empty;

        public static string LabelText06 = string.Empty;

        public static string LabelText07 = string.Empty;

        public static string LabelText08 = string.Empty;

        public static string LabelText09 = string.Empty;

        public static string LabelText10 = string.Empty;

        public static string FolderTypeName = string.Empty;

        public static string LabelText12 = string.Empty;

        public static string LabelText13 = string.Empty;

        /// <summary>
        /// Each form gets its own pair of stores, unlike the static members around them.
        /// </summary>
        public KeyValueStore SourceHistory = new KeyValueStore();

        public KeyValueStore TargetHistory = new KeyValueStore();

        public static MainForm ExtractDialog = null;

        public static string CurrentFilePath = string.Empty;

        /// <summary>
        /// Starts true, unlike most other flags here, which start false.
        /// </summary>
        public bool IsBusy = true;

        public ThumbnailStore ThumbnailCache = null;

        public bool IsDirty = false;

        public bool IsLoading = false;

        public static bool IsBusy2;

        /// <summary>
        /// volatile stops other threads from seeing a stale cached value of this flag. It does not
        /// make read-then-write sequences on it atomic.
        /// </summary>
        public static volatile bool IsBusyFlag;

        /// <summary>
        /// DateTime.Today holds only the date part (midnight) at the moment of construction.
        /// </summary>
        public DateTime StartDay = DateTime.Today;

        public bool IsPaused = false;

        public bool IsSorted = false;

        public string LastFolder;

        public string DocumentsFolder;

        /// <summary>
        /// DateTime.Millisecond is 0 to 999, so the starting value is always in that range.
        /// </summary>
        public ulong LastCode = (ulong)DateTime.Now.Millisecond;

        public static DialogResult LastDialogResult = DialogResult.No;

        public static int ScanCounter = 0;

        public static bool IsCompareMode = false;

        public bool ExitConfirmed = false;

        public bool HasScanned = false;

        public static bool IsEnabledState = false;

        public static bool IsRecursive = false;

        /// <summary>
        /// These lists are null until assigned elsewhere, so readers must handle null.
        /// </summary>
        public static List<ListViewItem> AllListItems = null;

        public static List<ListViewItem> FilteredListItems = null;

        public static List<FolderNode> ClusterGroups = null;

        public static bool ClearPendingAfterPaste = false;

        public static bool IsFilterActive = false;

        public static bool IsLoaded = false;

        public static bool IsResizing = false;

        public static TreeNode CurrentNode = null;

        /// <summary>
        /// A FileAttributes with no initializer is 0, meaning no attribute flags.
        /// </summary>
        public static FileAttributes IgnoredAttributes;

        public static FileAttributes RequiredAttributes;

        /// <summary>
        /// Created per form when the instance is constructed.
        /// </summary>
        public AudioPlayerForm ComparisonState = new AudioPlayerForm();

        public static ClassControl.ClassNode[] ClassTreeRoots;

        public static ClassControl.ClassNode[] ClassTreeRootsAlt;

        public static ClassControl.ClassNode[] ClassNodesPrimary;

        public static ClassControl.ClassNode[] ClassNodesSecondary;

        public static List<string> ExcludedPaths = null;

        public SearchOptions Navigator = new SearchOptions();

        /// <summary>
        /// Private and static; the constructor creates it around SetPinned, so each new form
        /// replaces it.
        /// </summary>
        private static CallbackWorker Overlay = null;

        public bool IsReady = true;


        #region コンポーネント
        /// <summary>
        /// Passed to every IconSet the constructor creates, so their image lists belong to this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer Components;
        private ImageList IconImages;
        private MenuStrip MainMenu;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private ToolStripMenuItem MenuItem01;
        private ToolStripMenuItem MenuItem02;
        private ToolStripMenuItem MenuItem03;
        private ToolStripMenuItem MenuItem04;
        private ToolStripMenuItem MenuItem05;
        private ToolStripMenuItem MenuItem06;
        private ToolStripMenuItem MenuItem07;
        private ToolStripMenuItem ExpandParentMenu;
        private ToolStripMenuItem AddMenu;
        private ToolStripMenuItem MenuItem10;
        private ToolStripMenuItem MenuItem11;
        private ToolStripMenuItem MenuItem12;
        private ToolStripSeparator Separator01;
        private FolderBrowserDialog FolderBrowser;
        private OpenFileDialog OpenDialog;
        private ToolStripMenuItem FilterMenu;
        private ToolTip HintTooltip;
        private ToolStripSeparator Separator02;
        private ToolStripMenuItem DeleteMenu;
        private SaveFileDialog SaveDialog;
        private ToolStripMenuItem MenuItem15;
        private ToolStripMenuItem MenuItem16;
        private ToolStripMenuItem MenuItem17;
        private ToolStripMenuItem MenuItem18;
        private ToolStripMenuItem MenuItem19;
        private ToolStripMenuItem MenuItem20;
        private ToolStripMenuItem MenuItem21;
        private ToolStripMenuItem MenuItem22;
        private ToolStripMenuItem MenuItem23;
        private ToolStripMenuItem MenuItem24;
        private ToolStripMenuItem MenuItem25;
        /// <summary>
        /// The constructor gives this strip a professional renderer with square corners.
        /// </summary>
        private ToolStrip MainToolStrip;
        private ToolStripButton ToolButton01;
        private ToolStripButton RefreshButton;
        private ImageList ToolbarImages;
        public ToolStripMenuItem MenuItem26;
        private ToolStripMenuItem MenuItem27;
        private ToolStripMenuItem MenuItem28;
        private ToolStripButton ToolButton03;
        private ToolStripSeparator Separator03;
        private HelpProvider HelpHints;
        private Label InfoLabel;
        private ToolStripMenuItem MarkSelectedMenu;
        private ToolStripMenuItem MenuItem30;
        /// <summary>
        /// Source of the SmallIcons images. The constructor reads indices 0 to 5, 7, 9 and so on up
        /// to 23, so the list needs at least 24 images.
        /// </summary>
        public ImageList ImageListMain;
        private ToolStripMenuItem MenuItem31;
        private ToolStripMenuItem MenuItem32;
        private ToolStripMenuItem CopyDuplicatesMenu;
        private ToolStripMenuItem ChangeMenu;
        private ToolStripMenuItem LockMenu;
        private ToolStripMenuItem MenuItem36;
        public ToolStripProgressBar ProgressBar;
        public ToolStripStatusLabel StatusLabel;
        public DockHost ConfigStore;
        private ToolStripMenuItem MenuItem37;
        private ToolStripMenuItem MenuItem38;
        private ToolStripMenuItem MenuItem39;
        private ToolStripMenuItem MenuItem40;
        private ToolStripMenuItem MenuItem41;
        public ContextMenuStrip ContextMenu01;
        public ContextMenuStrip ContextMenu02;
        public ContextMenuStrip ContextMenu03;
        private ToolStripMenuItem MenuItem42;
        private ToolStripMenuItem MenuItem43;
        private ToolStripMenuItem MenuItem44;
        private ToolStripMenuItem MenuItem45;
        private ToolStripMenuItem MenuItem46;
        private ToolStripMenuItem MenuItem47;
        private ToolStripMenuItem MenuItem48;
        private ContextMenuStrip ContextMenu04;
        private ToolStripMenuItem MenuItem49;
        private ToolStripMenuItem MenuItem50;
        private ToolStripMenuItem MenuItem51;
        private ToolStripMenuItem MenuItem52;
        private ToolStripMenuItem MenuItem53;
        private ToolStripMenuItem MenuItem54;
        private ToolStripMenuItem MenuItem55;
        private ToolStripMenuItem MenuItem56;
        private ToolStripSeparator Separator04;
        private ToolStripMenuItem ClearMenu;
        private ToolStripMenuItem MenuItem58;
        private ToolStripSeparator Separator05;
        public ToolStripButton ShowButton;
        public ToolStripButton PreviousButton;
        public ToolStripButton NextButton;
        public ToolStripLabel SlotLabel;
        public ToolStripLabel PathLabel;
        public ToolStripLabel PathStatusLabel;
        public ToolStripButton IconViewButton;
        public ImageList ExtraImages;
        /// <summary>
        /// A System.Windows.Forms.Timer, so its Tick events run on the UI thread.
        /// </summary>
        public Timer PlaybackTimer;
        private ToolStripMenuItem CheckFolderMenu;
        private ToolStripSeparator Separator06;
        private ToolStripMenuItem FirstMenu;
        private ToolStripMenuItem LastMenu;
        private ToolStripMenuItem MenuItem62;
        private ToolStripMenuItem ListMenu;
        private ToolStripMenuItem MarkMenu;
        private ToolStripButton RenameButton;
        private ToolStripButton DeleteButton;
        private ToolStripButton ReviewButton;
        private ToolStripSeparator Separator07;
        protected ToolStripButton CutButton;
        protected ToolStripButton ClearButton;
        private ToolStripMenuItem MenuItem65;
        private ToolStripMenuItem MenuItem66;
        private ToolStripMenuItem MenuItem67;
        private ToolStripMenuItem MenuItem68;
        private ToolStripMenuItem CheckNodesMenu;
        private ToolStripSeparator Separator08;
        private ToolStripSeparator Separator09;
        public ToolStripButton ListViewButton;
        private ToolStripMenuItem MenuItem70;
        private ToolStripMenuItem MenuItem71;
        private ToolStripMenuItem CheckMenu;
        private ContextMenuStrip ContextMenu05;
        // The drop-down of a menu item that has none: Mono's ToolStripDropDownItem.DropDown cannot be set to null.
        private ToolStripDropDownMenu NoDropDown = new ToolStripDropDownMenu();
        private ToolStripMenuItem MarkCheckedMenu;
        private ToolStripMenuItem MenuItem74;
        /// <summary>
        /// Source of the LargeIcons images, read at the same indices as ImageListMain, so it also
        /// needs at least 24 images.
        /// </summary>
        public ImageList ThumbnailImages;
        private ToolStripSeparator Separator10;
        private ToolStripMenuItem MarkAllMenu;
        private ToolStripMenuItem ExcludeAllMenu;
        private ToolStripMenuItem MoveItemsMenu;
        public ContextMenuStrip ContextMenu06;
        public ToolStripMenuItem MenuItem77;
        public ToolStripMenuItem MenuItem78;
        private ContextMenuStrip ContextMenu07;
        private ToolStripMenuItem CutMenu;
        private ToolStripMenuItem CopyMenu;
        private ToolStripMenuItem ListDeleteMenu;
        private ToolStripMenuItem ClearMenu2;
        private ToolStripMenuItem ChooseMenu;
        private ToolStripMenuItem ExpandMenu;
        public ImageList PreviewImages;
        private ContextMenuStrip ContextMenu08;
        private ToolStripMenuItem MenuItem85;
        private ToolStripMenuItem MenuItem86;
        private ToolStripMenuItem MenuItem87;
        private ToolStripMenuItem MenuItem88;
        private ToolStripButton DetailViewButton;
        private ToolStripMenuItem IncludeMenu;
        private ToolStripMenuItem ArchiveMenu;
        private ToolStripMenuItem MenuItem91;
        private ToolStripMenuItem MenuItem92;
        private ToolStripSeparator Separator11;
        private ToolStripMenuItem MenuItem93;
        private ToolStripMenuItem DetailsMenu;
        private ToolStripMenuItem CountMenu;
        private ToolStripMenuItem MenuItem96;
        private ContextMenuStrip ContextMenu09;
        private ToolStripMenuItem ClassMenuItem;
        private ToolStripMenuItem MenuItem98;
        private ToolStripMenuItem FilterSelectMenu;
        private ToolStripMenuItem MenuItem100;
        private ToolStripMenuItem InfoMenu;
        private ContextMenuStrip ContextMenu10;
        private ToolStripMenuItem MenuItem102;
        private ToolStripMenuItem MenuItem103;
        private ToolStripButton ToolButton15;
        private ToolStripMenuItem MenuItem104;
        private ToolStripMenuItem ClearFlagsMenu;
        private ToolStripMenuItem HideMenu;
        private ToolStripMenuItem MenuItem107;
        private ToolStripMenuItem MenuItem108;
        private ToolStripMenuItem MapMenu;
        private ContextMenuStrip ContextMenu11;
        private ToolStripMenuItem MarkAllMenu2;
        private ToolStripMenuItem MenuItem111;
        public ToolStripMenuItem CutSelectionMenu;
        private ToolStripMenuItem MenuItem113;
        private ToolStripSeparator Separator12;
        public StatusStrip StatusBar;
        public ToolStripStatusLabel StatusBarLabel;
        public ToolStripMenuItem MenuItem114;
        private ToolStripSeparator Separator13;
        private ToolStripMenuItem MenuItem115;
        private ContextMenuStrip ContextMenu12;
        private ToolStripMenuItem MenuItem116;
        private ToolStripMenuItem MenuItem117;
        private ToolStripMenuItem MenuItem118;
        private ColorDialog ColorPicker;
        private ToolStripSplitButton SplitButton;
        private ToolStripSeparator Separator14;
        private ToolStripMenuItem MenuItem119;
        #endregion

        /// <summary>
        /// The order of steps matters. Designer controls come first, then fonts, icon sets, shared
        /// image lists, panel titles, icon keys, and finally the options form, which reads column
        /// widths the earlier steps have left in place.
        /// </summary>
        public eSIMILAR()
        {
            // Must come first: the designer creates Components, ImageListMain, ThumbnailImages,
            // MainToolStrip and the menu items used below.
            InitializeComponent();
            // Set before the rest of the setup, so calls below that go through Instance reach this
            // form rather than null or an earlier form.
            Instance = this;
            // Eight menu items get SetDropDownOwner on DropDownOpening, so handlers reading the
            // drop-down's OwnerItem see the item being opened.
            foreach (ToolStripMenuItem item in new ToolStripMenuItem[] { HideMenu, MenuItem104, DetailsMenu, ArchiveMenu, MarkSelectedMenu, CheckNodesMenu, CheckFolderMenu, MenuItem71 })
                item.DropDownOpening += new System.EventHandler(SetDropDownOwner);

            // Any exception from enumerating fonts or creating one is swallowed; fonts not yet
            // found stay null and setup goes on.
            try
            {
                InstalledFontCollection installedFonts = new InstalledFontCollection();
                foreach (FontFamily family in installedFonts.Families)
                {
                    // Names are compared ordinal and case-insensitive, so case differences still
                    // match. Each match creates a 9-point regular font.
                    if (family.Name.Equals(StringTable.Get(272666925), StringComparison.OrdinalIgnoreCase))
                    {
                        FontPrimary = new Font(family, 9f, FontStyle.Regular);
                    }
                    if (family.Name.Equals(StringTable.Get(272682716), StringComparison.OrdinalIgnoreCase))
                    {
                        FontSecondary = new Font(family, 9f, FontStyle.Regular);
                    }
                    if (family.Name.Equals(StringTable.Get(272669820), StringComparison.OrdinalIgnoreCase))
                    {
                        FontTertiary = new Font(family, 9f, FontStyle.Regular);
                    }
                    // Stops scanning once all three fonts are found; otherwise the loop runs
                    // through every installed family.
                    if (FontPrimary != null && FontSecondary != null && FontTertiary != null)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }

            // Runs whether or not any font was found, so it receives whichever of the three are
            // still null.
            ApplyFont();
            DockHost.SetAutoLayout(false);
            DockHost.isLayoutSuspended = true;

            // The small and large sets get fixed 16x16 and 32x32 edges.
            SmallIcons = new IconSet(Components, ImageSizeKind.Small);
            SmallIcons.GetImageList().ImageSize = new Size(16, 16);
            LargeIcons = new IconSet(Components, ImageSizeKind.Large);
            LargeIcons.GetImageList().ImageSize = new Size(32, 32);
            LargeIcons2 = new IconSet(Components, ImageSizeKind.Large);
            // KeySizes[0] is 128, so this set and the three plugin sets are 128x128.
            LargeIcons2.GetImageList().ImageSize = new Size(KeySizes[0], KeySizes[0]);
            // Fills exactly three plugin slots, one per index of ImageListPlugins.
            for (int index = 0; index < 3; index++)
            {
                ImageListPlugins[index] = new IconSet(Components, ImageSizeKind.Large);
                ImageListPlugins[index].GetImageList().ImageSize = new Size(KeySizes[0], KeySizes[0]);
            }
            // 32-bit depth is set only for the three named sets here. The plugin sets keep
            // whatever depth IconSet gives them.
            SmallIcons.GetImageList().ColorDepth = ColorDepth.Depth32Bit;
            LargeIcons.GetImageList().ColorDepth = ColorDepth.Depth32Bit;
            LargeIcons2.GetImageList().ColorDepth = ColorDepth.Depth32Bit;
            LargeThumbImages.ImageSize = new Size(96, 96);
            LargeThumbImages.ColorDepth = ColorDepth.Depth32Bit;

            // A chained assignment: the folder tree and the class browser tree share
            // FolderTree.TreeImages.
            FolderTree.FolderTreeView.ImageList = ClassBrowser.itemTree.ImageList = FolderTree.TreeImages;
            // One small image list is shared by FileList2 and result panels 0 and 1; panel 2's
            // list is not set here.
            FileList2.FileList.SmallImageList = GroupPanels[0].itemList.SmallImageList = GroupPanels[1].itemList.SmallImageList = SmallIcons.GetImageList();
            FileList2.FileList.LargeImageList = GroupPanels[0].itemList.LargeImageList = GroupPanels[1].itemList.LargeImageList = LargeThumbImages;
            // The Tag values tell the lists apart: -1 for FileList2, and 0, 1, 2 for the result
            // panels below, matching their GroupPanels index.
            FileList2.FileList.Tag = -1;

            // Each of the three result panels gets the same title as tab text and window text,
            // plus its own icon.
            string title = StringTable.Get(272666998);
            GroupPanels[0].SetTabText(title);
            GroupPanels[0].Text = title;
            GroupPanels[0].Icon = ImageResources.Icon21();
            GroupPanels[0].itemList.Tag = 0;

            title = StringTable.Get(272666983);
            GroupPanels[1].SetTabText(title);
            GroupPanels[1].Text = title;
            GroupPanels[1].Icon = ImageResources.Icon27();
            GroupPanels[1].itemList.Tag = 1;

            title = StringTable.Get(272667290);
            GroupPanels[2].SetTabText(title);
            GroupPanels[2].Text = title;
            GroupPanels[2].Icon = ImageResources.Icon23();
            GroupPanels[2].itemList.Tag = 2;

            title = StringTable.Get(272667277);
            LeftPreview.SetTabText(title);
            LeftPreview.Text = title;

            title = StringTable.Get(272667300);
            RightPreview.SetTabText(title);
            RightPreview.Text = title;

            // Each call both registers an icon key and stores that key in a static field, so other
            // code can name the icon. Order of keys: LabelText09, then the DefaultTypeName* and
            // FileTypeName* fields, then LabelText13, LabelText12, FolderTypeName and LabelText10.
            SmallIcons.AddImage(LabelText09 = StringTable.Get(272667359), ImageListMain.Images[0], Color.Transparent, 0);
            SmallIcons.AddImage(DefaultTypeName = StringTable.Get(272667341), ImageListMain.Images[5], Color.Transparent, 0);
            SmallIcons.AddImage(DefaultTypeNameAlt = StringTable.Get(272667367), ImageListMain.Images[7], Color.Transparent, 0);
            SmallIcons.AddImage(DefaultTypeNameOne = StringTable.Get(272667136), ImageListMain.Images[9], Color.Transparent, 0);
            SmallIcons.AddImage(DefaultTypeNameTwo = StringTable.Get(272667199), ImageListMain.Images[11], Color.Transparent, 0);
            SmallIcons.AddImage(DefaultTypeNameFour = StringTable.Get(272667225), ImageListMain.Images[13], Color.Transparent, 0);
            SmallIcons.AddImage(FileTypeName = StringTable.Get(272667253), ImageListMain.Images[15], Color.Transparent, 0);
            SmallIcons.AddImage(FileTypeNameAlt = StringTable.Get(272667539), ImageListMain.Images[17], Color.Transparent, 0);
            SmallIcons.AddImage(FileTypeNameOne = StringTable.Get(272667568), ImageListMain.Images[19], Color.Transparent, 0);
            SmallIcons.AddImage(FileTypeNameTwo = StringTable.Get(272667603), ImageListMain.Images[21], Color.Transparent, 0);
            SmallIcons.AddImage(FileTypeNameFour = StringTable.Get(272667633), ImageListMain.Images[23], Color.Transparent, 0);
            SmallIcons.AddImage(LabelText13 = StringTable.Get(272667409), ImageListMain.Images[4], Color.Transparent, 0);
            SmallIcons.AddImage(LabelText12 = StringTable.Get(272667402), ImageListMain.Images[3], Color.Transparent, 0);
            SmallIcons.AddImage(FolderTypeName = StringTable.Get(272667445), ImageListMain.Images[2], Color.Transparent, 0);
            SmallIcons.AddImage(LabelText10 = StringTable.Get(272667435), ImageListMain.Images[1], Color.Transparent, 0);

            // The same fifteen keys in the same order, with images from ThumbnailImages at the
            // same indices. Every name therefore resolves in both the small and the large set.
            LargeIcons.AddImage(StringTable.Get(272667359), ThumbnailImages.Images[0], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667341), ThumbnailImages.Images[5], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667367), ThumbnailImages.Images[7], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667136), ThumbnailImages.Images[9], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667199), ThumbnailImages.Images[11], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667225), ThumbnailImages.Images[13], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667253), ThumbnailImages.Images[15], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667539), ThumbnailImages.Images[17], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667568), ThumbnailImages.Images[19], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667603), ThumbnailImages.Images[21], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667633), ThumbnailImages.Images[23], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667409), ThumbnailImages.Images[4], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667402), ThumbnailImages.Images[3], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667445), ThumbnailImages.Images[2], Color.Transparent, 0);
            LargeIcons.AddImage(StringTable.Get(272667435), ThumbnailImages.Images[1], Color.Transparent, 0);

            // Replaces the static Overlay with a worker that calls this form's SetPinned.
            Overlay = new CallbackWorker(new BoolCallback(SetPinned));
            // SystemEvents.SessionEnding fires when the Windows session is about to log off or
            // shut down. It is a static event, so the subscription keeps this form referenced.
            Microsoft.Win32.SystemEvents.SessionEnding += new Microsoft.Win32.SessionEndingEventHandler(HandleSessionEnding);
            ExtractDialog = new MainForm();

            // Two sizes are fixed constants. The other settings are copied from the current column
            // widths of FileList and FileList2, so they start out matching the designer layout.
            Options = new OptionsForm2
            {
                ThumbnailSize = 1280,
                ThumbnailSpacing = 748,
                ColumnWidth = FileList.NameColumn.Width,
                RowHeight = FileList.PathColumn.Width,
                FontSizeStep = FileList.HiddenColumn.Width,
                GridSpacing = FileList.SizeColumn.Width,
                MarginLeft = FileList.CreatedColumn.Width,
                MarginTop = FileList.AttributesColumn.Width,
                GridSpacing2 = FileList.CheckColumn.Width,
                SortColumn = FileList2.NameColumn.Width,
                SortOrder = FileList2.NameColumn.Width,
                PageOffset = FileList2.TypeColumn.Width,
                HistoryLimit = FileList2.FolderColumn.Width,
                WindowLeft = FileList2.SizeColumn.Width,
                WindowTop = FileList2.DateColumn.Width,
                WindowWidth = FileList2.AttributesColumn.Width,
                WindowHeight = FileList2.VersionColumn.Width,
                SplitterPosition = FileList2.StatusColumn.Width,
                ZoomPercent = FileList2.PathColumn.Width
            };
            // For each of the three result panels, copies its header widths into the per-panel
            // arrays at the same index. Each array must hold at least three elements.
            for (int panelIndex = 0; panelIndex < 3; panelIndex++)
            {
                ResultsForm panel = GroupPanels[panelIndex];
                Options.MarginsX[panelIndex] = panel.NameHeader.Width;
                Options.MarginsY[panelIndex] = panel.NameHeader.Width;
                Options.IconSizes[panelIndex] = panel.TypeHeader.Width;
                Options.DefaultValues[panelIndex] = panel.HiddenHeader.Width;
                Options.PaddingY[panelIndex] = panel.SizeHeader.Width;
                Options.BorderWidths[panelIndex] = panel.DateHeader.Width;
                Options.BorderHeights[panelIndex] = panel.AttributesHeader.Width;
                Options.LowerBounds[panelIndex] = panel.StatusHeader.Width;
                Options.OffsetsY[panelIndex] = panel.PathHeader.Width;
                Options.IconSpacings[panelIndex] = panel.CountHeader.Width;
            }

            // Both start at the user's Personal (My Documents) folder.
            LastFolder = DocumentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // RoundedEdges false makes the professional renderer draw the tool strip with square
            // corners.
            ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer { RoundedEdges = false };
            MainToolStrip.Renderer = renderer;
        }

        // Mono leaves a shared drop-down's OwnerItem at the last item it was given to; its Opening handlers (SyncMenuTags,
        // FileListForm2's ModeMenu) read the item that opens it.
        public static void SetDropDownOwner(object obj, System.EventArgs e)
        {
            ((ToolStripDropDownItem)obj).DropDown.OwnerItem = (ToolStripItem)obj;
        }
    }
}
