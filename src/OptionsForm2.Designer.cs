using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class OptionsForm2 : Form
{
    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm2));
        browseButton = new System.Windows.Forms.Button();
        statusLabel = new System.Windows.Forms.Label();
        dismissButton = new System.Windows.Forms.Button();
        confirmButton = new System.Windows.Forms.Button();
        statusBar = new System.Windows.Forms.StatusBar();
        mainTabs = new System.Windows.Forms.TabControl();
        generalTab = new System.Windows.Forms.TabPage();
        startupGroup = new System.Windows.Forms.GroupBox();
        ThemeSwatch14 = new System.Windows.Forms.Button();
        ThemeSwatch2 = new System.Windows.Forms.Button();
        ThemeSwatch3 = new System.Windows.Forms.Button();
        ThemeSwatch4 = new System.Windows.Forms.Button();
        ThemeSwatch5 = new System.Windows.Forms.Button();
        AutoStartCheck = new System.Windows.Forms.CheckBox();
        ThemeSwatch6 = new System.Windows.Forms.Button();
        ThemeSwatch7 = new System.Windows.Forms.Button();
        ThemeSwatch8 = new System.Windows.Forms.Button();
        ExpandNodesCheck = new System.Windows.Forms.CheckBox();
        ThemeSwatch9 = new System.Windows.Forms.Button();
        displayGroup = new System.Windows.Forms.GroupBox();
        themeSystemRadio = new System.Windows.Forms.RadioButton();
        ThemeSwatch17 = new System.Windows.Forms.Button();
        themeLightRadio = new System.Windows.Forms.RadioButton();
        themeDarkRadio = new System.Windows.Forms.RadioButton();
        ThemeSwatch15 = new System.Windows.Forms.Button();
        ExpandTreeCheck = new System.Windows.Forms.CheckBox();
        ThemeSwatch16 = new System.Windows.Forms.Button();
        CompactCheck = new System.Windows.Forms.CheckBox();
        radioSingle = new System.Windows.Forms.RadioButton();
        radioMulti = new System.Windows.Forms.RadioButton();
        radioAuto = new System.Windows.Forms.RadioButton();
        radioManual = new System.Windows.Forms.RadioButton();
        radioNone = new System.Windows.Forms.RadioButton();
        ThemeSwatch13 = new System.Windows.Forms.Button();
        ThemeSwatch10 = new System.Windows.Forms.Button();
        ThemeSwatch11 = new System.Windows.Forms.Button();
        ThemeSwatch12 = new System.Windows.Forms.Button();
        ThemeSwatch1 = new System.Windows.Forms.Button();
        optionsGroup = new System.Windows.Forms.GroupBox();
        FilterInfoLabel = new System.Windows.Forms.Label();
        ApplyFilterButton = new System.Windows.Forms.Button();
        ScanButton = new System.Windows.Forms.Button();
        ImportButton = new System.Windows.Forms.Button();
        ProgressLabel = new System.Windows.Forms.Label();
        CancelScanButton = new System.Windows.Forms.Button();
        IncludeCombo = new System.Windows.Forms.ComboBox();
        ExportButton = new System.Windows.Forms.Button();
        RunButton = new System.Windows.Forms.Button();
        SaveButton = new System.Windows.Forms.Button();
        AddPathButton = new System.Windows.Forms.Button();
        RemovePathButton = new System.Windows.Forms.Button();
        StatusInfoLabel = new System.Windows.Forms.Label();
        limitLabel = new System.Windows.Forms.Label();
        LimitUpDown = new System.Windows.Forms.NumericUpDown();
        BrowseExportButton = new System.Windows.Forms.Button();
        ExcludeCombo = new System.Windows.Forms.ComboBox();
        ExportPdfCheck = new System.Windows.Forms.CheckBox();
        ExportZipCheck = new System.Windows.Forms.CheckBox();
        ConfirmDeleteCheck = new System.Windows.Forms.CheckBox();
        FlattenTreeCheck = new System.Windows.Forms.CheckBox();
        LogChangesCheck = new System.Windows.Forms.CheckBox();
        UseCacheCheck = new System.Windows.Forms.CheckBox();
        BackupCheck = new System.Windows.Forms.CheckBox();
        listTab = new System.Windows.Forms.TabPage();
        moveUpButton = new System.Windows.Forms.Button();
        moveDownButton = new System.Windows.Forms.Button();
        sourceListView = new System.Windows.Forms.ListView();
        sourceNameColumn = new System.Windows.Forms.ColumnHeader();
        sourceSizeColumn = new System.Windows.Forms.ColumnHeader();
        sourceDateColumn = new System.Windows.Forms.ColumnHeader();
        pluginListView = new System.Windows.Forms.ListView();
        pluginNameColumn = new System.Windows.Forms.ColumnHeader();
        pluginVersionColumn = new System.Windows.Forms.ColumnHeader();
        pluginPathColumn = new System.Windows.Forms.ColumnHeader();
        pluginHintLabel = new System.Windows.Forms.Label();
        RootPathBox = new System.Windows.Forms.TextBox();
        addButton = new System.Windows.Forms.Button();
        removeButton = new System.Windows.Forms.Button();
        editButton = new System.Windows.Forms.Button();
        sourceHintLabel = new System.Windows.Forms.Label();
        sourcesTab = new System.Windows.Forms.TabPage();
        EmptyCheck = new System.Windows.Forms.CheckBox();
        AdvancedGroup = new System.Windows.Forms.GroupBox();
        MaxDepthBox = new System.Windows.Forms.NumericUpDown();
        SortCombo = new System.Windows.Forms.ComboBox();
        ResultContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        ExportCsvItem = new System.Windows.Forms.ToolStripMenuItem();
        ExportXmlItem = new System.Windows.Forms.ToolStripMenuItem();
        ExportJsonItem = new System.Windows.Forms.ToolStripMenuItem();
        ExportTextItem = new System.Windows.Forms.ToolStripMenuItem();
        PrintItem = new System.Windows.Forms.ToolStripMenuItem();
        PrintPreviewItem = new System.Windows.Forms.ToolStripMenuItem();
        SelectAllItem = new System.Windows.Forms.ToolStripMenuItem();
        SelectNoneItem = new System.Windows.Forms.ToolStripMenuItem();
        InvertSelectionItem = new System.Windows.Forms.ToolStripMenuItem();
        CopyPathItem = new System.Windows.Forms.ToolStripMenuItem();
        CopyNameItem = new System.Windows.Forms.ToolStripMenuItem();
        OpenFolderItem = new System.Windows.Forms.ToolStripMenuItem();
        OpenFileItem = new System.Windows.Forms.ToolStripMenuItem();
        RevealItem = new System.Windows.Forms.ToolStripMenuItem();
        RenameItem = new System.Windows.Forms.ToolStripMenuItem();
        DeleteItem = new System.Windows.Forms.ToolStripMenuItem();
        MoveUpItem = new System.Windows.Forms.ToolStripMenuItem();
        MoveDownItem = new System.Windows.Forms.ToolStripMenuItem();
        SortNameItem = new System.Windows.Forms.ToolStripMenuItem();
        SortDateItem = new System.Windows.Forms.ToolStripMenuItem();
        SortSizeItem = new System.Windows.Forms.ToolStripMenuItem();
        SortTypeItem = new System.Windows.Forms.ToolStripMenuItem();
        GroupByFolderItem = new System.Windows.Forms.ToolStripMenuItem();
        GroupByTypeItem = new System.Windows.Forms.ToolStripMenuItem();
        ExpandAllItem = new System.Windows.Forms.ToolStripMenuItem();
        CollapseAllItem = new System.Windows.Forms.ToolStripMenuItem();
        ZoomInItem = new System.Windows.Forms.ToolStripMenuItem();
        ZoomOutItem = new System.Windows.Forms.ToolStripMenuItem();
        ZoomResetItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowHiddenItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowExtensionsItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowListItem = new System.Windows.Forms.ToolStripMenuItem();
        ShowDetailsItem = new System.Windows.Forms.ToolStripMenuItem();
        RefreshItem = new System.Windows.Forms.ToolStripMenuItem();
        PropertiesItem = new System.Windows.Forms.ToolStripMenuItem();
        AllowDuplicatesCheck = new System.Windows.Forms.CheckBox();
        delimiterLabel = new System.Windows.Forms.Label();
        IntervalLabel = new System.Windows.Forms.Label();
        PatternBox = new System.Windows.Forms.TextBox();
        PatternLimitBox = new System.Windows.Forms.NumericUpDown();
        WidthLabel = new System.Windows.Forms.Label();
        AnyMatchRadio = new System.Windows.Forms.RadioButton();
        RelativeLabel = new System.Windows.Forms.Label();
        AllMatchRadio = new System.Windows.Forms.RadioButton();
        AbsoluteLabel = new System.Windows.Forms.Label();
        IgnoreCaseCheck = new System.Windows.Forms.CheckBox();
        LookaheadCheck = new System.Windows.Forms.CheckBox();
        exportGroup = new System.Windows.Forms.GroupBox();
        pickFilterButton = new System.Windows.Forms.Button();
        exportLabel = new System.Windows.Forms.Label();
        FilterBox = new System.Windows.Forms.TextBox();
        EnableLimitCheck = new System.Windows.Forms.CheckBox();
        PathGroup = new System.Windows.Forms.GroupBox();
        ArchiveCheck = new System.Windows.Forms.CheckBox();
        ExportNameBox = new System.Windows.Forms.TextBox();
        AutoCreateCheck = new System.Windows.Forms.CheckBox();
        ModeFirstRadio = new System.Windows.Forms.RadioButton();
        ChooseFolderButton = new System.Windows.Forms.Button();
        ModeSecondRadio = new System.Windows.Forms.RadioButton();
        ModeFirstRadio2 = new System.Windows.Forms.RadioButton();
        themeGroup = new System.Windows.Forms.GroupBox();
        encodingCombo = new System.Windows.Forms.ComboBox();
        formatLabel = new System.Windows.Forms.Label();
        formatHelpButton = new System.Windows.Forms.Button();
        encodingLabel = new System.Windows.Forms.Label();
        ShowStatusBarCheck = new System.Windows.Forms.CheckBox();
        FooterText = new System.Windows.Forms.TextBox();
        startWithWindowsCheck = new System.Windows.Forms.CheckBox();
        confirmDeleteCheck = new System.Windows.Forms.CheckBox();
        limitGroup = new System.Windows.Forms.GroupBox();
        ExtraPathBox = new System.Windows.Forms.TextBox();
        browseOutputButton = new System.Windows.Forms.Button();
        levelCombo = new System.Windows.Forms.ComboBox();
        warningLabel = new System.Windows.Forms.Label();
        levelLabel = new System.Windows.Forms.Label();
        scheduleGroup = new System.Windows.Forms.GroupBox();
        hoursLabel = new System.Windows.Forms.Label();
        minutesLabel = new System.Windows.Forms.Label();
        OpacityBox = new System.Windows.Forms.NumericUpDown();
        PriorityComboBox = new System.Windows.Forms.ComboBox();
        ratioLabel = new System.Windows.Forms.Label();
        unitLabel = new System.Windows.Forms.Label();
        ProxyCheck = new System.Windows.Forms.CheckBox();
        browseExtraButton = new System.Windows.Forms.Button();
        advancedTab = new System.Windows.Forms.TabPage();
        testButton = new System.Windows.Forms.Button();
        classView = new CLASS_CONTROL.ClassControl();
        fontChooser = new System.Windows.Forms.FontDialog();
        colorChooser = new System.Windows.Forms.ColorDialog();
        folderChooser = new System.Windows.Forms.FolderBrowserDialog();
        hintTips = new System.Windows.Forms.ToolTip(components);
        openFileChooser = new System.Windows.Forms.OpenFileDialog();
        ListContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        renameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        listSeparator = new System.Windows.Forms.ToolStripSeparator();
        deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        tabContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        tabCloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        tabRenameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        tabMoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        saveFileChooser = new System.Windows.Forms.SaveFileDialog();
        TreeContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        treeExpandItem = new System.Windows.Forms.ToolStripMenuItem();
        treeCollapseItem = new System.Windows.Forms.ToolStripMenuItem();
        treeSeparator = new System.Windows.Forms.ToolStripSeparator();
        treeRefreshItem = new System.Windows.Forms.ToolStripMenuItem();
        mainTabs.SuspendLayout();
        generalTab.SuspendLayout();
        startupGroup.SuspendLayout();
        displayGroup.SuspendLayout();
        optionsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)LimitUpDown).BeginInit();
        listTab.SuspendLayout();
        sourcesTab.SuspendLayout();
        AdvancedGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)MaxDepthBox).BeginInit();
        ResultContextMenu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)PatternLimitBox).BeginInit();
        exportGroup.SuspendLayout();
        PathGroup.SuspendLayout();
        themeGroup.SuspendLayout();
        limitGroup.SuspendLayout();
        scheduleGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)OpacityBox).BeginInit();
        advancedTab.SuspendLayout();
        ListContextMenu.SuspendLayout();
        tabContextMenu.SuspendLayout();
        TreeContextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // browseButton
        // 
        browseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        browseButton.Location = new System.Drawing.Point(394, 335);
        browseButton.Name = StringTable.aij(272681313);
        browseButton.Size = new System.Drawing.Size(72, 24);
        browseButton.TabIndex = 8;
        browseButton.Text = StringTable.aij(272682624);
        hintTips.SetToolTip(browseButton, StringTable.aij(272681609));
        browseButton.Click += new System.EventHandler(ApplySelectedPreset);
        // 
        // statusLabel
        // 
        statusLabel.BackColor = System.Drawing.SystemColors.ControlText;
        statusLabel.ForeColor = System.Drawing.SystemColors.Control;
        statusLabel.Location = new System.Drawing.Point(290, 0);
        statusLabel.Name = StringTable.aij(272681538);
        statusLabel.Size = new System.Drawing.Size(323, 20);
        statusLabel.TabIndex = 9;
        statusLabel.Text = StringTable.aij(272745634);
        statusLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // dismissButton
        // 
        dismissButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        dismissButton.Location = new System.Drawing.Point(466, 335);
        dismissButton.Name = StringTable.aij(272681638);
        dismissButton.Size = new System.Drawing.Size(72, 24);
        dismissButton.TabIndex = 7;
        dismissButton.Text = StringTable.aij(272681685);
        hintTips.SetToolTip(dismissButton, StringTable.aij(272745687));
        dismissButton.Click += new System.EventHandler(CancelButtonClick);
        // 
        // confirmButton
        // 
        confirmButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        confirmButton.Location = new System.Drawing.Point(538, 335);
        confirmButton.Name = StringTable.aij(272681701);
        confirmButton.Size = new System.Drawing.Size(72, 24);
        confirmButton.TabIndex = 6;
        confirmButton.Text = StringTable.aij(272681492);
        hintTips.SetToolTip(confirmButton, StringTable.aij(272745702));
        confirmButton.Click += new System.EventHandler(OkButtonClick);
        // 
        // statusBar
        // 
        statusBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        statusBar.Dock = DockStyle.None;
        statusBar.Location = new System.Drawing.Point(0, 334);
        statusBar.Name = StringTable.aij(272745477);
        statusBar.Size = new System.Drawing.Size(610, 24);
        statusBar.SizingGrip = false;
        statusBar.TabIndex = 4;
        // 
        // mainTabs
        // 
        mainTabs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        mainTabs.Appearance = TabAppearance.FlatButtons;
        mainTabs.Controls.Add(generalTab);
        mainTabs.Controls.Add(listTab);
        mainTabs.Controls.Add(sourcesTab);
        mainTabs.Controls.Add(advancedTab);
        mainTabs.Location = new System.Drawing.Point(0, 0);
        mainTabs.Name = StringTable.aij(272745529);
        mainTabs.SelectedIndex = 0;
        mainTabs.Size = new System.Drawing.Size(613, 335);
        mainTabs.TabIndex = 5;
        // 
        // generalTab
        // 
        generalTab.Controls.Add(startupGroup);
        generalTab.Controls.Add(displayGroup);
        generalTab.Controls.Add(optionsGroup);
        generalTab.Location = new System.Drawing.Point(4, 25);
        generalTab.Name = StringTable.aij(272745554);
        generalTab.Size = new System.Drawing.Size(605, 306);
        generalTab.TabIndex = 0;
        generalTab.Text = StringTable.aij(272745542);
        generalTab.ToolTipText = StringTable.aij(272745591);
        generalTab.UseVisualStyleBackColor = true;
        // 
        // startupGroup
        // 
        startupGroup.Controls.Add(ThemeSwatch14);
        startupGroup.Controls.Add(ThemeSwatch2);
        startupGroup.Controls.Add(ThemeSwatch3);
        startupGroup.Controls.Add(ThemeSwatch4);
        startupGroup.Controls.Add(ThemeSwatch5);
        startupGroup.Controls.Add(AutoStartCheck);
        startupGroup.Controls.Add(ThemeSwatch6);
        startupGroup.Controls.Add(ThemeSwatch7);
        startupGroup.Controls.Add(ThemeSwatch8);
        startupGroup.Controls.Add(ExpandNodesCheck);
        startupGroup.Controls.Add(ThemeSwatch9);
        startupGroup.Location = new System.Drawing.Point(300, 153);
        startupGroup.Name = StringTable.aij(272661364);
        startupGroup.Size = new System.Drawing.Size(296, 153);
        startupGroup.TabIndex = 3;
        startupGroup.TabStop = false;
        startupGroup.Text = StringTable.aij(272745866);
        // 
        // ThemeSwatch14
        // 
        ThemeSwatch14.BackColor = System.Drawing.Color.LightYellow;
        ThemeSwatch14.ForeColor = System.Drawing.Color.Blue;
        ThemeSwatch14.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch14.Location = new System.Drawing.Point(8, 60);
        ThemeSwatch14.Name = StringTable.aij(272745937);
        ThemeSwatch14.Size = new System.Drawing.Size(140, 23);
        ThemeSwatch14.TabIndex = 4;
        ThemeSwatch14.Text = StringTable.aij(272666983);
        hintTips.SetToolTip(ThemeSwatch14, StringTable.aij(272745974));
        ThemeSwatch14.UseVisualStyleBackColor = false;
        ThemeSwatch14.Click += new System.EventHandler(PickButtonForeColor);
        // 
        // ThemeSwatch2
        // 
        ThemeSwatch2.BackColor = System.Drawing.Color.Lavender;
        ThemeSwatch2.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch2.Location = new System.Drawing.Point(148, 39);
        ThemeSwatch2.Name = StringTable.aij(272745729);
        ThemeSwatch2.Size = new System.Drawing.Size(140, 23);
        ThemeSwatch2.TabIndex = 3;
        ThemeSwatch2.Text = StringTable.aij(272666998);
        hintTips.SetToolTip(ThemeSwatch2, StringTable.aij(272745761));
        ThemeSwatch2.UseVisualStyleBackColor = false;
        ThemeSwatch2.Click += new System.EventHandler(PickButtonForeColor);
        // 
        // ThemeSwatch3
        // 
        ThemeSwatch3.BackColor = System.Drawing.Color.LightYellow;
        ThemeSwatch3.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch3.Location = new System.Drawing.Point(8, 39);
        ThemeSwatch3.Name = StringTable.aij(272745842);
        ThemeSwatch3.Size = new System.Drawing.Size(140, 23);
        ThemeSwatch3.TabIndex = 2;
        ThemeSwatch3.Text = StringTable.aij(272746131);
        hintTips.SetToolTip(ThemeSwatch3, StringTable.aij(272746112));
        ThemeSwatch3.UseVisualStyleBackColor = false;
        ThemeSwatch3.Click += new System.EventHandler(PickButtonForeColor);
        // 
        // ThemeSwatch4
        // 
        ThemeSwatch4.BackColor = System.Drawing.Color.White;
        ThemeSwatch4.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch4.Location = new System.Drawing.Point(8, 18);
        ThemeSwatch4.Name = StringTable.aij(272746157);
        ThemeSwatch4.Size = new System.Drawing.Size(140, 23);
        ThemeSwatch4.TabIndex = 0;
        ThemeSwatch4.Text = StringTable.aij(272746227);
        hintTips.SetToolTip(ThemeSwatch4, StringTable.aij(272746214));
        ThemeSwatch4.UseVisualStyleBackColor = false;
        ThemeSwatch4.Click += new System.EventHandler(PickButtonForeColor);
        // 
        // ThemeSwatch5
        // 
        ThemeSwatch5.BackColor = System.Drawing.Color.Honeydew;
        ThemeSwatch5.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch5.Location = new System.Drawing.Point(8, 102);
        ThemeSwatch5.Name = StringTable.aij(272746033);
        ThemeSwatch5.Size = new System.Drawing.Size(140, 23);
        ThemeSwatch5.TabIndex = 8;
        ThemeSwatch5.Text = StringTable.aij(272750627);
        hintTips.SetToolTip(ThemeSwatch5, StringTable.aij(272746065));
        ThemeSwatch5.UseVisualStyleBackColor = false;
        ThemeSwatch5.Click += new System.EventHandler(PickButtonForeColor);
        // 
        // AutoStartCheck
        // 
        AutoStartCheck.CheckAlign = ContentAlignment.MiddleRight;
        AutoStartCheck.Checked = true;
        AutoStartCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        AutoStartCheck.Location = new System.Drawing.Point(17, 135);
        AutoStartCheck.Name = StringTable.aij(272746082);
        AutoStartCheck.Size = new System.Drawing.Size(268, 18);
        AutoStartCheck.TabIndex = 8;
        AutoStartCheck.Text = StringTable.aij(272746392);
        AutoStartCheck.Visible = false;
        AutoStartCheck.CheckedChanged += new System.EventHandler(ShowUnsavedWarning);
        // 
        // ThemeSwatch6
        // 
        ThemeSwatch6.BackColor = System.Drawing.Color.White;
        ThemeSwatch6.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch6.Location = new System.Drawing.Point(148, 18);
        ThemeSwatch6.Name = StringTable.aij(272746413);
        ThemeSwatch6.Size = new System.Drawing.Size(140, 23);
        ThemeSwatch6.TabIndex = 1;
        ThemeSwatch6.Text = StringTable.aij(272639210);
        hintTips.SetToolTip(ThemeSwatch6, StringTable.aij(272746482));
        ThemeSwatch6.UseVisualStyleBackColor = false;
        ThemeSwatch6.Click += new System.EventHandler(PickButtonForeColor);
        // 
        // ThemeSwatch7
        // 
        ThemeSwatch7.BackColor = System.Drawing.Color.White;
        ThemeSwatch7.ForeColor = System.Drawing.Color.Red;
        ThemeSwatch7.Location = new System.Drawing.Point(148, 81);
        ThemeSwatch7.Name = StringTable.aij(272746269);
        ThemeSwatch7.Size = new System.Drawing.Size(140, 23);
        ThemeSwatch7.TabIndex = 7;
        ThemeSwatch7.Text = StringTable.aij(272746297);
        hintTips.SetToolTip(ThemeSwatch7, StringTable.aij(272746284));
        ThemeSwatch7.UseVisualStyleBackColor = false;
        ThemeSwatch7.Click += new System.EventHandler(PickFirstSampleColor);
        // 
        // ThemeSwatch8
        // 
        ThemeSwatch8.BackColor = System.Drawing.Color.White;
        ThemeSwatch8.ForeColor = System.Drawing.Color.Gray;
        ThemeSwatch8.Location = new System.Drawing.Point(8, 81);
        ThemeSwatch8.Name = StringTable.aij(272746367);
        ThemeSwatch8.Size = new System.Drawing.Size(140, 23);
        ThemeSwatch8.TabIndex = 6;
        ThemeSwatch8.Text = StringTable.aij(272758939);
        hintTips.SetToolTip(ThemeSwatch8, StringTable.aij(272758962));
        ThemeSwatch8.UseVisualStyleBackColor = false;
        ThemeSwatch8.Click += new System.EventHandler(PickSecondSampleColor);
        // 
        // ExpandNodesCheck
        // 
        ExpandNodesCheck.CheckAlign = ContentAlignment.MiddleRight;
        ExpandNodesCheck.Checked = true;
        ExpandNodesCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        ExpandNodesCheck.Enabled = false;
        ExpandNodesCheck.Location = new System.Drawing.Point(17, 125);
        ExpandNodesCheck.Name = StringTable.aij(272759027);
        ExpandNodesCheck.Size = new System.Drawing.Size(268, 16);
        ExpandNodesCheck.TabIndex = 10;
        ExpandNodesCheck.Text = StringTable.aij(272759017);
        ExpandNodesCheck.Visible = false;
        ExpandNodesCheck.CheckedChanged += new System.EventHandler(OnPlaceholderClick);
        // 
        // ThemeSwatch9
        // 
        ThemeSwatch9.BackColor = System.Drawing.Color.LightYellow;
        ThemeSwatch9.ForeColor = System.Drawing.Color.Green;
        ThemeSwatch9.Location = new System.Drawing.Point(148, 60);
        ThemeSwatch9.Name = StringTable.aij(272758818);
        ThemeSwatch9.Size = new System.Drawing.Size(140, 23);
        ThemeSwatch9.TabIndex = 5;
        ThemeSwatch9.Text = StringTable.aij(272758877);
        hintTips.SetToolTip(ThemeSwatch9, StringTable.aij(272758898));
        ThemeSwatch9.UseVisualStyleBackColor = false;
        ThemeSwatch9.Click += new System.EventHandler(PickThirdSampleColor);
        // 
        // displayGroup
        // 
        displayGroup.Controls.Add(themeSystemRadio);
        displayGroup.Controls.Add(ThemeSwatch17);
        displayGroup.Controls.Add(themeLightRadio);
        displayGroup.Controls.Add(themeDarkRadio);
        displayGroup.Controls.Add(ThemeSwatch15);
        displayGroup.Controls.Add(ExpandTreeCheck);
        displayGroup.Controls.Add(ThemeSwatch16);
        displayGroup.Controls.Add(CompactCheck);
        displayGroup.Controls.Add(radioSingle);
        displayGroup.Controls.Add(radioMulti);
        displayGroup.Controls.Add(radioAuto);
        displayGroup.Controls.Add(radioManual);
        displayGroup.Controls.Add(radioNone);
        displayGroup.Controls.Add(ThemeSwatch13);
        displayGroup.Controls.Add(ThemeSwatch10);
        displayGroup.Controls.Add(ThemeSwatch11);
        displayGroup.Controls.Add(ThemeSwatch12);
        displayGroup.Controls.Add(ThemeSwatch1);
        displayGroup.Location = new System.Drawing.Point(300, 8);
        displayGroup.Name = StringTable.aij(272759169);
        displayGroup.Size = new System.Drawing.Size(296, 139);
        displayGroup.TabIndex = 2;
        displayGroup.TabStop = false;
        displayGroup.Text = StringTable.aij(272759217);
        // 
        // themeSystemRadio
        // 
        themeSystemRadio.AutoSize = true;
        themeSystemRadio.Location = new System.Drawing.Point(158, 87);
        themeSystemRadio.Name = StringTable.aij(272682846);
        themeSystemRadio.Size = new System.Drawing.Size(14, 13);
        themeSystemRadio.TabIndex = 15;
        themeSystemRadio.Tag = StringTable.aij(272631776);
        hintTips.SetToolTip(themeSystemRadio, StringTable.aij(272759262));
        themeSystemRadio.UseVisualStyleBackColor = true;
        themeSystemRadio.Visible = false;
        themeSystemRadio.CheckedChanged += new System.EventHandler(RadioChanged);
        // 
        // ThemeSwatch17
        // 
        ThemeSwatch17.BackColor = System.Drawing.Color.Pink;
        ThemeSwatch17.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch17.Location = new System.Drawing.Point(178, 83);
        ThemeSwatch17.Name = StringTable.aij(272759129);
        ThemeSwatch17.Size = new System.Drawing.Size(110, 23);
        ThemeSwatch17.TabIndex = 7;
        ThemeSwatch17.Text = StringTable.aij(272759166);
        hintTips.SetToolTip(ThemeSwatch17, StringTable.aij(272759151));
        ThemeSwatch17.UseVisualStyleBackColor = false;
        ThemeSwatch17.Visible = false;
        ThemeSwatch17.Click += new System.EventHandler(PickButtonBackColor);
        // 
        // themeLightRadio
        // 
        themeLightRadio.AutoSize = true;
        themeLightRadio.Location = new System.Drawing.Point(158, 67);
        themeLightRadio.Name = StringTable.aij(272683006);
        themeLightRadio.Size = new System.Drawing.Size(14, 13);
        themeLightRadio.TabIndex = 13;
        themeLightRadio.Tag = StringTable.aij(272631721);
        hintTips.SetToolTip(themeLightRadio, StringTable.aij(272759262));
        themeLightRadio.UseVisualStyleBackColor = true;
        themeLightRadio.CheckedChanged += new System.EventHandler(RadioChanged);
        // 
        // themeDarkRadio
        // 
        themeDarkRadio.AutoSize = true;
        themeDarkRadio.Location = new System.Drawing.Point(17, 87);
        themeDarkRadio.Name = StringTable.aij(272659606);
        themeDarkRadio.Size = new System.Drawing.Size(14, 13);
        themeDarkRadio.TabIndex = 14;
        themeDarkRadio.Tag = StringTable.aij(272631360);
        hintTips.SetToolTip(themeDarkRadio, StringTable.aij(272759262));
        themeDarkRadio.UseVisualStyleBackColor = true;
        themeDarkRadio.CheckedChanged += new System.EventHandler(RadioChanged);
        // 
        // ThemeSwatch15
        // 
        ThemeSwatch15.BackColor = System.Drawing.Color.LightYellow;
        ThemeSwatch15.ForeColor = System.Drawing.Color.Green;
        ThemeSwatch15.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch15.Location = new System.Drawing.Point(178, 62);
        ThemeSwatch15.Name = StringTable.aij(272759472);
        ThemeSwatch15.Size = new System.Drawing.Size(110, 23);
        ThemeSwatch15.TabIndex = 5;
        ThemeSwatch15.Text = StringTable.aij(272758877);
        hintTips.SetToolTip(ThemeSwatch15, StringTable.aij(272759511));
        ThemeSwatch15.UseVisualStyleBackColor = false;
        ThemeSwatch15.Click += new System.EventHandler(PickButtonBackColor);
        // 
        // ExpandTreeCheck
        // 
        ExpandTreeCheck.CheckAlign = ContentAlignment.MiddleRight;
        ExpandTreeCheck.Location = new System.Drawing.Point(22, 112);
        ExpandTreeCheck.Name = StringTable.aij(272759312);
        ExpandTreeCheck.Size = new System.Drawing.Size(268, 16);
        ExpandTreeCheck.TabIndex = 9;
        ExpandTreeCheck.Text = StringTable.aij(272759304);
        ExpandTreeCheck.Visible = false;
        // 
        // ThemeSwatch16
        // 
        ThemeSwatch16.BackColor = System.Drawing.Color.LightYellow;
        ThemeSwatch16.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch16.Location = new System.Drawing.Point(38, 62);
        ThemeSwatch16.Name = StringTable.aij(272759377);
        ThemeSwatch16.Size = new System.Drawing.Size(110, 23);
        ThemeSwatch16.TabIndex = 4;
        ThemeSwatch16.Text = StringTable.aij(272666983);
        hintTips.SetToolTip(ThemeSwatch16, StringTable.aij(272759414));
        ThemeSwatch16.UseVisualStyleBackColor = false;
        ThemeSwatch16.Click += new System.EventHandler(PickButtonBackColor);
        // 
        // CompactCheck
        // 
        CompactCheck.CheckAlign = ContentAlignment.MiddleRight;
        CompactCheck.Location = new System.Drawing.Point(22, 123);
        CompactCheck.Name = StringTable.aij(272632669);
        CompactCheck.Size = new System.Drawing.Size(268, 16);
        CompactCheck.TabIndex = 7;
        CompactCheck.Text = StringTable.aij(272759695);
        hintTips.SetToolTip(CompactCheck, StringTable.aij(272759752));
        CompactCheck.Visible = false;
        // 
        // radioSingle
        // 
        radioSingle.AutoSize = true;
        radioSingle.Location = new System.Drawing.Point(158, 47);
        radioSingle.Name = StringTable.aij(272659475);
        radioSingle.Size = new System.Drawing.Size(14, 13);
        radioSingle.TabIndex = 11;
        radioSingle.Tag = StringTable.aij(272649206);
        hintTips.SetToolTip(radioSingle, StringTable.aij(272759262));
        radioSingle.UseVisualStyleBackColor = true;
        radioSingle.CheckedChanged += new System.EventHandler(RadioChanged);
        // 
        // radioMulti
        // 
        radioMulti.AutoSize = true;
        radioMulti.Location = new System.Drawing.Point(158, 27);
        radioMulti.Name = StringTable.aij(272682878);
        radioMulti.Size = new System.Drawing.Size(14, 13);
        radioMulti.TabIndex = 9;
        radioMulti.Tag = StringTable.aij(272683755);
        hintTips.SetToolTip(radioMulti, StringTable.aij(272759262));
        radioMulti.UseVisualStyleBackColor = true;
        radioMulti.CheckedChanged += new System.EventHandler(RadioChanged);
        // 
        // radioAuto
        // 
        radioAuto.AutoSize = true;
        radioAuto.Location = new System.Drawing.Point(17, 67);
        radioAuto.Name = StringTable.aij(272682814);
        radioAuto.Size = new System.Drawing.Size(14, 13);
        radioAuto.TabIndex = 12;
        radioAuto.Tag = StringTable.aij(272649011);
        hintTips.SetToolTip(radioAuto, StringTable.aij(272759262));
        radioAuto.UseVisualStyleBackColor = true;
        radioAuto.CheckedChanged += new System.EventHandler(RadioChanged);
        // 
        // radioManual
        // 
        radioManual.AutoSize = true;
        radioManual.Location = new System.Drawing.Point(17, 47);
        radioManual.Name = StringTable.aij(272682782);
        radioManual.Size = new System.Drawing.Size(14, 13);
        radioManual.TabIndex = 10;
        radioManual.Tag = StringTable.aij(272649141);
        hintTips.SetToolTip(radioManual, StringTable.aij(272759262));
        radioManual.UseVisualStyleBackColor = true;
        radioManual.CheckedChanged += new System.EventHandler(RadioChanged);
        // 
        // radioNone
        // 
        radioNone.AutoSize = true;
        radioNone.Checked = true;
        radioNone.Location = new System.Drawing.Point(17, 27);
        radioNone.Name = StringTable.aij(272759559);
        radioNone.Size = new System.Drawing.Size(14, 13);
        radioNone.TabIndex = 8;
        radioNone.TabStop = true;
        radioNone.Tag = StringTable.aij(272683747);
        hintTips.SetToolTip(radioNone, StringTable.aij(272759262));
        radioNone.UseVisualStyleBackColor = true;
        radioNone.CheckedChanged += new System.EventHandler(RadioChanged);
        // 
        // ThemeSwatch13
        // 
        ThemeSwatch13.BackColor = System.Drawing.Color.Honeydew;
        ThemeSwatch13.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch13.Location = new System.Drawing.Point(38, 83);
        ThemeSwatch13.Name = StringTable.aij(272759586);
        ThemeSwatch13.Size = new System.Drawing.Size(110, 23);
        ThemeSwatch13.TabIndex = 6;
        ThemeSwatch13.Text = StringTable.aij(272750627);
        hintTips.SetToolTip(ThemeSwatch13, StringTable.aij(272759618));
        ThemeSwatch13.UseVisualStyleBackColor = false;
        ThemeSwatch13.Click += new System.EventHandler(PickButtonBackColor);
        // 
        // ThemeSwatch10
        // 
        ThemeSwatch10.BackColor = System.Drawing.Color.LightYellow;
        ThemeSwatch10.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch10.Location = new System.Drawing.Point(38, 42);
        ThemeSwatch10.Name = StringTable.aij(272759957);
        ThemeSwatch10.Size = new System.Drawing.Size(110, 23);
        ThemeSwatch10.TabIndex = 2;
        ThemeSwatch10.Text = StringTable.aij(272746131);
        hintTips.SetToolTip(ThemeSwatch10, StringTable.aij(272759994));
        ThemeSwatch10.UseVisualStyleBackColor = false;
        ThemeSwatch10.Click += new System.EventHandler(PickButtonBackColor);
        // 
        // ThemeSwatch11
        // 
        ThemeSwatch11.BackColor = System.Drawing.Color.Lavender;
        ThemeSwatch11.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch11.Location = new System.Drawing.Point(178, 42);
        ThemeSwatch11.Name = StringTable.aij(272760013);
        ThemeSwatch11.Size = new System.Drawing.Size(110, 23);
        ThemeSwatch11.TabIndex = 3;
        ThemeSwatch11.Text = StringTable.aij(272666998);
        hintTips.SetToolTip(ThemeSwatch11, StringTable.aij(272760045));
        ThemeSwatch11.UseVisualStyleBackColor = false;
        ThemeSwatch11.Click += new System.EventHandler(PickButtonBackColor);
        // 
        // ThemeSwatch12
        // 
        ThemeSwatch12.BackColor = System.Drawing.Color.White;
        ThemeSwatch12.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch12.Location = new System.Drawing.Point(178, 22);
        ThemeSwatch12.Name = StringTable.aij(272759844);
        ThemeSwatch12.Size = new System.Drawing.Size(110, 23);
        ThemeSwatch12.TabIndex = 1;
        ThemeSwatch12.Text = StringTable.aij(272639210);
        hintTips.SetToolTip(ThemeSwatch12, StringTable.aij(272759877));
        ThemeSwatch12.UseVisualStyleBackColor = false;
        ThemeSwatch12.Click += new System.EventHandler(PickButtonBackColor);
        // 
        // ThemeSwatch1
        // 
        ThemeSwatch1.BackColor = System.Drawing.Color.White;
        ThemeSwatch1.ImageAlign = ContentAlignment.MiddleLeft;
        ThemeSwatch1.Location = new System.Drawing.Point(38, 22);
        ThemeSwatch1.Name = StringTable.aij(272760194);
        ThemeSwatch1.Size = new System.Drawing.Size(110, 23);
        ThemeSwatch1.TabIndex = 0;
        ThemeSwatch1.Text = StringTable.aij(272746227);
        hintTips.SetToolTip(ThemeSwatch1, StringTable.aij(272760224));
        ThemeSwatch1.UseVisualStyleBackColor = false;
        ThemeSwatch1.Click += new System.EventHandler(PickButtonBackColor);
        // 
        // optionsGroup
        // 
        optionsGroup.Controls.Add(FilterInfoLabel);
        optionsGroup.Controls.Add(ApplyFilterButton);
        optionsGroup.Controls.Add(ScanButton);
        optionsGroup.Controls.Add(ImportButton);
        optionsGroup.Controls.Add(ProgressLabel);
        optionsGroup.Controls.Add(CancelScanButton);
        optionsGroup.Controls.Add(IncludeCombo);
        optionsGroup.Controls.Add(ExportButton);
        optionsGroup.Controls.Add(RunButton);
        optionsGroup.Controls.Add(SaveButton);
        optionsGroup.Controls.Add(AddPathButton);
        optionsGroup.Controls.Add(RemovePathButton);
        optionsGroup.Controls.Add(StatusInfoLabel);
        optionsGroup.Controls.Add(limitLabel);
        optionsGroup.Controls.Add(LimitUpDown);
        optionsGroup.Controls.Add(BrowseExportButton);
        optionsGroup.Controls.Add(ExcludeCombo);
        optionsGroup.Controls.Add(ExportPdfCheck);
        optionsGroup.Controls.Add(ExportZipCheck);
        optionsGroup.Controls.Add(ConfirmDeleteCheck);
        optionsGroup.Controls.Add(FlattenTreeCheck);
        optionsGroup.Controls.Add(LogChangesCheck);
        optionsGroup.Controls.Add(UseCacheCheck);
        optionsGroup.Controls.Add(BackupCheck);
        optionsGroup.Location = new System.Drawing.Point(8, 8);
        optionsGroup.Name = StringTable.aij(272659302);
        optionsGroup.Size = new System.Drawing.Size(286, 298);
        optionsGroup.TabIndex = 0;
        optionsGroup.TabStop = false;
        optionsGroup.Text = StringTable.aij(272760313);
        // 
        // FilterInfoLabel
        // 
        FilterInfoLabel.AutoSize = true;
        FilterInfoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        FilterInfoLabel.Location = new System.Drawing.Point(8, 159);
        FilterInfoLabel.Name = StringTable.aij(272760300);
        FilterInfoLabel.Size = new System.Drawing.Size(193, 12);
        FilterInfoLabel.TabIndex = 7;
        FilterInfoLabel.Text = StringTable.aij(272760094);
        hintTips.SetToolTip(FilterInfoLabel, StringTable.aij(272760109));
        FilterInfoLabel.Visible = false;
        // 
        // ApplyFilterButton
        // 
        ApplyFilterButton.BackColor = System.Drawing.SystemColors.Control;
        ApplyFilterButton.Location = new System.Drawing.Point(213, 154);
        ApplyFilterButton.Name = StringTable.aij(272760524);
        ApplyFilterButton.Size = new System.Drawing.Size(64, 23);
        ApplyFilterButton.TabIndex = 8;
        hintTips.SetToolTip(ApplyFilterButton, StringTable.aij(272746065));
        ApplyFilterButton.UseVisualStyleBackColor = false;
        ApplyFilterButton.Visible = false;
        ApplyFilterButton.Click += new System.EventHandler(PickDefaultColor);
        // 
        // ScanButton
        // 
        ScanButton.Enabled = false;
        ScanButton.Location = new System.Drawing.Point(213, 200);
        ScanButton.Name = StringTable.aij(272760338);
        ScanButton.Size = new System.Drawing.Size(22, 22);
        ScanButton.TabIndex = 13;
        ScanButton.Text = StringTable.aij(272760335);
        hintTips.SetToolTip(ScanButton, StringTable.aij(272760372));
        ScanButton.UseVisualStyleBackColor = true;
        ScanButton.Click += new System.EventHandler(AddNameComboEntry);
        // 
        // ImportButton
        // 
        ImportButton.Enabled = false;
        ImportButton.Location = new System.Drawing.Point(234, 200);
        ImportButton.Name = StringTable.aij(272760391);
        ImportButton.Size = new System.Drawing.Size(22, 22);
        ImportButton.TabIndex = 14;
        ImportButton.Text = StringTable.aij(272760416);
        hintTips.SetToolTip(ImportButton, StringTable.aij(272760425));
        ImportButton.UseVisualStyleBackColor = true;
        ImportButton.Click += new System.EventHandler(RemoveNameComboEntry);
        // 
        // ProgressLabel
        // 
        ProgressLabel.AutoSize = true;
        ProgressLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        ProgressLabel.Location = new System.Drawing.Point(8, 205);
        ProgressLabel.Name = StringTable.aij(272637440);
        ProgressLabel.Size = new System.Drawing.Size(87, 12);
        ProgressLabel.TabIndex = 11;
        ProgressLabel.Text = StringTable.aij(272760766);
        hintTips.SetToolTip(ProgressLabel, StringTable.aij(272760791));
        // 
        // CancelScanButton
        // 
        CancelScanButton.Location = new System.Drawing.Point(255, 200);
        CancelScanButton.Name = StringTable.aij(272756942);
        CancelScanButton.Size = new System.Drawing.Size(22, 22);
        CancelScanButton.TabIndex = 15;
        CancelScanButton.Text = StringTable.aij(272756969);
        hintTips.SetToolTip(CancelScanButton, StringTable.aij(272756753));
        CancelScanButton.UseVisualStyleBackColor = true;
        CancelScanButton.Click += new System.EventHandler(ClearNameComboOnConfirm);
        // 
        // IncludeCombo
        // 
        IncludeCombo.AllowDrop = true;
        IncludeCombo.DropDownWidth = 177;
        IncludeCombo.FormattingEnabled = true;
        IncludeCombo.IntegralHeight = false;
        IncludeCombo.Location = new System.Drawing.Point(99, 201);
        IncludeCombo.Name = StringTable.aij(272756770);
        IncludeCombo.Size = new System.Drawing.Size(114, 20);
        IncludeCombo.TabIndex = 12;
        hintTips.SetToolTip(IncludeCombo, StringTable.aij(272756830));
        IncludeCombo.TextChanged += new System.EventHandler(UpdateNameComboButtons);
        IncludeCombo.DragDrop += new System.Windows.Forms.DragEventHandler(DropFileOnNameCombo);
        IncludeCombo.DragEnter += new System.Windows.Forms.DragEventHandler(AllowDropOnNameCombo);
        // 
        // ExportButton
        // 
        ExportButton.Location = new System.Drawing.Point(143, 270);
        ExportButton.Name = StringTable.aij(272757391);
        ExportButton.Size = new System.Drawing.Size(134, 24);
        ExportButton.TabIndex = 23;
        ExportButton.Text = StringTable.aij(272757412);
        hintTips.SetToolTip(ExportButton, StringTable.aij(272757447));
        ExportButton.Click += new System.EventHandler(ResetColorsToDefault);
        // 
        // RunButton
        // 
        RunButton.Location = new System.Drawing.Point(9, 270);
        RunButton.Name = StringTable.aij(272757268);
        RunButton.Size = new System.Drawing.Size(134, 24);
        RunButton.TabIndex = 22;
        RunButton.Text = StringTable.aij(272757261);
        hintTips.SetToolTip(RunButton, StringTable.aij(272757292));
        RunButton.Click += new System.EventHandler(ResetCounterClick);
        // 
        // SaveButton
        // 
        SaveButton.Enabled = false;
        SaveButton.Location = new System.Drawing.Point(9, 247);
        SaveButton.Name = StringTable.aij(272757367);
        SaveButton.Size = new System.Drawing.Size(268, 23);
        SaveButton.TabIndex = 21;
        SaveButton.Text = StringTable.aij(272757359);
        hintTips.SetToolTip(SaveButton, StringTable.aij(272757646));
        SaveButton.UseVisualStyleBackColor = true;
        SaveButton.Click += new System.EventHandler(EnableAllOptions);
        // 
        // AddPathButton
        // 
        AddPathButton.Enabled = false;
        AddPathButton.Location = new System.Drawing.Point(213, 223);
        AddPathButton.Name = StringTable.aij(272757713);
        AddPathButton.Size = new System.Drawing.Size(22, 22);
        AddPathButton.TabIndex = 18;
        AddPathButton.Text = StringTable.aij(272760335);
        hintTips.SetToolTip(AddPathButton, StringTable.aij(272757744));
        AddPathButton.UseVisualStyleBackColor = true;
        AddPathButton.Click += new System.EventHandler(AddListComboEntry);
        // 
        // RemovePathButton
        // 
        RemovePathButton.Enabled = false;
        RemovePathButton.Location = new System.Drawing.Point(234, 223);
        RemovePathButton.Name = StringTable.aij(272757507);
        RemovePathButton.Size = new System.Drawing.Size(22, 22);
        RemovePathButton.TabIndex = 19;
        RemovePathButton.Text = StringTable.aij(272760416);
        hintTips.SetToolTip(RemovePathButton, StringTable.aij(272757538));
        RemovePathButton.UseVisualStyleBackColor = true;
        RemovePathButton.Click += new System.EventHandler(RemoveListComboEntry);
        // 
        // StatusInfoLabel
        // 
        StatusInfoLabel.AutoSize = true;
        StatusInfoLabel.ForeColor = System.Drawing.SystemColors.ControlText;
        StatusInfoLabel.Location = new System.Drawing.Point(7, 228);
        StatusInfoLabel.Name = StringTable.aij(272757619);
        StatusInfoLabel.Size = new System.Drawing.Size(88, 12);
        StatusInfoLabel.TabIndex = 16;
        StatusInfoLabel.Text = StringTable.aij(272757629);
        hintTips.SetToolTip(StatusInfoLabel, StringTable.aij(272757914));
        // 
        // limitLabel
        // 
        limitLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        limitLabel.Location = new System.Drawing.Point(8, 180);
        limitLabel.Name = StringTable.aij(272685048);
        limitLabel.Size = new System.Drawing.Size(213, 16);
        limitLabel.TabIndex = 9;
        limitLabel.Text = StringTable.aij(272758195);
        hintTips.SetToolTip(limitLabel, StringTable.aij(272758214));
        // 
        // LimitUpDown
        // 
        LimitUpDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        LimitUpDown.ForeColor = System.Drawing.SystemColors.WindowText;
        LimitUpDown.Location = new System.Drawing.Point(236, 177);
        LimitUpDown.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
        LimitUpDown.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
        LimitUpDown.Name = StringTable.aij(272758077);
        LimitUpDown.Size = new System.Drawing.Size(40, 19);
        LimitUpDown.TabIndex = 10;
        LimitUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        hintTips.SetToolTip(LimitUpDown, StringTable.aij(272758214));
        LimitUpDown.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
        // 
        // BrowseExportButton
        // 
        BrowseExportButton.Location = new System.Drawing.Point(255, 223);
        BrowseExportButton.Name = StringTable.aij(272758083);
        BrowseExportButton.Size = new System.Drawing.Size(22, 22);
        BrowseExportButton.TabIndex = 20;
        BrowseExportButton.Text = StringTable.aij(272756969);
        hintTips.SetToolTip(BrowseExportButton, StringTable.aij(272758112));
        BrowseExportButton.UseVisualStyleBackColor = true;
        BrowseExportButton.Click += new System.EventHandler(ClearListComboOnConfirm);
        // 
        // ExcludeCombo
        // 
        ExcludeCombo.AllowDrop = true;
        ExcludeCombo.DropDownWidth = 177;
        ExcludeCombo.FormattingEnabled = true;
        ExcludeCombo.IntegralHeight = false;
        ExcludeCombo.Location = new System.Drawing.Point(99, 224);
        ExcludeCombo.Name = StringTable.aij(272758449);
        ExcludeCombo.Size = new System.Drawing.Size(114, 20);
        ExcludeCombo.TabIndex = 17;
        hintTips.SetToolTip(ExcludeCombo, StringTable.aij(272758483));
        ExcludeCombo.TextChanged += new System.EventHandler(UpdateListComboButtons);
        ExcludeCombo.DragDrop += new System.Windows.Forms.DragEventHandler(DropFoldersOnListCombo);
        ExcludeCombo.DragEnter += new System.Windows.Forms.DragEventHandler(AllowDropOnListCombo);
        // 
        // ExportPdfCheck
        // 
        ExportPdfCheck.CheckAlign = ContentAlignment.MiddleRight;
        ExportPdfCheck.Location = new System.Drawing.Point(8, 118);
        ExportPdfCheck.Name = StringTable.aij(272758558);
        ExportPdfCheck.Size = new System.Drawing.Size(268, 18);
        ExportPdfCheck.TabIndex = 6;
        ExportPdfCheck.Text = StringTable.aij(272758582);
        hintTips.SetToolTip(ExportPdfCheck, StringTable.aij(272758641));
        // 
        // ExportZipCheck
        // 
        ExportZipCheck.CheckAlign = ContentAlignment.MiddleRight;
        ExportZipCheck.Location = new System.Drawing.Point(8, 101);
        ExportZipCheck.Name = StringTable.aij(272754870);
        ExportZipCheck.Size = new System.Drawing.Size(268, 18);
        ExportZipCheck.TabIndex = 5;
        ExportZipCheck.Text = StringTable.aij(272754896);
        hintTips.SetToolTip(ExportZipCheck, StringTable.aij(272754923));
        // 
        // ConfirmDeleteCheck
        // 
        ConfirmDeleteCheck.CheckAlign = ContentAlignment.MiddleRight;
        ConfirmDeleteCheck.Location = new System.Drawing.Point(8, 84);
        ConfirmDeleteCheck.Name = StringTable.aij(272754726);
        ConfirmDeleteCheck.Size = new System.Drawing.Size(268, 18);
        ConfirmDeleteCheck.TabIndex = 4;
        ConfirmDeleteCheck.Text = StringTable.aij(272754780);
        hintTips.SetToolTip(ConfirmDeleteCheck, StringTable.aij(272755075));
        // 
        // FlattenTreeCheck
        // 
        FlattenTreeCheck.CheckAlign = ContentAlignment.MiddleRight;
        FlattenTreeCheck.Location = new System.Drawing.Point(8, 67);
        FlattenTreeCheck.Name = StringTable.aij(272755186);
        FlattenTreeCheck.Size = new System.Drawing.Size(268, 18);
        FlattenTreeCheck.TabIndex = 3;
        FlattenTreeCheck.Text = StringTable.aij(272755183);
        hintTips.SetToolTip(FlattenTreeCheck, StringTable.aij(272755006));
        // 
        // LogChangesCheck
        // 
        LogChangesCheck.CheckAlign = ContentAlignment.MiddleRight;
        LogChangesCheck.Location = new System.Drawing.Point(8, 50);
        LogChangesCheck.Name = StringTable.aij(272658695);
        LogChangesCheck.Size = new System.Drawing.Size(268, 18);
        LogChangesCheck.TabIndex = 2;
        LogChangesCheck.Text = StringTable.aij(272755059);
        hintTips.SetToolTip(LogChangesCheck, StringTable.aij(272755340));
        // 
        // UseCacheCheck
        // 
        UseCacheCheck.CheckAlign = ContentAlignment.MiddleRight;
        UseCacheCheck.Checked = true;
        UseCacheCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        UseCacheCheck.Location = new System.Drawing.Point(8, 33);
        UseCacheCheck.Name = StringTable.aij(272633175);
        UseCacheCheck.Size = new System.Drawing.Size(268, 18);
        UseCacheCheck.TabIndex = 1;
        UseCacheCheck.Text = StringTable.aij(272755407);
        hintTips.SetToolTip(UseCacheCheck, StringTable.aij(272755204));
        // 
        // BackupCheck
        // 
        BackupCheck.CheckAlign = ContentAlignment.MiddleRight;
        BackupCheck.Checked = true;
        BackupCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        BackupCheck.Location = new System.Drawing.Point(8, 16);
        BackupCheck.Name = StringTable.aij(272755549);
        BackupCheck.Size = new System.Drawing.Size(268, 18);
        BackupCheck.TabIndex = 0;
        BackupCheck.Text = StringTable.aij(272755578);
        hintTips.SetToolTip(BackupCheck, StringTable.aij(272755853));
        // 
        // listTab
        // 
        listTab.Controls.Add(moveUpButton);
        listTab.Controls.Add(moveDownButton);
        listTab.Controls.Add(sourceListView);
        listTab.Controls.Add(pluginListView);
        listTab.Controls.Add(pluginHintLabel);
        listTab.Controls.Add(RootPathBox);
        listTab.Controls.Add(addButton);
        listTab.Controls.Add(removeButton);
        listTab.Controls.Add(editButton);
        listTab.Controls.Add(sourceHintLabel);
        listTab.Location = new System.Drawing.Point(4, 25);
        listTab.Name = StringTable.aij(272755938);
        listTab.Size = new System.Drawing.Size(605, 306);
        listTab.TabIndex = 4;
        listTab.Text = StringTable.aij(272755734);
        listTab.UseVisualStyleBackColor = true;
        // 
        // moveUpButton
        // 
        moveUpButton.Location = new System.Drawing.Point(517, 209);
        moveUpButton.Name = StringTable.aij(272755763);
        moveUpButton.Size = new System.Drawing.Size(79, 23);
        moveUpButton.TabIndex = 8;
        moveUpButton.Text = StringTable.aij(272755758);
        hintTips.SetToolTip(moveUpButton, StringTable.aij(272755779));
        moveUpButton.UseVisualStyleBackColor = true;
        moveUpButton.Click += new System.EventHandler(MoveSecondItemDown);
        // 
        // moveDownButton
        // 
        moveDownButton.Location = new System.Drawing.Point(439, 209);
        moveDownButton.Name = StringTable.aij(272755820);
        moveDownButton.Size = new System.Drawing.Size(79, 23);
        moveDownButton.TabIndex = 7;
        moveDownButton.Text = StringTable.aij(272756101);
        hintTips.SetToolTip(moveDownButton, StringTable.aij(272756158));
        moveDownButton.UseVisualStyleBackColor = true;
        moveDownButton.Click += new System.EventHandler(MoveSecondItemUp);
        // 
        // sourceListView
        // 
        sourceListView.CheckBoxes = true;
        sourceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            sourceNameColumn,
            sourceSizeColumn,
            sourceDateColumn});
        sourceListView.FullRowSelect = true;
        sourceListView.GridLines = true;
        sourceListView.HideSelection = false;
        sourceListView.Location = new System.Drawing.Point(10, 233);
        sourceListView.Name = StringTable.aij(272756171);
        sourceListView.Size = new System.Drawing.Size(586, 73);
        sourceListView.TabIndex = 9;
        hintTips.SetToolTip(sourceListView, StringTable.aij(272756223));
        sourceListView.UseCompatibleStateImageBehavior = false;
        sourceListView.View = System.Windows.Forms.View.Details;
        sourceListView.SelectedIndexChanged += new System.EventHandler(UpdateSecondListButtons);
        sourceListView.ContextMenuStrip = TreeContextMenu;
        // 
        // sourceNameColumn
        // 
        sourceNameColumn.Text = StringTable.aij(272756438);
        sourceNameColumn.Width = 108;
        // 
        // sourceSizeColumn
        // 
        sourceSizeColumn.Text = StringTable.aij(272756421);
        sourceSizeColumn.Width = 186;
        // 
        // sourceDateColumn
        // 
        sourceDateColumn.Text = StringTable.aij(272756474);
        sourceDateColumn.Width = 266;
        // 
        // pluginListView
        // 
        pluginListView.CheckBoxes = true;
        pluginListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            pluginNameColumn,
            pluginVersionColumn,
            pluginPathColumn});
        pluginListView.FullRowSelect = true;
        pluginListView.GridLines = true;
        pluginListView.HideSelection = false;
        pluginListView.Location = new System.Drawing.Point(10, 30);
        pluginListView.MultiSelect = false;
        pluginListView.Name = StringTable.aij(272756449);
        pluginListView.Size = new System.Drawing.Size(586, 173);
        pluginListView.TabIndex = 5;
        hintTips.SetToolTip(pluginListView, StringTable.aij(272756250));
        pluginListView.UseCompatibleStateImageBehavior = false;
        pluginListView.View = System.Windows.Forms.View.Details;
        pluginListView.SelectedIndexChanged += new System.EventHandler(UpdateListButtons);
        pluginListView.ContextMenuStrip = ListContextMenu;
        // 
        // pluginNameColumn
        // 
        pluginNameColumn.Text = StringTable.aij(272756685);
        pluginNameColumn.Width = 108;
        // 
        // pluginVersionColumn
        // 
        pluginVersionColumn.Text = StringTable.aij(272756421);
        pluginVersionColumn.Width = 186;
        // 
        // pluginPathColumn
        // 
        pluginPathColumn.Text = StringTable.aij(272756474);
        pluginPathColumn.Width = 265;
        // 
        // pluginHintLabel
        // 
        pluginHintLabel.AutoSize = true;
        pluginHintLabel.Location = new System.Drawing.Point(8, 213);
        pluginHintLabel.Name = StringTable.aij(272681575);
        pluginHintLabel.Size = new System.Drawing.Size(102, 12);
        pluginHintLabel.TabIndex = 6;
        pluginHintLabel.Text = StringTable.aij(272756704);
        // 
        // RootPathBox
        // 
        RootPathBox.AllowDrop = true;
        RootPathBox.Location = new System.Drawing.Point(182, 8);
        RootPathBox.Name = StringTable.aij(272756509);
        RootPathBox.ReadOnly = true;
        RootPathBox.Size = new System.Drawing.Size(251, 19);
        RootPathBox.TabIndex = 2;
        hintTips.SetToolTip(RootPathBox, StringTable.aij(272756533));
        RootPathBox.DragDrop += new System.Windows.Forms.DragEventHandler(DropFolderOnMainField);
        RootPathBox.DragEnter += new System.Windows.Forms.DragEventHandler(AllowDropOnMainField);
        // 
        // addButton
        // 
        addButton.Location = new System.Drawing.Point(120, 6);
        addButton.Name = StringTable.aij(272756558);
        addButton.Size = new System.Drawing.Size(64, 23);
        addButton.TabIndex = 1;
        addButton.Text = StringTable.aij(272756576);
        hintTips.SetToolTip(addButton, StringTable.aij(272756533));
        addButton.Click += new System.EventHandler(BrowseMainFolder);
        // 
        // removeButton
        // 
        removeButton.Location = new System.Drawing.Point(517, 6);
        removeButton.Name = StringTable.aij(272752791);
        removeButton.Size = new System.Drawing.Size(79, 23);
        removeButton.TabIndex = 4;
        removeButton.Text = StringTable.aij(272752817);
        hintTips.SetToolTip(removeButton, StringTable.aij(272755779));
        removeButton.UseVisualStyleBackColor = true;
        removeButton.Click += new System.EventHandler(MoveItemDown);
        // 
        // editButton
        // 
        editButton.Location = new System.Drawing.Point(439, 6);
        editButton.Name = StringTable.aij(272752810);
        editButton.Size = new System.Drawing.Size(79, 23);
        editButton.TabIndex = 3;
        editButton.Text = StringTable.aij(272752838);
        hintTips.SetToolTip(editButton, StringTable.aij(272756158));
        editButton.UseVisualStyleBackColor = true;
        editButton.Click += new System.EventHandler(MoveItemUp);
        // 
        // sourceHintLabel
        // 
        sourceHintLabel.AutoSize = true;
        sourceHintLabel.Location = new System.Drawing.Point(8, 11);
        sourceHintLabel.Name = StringTable.aij(272684831);
        sourceHintLabel.Size = new System.Drawing.Size(103, 12);
        sourceHintLabel.TabIndex = 0;
        sourceHintLabel.Text = StringTable.aij(272752891);
        // 
        // sourcesTab
        // 
        sourcesTab.Controls.Add(EmptyCheck);
        sourcesTab.Controls.Add(AdvancedGroup);
        sourcesTab.Controls.Add(IgnoreCaseCheck);
        sourcesTab.Controls.Add(LookaheadCheck);
        sourcesTab.Controls.Add(exportGroup);
        sourcesTab.Controls.Add(EnableLimitCheck);
        sourcesTab.Controls.Add(PathGroup);
        sourcesTab.Controls.Add(themeGroup);
        sourcesTab.Controls.Add(limitGroup);
        sourcesTab.Location = new System.Drawing.Point(4, 25);
        sourcesTab.Name = StringTable.aij(272752660);
        sourcesTab.Size = new System.Drawing.Size(605, 306);
        sourcesTab.TabIndex = 3;
        sourcesTab.Text = StringTable.aij(272690137);
        sourcesTab.UseVisualStyleBackColor = true;
        // 
        // EmptyCheck
        // 
        EmptyCheck.AutoSize = true;
        EmptyCheck.Checked = true;
        EmptyCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        EmptyCheck.Location = new System.Drawing.Point(379, 141);
        EmptyCheck.Name = StringTable.aij(272630188);
        EmptyCheck.Size = new System.Drawing.Size(198, 16);
        EmptyCheck.TabIndex = 7;
        EmptyCheck.Text = StringTable.aij(272752650);
        hintTips.SetToolTip(EmptyCheck, StringTable.aij(272752725));
        EmptyCheck.UseVisualStyleBackColor = true;
        EmptyCheck.CheckedChanged += new System.EventHandler(RefreshOptionStates);
        // 
        // AdvancedGroup
        // 
        AdvancedGroup.Controls.Add(MaxDepthBox);
        AdvancedGroup.Controls.Add(SortCombo);
        AdvancedGroup.Controls.Add(AllowDuplicatesCheck);
        AdvancedGroup.Controls.Add(delimiterLabel);
        AdvancedGroup.Controls.Add(IntervalLabel);
        AdvancedGroup.Controls.Add(PatternBox);
        AdvancedGroup.Controls.Add(PatternLimitBox);
        AdvancedGroup.Controls.Add(WidthLabel);
        AdvancedGroup.Controls.Add(AnyMatchRadio);
        AdvancedGroup.Controls.Add(RelativeLabel);
        AdvancedGroup.Controls.Add(AllMatchRadio);
        AdvancedGroup.Controls.Add(AbsoluteLabel);
        AdvancedGroup.Location = new System.Drawing.Point(370, 141);
        AdvancedGroup.Name = StringTable.aij(272752982);
        AdvancedGroup.Size = new System.Drawing.Size(232, 165);
        AdvancedGroup.TabIndex = 8;
        AdvancedGroup.TabStop = false;
        hintTips.SetToolTip(AdvancedGroup, StringTable.aij(272752975));
        // 
        // MaxDepthBox
        // 
        MaxDepthBox.Location = new System.Drawing.Point(84, 122);
        MaxDepthBox.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
        MaxDepthBox.Name = StringTable.aij(272630397);
        MaxDepthBox.Size = new System.Drawing.Size(85, 19);
        MaxDepthBox.TabIndex = 10;
        hintTips.SetToolTip(MaxDepthBox, StringTable.aij(272753006));
        MaxDepthBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        MaxDepthBox.Visible = false;
        // 
        // SortCombo
        // 
        SortCombo.ContextMenuStrip = ResultContextMenu;
        SortCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
        SortCombo.Enabled = false;
        SortCombo.FormattingEnabled = true;
        SortCombo.Location = new System.Drawing.Point(19, 79);
        SortCombo.Name = StringTable.aij(272630016);
        SortCombo.Size = new System.Drawing.Size(207, 22);
        SortCombo.TabIndex = 6;
        SortCombo.Text = StringTable.aij(272679954);
        hintTips.SetToolTip(SortCombo, StringTable.aij(272753287));
        SortCombo.TextChanged += new System.EventHandler(SanitizeSecondNameAndPreview);
        // 
        // ResultContextMenu
        // 
        ResultContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            ExportCsvItem,
            PrintItem,
            RenameItem,
            ExpandAllItem});
        ResultContextMenu.Name = StringTable.aij(272630830);
        ResultContextMenu.Size = new System.Drawing.Size(124, 92);
        ResultContextMenu.Opening += new System.ComponentModel.CancelEventHandler(CaptureContextMenuSource);
        // 
        // ExportCsvItem
        // 
        ExportCsvItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            ExportXmlItem,
            ExportJsonItem,
            ExportTextItem});
        ExportCsvItem.Name = StringTable.aij(272630854);
        ExportCsvItem.Size = new System.Drawing.Size(123, 22);
        ExportCsvItem.Text = StringTable.aij(272636700);
        // 
        // ExportXmlItem
        // 
        ExportXmlItem.Name = StringTable.aij(272630890);
        ExportXmlItem.Size = new System.Drawing.Size(182, 22);
        ExportXmlItem.Tag = StringTable.aij(272683747);
        ExportXmlItem.Text = StringTable.aij(272631181);
        ExportXmlItem.Click += new System.EventHandler(InsertFirstToken);
        // 
        // ExportJsonItem
        // 
        ExportJsonItem.Name = StringTable.aij(272631212);
        ExportJsonItem.Size = new System.Drawing.Size(182, 22);
        ExportJsonItem.Tag = StringTable.aij(272683755);
        ExportJsonItem.Text = StringTable.aij(272631283);
        ExportJsonItem.Click += new System.EventHandler(InsertFirstToken);
        // 
        // ExportTextItem
        // 
        ExportTextItem.Name = StringTable.aij(272631058);
        ExportTextItem.Size = new System.Drawing.Size(182, 22);
        ExportTextItem.Tag = StringTable.aij(272649141);
        ExportTextItem.Text = StringTable.aij(272631088);
        ExportTextItem.Click += new System.EventHandler(InsertFirstToken);
        // 
        // PrintItem
        // 
        PrintItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            PrintPreviewItem,
            SelectAllItem,
            SelectNoneItem,
            InvertSelectionItem,
            CopyPathItem,
            CopyNameItem,
            OpenFolderItem,
            OpenFileItem,
            RevealItem});
        PrintItem.Name = StringTable.aij(272631101);
        PrintItem.Size = new System.Drawing.Size(123, 22);
        PrintItem.Text = StringTable.aij(272631112);
        // 
        // PrintPreviewItem
        // 
        PrintPreviewItem.Name = StringTable.aij(272631163);
        PrintPreviewItem.Size = new System.Drawing.Size(101, 22);
        PrintPreviewItem.Tag = StringTable.aij(272683747);
        PrintPreviewItem.Text = StringTable.aij(272631426);
        PrintPreviewItem.Click += new System.EventHandler(InsertSecondToken);
        // 
        // SelectAllItem
        // 
        SelectAllItem.Name = StringTable.aij(272631433);
        SelectAllItem.Size = new System.Drawing.Size(101, 22);
        SelectAllItem.Tag = StringTable.aij(272683755);
        SelectAllItem.Text = StringTable.aij(272631504);
        SelectAllItem.Click += new System.EventHandler(InsertSecondToken);
        // 
        // SelectNoneItem
        // 
        SelectNoneItem.Name = StringTable.aij(272631513);
        SelectNoneItem.Size = new System.Drawing.Size(101, 22);
        SelectNoneItem.Tag = StringTable.aij(272649141);
        SelectNoneItem.Text = StringTable.aij(272631521);
        SelectNoneItem.Click += new System.EventHandler(InsertSecondToken);
        // 
        // InvertSelectionItem
        // 
        InvertSelectionItem.Name = StringTable.aij(272631534);
        InvertSelectionItem.Size = new System.Drawing.Size(101, 22);
        InvertSelectionItem.Tag = StringTable.aij(272649206);
        InvertSelectionItem.Text = StringTable.aij(272631344);
        InvertSelectionItem.Click += new System.EventHandler(InsertSecondToken);
        // 
        // CopyPathItem
        // 
        CopyPathItem.Name = StringTable.aij(272631353);
        CopyPathItem.Size = new System.Drawing.Size(101, 22);
        CopyPathItem.Tag = StringTable.aij(272631360);
        CopyPathItem.Text = StringTable.aij(272631368);
        CopyPathItem.Click += new System.EventHandler(InsertSecondToken);
        // 
        // CopyNameItem
        // 
        CopyNameItem.Name = StringTable.aij(272631415);
        CopyNameItem.Size = new System.Drawing.Size(101, 22);
        CopyNameItem.Tag = StringTable.aij(272649011);
        CopyNameItem.Text = StringTable.aij(272631710);
        CopyNameItem.Click += new System.EventHandler(InsertSecondToken);
        // 
        // OpenFolderItem
        // 
        OpenFolderItem.Name = StringTable.aij(272631687);
        OpenFolderItem.Size = new System.Drawing.Size(101, 22);
        OpenFolderItem.Tag = StringTable.aij(272631721);
        OpenFolderItem.Text = StringTable.aij(272631761);
        OpenFolderItem.Click += new System.EventHandler(InsertSecondToken);
        // 
        // OpenFileItem
        // 
        OpenFileItem.Name = StringTable.aij(272631774);
        OpenFileItem.Size = new System.Drawing.Size(101, 22);
        OpenFileItem.Tag = StringTable.aij(272631776);
        OpenFileItem.Text = StringTable.aij(272631784);
        OpenFileItem.Click += new System.EventHandler(InsertSecondToken);
        // 
        // RevealItem
        // 
        RevealItem.Name = StringTable.aij(272631569);
        RevealItem.Size = new System.Drawing.Size(101, 22);
        RevealItem.Tag = StringTable.aij(272631608);
        RevealItem.Text = StringTable.aij(272631584);
        RevealItem.Click += new System.EventHandler(InsertSecondToken);
        // 
        // RenameItem
        // 
        RenameItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            DeleteItem,
            MoveUpItem,
            MoveDownItem,
            SortNameItem,
            SortDateItem,
            SortSizeItem,
            SortTypeItem,
            GroupByFolderItem,
            GroupByTypeItem});
        RenameItem.Name = StringTable.aij(272631597);
        RenameItem.Size = new System.Drawing.Size(123, 22);
        RenameItem.Text = StringTable.aij(272631672);
        // 
        // DeleteItem
        // 
        DeleteItem.Name = StringTable.aij(272631657);
        DeleteItem.Size = new System.Drawing.Size(101, 22);
        DeleteItem.Tag = StringTable.aij(272683747);
        DeleteItem.Text = StringTable.aij(272631426);
        DeleteItem.Click += new System.EventHandler(InsertThirdToken);
        // 
        // MoveUpItem
        // 
        MoveUpItem.Name = StringTable.aij(272644272);
        MoveUpItem.Size = new System.Drawing.Size(101, 22);
        MoveUpItem.Tag = StringTable.aij(272683755);
        MoveUpItem.Text = StringTable.aij(272631504);
        MoveUpItem.Click += new System.EventHandler(InsertThirdToken);
        // 
        // MoveDownItem
        // 
        MoveDownItem.Name = StringTable.aij(272644315);
        MoveDownItem.Size = new System.Drawing.Size(101, 22);
        MoveDownItem.Tag = StringTable.aij(272649141);
        MoveDownItem.Text = StringTable.aij(272631521);
        MoveDownItem.Click += new System.EventHandler(InsertThirdToken);
        // 
        // SortNameItem
        // 
        SortNameItem.Name = StringTable.aij(272644323);
        SortNameItem.Size = new System.Drawing.Size(101, 22);
        SortNameItem.Tag = StringTable.aij(272649206);
        SortNameItem.Text = StringTable.aij(272631344);
        SortNameItem.Click += new System.EventHandler(InsertThirdToken);
        // 
        // SortDateItem
        // 
        SortDateItem.Name = StringTable.aij(272644101);
        SortDateItem.Size = new System.Drawing.Size(101, 22);
        SortDateItem.Tag = StringTable.aij(272631360);
        SortDateItem.Text = StringTable.aij(272644140);
        SortDateItem.Click += new System.EventHandler(InsertThirdToken);
        // 
        // SortSizeItem
        // 
        SortSizeItem.Name = StringTable.aij(272644187);
        SortSizeItem.Size = new System.Drawing.Size(101, 22);
        SortSizeItem.Tag = StringTable.aij(272649011);
        SortSizeItem.Text = StringTable.aij(272631710);
        SortSizeItem.Click += new System.EventHandler(InsertThirdToken);
        // 
        // SortTypeItem
        // 
        SortTypeItem.Name = StringTable.aij(272644194);
        SortTypeItem.Size = new System.Drawing.Size(101, 22);
        SortTypeItem.Tag = StringTable.aij(272631721);
        SortTypeItem.Text = StringTable.aij(272631761);
        SortTypeItem.Click += new System.EventHandler(InsertThirdToken);
        // 
        // GroupByFolderItem
        // 
        GroupByFolderItem.Name = StringTable.aij(272644484);
        GroupByFolderItem.Size = new System.Drawing.Size(101, 22);
        GroupByFolderItem.Tag = StringTable.aij(272631776);
        GroupByFolderItem.Text = StringTable.aij(272631784);
        GroupByFolderItem.Click += new System.EventHandler(InsertThirdToken);
        // 
        // GroupByTypeItem
        // 
        GroupByTypeItem.Name = StringTable.aij(272644526);
        GroupByTypeItem.Size = new System.Drawing.Size(101, 22);
        GroupByTypeItem.Tag = StringTable.aij(272631608);
        GroupByTypeItem.Text = StringTable.aij(272631584);
        GroupByTypeItem.Click += new System.EventHandler(InsertThirdToken);
        // 
        // ExpandAllItem
        // 
        ExpandAllItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            CollapseAllItem,
            ZoomInItem,
            ZoomOutItem,
            ZoomResetItem,
            ShowHiddenItem,
            ShowExtensionsItem,
            ShowListItem,
            ShowDetailsItem,
            RefreshItem,
            PropertiesItem});
        ExpandAllItem.Name = StringTable.aij(272644593);
        ExpandAllItem.Size = new System.Drawing.Size(123, 22);
        ExpandAllItem.Text = StringTable.aij(272644378);
        // 
        // CollapseAllItem
        // 
        CollapseAllItem.Name = StringTable.aij(272644353);
        CollapseAllItem.Size = new System.Drawing.Size(128, 22);
        CollapseAllItem.Tag = StringTable.aij(272683747);
        CollapseAllItem.Text = StringTable.aij(272644389);
        CollapseAllItem.Visible = false;
        CollapseAllItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // ZoomInItem
        // 
        ZoomInItem.Name = StringTable.aij(272644442);
        ZoomInItem.Size = new System.Drawing.Size(128, 22);
        ZoomInItem.Tag = StringTable.aij(272683755);
        ZoomInItem.Text = StringTable.aij(272644473);
        ZoomInItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // ZoomOutItem
        // 
        ZoomOutItem.Name = StringTable.aij(272644452);
        ZoomOutItem.Size = new System.Drawing.Size(128, 22);
        ZoomOutItem.Tag = StringTable.aij(272649141);
        ZoomOutItem.Text = StringTable.aij(272644747);
        ZoomOutItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // ZoomResetItem
        // 
        ZoomResetItem.Name = StringTable.aij(272644790);
        ZoomResetItem.Size = new System.Drawing.Size(128, 22);
        ZoomResetItem.Tag = StringTable.aij(272649206);
        ZoomResetItem.Text = StringTable.aij(272644821);
        ZoomResetItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // ShowHiddenItem
        // 
        ShowHiddenItem.Name = StringTable.aij(272644800);
        ShowHiddenItem.Size = new System.Drawing.Size(128, 22);
        ShowHiddenItem.Tag = StringTable.aij(272631360);
        ShowHiddenItem.Text = StringTable.aij(272644839);
        ShowHiddenItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // ShowExtensionsItem
        // 
        ShowExtensionsItem.Name = StringTable.aij(272644626);
        ShowExtensionsItem.Size = new System.Drawing.Size(128, 22);
        ShowExtensionsItem.Tag = StringTable.aij(272649011);
        ShowExtensionsItem.Text = StringTable.aij(272644657);
        ShowExtensionsItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // ShowListItem
        // 
        ShowListItem.Name = StringTable.aij(272644668);
        ShowListItem.Size = new System.Drawing.Size(128, 22);
        ShowListItem.Tag = StringTable.aij(272631721);
        ShowListItem.Text = StringTable.aij(272644675);
        ShowListItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // ShowDetailsItem
        // 
        ShowDetailsItem.Name = StringTable.aij(272644686);
        ShowDetailsItem.Size = new System.Drawing.Size(128, 22);
        ShowDetailsItem.Tag = StringTable.aij(272631776);
        ShowDetailsItem.Text = StringTable.aij(272645010);
        ShowDetailsItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // RefreshItem
        // 
        RefreshItem.Name = StringTable.aij(272645017);
        RefreshItem.Size = new System.Drawing.Size(128, 22);
        RefreshItem.Tag = StringTable.aij(272631608);
        RefreshItem.Text = StringTable.aij(272645052);
        RefreshItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // PropertiesItem
        // 
        PropertiesItem.Name = StringTable.aij(272645035);
        PropertiesItem.Size = new System.Drawing.Size(128, 22);
        PropertiesItem.Tag = StringTable.aij(272645071);
        PropertiesItem.Text = StringTable.aij(272645111);
        PropertiesItem.Click += new System.EventHandler(InsertFourthToken);
        // 
        // AllowDuplicatesCheck
        // 
        AllowDuplicatesCheck.AutoSize = true;
        AllowDuplicatesCheck.Checked = true;
        AllowDuplicatesCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        AllowDuplicatesCheck.Location = new System.Drawing.Point(19, 146);
        AllowDuplicatesCheck.Name = StringTable.aij(272630304);
        AllowDuplicatesCheck.Size = new System.Drawing.Size(172, 16);
        AllowDuplicatesCheck.TabIndex = 11;
        AllowDuplicatesCheck.Text = StringTable.aij(272753402);
        AllowDuplicatesCheck.UseVisualStyleBackColor = true;
        AllowDuplicatesCheck.Visible = false;
        // 
        // delimiterLabel
        // 
        delimiterLabel.AutoSize = true;
        delimiterLabel.Location = new System.Drawing.Point(17, 125);
        delimiterLabel.Name = StringTable.aij(272637046);
        delimiterLabel.Size = new System.Drawing.Size(59, 12);
        delimiterLabel.TabIndex = 9;
        delimiterLabel.Text = StringTable.aij(272630409);
        delimiterLabel.Visible = false;
        // 
        // IntervalLabel
        // 
        IntervalLabel.AutoSize = true;
        IntervalLabel.Location = new System.Drawing.Point(7, 104);
        IntervalLabel.Name = StringTable.aij(272630273);
        IntervalLabel.Size = new System.Drawing.Size(23, 12);
        IntervalLabel.TabIndex = 7;
        IntervalLabel.Text = StringTable.aij(272630325);
        // 
        // PatternBox
        // 
        PatternBox.Location = new System.Drawing.Point(90, 36);
        PatternBox.Name = StringTable.aij(272753181);
        PatternBox.Size = new System.Drawing.Size(74, 19);
        PatternBox.TabIndex = 2;
        PatternBox.Text = StringTable.aij(272683977);
        hintTips.SetToolTip(PatternBox, StringTable.aij(272753207));
        PatternBox.TextChanged += new System.EventHandler(SanitizeFirstNameAndPreview);
        // 
        // PatternLimitBox
        // 
        PatternLimitBox.Location = new System.Drawing.Point(192, 36);
        PatternLimitBox.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
        PatternLimitBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        PatternLimitBox.Name = StringTable.aij(272753256);
        PatternLimitBox.Size = new System.Drawing.Size(32, 19);
        PatternLimitBox.TabIndex = 4;
        hintTips.SetToolTip(PatternLimitBox, StringTable.aij(272753537));
        PatternLimitBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        PatternLimitBox.ValueChanged += new System.EventHandler(SanitizeFirstNameAndPreview);
        // 
        // WidthLabel
        // 
        WidthLabel.AutoSize = true;
        WidthLabel.Location = new System.Drawing.Point(17, 39);
        WidthLabel.Name = StringTable.aij(272753608);
        WidthLabel.Size = new System.Drawing.Size(67, 12);
        WidthLabel.TabIndex = 1;
        WidthLabel.Text = StringTable.aij(272753660);
        // 
        // AnyMatchRadio
        // 
        AnyMatchRadio.Checked = true;
        AnyMatchRadio.Location = new System.Drawing.Point(9, 22);
        AnyMatchRadio.Name = StringTable.aij(272753427);
        AnyMatchRadio.Size = new System.Drawing.Size(48, 16);
        AnyMatchRadio.TabIndex = 0;
        AnyMatchRadio.TabStop = true;
        AnyMatchRadio.Text = StringTable.aij(272644378);
        hintTips.SetToolTip(AnyMatchRadio, StringTable.aij(272753420));
        AnyMatchRadio.UseVisualStyleBackColor = true;
        AnyMatchRadio.CheckedChanged += new System.EventHandler(UpdateFirstFieldStates);
        // 
        // RelativeLabel
        // 
        RelativeLabel.AutoSize = true;
        RelativeLabel.Location = new System.Drawing.Point(168, 39);
        RelativeLabel.Name = StringTable.aij(272753497);
        RelativeLabel.Size = new System.Drawing.Size(23, 12);
        RelativeLabel.TabIndex = 3;
        RelativeLabel.Text = StringTable.aij(272753481);
        // 
        // AllMatchRadio
        // 
        AllMatchRadio.AutoSize = true;
        AllMatchRadio.Location = new System.Drawing.Point(9, 60);
        AllMatchRadio.Name = StringTable.aij(272753524);
        AllMatchRadio.Size = new System.Drawing.Size(73, 16);
        AllMatchRadio.TabIndex = 5;
        AllMatchRadio.Text = StringTable.aij(272753814);
        hintTips.SetToolTip(AllMatchRadio, StringTable.aij(272753797));
        AllMatchRadio.UseVisualStyleBackColor = true;
        AllMatchRadio.CheckedChanged += new System.EventHandler(UpdateSecondFieldStates);
        // 
        // AbsoluteLabel
        // 
        AbsoluteLabel.Location = new System.Drawing.Point(30, 105);
        AbsoluteLabel.Name = StringTable.aij(272630462);
        AbsoluteLabel.Size = new System.Drawing.Size(171, 18);
        AbsoluteLabel.TabIndex = 8;
        AbsoluteLabel.TextAlign = ContentAlignment.MiddleLeft;
        hintTips.SetToolTip(AbsoluteLabel, StringTable.aij(272630486));
        // 
        // IgnoreCaseCheck
        // 
        IgnoreCaseCheck.AutoSize = true;
        IgnoreCaseCheck.Location = new System.Drawing.Point(379, 3);
        IgnoreCaseCheck.Name = StringTable.aij(272645440);
        IgnoreCaseCheck.Size = new System.Drawing.Size(209, 16);
        IgnoreCaseCheck.TabIndex = 5;
        IgnoreCaseCheck.Text = StringTable.aij(272753712);
        hintTips.SetToolTip(IgnoreCaseCheck, StringTable.aij(272753731));
        IgnoreCaseCheck.UseVisualStyleBackColor = true;
        IgnoreCaseCheck.CheckedChanged += new System.EventHandler(ToggleQueueEnable);
        // 
        // LookaheadCheck
        // 
        LookaheadCheck.AutoSize = true;
        LookaheadCheck.Checked = true;
        LookaheadCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        LookaheadCheck.Location = new System.Drawing.Point(20, 106);
        LookaheadCheck.Name = StringTable.aij(272753920);
        LookaheadCheck.Size = new System.Drawing.Size(104, 16);
        LookaheadCheck.TabIndex = 1;
        LookaheadCheck.Text = StringTable.aij(272753978);
        hintTips.SetToolTip(LookaheadCheck, StringTable.aij(272754001));
        LookaheadCheck.UseVisualStyleBackColor = true;
        LookaheadCheck.CheckedChanged += new System.EventHandler(SyncFolderEnabled);
        // 
        // exportGroup
        // 
        exportGroup.Controls.Add(pickFilterButton);
        exportGroup.Controls.Add(exportLabel);
        exportGroup.Controls.Add(FilterBox);
        exportGroup.Location = new System.Drawing.Point(10, 106);
        exportGroup.Name = StringTable.aij(272754234);
        exportGroup.Size = new System.Drawing.Size(356, 47);
        exportGroup.TabIndex = 2;
        exportGroup.TabStop = false;
        // 
        // pickFilterButton
        // 
        pickFilterButton.Location = new System.Drawing.Point(92, 17);
        pickFilterButton.Name = StringTable.aij(272754216);
        pickFilterButton.Size = new System.Drawing.Size(42, 23);
        pickFilterButton.TabIndex = 2;
        pickFilterButton.Text = StringTable.aij(272635428);
        hintTips.SetToolTip(pickFilterButton, StringTable.aij(272754271));
        pickFilterButton.Click += new System.EventHandler(BrowseTertiaryFolder);
        // 
        // exportLabel
        // 
        exportLabel.AutoSize = true;
        exportLabel.Location = new System.Drawing.Point(8, 23);
        exportLabel.Name = StringTable.aij(272686042);
        exportLabel.Size = new System.Drawing.Size(72, 12);
        exportLabel.TabIndex = 1;
        exportLabel.Text = StringTable.aij(272754276);
        // 
        // FilterBox
        // 
        FilterBox.AllowDrop = true;
        FilterBox.Location = new System.Drawing.Point(134, 18);
        FilterBox.Name = StringTable.aij(272754585);
        FilterBox.ReadOnly = true;
        FilterBox.Size = new System.Drawing.Size(213, 19);
        FilterBox.TabIndex = 0;
        hintTips.SetToolTip(FilterBox, StringTable.aij(272754610));
        FilterBox.DragDrop += new System.Windows.Forms.DragEventHandler(DropFolderOnAltFieldTwo);
        FilterBox.DragEnter += new System.Windows.Forms.DragEventHandler(AllowDropOnAltFieldTwo);
        // 
        // EnableLimitCheck
        // 
        EnableLimitCheck.Checked = true;
        EnableLimitCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        EnableLimitCheck.ForeColor = System.Drawing.SystemColors.ControlText;
        EnableLimitCheck.Location = new System.Drawing.Point(18, 155);
        EnableLimitCheck.Name = StringTable.aij(272754463);
        EnableLimitCheck.Size = new System.Drawing.Size(213, 25);
        EnableLimitCheck.TabIndex = 3;
        EnableLimitCheck.Text = StringTable.aij(272754485);
        hintTips.SetToolTip(EnableLimitCheck, StringTable.aij(272754506));
        EnableLimitCheck.CheckedChanged += new System.EventHandler(ToggleCheckedEnable);
        // 
        // PathGroup
        // 
        PathGroup.Controls.Add(ArchiveCheck);
        PathGroup.Controls.Add(ExportNameBox);
        PathGroup.Controls.Add(AutoCreateCheck);
        PathGroup.Controls.Add(ModeFirstRadio);
        PathGroup.Controls.Add(ChooseFolderButton);
        PathGroup.Controls.Add(ModeSecondRadio);
        PathGroup.Controls.Add(ModeFirstRadio2);
        PathGroup.Enabled = false;
        PathGroup.Location = new System.Drawing.Point(370, 4);
        PathGroup.Name = StringTable.aij(272642630);
        PathGroup.Size = new System.Drawing.Size(232, 131);
        PathGroup.TabIndex = 6;
        PathGroup.TabStop = false;
        hintTips.SetToolTip(PathGroup, StringTable.aij(272734367));
        // 
        // ArchiveCheck
        // 
        ArchiveCheck.AutoSize = true;
        ArchiveCheck.Enabled = false;
        ArchiveCheck.Location = new System.Drawing.Point(140, 101);
        ArchiveCheck.Name = StringTable.aij(272734376);
        ArchiveCheck.Size = new System.Drawing.Size(92, 16);
        ArchiveCheck.TabIndex = 6;
        ArchiveCheck.Text = StringTable.aij(272734406);
        hintTips.SetToolTip(ArchiveCheck, StringTable.aij(272734463));
        ArchiveCheck.UseVisualStyleBackColor = true;
        ArchiveCheck.Visible = false;
        // 
        // ExportNameBox
        // 
        ExportNameBox.AllowDrop = true;
        ExportNameBox.Enabled = false;
        ExportNameBox.Location = new System.Drawing.Point(59, 73);
        ExportNameBox.Name = StringTable.aij(272734212);
        ExportNameBox.ReadOnly = true;
        ExportNameBox.Size = new System.Drawing.Size(167, 19);
        ExportNameBox.TabIndex = 4;
        hintTips.SetToolTip(ExportNameBox, StringTable.aij(272734242));
        ExportNameBox.DragDrop += new System.Windows.Forms.DragEventHandler(DropFolderOnThirdField);
        ExportNameBox.DragEnter += new System.Windows.Forms.DragEventHandler(AllowDropOnThirdField);
        // 
        // AutoCreateCheck
        // 
        AutoCreateCheck.AutoSize = true;
        AutoCreateCheck.Enabled = false;
        AutoCreateCheck.Location = new System.Drawing.Point(20, 101);
        AutoCreateCheck.Name = StringTable.aij(272734597);
        AutoCreateCheck.Size = new System.Drawing.Size(114, 16);
        AutoCreateCheck.TabIndex = 5;
        AutoCreateCheck.Text = StringTable.aij(272734625);
        hintTips.SetToolTip(AutoCreateCheck, StringTable.aij(272734658));
        AutoCreateCheck.UseVisualStyleBackColor = true;
        // 
        // ModeFirstRadio
        // 
        ModeFirstRadio.AutoSize = true;
        ModeFirstRadio.Location = new System.Drawing.Point(9, 51);
        ModeFirstRadio.Name = StringTable.aij(272734547);
        ModeFirstRadio.Size = new System.Drawing.Size(161, 16);
        ModeFirstRadio.TabIndex = 2;
        ModeFirstRadio.TabStop = true;
        ModeFirstRadio.Text = StringTable.aij(272734541);
        hintTips.SetToolTip(ModeFirstRadio, StringTable.aij(272734870));
        ModeFirstRadio.UseVisualStyleBackColor = true;
        ModeFirstRadio.CheckedChanged += new System.EventHandler(UpdateThirdFieldStates);
        // 
        // ChooseFolderButton
        // 
        ChooseFolderButton.Enabled = false;
        ChooseFolderButton.Location = new System.Drawing.Point(19, 72);
        ChooseFolderButton.Name = StringTable.aij(272734925);
        ChooseFolderButton.Size = new System.Drawing.Size(40, 23);
        ChooseFolderButton.TabIndex = 3;
        ChooseFolderButton.Text = StringTable.aij(272635428);
        hintTips.SetToolTip(ChooseFolderButton, StringTable.aij(272734954));
        ChooseFolderButton.UseVisualStyleBackColor = true;
        ChooseFolderButton.Click += new System.EventHandler(BrowseThirdFolder);
        // 
        // ModeSecondRadio
        // 
        ModeSecondRadio.AutoSize = true;
        ModeSecondRadio.Location = new System.Drawing.Point(9, 34);
        ModeSecondRadio.Name = StringTable.aij(272734771);
        ModeSecondRadio.Size = new System.Drawing.Size(92, 16);
        ModeSecondRadio.TabIndex = 1;
        ModeSecondRadio.Text = StringTable.aij(272734763);
        hintTips.SetToolTip(ModeSecondRadio, StringTable.aij(272734786));
        ModeSecondRadio.UseVisualStyleBackColor = true;
        // 
        // ModeFirstRadio2
        // 
        ModeFirstRadio2.AutoSize = true;
        ModeFirstRadio2.Checked = true;
        ModeFirstRadio2.Location = new System.Drawing.Point(9, 18);
        ModeFirstRadio2.Name = StringTable.aij(272735167);
        ModeFirstRadio2.Size = new System.Drawing.Size(108, 16);
        ModeFirstRadio2.TabIndex = 0;
        ModeFirstRadio2.TabStop = true;
        ModeFirstRadio2.Text = StringTable.aij(272678842);
        hintTips.SetToolTip(ModeFirstRadio2, StringTable.aij(272735185));
        ModeFirstRadio2.UseVisualStyleBackColor = true;
        // 
        // themeGroup
        // 
        themeGroup.Controls.Add(encodingCombo);
        themeGroup.Controls.Add(formatLabel);
        themeGroup.Controls.Add(formatHelpButton);
        themeGroup.Controls.Add(encodingLabel);
        themeGroup.Controls.Add(ShowStatusBarCheck);
        themeGroup.Controls.Add(FooterText);
        themeGroup.Controls.Add(startWithWindowsCheck);
        themeGroup.Controls.Add(confirmDeleteCheck);
        themeGroup.Location = new System.Drawing.Point(8, 3);
        themeGroup.Name = StringTable.aij(272659683);
        themeGroup.Size = new System.Drawing.Size(356, 97);
        themeGroup.TabIndex = 0;
        themeGroup.TabStop = false;
        themeGroup.Text = StringTable.aij(272735408);
        // 
        // encodingCombo
        // 
        encodingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        encodingCombo.FormattingEnabled = true;
        encodingCombo.Items.AddRange(new object[] {
            StringTable.aij(272735405),
            StringTable.aij(272735428),
            StringTable.aij(272735486),
            StringTable.aij(272735248),
            StringTable.aij(272735243),
            StringTable.aij(272735266),
            StringTable.aij(272735323),
            StringTable.aij(272735344),
            StringTable.aij(272735342)});
        encodingCombo.Location = new System.Drawing.Point(147, 41);
        encodingCombo.Name = StringTable.aij(272735621);
        encodingCombo.Size = new System.Drawing.Size(134, 20);
        encodingCombo.TabIndex = 4;
        hintTips.SetToolTip(encodingCombo, StringTable.aij(272735677));
        // 
        // formatLabel
        // 
        formatLabel.AutoSize = true;
        formatLabel.Location = new System.Drawing.Point(11, 70);
        formatLabel.Name = StringTable.aij(272633223);
        formatLabel.Size = new System.Drawing.Size(73, 12);
        formatLabel.TabIndex = 5;
        formatLabel.Text = StringTable.aij(272735574);
        // 
        // formatHelpButton
        // 
        formatHelpButton.Location = new System.Drawing.Point(94, 66);
        formatHelpButton.Name = StringTable.aij(272682592);
        formatHelpButton.Size = new System.Drawing.Size(42, 23);
        formatHelpButton.TabIndex = 6;
        formatHelpButton.Text = StringTable.aij(272635428);
        hintTips.SetToolTip(formatHelpButton, StringTable.aij(272735561));
        formatHelpButton.Click += new System.EventHandler(BrowseSecondaryFolder);
        // 
        // encodingLabel
        // 
        encodingLabel.AutoSize = true;
        encodingLabel.Location = new System.Drawing.Point(10, 44);
        encodingLabel.Name = StringTable.aij(272636888);
        encodingLabel.Size = new System.Drawing.Size(127, 12);
        encodingLabel.TabIndex = 3;
        encodingLabel.Text = StringTable.aij(272735872);
        // 
        // ShowStatusBarCheck
        // 
        ShowStatusBarCheck.AutoSize = true;
        ShowStatusBarCheck.Checked = true;
        ShowStatusBarCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        ShowStatusBarCheck.Location = new System.Drawing.Point(10, 18);
        ShowStatusBarCheck.Name = StringTable.aij(272735905);
        ShowStatusBarCheck.Size = new System.Drawing.Size(144, 16);
        ShowStatusBarCheck.TabIndex = 0;
        ShowStatusBarCheck.Text = StringTable.aij(272735966);
        hintTips.SetToolTip(ShowStatusBarCheck, StringTable.aij(272735999));
        ShowStatusBarCheck.UseVisualStyleBackColor = true;
        // 
        // FooterText
        // 
        FooterText.AllowDrop = true;
        FooterText.Location = new System.Drawing.Point(136, 67);
        FooterText.Name = StringTable.aij(272735824);
        FooterText.ReadOnly = true;
        FooterText.Size = new System.Drawing.Size(213, 19);
        FooterText.TabIndex = 7;
        hintTips.SetToolTip(FooterText, StringTable.aij(272735818));
        FooterText.DragDrop += new System.Windows.Forms.DragEventHandler(DropFolderOnSecondaryField);
        FooterText.DragEnter += new System.Windows.Forms.DragEventHandler(AllowDropOnSecondaryField);
        // 
        // startWithWindowsCheck
        // 
        startWithWindowsCheck.AutoSize = true;
        startWithWindowsCheck.Location = new System.Drawing.Point(238, 18);
        startWithWindowsCheck.Name = StringTable.aij(272736173);
        startWithWindowsCheck.Size = new System.Drawing.Size(114, 16);
        startWithWindowsCheck.TabIndex = 2;
        startWithWindowsCheck.Text = StringTable.aij(272736200);
        startWithWindowsCheck.UseVisualStyleBackColor = true;
        startWithWindowsCheck.Visible = false;
        // 
        // confirmDeleteCheck
        // 
        confirmDeleteCheck.AutoSize = true;
        confirmDeleteCheck.Location = new System.Drawing.Point(160, 18);
        confirmDeleteCheck.Name = StringTable.aij(272736225);
        confirmDeleteCheck.Size = new System.Drawing.Size(72, 16);
        confirmDeleteCheck.TabIndex = 1;
        confirmDeleteCheck.Text = StringTable.aij(272736031);
        confirmDeleteCheck.UseVisualStyleBackColor = true;
        confirmDeleteCheck.Visible = false;
        // 
        // limitGroup
        // 
        limitGroup.Controls.Add(ExtraPathBox);
        limitGroup.Controls.Add(browseOutputButton);
        limitGroup.Controls.Add(levelCombo);
        limitGroup.Controls.Add(warningLabel);
        limitGroup.Controls.Add(levelLabel);
        limitGroup.Controls.Add(scheduleGroup);
        limitGroup.Controls.Add(browseExtraButton);
        limitGroup.Location = new System.Drawing.Point(10, 159);
        limitGroup.Name = StringTable.aij(272736014);
        limitGroup.Size = new System.Drawing.Size(356, 147);
        limitGroup.TabIndex = 4;
        limitGroup.TabStop = false;
        // 
        // ExtraPathBox
        // 
        ExtraPathBox.AllowDrop = true;
        ExtraPathBox.Location = new System.Drawing.Point(134, 22);
        ExtraPathBox.Name = StringTable.aij(272736034);
        ExtraPathBox.ReadOnly = true;
        ExtraPathBox.Size = new System.Drawing.Size(213, 19);
        ExtraPathBox.TabIndex = 2;
        hintTips.SetToolTip(ExtraPathBox, StringTable.aij(272736085));
        ExtraPathBox.DragDrop += new System.Windows.Forms.DragEventHandler(DropFolderOnAltField);
        ExtraPathBox.DragEnter += new System.Windows.Forms.DragEventHandler(AllowDropOnAltField);
        // 
        // browseOutputButton
        // 
        browseOutputButton.Font = new System.Drawing.Font(StringTable.aij(272669820), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        browseOutputButton.Location = new System.Drawing.Point(249, 47);
        browseOutputButton.Name = StringTable.aij(272732350);
        browseOutputButton.Size = new System.Drawing.Size(100, 24);
        browseOutputButton.TabIndex = 5;
        browseOutputButton.Text = StringTable.aij(272658636);
        hintTips.SetToolTip(browseOutputButton, StringTable.aij(272732369));
        browseOutputButton.Click += new System.EventHandler(ResetCacheClick);
        // 
        // levelCombo
        // 
        levelCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        levelCombo.FormattingEnabled = true;
        levelCombo.Items.AddRange(new object[] {
            StringTable.aij(272732410),
            StringTable.aij(272732179),
            StringTable.aij(272732169),
            StringTable.aij(272732199),
            StringTable.aij(272732253),
            StringTable.aij(272732281),
            StringTable.aij(272732570)});
        levelCombo.Location = new System.Drawing.Point(92, 49);
        levelCombo.Name = StringTable.aij(272732599);
        levelCombo.Size = new System.Drawing.Size(156, 20);
        levelCombo.TabIndex = 4;
        hintTips.SetToolTip(levelCombo, StringTable.aij(272732591));
        // 
        // warningLabel
        // 
        warningLabel.AutoSize = true;
        warningLabel.Location = new System.Drawing.Point(8, 28);
        warningLabel.Name = StringTable.aij(272635055);
        warningLabel.Size = new System.Drawing.Size(73, 12);
        warningLabel.TabIndex = 0;
        warningLabel.Text = StringTable.aij(272732668);
        // 
        // levelLabel
        // 
        levelLabel.AutoSize = true;
        levelLabel.Location = new System.Drawing.Point(8, 52);
        levelLabel.Name = StringTable.aij(272732439);
        levelLabel.Size = new System.Drawing.Size(83, 12);
        levelLabel.TabIndex = 3;
        levelLabel.Text = StringTable.aij(272732424);
        // 
        // scheduleGroup
        // 
        scheduleGroup.Controls.Add(hoursLabel);
        scheduleGroup.Controls.Add(minutesLabel);
        scheduleGroup.Controls.Add(OpacityBox);
        scheduleGroup.Controls.Add(PriorityComboBox);
        scheduleGroup.Controls.Add(ratioLabel);
        scheduleGroup.Controls.Add(unitLabel);
        scheduleGroup.Controls.Add(ProxyCheck);
        scheduleGroup.Location = new System.Drawing.Point(8, 74);
        scheduleGroup.Name = StringTable.aij(272732449);
        scheduleGroup.Size = new System.Drawing.Size(342, 67);
        scheduleGroup.TabIndex = 6;
        scheduleGroup.TabStop = false;
        scheduleGroup.Text = StringTable.aij(272732505);
        // 
        // hoursLabel
        // 
        hoursLabel.AutoSize = true;
        hoursLabel.Location = new System.Drawing.Point(108, 43);
        hoursLabel.Name = StringTable.aij(272732530);
        hoursLabel.Size = new System.Drawing.Size(74, 12);
        hoursLabel.TabIndex = 5;
        hoursLabel.Text = StringTable.aij(272732522);
        // 
        // minutesLabel
        // 
        minutesLabel.AutoSize = true;
        minutesLabel.Location = new System.Drawing.Point(275, 18);
        minutesLabel.Name = StringTable.aij(272637863);
        minutesLabel.Size = new System.Drawing.Size(62, 12);
        minutesLabel.TabIndex = 2;
        minutesLabel.Text = StringTable.aij(272637255);
        // 
        // OpacityBox
        // 
        OpacityBox.Location = new System.Drawing.Point(54, 41);
        OpacityBox.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
        OpacityBox.Name = StringTable.aij(272635125);
        OpacityBox.Size = new System.Drawing.Size(48, 19);
        OpacityBox.TabIndex = 4;
        OpacityBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        hintTips.SetToolTip(OpacityBox, StringTable.aij(272732825));
        OpacityBox.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
        // 
        // PriorityComboBox
        // 
        PriorityComboBox.DropDownHeight = 116;
        PriorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        PriorityComboBox.DropDownWidth = 192;
        PriorityComboBox.FormattingEnabled = true;
        PriorityComboBox.IntegralHeight = false;
        PriorityComboBox.Items.AddRange(new object[] {
            StringTable.aij(272637930),
            StringTable.aij(272637717),
            StringTable.aij(272637736),
            StringTable.aij(272637823),
            StringTable.aij(272633984),
            StringTable.aij(272634021),
            StringTable.aij(272634096),
            StringTable.aij(272633887),
            StringTable.aij(272633898),
            StringTable.aij(272633983),
            StringTable.aij(272634248),
            StringTable.aij(272634331),
            StringTable.aij(272634350),
            StringTable.aij(272634173),
            StringTable.aij(272634230),
            StringTable.aij(272634507)});
        PriorityComboBox.Location = new System.Drawing.Point(54, 15);
        PriorityComboBox.Name = StringTable.aij(272634562);
        PriorityComboBox.Size = new System.Drawing.Size(215, 20);
        PriorityComboBox.TabIndex = 1;
        hintTips.SetToolTip(PriorityComboBox, StringTable.aij(272732882));
        // 
        // ratioLabel
        // 
        ratioLabel.AutoSize = true;
        ratioLabel.Location = new System.Drawing.Point(13, 18);
        ratioLabel.Name = StringTable.aij(272683445);
        ratioLabel.Size = new System.Drawing.Size(35, 12);
        ratioLabel.TabIndex = 0;
        ratioLabel.Text = StringTable.aij(272632867);
        // 
        // unitLabel
        // 
        unitLabel.AutoSize = true;
        unitLabel.Location = new System.Drawing.Point(13, 45);
        unitLabel.Name = StringTable.aij(272732903);
        unitLabel.Size = new System.Drawing.Size(35, 12);
        unitLabel.TabIndex = 3;
        unitLabel.Text = StringTable.aij(272632925);
        // 
        // ProxyCheck
        // 
        ProxyCheck.Checked = true;
        ProxyCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        ProxyCheck.Location = new System.Drawing.Point(188, 42);
        ProxyCheck.Name = StringTable.aij(272732703);
        ProxyCheck.Size = new System.Drawing.Size(153, 18);
        ProxyCheck.TabIndex = 6;
        ProxyCheck.Text = StringTable.aij(272732724);
        hintTips.SetToolTip(ProxyCheck, StringTable.aij(272732767));
        // 
        // browseExtraButton
        // 
        browseExtraButton.Location = new System.Drawing.Point(92, 21);
        browseExtraButton.Name = StringTable.aij(272733116);
        browseExtraButton.Size = new System.Drawing.Size(42, 23);
        browseExtraButton.TabIndex = 1;
        browseExtraButton.Text = StringTable.aij(272635428);
        hintTips.SetToolTip(browseExtraButton, StringTable.aij(272733137));
        browseExtraButton.Click += new System.EventHandler(BrowseAltFolderOne);
        // 
        // advancedTab
        // 
        advancedTab.Controls.Add(testButton);
        advancedTab.Controls.Add(classView);
        advancedTab.Location = new System.Drawing.Point(4, 25);
        advancedTab.Name = StringTable.aij(272733162);
        advancedTab.Size = new System.Drawing.Size(605, 306);
        advancedTab.TabIndex = 5;
        advancedTab.Text = StringTable.aij(272732953);
        advancedTab.UseVisualStyleBackColor = true;
        // 
        // testButton
        // 
        testButton.Location = new System.Drawing.Point(9, 8);
        testButton.Name = StringTable.aij(272732938);
        testButton.Size = new System.Drawing.Size(106, 23);
        testButton.TabIndex = 1;
        testButton.Text = StringTable.aij(272732988);
        hintTips.SetToolTip(testButton, StringTable.aij(272733017));
        testButton.UseVisualStyleBackColor = true;
        testButton.Click += new System.EventHandler(ShowContextMenu);
        // 
        // classView
        // 
        classView.Location = new System.Drawing.Point(9, 8);
        classView.Name = StringTable.aij(272659352);
        classView.Size = new System.Drawing.Size(587, 436);
        classView.TabIndex = 0;
        // 
        // openFileChooser
        // 
        openFileChooser.FileName = StringTable.aij(272649739);
        // 
        // ListContextMenu
        // 
        ListContextMenu.Font = new System.Drawing.Font(StringTable.aij(272669820), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        ListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            openMenuItem,
            renameMenuItem,
            listSeparator,
            deleteMenuItem});
        ListContextMenu.Name = StringTable.aij(272733388);
        ListContextMenu.Size = new System.Drawing.Size(175, 76);
        // 
        // openMenuItem
        // 
        openMenuItem.Name = StringTable.aij(272733417);
        openMenuItem.Size = new System.Drawing.Size(174, 22);
        openMenuItem.Text = StringTable.aij(272733193);
        openMenuItem.Click += new System.EventHandler(MoveItemUp);
        // 
        // renameMenuItem
        // 
        renameMenuItem.Name = StringTable.aij(272733222);
        renameMenuItem.Size = new System.Drawing.Size(174, 22);
        renameMenuItem.Text = StringTable.aij(272733252);
        renameMenuItem.Click += new System.EventHandler(MoveItemDown);
        // 
        // listSeparator
        // 
        listSeparator.Name = StringTable.aij(272672358);
        listSeparator.Size = new System.Drawing.Size(171, 6);
        // 
        // deleteMenuItem
        // 
        deleteMenuItem.Name = StringTable.aij(272733309);
        deleteMenuItem.Size = new System.Drawing.Size(174, 22);
        deleteMenuItem.Text = StringTable.aij(272683085);
        deleteMenuItem.Click += new System.EventHandler(ToggleSelectedItemCheck);
        // 
        // tabContextMenu
        // 
        tabContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tabCloseMenuItem,
            tabRenameMenuItem,
            tabMoveMenuItem});
        tabContextMenu.Name = StringTable.aij(272687023);
        tabContextMenu.Size = new System.Drawing.Size(182, 70);
        // 
        // tabCloseMenuItem
        // 
        tabCloseMenuItem.Name = StringTable.aij(272733575);
        tabCloseMenuItem.Size = new System.Drawing.Size(181, 22);
        tabCloseMenuItem.Text = StringTable.aij(272733604);
        tabCloseMenuItem.Click += new System.EventHandler(ReloadDefaultClasses);
        // 
        // tabRenameMenuItem
        // 
        tabRenameMenuItem.Name = StringTable.aij(272733637);
        tabRenameMenuItem.Size = new System.Drawing.Size(181, 22);
        tabRenameMenuItem.Text = StringTable.aij(272733674);
        tabRenameMenuItem.Click += new System.EventHandler(LoadClassFile);
        // 
        // tabMoveMenuItem
        // 
        tabMoveMenuItem.Name = StringTable.aij(272733445);
        tabMoveMenuItem.Size = new System.Drawing.Size(181, 22);
        tabMoveMenuItem.Text = StringTable.aij(272733482);
        tabMoveMenuItem.Click += new System.EventHandler(SaveClassFile);
        // 
        // TreeContextMenu
        // 
        TreeContextMenu.Font = new System.Drawing.Font(StringTable.aij(272669820), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        TreeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            treeExpandItem,
            treeCollapseItem,
            treeSeparator,
            treeRefreshItem});
        TreeContextMenu.Name = StringTable.aij(272733388);
        TreeContextMenu.Size = new System.Drawing.Size(175, 76);
        // 
        // treeExpandItem
        // 
        treeExpandItem.Name = StringTable.aij(272733509);
        treeExpandItem.Size = new System.Drawing.Size(174, 22);
        treeExpandItem.Text = StringTable.aij(272733193);
        treeExpandItem.Click += new System.EventHandler(MoveSecondItemUp);
        // 
        // treeCollapseItem
        // 
        treeCollapseItem.Name = StringTable.aij(272733540);
        treeCollapseItem.Size = new System.Drawing.Size(174, 22);
        treeCollapseItem.Text = StringTable.aij(272733252);
        treeCollapseItem.Click += new System.EventHandler(MoveSecondItemDown);
        // 
        // treeSeparator
        // 
        treeSeparator.Name = StringTable.aij(272651347);
        treeSeparator.Size = new System.Drawing.Size(171, 6);
        // 
        // treeRefreshItem
        // 
        treeRefreshItem.Name = StringTable.aij(272733829);
        treeRefreshItem.Size = new System.Drawing.Size(174, 22);
        treeRefreshItem.Text = StringTable.aij(272683085);
        treeRefreshItem.Click += new System.EventHandler(ToggleSecondListItemCheck);
        // 
        // OptionsForm2
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(612, 359);
        this.Controls.Add(browseButton);
        this.Controls.Add(statusLabel);
        this.Controls.Add(dismissButton);
        this.Controls.Add(confirmButton);
        this.Controls.Add(statusBar);
        this.Controls.Add(mainTabs);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.aij(272681779));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.aij(272733870);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.aij(272733919);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(HandleFormClosed);
        this.Load += new System.EventHandler(HandleFormLoad);
        mainTabs.ResumeLayout(false);
        generalTab.ResumeLayout(false);
        startupGroup.ResumeLayout(false);
        displayGroup.ResumeLayout(false);
        displayGroup.PerformLayout();
        optionsGroup.ResumeLayout(false);
        optionsGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)LimitUpDown).EndInit();
        listTab.ResumeLayout(false);
        listTab.PerformLayout();
        sourcesTab.ResumeLayout(false);
        sourcesTab.PerformLayout();
        AdvancedGroup.ResumeLayout(false);
        AdvancedGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)MaxDepthBox).EndInit();
        ResultContextMenu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)PatternLimitBox).EndInit();
        exportGroup.ResumeLayout(false);
        exportGroup.PerformLayout();
        PathGroup.ResumeLayout(false);
        PathGroup.PerformLayout();
        themeGroup.ResumeLayout(false);
        themeGroup.PerformLayout();
        limitGroup.ResumeLayout(false);
        limitGroup.PerformLayout();
        scheduleGroup.ResumeLayout(false);
        scheduleGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)OpacityBox).EndInit();
        advancedTab.ResumeLayout(false);
        ListContextMenu.ResumeLayout(false);
        tabContextMenu.ResumeLayout(false);
        TreeContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
