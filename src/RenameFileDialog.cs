/*
 * Three WinForms dialogs and a resource helper. The caller fills RenameFileDialog's fields, either
 * directly or through its long constructor, then shows it modally. OnLoad copies those fields into
 * labels and radio buttons. The main button validates any new name and writes the outcome back
 * into ActionIndex, NewFullPath, ApplyToAllResult and DialogResult. ItemPickerDialog is reset by
 * PrepareList and reports through Result, and LogViewerForm is positioned by ShowAt and hidden
 * rather than closed. ResourceHelper loads embedded resource streams and forwards state calls to
 * eSIMILAR.eSIMILAR.Instance.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Microsoft.Win32;

public sealed class RenameFileDialog : System.Windows.Forms.Form
{
	public string ItemKind;
	public string FileName;
	public int ActionIndex;
	public bool ShowExtraOption;
	public bool IsLocked;
	public Image TopImage;
	public Image BottomImage;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label m_lblAction;
	private System.Windows.Forms.PictureBox m_ptbIcon1;
	private System.Windows.Forms.PictureBox m_ptbIcon2;
	private System.Windows.Forms.Label m_lblFileA;
	private System.Windows.Forms.Label m_lblMachineB;
	private System.Windows.Forms.GroupBox m_grpOptions;
	private System.Windows.Forms.Button m_btnReset;
	private System.Windows.Forms.Button m_btnCancel;
	private System.Windows.Forms.Button m_btnCopy;
	private System.Windows.Forms.Label m_lblFileB;
	private System.Windows.Forms.Label m_lblFileName;
	private System.Windows.Forms.ToolTip m_toolTip;
	public System.Windows.Forms.RadioButton SkipRadio;
	public System.Windows.Forms.RadioButton OverwriteRadio;
	public System.Windows.Forms.RadioButton KeepRadio;
	public System.Windows.Forms.RadioButton AskRadio;
	private System.Windows.Forms.Label m_lblFromCaption;
	private System.Windows.Forms.Label m_lblToCaption;
	private System.Windows.Forms.PictureBox m_ptbWarning;
	private System.Windows.Forms.Button m_btnIgnore;
	public System.Windows.Forms.CheckBox RememberChoice;
	public System.Windows.Forms.Label DescriptionLabel;
	public System.Windows.Forms.TextBox NewNameTextBox;

	public string Title = string.Empty;
	public string Heading = string.Empty;
	public string Description = string.Empty;
	public string Instructions = string.Empty;
	public string CurrentLocation = string.Empty;
	public string FullPath = string.Empty;
	public string TargetLocation = string.Empty;
	public string NewFullPath = string.Empty;
	public bool ApplyToAllResult = true;

	public RenameFileDialog()
	{
		#region Initialize Form

		InitializeComponent();

		#endregion
	}

	/// <summary>
	/// Maps the parameters onto the public fields in order. FileName is the last segment of
	/// szToTitle, so "C:\a\b.txt" gives "b.txt".
	/// </summary>
	public RenameFileDialog(IconSet objRoot, string szTitle, string szFromTitle, string szFromName, string szPathTitle, string szPath, string szToTitle, string szTo, int nSyncWay, bool bSkipDuplexer, bool bNoChoose)
	{
		#region Initialize Form

		InitializeComponent();

		Title = szTitle;
		Heading = szFromTitle;
		Description = szFromName;
		Instructions = szPathTitle;
		CurrentLocation = szPath;
		FullPath = szToTitle;
		TargetLocation = szTo;

		FileName = System.IO.Path.GetFileName(FullPath);
		ActionIndex = nSyncWay;
		ShowExtraOption = bSkipDuplexer;
		IsLocked = bNoChoose;
		#endregion
	}

	private void OnLoad(object sender, System.EventArgs e)
	{
		this.Text = Title;

		m_lblAction.Text = Heading;
		DescriptionLabel.Text = Description;
		m_lblFileA.Text = Instructions;
		m_lblFileB.Text = CurrentLocation;
		m_lblMachineB.Text = FullPath;
		m_lblFileName.Text = TargetLocation;

		NewNameTextBox.Text = FileName;

		// Assigns true to ApplyToAllResult and then leaves RememberChoice unchecked, whatever the
		// caller stored before showing the dialog.
		RememberChoice.Checked = !(ApplyToAllResult = true);

		m_grpOptions.Enabled = !IsLocked;

		// The case numbers must match the reverse mapping in m_btnCopy_Click. Any value outside 0
		// to 3 keeps the designer default, where KeepRadio is checked. Checking SkipRadio here
		// also fires SkipRadio_CheckedChanged, which enables the name box.
		switch(ActionIndex)
		{
			case 0:
				KeepRadio.Checked = true;
				break;
			case 1:
				OverwriteRadio.Checked = true;
				break;
			case 2:
				AskRadio.Checked = true;
				break;
			case 3:
				SkipRadio.Checked = true;
				break;
		}

		// One flag drives two controls: the Ignore button is enabled and the remember checkbox is
		// shown only when ShowExtraOption is true.
		m_btnIgnore.Enabled = RememberChoice.Visible = ShowExtraOption;

		m_ptbWarning.Image = SystemIcons.Question.ToBitmap();
		m_ptbIcon1.Image = this.TopImage;
		m_ptbIcon2.Image = this.BottomImage;

		AcceptButton = m_btnCopy;
		CancelButton = m_btnCancel;

		this.ActiveControl = m_btnCopy;

	}

	private void m_btnCopy_Click(object sender, System.EventArgs e)
	{
		// A new name is checked only for SkipRadio, the only option that enables NewNameTextBox.
		// Each failed check returns before DialogResult is set, so the dialog stays open for
		// another try.
		if(SkipRadio.Checked)
		{
			char[] arrInvalidChars = System.IO.Path.GetInvalidFileNameChars();

			if(NewNameTextBox.Text.IndexOfAny(arrInvalidChars) >= 0)
			{
				MessageDialog dlgInvalid = new MessageDialog(
					StringTable.Get(272684720),
					string.Empty,
					StringTable.Get(272684741),
					this.Font,
					SystemIcons.Error,
					3,
					System.Windows.Forms.DialogResult.None,
					System.Windows.Forms.DialogResult.None,
					System.Windows.Forms.DialogResult.OK);
				dlgInvalid.ShowDialog(this);
				dlgInvalid.Dispose();

				return;
			}

			// An empty entry is not an error here: the original FileName is put back and the user
			// must press the button again.
			if(NewNameTextBox.Text == string.Empty)
			{
				NewNameTextBox.Text = FileName;

				return;
			}

			// Both sides are lowercased, so a name that differs only in letter case counts as the
			// same and is refused.
			if(FullPath.ToLower() == NewNameTextBox.Text.ToLower())
			{
				MessageDialog dlgSame = new MessageDialog(
					StringTable.Get(272684796),
					string.Empty,
					StringTable.Get(272684569),
					this.Font,
					SystemIcons.Error,
					3,
					System.Windows.Forms.DialogResult.None,
					System.Windows.Forms.DialogResult.None,
					System.Windows.Forms.DialogResult.OK);
				dlgSame.ShowDialog(this);
				dlgSame.Dispose();

				return;
			}

			// The path is built exactly as NewFullPath is built below, so the existence test
			// covers the name that would be returned.
			if(FileSystem2.FileExists(FileSystem2.Root, System.IO.Path.GetDirectoryName(FullPath) + StringTable.Get(272685231) + NewNameTextBox.Text))
			{
				MessageDialog dlgExists = new MessageDialog(
					StringTable.Get(272684594),
					string.Empty,
					StringTable.Get(272684591),
					this.Font,
					SystemIcons.Error,
					3,
					System.Windows.Forms.DialogResult.None,
					System.Windows.Forms.DialogResult.None,
					System.Windows.Forms.DialogResult.OK);
				dlgExists.ShowDialog(this);
				dlgExists.Dispose();

				return;
			}

			// NewFullPath is set only on this branch. For the other choices it keeps whatever
			// value it already had, which is empty for a new dialog.
			NewFullPath = System.IO.Path.GetDirectoryName(FullPath) + StringTable.Get(272685231) + NewNameTextBox.Text;
		}

		// Inverse of the OnLoad switch: Keep is 0, Overwrite 1, Ask 2, and anything else, meaning
		// SkipRadio, is 3.
		if(KeepRadio.Checked)
		{
			ActionIndex = 0;
		}
		else if(OverwriteRadio.Checked)
		{
			ActionIndex = 1;
		}
		else if(AskRadio.Checked)
		{
			ActionIndex = 2;
		}
		else
		{
			ActionIndex = 3;
		}

		// This is false only when the checkbox is both enabled and checked. SkipRadio disables the
		// checkbox, so a rename always reports true.
		ApplyToAllResult = !(RememberChoice.Enabled && RememberChoice.Checked);

		// Setting DialogResult on a modal form closes it and returns this value from ShowDialog.
		DialogResult = DialogResult.OK;
	}

	private void m_btnIgnore_Click(object sender, System.EventArgs e)
	{
		DialogResult = DialogResult.Ignore;
	}

	private void m_btnCancel_Click(object sender, System.EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
	}

	private void m_btnReset_Click(object sender, System.EventArgs e)
	{

	}

	private void SkipRadio_CheckedChanged(object sender, System.EventArgs e)
	{
		// One assignment drives both controls: checking SkipRadio enables the name box and
		// disables RememberChoice, and unchecking it does the reverse.
		RememberChoice.Enabled = !(NewNameTextBox.Enabled = ((RadioButton)sender).Checked);
	}

	private void OnActivated(object sender, EventArgs e)
	{

	}

	private void OnDeactivate(object sender, EventArgs e)
	{

	}

	protected override void Dispose(bool disposing)
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout with KeepRadio checked, NewNameTextBox disabled and RememberChoice hidden,
	/// and wires the click, CheckedChanged, Load, Activated and Deactivate handlers.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameFileDialog));
		this.DescriptionLabel = new System.Windows.Forms.Label();
		this.m_lblAction = new System.Windows.Forms.Label();
		this.m_ptbIcon1 = new System.Windows.Forms.PictureBox();
		this.m_ptbIcon2 = new System.Windows.Forms.PictureBox();
		this.m_lblFileA = new System.Windows.Forms.Label();
		this.m_lblMachineB = new System.Windows.Forms.Label();
		this.m_grpOptions = new System.Windows.Forms.GroupBox();
		this.AskRadio = new System.Windows.Forms.RadioButton();
		this.NewNameTextBox = new System.Windows.Forms.TextBox();
		this.SkipRadio = new System.Windows.Forms.RadioButton();
		this.OverwriteRadio = new System.Windows.Forms.RadioButton();
		this.KeepRadio = new System.Windows.Forms.RadioButton();
		this.RememberChoice = new System.Windows.Forms.CheckBox();
		this.m_btnReset = new System.Windows.Forms.Button();
		this.m_btnCancel = new System.Windows.Forms.Button();
		this.m_btnCopy = new System.Windows.Forms.Button();
		this.m_lblFileB = new System.Windows.Forms.Label();
		this.m_lblFileName = new System.Windows.Forms.Label();
		this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.m_btnIgnore = new System.Windows.Forms.Button();
		this.m_lblFromCaption = new System.Windows.Forms.Label();
		this.m_lblToCaption = new System.Windows.Forms.Label();
		this.m_ptbWarning = new System.Windows.Forms.PictureBox();
		((System.ComponentModel.ISupportInitialize)(this.m_ptbIcon1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.m_ptbIcon2)).BeginInit();
		this.m_grpOptions.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.m_ptbWarning)).BeginInit();
		this.SuspendLayout();
		// 
		// DescriptionLabel
		// 
		this.DescriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.DescriptionLabel.Location = new System.Drawing.Point(76, 34);
		this.DescriptionLabel.Name = StringTable.Get(272684610);
		this.DescriptionLabel.Size = new System.Drawing.Size(447, 31);
		this.DescriptionLabel.TabIndex = 0;
		this.DescriptionLabel.Text = StringTable.Get(272683445);
		// 
		// m_lblAction
		// 
		this.m_lblAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.m_lblAction.BackColor = System.Drawing.SystemColors.InfoText;
		this.m_lblAction.ForeColor = System.Drawing.SystemColors.Control;
		this.m_lblAction.Location = new System.Drawing.Point(-2, 0);
		this.m_lblAction.Name = StringTable.Get(272684656);
		this.m_lblAction.Size = new System.Drawing.Size(537, 23);
		this.m_lblAction.TabIndex = 0;
		this.m_lblAction.Text = StringTable.Get(272684647);
		this.m_lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// m_ptbIcon1
		// 
		this.m_ptbIcon1.Location = new System.Drawing.Point(16, 96);
		this.m_ptbIcon1.Name = StringTable.Get(272684940);
		this.m_ptbIcon1.Size = new System.Drawing.Size(32, 32);
		this.m_ptbIcon1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.m_ptbIcon1.TabIndex = 5;
		this.m_ptbIcon1.TabStop = false;
		// 
		// m_ptbIcon2
		// 
		this.m_ptbIcon2.Location = new System.Drawing.Point(16, 160);
		this.m_ptbIcon2.Name = StringTable.Get(272684971);
		this.m_ptbIcon2.Size = new System.Drawing.Size(32, 32);
		this.m_ptbIcon2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.m_ptbIcon2.TabIndex = 6;
		this.m_ptbIcon2.TabStop = false;
		// 
		// m_lblFileA
		// 
		this.m_lblFileA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.m_lblFileA.Location = new System.Drawing.Point(75, 77);
		this.m_lblFileA.Name = StringTable.Get(272684998);
		this.m_lblFileA.Size = new System.Drawing.Size(449, 32);
		this.m_lblFileA.TabIndex = 7;
		this.m_lblFileA.Text = StringTable.Get(272685048);
		// 
		// m_lblMachineB
		// 
		this.m_lblMachineB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.m_lblMachineB.Location = new System.Drawing.Point(74, 142);
		this.m_lblMachineB.Name = StringTable.Get(272685029);
		this.m_lblMachineB.Size = new System.Drawing.Size(449, 32);
		this.m_lblMachineB.TabIndex = 8;
		this.m_lblMachineB.Text = StringTable.Get(272684831);
		// 
		// m_grpOptions
		// 
		this.m_grpOptions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.m_grpOptions.Controls.Add(this.AskRadio);
		this.m_grpOptions.Controls.Add(this.NewNameTextBox);
		this.m_grpOptions.Controls.Add(this.SkipRadio);
		this.m_grpOptions.Controls.Add(this.OverwriteRadio);
		this.m_grpOptions.Controls.Add(this.KeepRadio);
		this.m_grpOptions.Location = new System.Drawing.Point(14, 203);
		this.m_grpOptions.Name = StringTable.Get(272684808);
		this.m_grpOptions.Size = new System.Drawing.Size(509, 111);
		this.m_grpOptions.TabIndex = 1;
		this.m_grpOptions.TabStop = false;
		this.m_grpOptions.Text = StringTable.Get(272684863);
		// 
		// AskRadio
		// 
		this.AskRadio.AutoSize = true;
		this.AskRadio.Location = new System.Drawing.Point(17, 62);
		this.AskRadio.Name = StringTable.Get(272684846);
		this.AskRadio.Size = new System.Drawing.Size(84, 16);
		this.AskRadio.TabIndex = 2;
		this.AskRadio.TabStop = true;
		this.AskRadio.Text = StringTable.Get(272684865);
		this.m_toolTip.SetToolTip(this.AskRadio, StringTable.Get(272684926));
		this.AskRadio.UseVisualStyleBackColor = true;
		// 
		// NewNameTextBox
		// 
		this.NewNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.NewNameTextBox.Enabled = false;
		this.NewNameTextBox.Location = new System.Drawing.Point(160, 82);
		this.NewNameTextBox.Name = StringTable.Get(272681111);
		this.NewNameTextBox.Size = new System.Drawing.Size(331, 19);
		this.NewNameTextBox.TabIndex = 4;
		this.NewNameTextBox.WordWrap = false;
		// 
		// SkipRadio
		// 
		this.SkipRadio.AutoSize = true;
		this.SkipRadio.Location = new System.Drawing.Point(17, 83);
		this.SkipRadio.Name = StringTable.Get(272681096);
		this.SkipRadio.Size = new System.Drawing.Size(137, 16);
		this.SkipRadio.TabIndex = 3;
		this.SkipRadio.Text = StringTable.Get(272681120);
		this.m_toolTip.SetToolTip(this.SkipRadio, StringTable.Get(272681159));
		this.SkipRadio.UseVisualStyleBackColor = true;
		this.SkipRadio.CheckedChanged += new System.EventHandler(this.SkipRadio_CheckedChanged);
		// 
		// OverwriteRadio
		// 
		this.OverwriteRadio.AutoSize = true;
		this.OverwriteRadio.Location = new System.Drawing.Point(17, 40);
		this.OverwriteRadio.Name = StringTable.Get(272681044);
		this.OverwriteRadio.Size = new System.Drawing.Size(125, 16);
		this.OverwriteRadio.TabIndex = 1;
		this.OverwriteRadio.TabStop = true;
		this.OverwriteRadio.Text = StringTable.Get(272681037);
		this.m_toolTip.SetToolTip(this.OverwriteRadio, StringTable.Get(272681362));
		this.OverwriteRadio.UseVisualStyleBackColor = true;
		// 
		// KeepRadio
		// 
		this.KeepRadio.AutoSize = true;
		this.KeepRadio.Checked = true;
		this.KeepRadio.Location = new System.Drawing.Point(17, 18);
		this.KeepRadio.Name = StringTable.Get(272681407);
		this.KeepRadio.Size = new System.Drawing.Size(91, 16);
		this.KeepRadio.TabIndex = 0;
		this.KeepRadio.TabStop = true;
		this.KeepRadio.Text = StringTable.Get(272681431);
		this.m_toolTip.SetToolTip(this.KeepRadio, StringTable.Get(272681420));
		this.KeepRadio.UseVisualStyleBackColor = true;
		// 
		// RememberChoice
		// 
		this.RememberChoice.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.RememberChoice.AutoSize = true;
		this.RememberChoice.Location = new System.Drawing.Point(14, 330);
		this.RememberChoice.Name = StringTable.Get(272681449);
		this.RememberChoice.Size = new System.Drawing.Size(197, 16);
		this.RememberChoice.TabIndex = 2;
		this.RememberChoice.Text = StringTable.Get(272681247);
		this.m_toolTip.SetToolTip(this.RememberChoice, StringTable.Get(272681262));
		this.RememberChoice.UseVisualStyleBackColor = true;
		this.RememberChoice.Visible = false;
		// 
		// m_btnReset
		// 
		this.m_btnReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.m_btnReset.Location = new System.Drawing.Point(224, 326);
		this.m_btnReset.Name = StringTable.Get(272681313);
		this.m_btnReset.Size = new System.Drawing.Size(75, 23);
		this.m_btnReset.TabIndex = 6;
		this.m_btnReset.Text = StringTable.Get(272681622);
		this.m_toolTip.SetToolTip(this.m_btnReset, StringTable.Get(272681609));
		this.m_btnReset.UseVisualStyleBackColor = true;
		this.m_btnReset.Click += new System.EventHandler(this.m_btnReset_Click);
		// 
		// m_btnCancel
		// 
		this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.m_btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.m_btnCancel.Location = new System.Drawing.Point(299, 326);
		this.m_btnCancel.Name = StringTable.Get(272681638);
		this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
		this.m_btnCancel.TabIndex = 5;
		this.m_btnCancel.Text = StringTable.Get(272681685);
		this.m_toolTip.SetToolTip(this.m_btnCancel, StringTable.Get(272681674));
		this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
		// 
		// m_btnCopy
		// 
		this.m_btnCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.m_btnCopy.Location = new System.Drawing.Point(449, 326);
		this.m_btnCopy.Name = StringTable.Get(272681701);
		this.m_btnCopy.Size = new System.Drawing.Size(75, 23);
		this.m_btnCopy.TabIndex = 3;
		this.m_btnCopy.Text = StringTable.Get(272681492);
		this.m_toolTip.SetToolTip(this.m_btnCopy, StringTable.Get(272681501));
		this.m_btnCopy.Click += new System.EventHandler(this.m_btnCopy_Click);
		// 
		// m_lblFileB
		// 
		this.m_lblFileB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.m_lblFileB.Location = new System.Drawing.Point(75, 115);
		this.m_lblFileB.Name = StringTable.Get(272681514);
		this.m_lblFileB.Size = new System.Drawing.Size(449, 20);
		this.m_lblFileB.TabIndex = 19;
		this.m_lblFileB.Text = StringTable.Get(272681538);
		// 
		// m_lblFileName
		// 
		this.m_lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.m_lblFileName.Location = new System.Drawing.Point(75, 180);
		this.m_lblFileName.Name = StringTable.Get(272681551);
		this.m_lblFileName.Size = new System.Drawing.Size(449, 20);
		this.m_lblFileName.TabIndex = 20;
		this.m_lblFileName.Text = StringTable.Get(272681575);
		// 
		// m_btnIgnore
		// 
		this.m_btnIgnore.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.m_btnIgnore.Location = new System.Drawing.Point(374, 326);
		this.m_btnIgnore.Name = StringTable.Get(272681872);
		this.m_btnIgnore.Size = new System.Drawing.Size(75, 23);
		this.m_btnIgnore.TabIndex = 4;
		this.m_btnIgnore.Text = StringTable.Get(272681862);
		this.m_toolTip.SetToolTip(this.m_btnIgnore, StringTable.Get(272681905));
		this.m_btnIgnore.Click += new System.EventHandler(this.m_btnIgnore_Click);
		// 
		// m_lblFromCaption
		// 
		this.m_lblFromCaption.AutoSize = true;
		this.m_lblFromCaption.Location = new System.Drawing.Point(12, 77);
		this.m_lblFromCaption.Name = StringTable.Get(272683445);
		this.m_lblFromCaption.Size = new System.Drawing.Size(51, 12);
		this.m_lblFromCaption.TabIndex = 21;
		this.m_lblFromCaption.Text = StringTable.Get(272681976);
		// 
		// m_lblToCaption
		// 
		this.m_lblToCaption.AutoSize = true;
		this.m_lblToCaption.Location = new System.Drawing.Point(12, 142);
		this.m_lblToCaption.Name = StringTable.Get(272685048);
		this.m_lblToCaption.Size = new System.Drawing.Size(51, 12);
		this.m_lblToCaption.TabIndex = 22;
		this.m_lblToCaption.Text = StringTable.Get(272681961);
		// 
		// m_ptbWarning
		// 
		this.m_ptbWarning.Location = new System.Drawing.Point(16, 33);
		this.m_ptbWarning.Name = StringTable.Get(272681758);
		this.m_ptbWarning.Size = new System.Drawing.Size(32, 32);
		this.m_ptbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.m_ptbWarning.TabIndex = 23;
		this.m_ptbWarning.TabStop = false;
		// 
		// RenameFileDialog
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(535, 357);
		this.Controls.Add(this.m_btnIgnore);
		this.Controls.Add(this.m_ptbWarning);
		this.Controls.Add(this.m_lblToCaption);
		this.Controls.Add(this.m_lblFromCaption);
		this.Controls.Add(this.m_lblFileName);
		this.Controls.Add(this.m_lblFileB);
		this.Controls.Add(this.RememberChoice);
		this.Controls.Add(this.m_btnReset);
		this.Controls.Add(this.m_btnCancel);
		this.Controls.Add(this.m_btnCopy);
		this.Controls.Add(this.m_grpOptions);
		this.Controls.Add(this.m_lblMachineB);
		this.Controls.Add(this.m_lblFileA);
		this.Controls.Add(this.m_ptbIcon2);
		this.Controls.Add(this.m_ptbIcon1);
		this.Controls.Add(this.m_lblAction);
		this.Controls.Add(this.DescriptionLabel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(272681779))));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Get(272681760);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(272681809);
		this.Activated += new System.EventHandler(this.OnActivated);
		this.Deactivate += new System.EventHandler(this.OnDeactivate);
		this.Load += new System.EventHandler(this.OnLoad);
		((System.ComponentModel.ISupportInitialize)(this.m_ptbIcon1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.m_ptbIcon2)).EndInit();
		this.m_grpOptions.ResumeLayout(false);
		this.m_grpOptions.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.m_ptbWarning)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}

/// <summary>
/// Result is 0 while the dialog is open, 1 after OK and -1 after Cancel. Closing by any other route
/// leaves it at 0.
/// </summary>
public sealed class ItemPickerDialog : System.Windows.Forms.Form
{
	public ItemPickerDialog()
	{
		InitializeComponent();
	}

	public int Result;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button m_btnCancel;
	public System.Windows.Forms.CheckBox OptionCheck;
	public System.Windows.Forms.ListView ItemList;
	public System.Windows.Forms.ColumnHeader NameColumn;
	public System.Windows.Forms.Label StatusLabel;
	public System.Windows.Forms.Button OkButton;
	private System.Windows.Forms.Button m_btnReset;
	private System.Windows.Forms.ToolTip m_toolTip;
	private System.Windows.Forms.ColumnHeader m_colDetail;
	public System.Windows.Forms.CheckBox SelectAllCheck;

	/// <summary>
	/// Call this before each showing: it clears the list and status text, re-enables both controls
	/// and takes the small images from objRoot.
	/// </summary>
	public void PrepareList(IconSet objRoot, Font font)
	{
		this.Font = font;
		this.Result = 0;
		OptionCheck.Enabled = OkButton.Enabled = true;
		ItemList.Items.Clear();
		this.StatusLabel.Text = string.Empty;
		this.ItemList.SmallImageList = objRoot.GetImageList();
	}

	private void OnLoad(object sender, System.EventArgs e)
	{
		this.Result = 0;
	}

	private void m_btnOk_Click(object sender, System.EventArgs e)
	{
		this.Result = 1;
		this.Close();
	}

	private void m_btnCancel_Click(object sender, System.EventArgs e)
	{
		this.Result = -1;
		this.Close();
	}

	private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{

	}

	private void m_btnReset_Click(object sender, System.EventArgs e)
	{

	}

	protected override void Dispose(bool disposing)
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemPickerDialog));
		this.StatusLabel = new System.Windows.Forms.Label();
		this.m_btnCancel = new System.Windows.Forms.Button();
		this.OptionCheck = new System.Windows.Forms.CheckBox();
		this.OkButton = new System.Windows.Forms.Button();
		this.ItemList = new System.Windows.Forms.ListView();
		this.NameColumn = new System.Windows.Forms.ColumnHeader();
		this.m_colDetail = new System.Windows.Forms.ColumnHeader();
		this.m_btnReset = new System.Windows.Forms.Button();
		this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.SelectAllCheck = new System.Windows.Forms.CheckBox();
		this.SuspendLayout();
		// 
		// StatusLabel
		// 
		this.StatusLabel.AutoSize = true;
		this.StatusLabel.Location = new System.Drawing.Point(8, 8);
		this.StatusLabel.Name = StringTable.Get(272684656);
		this.StatusLabel.Size = new System.Drawing.Size(41, 15);
		this.StatusLabel.TabIndex = 4;
		this.StatusLabel.Text = StringTable.Get(272683445);
		// 
		// m_btnCancel
		// 
		this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.m_btnCancel.Location = new System.Drawing.Point(298, 227);
		this.m_btnCancel.Name = StringTable.Get(272681638);
		this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
		this.m_btnCancel.TabIndex = 1;
		this.m_btnCancel.Text = StringTable.Get(272681800);
		this.m_toolTip.SetToolTip(this.m_btnCancel, StringTable.Get(272681847));
		this.m_btnCancel.UseVisualStyleBackColor = true;
		this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
		// 
		// OptionCheck
		// 
		this.OptionCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.OptionCheck.AutoSize = true;
		this.OptionCheck.Location = new System.Drawing.Point(8, 229);
		this.OptionCheck.Name = StringTable.Get(272682130);
		this.OptionCheck.Size = new System.Drawing.Size(89, 19);
		this.OptionCheck.TabIndex = 2;
		this.OptionCheck.Text = StringTable.Get(272682116);
		this.m_toolTip.SetToolTip(this.OptionCheck, StringTable.Get(272682171));
		this.OptionCheck.UseVisualStyleBackColor = true;
		// 
		// OkButton
		// 
		this.OkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.OkButton.Location = new System.Drawing.Point(373, 227);
		this.OkButton.Name = StringTable.Get(272682406);
		this.OkButton.Size = new System.Drawing.Size(75, 23);
		this.OkButton.TabIndex = 0;
		this.OkButton.Text = StringTable.Get(272682453);
		this.m_toolTip.SetToolTip(this.OkButton, StringTable.Get(272682432));
		this.OkButton.UseVisualStyleBackColor = true;
		this.OkButton.Click += new System.EventHandler(this.m_btnOk_Click);
		// 
		// ItemList
		// 
		this.ItemList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.ItemList.CheckBoxes = true;
		this.ItemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.NameColumn, this.m_colDetail });
		this.ItemList.HideSelection = false;
		this.ItemList.Location = new System.Drawing.Point(8, 24);
		this.ItemList.Name = StringTable.Get(272682355);
		this.ItemList.ShowItemToolTips = true;
		this.ItemList.Size = new System.Drawing.Size(440, 197);
		this.ItemList.Sorting = System.Windows.Forms.SortOrder.Ascending;
		this.ItemList.TabIndex = 3;
		this.ItemList.UseCompatibleStateImageBehavior = false;
		this.ItemList.View = System.Windows.Forms.View.Details;
		// 
		// NameColumn
		// 
		this.NameColumn.Text = StringTable.Get(272682344);
		this.NameColumn.Width = 356;
		// 
		// m_colDetail
		// 
		this.m_colDetail.Text = StringTable.Get(272682647);
		// 
		// m_btnReset
		// 
		this.m_btnReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.m_btnReset.Location = new System.Drawing.Point(223, 227);
		this.m_btnReset.Name = StringTable.Get(272681313);
		this.m_btnReset.Size = new System.Drawing.Size(75, 23);
		this.m_btnReset.TabIndex = 5;
		this.m_btnReset.Text = StringTable.Get(272682624);
		this.m_toolTip.SetToolTip(this.m_btnReset, StringTable.Get(272681609));
		this.m_btnReset.UseVisualStyleBackColor = true;
		this.m_btnReset.Click += new System.EventHandler(this.m_btnReset_Click);
		// 
		// SelectAllCheck
		// 
		this.SelectAllCheck.AutoSize = true;
		this.SelectAllCheck.Location = new System.Drawing.Point(101, 229);
		this.SelectAllCheck.Name = StringTable.Get(272682637);
		this.SelectAllCheck.Size = new System.Drawing.Size(122, 19);
		this.SelectAllCheck.TabIndex = 6;
		this.SelectAllCheck.Text = StringTable.Get(272682663);
		this.SelectAllCheck.UseVisualStyleBackColor = true;
		// 
		// ItemPickerDialog
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(457, 257);
		this.Controls.Add(this.SelectAllCheck);
		this.Controls.Add(this.m_btnReset);
		this.Controls.Add(this.ItemList);
		this.Controls.Add(this.OkButton);
		this.Controls.Add(this.OptionCheck);
		this.Controls.Add(this.m_btnCancel);
		this.Controls.Add(this.StatusLabel);
		this.Font = new System.Drawing.Font(StringTable.Get(272682716), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(272681779))));
		this.Name = StringTable.Get(272682700);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.Get(272682749);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
		this.Load += new System.EventHandler(this.OnLoad);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}

public sealed class LogViewerForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Button button1;
	public System.Windows.Forms.TextBox LogTextBox;

	public LogViewerForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Places the form so its bottom edge sits at PositionY, clamped to the top of the screen. With
	/// PositionY 100 and a height of 300, Top would be -200, so it becomes 0.
	/// </summary>
	private void OnLoad(object sender, System.EventArgs e)
	{
		this.Left = PositionX;

		if((Top = PositionY - Size.Height) < 0)
		{
			Top = 0;
		}

		Width = PanelWidth;
	}

	/// <summary>
	/// These values are read only by OnLoad, and Load fires once, on the first showing. A form that
	/// is hidden and shown again keeps its first position but still has its text cleared here.
	/// </summary>
	public void ShowAt(int x, int y, int width)
	{
		this.PositionX = x;
		this.PositionY = y;
		this.PanelWidth = width;

		LogTextBox.Text = string.Empty;
	}

	public int PositionX;
	public int PositionY;
	public int PanelWidth;

	/// <summary>
	/// Closing is cancelled and the form only hides, so the same instance and its handle survive
	/// for reuse.
	/// </summary>
	private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		e.Cancel = true;
		this.Hide();
	}

	private void button1_Click(object sender, System.EventArgs e)
	{
		this.Hide();
	}

	protected override void Dispose(bool disposing)
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogViewerForm));
		this.LogTextBox = new System.Windows.Forms.TextBox();
		this.button1 = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// LogTextBox
		// 
		this.LogTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.LogTextBox.BackColor = System.Drawing.SystemColors.Window;
		this.LogTextBox.Location = new System.Drawing.Point(8, 8);
		this.LogTextBox.MaxLength = 65535;
		this.LogTextBox.Multiline = true;
		this.LogTextBox.Name = StringTable.Get(272682518);
		this.LogTextBox.ReadOnly = true;
		this.LogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.LogTextBox.Size = new System.Drawing.Size(441, 216);
		this.LogTextBox.TabIndex = 1;
		this.LogTextBox.WordWrap = false;
		// 
		// button1
		// 
		this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.button1.Location = new System.Drawing.Point(377, 232);
		this.button1.Name = StringTable.Get(272682503);
		this.button1.Size = new System.Drawing.Size(75, 23);
		this.button1.TabIndex = 0;
		this.button1.Text = StringTable.Get(272682549);
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(this.button1_Click);
		// 
		// LogViewerForm
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(457, 260);
		this.Controls.Add(this.button1);
		this.Controls.Add(this.LogTextBox);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(272681779))));
		this.Name = StringTable.Get(272682534);
		this.Text = StringTable.Get(272682534);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
		this.Load += new System.EventHandler(this.OnLoad);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}

public sealed class ResourceHelper
{
	public ResourceHelper()
	{

	}

	/// <summary>
	/// First tries the name as given. On a miss it splits the assembly's full name on the
	/// characters of a StringTable string and rebuilds the name from the first part, a StringTable
	/// string and the path with slashes turned into dots. For example, "img/a.png" becomes the
	/// prefix plus "img.a.png".
	/// </summary>
	public static System.IO.Stream GetEmbeddedStream(string szResource)
	{
		System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

		System.IO.Stream Stream = asm.GetManifestResourceStream(szResource);
		if(Stream == null)
		{
			string[] strParts = asm.FullName.Split(StringTable.Get(272683723).ToCharArray());
			if(strParts.Length >= 2)
			{
				szResource = szResource.Replace('/', '.').Replace('\\', '.');
				szResource = strParts[0] + StringTable.Get(272685271) + szResource;
				Stream = asm.GetManifestResourceStream(szResource);

				return Stream;
			}

			// Fewer than two parts leaves no prefix to build, so the method returns null. Callers
			// must handle a null stream on either path.
			return null;
		}

		return Stream;
	}

	/// <summary>
	/// The static members forward to the eSIMILAR.eSIMILAR.Instance singleton, which must exist
	/// before any of them is called.
	/// </summary>
	public static System.Windows.Forms.Form GetMainForm()
	{
		return eSIMILAR.eSIMILAR.Instance;
	}

	public static bool IsEnabledFlag()
	{
		return eSIMILAR.eSIMILAR.Instance.IsBusy;
	}

	public static void SetFlag(bool bStatus)
	{
		eSIMILAR.eSIMILAR.Instance.UpdateCommandState(bStatus);
	}

	/// <summary>
	/// Unlike GetEmbeddedStream, this has no fallback: the name is always a fixed StringTable
	/// prefix plus szResource.
	/// </summary>
	public System.IO.Stream GetResourceStream(string szResource)
	{
		System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

		return asm.GetManifestResourceStream(StringTable.Get(272683763) + szResource);
	}

	public BaseForm Lookup(string szPath, string szFilterForDirs)
	{
		return eSIMILAR.eSIMILAR.FindPane(szPath, szFilterForDirs);
	}

	/// <summary>
	/// Passes the main form's current IsBusy state, whereas ForceRefresh always passes true.
	/// </summary>
	public void RefreshMain()
	{
		eSIMILAR.eSIMILAR.Instance.SetFormEnabled(eSIMILAR.eSIMILAR.FolderTree,
			eSIMILAR.eSIMILAR.Instance.IsBusy);
	}

	public void ForceRefresh()
	{
		eSIMILAR.eSIMILAR.Instance.SetFormEnabled(eSIMILAR.eSIMILAR.FolderTree, true);
	}

	/// <summary>
	/// Makes the same call as the static SetFlag, offered on an instance.
	/// </summary>
	public void ApplyFlag(bool bStatus)
	{
		eSIMILAR.eSIMILAR.Instance.UpdateCommandState(bStatus);
	}
}
