/*
 * Shows a tool window with a message label, a progress bar and a Cancel button, all of which
 * callers can update directly. The public IsDismissed flag is set when the form closes, when
 * Cancel is clicked or when a key goes to the progress bar. Only SetMessage clears it.
 */
#pragma warning disable 0164
#pragma warning disable 0169
#pragma warning disable 0219
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ProgressForm : Form
{
	public bool IsDismissed;

	private IContainer components;

	private Button cancelButton;

	public ProgressBar progressBar;

	public Label messageLabel;

	public ProgressForm()
	{
		this.InitializeComponent();
	}

	public void SetMessage(string message)
	{
		// This clears a dismissal left over from an earlier message, so the flag reflects only the
		// step now shown.
		this.IsDismissed = false;
		this.messageLabel.Text = message;
	}

	private void ProgressForm_Load(object sender, EventArgs e)
	{
	}

	private void cancelButton_Click(object sender, EventArgs e)
	{
		this.Close();
		this.IsDismissed = true;
		this.Hide();
	}

	private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		this.IsDismissed = true;
	}

	private void cancelButton_KeyPress(object sender, KeyPressEventArgs e)
	{
		// The Cancel button's key presses and the form's own KeyPress events both go to this
		// handler.
		this.Close();
	}

	private void progressBar_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
	{
		this.IsDismissed = true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.cancelButton = new Button();
		this.progressBar = new ProgressBar();
		this.messageLabel = new Label();
		this.SuspendLayout();
		this.cancelButton.Anchor = AnchorStyles.Bottom;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(152, 64);
		this.cancelButton.Name = StringTable.aij(272681638);
		this.cancelButton.Size = new Size(76, 23);
		this.cancelButton.TabIndex = 0;
		this.cancelButton.Text = StringTable.aij(272681800);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
		this.cancelButton.KeyPress += new KeyPressEventHandler(this.cancelButton_KeyPress);
		this.progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.progressBar.Location = new Point(8, 40);
		this.progressBar.Name = StringTable.aij(272662216);
		this.progressBar.Size = new Size(373, 17);
		this.progressBar.TabIndex = 1;
		this.progressBar.PreviewKeyDown += new PreviewKeyDownEventHandler(this.progressBar_PreviewKeyDown);
		this.messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.messageLabel.Location = new Point(8, 8);
		this.messageLabel.Name = StringTable.aij(272684656);
		this.messageLabel.Size = new Size(372, 26);
		this.messageLabel.TabIndex = 2;
		this.messageLabel.Text = StringTable.aij(272683445);
		this.AutoScaleDimensions = new SizeF(6f, 12f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(388, 94);
		this.Controls.Add(this.messageLabel);
		this.Controls.Add(this.progressBar);
		this.Controls.Add(this.cancelButton);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.aij(272731539);
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.aij(272688571);
		this.KeyPress += new KeyPressEventHandler(this.cancelButton_KeyPress);
		this.FormClosing += new FormClosingEventHandler(this.ProgressForm_FormClosing);
		this.Load += new EventHandler(this.ProgressForm_Load);
		this.ResumeLayout(false);
	}
}
