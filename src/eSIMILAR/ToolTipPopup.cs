/*
 * Shows a borderless, taskbar-less preview popup beside the cursor with a title, a description and
 * a picture. The picture is a thumbnail, a large icon or a type icon, picked by bit tests on the
 * entry's Category, Flags and Depth. ShowFor sizes and places the form, loads the picture, starts
 * hideTimer and calls ShowPopup, which shows the window without activating it. HidePopup is run by
 * the timer tick, by mouse movement over the picture or by failures. It acts only while the timer
 * runs, so each show is hidden once.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;

namespace eSIMILAR
{
    public sealed class ToolTipPopup : Form
    {
        private IContainer components;
        private PictureBox pictureBox;
        private Label titleLabel;
        private Label previewLabel;
        Label descriptionLabel;

        public string extraText;
        /// <summary>
        /// A value of 0 turns the popup off; each level above 1 adds 60 pixels to the form and
        /// picture size.
        /// </summary>
        public int sizeLevel = 2;
        public bool isLocked;
        public bool fadeOnHide; // animate

        /// <summary>
        /// Copied into hideTimer only in the constructor; later changes do not reach the timer.
        /// </summary>
        public int displayMilliseconds = 5000;
        Timer hideTimer = new Timer(); // Hide 2nd timedelay;

        [DllImport("user32")]
        static extern bool AnimateWindow(IntPtr hwnd, int dwtime, uint dwflags);

        [DllImport("user32.dll")]
        static extern uint SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int flags);

        const uint AW_HOR_NEGATIVE = 0x00000002;
        const uint AW_HIDE = 0x00010000;
        const uint AW_BLEND = 0x00080000;

        const int SWP_NOSIZE = 0x0001;
        const int SWP_NOMOVE = 0x0002;
        const int SWP_NOACTIVATE = 0x0010;
        const int SWP_SHOWWINDOW = 0x0040;
        const int WM_SETFOCUS = 0x0007;

        // As SWP_NOACTIVATE means: the focus a shown popup gets (Mono focuses a form it shows) goes back to the hovered list.
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WParam holds the window that lost focus; focus returns there only when that window
            // is a WinForms control.
            if (m.Msg == WM_SETFOCUS && m.WParam != IntPtr.Zero && Control.FromHandle(m.WParam) != null)
                Control.FromHandle(m.WParam).Focus();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00020000;
                return cp;
            }
        }

        /// <summary>
        /// fade selects the blend animation on show and hide. Turning Selectable off keeps the form
        /// from being a focus target.
        /// </summary>
        public ToolTipPopup(bool fade) : base()
        {
            this.InitializeComponent();

            this.fadeOnHide = fade;
            hideTimer.Interval = this.displayMilliseconds;
            hideTimer.Tick += new EventHandler(this.hideTimer_Tick);

            this.SetStyle(ControlStyles.Selectable, false);
        }

        void ToolTipPopup_Load(object sender, EventArgs e)
        {
            if (eSIMILAR.FontQuaternary != null) this.Font = eSIMILAR.FontQuaternary;
        }

        // Show form
        public void ShowPopup()
        {
            // Puts the window at the top of the Z order, keeping its place and size, without
            // activating it; Show then updates the WinForms visible state.
            SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, SWP_SHOWWINDOW |
            SWP_NOACTIVATE | SWP_NOMOVE | SWP_NOSIZE);
            this.Show();
        }

        // Hide form
        public void HidePopup()
        {
            // Does nothing once the timer has stopped, so a second call after a hide, or a call
            // before any show, has no effect.
            if (hideTimer.Enabled)
            {
                hideTimer.Stop(); // close 2nd delay timer

                if (this.Visible)
                {
                    if (this.fadeOnHide)
                    {
                        // Fades out over 200 ms before Hide; errors from the native call are
                        // ignored.
                        try { AnimateWindow(this.Handle, 200, AW_HIDE | AW_HOR_NEGATIVE | AW_BLEND); } catch { }
                    }

                    this.Hide();
                }
            }
        }

        public void OnResizeRequested(int width, int height)
        {
        }

        /// <summary>
        /// Stretches the image to exactly inWid by inHei without keeping the aspect ratio; the
        /// caller owns the returned bitmap.
        /// </summary>
        Image ResizeImage(Image theImage, int inWid, int inHei)
        {
            Bitmap newBitmap = new Bitmap(inWid, inHei);
            Graphics newGraphics = Graphics.FromImage(newBitmap);
            newGraphics.DrawImage(theImage, 0, 0, inWid, inHei);
            newGraphics.Dispose();
            return newBitmap;
        }

        /// <summary>
        /// Scales the image to fit inside width by height, keeping the aspect ratio, and centers it
        /// on backColor. For example, 200x100 into 120x120 gives ratios 0.6 and 1.2; the smaller,
        /// 0.6, draws it 120x72 at (0, 24). Returns null if drawing fails.
        /// </summary>
        static Image FitImage(Image bitmap, Color backColor, int width, int height)
        {
            var newBitmap = new Bitmap(width, height, bitmap.PixelFormat);
            var newGraphics = Graphics.FromImage(newBitmap);
            newGraphics.FillRectangle(new SolidBrush(backColor), 0, 0, width, height);

            var ratio = (float)width / (float)bitmap.Width;
            var ratio2 = (float)height / (float)bitmap.Height;
            var ratio3 = Math.Min(ratio, ratio2);
            ratio = bitmap.Width * ratio3;
            ratio2 = bitmap.Height * ratio3;

            try
            {
                newGraphics.DrawImage(bitmap, (width - ratio) / 2, (height - ratio2) / 2, ratio, ratio2);
            }
            catch
            {
                newBitmap = null;
            }
            finally
            {
                newGraphics.Dispose();
            }

            return newBitmap;
        }

        public bool ShowFor(FileEntry3 entry, string title, string description) // Text, Description
        {
            // An empty path or a sizeLevel of 0 returns false before anything changes.
            if (entry.FullPath == string.Empty || this.sizeLevel == 0)
            { return false; }

            // Hide existing ToolTip
            this.Hide();

            this.titleLabel.Text = title;
            this.descriptionLabel.Text = description; // description
            this.previewLabel.Text = string.Empty;
            this.previewLabel.Visible = false;

            // sizeLevel 2 gives 60: the form becomes 555x212 and the picture and title width 180;
            // sizeLevel 1 keeps the designer sizes of 495x152 and 120.
            int Octoplus = (60 * this.sizeLevel) - 60;

            this.Width = 495 + Octoplus;
            this.Height = 152 + Octoplus;

            this.pictureBox.Width = this.pictureBox.Height = this.titleLabel.Width = 120 + Octoplus;

            // Placed 10 pixels below the cursor when there are fewer than Height + 20 pixels above
            // it, otherwise 10 pixels above; always 10 pixels to the right.
            this.Top = ((Cursor.Position.Y) < (this.Height + 20)) ? (Cursor.Position.Y + 10) : (Cursor.Position.Y - this.Height - 10);
            this.Left = Cursor.Position.X + 10;

            // q comes back from LoadThumbnail: 0 hides previewLabel, another value indexes
            // ImageExtensions for the label text, and PreviewFailed stops the show.
            int q = 0;
            try
            {
                // If no branch sets pictureBox.Image, the image from the previous call stays.
                if ((entry.Category & 15) != 0)
                {

                    if ((entry.Flags & 51) == 0)
                    {
                        if ((entry.Category & 2) != 0) // Image
                        {
                            switch (entry.Depth)
                            {
                                case (int)FileIO.Normal:
                                    if ((this.pictureBox.Image = eSIMILAR.LoadThumbnail(entry.FullPath, this.pictureBox.Height, ref q, false, null)) != null)
                                    {
                                        this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                                        OnResizeRequested(this.pictureBox.Image.Width, this.pictureBox.Image.Height);
                                    }
                                    break;
                                // Archive entries hold a DotNetZip ZipEntry in Handle; a null
                                // Handle or a directory entry loads nothing.
                                case (int)FileIO.Archive:
                                    if (entry.Handle == null)
                                    { break; }

                                    MemoryStream stream = new MemoryStream();

                                    try
                                    {
                                        if (!((Ionic.Zip.ZipEntry)entry.Handle).IsDirectory)
                                        {
                                            try
                                            {
                                                ((Ionic.Zip.ZipEntry)entry.Handle).Extract(stream);
                                                // Rewinds after extraction so LoadThumbnail reads
                                                // the stream from its start.
                                                stream.Position = 0;
                                                if ((entry.Category & 2) != 0) // Image
                                                {
                                                    if ((this.pictureBox.Image = eSIMILAR.LoadThumbnail(entry.FullPath, this.pictureBox.Height, ref q, false, stream)) != null)
                                                    {
                                                        this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                                                        OnResizeRequested(this.pictureBox.Image.Width, this.pictureBox.Image.Height);
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                this.HidePopup();
                                                q = (int)ShowToolTips.PreviewFailed;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        stream.Dispose();
                                    }

                                    break;
                            }
                        }
                        else
                        {
                            // A non-image entry shows the large icon looked up by its path,
                            // centered.
                            this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                            this.pictureBox.Image = eSIMILAR.LargeIcons.ImageAt(eSIMILAR.LargeIcons.GetImageIndex(entry.FullPath));
                            OnResizeRequested(this.pictureBox.Image.Width, this.pictureBox.Image.Height);
                        }
                    }
                }
                else if ((entry.Category & 0x100) != 0)
                {
                    // An entry with the 0x100 category bit shows its type icon with overlays from
                    // Flags.
                    string typeLabel = eSIMILAR.GetTypeLabel(entry.Depth, entry.Category, true, true);
                    this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    this.pictureBox.Image = eSIMILAR.DrawOverlays(eSIMILAR.LargeIcons.ImageForKey(typeLabel), false, false, true, entry.Flags);
                    OnResizeRequested(this.pictureBox.Image.Width, this.pictureBox.Image.Height);
                }
            }
            catch
            {
                this.HidePopup();
                q = (int)ShowToolTips.PreviewFailed;
            }

            if (q != (int)ShowToolTips.PreviewFailed)
            {
                this.previewLabel.Visible = (q != 0);
                this.previewLabel.Text = eSIMILAR.ImageExtensions[q];

                // Fades in over 200 ms only when no preview label is shown; if the animation
                // fails, the popup is hidden and the call returns false.
                if ((q == 0) & this.fadeOnHide)
                {
                    try
                    {
                        AnimateWindow(Handle, 200, AW_HOR_NEGATIVE | AW_BLEND);
                    }
                    catch
                    {
                        this.HidePopup();
                        return false;
                    }
                }

                // Restarting the timer gives each show a full timer interval before it hides.
                if (this.hideTimer.Enabled)
                    this.hideTimer.Stop(); // close 2nd delay timer

                this.hideTimer.Start();

                ShowPopup();
            }
            else
            {
                this.HidePopup();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any mouse move over the picture hides the popup.
        /// </summary>
        void pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            this.HidePopup();
        }

        void hideTimer_Tick(Object sender, EventArgs e)
        {
            this.HidePopup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// previewLabel shares pictureBox's position and is added before it, so it sits above the
        /// picture in z-order and covers it while visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.previewLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pictureBox.BackColor = System.Drawing.SystemColors.Info;
            this.pictureBox.Location = new System.Drawing.Point(8, 24);
            this.pictureBox.Name = "ToolTipBanner";
            this.pictureBox.Size = new System.Drawing.Size(120, 120);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.titleLabel.AutoEllipsis = true;
            this.titleLabel.Location = new System.Drawing.Point(8, 8);
            this.titleLabel.Name = "ToolTipTopic";
            this.titleLabel.Size = new System.Drawing.Size(120, 16);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // previewLabel
            // 
            this.previewLabel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.previewLabel.Location = new System.Drawing.Point(8, 24);
            this.previewLabel.Name = "ToolTipPreview";
            this.previewLabel.Size = new System.Drawing.Size(120, 119);
            this.previewLabel.TabIndex = 2;
            this.previewLabel.Text = "Icon preview failed";
            this.previewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.descriptionLabel.AutoEllipsis = true;
            this.descriptionLabel.Location = new System.Drawing.Point(134, 24);
            this.descriptionLabel.Name = "lblDescription";
            this.descriptionLabel.Size = new System.Drawing.Size(356, 120);
            this.descriptionLabel.TabIndex = 3;
            // 
            // ToolTipPopup
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(495, 152);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.previewLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.pictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FloatTip";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Balloon Tip";
            this.Load += new System.EventHandler(this.ToolTipPopup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
