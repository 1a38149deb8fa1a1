/*
 * Shows a message in a fixed-size tool window with an OK button that closes it. The constructor
 * builds the controls before setting the label text.
 */
#pragma warning disable 0164
#pragma warning disable 0169
#pragma warning disable 0219
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class MessageForm : Form
{
	private IContainer components;

	private Button okButton;

	private Label messageLabel;

	public MessageForm(string message)
	{
		this.InitializeComponent();
		// This must run after InitializeComponent so the caller's message replaces the placeholder
		// label text set there.
		this.messageLabel.Text = message;
	}

	private void MessageForm_Load(object sender, EventArgs e)
	{
	}

	private void okButton_Click(object sender, EventArgs e)
	{
		this.Close();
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
		this.okButton = new Button();
		this.messageLabel = new Label();
		this.SuspendLayout();
		this.okButton.Location = new Point(197, 231);
		this.okButton.Name = StringTable.aij(272681701);
		this.okButton.Size = new Size(75, 23);
		this.okButton.TabIndex = 0;
		this.okButton.Text = StringTable.aij(272681492);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += new EventHandler(this.okButton_Click);
		this.messageLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.messageLabel.Location = new Point(12, 9);
		this.messageLabel.Name = StringTable.aij(272684656);
		this.messageLabel.Size = new Size(260, 214);
		this.messageLabel.TabIndex = 1;
		this.messageLabel.Text = StringTable.aij(272683445);
		this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.AutoScaleDimensions = new SizeF(6f, 12f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(284, 261);
		this.Controls.Add(this.messageLabel);
		this.Controls.Add(this.okButton);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.Name = StringTable.aij(272729902);
		this.Text = StringTable.aij(272729949);
		this.Load += new EventHandler(this.MessageForm_Load);
		this.ResumeLayout(false);
	}
}
