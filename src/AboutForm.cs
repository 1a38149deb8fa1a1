/*
 * Shows an about dialog with a logo, public labels that callers fill in, a homepage link whose
 * text is started as a process, and a trial-status line set on load from eSIMILAR options and a
 * 30-day window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

public sealed class AboutForm : System.Windows.Forms.Form
{

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox logoPictureBox;
    public System.Windows.Forms.Label titleLabel;
    public System.Windows.Forms.Label descriptionLabel;
    private System.Windows.Forms.Button closeButton;
    public System.Windows.Forms.Label trialStatusLabel;
    private System.Windows.Forms.LinkLabel homepageLinkLabel;
    private System.Windows.Forms.Label homepageCaptionLabel;
    private System.Windows.Forms.GroupBox linksGroupBox;
    private System.Windows.Forms.Label helpLabel;
    private System.Windows.Forms.LinkLabel forumLinkLabel;
    private System.Windows.Forms.Label forumCaptionLabel;
    public System.Windows.Forms.Label userNameLabel;
    public System.Windows.Forms.Label companyLabel;


    public AboutForm()
    {
        this.InitializeComponent();
    }


    private void AboutForm_Load(object sender, System.EventArgs e)
    {
        // When eSIMILAR.Options.ArchivePath equals eSIMILAR.CurrentFolder, the fixed message at
        // the end is used instead of the day count.
        if (eSIMILAR.eSIMILAR.Options.ArchivePath != eSIMILAR.eSIMILAR.CurrentFolder)
        {
            // DateTime.Parse throws if ReportDate is not a parseable date, which ends Load with an
            // exception.
            System.TimeSpan elapsed = DateTime.Today - DateTime.Parse(eSIMILAR.eSIMILAR.Options.ReportDate);
            // A ReportDate in the future gives negative Days, so the remaining count shown exceeds
            // 30.
            if (elapsed.Days > 30 || !eSIMILAR.eSIMILAR.IsRunning)
            {
                this.trialStatusLabel.Text = StringTable.GetString(272661031);
                return;
            }
            // Example: a ReportDate ten days before today gives Days of 10, so 20 is placed
            // between the two strings.
            this.trialStatusLabel.Text = StringTable.GetString(272661110) + (30 - elapsed.Days) + StringTable.GetString(272661403);
            return;
        }
        this.trialStatusLabel.Text = StringTable.GetString(272661386);
    }


    private void closeButton_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }


    private void linkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
        // The link label's Text goes straight to Process.Start, so it must be something the shell
        // can open; homepageLinkLabel is wired here.
        Process.Start(((LinkLabel)sender).Text);
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        this.titleLabel = new System.Windows.Forms.Label();
        this.descriptionLabel = new System.Windows.Forms.Label();
        this.closeButton = new System.Windows.Forms.Button();
        this.trialStatusLabel = new System.Windows.Forms.Label();
        this.homepageLinkLabel = new System.Windows.Forms.LinkLabel();
        this.homepageCaptionLabel = new System.Windows.Forms.Label();
        this.logoPictureBox = new System.Windows.Forms.PictureBox();
        this.linksGroupBox = new System.Windows.Forms.GroupBox();
        this.helpLabel = new System.Windows.Forms.Label();
        this.forumLinkLabel = new System.Windows.Forms.LinkLabel();
        this.forumCaptionLabel = new System.Windows.Forms.Label();
        this.userNameLabel = new System.Windows.Forms.Label();
        this.companyLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
        this.linksGroupBox.SuspendLayout();
        this.SuspendLayout();
        this.titleLabel.Anchor =
            AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.titleLabel.Location = new System.Drawing.Point(66, 8);
        this.titleLabel.Name = StringTable.GetString(272661469);
        this.titleLabel.Size = new System.Drawing.Size(374, 13);
        this.titleLabel.TabIndex = 2;
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.descriptionLabel.Anchor =
            AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.descriptionLabel.Location = new System.Drawing.Point(66, 56);
        this.descriptionLabel.Name = StringTable.GetString(272661488);
        this.descriptionLabel.Size = new System.Drawing.Size(374, 13);
        this.descriptionLabel.TabIndex = 4;
        this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.closeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.closeButton.Font = new System.Drawing.Font(
            StringTable.GetString(272669820), 9f, System.Drawing.FontStyle.Regular, 
            System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        this.closeButton.Location = new System.Drawing.Point(364, 73);
        this.closeButton.Name = StringTable.GetString(272681701);
        this.closeButton.Size = new System.Drawing.Size(74, 21);
        this.closeButton.TabIndex = 5;
        this.closeButton.Text = StringTable.GetString(272681492);
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click +=
            new System.EventHandler(this.closeButton_Click);
        this.trialStatusLabel.Location = new System.Drawing.Point(64, 75);
        this.trialStatusLabel.Name = StringTable.GetString(272661479);
        this.trialStatusLabel.Size = new System.Drawing.Size(245, 13);
        this.trialStatusLabel.TabIndex = 6;
        this.trialStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.trialStatusLabel.Visible = false;
        this.homepageLinkLabel.AutoSize = true;
        this.homepageLinkLabel.Location = new System.Drawing.Point(145, 72);
        this.homepageLinkLabel.Name = StringTable.GetString(272661275);
        this.homepageLinkLabel.Size = new System.Drawing.Size(147, 12);
        this.homepageLinkLabel.TabIndex = 7;
        this.homepageLinkLabel.TabStop = true;
        this.homepageLinkLabel.Text = StringTable.GetString(272661299);
        this.homepageLinkLabel.LinkClicked +=
            new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
        this.homepageCaptionLabel.AutoSize = true;
        this.homepageCaptionLabel.Location = new System.Drawing.Point(66, 72);
        this.homepageCaptionLabel.Name = StringTable.GetString(272683445);
        this.homepageCaptionLabel.Size = new System.Drawing.Size(69, 12);
        this.homepageCaptionLabel.TabIndex = 8;
        this.homepageCaptionLabel.Text = StringTable.GetString(272661328);
        this.logoPictureBox.Image = (System.Drawing.Image)ImageResources.Picture34();
        this.logoPictureBox.InitialImage = null;
        this.logoPictureBox.Location = new System.Drawing.Point(8, 8);
        this.logoPictureBox.Name = StringTable.GetString(272661318);
        this.logoPictureBox.Size = new System.Drawing.Size(48, 48);
        this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.logoPictureBox.TabIndex = 3;
        this.logoPictureBox.TabStop = false;
        this.linksGroupBox.Anchor =
            AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.linksGroupBox.Controls.Add(this.helpLabel);
        this.linksGroupBox.Controls.Add(this.forumLinkLabel);
        this.linksGroupBox.Controls.Add(this.forumCaptionLabel);
        this.linksGroupBox.Location = new System.Drawing.Point(8, 93);
        this.linksGroupBox.Name = StringTable.GetString(272661364);
        this.linksGroupBox.Size = new System.Drawing.Size(432, 66);
        this.linksGroupBox.TabIndex = 9;
        this.linksGroupBox.TabStop = false;
        this.linksGroupBox.Text = StringTable.GetString(272661348);
        this.helpLabel.AutoSize = true;
        this.helpLabel.Location = new System.Drawing.Point(15, 42);
        this.helpLabel.Name = StringTable.GetString(272684831);
        this.helpLabel.Size = new System.Drawing.Size(338, 12);
        this.helpLabel.TabIndex = 2;
        this.helpLabel.Text = StringTable.GetString(272661635);
        this.forumLinkLabel.AutoSize = true;
        this.forumLinkLabel.Location = new System.Drawing.Point(144, 24);
        this.forumLinkLabel.Name = StringTable.GetString(272661738);
        this.forumLinkLabel.Size = new System.Drawing.Size(165, 12);
        this.forumLinkLabel.TabIndex = 1;
        this.forumLinkLabel.TabStop = true;
        this.forumLinkLabel.Text = StringTable.GetString(272661531);
        this.forumCaptionLabel.AutoSize = true;
        this.forumCaptionLabel.Location = new System.Drawing.Point(15, 24);
        this.forumCaptionLabel.Name = StringTable.GetString(272685048);
        this.forumCaptionLabel.Size = new System.Drawing.Size(112, 12);
        this.forumCaptionLabel.TabIndex = 0;
        this.forumCaptionLabel.Text = StringTable.GetString(272661564);
        this.userNameLabel.Anchor =
            AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.userNameLabel.Location = new System.Drawing.Point(66, 25);
        this.userNameLabel.Name = StringTable.GetString(272661581);
        this.userNameLabel.Size = new System.Drawing.Size(374, 13);
        this.userNameLabel.TabIndex = 21;
        this.userNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.companyLabel.Anchor =
            AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.companyLabel.Location = new System.Drawing.Point(66, 41);
        this.companyLabel.Name = StringTable.GetString(272661603);
        this.companyLabel.Size = new System.Drawing.Size(374, 13);
        this.companyLabel.TabIndex = 22;
        this.companyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(446, 165);
        this.Controls.Add(this.homepageCaptionLabel);
        this.Controls.Add(this.homepageLinkLabel);
        this.Controls.Add(this.companyLabel);
        this.Controls.Add(this.userNameLabel);
        this.Controls.Add(this.linksGroupBox);
        this.Controls.Add(this.trialStatusLabel);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.descriptionLabel);
        this.Controls.Add(this.logoPictureBox);
        this.Controls.Add(this.titleLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString(272681779))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.GetString(272661910);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.GetString(272667755);
        this.Load += new System.EventHandler(this.AboutForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
        this.linksGroupBox.ResumeLayout(false);
        this.linksGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
