/*
 * Shows a dialog where the user picks entries from three class node lists. LoadClassSelection
 * keeps the caller's lists, builds a tree from each list in the ClassControl, and sets the option
 * controls from ShowOptions, OptionChecked and FirstRadioChecked. Those three fields must be set
 * before it is called. On OK, FormClosing empties the same list objects and refills them from the
 * trees, so the caller's lists hold the result. Cancel leaves them unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using CLASS_CONTROL;

public sealed class ClassSelectionForm : Form
{
	/// <summary>
	/// Set only by the OK and Cancel buttons, and FormClosing uses it to decide whether results are
	/// written back. Closing the form any other way keeps its current value.
	/// </summary>
	public bool Accepted;

	public bool ShowOptions;

	public bool OptionChecked;

	public bool FirstRadioChecked;

	/// <summary>
	/// These lists belong to the caller: they are not copied, and on OK they are cleared and
	/// refilled in place.
	/// </summary>
	public List<ClassControl.ClassNode> PrimaryNodes;

	public List<ClassControl.ClassNode> SecondaryNodes;

	public List<ClassControl.ClassNode> TertiaryNodes;

	public List<ulong> SelectedIds;

	public int ActiveMode;

	private IContainer components;

	private Button okButton;

	private Button cancelButton;

	private ToolTip toolTip;

	private CheckBox optionCheckBox;

	private ClassControl classControl;

	private Button helpButton;

	private RadioButton firstRadioButton;

	private RadioButton secondRadioButton;

	private GroupBox optionsGroupBox;

	[DebuggerNonUserCode]
	public ClassSelectionForm()
	{
		InitializeComponent();
		classControl.TreeSplit.SplitterDistance = 260;
		classControl.ResizeExtensionList(false);
	}

	private void ClassSelectionForm_Load(object sender, EventArgs e)
	{
	}

	public void LoadClassSelection(string title, bool firstOption, bool secondOption, bool thirdOption, List<ClassControl.ClassNode> primaryNodes, List<ClassControl.ClassNode> secondaryNodes, List<ClassControl.ClassNode> tertiaryNodes, List<ulong> selectedIds, List<ulong> filterIds)
	{
		Text = title;
		PrimaryNodes = primaryNodes;
		SecondaryNodes = secondaryNodes;
		TertiaryNodes = tertiaryNodes;
		SelectedIds = selectedIds;
		classControl.ApplyOptions(filterIds, firstOption, secondOption, thirdOption, true, true);
		optionsGroupBox.Visible = ShowOptions;
		optionCheckBox.Checked = OptionChecked;
		// The first radio button takes FirstRadioChecked, and the second always gets the opposite.
		secondRadioButton.Checked = !(firstRadioButton.Checked = FirstRadioChecked);
		// The tree id is 2 when FolderTree.Flags shares a bit with ClassMask, otherwise 1.
		// FormClosing uses the same test, so nodes go back to the list they came from.
		classControl.BuildTree(((eSIMILAR.eSIMILAR.FolderTree.Flags & eSIMILAR.eSIMILAR.ClassMask) != 0) ? 2 : 1, PrimaryNodes, SelectedIds, filterIds, ClassControl.NodeColorPlain);
		classControl.BuildTree(3, SecondaryNodes, SelectedIds, filterIds, ClassControl.NodeColorBlue);
		classControl.BuildTree(4, TertiaryNodes, SelectedIds, filterIds, ClassControl.NodeColorMagenta);
		classControl.RefreshItemList(true, true, true);
		base.AcceptButton = okButton;
		base.CancelButton = cancelButton;
		base.ActiveControl = okButton;
		// Starts from Options.ClassFilter and is written back only on OK.
		classControl.NewNodeCounter = eSIMILAR.eSIMILAR.Options.ClassFilter;
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		Accepted = true;
		Close();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		Accepted = false;
		Close();
	}

	private void ClassSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (Accepted)
		{
			// All four lists are emptied first and then refilled from trees 1 or 2, 3 and 4, which
			// all add to the one SelectedIds list.
			SelectedIds.Clear();
			PrimaryNodes.Clear();
			SecondaryNodes.Clear();
			TertiaryNodes.Clear();
			classControl.CollectTreeNodes(eSIMILAR.eSIMILAR.FolderTree, ((eSIMILAR.eSIMILAR.FolderTree.Flags & eSIMILAR.eSIMILAR.ClassMask) != 0) ? 2 : 1, 0, PrimaryNodes, SelectedIds);
			classControl.CollectTreeNodes(eSIMILAR.eSIMILAR.FolderTree, 3, 0, SecondaryNodes, SelectedIds);
			classControl.CollectTreeNodes(eSIMILAR.eSIMILAR.FolderTree, 4, 0, TertiaryNodes, SelectedIds);
			eSIMILAR.eSIMILAR.Options.ClassFilter = classControl.NewNodeCounter;
			OptionChecked = optionCheckBox.Checked;
			FirstRadioChecked = firstRadioButton.Checked;
			DialogResult = DialogResult.OK;
		}
		else
		{
			DialogResult = DialogResult.Cancel;
		}
	}

	private void HelpButton_Click(object sender, EventArgs e)
	{
	}

	protected override void Dispose(bool All)
	{
		if (All && components != null)
		{
			components.Dispose();
		}
		base.Dispose(All);
	}

	[System.Diagnostics.DebuggerNonUserCode]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassSelectionForm));
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.optionCheckBox = new System.Windows.Forms.CheckBox();
		this.helpButton = new System.Windows.Forms.Button();
		this.firstRadioButton = new System.Windows.Forms.RadioButton();
		this.secondRadioButton = new System.Windows.Forms.RadioButton();
		this.optionsGroupBox = new System.Windows.Forms.GroupBox();
		this.classControl = new CLASS_CONTROL.ClassControl();
		this.optionsGroupBox.SuspendLayout();
		this.SuspendLayout();

		this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.okButton.Location = new System.Drawing.Point(481, 553);
		this.okButton.Name = StringTable.Get(272681701);
		this.okButton.Size = new System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 1;
		this.okButton.Text = StringTable.Get(272658904);
		this.toolTip.SetToolTip(this.okButton, StringTable.Get(272658887));
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new System.EventHandler(this.OkButton_Click);

		this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.cancelButton.Location = new System.Drawing.Point(406, 553);
		this.cancelButton.Name = StringTable.Get(272681638);
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 2;
		this.cancelButton.Text = StringTable.Get(272681685);
		this.toolTip.SetToolTip(this.cancelButton, StringTable.Get(272658926));
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);

		this.optionCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.optionCheckBox.AutoSize = true;
		this.optionCheckBox.Location = new System.Drawing.Point(8, 14);
		this.optionCheckBox.Name = StringTable.Get(272658695);
		this.optionCheckBox.Size = new System.Drawing.Size(127, 16);
		this.optionCheckBox.TabIndex = 0;
		this.optionCheckBox.Text = StringTable.Get(272658751);
		this.toolTip.SetToolTip(this.optionCheckBox, StringTable.Get(272658780));
		this.optionCheckBox.UseVisualStyleBackColor = true;

		this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.helpButton.Location = new System.Drawing.Point(331, 553);
		this.helpButton.Name = StringTable.Get(272681313);
		this.helpButton.Size = new System.Drawing.Size(75, 23);
		this.helpButton.TabIndex = 3;
		this.helpButton.Text = StringTable.Get(272649612);
		this.toolTip.SetToolTip(this.helpButton, StringTable.Get(272658799));
		this.helpButton.UseVisualStyleBackColor = true;
		this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);

		this.firstRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.firstRadioButton.AutoSize = true;
		this.firstRadioButton.Location = new System.Drawing.Point(223, 14);
		this.firstRadioButton.Name = StringTable.Get(272659122);
		this.firstRadioButton.Size = new System.Drawing.Size(80, 16);
		this.firstRadioButton.TabIndex = 2;
		this.firstRadioButton.Text = StringTable.Get(272659110);
		this.toolTip.SetToolTip(this.firstRadioButton, StringTable.Get(272659161));
		this.firstRadioButton.UseVisualStyleBackColor = true;

		this.secondRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.secondRadioButton.AutoSize = true;
		this.secondRadioButton.Checked = true;
		this.secondRadioButton.Location = new System.Drawing.Point(141, 14);
		this.secondRadioButton.Name = StringTable.Get(272658964);
		this.secondRadioButton.Size = new System.Drawing.Size(76, 16);
		this.secondRadioButton.TabIndex = 1;
		this.secondRadioButton.TabStop = true;
		this.secondRadioButton.Text = StringTable.Get(272658953);
		this.toolTip.SetToolTip(this.secondRadioButton, StringTable.Get(272658978));
		this.secondRadioButton.UseVisualStyleBackColor = true;

		this.optionsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.optionsGroupBox.Controls.Add(this.secondRadioButton);
		this.optionsGroupBox.Controls.Add(this.firstRadioButton);
		this.optionsGroupBox.Controls.Add(this.optionCheckBox);
		this.optionsGroupBox.Location = new System.Drawing.Point(8, 541);
		this.optionsGroupBox.Name = StringTable.Get(272659057);
		this.optionsGroupBox.Size = new System.Drawing.Size(317, 36);
		this.optionsGroupBox.TabIndex = 0;
		this.optionsGroupBox.TabStop = false;
		this.optionsGroupBox.Text = StringTable.Get(272659049);
		this.optionsGroupBox.Visible = false;

		this.classControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.classControl.Font = new System.Drawing.Font(StringTable.Get(272669820), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.classControl.Location = new System.Drawing.Point(8, 8);
		this.classControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.classControl.Name = StringTable.Get(272659352);
		this.classControl.Size = new System.Drawing.Size(548, 526);
		this.classControl.TabIndex = 0;

		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		this.ClientSize = new System.Drawing.Size(563, 583);
		this.Controls.Add(this.helpButton);
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.classControl);
		this.Controls.Add(this.optionsGroupBox);
		this.Font = new System.Drawing.Font(StringTable.Get(272669820), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(272681779))));
		this.MinimumSize = new System.Drawing.Size(579, 308);
		this.Name = StringTable.Get(272659343);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(272659391);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClassSelectionForm_FormClosing);
		this.Load += new System.EventHandler(this.ClassSelectionForm_Load);
		this.optionsGroupBox.ResumeLayout(false);
		this.optionsGroupBox.PerformLayout();
		this.ResumeLayout(false);
	}
}
