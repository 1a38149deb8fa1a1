/*
 * ImageViewer is a dockable form that previews one file at a time: an image, shown scaled inside a
 * scrolling panel, or else a text preview or message in a label. LoadFile is the entry point; it
 * loads the image, applies the stored rotation, works out the fit scale and enables the toolbar
 * and menu controls, or disables them all when there is nothing to show. Zoom has two modes that
 * share these fields. In fixed mode, zoomIndex and zoomScale pick a step from zoomSteps. In
 * fit-to-window mode, FitScale, targetScale and fitZoomIndex govern, and steps smaller than the
 * fit scale snap back to it. Each zoom, fit or rotate path first updates that state, then calls
 * PositionImage to size and place imageBox, and then calls UpdateTitle to rebuild the caption with
 * the size and zoom percentage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class ImageViewer : BaseForm
{
    public ImageViewer(string name)
    {
        this.InitializeComponent();
        this.PerformLayout();

        this.PanelKey = name;

        toolStrip.Renderer = new ToolStripProfessionalRenderer() {
            RoundedEdges = false
        };

        // The wheel handler is attached here instead of in InitializeComponent, and it zooms
        // rather than scrolls the panel.
        viewPanel.MouseWheel += this.viewPanel_MouseWheel;

        // Builds one menu item per zoom step, each tagged with its index. Each item is added both
        // to zoomMenu and to zoomMenuItems, so list position equals Tag. SetZoomIndex indexes
        // zoomMenuItems and UpdateZoomMenu casts every zoomMenu item's Tag to int, and both rely
        // on that match.
        for (int index = 0; index < this.zoomSteps.Length; index++) {
            ToolStripMenuItem item = new ToolStripMenuItem(this.zoomSteps[index]
                                                                       .ToString() + StringTable.aij(272730538)) {
                Tag     = index,
                Checked = index == this.zoomIndex
            };
            item.Click += this.zoomLevelItem_Click;
            this.zoomMenu.Items.Add(item);
            this.zoomMenuItems.Add(item);
        }
    }

    [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
    public static extern nint SendMessage(nint hWnd, int msg, int wParam, int lParam);

    /// <summary>
    /// Sends message 11 with wParam 0 to the control's window. EnableRedrawAndRefresh sends the
    /// same message with wParam 1 and then repaints.
    /// </summary>
    public static void DisableRedraw(Control control)
    {
        SendMessage(control.Handle, 11, 0, 0);
    }

    public static void EnableRedrawAndRefresh(Control control)
    {
        SendMessage(control.Handle, 11, 1, 0);
        control.Refresh();
    }

    private void ImageViewer_Load(object sender, EventArgs e)
    {
        this.RefreshView();
    }

    public void RefreshView()
    {
        this.ApplyFonts();
        this.SetFitMode(this.FitToWindow);
    }

    public void ApplyFonts()
    {
        // Only when the shared font is set, the same Font instance is assigned to the rotate menu,
        // toolbar, zoom menu, context menu and the form, through the chained assignments below.
        if (eSIMILAR.eSIMILAR.FontQuaternary != null) {
            ImageViewer form = this;
            ContextMenuStrip				menu = this.contextMenu;
            ContextMenuStrip				zoom     = this.zoomMenu;
            Font							formFont, menuFont, zoomFont;

            this.rotateMenu.Font = zoomFont = this.toolStrip.Font = eSIMILAR.eSIMILAR.FontQuaternary;
            zoom.Font     = menuFont = zoomFont;
            menu.Font    = formFont = menuFont;
            form.Font    = formFont;
        }
    }

    /// <summary>
    /// Uses reflection to set to true a non-public instance property of the control, named by a
    /// string-table entry. This works even though the property is not publicly settable.
    /// </summary>
    public static void EnableDoubleBuffering(Control control)
    {
        control.GetType().InvokeMember(StringTable.aij(272730578), BindingFlags.Instance       |
                                                                   BindingFlags.NonPublic      |
                                                                   BindingFlags.SetProperty, null, control, new object[] {
                                                                       true
                                                                   });
    }

    /// <summary>
    /// Enables only the zoom steps at or above minIndex, so in fit mode the steps smaller than the
    /// fit scale are greyed out. It then makes selectedIndex current. Mode 0, used outside fit
    /// mode, also stores it as savedZoomIndex.
    /// </summary>
    public void UpdateZoomMenu(int selectedIndex, int minIndex)
    {
        foreach (ToolStripMenuItem item in this.zoomMenu.Items) {
            item.Enabled = (int)item.Tag  >= minIndex;
            item.Checked = (int)item.Tag == selectedIndex;
        }

        this.SetZoomIndex(this.FitToWindow ? 1 : 0, selectedIndex);
    }

    public void ShowOrFitImage(bool activate)
    {
        // The pane is made visible only when it is neither visible nor open. Activation is
        // separate and happens only on request.
        if (!this.IsPaneVisible() && !this.IsPaneOpen()) {
            this.SetPaneVisible(true);
        }

        if (activate) {
            this.ActivatePane();
        }
    }

    public bool TryFocusViewer(bool focus)
    {
        // Returns true only when the pane is open, focus was requested, the pane is visible, the
        // host's top-level control is eSIMILAR.eSIMILAR and this form already has focus. Otherwise
        // it either focuses the host control or activates the pane, and returns false. The
        // non-short-circuit & means IsPaneOpen is always called.
        if (this.IsPaneOpen() & focus) {
            if (this.IsPaneVisible()) {
                if (this.GetHostControl()
                        .TopLevelControl is eSIMILAR.eSIMILAR) {
                    if (this.Focused) {
                        return true;
                    }
                } else {
                    this.GetHostControl()
                        .Focus();
                }
            } else {
                this.ActivatePane();
            }
        }

        return false;
    }

    public void UpdateTitle()
    {
        this.windowTitle = this.GetText() + StringTable.aij(272689259);
        // Size and percentage are added only when an image is present and HasImage is set. The
        // file name is always appended.
        if (this.imageBox.Image != null) {
            if (this.HasImage) {
                this.windowTitle = this.windowTitle + StringTable.aij(272692206) + this.ImageWidth.ToString() + StringTable.aij(272670314) +
                                   this.ImageHeight.ToString()        +                                StringTable.aij(272691998);
                if (this.FitToWindow) {
                    // In fit mode the percentage comes from whichever side limits the fit. For an
                    // 800x600 image in a 400x400 box, 800/400 = 2 beats 600/400 = 1.5, so width
                    // decides: (400/800 + 0.001) * 100 + 0.5 = 50.6, which truncates to 50.
                    if ((float)this.ImageWidth / this.imageBox.Width > (float)this.ImageHeight / this.imageBox.Height) {
                        this.windowTitle = this.windowTitle + ((int)((this.imageBox.Width / (float)this.ImageWidth + 0.001) *
                                                                     100d                              +
                                                                     0.5)).ToString() +                 StringTable.aij(272730538);
                    } else {
                        this.windowTitle = this.windowTitle
                                           + ((int)((this.imageBox.Height / (float)this.ImageHeight + 0.001) *
                                                    100d                              +
                                                    0.5)).ToString() + StringTable.aij(272730538);
                    }
                } else {
                    // The fixed-mode percentage is truncated rather than rounded. The extra 0.001
                    // keeps a scale such as 0.15 from producing 14.99… and showing 14.
                    this.windowTitle = this.windowTitle
                                       + ((int)((this.zoomScale + 0.001) *
                                                100d)).ToString() + StringTable.aij(272730538);
                }
            }

            // The hand cursor marks that the image overflows the panel on some axis. This is the
            // same test imageBox_MouseDown uses to allow dragging.
            if (this.viewPanel.Width < this.imageBox.Width || this.viewPanel.Height < this.imageBox.Height) {
                this.imageBox.Cursor = Cursors.Hand;
            } else {
                this.imageBox.Cursor = Cursors.Arrow;
            }
        }

        // When FilePath is empty, Path.GetFileName returns an empty string, so the title ends with
        // just the separator.
        this.windowTitle       = this.windowTitle + StringTable.aij(272689259) + Path.GetFileName(this.FilePath);
        this.Text = this.windowTitle.Replace(StringTable.aij(272678535), StringTable.aij(272675508));
    }

    public void ResetImage()
    {
        ToolStripButton						fitBtn = this.fitButton;
        ToolStripButton						zoomInBtn = this.zoomInButton;
        ToolStripSplitButton				zoomOutBtn = this.zoomOutButton;
        ToolStripSplitButton				rotateBtn = this.rotateButton;
        ToolStripMenuItem					fitItem = this.fitMenuItem;
        ToolStripMenuItem					zoomInItem  = this.zoomInMenuItem;
        bool								fitState, zoomInState, zoomOutState, rotateState, fitItemState, menuState;

        // The chained assignments push false through every zoom, fit and rotate control, both the
        // menu items and the toolbar buttons.
        this.zoomOutMenuItem.Enabled = menuState = this.rotateMenuItem.Enabled = false;

        zoomInItem.Enabled  = fitItemState = menuState;
        fitItem.Enabled  = rotateState = fitItemState;
        rotateBtn.Enabled    = zoomOutState = rotateState;
        zoomOutBtn.Enabled   = zoomInState = zoomOutState;
        zoomInBtn.Enabled   = fitState = zoomInState;
        fitBtn.Enabled    = fitState;

        this.imageBox.Hide();
        this.messageLabel.Hide();
        // The image is disposed before the reference is cleared, so its memory is released right
        // away. Every field that feeds UpdateTitle is then reset.
        if (this.imageBox.Image != null) {
            this.imageBox.Image.Dispose();
            this.imageBox.Image = null;
        }

        this.messageLabel.Text = string.Empty;
        this.FilePath   = string.Empty;
        this.targetScale      = 0d;
        this.FitScale = 0d;
        this.fitZoomIndex     = 0;
        this.UpdateTitle();
    }

    /// <summary>
    /// Moves one step from zoomIndex, within [minZoomIndex, last step], and keeps the step
    /// unchanged at either end. Example: in fit mode with FitScale 0.42, zooming out from 50%
    /// (index 9) to 40% (index 8) gives 0.40 &lt; 0.42, so targetScale snaps to 0.42 instead.
    /// </summary>
    private void StepZoom(bool zoomOut, int x, int y)
    {
        if (this.imageBox.Image != null) {
            int				index = this.zoomIndex;

            if (zoomOut) {
                if (index > this.minZoomIndex) {
                    index--;
                }
            } else if (index < this.zoomSteps.Length - 1) {
                index++;
            }

            if (this.FitToWindow) {
                if (this.zoomSteps[index] / 100d < this.FitScale) {
                    // fitZoomIndex is recorded only on the first snap, when targetScale is not yet
                    // FitScale. Repeated zoom-outs past the fit scale then leave it unchanged.
                    if (this.targetScale != this.FitScale) {
                        this.fitZoomIndex    = index;
                        this.targetScale = this.FitScale;
                    }
                } else {
                    this.targetScale = this.zoomSteps[this.fitZoomIndex = index] / 100d;
                }
            }

            this.SetZoomIndex(this.FitToWindow ? 1 : 0, index);
            // (x, y) is the point to keep fixed on screen. The wheel passes the mouse position and
            // the buttons pass the panel's scroll position.
            this.PositionImage(x, y);
        }
    }

    /// <summary>
    /// The fit-mode counterpart of StepZoom, stepping from fitZoomIndex rather than zoomIndex. At
    /// minZoomIndex, zooming out falls back to FitScale. Zooming in past the last step changes
    /// nothing.
    /// </summary>
    private void StepFitZoom(bool zoomOut, int x, int y)
    {
        if (this.imageBox.Image != null) {
            double			previousScale = this.targetScale;
            int				index = this.fitZoomIndex;

            if (zoomOut) {
                if (index > this.minZoomIndex) {
                    index--;
                    if (this.zoomSteps[index] / 100d < this.FitScale) {
                        if (this.targetScale != this.FitScale) {
                            this.fitZoomIndex    = index;
                            this.targetScale = this.FitScale;
                        }
                    } else {
                        this.targetScale = this.zoomSteps[this.fitZoomIndex = index] / 100d;
                    }
                } else {
                    this.targetScale = this.FitScale;
                }
            } else {
                index++;
                if (index < this.zoomSteps.Length) {
                    this.targetScale = this.zoomSteps[this.fitZoomIndex = index] / 100d;
                }
            }

            // Repositioning happens only when the effective scale actually changed. This avoids a
            // relayout when the step is already clamped at an end.
            if (this.targetScale != previousScale) {
                this.PositionImage(x, y);
            }

            // The menu lower bound is recomputed from FitScale, so steps below the fit scale stay
            // disabled.
            this.UpdateZoomMenu(this.fitZoomIndex,
                                this.FindZoomIndex(this.FitScale));
        }
    }

    public void SetZoomIndex(int mode, int index)
    {
        // Only the upper bound is clamped: any index at or past the end becomes 11, which is the
        // 100% step in zoomSteps.
        if (index >= this.zoomSteps.Length) {
            index = 11;
        }

        if (mode == 0) {
            this.savedZoomIndex = index;
        }

        // The previously current item is unchecked before zoomIndex moves, so exactly one item
        // stays checked. The split button's text is copied from the item's text.
        this.zoomMenuItems[this.zoomIndex].Checked = false;
        this.zoomIndex                             = index;
        this.zoomScale                             = this.zoomSteps[this.zoomIndex] / 100d;
        this.zoomMenuItems[this.zoomIndex].Checked = true;
        this.zoomOutButton.Text                    = this.zoomMenuItems[this.zoomIndex].Text;
    }

    public void SetFitMode(bool fit)
    {
        ToolStripButton						button = this.fitButton;
        bool								buttonChecked, itemChecked;
        this.fitMenuItem.Checked = itemChecked = this.FitToWindow = fit;
        button.Checked    = buttonChecked = itemChecked;
        // Leaving fit mode clears FitScale and restores the step saved by the last mode-0
        // SetZoomIndex. Entering it zeroes targetScale, which tells PositionImage to stretch the
        // box over the whole panel.
        if (!buttonChecked) {
            this.FitScale = 0;
            this.zoomScale    = this.zoomSteps[this.zoomIndex = this.savedZoomIndex] / 100d;
        } else {
            this.targetScale = 0;
        }

        if (this.imageBox.Image != null) {
            this.PositionImage(0, 0);
            // When FitToWindow is false, passing !FitToWindow still computes a scale, because the
            // zero shortcut needs both flags set. The result then carries the 0.005 margin.
            this.fitZoomIndex = this.FindZoomIndex(this.FitScale =
                                                       this.CalculateFitScale(!this.FitToWindow));
            // Outside fit mode FitScale is forced to 0 before the lookup. FindZoomIndex(0) returns
            // 0, so every zoom step is enabled.
            this.UpdateZoomMenu(this.fitZoomIndex,
                                this.minZoomIndex =
                                    this.FindZoomIndex(this.FitScale = this.FitToWindow ? this.FitScale : 0d));
            this.UpdateTitle();
        }
    }

    public double GetImageWidth()
    {
        return this.ImageWidth;
    }

    public bool HasLoadedImage()
    {
        return this.imageBox.Image != null;
    }

    /// <summary>
    /// Returns the scale at which the image fits imageBox on its limiting side, or 0 when there is
    /// no image or when asked to skip while in fit mode. Outside fit mode, 0.005 is added so a fit
    /// just under a step still reaches it. For example, 0.498 becomes 0.503, and FindZoomIndex
    /// picks 50%.
    /// </summary>
    public double CalculateFitScale(bool skipWhenFitted)
    {
        if ((skipWhenFitted && this.FitToWindow) || this.imageBox.Image == null) {
            return 0d;
        }

        if ((double)this.ImageWidth / this.imageBox.Width > (double)this.ImageHeight / this.imageBox.Height) {
            return (double)this.imageBox.Width / this.ImageWidth +
                   (this.FitToWindow ? 0d : 0.005);
        }

        return (double)this.imageBox.Height / this.ImageHeight + (this.FitToWindow ? 0d : 0.005);
    }

    /// <summary>
    /// Returns the index of the largest step not above scale, relying on zoomSteps being ascending.
    /// For 0.42 the first larger step is 50% at index 9, so it returns 8 (40%). Any scale below 3%
    /// gives 0, and any scale of 5.0 or more gives the last index.
    /// </summary>
    public int FindZoomIndex(double scale)
    {
        for (int index = 1; index < this.zoomSteps.Length; index++) {
            if (this.zoomSteps[index] / 100d > scale) {
                return index - 1;
            }
        }

        return this.zoomSteps.Length - 1;
    }

    public int ApplyFitScale(double scale)
    {
        // Only fit mode is affected. The scale is applied and the fit scale and menu bounds are
        // recomputed. The current imageBox width is returned in either mode.
        if (this.FitToWindow) {
            this.targetScale = scale;
            this.PositionImage(0, 0);
            this.fitZoomIndex = this.FindZoomIndex(this.FitScale =
                                                       this.CalculateFitScale(!this.FitToWindow));
            this.UpdateZoomMenu(this.fitZoomIndex,
                                this.minZoomIndex =
                                    this.FindZoomIndex(this.FitScale));
        }

        return this.imageBox.Width;
    }

    /// <summary>
    /// rotation counts quarter turns from 0 to 3. BaseRotation is the number already applied to the
    /// image's pixels, because RotateFlip changes the image in place.
    /// </summary>
    public Image SetImageRotation(int rotation, Image image)
    {
        if (image != null) {
            try {
                // The turn applied is the difference taken modulo 4. From BaseRotation 3 to
                // rotation 1 gives 4 - 3 + 1 = 2, which is RotateFlipType 2, a 180° turn with no
                // flip.
                image.RotateFlip((RotateFlipType)(rotation < this.BaseRotation ? 4 - this.BaseRotation + rotation : rotation - this.BaseRotation));
                this.imageBox.Image = image;
                this.BaseRotation    = rotation;
                // Width and height are re-read because a 90° or 270° turn swaps them, and the fit
                // and title math use these fields.
                this.ImageWidth    = this.imageBox.Image.Width;
                this.ImageHeight    = this.imageBox.Image.Height;
                this.PositionImage(this.viewPanel.AutoScrollPosition.X, this.viewPanel.AutoScrollPosition.Y);
                DoubleBuffered = true;
                if (this.FitToWindow) {
                    this.FitScale = this.zoomScale;
                    this.zoomIndex     = this.fitZoomIndex;
                } else {
                    this.fitZoomIndex = 0;
                    this.FitScale      = 0d;
                }

                this.UpdateZoomMenu(this.zoomIndex,
                                    this.FindZoomIndex(this.FitScale));
                this.SetZoomIndex(this.FitToWindow ? 1 : 0, this.zoomIndex);
                eSIMILAR.eSIMILAR.SyncPreviewSizes();
            } catch {
                return image;
            }
        }

        // This also runs when image is null, so the chosen angle is stored and then applied by
        // LoadFile to the next image.
        this.Rotation = rotation;
        this.rotate0MenuItem.Checked = rotation == 0;
        this.rotate90MenuItem.Checked  = rotation == 1;
        this.rotate180MenuItem.Checked = rotation == 2;
        this.rotate270MenuItem.Checked  = rotation == 3;
        // rotationLabels has four entries, so rotation must lie from 0 to 3 here.
        this.rotateButton.Text        = this.rotationLabels[rotation];
        return image;
    }

    /// <summary>
    /// Sizes and places imageBox for the current scale while keeping the image point under (x, y)
    /// in the same panel position.
    /// </summary>
    public void PositionImage(int x, int y)
    {
        double			scale = this.zoomScale;
        if (this.imageBox.Image != null) {
            if (this.FitToWindow) {
                // In fit mode a targetScale of 0 means "fill the panel". The box is anchored to
                // all four sides so it follows panel resizes, and the method returns early without
                // the scroll math.
                if ((scale = this.targetScale) == 0) {
                    this.imageBox.Width  = this.viewPanel.Width;
                    this.imageBox.Height = this.viewPanel.Height;
                    this.imageBox.Anchor = AnchorStyles.Top      |
                                           AnchorStyles.Bottom   |
                                           AnchorStyles.Left     |
                                           AnchorStyles.Right;
                    this.imageBox.Location           = new Point(0, 0);
                    this.imageBox.DisplayScale = this.CalculateFitScale(false);
                    return;
                }
            }

            int				offsetX = 0;
            int				offsetY = 0;
            // The new box size is the image's pixel size times the scale. Whatever is smaller than
            // the panel is centred by half the leftover space.
            int				width = (int)Math.Round(this.imageBox.Image.Width * scale);
            int				height     = (int)Math.Round(this.imageBox.Image.Height * scale);
            if (width < this.viewPanel.Width) {
                offsetX = (this.viewPanel.Width - width) / 2;
            }

            if (height < this.viewPanel.Height) {
                offsetY = (this.viewPanel.Height - height) / 2;
            }

            // panelRel is the fraction of the panel where the point sits. imageRel is the fraction
            // of the image under the point, measured with the old Location and DisplayScale, so
            // these must be read before they are overwritten below.
            double			panelRelX = (double)(x - offsetX) / this.viewPanel.Width;
            double			panelRelY = (double)(y - offsetY) / this.viewPanel.Height;
            double			imageRelX = ((double)x - this.imageBox.Location.X) /
                                        this.imageBox.DisplayScale      /
                                        this.ImageWidth;
            double			imageRelY = ((double)y - this.imageBox.Location.Y) /
                                        this.imageBox.DisplayScale      /
                                        this.ImageHeight;
            // Example: a 400-wide panel, a 1000-px image shown at 0.5 with Location.X 0, and x =
            // 200. Then imageRel = 200/0.5/1000 = 0.4 and panelRel = 0.5. At scale 1.0, scrollX =
            // 400 - 200 = 200 and Location.X = -200, which keeps image pixel 400 at x 200.
            int				scrollX = (int)Math.Round(imageRelX * width - panelRelX * this.viewPanel.Width);
            int				scrollY = (int)Math.Round(imageRelY * height - panelRelY * this.viewPanel.Height);
            // The scroll offset is clamped so the box never leaves a gap at the right or bottom
            // edge, nor shows past its left or top edge.
            if (scrollX > width - this.viewPanel.Width) {
                scrollX = width - this.viewPanel.Width;
            } else if (scrollX < 0) {
                scrollX = 0;
            }

            if (scrollY > height - this.viewPanel.Height) {
                scrollY = height - this.viewPanel.Height;
            } else if (scrollY < 0) {
                scrollY = 0;
            }

            this.imageBox.Width  = width;
            this.imageBox.Height = height;
            AnchorStyles	anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.imageBox.Anchor           = anchor;
            this.imageBox.DisplayScale = scale;
            Point			location;

            location = new Point();
            // A centred axis, where offsetX is nonzero, ignores scrolling. An overflowing axis is
            // placed at the negative scroll offset.
            if (offsetX == 0 && scrollX > 0) {
                location.X = -scrollX;
            } else {
                location.X = offsetX;
            }

            if (offsetY == 0 && scrollY > 0) {
                location.Y = -scrollY;
            } else {
                location.Y = offsetY;
            }

            this.imageBox.Location = location;
        }
    }

    public void LoadFile(bool isImage, string message, string path, bool useStream, Stream stream, double scale)
    {
        // targetScale is taken from the caller before any branch, so even a failed or skipped load
        // keeps it.
        this.targetScale = scale;
        try {
            int errorCode;
            bool buttonState, splitState, itemState, fitItemState, zoomInItemState, menuState;
            if (path != string.Empty) {
                // Reloading the path already shown does nothing except refresh the title.
                if (path != this.FilePath) {
                    this.FilePath      = path;
                    this.imageBox.Image = null;
                    // A newly loaded image has no turns applied yet. Resetting BaseRotation makes
                    // SetImageRotation apply the full stored Rotation.
                    this.BaseRotation    = 0;

                    if (isImage) {
                        this.HasImage = true;
                        ToolStripButton		fitBtn = this.fitButton;
                        ToolStripMenuItem	fitItem = this.fitMenuItem;
                        ToolStripSplitButton
                                rotateBtn = this.rotateButton;
                        this.zoomMenuItem.Enabled = itemState = this.rotateMenuItem.Enabled = true;
                        rotateBtn.Enabled   = splitState = itemState;
                        fitItem.Enabled   = buttonState = splitState;
                        fitBtn.Enabled    = buttonState;
                        ToolStripButton zoomInBtn = this.zoomInButton;
                        ToolStripSplitButton
                                zoomOutBtn = this.zoomOutButton;
                        ToolStripMenuItem zoomInItem = this.zoomInMenuItem;
                        this.zoomOutMenuItem.Enabled = itemState = true;
                        zoomInItem.Enabled   = splitState = itemState;
                        zoomOutBtn.Enabled   = buttonState = splitState;
                        zoomInBtn.Enabled    = buttonState;
                        this.imageBox.Show();
                        this.messageLabel.Hide();
                        // Collecting twice around WaitForPendingFinalizers also frees objects
                        // released by finalizers, before a new image is loaded.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        errorCode = 0;
                        // errorCode is filled by reference. A nonzero code is checked separately
                        // below, even when an image was returned.
                        if ((this.CurrentImage = eSIMILAR.eSIMILAR.LoadThumbnail(path, 100000, ref errorCode, useStream, stream)) != null) {
                            this.SetImageRotation(this.Rotation, this.CurrentImage);
                            this.fitZoomIndex = this.FindZoomIndex(this.FitScale =
                                                                       this.CalculateFitScale(!this.FitToWindow));
                            this.UpdateZoomMenu(this.fitZoomIndex,
                                                this.minZoomIndex =
                                                    this.FindZoomIndex(this.FitScale =
                                                                           this.FitToWindow ? this.FitScale : 0d));
                        }

                        if (errorCode != 0) {
                            ToolStripButton	fitButtonRef = this.fitButton;
                            ToolStripButton	zoomInButtonRef = this.zoomInButton;
                            ToolStripSplitButton
                                    zoomOutButtonRef = this.zoomOutButton;
                            ToolStripSplitButton
                                    rotateButtonRef = this.rotateButton;
                            ToolStripMenuItem
                                    zoomItemRef = this.zoomMenuItem;
                            ToolStripMenuItem
                                    fitItemRef = this.fitMenuItem;
                            ToolStripMenuItem
                                    zoomInItemRef = this.zoomInMenuItem;
                            this.zoomOutMenuItem.Enabled = menuState = this.rotateMenuItem.Enabled = false;
                            zoomInItemRef.Enabled   = zoomInItemState = menuState;
                            fitItemRef.Enabled   = fitItemState = zoomInItemState;
                            rotateButtonRef.Enabled   = itemState = zoomItemRef.Enabled = fitItemState;
                            zoomOutButtonRef.Enabled   = splitState = itemState;
                            zoomInButtonRef.Enabled    = buttonState = splitState;
                            fitButtonRef.Enabled    = buttonState;
                            this.imageBox.Image = null;
                            this.HasImage    = false;
                            this.FilePath = string.Empty;
                            // The error code is used directly as an index into the ImageExtensions
                            // array to get the message shown.
                            this.messageLabel.Text = eSIMILAR.eSIMILAR.ImageExtensions[errorCode];
                            this.messageLabel.Show();
                            this.imageBox.Hide();
                        }
                    } else {
                        this.messageLabel.Text = string.Empty;
                        // For a non-image file, up to 4096 bytes are read as a text preview. The
                        // buffer starts zero-filled, so a shorter stream leaves trailing NULs, and
                        // TrimEnd removes them.
                        byte[]				buffer = new byte[4096];
                        if (stream != null) {
                            try {
                                stream.Read(buffer, 0, 4096);
                                Encoding	encoding;
                                // The encoding is chosen by byte-order mark first, then by a
                                // guess, and finally falls back to UTF-7.
                                if ((encoding = FormatHelper.ByteOrderMarkEncoding(buffer)) == null)
                                    if ((encoding = FormatHelper.GuessEncoding(buffer)) == null) {
                                        encoding = Encoding.UTF7;
                                    }

                                if (encoding != null) {
                                    string	text = encoding.GetString(buffer)
                                                           .TrimEnd('\0');
                                    this.messageLabel.Text = text;
                                }
                            } catch {
                                this.messageLabel.Text = string.Empty;
                            }
                        }

                        ToolStripButton		fitButtonRef = this.fitButton;
                        ToolStripButton		zoomInButtonRef = this.zoomInButton;
                        ToolStripSplitButton
                                zoomOutButtonRef = this.zoomOutButton;
                        ToolStripSplitButton
                                rotateButtonRef = this.rotateButton;
                        ToolStripMenuItem
                                zoomItemRef = this.zoomMenuItem;
                        ToolStripMenuItem
                                fitItemRef = this.fitMenuItem;
                        ToolStripMenuItem
                                zoomInItemRef = this.zoomInMenuItem;
                        this.zoomOutMenuItem.Enabled = menuState = this.rotateMenuItem.Enabled = false;
                        zoomInItemRef.Enabled   = zoomInItemState = menuState;
                        fitItemRef.Enabled   = fitItemState = zoomInItemState;
                        rotateButtonRef.Enabled   = itemState = zoomItemRef.Enabled = fitItemState;
                        zoomOutButtonRef.Enabled   = splitState = itemState;
                        zoomInButtonRef.Enabled    = buttonState = splitState;
                        fitButtonRef.Enabled    = buttonState;
                        this.HasImage    = false;
                        this.messageLabel.Show();
                        this.imageBox.Hide();
                    }
                }
            } else {
                ToolStripButton			fitButtonRef = this.fitButton;
                ToolStripButton			zoomInButtonRef = this.zoomInButton;
                ToolStripSplitButton
                        zoomOutButtonRef = this.zoomOutButton;
                ToolStripSplitButton
                        rotateButtonRef = this.rotateButton;
                ToolStripMenuItem
                        zoomItemRef = this.zoomMenuItem;
                ToolStripMenuItem
                        fitItemRef = this.fitMenuItem;
                ToolStripMenuItem
                        zoomInItemRef = this.zoomInMenuItem;
                this.zoomOutMenuItem.Enabled = menuState = this.rotateMenuItem.Enabled = false;
                zoomInItemRef.Enabled   = zoomInItemState = menuState;
                fitItemRef.Enabled   = fitItemState = zoomInItemState;
                rotateButtonRef.Enabled   = itemState = zoomItemRef.Enabled = fitItemState;
                zoomOutButtonRef.Enabled   = splitState = itemState;
                zoomInButtonRef.Enabled    = buttonState = splitState;
                fitButtonRef.Enabled    = buttonState;
                this.imageBox.Image = null;
                // An empty path with a message shows that message. An empty path without one hides
                // both the image and the label.
                if (message != string.Empty) {
                    this.HasImage    = false;
                    this.FilePath = string.Empty;
                    this.messageLabel.Text = message;
                    this.messageLabel.Show();
                    this.imageBox.Hide();
                } else {
                    this.imageBox.Hide();
                    this.messageLabel.Hide();
                    this.messageLabel.Text = string.Empty;
                }
            }

            this.UpdateTitle();
        } catch {
        }
    }

    private void fitButton_Click(object sender, EventArgs e)
    {
        // Zeroing targetScale before toggling makes entering fit mode start at whole-panel fill.
        this.targetScale = 0d;
        this.SetFitMode(!this.FitToWindow);
        // This recomputes FitScale after SetFitMode. Outside fit mode that leaves FitScale at the
        // margin-padded value, not at 0.
        this.fitZoomIndex = this.FindZoomIndex(this.FitScale =
                                                   this.CalculateFitScale(!this.FitToWindow));
        eSIMILAR.eSIMILAR.SyncPreviewSizes();
    }

    private void zoomLevelItem_Click(object sender, EventArgs e)
    {
        int				index = (int)((ToolStripMenuItem)sender).Tag;
        if (this.FitToWindow) {
            // Applies the same snap-to-fit rule as StepZoom. A chosen step below FitScale shows
            // the fit scale instead.
            if (this.zoomSteps[index] / 100d < this.FitScale) {
                if (this.targetScale != this.FitScale) {
                    this.fitZoomIndex    = index;
                    this.targetScale = this.FitScale;
                }
            } else {
                this.targetScale = this.zoomSteps[this.fitZoomIndex = index] / 100d;
            }
        }

        this.SetZoomIndex(this.FitToWindow ? 1 : 0, index);
        this.PositionImage(this.viewPanel.AutoScrollPosition.X, this.viewPanel.AutoScrollPosition.Y);
    }

    private void viewPanel_MouseWheel(object sender, MouseEventArgs e)
    {
        if (!this.FitToWindow) {
            // Only the sign of the product matters. Dividing by 120 does not change it, and a zero
            // product counts as zoom in.
            this.StepZoom(e.Delta                          *
                          SystemInformation.MouseWheelScrollLines /
                          120d                                    <
                          0
                              ? true
                              : false,
                          e.X,
                          e.Y);
        } else {
            this.StepFitZoom(e.Delta                          *
                             SystemInformation.MouseWheelScrollLines /
                             120d                                    <
                             0
                                 ? true
                                 : false,
                             e.X,
                             e.Y);
        }
    }

    private void zoomButton_Click(object sender, EventArgs e)
    {
        // Direction comes from which control raised the event. The zoom-out button and its menu
        // item zoom out, and any other sender zooms in.
        this.StepZoom(sender.Equals(this.zoomOutButton) || sender.Equals(this.zoomOutMenuItem), this.viewPanel.AutoScrollPosition.X,
                      this.viewPanel.AutoScrollPosition.Y);
    }

    private void imageBox_ClientSizeChanged(object sender, EventArgs e)
    {
        this.UpdateTitle();
    }

    private void rotateMenuItem_Click(object sender, EventArgs e)
    {
        // The rotate items' Tag values are strings, so they are parsed to an int.
        this.SetImageRotation(int.Parse((string)((ToolStripMenuItem)sender).Tag), this.CurrentImage);
    }

    private void rotateButton_ButtonClick(object sender, EventArgs e)
    {
        // The toolbar button cycles 0→1→2→3→0.
        this.SetImageRotation((this.Rotation + 1) % 4, this.CurrentImage);
    }

    private void helpButton_Click(object sender, EventArgs e)
    {
        eSIMILAR.eSIMILAR.ShowHelpTopic(eSIMILAR.eSIMILAR.Counter12);
    }

    /// <summary>
    /// Also handles Enter, because both events are wired to it. It updates the main form's command
    /// state and focuses the panel when an image is shown, so the wheel zoom works at once.
    /// </summary>
    private void ImageViewer_Activated(object sender, EventArgs e)
    {
        eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
        if (this.HasImage) {
            this.viewPanel.Focus();
        }
    }

    private void ImageViewer_Deactivate(object sender, EventArgs e)
    {
        // Also handles Leave. Focus held by the panel or toolbar is moved to the toolbar.
        if (this.toolStrip.Focused || this.viewPanel.Focused) {
            this.toolStrip.Focus();
        }
    }

    private void imageBox_MouseDown(object sender, MouseEventArgs e)
    {
        // Dragging starts only when the image overflows the panel on at least one axis.
        if (this.viewPanel.Width < this.imageBox.Width || this.viewPanel.Height < this.imageBox.Height) {
            this.isDragging        = true;
            this.dragStart = e.Location;
        }
    }

    private void imageBox_MouseUp(object sender, MouseEventArgs e)
    {
        this.isDragging = false;
    }

    private void imageBox_MouseMove(object sender, MouseEventArgs e)
    {
        if (this.isDragging) {
            int				newX = this.imageBox.Location.X;
            int				newY = this.imageBox.Location.Y;
            if (this.viewPanel.Width < this.imageBox.Width) {
                // e.Location is relative to imageBox, which moves with each drag step. So
                // dragStart stays valid and the difference is the movement since the last event.
                newX = e.Location.X - this.dragStart.X;
                // Clamped so the left edge never goes past 0 and the right edge never leaves the
                // panel. With a 400 panel, a 1000 box at -100 and a move of -600, 600 < 700, so X
                // becomes -600.
                if (this.imageBox.Location.X + newX > 0) {
                    newX = 0;
                } else if (this.imageBox.Width - this.viewPanel.Width < -this.imageBox.Location.X - newX) {
                    newX = this.viewPanel.Width - this.imageBox.Width;
                } else {
                    newX += this.imageBox.Location.X;
                }
            }

            if (this.viewPanel.Height < this.imageBox.Height) {
                newY = e.Location.Y - this.dragStart.Y;
                if (this.imageBox.Location.Y + newY > 0) {
                    newY = 0;
                } else if (this.imageBox.Height - this.viewPanel.Height < -this.imageBox.Location.Y - newY) {
                    newY = this.viewPanel.Height - this.imageBox.Height;
                } else {
                    newY += this.imageBox.Location.Y;
                }
            }

            this.imageBox.Location = new Point(newX, newY);
            return;
        }
    }

    private void imageBox_MouseLeave(object sender, EventArgs e)
    {
        if (this.toolTip.Active) {
            this.toolTip.Active = false;
        }
    }

    private void viewPanel_MouseDown(object sender, MouseEventArgs e)
    {
        // In WinForms, wheel messages go to the focused control, and the zoom-by-wheel handler is
        // attached to viewPanel.
        if (!this.viewPanel.Focused) {
            this.viewPanel.Focus();
        }
    }

    private void control_MouseCaptureChanged(object sender, EventArgs e)
    {
        // Wired to imageBox and messageLabel. Clicking either one returns focus to viewPanel for
        // the same reason.
        if (!this.viewPanel.Focused) {
            this.viewPanel.Focus();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and wires their handlers. All fit, zoom and rotate controls, and the
    /// toolbar itself, start disabled, and imageBox and messageLabel start hidden until LoadFile
    /// decides which to show. The zoom menu is filled in the constructor. The rotate items carry
    /// string Tags that rotateMenuItem_Click parses as quarter turns. The zoom-out button and the
    /// zoom menu item share zoomMenu as their drop-down.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewer));
        this.viewPanel = new Panel();
        this.contextMenu = new ContextMenuStrip(this.components);
        this.fitMenuItem = new ToolStripMenuItem();
        this.zoomInMenuItem = new ToolStripMenuItem();
        this.zoomOutMenuItem = new ToolStripMenuItem();
        this.zoomMenuItem = new ToolStripMenuItem();
        this.zoomMenu = new ContextMenuStrip(this.components);
        this.rotateMenuItem = new ToolStripMenuItem();
        this.rotateMenu = new ContextMenuStrip(this.components);
        this.rotate0MenuItem = new ToolStripMenuItem();
        this.rotate90MenuItem = new ToolStripMenuItem();
        this.rotate180MenuItem = new ToolStripMenuItem();
        this.rotate270MenuItem = new ToolStripMenuItem();
        this.helpMenuItem = new ToolStripMenuItem();
        this.imageBox = new ScaledPictureBox();
        this.messageLabel = new Label();
        this.zoomOutButton = new ToolStripSplitButton();
        this.rotateButton = new ToolStripSplitButton();
        this.toolTip = new ToolTip(this.components);
        this.toolStrip = new ToolStrip();
        this.fitButton = new ToolStripButton();
        this.zoomInButton = new ToolStripButton();
        this.helpButton = new ToolStripButton();
        this.viewPanel.SuspendLayout();
        this.contextMenu.SuspendLayout();
        this.rotateMenu.SuspendLayout();
        ((ISupportInitialize)this.imageBox).BeginInit();
        this.toolStrip.SuspendLayout();
        SuspendLayout();

        // viewPanel
        this.viewPanel.Anchor              = AnchorStyles.Top    | AnchorStyles.Bottom | AnchorStyles.Left |
                                             AnchorStyles.Right;
        this.viewPanel.BackColor           = SystemColors.Window;
        this.viewPanel.ContextMenuStrip    = this.contextMenu;
        this.viewPanel.Controls.Add(this.imageBox);
        this.viewPanel.Controls.Add(this.messageLabel);
        this.viewPanel.Location            = new Point(0, 25);
        this.viewPanel.Name                = StringTable.aij(272730567);
        this.viewPanel.Size                = new Size(296, 231);
        this.viewPanel.TabIndex            = 3;
        this.viewPanel.MouseDown += this.viewPanel_MouseDown;
        // contextMenu
        this.contextMenu.Items.AddRange(new ToolStripItem[]
            {
                this.fitMenuItem,
                this.zoomInMenuItem,
                this.zoomOutMenuItem,
                this.zoomMenuItem,
                this.rotateMenuItem,
                this.helpMenuItem
            });
        this.contextMenu.Name = StringTable.aij(272730618);
        this.contextMenu.Size = new Size(156, 136);
        // fitMenuItem
        this.fitMenuItem.Enabled = false;
        this.fitMenuItem.Image   = ImageResources.Picture07();
        this.fitMenuItem.ImageTransparentColor = Color.Black;
        this.fitMenuItem.Name                  = StringTable.aij(272730388);
        this.fitMenuItem.Size                  = new Size(155, 22);
        this.fitMenuItem.Text                  = StringTable.aij(272730422);
        this.fitMenuItem.Click += this.fitButton_Click;
        // zoomInMenuItem
        this.zoomInMenuItem.Enabled = false;
        this.zoomInMenuItem.Image   = ImageResources.Picture119();
        this.zoomInMenuItem.ImageTransparentColor = Color.Silver;
        this.zoomInMenuItem.Name                  = StringTable.aij(272730411);
        this.zoomInMenuItem.Size                  = new Size(155, 22);
        this.zoomInMenuItem.Text                  = StringTable.aij(272730437);
        this.zoomInMenuItem.Click += this.zoomButton_Click;
        // zoomOutMenuItem
        this.zoomOutMenuItem.Enabled = false;
        this.zoomOutMenuItem.Image   = ImageResources.Picture120();
        this.zoomOutMenuItem.ImageTransparentColor = Color.Silver;
        this.zoomOutMenuItem.Name                  = StringTable.aij(272730484);
        this.zoomOutMenuItem.Size                  = new Size(155, 22);
        this.zoomOutMenuItem.Text                  = StringTable.aij(272730775);
        this.zoomOutMenuItem.Click += this.zoomButton_Click;
        // zoomMenuItem
        this.zoomMenuItem.DropDown        = this.zoomMenu;
        this.zoomMenuItem.Enabled         = false;
        this.zoomMenuItem.Name            = StringTable.aij(272730758);
        this.zoomMenuItem.Size            = new Size(155, 22);
        this.zoomMenuItem.Text            = StringTable.aij(272730790);
        // zoomMenu
        this.zoomMenu.Name                    = StringTable.aij(272730833);
        this.zoomMenu.Size                    = new Size(61, 4);
        // rotateMenuItem
        this.rotateMenuItem.DropDown = this.rotateMenu;
        this.rotateMenuItem.Enabled  = false;
        this.rotateMenuItem.Name     = StringTable.aij(272730864);
        this.rotateMenuItem.Size     = new Size(155, 22);
        this.rotateMenuItem.Text     = StringTable.aij(272730642);
        // rotateMenu
        this.rotateMenu.Items.AddRange(new ToolStripItem[]
            {
                this.rotate0MenuItem,
                this.rotate90MenuItem,
                this.rotate180MenuItem,
                this.rotate270MenuItem
            });
        this.rotateMenu.Name = StringTable.aij(272730627);
        this.rotateMenu.Size = new Size(163, 92);
        // rotate0MenuItem
        this.rotate0MenuItem.Checked      = true;
        this.rotate0MenuItem.CheckState   = CheckState.Checked;
        this.rotate0MenuItem.Name         = StringTable.aij(272730686);
        this.rotate0MenuItem.Size         = new Size(162, 22);
        this.rotate0MenuItem.Tag          = StringTable.aij(272683747);
        this.rotate0MenuItem.Text         = StringTable.aij(272730711);
        this.rotate0MenuItem.Click += this.rotateMenuItem_Click;
        // rotate90MenuItem
        this.rotate90MenuItem.Name     = StringTable.aij(272730700);
        this.rotate90MenuItem.Size     = new Size(162, 22);
        this.rotate90MenuItem.Tag      = StringTable.aij(272683755);
        this.rotate90MenuItem.Text     = StringTable.aij(272730515);
        this.rotate90MenuItem.Click += this.rotateMenuItem_Click;
        // rotate180MenuItem
        this.rotate180MenuItem.Name     = StringTable.aij(272730730);
        this.rotate180MenuItem.Size     = new Size(162, 22);
        this.rotate180MenuItem.Tag      = StringTable.aij(272649141);
        this.rotate180MenuItem.Text     = StringTable.aij(272730496);
        this.rotate180MenuItem.Click += this.rotateMenuItem_Click;
        // rotate270MenuItem
        this.rotate270MenuItem.Name         = StringTable.aij(272731009);
        this.rotate270MenuItem.Size         = new Size(162, 22);
        this.rotate270MenuItem.Tag          = StringTable.aij(272649206);
        this.rotate270MenuItem.Text         = StringTable.aij(272730551);
        this.rotate270MenuItem.Click += this.rotateMenuItem_Click;
        // helpMenuItem
        this.helpMenuItem.Image                  = ImageResources.Picture48();
        this.helpMenuItem.ImageTransparentColor  = Color.Silver;
        this.helpMenuItem.Name                   = StringTable.aij(272649616);
        this.helpMenuItem.Size                   = new Size(155, 22);
        this.helpMenuItem.Text                   = StringTable.aij(272731068);
        this.helpMenuItem.Click += this.helpButton_Click;
        // imageBox
        this.imageBox.Anchor              = AnchorStyles.Top  | AnchorStyles.Bottom | AnchorStyles.Left |
                                            AnchorStyles.Right;
        this.imageBox.ContextMenuStrip    = this.contextMenu;
        this.imageBox.Location            = new Point(0, 0);
        this.imageBox.Margin              = new Padding(3, 0, 3, 0);
        this.imageBox.Name                = StringTable.aij(272639001);
        this.imageBox.Size                = new Size(309, 250);
        this.imageBox.SizeMode            = PictureBoxSizeMode.Zoom;
        this.imageBox.TabIndex            = 3;
        this.imageBox.TabStop             = false;
        this.imageBox.Visible             = false;
        this.imageBox.ClientSizeChanged += this.imageBox_ClientSizeChanged;
        this.imageBox.MouseCaptureChanged += this.control_MouseCaptureChanged;
        this.imageBox.MouseDown += this.imageBox_MouseDown;
        this.imageBox.MouseLeave += this.imageBox_MouseLeave;
        this.imageBox.MouseMove += this.imageBox_MouseMove;
        this.imageBox.MouseUp += this.imageBox_MouseUp;
        // messageLabel
        this.messageLabel.Anchor              = AnchorStyles.Top  | AnchorStyles.Bottom | AnchorStyles.Left |
                                                AnchorStyles.Right;
        this.messageLabel.BackColor           = SystemColors.Window;
        this.messageLabel.ContextMenuStrip    = this.contextMenu;
        this.messageLabel.Location            = new Point(0, 0);
        this.messageLabel.Name                = StringTable.aij(272731095);
        this.messageLabel.Size                = new Size(309, 250);
        this.messageLabel.TabIndex            = 2;
        this.messageLabel.Visible             = false;
        this.messageLabel.MouseCaptureChanged += this.control_MouseCaptureChanged;
        // zoomOutButton
        this.zoomOutButton.DropDown      = this.zoomMenu;
        this.zoomOutButton.Enabled       = false;
        this.zoomOutButton.Image         = ImageResources.Picture120();
        this.zoomOutButton.ImageTransparentColor = Color.Silver;
        this.zoomOutButton.Name                  = StringTable.aij(272731082);
        this.zoomOutButton.Size                  = new Size(67, 22);
        this.zoomOutButton.Text                  = StringTable.aij(272731112);
        this.zoomOutButton.ToolTipText           = StringTable.aij(272730903);
        this.zoomOutButton.ButtonClick += this.zoomButton_Click;
        // rotateButton
        this.rotateButton.DropDown      = this.rotateMenu;
        this.rotateButton.Enabled       = false;
        this.rotateButton.Image         = ImageResources.Picture52();
        this.rotateButton.ImageTransparentColor = Color.Silver;
        this.rotateButton.Name                  = StringTable.aij(272730894);
        this.rotateButton.Size                  = new Size(83, 22);
        this.rotateButton.Text                  = StringTable.aij(272730208);
        this.rotateButton.ToolTipText           = StringTable.aij(272730921);
        this.rotateButton.ButtonClick += this.rotateButton_ButtonClick;
        // toolTip
        this.toolTip.Active = false;
        // toolStrip
        this.toolStrip.Enabled        = false;
        this.toolStrip.GripStyle      = ToolStripGripStyle.Hidden;
        this.toolStrip.Items.AddRange(new ToolStripItem[]
            {
                this.fitButton,
                this.zoomInButton,
                this.zoomOutButton,
                this.rotateButton,
                this.helpButton
            });
        this.toolStrip.Location       = new Point(0, 0);
        this.toolStrip.Name           = StringTable.aij(272639994);
        this.toolStrip.Size           = new Size(295, 25);
        this.toolStrip.TabIndex       = 4;
        this.toolStrip.Text           = StringTable.aij(272649809);
        // fitButton
        this.fitButton.DisplayStyle         = ToolStripItemDisplayStyle.Image;
        this.fitButton.Enabled              = false;
        this.fitButton.Image                = ImageResources.Picture07();
        this.fitButton.ImageTransparentColor = Color.Black;
        this.fitButton.Name                  = StringTable.aij(272730952);
        this.fitButton.Size                  = new Size(23, 22);
        this.fitButton.Text                  = StringTable.aij(272638903);
        this.fitButton.ToolTipText           = StringTable.aij(272730980);
        this.fitButton.Click += this.fitButton_Click;
        // zoomInButton
        this.zoomInButton.DisplayStyle       = ToolStripItemDisplayStyle.Image;
        this.zoomInButton.Enabled            = false;
        this.zoomInButton.Image              = ImageResources.Picture119();
        this.zoomInButton.ImageTransparentColor = Color.Silver;
        this.zoomInButton.Name               = StringTable.aij(272731193);
        this.zoomInButton.Size               = new Size(23, 22);
        this.zoomInButton.Text               = StringTable.aij(272638903);
        this.zoomInButton.ToolTipText        = StringTable.aij(272731221);
        this.zoomInButton.Click += this.zoomButton_Click;
        // helpButton
        this.helpButton.Alignment  = ToolStripItemAlignment.Right;
        this.helpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.helpButton.Image        = ImageResources.Picture48();
        this.helpButton.ImageTransparentColor = Color.Silver;
        this.helpButton.Name                  = StringTable.aij(272638873);
        this.helpButton.Size                  = new Size(23, 22);
        this.helpButton.Text                  = StringTable.aij(272638903);
        this.helpButton.ToolTipText           = StringTable.aij(272681609);
        this.helpButton.Click += this.helpButton_Click;

        // ImageViewer
        this.AutoScaleMode                = AutoScaleMode.None;
        this.AutoScroll                   = true;
        this.ClientSize                   = new Size(295, 255);
        this.Controls.Add(this.toolStrip);
        this.Controls.Add(this.viewPanel);
        this.SetViewMode(ViewMode.Preview);
        this.FormBorderStyle              = FormBorderStyle.Sizable;
        this.SetHideOnClose(true);
        this.Icon                         =
            ((Icon)(resources.GetObject(StringTable.aij(272681779))));
        this.SetPaneVisible(true);
        this.Name                         = StringTable.aij(272731212);
        this.SetTabText(StringTable.aij(272731234));
        this.Text                         = StringTable.aij(272731234);
        this.Activated += this.ImageViewer_Activated;
        this.Deactivate += this.ImageViewer_Deactivate;
        this.Load += this.ImageViewer_Load;
        this.Enter += this.ImageViewer_Activated;
        this.Leave += this.ImageViewer_Deactivate;
        this.viewPanel.ResumeLayout(false);
        this.contextMenu.ResumeLayout(false);
        this.rotateMenu.ResumeLayout(false);
        ((ISupportInitialize)this.imageBox).EndInit();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        ResumeLayout(false);
        this.PerformLayout();
    }

    public string windowTitle = string.Empty;

    /// <summary>
    /// Equals zoomSteps[zoomIndex] / 100, and is used as the scale outside fit mode.
    /// </summary>
    public double zoomScale = 1d;

    /// <summary>
    /// The scale used in fit mode. A value of 0 means the box fills the whole panel.
    /// </summary>
    public double targetScale = 1d;

    /// <summary>
    /// The scale at which the image just fits. It is 0 outside fit mode after SetFitMode.
    /// </summary>
    public double FitScale;

    /// <summary>
    /// Compared in LoadFile so the same path is not reloaded. Cleared on reset or failure.
    /// </summary>
    public string FilePath;

    public bool HasImage = false;

    public bool FitToWindow;

    /// <summary>
    /// Width and height after rotation, read from the rotated image.
    /// </summary>
    public int ImageWidth;

    public int ImageHeight;

    /// <summary>
    /// Quarter turns the user selected, kept across files.
    /// </summary>
    public int Rotation;

    public Image CurrentImage;

    /// <summary>
    /// Quarter turns already baked into the current image's pixels.
    /// </summary>
    public int BaseRotation;

    private bool isDragging;

    /// <summary>
    /// The mouse position inside imageBox where the drag started.
    /// </summary>
    private Point dragStart;

    /// <summary>
    /// The lowest zoom step the steppers may reach. Menu items below it are disabled.
    /// </summary>
    public int minZoomIndex;

    public RectangleF ViewBounds;

    private IContainer components;

    private ContextMenuStrip contextMenu;

    private ToolStripMenuItem fitMenuItem;

    private ToolStripMenuItem zoomInMenuItem;

    private ToolStripMenuItem zoomOutMenuItem;

    private ToolStripMenuItem helpMenuItem;

    private ToolTip toolTip;

    public Label messageLabel;

    private ToolStripSplitButton zoomOutButton;

    private ContextMenuStrip zoomMenu;

    private ToolStripButton zoomInButton;

    private ToolStripMenuItem zoomMenuItem;

    public ToolStripButton fitButton;

    public Panel viewPanel;

    public ToolStrip toolStrip;

    private ToolStripSplitButton rotateButton;

    private ContextMenuStrip rotateMenu;

    private ToolStripMenuItem rotate0MenuItem;

    private ToolStripMenuItem rotate90MenuItem;

    private ToolStripMenuItem rotate180MenuItem;

    private ToolStripMenuItem rotate270MenuItem;

    private ToolStripMenuItem rotateMenuItem;

    private ToolStripButton helpButton;

    public ScaledPictureBox imageBox;

    /// <summary>
    /// Indexed by rotation from 0 to 3. The first entry is also the rotate button's initial text.
    /// </summary>
    public string[] rotationLabels = new[]
        {
            StringTable.aij(272730208),
            StringTable.aij(272730515),
            StringTable.aij(272730496),
            StringTable.aij(272730551)
        };

    /// <summary>
    /// Zoom percentages in ascending order, which FindZoomIndex depends on. Index 11 is 100.
    /// </summary>
    public double[] zoomSteps = new[]
        {
            2d,
            3d,
            6d,
            10d,
            15d,
            20d,
            25d,
            30d,
            40d,
            50d,
            70d,
            100d,
            150d,
            200d,
            300d,
            400d,
            500d
        };

    /// <summary>
    /// Holds the menu items in the same order as zoomSteps.
    /// </summary>
    public List<ToolStripMenuItem> zoomMenuItems = new List<ToolStripMenuItem>();

    /// <summary>
    /// Starts at index 11, the 100% step.
    /// </summary>
    public int zoomIndex = 11;

    /// <summary>
    /// The fixed-mode step restored when fit mode is turned off.
    /// </summary>
    public int savedZoomIndex = 11;

    /// <summary>
    /// The step matching the current scale in fit mode.
    /// </summary>
    public int fitZoomIndex = 11;
}
