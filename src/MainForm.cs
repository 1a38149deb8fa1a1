/*
 * Shows a modal dialog that lists result entries, marks which ones will be acted on according to
 * two pattern options and the selected mode, and collects a target folder and an optional name
 * pattern. The constructor builds the controls, seeds the folder history with the temp path and
 * installs a column sorter. Load attaches the options' context menu and calls RefreshResults,
 * which every mode change calls again. The folder and name histories are most-recent-first lists
 * capped at ten entries. OK checks that the folder exists unless the third mode is selected, then
 * closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public sealed class MainForm : Form {
    /// <summary>
    /// Holds the current sort column and order; the constructor, SortListBy and UpdateColumnHeaders
    /// all read or change this one instance.
    /// </summary>
    private ColumnSorter sorter;
    
    private IContainer components;
    private  ToolTip toolTip;
    private  GroupBox optionsGroup;
    private  Button browseButton, okButton, cancelButton, helpButton;
    private  Label totalLabel;
    private  FolderBrowserDialog folderBrowser;
    public  RadioButton firstModeRadio, secondModeRadio;
    public  ComboBox pathComboBox;
    public  CheckBox subfoldersCheck;
    public  RadioButton thirdModeRadio;
    public  ListView resultsList;
    public  CheckBox hideCheck;
    public  ComboBox nameComboBox;
    public  Label nameCaptionLabel, previewLabel;
    public  ContextMenuStrip contextMenu;
    public  ToolStripMenuItem presetMenu, presetItemOne, presetItemTwo, presetItemThree, strategyMenu, strategyItemOne, strategyItemTwo, strategyItemThree, strategyItemFour, strategyItemFive, strategyItemSix, strategyItemSeven, strategyItemEight, strategyItemNine, styleMenu, styleItemOne, styleItemTwo, styleItemThree, styleItemFour;
    public  ToolStripMenuItem styleItemFive, styleItemSix, styleItemSeven, styleItemEight, styleItemNine, modeMenu, modeItemOne, modeItemTwo, modeItemThree, modeItemFour, modeItemFive, modeItemSix, modeItemSeven, modeItemEight, modeItemNine, modeItemTen;
    public  CheckBox customNameCheck;
    private Label sequenceLabel;
    public  NumericUpDown limitNumeric;
    public  CheckBox keepExtensionCheck;
    private GroupBox nameGroup;
    private Label fileNameLabel;
    private ColumnHeader fileColumn, actionColumn, targetColumn;
    private Label countLabel;
    public GroupBox folderGroup;
    public CheckBox extraCheck;
    
    public MainForm() {
        InitializeComponent();

        pathComboBox.Items.Add(Path.GetTempPath());
        pathComboBox.SelectedIndex = 0;
        
        // The column kinds are given in column order: file name, status (compared as State) and
        // target.
        sorter = new ColumnSorter(false, 0, SortOrder.Ascending, ColumnSorter.ColumnKind.Text);
        sorter.SetColumnKinds(new ColumnSorter.ColumnKind[] { ColumnSorter.ColumnKind.Text, ColumnSorter.ColumnKind.State, ColumnSorter.ColumnKind.Text });
        resultsList.ListViewItemSorter = sorter;
        // Selecting column 1 and then forcing Descending makes the first view sort by the status
        // column, descending, whatever order ToggleColumn leaves behind.
        sorter.ToggleColumn(1);
        sorter.SetOrder(SortOrder.Descending);
        resultsList.Sort();

        // The designer items are replaced by a single default name entry, which becomes selected.
        nameComboBox.Items.Clear();
        nameComboBox.Items.Add(StringTable.GetString(272679954));
        nameComboBox.SelectedIndex = 0;
    }

    #region Events
    
    private void MainForm_Load(object sender, EventArgs e) {
        nameComboBox.ContextMenuStrip = eSIMILAR.eSIMILAR.Options.ResultContextMenu;

        // Enter triggers OK, Escape triggers Cancel, and focus starts on Cancel.
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ActiveControl = cancelButton;
        
        RefreshResults();
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
    }

    public void UpdateColumnHeaders(ListView list) {
        list.Columns[0].Text = StringTable.GetString(272633281);
        list.Columns[1].Text = StringTable.GetString(272633292);
        list.Columns[2].Text = StringTable.GetString(272682344);
        // All three captions are reset first, so only the current sort column carries the order
        // prefix. This assumes the list has at least three columns.
        list.Columns[sorter.SortColumn].Text = (sorter.Order == SortOrder.Descending ? StringTable.GetString(272633318) : StringTable.GetString(272633339)) + list.Columns[sorter.SortColumn].Text;
    }

    public void SortListBy(ListView list, int column, bool toggle) {
        // The sorter is reassigned before sorting so that the list is sure to use this form's
        // comparer.
        list.ListViewItemSorter = sorter;
        
        if (toggle) sorter.ToggleColumn(column);
        else sorter.SetColumn(column);
        
        list.Sort();
        UpdateColumnHeaders(list);   
    }

    /// <summary>
    /// Keeps the history most-recent-first, with at most ten entries. A path already at index 4
    /// moves to index 0 and the count stays the same. A new path added to a full list drops index 9
    /// first, so the count stays at 10.
    /// </summary>
    public void AddRecentPath(String path) {
        int pos = pathComboBox.Items.IndexOf(path);
        
        if (pos == -1) {
            if (pathComboBox.Items.Count >= 10) pathComboBox.Items.RemoveAt(9);
        } else pathComboBox.Items.RemoveAt(pos);
        
        pathComboBox.Items.Insert(0, path);
        pathComboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Each row's Tag is another ListViewItem whose Tag is the ListEntry, which supplies the source
    /// path.
    /// </summary>
    public void RefreshResults() {
        bool element = false;
        int  count = 0;

        resultsList.BeginUpdate();
        Cursor.Current = Cursors.WaitCursor;

        foreach (ListViewItem el in resultsList.Items) {
            // A row is considered only when CopyForm.IsMatch is false both for the file name
            // against IncludeText and for the directory against ExcludeText. Otherwise it is
            // grayed with an excluded status.
            if (!CopyForm.IsMatch(eSIMILAR.eSIMILAR.Options.IncludeText, Path.GetFileName(((ListEntry)((ListViewItem)el.Tag).Tag).Source.FullPath) + StringTable.GetString(272691660), RegexOptions.IgnoreCase, false) &&
                !CopyForm.IsMatch(eSIMILAR.eSIMILAR.Options.ExcludeText, Path.GetDirectoryName(((ListEntry)((ListViewItem)el.Tag).Tag).Source.FullPath) + StringTable.GetString(272691660), RegexOptions.IgnoreCase, false)) {

                // This assignment both sets the check box and tests it. In the first mode every
                // considered row is checked. In the other modes a row is checked only if
                // CombineFlags(16384) shares no bit with 16435.
                if (el.Checked = (firstModeRadio.Checked || (((ListEntry)((ListViewItem)el.Tag).Tag).Source.CombineFlags(16384) & 16435) == 0)) {
                    count++;

                    if (firstModeRadio.Checked) el.SubItems[1].Text = StringTable.GetString(272679941);
                    else if (secondModeRadio.Checked) el.SubItems[1].Text = StringTable.GetString(272690764);
                    else if (thirdModeRadio.Checked) el.SubItems[1].Text = StringTable.GetString(272682453);
                    else el.SubItems[1].Text = String.Empty;

                    el.ForeColor = Color.Black;

                    element = true;
                } else {
                    el.SubItems[1].Text = StringTable.GetString(272633325);
                    el.ForeColor = Color.Gray;
                } 
            } else {
                el.SubItems[1].Text = StringTable.GetString(272633112);
                el.ForeColor = Color.Gray;
            }
        }
        
        // Shows the checked count against the total row count. OK stays disabled until at least
        // one row is checked.
        countLabel.Text = count.ToString() + StringTable.GetString(272684012) + resultsList.Items.Count.ToString();
        okButton.Enabled = element;

        Cursor.Current = Cursors.Default;
        resultsList.EndUpdate();
    }
    
    private void ResultsList_ColumnClick(object sender, ColumnClickEventArgs e) {
        SortListBy((ListView)sender, e.Column, true); 
    }

    private void ModeRadio_CheckedChanged(object sender, EventArgs e) {
        // The chained assignments enable subfoldersCheck only in the third mode and disable the
        // folder, hide and custom-name controls there. The non-short-circuit & makes the
        // assignments run even when customNameCheck is unchecked. Both the radio losing the check
        // and the one gaining it raise this event.
        nameGroup.Enabled = (customNameCheck.Checked &
                       (browseButton.Enabled = pathComboBox.Enabled = hideCheck.Enabled =
                        customNameCheck.Enabled = !(subfoldersCheck.Enabled = thirdModeRadio.Checked)));

        RefreshResults();
    }
    
    private void BrowseButton_Click(object sender, EventArgs e) {
        // The prompt depends on the mode. The browser opens at whatever text the path box
        // currently holds.
        folderBrowser.Description = (firstModeRadio.Checked ? StringTable.GetString(272679941) : StringTable.GetString(272633095));
        folderBrowser.SelectedPath = pathComboBox.Text;
        folderBrowser.ShowNewFolderButton = true;

        if (folderBrowser.ShowDialog() == DialogResult.OK)
            pathComboBox.Text = folderBrowser.SelectedPath;
    }

    private void OkButton_Click(object sender, EventArgs e) {
        // The third mode skips folder validation and both history updates.
        if (!thirdModeRadio.Checked) {
            string path = pathComboBox.Text;

            if (!Directory.Exists(path)) {
                MessageDialog dialog = new MessageDialog(secondModeRadio.Checked ? StringTable.GetString(272690764) : StringTable.GetString(272675031),
                            String.Empty,
                            StringTable.GetString(272674838),
                            Font,
                            global::System.Drawing.SystemIcons.Error, 3,
                            DialogResult.None,
                            DialogResult.None,
                            DialogResult.OK);
                dialog.ShowInTaskbar = false;

                dialog.ShowDialog();
                dialog.Dispose();

                // Returning without setting DialogResult keeps the dialog open so that the user
                // can correct the path.
                return;
            }

            // This repeats the AddRecentPath logic inline.
            int pos = pathComboBox.Items.IndexOf(path);
            if (pos == -1) {
                if (pathComboBox.Items.Count >= 10) pathComboBox.Items.RemoveAt(9);
            } else pathComboBox.Items.RemoveAt(pos);
            pathComboBox.Items.Insert(0, path);
            pathComboBox.SelectedIndex = 0;

            string name = nameComboBox.Text;
            // The name history changes only when a custom name is enabled and not empty.
            if (customNameCheck.Checked && name != String.Empty) {
                pos = nameComboBox.Items.IndexOf(name);
                if (pos == -1) {
                    if (nameComboBox.Items.Count >= 10) nameComboBox.Items.RemoveAt(9);
                } else nameComboBox.Items.RemoveAt(pos);
                nameComboBox.Items.Insert(0, name);
                nameComboBox.SelectedIndex = 0;
            }
        }

        // Setting DialogResult on a modal form closes it.
        DialogResult = DialogResult.OK;
    }

    private void CancelButton_Click(object sender, EventArgs e) {
        DialogResult = DialogResult.Cancel;
    }

    private void HelpButton_Click(object sender, EventArgs e) {
        eSIMILAR.eSIMILAR.ShowHelpTopic(eSIMILAR.eSIMILAR.Counter15);
    }

    /// <summary>
    /// Only the first invalid character found is removed, along with all its copies. Setting Text
    /// raises this handler again, so it recurses until none remain: "a:b?c" becomes "ab?c" and then
    /// "abc".
    /// </summary>
    private void NameComboBox_TextChanged(object sender, EventArgs e) {
        int pos;
        if ((pos = nameComboBox.Text.IndexOfAny(Path.GetInvalidFileNameChars())) != -1)
            nameComboBox.Text = nameComboBox.Text.Replace(nameComboBox.Text[pos].ToString(), String.Empty);

        // The preview uses the current counter value and the current time for both date arguments.
        previewLabel.Text = CopyForm.IsMatch(true, (int)limitNumeric.Value, DateTime.Now, DateTime.Now, nameComboBox.Text, StringTable.GetString(272633126));

        bool element = false;
        int i = 0;
        LabelTables tables = new LabelTables();
        // Stops at the first help label contained in the text. The counter controls are enabled
        // only if one is found.
        while (i < tables.HelpLabels.Length && !element)
            element = nameComboBox.Text.Contains(tables.HelpLabels[i++]);
        
        keepExtensionCheck.Enabled = (limitNumeric.Enabled = sequenceLabel.Enabled = element);
    }
    
    /// <summary>
    /// customNameCheck is disabled in the third mode, so this handler cannot enable the name group
    /// there.
    /// </summary>
    private void CustomNameCheck_CheckedChanged(object sender, EventArgs e) {
        nameGroup.Enabled = customNameCheck.Checked;
    }
    
    private void LimitNumeric_ValueChanged(object sender, EventArgs e) {
        previewLabel.Text = CopyForm.IsMatch(true, (int)limitNumeric.Value, DateTime.Now, DateTime.Now, nameComboBox.Text, StringTable.GetString(272633126));
    }
    
    private void PathComboBox_DragDrop(object sender, DragEventArgs e) {
        // Files are ignored. When several folders are dropped, each one overwrites the text, so
        // the last folder wins.
        if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
            foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop, false))
                if ((File.GetAttributes(path) & FileAttributes.Directory) != 0)
                    pathComboBox.Text = path;
        }
    }
    
    private void PathComboBox_DragEnter(object sender, DragEventArgs e) {
        // Any file drop is accepted here; whether the item is a directory is checked only on drop.
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
            e.Effect = DragDropEffects.Copy;
        else
            e.Effect = DragDropEffects.None;
    }

    #endregion
    
    #region Designer code
    
    protected override void Dispose(bool disposing) {
        // components owns the tooltip and the context menu, so disposing it releases both.
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Control names, captions, tooltips and menu tags all come from StringTable. The name group
    /// starts disabled, the first mode starts checked, the counter runs from 0 to 1,000,000,000
    /// starting at 1, and extraCheck and hideCheck are hidden.
    /// </summary>
    private void InitializeComponent() {
        components = new global::System.ComponentModel.Container();
        global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        toolTip = new global::System.Windows.Forms.ToolTip(components);
        subfoldersCheck = new global::System.Windows.Forms.CheckBox();
        secondModeRadio = new global::System.Windows.Forms.RadioButton();
        browseButton = new global::System.Windows.Forms.Button();
        pathComboBox = new global::System.Windows.Forms.ComboBox();
        helpButton = new global::System.Windows.Forms.Button();
        resultsList = new global::System.Windows.Forms.ListView();
        fileColumn = new global::System.Windows.Forms.ColumnHeader();
        actionColumn = new global::System.Windows.Forms.ColumnHeader();
        targetColumn = new global::System.Windows.Forms.ColumnHeader();
        optionsGroup = new global::System.Windows.Forms.GroupBox();
        extraCheck = new global::System.Windows.Forms.CheckBox();
        folderGroup = new global::System.Windows.Forms.GroupBox();
        customNameCheck = new global::System.Windows.Forms.CheckBox();
        nameGroup = new global::System.Windows.Forms.GroupBox();
        fileNameLabel = new global::System.Windows.Forms.Label();
        nameComboBox = new global::System.Windows.Forms.ComboBox();
        sequenceLabel = new global::System.Windows.Forms.Label();
        previewLabel = new global::System.Windows.Forms.Label();
        nameCaptionLabel = new global::System.Windows.Forms.Label();
        keepExtensionCheck = new global::System.Windows.Forms.CheckBox();
        limitNumeric = new global::System.Windows.Forms.NumericUpDown();
        thirdModeRadio = new global::System.Windows.Forms.RadioButton();
        firstModeRadio = new global::System.Windows.Forms.RadioButton();
        hideCheck = new global::System.Windows.Forms.CheckBox();
        okButton = new global::System.Windows.Forms.Button();
        cancelButton = new global::System.Windows.Forms.Button();
        totalLabel = new global::System.Windows.Forms.Label();
        folderBrowser = new global::System.Windows.Forms.FolderBrowserDialog();
        contextMenu = new global::System.Windows.Forms.ContextMenuStrip(components);
        presetMenu = new global::System.Windows.Forms.ToolStripMenuItem();
        presetItemOne = new global::System.Windows.Forms.ToolStripMenuItem();
        presetItemTwo = new global::System.Windows.Forms.ToolStripMenuItem();
        presetItemThree = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyMenu = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyItemOne = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyItemTwo = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyItemThree = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyItemFour = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyItemFive = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyItemSix = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyItemSeven = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyItemEight = new global::System.Windows.Forms.ToolStripMenuItem();
        strategyItemNine = new global::System.Windows.Forms.ToolStripMenuItem();
        styleMenu = new global::System.Windows.Forms.ToolStripMenuItem();
        styleItemOne = new global::System.Windows.Forms.ToolStripMenuItem();
        styleItemTwo = new global::System.Windows.Forms.ToolStripMenuItem();
        styleItemThree = new global::System.Windows.Forms.ToolStripMenuItem();
        styleItemFour = new global::System.Windows.Forms.ToolStripMenuItem();
        styleItemFive = new global::System.Windows.Forms.ToolStripMenuItem();
        styleItemSix = new global::System.Windows.Forms.ToolStripMenuItem();
        styleItemSeven = new global::System.Windows.Forms.ToolStripMenuItem();
        styleItemEight = new global::System.Windows.Forms.ToolStripMenuItem();
        styleItemNine = new global::System.Windows.Forms.ToolStripMenuItem();
        modeMenu = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemOne = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemTwo = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemThree = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemFour = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemFive = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemSix = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemSeven = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemEight = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemNine = new global::System.Windows.Forms.ToolStripMenuItem();
        modeItemTen = new global::System.Windows.Forms.ToolStripMenuItem();
        countLabel = new global::System.Windows.Forms.Label();
        optionsGroup.SuspendLayout();
        folderGroup.SuspendLayout();
        nameGroup.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.limitNumeric)).BeginInit();
        contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // subfoldersCheck
        // 
        subfoldersCheck.AutoSize = true;
        subfoldersCheck.Location = new System.Drawing.Point(105, 147);
        subfoldersCheck.Name = StringTable.GetString(272633175);
        subfoldersCheck.Size = new System.Drawing.Size(123, 16);
        subfoldersCheck.TabIndex = 6;
        subfoldersCheck.Text = StringTable.GetString(272633166);
        toolTip.SetToolTip(this.subfoldersCheck, StringTable.GetString(272633193));
        subfoldersCheck.UseVisualStyleBackColor = true;
        // 
        // secondModeRadio
        // 
        secondModeRadio.AutoSize = true;
        secondModeRadio.Location = new System.Drawing.Point(16, 40);
        secondModeRadio.Name = StringTable.GetString(272633756);
        secondModeRadio.Size = new System.Drawing.Size(64, 16);
        secondModeRadio.TabIndex = 1;
        secondModeRadio.TabStop = true;
        secondModeRadio.Text = StringTable.GetString(272660668);
        toolTip.SetToolTip(this.secondModeRadio, StringTable.GetString(272633786));
        secondModeRadio.UseVisualStyleBackColor = true;
        secondModeRadio.CheckedChanged += new global::System.EventHandler(this.ModeRadio_CheckedChanged);
        // 
        // browseButton
        // 
        browseButton.Location = new System.Drawing.Point(10, 19);
        browseButton.Name = StringTable.GetString(272633809);
        browseButton.Size = new System.Drawing.Size(68, 23);
        browseButton.TabIndex = 0;
        browseButton.Text = StringTable.GetString(272633800);
        toolTip.SetToolTip(this.browseButton, StringTable.GetString(272633855));
        browseButton.UseVisualStyleBackColor = true;
        browseButton.Click += new global::System.EventHandler(this.BrowseButton_Click);
        // 
        // pathComboBox
        // 
        pathComboBox.AllowDrop = true;
        pathComboBox.FormattingEnabled = true;
        pathComboBox.Location = new System.Drawing.Point(78, 20);
        pathComboBox.MaxDropDownItems = 10;
        pathComboBox.Name = StringTable.GetString(272633650);
        pathComboBox.Size = new System.Drawing.Size(375, 20);
        pathComboBox.TabIndex = 1;
        toolTip.SetToolTip(this.pathComboBox, StringTable.GetString(272633643));
        pathComboBox.DragDrop += new global::System.Windows.Forms.DragEventHandler(this.PathComboBox_DragDrop);
        pathComboBox.DragEnter += new global::System.Windows.Forms.DragEventHandler(this.PathComboBox_DragEnter);
        // 
        // helpButton
        // 
        helpButton.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
        helpButton.Location = new System.Drawing.Point(349, 413);
        helpButton.Name = StringTable.GetString(272681313);
        helpButton.Size = new System.Drawing.Size(75, 23);
        helpButton.TabIndex = 2;
        helpButton.Text = StringTable.GetString(272649612);
        toolTip.SetToolTip(this.helpButton, StringTable.GetString(272629910));
        helpButton.UseVisualStyleBackColor = true;
        helpButton.Click += new global::System.EventHandler(this.HelpButton_Click);
        // 
        // resultsList
        // 
        resultsList.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom)
                    | global::System.Windows.Forms.AnchorStyles.Left)
                    | global::System.Windows.Forms.AnchorStyles.Right)));
        resultsList.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
            fileColumn,
            actionColumn,
            targetColumn});
        resultsList.HideSelection = false;
        resultsList.Location = new System.Drawing.Point(8, 24);
        resultsList.MultiSelect = false;
        resultsList.Name = StringTable.GetString(272629939);
        resultsList.ShowItemToolTips = true;
        resultsList.Size = new System.Drawing.Size(562, 205);
        resultsList.TabIndex = 4;
        toolTip.SetToolTip(this.resultsList, StringTable.GetString(272629926));
        resultsList.UseCompatibleStateImageBehavior = false;
        resultsList.View = System.Windows.Forms.View.Details;
        resultsList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ResultsList_ColumnClick);
        // 
        // fileColumn
        // 
        fileColumn.Text = StringTable.GetString(272633281);
        fileColumn.Width = 180;
        // 
        // actionColumn
        // 
        actionColumn.Text = StringTable.GetString(272633292);
        actionColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // targetColumn
        // 
        targetColumn.Text = StringTable.GetString(272682344);
        targetColumn.Width = 317;
        // 
        // optionsGroup
        // 
        optionsGroup.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)
                    | global::System.Windows.Forms.AnchorStyles.Right)));
        optionsGroup.Controls.Add(extraCheck);
        optionsGroup.Controls.Add(folderGroup);
        optionsGroup.Controls.Add(customNameCheck);
        optionsGroup.Controls.Add(nameGroup);
        optionsGroup.Controls.Add(subfoldersCheck);
        optionsGroup.Controls.Add(thirdModeRadio);
        optionsGroup.Controls.Add(secondModeRadio);
        optionsGroup.Controls.Add(firstModeRadio);
        optionsGroup.Location = new System.Drawing.Point(8, 235);
        optionsGroup.Name = StringTable.GetString(272661364);
        optionsGroup.Size = new System.Drawing.Size(562, 172);
        optionsGroup.TabIndex = 2;
        optionsGroup.TabStop = false;
        optionsGroup.Text = StringTable.GetString(272633292);
        toolTip.SetToolTip(this.optionsGroup, StringTable.GetString(272630009));
        // 
        // extraCheck
        // 
        extraCheck.AutoSize = true;
        extraCheck.Location = new System.Drawing.Point(234, 147);
        extraCheck.Name = StringTable.GetString(272660325);
        extraCheck.Size = new System.Drawing.Size(228, 16);
        extraCheck.TabIndex = 7;
        extraCheck.Text = StringTable.GetString(272629762);
        toolTip.SetToolTip(this.extraCheck, StringTable.GetString(272629845));
        extraCheck.UseVisualStyleBackColor = true;
        extraCheck.Visible = false;
        // 
        // folderGroup
        // 
        folderGroup.Controls.Add(browseButton);
        folderGroup.Controls.Add(pathComboBox);
        folderGroup.Location = new System.Drawing.Point(95, 18);
        folderGroup.Name = StringTable.GetString(272630172);
        folderGroup.Size = new System.Drawing.Size(461, 51);
        folderGroup.TabIndex = 3;
        folderGroup.TabStop = false;
        folderGroup.Text = StringTable.GetString(272630195);
        // 
        // customNameCheck
        // 
        customNameCheck.AutoSize = true;
        customNameCheck.Location = new System.Drawing.Point(105, 75);
        customNameCheck.Name = StringTable.GetString(272630188);
        customNameCheck.Size = new System.Drawing.Size(76, 16);
        customNameCheck.TabIndex = 4;
        customNameCheck.Text = StringTable.GetString(272630209);
        customNameCheck.UseVisualStyleBackColor = true;
        customNameCheck.CheckedChanged += new global::System.EventHandler(this.CustomNameCheck_CheckedChanged);
        // 
        // nameGroup
        // 
        nameGroup.Controls.Add(limitNumeric);
        nameGroup.Controls.Add(nameComboBox);
        nameGroup.Controls.Add(fileNameLabel);
        nameGroup.Controls.Add(sequenceLabel);
        nameGroup.Controls.Add(previewLabel);
        nameGroup.Controls.Add(nameCaptionLabel);
        nameGroup.Controls.Add(keepExtensionCheck);
        nameGroup.Enabled = false;
        nameGroup.Location = new System.Drawing.Point(95, 75);
        nameGroup.Name = StringTable.GetString(272630266);
        nameGroup.Size = new System.Drawing.Size(461, 66);
        nameGroup.TabIndex = 5;
        nameGroup.TabStop = false;
        // 
        // fileNameLabel
        // 
        fileNameLabel.AutoSize = true;
        fileNameLabel.Location = new System.Drawing.Point(11, 22);
        fileNameLabel.Name = StringTable.GetString(272685048);
        fileNameLabel.Size = new System.Drawing.Size(61, 12);
        fileNameLabel.TabIndex = 0;
        fileNameLabel.Text = StringTable.GetString(272630255);
        // 
        // nameComboBox
        // 
        nameComboBox.FormattingEnabled = true;
        nameComboBox.Location = new System.Drawing.Point(78, 19);
        nameComboBox.Name = StringTable.GetString(272630016);
        nameComboBox.Size = new System.Drawing.Size(219, 20);
        nameComboBox.TabIndex = 1;
        toolTip.SetToolTip(this.nameComboBox, StringTable.GetString(272630079));
        nameComboBox.TextChanged += new global::System.EventHandler(this.NameComboBox_TextChanged);
        // 
        // sequenceLabel
        // 
        sequenceLabel.AutoSize = true;
        sequenceLabel.Location = new System.Drawing.Point(303, 23);
        sequenceLabel.Name = StringTable.GetString(272630422);
        sequenceLabel.Size = new System.Drawing.Size(59, 12);
        sequenceLabel.TabIndex = 2;
        sequenceLabel.Text = StringTable.GetString(272630409);
        // 
        // previewLabel
        // 
        previewLabel.Location = new System.Drawing.Point(78, 41);
        previewLabel.Name = StringTable.GetString(272630462);
        previewLabel.Size = new System.Drawing.Size(219, 17);
        previewLabel.TabIndex = 5;
        toolTip.SetToolTip(this.previewLabel, StringTable.GetString(272630486));
        // 
        // nameCaptionLabel
        // 
        nameCaptionLabel.AutoSize = true;
        nameCaptionLabel.Location = new System.Drawing.Point(49, 42);
        nameCaptionLabel.Name = StringTable.GetString(272630273);
        nameCaptionLabel.Size = new System.Drawing.Size(23, 12);
        nameCaptionLabel.TabIndex = 4;
        nameCaptionLabel.Text = StringTable.GetString(272630325);
        // 
        // keepExtensionCheck
        // 
        keepExtensionCheck.AutoSize = true;
        keepExtensionCheck.Checked = true;
        keepExtensionCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        keepExtensionCheck.Location = new System.Drawing.Point(305, 45);
        keepExtensionCheck.Name = StringTable.GetString(272630304);
        keepExtensionCheck.Size = new System.Drawing.Size(151, 16);
        keepExtensionCheck.TabIndex = 6;
        keepExtensionCheck.Text = StringTable.GetString(272630366);
        keepExtensionCheck.UseVisualStyleBackColor = true;
        // 
        // limitNumeric
        // 
        limitNumeric.Location = new System.Drawing.Point(368, 20);
        limitNumeric.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
        limitNumeric.Name = StringTable.GetString(272630397);
        limitNumeric.Size = new System.Drawing.Size(85, 19);
        limitNumeric.TabIndex = 3;
        toolTip.SetToolTip(this.limitNumeric, StringTable.GetString(272630684));
        limitNumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        limitNumeric.ValueChanged += new global::System.EventHandler(this.LimitNumeric_ValueChanged);
        // 
        // thirdModeRadio
        // 
        thirdModeRadio.AutoSize = true;
        thirdModeRadio.Location = new System.Drawing.Point(16, 146);
        thirdModeRadio.Name = StringTable.GetString(272630717);
        thirdModeRadio.Size = new System.Drawing.Size(63, 16);
        thirdModeRadio.TabIndex = 2;
        thirdModeRadio.TabStop = true;
        thirdModeRadio.Text = StringTable.GetString(272630745);
        toolTip.SetToolTip(thirdModeRadio, StringTable.GetString(272630732));
        thirdModeRadio.UseVisualStyleBackColor = true;
        thirdModeRadio.CheckedChanged += new global::System.EventHandler(this.ModeRadio_CheckedChanged);
        // 
        // firstModeRadio
        // 
        firstModeRadio.AutoSize = true;
        firstModeRadio.Checked = true;
        firstModeRadio.Location = new System.Drawing.Point(16, 18);
        firstModeRadio.Name = StringTable.GetString(272630565);
        firstModeRadio.Size = new System.Drawing.Size(66, 16);
        firstModeRadio.TabIndex = 0;
        firstModeRadio.TabStop = true;
        firstModeRadio.Text = StringTable.GetString(272648043);
        toolTip.SetToolTip(this.firstModeRadio, StringTable.GetString(272630595));
        firstModeRadio.UseVisualStyleBackColor = true;
        firstModeRadio.CheckedChanged += new global::System.EventHandler(this.ModeRadio_CheckedChanged);
        // 
        // hideCheck
        // 
        hideCheck.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
        hideCheck.AutoSize = true;
        hideCheck.Location = new System.Drawing.Point(10, 417);
        hideCheck.Name = StringTable.GetString(272630624);
        hideCheck.Size = new System.Drawing.Size(204, 16);
        hideCheck.TabIndex = 3;
        hideCheck.Text = StringTable.GetString(272630943);
        toolTip.SetToolTip(this.hideCheck, StringTable.GetString(272630954));
        hideCheck.UseVisualStyleBackColor = true;
        hideCheck.Visible = false;
        // 
        // okButton
        // 
        okButton.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
        okButton.Location = new System.Drawing.Point(497, 413);
        okButton.Name = StringTable.GetString(272632107);
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 0;
        okButton.Text = StringTable.GetString(272662237);
        toolTip.SetToolTip(this.okButton, StringTable.GetString(272631029));
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new global::System.EventHandler(this.OkButton_Click);
        // 
        // cancelButton
        // 
        cancelButton.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
        cancelButton.Location = new System.Drawing.Point(423, 413);
        cancelButton.Name = StringTable.GetString(272681638);
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 1;
        cancelButton.Text = StringTable.GetString(272681685);
        toolTip.SetToolTip(this.cancelButton, StringTable.GetString(272630804));
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += new global::System.EventHandler(this.CancelButton_Click);
        // 
        // totalLabel
        // 
        totalLabel.AutoSize = true;
        totalLabel.Location = new System.Drawing.Point(8, 8);
        totalLabel.Name = StringTable.GetString(272683445);
        totalLabel.Size = new System.Drawing.Size(69, 12);
        totalLabel.TabIndex = 0;
        totalLabel.Text = StringTable.GetString(272630839);
        // 
        // contextMenu
        // 
        contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            presetMenu,
            strategyMenu,
            styleMenu,
            modeMenu});
        contextMenu.Name = StringTable.GetString(272630830);
        contextMenu.Size = new System.Drawing.Size(124, 92);
        // 
        // presetMenu
        // 
        presetMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            presetItemOne,
            presetItemTwo,
            presetItemThree});
        presetMenu.Name = StringTable.GetString(272630854);
        presetMenu.Size = new System.Drawing.Size(123, 22);
        presetMenu.Text = StringTable.GetString(272636700);
        // 
        // presetItemOne
        // 
        presetItemOne.Name = StringTable.GetString(272630890);
        presetItemOne.Size = new System.Drawing.Size(182, 22);
        presetItemOne.Tag = StringTable.GetString(272683747);
        presetItemOne.Text = StringTable.GetString(272631181);
        // 
        // presetItemTwo
        // 
        presetItemTwo.Name = StringTable.GetString(272631212);
        presetItemTwo.Size = new System.Drawing.Size(182, 22);
        presetItemTwo.Tag = StringTable.GetString(272683755);
        presetItemTwo.Text = StringTable.GetString(272631283);
        // 
        // presetItemThree
        // 
        presetItemThree.Name = StringTable.GetString(272631058);
        presetItemThree.Size = new System.Drawing.Size(182, 22);
        presetItemThree.Tag = StringTable.GetString(272649141);
        presetItemThree.Text = StringTable.GetString(272631088);
        // 
        // strategyMenu
        // 
        strategyMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            strategyItemOne,
            strategyItemTwo,
            strategyItemThree,
            strategyItemFour,
            strategyItemFive,
            strategyItemSix,
            strategyItemSeven,
            strategyItemEight,
            strategyItemNine});
        strategyMenu.Name = StringTable.GetString(272631101);
        strategyMenu.Size = new System.Drawing.Size(123, 22);
        strategyMenu.Text = StringTable.GetString(272631112);
        // 
        // strategyItemOne
        // 
        strategyItemOne.Name = StringTable.GetString(272631163);
        strategyItemOne.Size = new System.Drawing.Size(180, 22);
        strategyItemOne.Tag = StringTable.GetString(272683747);
        strategyItemOne.Text = StringTable.GetString(272631426);
        // 
        // strategyItemTwo
        // 
        strategyItemTwo.Name = StringTable.GetString(272631433);
        strategyItemTwo.Size = new System.Drawing.Size(180, 22);
        strategyItemTwo.Tag = StringTable.GetString(272683755);
        strategyItemTwo.Text = StringTable.GetString(272631504);
        // 
        // strategyItemThree
        // 
        strategyItemThree.Name = StringTable.GetString(272631513);
        strategyItemThree.Size = new System.Drawing.Size(180, 22);
        strategyItemThree.Tag = StringTable.GetString(272649141);
        strategyItemThree.Text = StringTable.GetString(272631521);
        // 
        // strategyItemFour
        // 
        strategyItemFour.Name = StringTable.GetString(272631534);
        strategyItemFour.Size = new System.Drawing.Size(180, 22);
        strategyItemFour.Tag = StringTable.GetString(272649206);
        strategyItemFour.Text = StringTable.GetString(272631344);
        // 
        // strategyItemFive
        // 
        strategyItemFive.Name = StringTable.GetString(272631353);
        strategyItemFive.Size = new System.Drawing.Size(180, 22);
        strategyItemFive.Tag = StringTable.GetString(272631360);
        strategyItemFive.Text = StringTable.GetString(272631368);
        // 
        // strategyItemSix
        // 
        strategyItemSix.Name = StringTable.GetString(272631415);
        strategyItemSix.Size = new System.Drawing.Size(180, 22);
        strategyItemSix.Tag = StringTable.GetString(272649011);
        strategyItemSix.Text = StringTable.GetString(272631710);
        // 
        // strategyItemSeven
        // 
        strategyItemSeven.Name = StringTable.GetString(272631687);
        strategyItemSeven.Size = new System.Drawing.Size(180, 22);
        strategyItemSeven.Tag = StringTable.GetString(272631721);
        strategyItemSeven.Text = StringTable.GetString(272631761);
        // 
        // strategyItemEight
        // 
        strategyItemEight.Name = StringTable.GetString(272631774);
        strategyItemEight.Size = new System.Drawing.Size(180, 22);
        strategyItemEight.Tag = StringTable.GetString(272631776);
        strategyItemEight.Text = StringTable.GetString(272631784);
        // 
        // strategyItemNine
        // 
        strategyItemNine.Name = StringTable.GetString(272631569);
        strategyItemNine.Size = new System.Drawing.Size(180, 22);
        strategyItemNine.Tag = StringTable.GetString(272631608);
        strategyItemNine.Text = StringTable.GetString(272631584);
        // 
        // styleMenu
        // 
        styleMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            styleItemOne,
            styleItemTwo,
            styleItemThree,
            styleItemFour,
            styleItemFive,
            styleItemSix,
            styleItemSeven,
            styleItemEight,
            styleItemNine});
        styleMenu.Name = StringTable.GetString(272631597);
        styleMenu.Size = new System.Drawing.Size(123, 22);
        styleMenu.Text = StringTable.GetString(272631672);
        // 
        // styleItemOne
        // 
        styleItemOne.Name = StringTable.GetString(272631657);
        styleItemOne.Size = new System.Drawing.Size(180, 22);
        styleItemOne.Tag = StringTable.GetString(272683747);
        styleItemOne.Text = StringTable.GetString(272631426);
        // 
        // styleItemTwo
        // 
        styleItemTwo.Name = StringTable.GetString(272644272);
        styleItemTwo.Size = new System.Drawing.Size(180, 22);
        styleItemTwo.Tag = StringTable.GetString(272683755);
        styleItemTwo.Text = StringTable.GetString(272631504);
        // 
        // styleItemThree
        // 
        styleItemThree.Name = StringTable.GetString(272644315);
        styleItemThree.Size = new System.Drawing.Size(180, 22);
        styleItemThree.Tag = StringTable.GetString(272649141);
        styleItemThree.Text = StringTable.GetString(272631521);
        // 
        // styleItemFour
        // 
        styleItemFour.Name = StringTable.GetString(272644323);
        styleItemFour.Size = new System.Drawing.Size(180, 22);
        styleItemFour.Tag = StringTable.GetString(272649206);
        styleItemFour.Text = StringTable.GetString(272631344);
        // 
        // styleItemFive
        // 
        styleItemFive.Name = StringTable.GetString(272644101);
        styleItemFive.Size = new System.Drawing.Size(180, 22);
        styleItemFive.Tag = StringTable.GetString(272631360);
        styleItemFive.Text = StringTable.GetString(272644140);
        // 
        // styleItemSix
        // 
        styleItemSix.Name = StringTable.GetString(272644187);
        styleItemSix.Size = new System.Drawing.Size(180, 22);
        styleItemSix.Tag = StringTable.GetString(272649011);
        styleItemSix.Text = StringTable.GetString(272631710);
        // 
        // styleItemSeven
        // 
        styleItemSeven.Name = StringTable.GetString(272644194);
        styleItemSeven.Size = new System.Drawing.Size(180, 22);
        styleItemSeven.Tag = StringTable.GetString(272631721);
        styleItemSeven.Text = StringTable.GetString(272631761);
        // 
        // styleItemEight
        // 
        styleItemEight.Name = StringTable.GetString(272644484);
        styleItemEight.Size = new System.Drawing.Size(180, 22);
        styleItemEight.Tag = StringTable.GetString(272631776);
        styleItemEight.Text = StringTable.GetString(272631784);
        // 
        // styleItemNine
        // 
        styleItemNine.Name = StringTable.GetString(272644526);
        styleItemNine.Size = new System.Drawing.Size(180, 22);
        styleItemNine.Tag = StringTable.GetString(272631608);
        styleItemNine.Text = StringTable.GetString(272631584);
        // 
        // modeMenu
        // 
        modeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            modeItemOne,
            modeItemTwo,
            modeItemThree,
            modeItemFour,
            modeItemFive,
            modeItemSix,
            modeItemSeven,
            modeItemEight,
            modeItemNine,
            modeItemTen});
        modeMenu.Name = StringTable.GetString(272644593);
        modeMenu.Size = new System.Drawing.Size(123, 22);
        modeMenu.Text = StringTable.GetString(272644378);
        // 
        // modeItemOne
        // 
        modeItemOne.Name = StringTable.GetString(272644353);
        modeItemOne.Size = new System.Drawing.Size(180, 22);
        modeItemOne.Tag = StringTable.GetString(272683747);
        modeItemOne.Text = StringTable.GetString(272644389);
        // 
        // modeItemTwo
        // 
        modeItemTwo.Name = StringTable.GetString(272644442);
        modeItemTwo.Size = new System.Drawing.Size(180, 22);
        modeItemTwo.Tag = StringTable.GetString(272683755);
        modeItemTwo.Text = StringTable.GetString(272644473);
        // 
        // modeItemThree
        // 
        modeItemThree.Name = StringTable.GetString(272644452);
        modeItemThree.Size = new System.Drawing.Size(180, 22);
        modeItemThree.Tag = StringTable.GetString(272649141);
        modeItemThree.Text = StringTable.GetString(272644747);
        // 
        // modeItemFour
        // 
        modeItemFour.Name = StringTable.GetString(272644790);
        modeItemFour.Size = new System.Drawing.Size(180, 22);
        modeItemFour.Tag = StringTable.GetString(272649206);
        modeItemFour.Text = StringTable.GetString(272644821);
        // 
        // modeItemFive
        // 
        modeItemFive.Name = StringTable.GetString(272644800);
        modeItemFive.Size = new System.Drawing.Size(180, 22);
        modeItemFive.Tag = StringTable.GetString(272631360);
        modeItemFive.Text = StringTable.GetString(272644839);
        // 
        // modeItemSix
        // 
        modeItemSix.Name = StringTable.GetString(272644626);
        modeItemSix.Size = new System.Drawing.Size(180, 22);
        modeItemSix.Tag = StringTable.GetString(272649011);
        modeItemSix.Text = StringTable.GetString(272644657);
        // 
        // modeItemSeven
        // 
        modeItemSeven.Name = StringTable.GetString(272644668);
        modeItemSeven.Size = new System.Drawing.Size(180, 22);
        modeItemSeven.Tag = StringTable.GetString(272631721);
        modeItemSeven.Text = StringTable.GetString(272644675);
        // 
        // modeItemEight
        // 
        modeItemEight.Name = StringTable.GetString(272644686);
        modeItemEight.Size = new System.Drawing.Size(180, 22);
        modeItemEight.Tag = StringTable.GetString(272631776);
        modeItemEight.Text = StringTable.GetString(272645010);
        // 
        // modeItemNine
        // 
        modeItemNine.Name = StringTable.GetString(272645017);
        modeItemNine.Size = new System.Drawing.Size(180, 22);
        modeItemNine.Tag = StringTable.GetString(272631608);
        modeItemNine.Text = StringTable.GetString(272645052);
        // 
        // modeItemTen
        // 
        modeItemTen.Name = StringTable.GetString(272645035);
        modeItemTen.Size = new System.Drawing.Size(180, 22);
        modeItemTen.Tag = StringTable.GetString(272645071);
        modeItemTen.Text = StringTable.GetString(272645111);
        // 
        // countLabel
        // 
        countLabel.AutoSize = true;
        countLabel.Location = new System.Drawing.Point(83, 8);
        countLabel.Name = StringTable.GetString(272684610);
        countLabel.Size = new System.Drawing.Size(29, 12);
        countLabel.TabIndex = 1;
        countLabel.Text = StringTable.GetString(272662182);
        // 
        // MainForm
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        ClientSize = new System.Drawing.Size(579, 442);
        Controls.Add(countLabel);
        Controls.Add(totalLabel);
        Controls.Add(helpButton);
        Controls.Add(hideCheck);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        Controls.Add(optionsGroup);
        Controls.Add(resultsList);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Icon = (System.Drawing.Icon)(componentResourceManager.GetObject(StringTable.GetString(272681779)));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.GetString(272645090);
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.GetString(272644882);
        FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
        Load += new EventHandler(this.MainForm_Load);
        optionsGroup.ResumeLayout(false);
        optionsGroup.PerformLayout();
        folderGroup.ResumeLayout(false);
        nameGroup.ResumeLayout(false);
        nameGroup.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.limitNumeric)).EndInit();
        contextMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
    
    #endregion
}
