using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Timer = System.Windows.Forms.Timer;
using Label = System.Windows.Forms.Label;

namespace eSIMILAR
{
    public partial class eSIMILAR : Form
    {
        #region Form Initialize Methods

        private void InitializeComponent()
        {
            Components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(eSIMILAR));
            DeleteMenu = new ToolStripMenuItem();
            ContextMenu01 = new ContextMenuStrip(Components);
            AddMenu = new ToolStripMenuItem();
            MenuItem10 = new ToolStripMenuItem();
            ExpandParentMenu = new ToolStripMenuItem();
            MenuItem65 = new ToolStripMenuItem();
            FilterSelectMenu = new ToolStripMenuItem();
            Separator08 = new ToolStripSeparator();
            MenuItem71 = new ToolStripMenuItem();
            CheckFolderMenu = new ToolStripMenuItem();
            CheckNodesMenu = new ToolStripMenuItem();
            Separator06 = new ToolStripSeparator();
            FirstMenu = new ToolStripMenuItem();
            LastMenu = new ToolStripMenuItem();
            MenuItem62 = new ToolStripMenuItem();
            ListMenu = new ToolStripMenuItem();
            MarkMenu = new ToolStripMenuItem();
            ChooseMenu = new ToolStripMenuItem();
            IncludeMenu = new ToolStripMenuItem();
            CountMenu = new ToolStripMenuItem();
            ContextMenu09 = new ContextMenuStrip(Components);
            ClassMenuItem = new ToolStripMenuItem();
            MenuItem98 = new ToolStripMenuItem();
            MenuItem02 = new ToolStripMenuItem();
            ContextMenu02 = new ContextMenuStrip(Components);
            FilterMenu = new ToolStripMenuItem();
            MenuItem11 = new ToolStripMenuItem();
            Separator02 = new ToolStripSeparator();
            CutSelectionMenu = new ToolStripMenuItem();
            MarkAllMenu = new ToolStripMenuItem();
            ExcludeAllMenu = new ToolStripMenuItem();
            MoveItemsMenu = new ToolStripMenuItem();
            MenuItem27 = new ToolStripMenuItem();
            Separator10 = new ToolStripSeparator();
            DetailsMenu = new ToolStripMenuItem();
            MapMenu = new ToolStripMenuItem();
            MenuItem91 = new ToolStripMenuItem();
            ContextMenu07 = new ContextMenuStrip(Components);
            MenuItem92 = new ToolStripMenuItem();
            CutMenu = new ToolStripMenuItem();
            CopyMenu = new ToolStripMenuItem();
            ListDeleteMenu = new ToolStripMenuItem();
            Separator11 = new ToolStripSeparator();
            HideMenu = new ToolStripMenuItem();
            ContextMenu05 = new ContextMenuStrip(Components);
            MarkCheckedMenu = new ToolStripMenuItem();
            MenuItem74 = new ToolStripMenuItem();
            MenuItem104 = new ToolStripMenuItem();
            ClearFlagsMenu = new ToolStripMenuItem();
            ClearMenu2 = new ToolStripMenuItem();
            InfoMenu = new ToolStripMenuItem();
            MenuItem93 = new ToolStripMenuItem();
            ArchiveMenu = new ToolStripMenuItem();
            MarkSelectedMenu = new ToolStripMenuItem();
            LockMenu = new ToolStripMenuItem();
            MenuItem30 = new ToolStripMenuItem();
            ChangeMenu = new ToolStripMenuItem();
            MenuItem36 = new ToolStripMenuItem();
            ClearMenu = new ToolStripMenuItem();
            MenuItem58 = new ToolStripMenuItem();
            ExpandMenu = new ToolStripMenuItem();
            MenuItem03 = new ToolStripMenuItem();
            ImageListMain = new ImageList(Components);
            StatusBar = new StatusStrip();
            StatusLabel = new ToolStripStatusLabel();
            StatusBarLabel = new ToolStripStatusLabel();
            ProgressBar = new ToolStripProgressBar();
            IconImages = new ImageList(Components);
            MainMenu = new MenuStrip();
            MenuItem01 = new ToolStripMenuItem();
            MenuItem04 = new ToolStripMenuItem();
            MenuItem05 = new ToolStripMenuItem();
            MenuItem06 = new ToolStripMenuItem();
            MenuItem07 = new ToolStripMenuItem();
            Separator04 = new ToolStripSeparator();
            MenuItem56 = new ToolStripMenuItem();
            CheckMenu = new ToolStripMenuItem();
            MenuItem32 = new ToolStripMenuItem();
            CopyDuplicatesMenu = new ToolStripMenuItem();
            Separator01 = new ToolStripSeparator();
            MenuItem16 = new ToolStripMenuItem();
            MenuItem17 = new ToolStripMenuItem();
            MenuItem18 = new ToolStripMenuItem();
            MenuItem19 = new ToolStripMenuItem();
            MenuItem20 = new ToolStripMenuItem();
            MenuItem21 = new ToolStripMenuItem();
            MenuItem22 = new ToolStripMenuItem();
            MenuItem23 = new ToolStripMenuItem();
            MenuItem24 = new ToolStripMenuItem();
            MenuItem25 = new ToolStripMenuItem();
            MenuItem42 = new ToolStripMenuItem();
            MenuItem43 = new ToolStripMenuItem();
            MenuItem44 = new ToolStripMenuItem();
            MenuItem45 = new ToolStripMenuItem();
            MenuItem46 = new ToolStripMenuItem();
            MenuItem47 = new ToolStripMenuItem();
            MenuItem96 = new ToolStripMenuItem();
            MenuItem15 = new ToolStripMenuItem();
            MenuItem37 = new ToolStripMenuItem();
            ContextMenu03 = new ContextMenuStrip(Components);
            MenuItem67 = new ToolStripMenuItem();
            MenuItem68 = new ToolStripMenuItem();
            MenuItem39 = new ToolStripMenuItem();
            MenuItem38 = new ToolStripMenuItem();
            MenuItem70 = new ToolStripMenuItem();
            MenuItem66 = new ToolStripMenuItem();
            MenuItem40 = new ToolStripMenuItem();
            MenuItem41 = new ToolStripMenuItem();
            Separator14 = new ToolStripSeparator();
            MenuItem119 = new ToolStripMenuItem();
            SplitButton = new ToolStripSplitButton();
            MenuItem48 = new ToolStripMenuItem();
            MenuItem54 = new ToolStripMenuItem();
            ContextMenu04 = new ContextMenuStrip(Components);
            MenuItem49 = new ToolStripMenuItem();
            MenuItem50 = new ToolStripMenuItem();
            MenuItem51 = new ToolStripMenuItem();
            MenuItem52 = new ToolStripMenuItem();
            MenuItem53 = new ToolStripMenuItem();
            Separator12 = new ToolStripSeparator();
            MenuItem113 = new ToolStripMenuItem();
            MenuItem115 = new ToolStripMenuItem();
            MenuItem114 = new ToolStripMenuItem();
            Separator13 = new ToolStripSeparator();
            MenuItem55 = new ToolStripMenuItem();
            MenuItem26 = new ToolStripMenuItem();
            MenuItem31 = new ToolStripMenuItem();
            MenuItem107 = new ToolStripMenuItem();
            MenuItem28 = new ToolStripMenuItem();
            MenuItem108 = new ToolStripMenuItem();
            TopToolStripPanel = new ToolStripPanel();
            LeftToolStripPanel = new ToolStripPanel();
            RightToolStripPanel = new ToolStripPanel();
            BottomToolStripPanel = new ToolStripPanel();
            ContentPanel = new ToolStripContentPanel();
            FolderBrowser = new FolderBrowserDialog();
            OpenDialog = new OpenFileDialog();
            HintTooltip = new ToolTip(Components);
            SaveDialog = new SaveFileDialog();
            MainToolStrip = new ToolStrip();
            ToolButton01 = new ToolStripButton();
            ToolButton03 = new ToolStripButton();
            RefreshButton = new ToolStripButton();
            Separator03 = new ToolStripSeparator();
            CutButton = new ToolStripButton();
            DeleteButton = new ToolStripButton();
            ReviewButton = new ToolStripButton();
            ClearButton = new ToolStripButton();
            Separator07 = new ToolStripSeparator();
            RenameButton = new ToolStripButton();
            Separator09 = new ToolStripSeparator();
            ListViewButton = new ToolStripButton();
            IconViewButton = new ToolStripButton();
            DetailViewButton = new ToolStripButton();
            Separator05 = new ToolStripSeparator();
            ShowButton = new ToolStripButton();
            PreviousButton = new ToolStripButton();
            NextButton = new ToolStripButton();
            SlotLabel = new ToolStripLabel();
            PathLabel = new ToolStripLabel();
            PathStatusLabel = new ToolStripLabel();
            ToolButton15 = new ToolStripButton();
            ContextMenu08 = new ContextMenuStrip(Components);
            MenuItem85 = new ToolStripMenuItem();
            MenuItem86 = new ToolStripMenuItem();
            MenuItem87 = new ToolStripMenuItem();
            MenuItem88 = new ToolStripMenuItem();
            ToolbarImages = new ImageList(Components);
            HelpHints = new HelpProvider();
            InfoLabel = new Label();
            ExtraImages = new ImageList(Components);
            PlaybackTimer = new Timer(Components);
            ThumbnailImages = new ImageList(Components);
            ContextMenu06 = new ContextMenuStrip(Components);
            MenuItem77 = new ToolStripMenuItem();
            MenuItem78 = new ToolStripMenuItem();
            MenuItem100 = new ToolStripMenuItem();
            PreviewImages = new ImageList(Components);
            ContextMenu10 = new ContextMenuStrip(Components);
            MenuItem102 = new ToolStripMenuItem();
            MenuItem103 = new ToolStripMenuItem();
            ContextMenu11 = new ContextMenuStrip(Components);
            MarkAllMenu2 = new ToolStripMenuItem();
            MenuItem111 = new ToolStripMenuItem();
            ContextMenu12 = new ContextMenuStrip(Components);
            MenuItem116 = new ToolStripMenuItem();
            MenuItem117 = new ToolStripMenuItem();
            MenuItem118 = new ToolStripMenuItem();
            ColorPicker = new ColorDialog();
            ConfigStore = new DockHost(Components);
            ContextMenu01.SuspendLayout();
            ContextMenu09.SuspendLayout();
            ContextMenu02.SuspendLayout();
            ContextMenu07.SuspendLayout();
            ContextMenu05.SuspendLayout();
            StatusBar.SuspendLayout();
            MainMenu.SuspendLayout();
            ContextMenu03.SuspendLayout();
            ContextMenu04.SuspendLayout();
            MainToolStrip.SuspendLayout();
            ContextMenu08.SuspendLayout();
            ContextMenu06.SuspendLayout();
            ContextMenu10.SuspendLayout();
            ContextMenu11.SuspendLayout();
            ContextMenu12.SuspendLayout();
            SuspendLayout();
            // 
            // DeleteMenu
            // 
            DeleteMenu.Enabled = false;
            DeleteMenu.Name = StringTable.aij(272670825);
            DeleteMenu.Size = new System.Drawing.Size(281, 22);
            DeleteMenu.Text = StringTable.aij(272671113);
            DeleteMenu.Click += new System.EventHandler(OpenItemLocation);
            // 
            // ContextMenu01
            // 
            ContextMenu01.Items.AddRange(new ToolStripItem[] {
            AddMenu,
            MenuItem10,
            ExpandParentMenu,
            MenuItem65,
            FilterSelectMenu,
            Separator08,
            MenuItem71,
            CheckFolderMenu,
            CheckNodesMenu,
            Separator06,
            FirstMenu,
            LastMenu,
            MenuItem62,
            ListMenu,
            MarkMenu,
            ChooseMenu,
            IncludeMenu,
            CountMenu});
            ContextMenu01.Name = StringTable.aij(272671148);
            ContextMenu01.OwnerItem = MenuItem02;
            ContextMenu01.Size = new System.Drawing.Size(210, 368);
            ContextMenu01.Opening += new CancelEventHandler(OnMenuOpening);
            // 
            // AddMenu
            // 
            AddMenu.Enabled = false;
            AddMenu.Image = ImageResources.Picture105();
            AddMenu.ImageTransparentColor = System.Drawing.Color.Silver;
            AddMenu.Name = StringTable.aij(272671181);
            AddMenu.Size = new System.Drawing.Size(209, 22);
            AddMenu.Text = StringTable.aij(272670997);
            AddMenu.Click += new System.EventHandler(OnAddFolderClick);
            // 
            // MenuItem10
            // 
            MenuItem10.Enabled = false;
            MenuItem10.Image = ImageResources.Picture35();
            MenuItem10.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem10.Name = StringTable.aij(272671030);
            MenuItem10.Size = new System.Drawing.Size(209, 22);
            MenuItem10.Text = StringTable.aij(272671064);
            MenuItem10.Visible = false;
            MenuItem10.Click += new System.EventHandler(OnRefreshStatusClick);
            // 
            // ExpandParentMenu
            // 
            ExpandParentMenu.Enabled = false;
            ExpandParentMenu.Image = ImageResources.Picture76();
            ExpandParentMenu.ImageTransparentColor = System.Drawing.Color.Silver;
            ExpandParentMenu.Name = StringTable.aij(272671093);
            ExpandParentMenu.Size = new System.Drawing.Size(209, 22);
            ExpandParentMenu.Text = StringTable.aij(272671387);
            ExpandParentMenu.Click += new System.EventHandler(OnDeleteClick);
            // 
            // MenuItem65
            // 
            MenuItem65.Enabled = false;
            MenuItem65.Image = ImageResources.Picture81();
            MenuItem65.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem65.Name = StringTable.aij(272671412);
            MenuItem65.Size = new System.Drawing.Size(209, 22);
            MenuItem65.Text = StringTable.aij(272671445);
            MenuItem65.Click += new System.EventHandler(OnPasteClick);
            // 
            // FilterSelectMenu
            // 
            FilterSelectMenu.Enabled = false;
            FilterSelectMenu.Image = ImageResources.Picture25();
            FilterSelectMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            FilterSelectMenu.Name = StringTable.aij(272671436);
            FilterSelectMenu.Size = new System.Drawing.Size(209, 22);
            FilterSelectMenu.Text = StringTable.aij(272671251);
            FilterSelectMenu.Click += new System.EventHandler(ProcessFolderSelection);
            // 
            // Separator08
            // 
            Separator08.Name = StringTable.aij(272671294);
            Separator08.Size = new System.Drawing.Size(206, 6);
            // 
            // MenuItem71
            // 
            MenuItem71.Enabled = false;
            MenuItem71.Name = StringTable.aij(272671316);
            MenuItem71.Size = new System.Drawing.Size(209, 22);
            MenuItem71.Text = StringTable.aij(272671350);
            MenuItem71.Click += new System.EventHandler(OnToggleExpandClick);
            // 
            // CheckFolderMenu
            // 
            CheckFolderMenu.Enabled = false;
            CheckFolderMenu.Name = StringTable.aij(272671341);
            CheckFolderMenu.Size = new System.Drawing.Size(209, 22);
            CheckFolderMenu.Text = StringTable.aij(272671666);
            CheckFolderMenu.Click += new System.EventHandler(OnCheckClick);
            // 
            // CheckNodesMenu
            // 
            CheckNodesMenu.Enabled = false;
            CheckNodesMenu.Name = StringTable.aij(272671661);
            CheckNodesMenu.Size = new System.Drawing.Size(209, 22);
            CheckNodesMenu.Text = StringTable.aij(272671693);
            CheckNodesMenu.Click += new System.EventHandler(OnUncheckClick);
            // 
            // Separator06
            // 
            Separator06.Name = StringTable.aij(272671724);
            Separator06.Size = new System.Drawing.Size(206, 6);
            // 
            // FirstMenu
            // 
            FirstMenu.Enabled = false;
            FirstMenu.Name = StringTable.aij(272671498);
            FirstMenu.Size = new System.Drawing.Size(209, 22);
            FirstMenu.Text = StringTable.aij(272671530);
            FirstMenu.Click += new System.EventHandler(MoveTreeNode);
            // 
            // LastMenu
            // 
            LastMenu.Enabled = false;
            LastMenu.Name = StringTable.aij(272671557);
            LastMenu.Size = new System.Drawing.Size(209, 22);
            LastMenu.Text = StringTable.aij(272671595);
            LastMenu.Click += new System.EventHandler(MoveTreeNode);
            // 
            // MenuItem62
            // 
            MenuItem62.Enabled = false;
            MenuItem62.Image = (System.Drawing.Image)ImageResources.Picture75();
            MenuItem62.Name = StringTable.aij(272671882);
            MenuItem62.Size = new System.Drawing.Size(209, 22);
            MenuItem62.Text = StringTable.aij(272671914);
            MenuItem62.Click += new System.EventHandler(ExpandAllNodes);
            // 
            // ListMenu
            // 
            ListMenu.AutoToolTip = true;
            ListMenu.Enabled = false;
            ListMenu.Image = (System.Drawing.Image)ImageResources.Picture89();
            ListMenu.Name = StringTable.aij(272671965);
            ListMenu.Size = new System.Drawing.Size(209, 22);
            ListMenu.Text = StringTable.aij(272671969);
            ListMenu.Click += new System.EventHandler(CollapseAllNodes);
            // 
            // MarkMenu
            // 
            MarkMenu.Enabled = false;
            MarkMenu.Name = StringTable.aij(272671768);
            MarkMenu.Size = new System.Drawing.Size(209, 22);
            MarkMenu.Text = StringTable.aij(272671113);
            MarkMenu.Click += new System.EventHandler(OpenItemLocation);
            // 
            // ChooseMenu
            // 
            ChooseMenu.Enabled = false;
            ChooseMenu.Image = (System.Drawing.Image)ImageResources.Picture95();
            ChooseMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            ChooseMenu.Name = StringTable.aij(272671778);
            ChooseMenu.Size = new System.Drawing.Size(209, 22);
            ChooseMenu.Text = StringTable.aij(272671814);
            ChooseMenu.Visible = false;
            ChooseMenu.Click += new System.EventHandler(RemoveSelectedFolder);
            // 
            // IncludeMenu
            // 
            IncludeMenu.Image = (System.Drawing.Image)ImageResources.Picture65();
            IncludeMenu.ImageTransparentColor = System.Drawing.Color.Silver;
            IncludeMenu.Name = StringTable.aij(272671843);
            IncludeMenu.Size = new System.Drawing.Size(209, 22);
            IncludeMenu.Text = StringTable.aij(272672132);
            IncludeMenu.Click += new System.EventHandler(ToggleFolderProtection);
            // 
            // CountMenu
            // 
            CountMenu.DropDown = ContextMenu09;
            CountMenu.Name = StringTable.aij(272672175);
            CountMenu.Size = new System.Drawing.Size(209, 22);
            CountMenu.Text = StringTable.aij(272672201);
            // 
            // ContextMenu09
            // 
            ContextMenu09.Items.AddRange(new ToolStripItem[] {
            ClassMenuItem,
            MenuItem98});
            ContextMenu09.Name = StringTable.aij(272672016);
            ContextMenu09.OwnerItem = CountMenu;
            ContextMenu09.Size = new System.Drawing.Size(138, 48);
            // 
            // ClassMenuItem
            // 
            ClassMenuItem.Name = StringTable.aij(272672013);
            ClassMenuItem.Size = new System.Drawing.Size(137, 22);
            ClassMenuItem.Tag = StringTable.aij(272672083);
            ClassMenuItem.Text = StringTable.aij(272672094);
            ClassMenuItem.Click += new System.EventHandler(OnClassMenuClick);
            // 
            // MenuItem98
            // 
            MenuItem98.Name = StringTable.aij(272672077);
            MenuItem98.Size = new System.Drawing.Size(137, 22);
            MenuItem98.Tag = StringTable.aij(272672400);
            MenuItem98.Text = StringTable.aij(272672412);
            MenuItem98.Click += new System.EventHandler(OnClassMenuClick);
            // 
            // MenuItem02
            // 
            MenuItem02.DropDown = ContextMenu01;
            MenuItem02.Name = StringTable.aij(272672437);
            MenuItem02.Size = new System.Drawing.Size(82, 22);
            MenuItem02.Text = StringTable.aij(272672465);
            // 
            // ContextMenu02
            // 
            ContextMenu02.Items.AddRange(new ToolStripItem[] {
            FilterMenu,
            MenuItem11,
            Separator02,
            CutSelectionMenu,
            MarkAllMenu,
            ExcludeAllMenu,
            MoveItemsMenu,
            DeleteMenu,
            MenuItem27,
            Separator10,
            DetailsMenu,
            MapMenu,
            MenuItem91,
            ArchiveMenu,
            MarkSelectedMenu,
            LockMenu,
            MenuItem30,
            ChangeMenu,
            MenuItem36,
            ClearMenu,
            MenuItem58,
            ExpandMenu});
            ContextMenu02.Name = StringTable.aij(272672462);
            ContextMenu02.OwnerItem = MenuItem03;
            ContextMenu02.Size = new System.Drawing.Size(282, 456);
            ContextMenu02.Opening += new CancelEventHandler(OnMenuOpening);
            // 
            // FilterMenu
            // 
            FilterMenu.Enabled = false;
            FilterMenu.Image = (System.Drawing.Image)ImageResources.Picture100();
            FilterMenu.ImageTransparentColor = System.Drawing.Color.Silver;
            FilterMenu.Name = StringTable.aij(272672495);
            FilterMenu.Size = new System.Drawing.Size(281, 22);
            FilterMenu.Text = StringTable.aij(272672271);
            FilterMenu.Click += new System.EventHandler(LaunchSelectedFile);
            // 
            // MenuItem11
            // 
            MenuItem11.Enabled = false;
            MenuItem11.Image = (System.Drawing.Image)ImageResources.Picture84();
            MenuItem11.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem11.Name = StringTable.aij(272672290);
            MenuItem11.Size = new System.Drawing.Size(281, 22);
            MenuItem11.Text = StringTable.aij(272672321);
            MenuItem11.Click += new System.EventHandler(ShowHelp);
            // 
            // Separator02
            // 
            Separator02.Name = StringTable.aij(272672358);
            Separator02.Size = new System.Drawing.Size(278, 6);
            // 
            // CutSelectionMenu
            // 
            CutSelectionMenu.Enabled = false;
            CutSelectionMenu.Image = (System.Drawing.Image)ImageResources.Picture16();
            CutSelectionMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            CutSelectionMenu.Name = StringTable.aij(272672668);
            CutSelectionMenu.Size = new System.Drawing.Size(281, 22);
            CutSelectionMenu.Text = StringTable.aij(272672699);
            CutSelectionMenu.Click += new System.EventHandler(CopyItemsToClipboard);
            // 
            // MarkAllMenu
            // 
            MarkAllMenu.Enabled = false;
            MarkAllMenu.Image = (System.Drawing.Image)ImageResources.Picture15();
            MarkAllMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            MarkAllMenu.Name = StringTable.aij(272672720);
            MarkAllMenu.Size = new System.Drawing.Size(281, 22);
            MarkAllMenu.Text = StringTable.aij(272672716);
            MarkAllMenu.Click += new System.EventHandler(CopyItemsToClipboard);
            // 
            // ExcludeAllMenu
            // 
            ExcludeAllMenu.Enabled = false;
            ExcludeAllMenu.Image = (System.Drawing.Image)ImageResources.Picture81();
            ExcludeAllMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            ExcludeAllMenu.Name = StringTable.aij(272672743);
            ExcludeAllMenu.Size = new System.Drawing.Size(281, 22);
            ExcludeAllMenu.Text = StringTable.aij(272672512);
            ExcludeAllMenu.Click += new System.EventHandler(PasteItemsFromClipboard);
            // 
            // MoveItemsMenu
            // 
            MoveItemsMenu.Enabled = false;
            MoveItemsMenu.Image = (System.Drawing.Image)ImageResources.Picture24();
            MoveItemsMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            MoveItemsMenu.Name = StringTable.aij(272672569);
            MoveItemsMenu.Size = new System.Drawing.Size(281, 22);
            MoveItemsMenu.Text = StringTable.aij(272672607);
            MoveItemsMenu.Click += new System.EventHandler(MoveItemsToFolder);
            // 
            // MenuItem27
            // 
            MenuItem27.Enabled = false;
            MenuItem27.Name = StringTable.aij(272672626);
            MenuItem27.Size = new System.Drawing.Size(281, 22);
            MenuItem27.Text = StringTable.aij(272652434);
            MenuItem27.Visible = false;
            // 
            // Separator10
            // 
            Separator10.Name = StringTable.aij(272652431);
            Separator10.Size = new System.Drawing.Size(278, 6);
            // 
            // DetailsMenu
            // 
            DetailsMenu.Enabled = false;
            DetailsMenu.Name = StringTable.aij(272652458);
            DetailsMenu.Size = new System.Drawing.Size(281, 22);
            DetailsMenu.Text = StringTable.aij(272652490);
            DetailsMenu.Click += new System.EventHandler(ToggleSelectedMark);
            // 
            // MapMenu
            // 
            MapMenu.Enabled = false;
            MapMenu.Name = StringTable.aij(272652523);
            MapMenu.Size = new System.Drawing.Size(281, 22);
            MapMenu.Text = StringTable.aij(272652303);
            MapMenu.Click += new System.EventHandler(ToggleAllMarks);
            // 
            // MenuItem91
            // 
            MenuItem91.DropDown = ContextMenu07;
            MenuItem91.Name = StringTable.aij(272652376);
            MenuItem91.Size = new System.Drawing.Size(281, 22);
            MenuItem91.Text = StringTable.aij(272652409);
            // 
            // ContextMenu07
            // 
            ContextMenu07.Items.AddRange(new ToolStripItem[] {
            MenuItem92,
            CutMenu,
            CopyMenu,
            ListDeleteMenu,
            Separator11,
            HideMenu,
            MenuItem104,
            ClearFlagsMenu,
            ClearMenu2,
            InfoMenu,
            MenuItem93});
            ContextMenu07.Name = StringTable.aij(272652678);
            ContextMenu07.OwnerItem = MenuItem91;
            ContextMenu07.Size = new System.Drawing.Size(238, 230);
            ContextMenu07.Opening += new CancelEventHandler(OnContextMenuOpening);
            // 
            // MenuItem92
            // 
            MenuItem92.Enabled = false;
            MenuItem92.Name = StringTable.aij(272652710);
            MenuItem92.Size = new System.Drawing.Size(237, 22);
            MenuItem92.Text = StringTable.aij(272652741);
            MenuItem92.Click += new System.EventHandler(RefreshActiveList);
            // 
            // CutMenu
            // 
            CutMenu.Enabled = false;
            CutMenu.Image = (System.Drawing.Image)ImageResources.Picture16();
            CutMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            CutMenu.Name = StringTable.aij(272652798);
            CutMenu.Size = new System.Drawing.Size(237, 22);
            CutMenu.Text = StringTable.aij(272672699);
            CutMenu.Click += new System.EventHandler(CopyItemsToClipboard);
            // 
            // CopyMenu
            // 
            CopyMenu.Enabled = false;
            CopyMenu.Image = (System.Drawing.Image)ImageResources.Picture15();
            CopyMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            CopyMenu.Name = StringTable.aij(272652574);
            CopyMenu.Size = new System.Drawing.Size(237, 22);
            CopyMenu.Text = StringTable.aij(272672716);
            CopyMenu.Click += new System.EventHandler(CopyItemsToClipboard);
            // 
            // ListDeleteMenu
            // 
            ListDeleteMenu.Enabled = false;
            ListDeleteMenu.Image = (System.Drawing.Image)ImageResources.Picture24();
            ListDeleteMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            ListDeleteMenu.Name = StringTable.aij(272652607);
            ListDeleteMenu.Size = new System.Drawing.Size(237, 22);
            ListDeleteMenu.Text = StringTable.aij(272672607);
            ListDeleteMenu.Click += new System.EventHandler(MoveItemsToFolder);
            // 
            // Separator11
            // 
            Separator11.Name = StringTable.aij(272652610);
            Separator11.Size = new System.Drawing.Size(234, 6);
            // 
            // HideMenu
            // 
            HideMenu.DropDown = ContextMenu05;
            HideMenu.Enabled = false;
            HideMenu.Image = (System.Drawing.Image)ImageResources.Picture65();
            HideMenu.ImageTransparentColor = System.Drawing.Color.Silver;
            HideMenu.Name = StringTable.aij(272652665);
            HideMenu.Size = new System.Drawing.Size(237, 22);
            HideMenu.Text = StringTable.aij(272652929);
            HideMenu.Click += new System.EventHandler(ApplyExcludeFlag);
            // 
            // ContextMenu05
            // 
            ContextMenu05.Items.AddRange(new ToolStripItem[] {
            MarkCheckedMenu,
            MenuItem74});
            ContextMenu05.Name = StringTable.aij(272672016);
            ContextMenu05.OwnerItem = HideMenu;
            ContextMenu05.Size = new System.Drawing.Size(115, 48);
            ContextMenu05.Opening += new CancelEventHandler(SyncMenuTags);
            // 
            // MarkCheckedMenu
            // 
            MarkCheckedMenu.Name = StringTable.aij(272652968);
            MarkCheckedMenu.Size = new System.Drawing.Size(114, 22);
            MarkCheckedMenu.Text = StringTable.aij(272653004);
            MarkCheckedMenu.Click += new System.EventHandler(ApplyCheckAction);
            // 
            // MenuItem74
            // 
            MenuItem74.Name = StringTable.aij(272653027);
            MenuItem74.Size = new System.Drawing.Size(114, 22);
            MenuItem74.Text = StringTable.aij(272652804);
            MenuItem74.Click += new System.EventHandler(ApplyCheckAction);
            // 
            // MenuItem104
            // 
            MenuItem104.DropDown = ContextMenu05;
            MenuItem104.Enabled = false;
            MenuItem104.Name = StringTable.aij(272652859);
            MenuItem104.Size = new System.Drawing.Size(237, 22);
            MenuItem104.Text = StringTable.aij(272652864);
            MenuItem104.ToolTipText = StringTable.aij(272652899);
            MenuItem104.Visible = false;
            MenuItem104.Click += new System.EventHandler(ApplyKeepFlag);
            // 
            // ClearFlagsMenu
            // 
            ClearFlagsMenu.Enabled = false;
            ClearFlagsMenu.Name = StringTable.aij(272653194);
            ClearFlagsMenu.Size = new System.Drawing.Size(237, 22);
            ClearFlagsMenu.Text = StringTable.aij(272653265);
            ClearFlagsMenu.ToolTipText = StringTable.aij(272653296);
            ClearFlagsMenu.Visible = false;
            ClearFlagsMenu.Click += new System.EventHandler(ResetMarks);
            // 
            // ClearMenu2
            // 
            ClearMenu2.Enabled = false;
            ClearMenu2.Image = (System.Drawing.Image)ImageResources.Picture25();
            ClearMenu2.ImageTransparentColor = System.Drawing.Color.Magenta;
            ClearMenu2.Name = StringTable.aij(272653083);
            ClearMenu2.Size = new System.Drawing.Size(237, 22);
            ClearMenu2.Text = StringTable.aij(272653113);
            ClearMenu2.Click += new System.EventHandler(RemoveUnusedEntries);
            // 
            // InfoMenu
            // 
            InfoMenu.Enabled = false;
            InfoMenu.Name = StringTable.aij(272653134);
            InfoMenu.Size = new System.Drawing.Size(237, 22);
            InfoMenu.Text = StringTable.aij(272653457);
            InfoMenu.Click += new System.EventHandler(ClearProtectFlag);
            // 
            // MenuItem93
            // 
            MenuItem93.Enabled = false;
            MenuItem93.Image = (System.Drawing.Image)ImageResources.Picture26();
            MenuItem93.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem93.Name = StringTable.aij(272653492);
            MenuItem93.Size = new System.Drawing.Size(237, 22);
            MenuItem93.Text = StringTable.aij(272653528);
            MenuItem93.Click += new System.EventHandler(ApplyProtectFlag);
            // 
            // ArchiveMenu
            // 
            ArchiveMenu.Enabled = false;
            ArchiveMenu.Image = (System.Drawing.Image)ImageResources.Picture66();
            ArchiveMenu.ImageTransparentColor = System.Drawing.Color.Silver;
            ArchiveMenu.Name = StringTable.aij(272653565);
            ArchiveMenu.Size = new System.Drawing.Size(281, 22);
            ArchiveMenu.Text = StringTable.aij(272653312);
            ArchiveMenu.Click += new System.EventHandler(ApplyExcludeFlag);
            // 
            // MarkSelectedMenu
            // 
            MarkSelectedMenu.Enabled = false;
            MarkSelectedMenu.Name = StringTable.aij(272653355);
            MarkSelectedMenu.Size = new System.Drawing.Size(281, 22);
            MarkSelectedMenu.Text = StringTable.aij(272652864);
            MarkSelectedMenu.Click += new System.EventHandler(ApplyKeepFlag);
            // 
            // LockMenu
            // 
            LockMenu.Enabled = false;
            LockMenu.Name = StringTable.aij(272653391);
            LockMenu.Size = new System.Drawing.Size(281, 22);
            LockMenu.Text = StringTable.aij(272653265);
            LockMenu.Click += new System.EventHandler(ResetMarks);
            // 
            // MenuItem30
            // 
            MenuItem30.Enabled = false;
            MenuItem30.Image = (System.Drawing.Image)ImageResources.Picture25();
            MenuItem30.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem30.Name = StringTable.aij(272653713);
            MenuItem30.Size = new System.Drawing.Size(281, 22);
            MenuItem30.Text = StringTable.aij(272653113);
            MenuItem30.Click += new System.EventHandler(RemoveUnusedEntries);
            // 
            // ChangeMenu
            // 
            ChangeMenu.Enabled = false;
            ChangeMenu.Name = StringTable.aij(272653746);
            ChangeMenu.Size = new System.Drawing.Size(281, 22);
            ChangeMenu.Text = StringTable.aij(272653740);
            ChangeMenu.Click += new System.EventHandler(ShowItemInTree);
            // 
            // MenuItem36
            // 
            MenuItem36.Enabled = false;
            MenuItem36.Image = (System.Drawing.Image)ImageResources.Picture25();
            MenuItem36.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem36.Name = StringTable.aij(272653775);
            MenuItem36.Size = new System.Drawing.Size(281, 22);
            MenuItem36.Text = StringTable.aij(272653587);
            MenuItem36.Visible = false;
            MenuItem36.Click += new System.EventHandler(RefreshMenuState);
            // 
            // ClearMenu
            // 
            ClearMenu.Enabled = false;
            ClearMenu.Image = (System.Drawing.Image)ImageResources.Picture26();
            ClearMenu.ImageTransparentColor = System.Drawing.Color.Silver;
            ClearMenu.Name = StringTable.aij(272653610);
            ClearMenu.Size = new System.Drawing.Size(281, 22);
            ClearMenu.Text = StringTable.aij(272653528);
            ClearMenu.Click += new System.EventHandler(ApplyProtectFlag);
            // 
            // MenuItem58
            // 
            MenuItem58.Enabled = false;
            MenuItem58.Name = StringTable.aij(272653643);
            MenuItem58.Size = new System.Drawing.Size(281, 22);
            MenuItem58.Text = StringTable.aij(272653457);
            MenuItem58.Click += new System.EventHandler(ClearProtectFlag);
            // 
            // ExpandMenu
            // 
            ExpandMenu.Enabled = false;
            ExpandMenu.Name = StringTable.aij(272653673);
            ExpandMenu.Size = new System.Drawing.Size(281, 22);
            ExpandMenu.Text = StringTable.aij(272653965);
            ExpandMenu.Click += new System.EventHandler(RebuildResults);
            // 
            // MenuItem03
            // 
            MenuItem03.DropDown = ContextMenu02;
            MenuItem03.Name = StringTable.aij(272654038);
            MenuItem03.Size = new System.Drawing.Size(83, 22);
            MenuItem03.Text = StringTable.aij(272654064);
            // 
            // ImageListMain
            // 
            ImageListMain.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.aij(272654057));
            ImageListMain.TransparentColor = System.Drawing.Color.Silver;
            ImageListMain.Images.SetKeyName(0, StringTable.aij(272653839));
            ImageListMain.Images.SetKeyName(1, StringTable.aij(272653859));
            ImageListMain.Images.SetKeyName(2, StringTable.aij(272653916));
            ImageListMain.Images.SetKeyName(3, StringTable.aij(272653938));
            ImageListMain.Images.SetKeyName(4, StringTable.aij(272653949));
            ImageListMain.Images.SetKeyName(5, StringTable.aij(272654225));
            ImageListMain.Images.SetKeyName(6, StringTable.aij(272654223));
            ImageListMain.Images.SetKeyName(7, StringTable.aij(272654246));
            ImageListMain.Images.SetKeyName(8, StringTable.aij(272654246));
            ImageListMain.Images.SetKeyName(9, StringTable.aij(272654279));
            ImageListMain.Images.SetKeyName(10, StringTable.aij(272654309));
            ImageListMain.Images.SetKeyName(11, StringTable.aij(272654084));
            ImageListMain.Images.SetKeyName(12, StringTable.aij(272654122));
            ImageListMain.Images.SetKeyName(13, StringTable.aij(272654149));
            ImageListMain.Images.SetKeyName(14, StringTable.aij(272654187));
            ImageListMain.Images.SetKeyName(15, StringTable.aij(272650378));
            ImageListMain.Images.SetKeyName(16, StringTable.aij(272650404));
            ImageListMain.Images.SetKeyName(17, StringTable.aij(272650435));
            ImageListMain.Images.SetKeyName(18, StringTable.aij(272654246));
            ImageListMain.Images.SetKeyName(19, StringTable.aij(272650469));
            ImageListMain.Images.SetKeyName(20, StringTable.aij(272650255));
            ImageListMain.Images.SetKeyName(21, StringTable.aij(272650322));
            ImageListMain.Images.SetKeyName(22, StringTable.aij(272650356));
            ImageListMain.Images.SetKeyName(23, StringTable.aij(272650651));
            ImageListMain.Images.SetKeyName(24, StringTable.aij(272650685));
            ImageListMain.Images.SetKeyName(25, StringTable.aij(272650688));
            ImageListMain.Images.SetKeyName(26, StringTable.aij(272650742));
            // 
            // StatusBar
            // 
            StatusBar.Items.AddRange(new ToolStripItem[] {
            StatusLabel,
            StatusBarLabel,
            ProgressBar});
            StatusBar.Location = new System.Drawing.Point(0, 383);
            StatusBar.Name = StringTable.aij(272650731);
            StatusBar.Size = new System.Drawing.Size(784, 28);
            StatusBar.TabIndex = 5;
            StatusBar.Text = StringTable.aij(272650521);
            // 
            // StatusLabel
            // 
            StatusLabel.BackColor = System.Drawing.SystemColors.Control;
            StatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            StatusLabel.ImageScaling = ToolStripItemImageScaling.None;
            StatusLabel.Name = StringTable.aij(272650508);
            StatusLabel.Size = new System.Drawing.Size(644, 23);
            StatusLabel.Spring = true;
            StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusBarLabel
            // 
            StatusBarLabel.BackColor = System.Drawing.SystemColors.Control;
            StatusBarLabel.Name = StringTable.aij(272650578);
            StatusBarLabel.Size = new System.Drawing.Size(0, 23);
            // 
            // ProgressBar
            // 
            ProgressBar.Alignment = ToolStripItemAlignment.Right;
            ProgressBar.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            ProgressBar.Margin = new Padding(8, 5, 4, 3);
            ProgressBar.Name = StringTable.aij(272650573);
            ProgressBar.Size = new System.Drawing.Size(113, 20);
            // 
            // IconImages
            // 
            IconImages.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.aij(272650600));
            IconImages.TransparentColor = System.Drawing.Color.Transparent;
            IconImages.Images.SetKeyName(0, StringTable.aij(272650888));
            // 
            // MainMenu
            // 
            MainMenu.Items.AddRange(new ToolStripItem[] {
            MenuItem01,
            MenuItem02,
            MenuItem03,
            MenuItem37,
            MenuItem48,
            MenuItem26});
            MainMenu.Location = new System.Drawing.Point(0, 0);
            MainMenu.Name = StringTable.aij(272650938);
            MainMenu.Padding = new Padding(6, 1, 0, 1);
            MainMenu.Size = new System.Drawing.Size(784, 24);
            MainMenu.TabIndex = 9;
            MainMenu.Text = StringTable.aij(272650926);
            // 
            // MenuItem01
            // 
            MenuItem01.DropDownItems.AddRange(new ToolStripItem[] {
            MenuItem04,
            MenuItem05,
            MenuItem06,
            MenuItem07,
            Separator04,
            MenuItem56,
            CheckMenu,
            MenuItem32,
            CopyDuplicatesMenu,
            Separator01,
            MenuItem16,
            MenuItem17,
            MenuItem18,
            MenuItem19,
            MenuItem20,
            MenuItem21,
            MenuItem22,
            MenuItem23,
            MenuItem24,
            MenuItem25,
            MenuItem42,
            MenuItem43,
            MenuItem44,
            MenuItem45,
            MenuItem46,
            MenuItem47,
            MenuItem96,
            MenuItem15});
            MenuItem01.Name = StringTable.aij(272650975);
            MenuItem01.Size = new System.Drawing.Size(67, 22);
            MenuItem01.Text = StringTable.aij(272651003);
            // 
            // MenuItem04
            // 
            MenuItem04.Image = (System.Drawing.Image)ImageResources.Picture25();
            MenuItem04.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem04.Name = StringTable.aij(272650770);
            MenuItem04.Size = new System.Drawing.Size(271, 22);
            MenuItem04.Text = StringTable.aij(272650765);
            MenuItem04.Click += new System.EventHandler(OnResetClick);
            // 
            // MenuItem05
            // 
            MenuItem05.Image = (System.Drawing.Image)ImageResources.Picture78();
            MenuItem05.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem05.Name = StringTable.aij(272650832);
            MenuItem05.Size = new System.Drawing.Size(271, 22);
            MenuItem05.Text = StringTable.aij(272650864);
            MenuItem05.Click += new System.EventHandler(OnOpenClick);
            // 
            // MenuItem06
            // 
            MenuItem06.Image = (System.Drawing.Image)ImageResources.Picture94();
            MenuItem06.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem06.Name = StringTable.aij(272651153);
            MenuItem06.Size = new System.Drawing.Size(271, 22);
            MenuItem06.Text = StringTable.aij(272651185);
            MenuItem06.Click += new System.EventHandler(OnSaveClick);
            // 
            // MenuItem07
            // 
            MenuItem07.Name = StringTable.aij(272651222);
            MenuItem07.Size = new System.Drawing.Size(271, 22);
            MenuItem07.Text = StringTable.aij(272651252);
            MenuItem07.Click += new System.EventHandler(OnSaveAsClick);
            // 
            // Separator04
            // 
            Separator04.Name = StringTable.aij(272651009);
            Separator04.Size = new System.Drawing.Size(268, 6);
            // 
            // MenuItem56
            // 
            MenuItem56.Name = StringTable.aij(272651071);
            MenuItem56.Size = new System.Drawing.Size(271, 22);
            MenuItem56.Text = StringTable.aij(272651100);
            MenuItem56.Visible = false;
            MenuItem56.Click += new System.EventHandler(OnEditSelectionClick);
            // 
            // CheckMenu
            // 
            CheckMenu.Name = StringTable.aij(272651107);
            CheckMenu.Size = new System.Drawing.Size(271, 22);
            CheckMenu.Text = StringTable.aij(272651396);
            CheckMenu.Click += new System.EventHandler(OnClearAllClick);
            // 
            // MenuItem32
            // 
            MenuItem32.Image = (System.Drawing.Image)ImageResources.Picture01();
            MenuItem32.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem32.Name = StringTable.aij(272651481);
            MenuItem32.Size = new System.Drawing.Size(271, 22);
            MenuItem32.Text = StringTable.aij(272651517);
            MenuItem32.Click += new System.EventHandler(OnRefreshClick);
            // 
            // CopyDuplicatesMenu
            // 
            CopyDuplicatesMenu.Image = (System.Drawing.Image)ImageResources.Picture31();
            CopyDuplicatesMenu.ImageTransparentColor = System.Drawing.Color.Black;
            CopyDuplicatesMenu.Name = StringTable.aij(272651290);
            CopyDuplicatesMenu.Size = new System.Drawing.Size(271, 22);
            CopyDuplicatesMenu.Text = StringTable.aij(272651322);
            CopyDuplicatesMenu.Click += new System.EventHandler(OnShowInfoClick);
            // 
            // Separator01
            // 
            Separator01.Name = StringTable.aij(272651347);
            Separator01.Size = new System.Drawing.Size(268, 6);
            // 
            // MenuItem16
            // 
            MenuItem16.Name = StringTable.aij(272651337);
            MenuItem16.Size = new System.Drawing.Size(271, 22);
            MenuItem16.Text = StringTable.aij(272689259);
            MenuItem16.Visible = false;
            MenuItem16.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem17
            // 
            MenuItem17.Name = StringTable.aij(272651374);
            MenuItem17.Size = new System.Drawing.Size(271, 22);
            MenuItem17.Text = StringTable.aij(272689259);
            MenuItem17.Visible = false;
            MenuItem17.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem18
            // 
            MenuItem18.Name = StringTable.aij(272651663);
            MenuItem18.Size = new System.Drawing.Size(271, 22);
            MenuItem18.Text = StringTable.aij(272689259);
            MenuItem18.Visible = false;
            MenuItem18.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem19
            // 
            MenuItem19.Name = StringTable.aij(272651692);
            MenuItem19.Size = new System.Drawing.Size(271, 22);
            MenuItem19.Text = StringTable.aij(272689259);
            MenuItem19.Visible = false;
            MenuItem19.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem20
            // 
            MenuItem20.Name = StringTable.aij(272651725);
            MenuItem20.Size = new System.Drawing.Size(271, 22);
            MenuItem20.Text = StringTable.aij(272689259);
            MenuItem20.Visible = false;
            MenuItem20.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem21
            // 
            MenuItem21.Name = StringTable.aij(272651538);
            MenuItem21.Size = new System.Drawing.Size(271, 22);
            MenuItem21.Text = StringTable.aij(272689259);
            MenuItem21.Visible = false;
            MenuItem21.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem22
            // 
            MenuItem22.Name = StringTable.aij(272651571);
            MenuItem22.Size = new System.Drawing.Size(271, 22);
            MenuItem22.Text = StringTable.aij(272689259);
            MenuItem22.Visible = false;
            MenuItem22.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem23
            // 
            MenuItem23.Name = StringTable.aij(272651600);
            MenuItem23.Size = new System.Drawing.Size(271, 22);
            MenuItem23.Text = StringTable.aij(272689259);
            MenuItem23.Visible = false;
            MenuItem23.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem24
            // 
            MenuItem24.Name = StringTable.aij(272651633);
            MenuItem24.Size = new System.Drawing.Size(271, 22);
            MenuItem24.Text = StringTable.aij(272689259);
            MenuItem24.Visible = false;
            MenuItem24.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem25
            // 
            MenuItem25.Name = StringTable.aij(272651926);
            MenuItem25.Size = new System.Drawing.Size(271, 22);
            MenuItem25.Text = StringTable.aij(272689259);
            MenuItem25.Visible = false;
            MenuItem25.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem42
            // 
            MenuItem42.Name = StringTable.aij(272651959);
            MenuItem42.Size = new System.Drawing.Size(271, 22);
            MenuItem42.Text = StringTable.aij(272689259);
            MenuItem42.Visible = false;
            MenuItem42.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem43
            // 
            MenuItem43.Name = StringTable.aij(272651988);
            MenuItem43.Size = new System.Drawing.Size(271, 22);
            MenuItem43.Text = StringTable.aij(272689259);
            MenuItem43.Visible = false;
            MenuItem43.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem44
            // 
            MenuItem44.Name = StringTable.aij(272652021);
            MenuItem44.Size = new System.Drawing.Size(271, 22);
            MenuItem44.Text = StringTable.aij(272689259);
            MenuItem44.Visible = false;
            MenuItem44.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem45
            // 
            MenuItem45.Name = StringTable.aij(272651802);
            MenuItem45.Size = new System.Drawing.Size(271, 22);
            MenuItem45.Text = StringTable.aij(272689259);
            MenuItem45.Visible = false;
            MenuItem45.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem46
            // 
            MenuItem46.Name = StringTable.aij(272651835);
            MenuItem46.Size = new System.Drawing.Size(271, 22);
            MenuItem46.Text = StringTable.aij(272689259);
            MenuItem46.Visible = false;
            MenuItem46.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem47
            // 
            MenuItem47.Name = StringTable.aij(272651864);
            MenuItem47.Size = new System.Drawing.Size(271, 22);
            MenuItem47.Text = StringTable.aij(272689259);
            MenuItem47.Visible = false;
            MenuItem47.Click += new System.EventHandler(OnRecentItemClick);
            // 
            // MenuItem96
            // 
            MenuItem96.Name = StringTable.aij(272651897);
            MenuItem96.Size = new System.Drawing.Size(271, 22);
            MenuItem96.Text = StringTable.aij(272652188);
            MenuItem96.Click += new System.EventHandler(OnExitClick);
            // 
            // MenuItem15
            // 
            MenuItem15.Name = StringTable.aij(272652203);
            MenuItem15.Size = new System.Drawing.Size(271, 22);
            MenuItem15.Text = StringTable.aij(272652230);
            MenuItem15.Click += new System.EventHandler(OnCloseClick);
            // 
            // MenuItem37
            // 
            MenuItem37.DropDown = ContextMenu03;
            MenuItem37.Name = StringTable.aij(272652277);
            MenuItem37.Size = new System.Drawing.Size(58, 22);
            MenuItem37.Text = StringTable.aij(272652049);
            // 
            // ContextMenu03
            // 
            ContextMenu03.Items.AddRange(new ToolStripItem[] {
            MenuItem67,
            MenuItem68,
            MenuItem39,
            MenuItem38,
            MenuItem70,
            MenuItem66,
            MenuItem40,
            MenuItem41,
            Separator14,
            MenuItem119});
            ContextMenu03.Name = StringTable.aij(272652036);
            ContextMenu03.OwnerItem = MenuItem37;
            ContextMenu03.Size = new System.Drawing.Size(225, 230);
            ContextMenu03.Opening += new CancelEventHandler(this.UpdateMenuChecks);
            // 
            // MenuItem67
            // 
            MenuItem67.Image = (System.Drawing.Image)ImageResources.Picture113();
            MenuItem67.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem67.Name = StringTable.aij(272652067);
            MenuItem67.Size = new System.Drawing.Size(224, 22);
            MenuItem67.Text = StringTable.aij(272672465);
            MenuItem67.Click += new System.EventHandler(ShowResultsPanel);
            // 
            // MenuItem68
            // 
            MenuItem68.Image = (System.Drawing.Image)ImageResources.Picture19();
            MenuItem68.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem68.Name = StringTable.aij(272652099);
            MenuItem68.Size = new System.Drawing.Size(224, 22);
            MenuItem68.Text = StringTable.aij(272654064);
            MenuItem68.Click += new System.EventHandler(ShowFolderPanel);
            // 
            // MenuItem39
            // 
            MenuItem39.Image = (System.Drawing.Image)ImageResources.Picture20();
            MenuItem39.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem39.Name = StringTable.aij(272652129);
            MenuItem39.Size = new System.Drawing.Size(224, 22);
            MenuItem39.Text = StringTable.aij(272648324);
            MenuItem39.Click += new System.EventHandler(ShowFirstGroup);
            // 
            // MenuItem38
            // 
            MenuItem38.Image = (System.Drawing.Image)ImageResources.Picture45();
            MenuItem38.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem38.Name = StringTable.aij(272648381);
            MenuItem38.Size = new System.Drawing.Size(224, 22);
            MenuItem38.Text = StringTable.aij(272648387);
            MenuItem38.Click += new System.EventHandler(ShowFilterSidebar);
            // 
            // MenuItem70
            // 
            MenuItem70.Image = (System.Drawing.Image)ImageResources.Picture22();
            MenuItem70.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem70.Name = StringTable.aij(272648446);
            MenuItem70.Size = new System.Drawing.Size(224, 22);
            MenuItem70.Text = StringTable.aij(272648221);
            MenuItem70.Click += new System.EventHandler(ShowThirdGroup);
            // 
            // MenuItem66
            // 
            MenuItem66.Image = (System.Drawing.Image)ImageResources.Picture26();
            MenuItem66.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem66.Name = StringTable.aij(272648252);
            MenuItem66.Size = new System.Drawing.Size(224, 22);
            MenuItem66.Text = StringTable.aij(272648259);
            MenuItem66.Click += new System.EventHandler(ShowSecondGroup);
            // 
            // MenuItem40
            // 
            MenuItem40.Image = (System.Drawing.Image)ImageResources.Picture88();
            MenuItem40.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem40.Name = StringTable.aij(272648318);
            MenuItem40.Size = new System.Drawing.Size(224, 22);
            MenuItem40.Text = StringTable.aij(272648604);
            MenuItem40.Click += new System.EventHandler(ShowFirstPreview);
            // 
            // MenuItem41
            // 
            MenuItem41.Image = (System.Drawing.Image)ImageResources.Picture88();
            MenuItem41.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem41.Name = StringTable.aij(272648639);
            MenuItem41.Size = new System.Drawing.Size(224, 22);
            MenuItem41.Text = StringTable.aij(272648642);
            MenuItem41.Click += new System.EventHandler(ShowSecondPreview);
            // 
            // Separator14
            // 
            Separator14.Name = StringTable.aij(272648701);
            Separator14.Size = new System.Drawing.Size(221, 6);
            // 
            // MenuItem119
            // 
            MenuItem119.Image = (System.Drawing.Image)ImageResources.Picture116();
            MenuItem119.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem119.Name = StringTable.aij(272648472);
            MenuItem119.Size = new System.Drawing.Size(224, 22);
            MenuItem119.Text = StringTable.aij(272648507);
            MenuItem119.Click += new System.EventHandler(ToggleCompactView);
            // 
            // SplitButton
            // 
            SplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            SplitButton.DropDown = ContextMenu03;
            SplitButton.Image = (System.Drawing.Image)ImageResources.Picture116();
            SplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            SplitButton.Name = StringTable.aij(272648518);
            SplitButton.Size = new System.Drawing.Size(32, 22);
            SplitButton.Text = StringTable.aij(272648548);
            SplitButton.ButtonClick += new System.EventHandler(ToggleCompactView);
            // 
            // MenuItem48
            // 
            MenuItem48.DropDownItems.AddRange(new ToolStripItem[] {
            MenuItem54,
            MenuItem114,
            Separator13,
            MenuItem55});
            MenuItem48.Name = StringTable.aij(272648832);
            MenuItem48.Size = new System.Drawing.Size(57, 22);
            MenuItem48.Text = StringTable.aij(272648866);
            // 
            // MenuItem54
            // 
            MenuItem54.DropDown = ContextMenu04;
            MenuItem54.Name = StringTable.aij(272648913);
            MenuItem54.Size = new System.Drawing.Size(187, 22);
            MenuItem54.Text = StringTable.aij(272648909);
            // 
            // ContextMenu04
            // 
            ContextMenu04.Items.AddRange(new ToolStripItem[] {
            MenuItem49,
            MenuItem50,
            MenuItem51,
            MenuItem52,
            MenuItem53,
            Separator12,
            MenuItem113,
            MenuItem115});
            ContextMenu04.Name = StringTable.aij(272648720);
            ContextMenu04.OwnerItem = MenuItem54;
            ContextMenu04.Size = new System.Drawing.Size(235, 164);
            // 
            // MenuItem49
            // 
            MenuItem49.Name = StringTable.aij(272648719);
            MenuItem49.Size = new System.Drawing.Size(234, 22);
            MenuItem49.Tag = StringTable.aij(272683747);
            MenuItem49.Text = StringTable.aij(272648745);
            MenuItem49.Click += new System.EventHandler(ToggleFlagFromTag);
            // 
            // MenuItem50
            // 
            MenuItem50.Name = StringTable.aij(272648774);
            MenuItem50.Size = new System.Drawing.Size(234, 22);
            MenuItem50.Tag = StringTable.aij(272683755);
            MenuItem50.Text = StringTable.aij(272648800);
            MenuItem50.Click += new System.EventHandler(ToggleFlagFromTag);
            // 
            // MenuItem51
            // 
            MenuItem51.Name = StringTable.aij(272649115);
            MenuItem51.Size = new System.Drawing.Size(234, 22);
            MenuItem51.Tag = StringTable.aij(272649141);
            MenuItem51.Text = StringTable.aij(272649149);
            MenuItem51.Click += new System.EventHandler(ToggleFlagFromTag);
            // 
            // MenuItem52
            // 
            MenuItem52.Name = StringTable.aij(272649172);
            MenuItem52.Size = new System.Drawing.Size(234, 22);
            MenuItem52.Tag = StringTable.aij(272649206);
            MenuItem52.Text = StringTable.aij(272649214);
            MenuItem52.Click += new System.EventHandler(ToggleFlagFromTag);
            // 
            // MenuItem53
            // 
            MenuItem53.Name = StringTable.aij(272648977);
            MenuItem53.Size = new System.Drawing.Size(234, 22);
            MenuItem53.Tag = StringTable.aij(272649011);
            MenuItem53.Text = StringTable.aij(272649019);
            MenuItem53.Click += new System.EventHandler(ToggleFlagFromTag);
            // 
            // Separator12
            // 
            Separator12.Name = StringTable.aij(272649040);
            Separator12.Size = new System.Drawing.Size(231, 6);
            // 
            // MenuItem113
            // 
            MenuItem113.Name = StringTable.aij(272649039);
            MenuItem113.Size = new System.Drawing.Size(234, 22);
            MenuItem113.Text = StringTable.aij(272649362);
            MenuItem113.Click += new System.EventHandler(ToggleFieldFlag);
            // 
            // MenuItem115
            // 
            MenuItem115.Name = StringTable.aij(272649359);
            MenuItem115.Size = new System.Drawing.Size(234, 22);
            MenuItem115.Text = StringTable.aij(272649424);
            MenuItem115.Visible = false;
            MenuItem115.Click += new System.EventHandler(ToggleSkipHidden);
            // 
            // MenuItem114
            // 
            MenuItem114.Name = StringTable.aij(272649471);
            MenuItem114.Size = new System.Drawing.Size(187, 22);
            MenuItem114.Tag = StringTable.aij(272683747);
            MenuItem114.Text = StringTable.aij(272649247);
            MenuItem114.Click += new System.EventHandler(ToggleSkipSystem);
            // 
            // Separator13
            // 
            Separator13.Name = StringTable.aij(272649250);
            Separator13.Size = new System.Drawing.Size(184, 6);
            // 
            // MenuItem55
            // 
            MenuItem55.Image = (System.Drawing.Image)ImageResources.Picture80();
            MenuItem55.ImageTransparentColor = System.Drawing.Color.Black;
            MenuItem55.Name = StringTable.aij(272649305);
            MenuItem55.Size = new System.Drawing.Size(187, 22);
            MenuItem55.Text = StringTable.aij(272649339);
            MenuItem55.Click += new System.EventHandler(OnOptionsClick);
            // 
            // MenuItem26
            // 
            MenuItem26.DropDownItems.AddRange(new ToolStripItem[] {
            MenuItem31,
            MenuItem107,
            MenuItem28,
            MenuItem108});
            MenuItem26.Name = StringTable.aij(272649616);
            MenuItem26.Size = new System.Drawing.Size(65, 22);
            MenuItem26.Text = StringTable.aij(272649612);
            MenuItem26.Click += new System.EventHandler(HandleIdleTick);
            // 
            // MenuItem31
            // 
            MenuItem31.Image = (System.Drawing.Image)ImageResources.Picture48();
            MenuItem31.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem31.Name = StringTable.aij(272649633);
            MenuItem31.Size = new System.Drawing.Size(203, 22);
            MenuItem31.Text = StringTable.aij(272649670);
            MenuItem31.Click += new System.EventHandler(NavigateForward);
            // 
            // MenuItem107
            // 
            MenuItem107.Image = (System.Drawing.Image)ImageResources.Picture115();
            MenuItem107.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem107.Name = StringTable.aij(272649699);
            MenuItem107.Size = new System.Drawing.Size(203, 22);
            MenuItem107.Text = StringTable.aij(272649473);
            MenuItem107.Click += new System.EventHandler(ConfirmAndReset);
            // 
            // MenuItem28
            // 
            MenuItem28.Image = (System.Drawing.Image)ImageResources.Picture32();
            MenuItem28.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem28.Name = StringTable.aij(272649504);
            MenuItem28.Size = new System.Drawing.Size(203, 22);
            MenuItem28.Text = StringTable.aij(272649565);
            MenuItem28.Click += new System.EventHandler(OnSettingsClick);
            // 
            // MenuItem108
            // 
            MenuItem108.Image = (System.Drawing.Image)ImageResources.Picture53();
            MenuItem108.ImageTransparentColor = System.Drawing.Color.Silver;
            MenuItem108.Name = StringTable.aij(272649598);
            MenuItem108.Size = new System.Drawing.Size(203, 22);
            MenuItem108.Text = StringTable.aij(272649880);
            MenuItem108.Click += new System.EventHandler(ConfirmApplyChanges);
            // 
            // TopToolStripPanel
            // 
            TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            TopToolStripPanel.Name = StringTable.aij(272649889);
            TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            TopToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            TopToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // LeftToolStripPanel
            // 
            LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            LeftToolStripPanel.Name = StringTable.aij(272649948);
            LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            LeftToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            LeftToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // RightToolStripPanel
            // 
            RightToolStripPanel.Location = new System.Drawing.Point(0, 0);
            RightToolStripPanel.Name = StringTable.aij(272649972);
            RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            RightToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            RightToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // BottomToolStripPanel
            // 
            BottomToolStripPanel.Location = new System.Drawing.Point(0, 0);
            BottomToolStripPanel.Name = StringTable.aij(272649746);
            BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            BottomToolStripPanel.RowMargin = new Padding(3, 0, 0, 0);
            BottomToolStripPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // ContentPanel
            // 
            ContentPanel.Size = new System.Drawing.Size(125, 150);
            // 
            // OpenDialog
            // 
            OpenDialog.FileName = StringTable.aij(272649739);
            // 
            // MainToolStrip
            // 
            MainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            MainToolStrip.Items.AddRange(new ToolStripItem[] {
            ToolButton01,
            ToolButton03,
            RefreshButton,
            Separator03,
            CutButton,
            DeleteButton,
            ReviewButton,
            ClearButton,
            Separator07,
            RenameButton,
            Separator09,
            ListViewButton,
            IconViewButton,
            DetailViewButton,
            Separator05,
            SplitButton,
            ShowButton,
            PreviousButton,
            NextButton,
            SlotLabel,
            PathLabel,
            PathStatusLabel,
            ToolButton15});
            MainToolStrip.Location = new System.Drawing.Point(0, 24);
            MainToolStrip.Name = StringTable.aij(272649789);
            MainToolStrip.Size = new System.Drawing.Size(784, 25);
            MainToolStrip.Stretch = true;
            MainToolStrip.TabIndex = 10;
            MainToolStrip.Text = StringTable.aij(272649809);
            // 
            // ToolButton01
            // 
            ToolButton01.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolButton01.Image = (System.Drawing.Image)ImageResources.Picture25();
            ToolButton01.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolButton01.Name = StringTable.aij(272649798);
            ToolButton01.Size = new System.Drawing.Size(23, 22);
            ToolButton01.Text = StringTable.aij(272649827);
            ToolButton01.ToolTipText = StringTable.aij(272650142);
            ToolButton01.Click += new System.EventHandler(OnResetClick);
            // 
            // ToolButton03
            // 
            ToolButton03.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ToolButton03.Image = (System.Drawing.Image)ImageResources.Picture78();
            ToolButton03.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolButton03.Name = StringTable.aij(272650175);
            ToolButton03.Size = new System.Drawing.Size(23, 22);
            ToolButton03.Text = StringTable.aij(272650201);
            ToolButton03.Click += new System.EventHandler(OnOpenClick);
            // 
            // RefreshButton
            // 
            RefreshButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            RefreshButton.Image = (System.Drawing.Image)ImageResources.Picture94();
            RefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            RefreshButton.Name = StringTable.aij(272650230);
            RefreshButton.Size = new System.Drawing.Size(23, 22);
            RefreshButton.Text = StringTable.aij(272650000);
            RefreshButton.Click += new System.EventHandler(OnSaveClick);
            // 
            // Separator03
            // 
            Separator03.Name = StringTable.aij(272649993);
            Separator03.Size = new System.Drawing.Size(6, 25);
            // 
            // CutButton
            // 
            CutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            CutButton.Image = (System.Drawing.Image)ImageResources.Picture16();
            CutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            CutButton.Name = StringTable.aij(272650023);
            CutButton.Size = new System.Drawing.Size(23, 22);
            CutButton.Text = StringTable.aij(272650076);
            CutButton.ToolTipText = StringTable.aij(272650063);
            CutButton.Click += new System.EventHandler(CopyItemsToClipboard);
            // 
            // DeleteButton
            // 
            DeleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            DeleteButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.aij(272650082));
            DeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            DeleteButton.Name = StringTable.aij(272646274);
            DeleteButton.Size = new System.Drawing.Size(23, 22);
            DeleteButton.Text = StringTable.aij(272679941);
            DeleteButton.ToolTipText = StringTable.aij(272646328);
            DeleteButton.Click += new System.EventHandler(CopyItemsToClipboard);
            // 
            // ReviewButton
            // 
            ReviewButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ReviewButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.aij(272646317));
            ReviewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            ReviewButton.Name = StringTable.aij(272646386);
            ReviewButton.Size = new System.Drawing.Size(23, 22);
            ReviewButton.Text = StringTable.aij(272646377);
            ReviewButton.ToolTipText = StringTable.aij(272646168);
            ReviewButton.Click += new System.EventHandler(OnPasteClick);
            // 
            // ClearButton
            // 
            ClearButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ClearButton.Image = (System.Drawing.Image)ImageResources.Picture26();
            ClearButton.ImageTransparentColor = System.Drawing.Color.Silver;
            ClearButton.Name = StringTable.aij(272646159);
            ClearButton.Size = new System.Drawing.Size(23, 22);
            ClearButton.Text = StringTable.aij(272646184);
            ClearButton.Click += new System.EventHandler(ApplyProtectFlag);
            // 
            // Separator07
            // 
            Separator07.Name = StringTable.aij(272646209);
            Separator07.Size = new System.Drawing.Size(6, 25);
            // 
            // RenameButton
            // 
            RenameButton.Image = (System.Drawing.Image)ImageResources.Picture01();
            RenameButton.ImageTransparentColor = System.Drawing.Color.Silver;
            RenameButton.Name = StringTable.aij(272646271);
            RenameButton.Size = new System.Drawing.Size(97, 22);
            RenameButton.Text = StringTable.aij(272670731);
            RenameButton.ToolTipText = StringTable.aij(272646557);
            RenameButton.Click += new System.EventHandler(OnRefreshClick);
            // 
            // Separator09
            // 
            Separator09.Name = StringTable.aij(272646566);
            Separator09.Size = new System.Drawing.Size(6, 25);
            // 
            // ListViewButton
            // 
            ListViewButton.Image = (System.Drawing.Image)ImageResources.Picture56();
            ListViewButton.ImageTransparentColor = System.Drawing.Color.Silver;
            ListViewButton.Name = StringTable.aij(272646620);
            ListViewButton.Size = new System.Drawing.Size(51, 22);
            ListViewButton.Text = StringTable.aij(272646653);
            ListViewButton.ToolTipText = StringTable.aij(272646632);
            ListViewButton.Click += new System.EventHandler(RunMenuAction);
            // 
            // IconViewButton
            // 
            IconViewButton.Image = (System.Drawing.Image)ImageResources.Picture57();
            IconViewButton.ImageTransparentColor = System.Drawing.Color.Silver;
            IconViewButton.Name = StringTable.aij(272646407);
            IconViewButton.Size = new System.Drawing.Size(62, 22);
            IconViewButton.Text = StringTable.aij(272646433);
            IconViewButton.ToolTipText = StringTable.aij(272646480);
            IconViewButton.Click += new System.EventHandler(RunMenuAction);
            // 
            // DetailViewButton
            // 
            DetailViewButton.Image = (System.Drawing.Image)ImageResources.Picture46();
            DetailViewButton.ImageTransparentColor = System.Drawing.Color.Silver;
            DetailViewButton.Name = StringTable.aij(272646473);
            DetailViewButton.Size = new System.Drawing.Size(75, 22);
            DetailViewButton.Text = StringTable.aij(272646508);
            DetailViewButton.ToolTipText = StringTable.aij(272646813);
            DetailViewButton.Click += new System.EventHandler(RunMenuAction);
            // 
            // Separator05
            // 
            Separator05.Name = StringTable.aij(272646838);
            Separator05.Size = new System.Drawing.Size(6, 25);
            // 
            // ShowButton
            // 
            ShowButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ShowButton.Image = (System.Drawing.Image)ImageResources.Picture84();
            ShowButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            ShowButton.Name = StringTable.aij(272646828);
            ShowButton.Size = new System.Drawing.Size(23, 22);
            ShowButton.Text = StringTable.aij(272646861);
            ShowButton.ToolTipText = StringTable.aij(272646890);
            ShowButton.Click += new System.EventHandler(ShowHelp);
            // 
            // PreviousButton
            // 
            PreviousButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            PreviousButton.Image = (System.Drawing.Image)ImageResources.Picture101();
            PreviousButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            PreviousButton.Name = StringTable.aij(272646659);
            PreviousButton.Size = new System.Drawing.Size(23, 22);
            PreviousButton.Text = StringTable.aij(272646690);
            PreviousButton.ToolTipText = StringTable.aij(272646739);
            PreviousButton.Click += new System.EventHandler(ShowFilterDialog);
            // 
            // NextButton
            // 
            NextButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            NextButton.Image = (System.Drawing.Image)ImageResources.Picture82();
            NextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            NextButton.Name = StringTable.aij(272646724);
            NextButton.Size = new System.Drawing.Size(23, 22);
            NextButton.Text = StringTable.aij(272646756);
            NextButton.ToolTipText = StringTable.aij(272647065);
            NextButton.Click += new System.EventHandler(ShowExportDialog);
            // 
            // SlotLabel
            // 
            SlotLabel.AutoSize = false;
            SlotLabel.Image = (System.Drawing.Image)ImageResources.Picture103();
            SlotLabel.ImageScaling = ToolStripItemImageScaling.None;
            SlotLabel.ImageTransparentColor = System.Drawing.Color.Black;
            SlotLabel.Margin = new Padding(4, 1, 0, 2);
            SlotLabel.Name = StringTable.aij(272647096);
            SlotLabel.Size = new System.Drawing.Size(32, 16);
            SlotLabel.ToolTipText = StringTable.aij(272647120);
            SlotLabel.MouseDown += new MouseEventHandler(this.SeekToPosition);
            SlotLabel.MouseMove += new MouseEventHandler(SeekOnLeftClick);
            // 
            // PathLabel
            // 
            PathLabel.AutoSize = false;
            PathLabel.Name = StringTable.aij(272647135);
            PathLabel.Size = new System.Drawing.Size(48, 22);
            PathLabel.Text = StringTable.aij(272674079);
            // 
            // PathStatusLabel
            // 
            PathStatusLabel.Name = StringTable.aij(272647161);
            PathStatusLabel.Size = new System.Drawing.Size(0, 22);
            PathStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToolButton15
            // 
            ToolButton15.Alignment = ToolStripItemAlignment.Right;
            ToolButton15.Image = (System.Drawing.Image)ImageResources.Picture48();
            ToolButton15.ImageTransparentColor = System.Drawing.Color.Silver;
            ToolButton15.Name = StringTable.aij(272646939);
            ToolButton15.Size = new System.Drawing.Size(106, 22);
            ToolButton15.Text = StringTable.aij(272646970);
            ToolButton15.Click += new System.EventHandler(NavigateBackward);
            // 
            // ContextMenu08
            // 
            ContextMenu08.Items.AddRange(new ToolStripItem[] {
            MenuItem85,
            MenuItem86,
            MenuItem87,
            MenuItem88});
            ContextMenu08.Name = StringTable.aij(272646957);
            ContextMenu08.Size = new System.Drawing.Size(143, 92);
            // 
            // MenuItem85
            // 
            MenuItem85.Checked = true;
            MenuItem85.CheckState = System.Windows.Forms.CheckState.Checked;
            MenuItem85.Name = StringTable.aij(272647025);
            MenuItem85.Size = new System.Drawing.Size(142, 22);
            MenuItem85.Tag = StringTable.aij(272683747);
            MenuItem85.Text = StringTable.aij(272647323);
            // 
            // MenuItem86
            // 
            MenuItem86.Name = StringTable.aij(272647346);
            MenuItem86.Size = new System.Drawing.Size(142, 22);
            MenuItem86.Tag = StringTable.aij(272683755);
            MenuItem86.Text = StringTable.aij(272647381);
            // 
            // MenuItem87
            // 
            MenuItem87.Name = StringTable.aij(272647372);
            MenuItem87.Size = new System.Drawing.Size(142, 22);
            MenuItem87.Tag = StringTable.aij(272649141);
            MenuItem87.Text = StringTable.aij(272647190);
            // 
            // MenuItem88
            // 
            MenuItem88.Name = StringTable.aij(272647177);
            MenuItem88.Size = new System.Drawing.Size(142, 22);
            MenuItem88.Tag = StringTable.aij(272649206);
            MenuItem88.Text = StringTable.aij(272647213);
            // 
            // ToolbarImages
            // 
            ToolbarImages.ColorDepth = ColorDepth.Depth32Bit;
            ToolbarImages.ImageSize = new System.Drawing.Size(32, 32);
            ToolbarImages.TransparentColor = System.Drawing.Color.Black;
            // 
            // InfoLabel
            // 
            InfoLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            InfoLabel.Location = new System.Drawing.Point(112, 363);
            InfoLabel.Name = StringTable.aij(272647236);
            InfoLabel.Size = new System.Drawing.Size(560, 16);
            InfoLabel.TabIndex = 0;
            InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExtraImages
            // 
            ExtraImages.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.aij(272647284));
            ExtraImages.TransparentColor = System.Drawing.Color.Black;
            ExtraImages.Images.SetKeyName(0, StringTable.aij(272647575));
            ExtraImages.Images.SetKeyName(1, StringTable.aij(272647559));
            ExtraImages.Images.SetKeyName(2, StringTable.aij(272647607));
            ExtraImages.Images.SetKeyName(3, StringTable.aij(272647591));
            ExtraImages.Images.SetKeyName(4, StringTable.aij(272647639));
            ExtraImages.Images.SetKeyName(5, StringTable.aij(272647623));
            ExtraImages.Images.SetKeyName(6, StringTable.aij(272647671));
            ExtraImages.Images.SetKeyName(7, StringTable.aij(272647655));
            ExtraImages.Images.SetKeyName(8, StringTable.aij(272647447));
            ExtraImages.Images.SetKeyName(9, StringTable.aij(272647431));
            ExtraImages.Images.SetKeyName(10, StringTable.aij(272647479));
            ExtraImages.Images.SetKeyName(11, StringTable.aij(272647463));
            ExtraImages.Images.SetKeyName(12, StringTable.aij(272647511));
            ExtraImages.Images.SetKeyName(13, StringTable.aij(272647495));
            ExtraImages.Images.SetKeyName(14, StringTable.aij(272647543));
            ExtraImages.Images.SetKeyName(15, StringTable.aij(272647527));
            // 
            // PlaybackTimer
            // 
            PlaybackTimer.Tick += new System.EventHandler(UpdateProgressLabel);
            // 
            // ThumbnailImages
            // 
            ThumbnailImages.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.aij(272647831));
            ThumbnailImages.TransparentColor = System.Drawing.Color.Silver;
            ThumbnailImages.Images.SetKeyName(0, StringTable.aij(272647861));
            ThumbnailImages.Images.SetKeyName(1, StringTable.aij(272647849));
            ThumbnailImages.Images.SetKeyName(2, StringTable.aij(272653916));
            ThumbnailImages.Images.SetKeyName(3, StringTable.aij(272647882));
            ThumbnailImages.Images.SetKeyName(4, StringTable.aij(272647931));
            ThumbnailImages.Images.SetKeyName(5, StringTable.aij(272647917));
            ThumbnailImages.Images.SetKeyName(6, StringTable.aij(272654223));
            ThumbnailImages.Images.SetKeyName(7, StringTable.aij(272647690));
            ThumbnailImages.Images.SetKeyName(8, StringTable.aij(272647723));
            ThumbnailImages.Images.SetKeyName(9, StringTable.aij(272654279));
            ThumbnailImages.Images.SetKeyName(10, StringTable.aij(272654309));
            ThumbnailImages.Images.SetKeyName(11, StringTable.aij(272654084));
            ThumbnailImages.Images.SetKeyName(12, StringTable.aij(272654122));
            ThumbnailImages.Images.SetKeyName(13, StringTable.aij(272654149));
            ThumbnailImages.Images.SetKeyName(14, StringTable.aij(272654187));
            ThumbnailImages.Images.SetKeyName(15, StringTable.aij(272647793));
            ThumbnailImages.Images.SetKeyName(16, StringTable.aij(272650404));
            ThumbnailImages.Images.SetKeyName(17, StringTable.aij(272648083));
            ThumbnailImages.Images.SetKeyName(18, StringTable.aij(272648083));
            ThumbnailImages.Images.SetKeyName(19, StringTable.aij(272648077));
            ThumbnailImages.Images.SetKeyName(20, StringTable.aij(272650255));
            ThumbnailImages.Images.SetKeyName(21, StringTable.aij(272648150));
            ThumbnailImages.Images.SetKeyName(22, StringTable.aij(272650356));
            ThumbnailImages.Images.SetKeyName(23, StringTable.aij(272648176));
            ThumbnailImages.Images.SetKeyName(24, StringTable.aij(272650685));
            ThumbnailImages.Images.SetKeyName(25, StringTable.aij(272650688));
            ThumbnailImages.Images.SetKeyName(26, StringTable.aij(272647954));
            // 
            // ContextMenu06
            // 
            ContextMenu06.Items.AddRange(new ToolStripItem[] {
            MenuItem77,
            MenuItem78,
            MenuItem100});
            ContextMenu06.Name = StringTable.aij(272647941);
            ContextMenu06.Size = new System.Drawing.Size(209, 70);
            ContextMenu06.Closed += new ToolStripDropDownClosedEventHandler(this.RestoreTreeSelection);
            // 
            // MenuItem77
            // 
            MenuItem77.Image = (System.Drawing.Image)resources.GetObject(StringTable.aij(272647969));
            MenuItem77.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem77.Name = StringTable.aij(272648011);
            MenuItem77.Size = new System.Drawing.Size(208, 22);
            MenuItem77.Text = StringTable.aij(272648043);
            MenuItem77.Click += new System.EventHandler(CreateSiblingFolder);
            // 
            // MenuItem78
            // 
            MenuItem78.Name = StringTable.aij(272660636);
            MenuItem78.Size = new System.Drawing.Size(208, 22);
            MenuItem78.Text = StringTable.aij(272660668);
            MenuItem78.Click += new System.EventHandler(CreateChildFolder);
            // 
            // MenuItem100
            // 
            MenuItem100.Image = (System.Drawing.Image)ImageResources.Picture25();
            MenuItem100.ImageTransparentColor = System.Drawing.Color.Magenta;
            MenuItem100.Name = StringTable.aij(272660691);
            MenuItem100.Size = new System.Drawing.Size(208, 22);
            MenuItem100.Text = StringTable.aij(272660720);
            MenuItem100.Click += new System.EventHandler(RemoveSelectedNode);
            // 
            // PreviewImages
            // 
            PreviewImages.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.aij(272660511));
            PreviewImages.TransparentColor = System.Drawing.Color.Silver;
            PreviewImages.Images.SetKeyName(0, StringTable.aij(272660516));
            PreviewImages.Images.SetKeyName(1, StringTable.aij(272653916));
            PreviewImages.Images.SetKeyName(2, StringTable.aij(272653938));
            PreviewImages.Images.SetKeyName(3, StringTable.aij(272653949));
            PreviewImages.Images.SetKeyName(4, StringTable.aij(272654225));
            PreviewImages.Images.SetKeyName(5, StringTable.aij(272654223));
            PreviewImages.Images.SetKeyName(6, StringTable.aij(272654246));
            PreviewImages.Images.SetKeyName(7, StringTable.aij(272654246));
            PreviewImages.Images.SetKeyName(8, StringTable.aij(272654279));
            PreviewImages.Images.SetKeyName(9, StringTable.aij(272654309));
            PreviewImages.Images.SetKeyName(10, StringTable.aij(272654084));
            PreviewImages.Images.SetKeyName(11, StringTable.aij(272654122));
            PreviewImages.Images.SetKeyName(12, StringTable.aij(272654149));
            PreviewImages.Images.SetKeyName(13, StringTable.aij(272654187));
            PreviewImages.Images.SetKeyName(14, StringTable.aij(272650404));
            PreviewImages.Images.SetKeyName(15, StringTable.aij(272660571));
            PreviewImages.Images.SetKeyName(16, StringTable.aij(272654246));
            PreviewImages.Images.SetKeyName(17, StringTable.aij(272654246));
            PreviewImages.Images.SetKeyName(18, StringTable.aij(272650255));
            PreviewImages.Images.SetKeyName(19, StringTable.aij(272660593));
            PreviewImages.Images.SetKeyName(20, StringTable.aij(272650356));
            PreviewImages.Images.SetKeyName(21, StringTable.aij(272660887));
            PreviewImages.Images.SetKeyName(22, StringTable.aij(272650685));
            PreviewImages.Images.SetKeyName(23, StringTable.aij(272660917));
            PreviewImages.Images.SetKeyName(24, StringTable.aij(272650688));
            PreviewImages.Images.SetKeyName(25, StringTable.aij(272650742));
            PreviewImages.Images.SetKeyName(26, StringTable.aij(272660955));
            // 
            // ContextMenu10
            // 
            ContextMenu10.Items.AddRange(new ToolStripItem[] {
            MenuItem102,
            MenuItem103});
            ContextMenu10.Name = StringTable.aij(272672016);
            ContextMenu10.Size = new System.Drawing.Size(115, 48);
            // 
            // MenuItem102
            // 
            MenuItem102.Name = StringTable.aij(272660936);
            MenuItem102.Size = new System.Drawing.Size(114, 22);
            MenuItem102.Text = StringTable.aij(272660975);
            // 
            // MenuItem103
            // 
            MenuItem103.Name = StringTable.aij(272660738);
            MenuItem103.Size = new System.Drawing.Size(114, 22);
            MenuItem103.Text = StringTable.aij(272660774);
            // 
            // ContextMenu11
            // 
            ContextMenu11.Items.AddRange(new ToolStripItem[] {
            MarkAllMenu2,
            MenuItem111});
            ContextMenu11.Name = StringTable.aij(272672016);
            ContextMenu11.Size = new System.Drawing.Size(115, 48);
            // 
            // MarkAllMenu2
            // 
            MarkAllMenu2.Name = StringTable.aij(272660821);
            MarkAllMenu2.Size = new System.Drawing.Size(114, 22);
            MarkAllMenu2.Text = StringTable.aij(272653004);
            MarkAllMenu2.Click += new System.EventHandler(CheckAllItems);
            // 
            // MenuItem111
            // 
            MenuItem111.Name = StringTable.aij(272660856);
            MenuItem111.Size = new System.Drawing.Size(114, 22);
            MenuItem111.Text = StringTable.aij(272652804);
            MenuItem111.Click += new System.EventHandler(CheckAllItems);
            // 
            // ContextMenu12
            // 
            ContextMenu12.Items.AddRange(new ToolStripItem[] {
            MenuItem116,
            MenuItem117,
            MenuItem118});
            ContextMenu12.Name = StringTable.aij(272661151);
            ContextMenu12.Size = new System.Drawing.Size(93, 70);
            // 
            // MenuItem116
            // 
            MenuItem116.Name = StringTable.aij(272661183);
            MenuItem116.Size = new System.Drawing.Size(92, 22);
            MenuItem116.Text = StringTable.aij(272672860);
            // 
            // MenuItem117
            // 
            MenuItem117.Name = StringTable.aij(272661214);
            MenuItem117.Size = new System.Drawing.Size(92, 22);
            MenuItem117.Text = StringTable.aij(272661247);
            // 
            // MenuItem118
            // 
            MenuItem118.Name = StringTable.aij(272661220);
            MenuItem118.Size = new System.Drawing.Size(92, 22);
            MenuItem118.Text = StringTable.aij(272660997);
            // 
            // ConfigStore
            // 
            ConfigStore.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            ConfigStore.SetDocking(DockStyle.None);
            ConfigStore.BackColor = System.Drawing.Color.Transparent;
            ConfigStore.SetCaptionHeight(20);
            ConfigStore.SetMode(global::ViewMode.Solid);
            ConfigStore.ApplyAutoLayout(true);
            ConfigStore.Location = new System.Drawing.Point(0, 49);
            ConfigStore.Name = StringTable.aij(272661042);
            ConfigStore.Padding = new Padding(2, 23, 2, 2);
            ConfigStore.SetShowCaption(true);
            ConfigStore.Size = new System.Drawing.Size(784, 335);
            ConfigStore.SetSplitterWidth(4);
            ConfigStore.TabIndex = 12;
            // 
            // eSIMILAR
            // 
            AllowDrop = true;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.SystemColors.Window;
            ClientSize = new System.Drawing.Size(784, 411);
            Controls.Add(StatusBar);
            Controls.Add(ConfigStore);
            Controls.Add(InfoLabel);
            Controls.Add(MainToolStrip);
            Controls.Add(MainMenu);

            DoubleBuffered = true;
            Icon = (Icon)resources.GetObject(StringTable.aij(272681779));
            KeyPreview = true;
            MainMenuStrip = MainMenu;
            Name = StringTable.aij(272667768);
            Text = StringTable.aij(272667768);
            TransparencyKey = System.Drawing.Color.Magenta;
            Activated += new EventHandler(ApplyCurrentState);
            Deactivate += new EventHandler(ApplyDefaultState);
            FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
            Load += new EventHandler(this.OnFormLoad);
            Shown += new EventHandler(this.HandleFormLoad);
            DragDrop += new DragEventHandler(this.OnFileDrop);
            DragEnter += new DragEventHandler(this.OnFileDragEnter);
            MouseUp += new MouseEventHandler(RestoreWindow);
            ContextMenu01.ResumeLayout(false);
            ContextMenu09.ResumeLayout(false);
            ContextMenu02.ResumeLayout(false);
            ContextMenu07.ResumeLayout(false);
            ContextMenu05.ResumeLayout(false);
            StatusBar.ResumeLayout(false);
            StatusBar.PerformLayout();
            MainMenu.ResumeLayout(false);
            MainMenu.PerformLayout();
            ContextMenu03.ResumeLayout(false);
            ContextMenu04.ResumeLayout(false);
            MainToolStrip.ResumeLayout(false);
            MainToolStrip.PerformLayout();
            ContextMenu08.ResumeLayout(false);
            ContextMenu06.ResumeLayout(false);
            ContextMenu10.ResumeLayout(false);
            ContextMenu11.ResumeLayout(false);
            ContextMenu12.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
