/*
 * Hosts a dockable pane with a toolbar and an owner-drawn folder tree whose nodes carry FolderNode
 * objects in their Tag. Load calls RefreshTree to apply the shared font, default icon, context
 * menu and style. Selection, mouse movement and painting read each node's FolderNode and write
 * into the shared eSIMILAR instance. They set the selected type code, the status label and
 * SelectedTreeNode, which lets the mouse handler skip repeat work while the pointer stays on one
 * node.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace eSIMILAR
{
    public sealed partial class NavigationPanel : BaseForm
    {
        public System.Windows.Forms.ToolStripButton secondaryButton;
        public System.Windows.Forms.ToolStripButton deleteFolderButton;
        public System.Windows.Forms.TreeView itemTree;
        public System.Windows.Forms.ToolStrip toolBar;
        System.Windows.Forms.ToolStripButton helpButton;
        public System.Windows.Forms.ToolTip hoverTip;

        public NavigationPanel(string key)
        {
            InitializeComponent();
            this.PerformLayout();

            this.PanelKey = key;

            // With RoundedEdges off, the toolbar is drawn with square corners.
            System.Windows.Forms.ToolStripProfessionalRenderer ToolStripProfessionalRenderer = new System.Windows.Forms.ToolStripProfessionalRenderer();
            ToolStripProfessionalRenderer.RoundedEdges = false;
            this.toolBar.Renderer = ToolStripProfessionalRenderer;
        }

        void NavigationPanel_Load(object sender, EventArgs e)
        {
            this.RefreshTree();
        }

        /// <summary>
        /// Runs on Load and can be called again after the shared font changes.
        /// </summary>
        public void RefreshTree()
        {
            ApplyFont();
            // With OwnerDrawText the control still paints this image index for each node.
            this.itemTree.ImageIndex = itemTree.SelectedImageIndex = eSIMILAR.SmallIcons.GetImageIndex(eSIMILAR.DefaultTypeName);
            this.itemTree.ContextMenuStrip = eSIMILAR.Instance.ContextMenu01;
            FormatHelper.ApplyStyle(this.itemTree);
        }

        public void ApplyFont()
        {
            // With FontQuaternary null, the tree, toolbar and form fonts all stay as they are.
            if (eSIMILAR.FontQuaternary != null)
                this.itemTree.Font = this.toolBar.Font = this.Font = eSIMILAR.FontQuaternary;
        }

        /// <summary>
        /// Has no effect for false; for true, a pane that is neither visible nor open is shown
        /// first, and the pane is then activated.
        /// </summary>
        public void UpdateActivation(bool active)
        {
            if (active == true)
            {
                if (this.IsPaneVisible() == false && this.IsPaneOpen() == false)
                    this.SetPaneVisible(true);

                this.ActivatePane();
            }
        }

        /// <summary>
        /// Returns true only when the pane is open and visible, hosted in an eSIMILAR top-level
        /// window, and this form has focus. Under another top-level window the host is focused
        /// instead; open but hidden, the pane is activated; both of these return false.
        /// </summary>
        public bool TryFocusTopLevel(bool active)
        {
            if (this.IsPaneOpen() == true && active == true)
            {
                if (this.IsPaneVisible() == true)
                {
                    if (this.GetHostControl().TopLevelControl is eSIMILAR)
                    {
                        if (this.Focused == true)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        this.GetHostControl().Focus();
                    }
                }
                else
                {
                    this.ActivatePane();
                }
            }
            return false;
        }

        public void DeactivateIfActive(bool active)
        {
            if (active == true && this.IsPaneVisible() == true)
                this.ActivatePane();
        }

        /// <summary>
        /// Ignored unless the tree has focus, which OnActivated gives it whenever the form
        /// activates.
        /// </summary>
        void itemTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.itemTree.Focused)
            {
                Cursor.Current = Cursors.WaitCursor;
                
                // Type code 102 only records its code. Any other node needs exactly one selected
                // FileList2 item, whose source goes with the node to the first group panel; with
                // zero or several items selected, nothing is recorded.
                if (((FolderNode)e.Node.Tag).TypeCode == 102)
                {
                    eSIMILAR.FolderTree.SelectedCode = ((FolderNode)e.Node.Tag).TypeCode;
                }
                else if (eSIMILAR.FileList2.FileList.SelectedItems.Count == 1)
                {
                    eSIMILAR.FolderTree.SelectedCode = ((FolderNode)e.Node.Tag).TypeCode;
                    eSIMILAR.GroupPanels[0].ShowNode(true, true, ((ListEntry)eSIMILAR.FileList2.FileList.SelectedItems[0].Tag).Source, null, e.Node);
                }

                Cursor.Current = Cursors.Default;
                eSIMILAR.Instance.UpdateCommandState(true);
            }
        }

        /// <summary>
        /// Hit-tests at x = 1, so any point in a row finds its node. Work runs only when that node
        /// differs from SelectedTreeNode, which is stored at the end of every call and is null when
        /// the pointer is off all nodes.
        /// </summary>
        void itemTree_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeView tree = (TreeView)sender;
            TreeNode node = tree.GetNodeAt(1, e.Y);

            if (node != null)
            {
                // Keeps the built-in node tooltip empty so only hoverTip shows.
                node.ToolTipText = string.Empty;

                if (eSIMILAR.Instance.SelectedTreeNode != node)
                {
                    string tipText = string.Empty;

                    eSIMILAR.Instance.StatusLabel.Text = ((FolderNode)node.Tag).FullPath.Replace("\\", eSIMILAR.PathSeparator);

                    if (node.Bounds.Contains(e.X, e.Y))
                    {
                        // The tip shows only for clipped labels: scrolled off the left edge, or
                        // wider than the room left after a 16-pixel margin. Tree width 284, node X
                        // 40, width 240: 284 - 40 - 16 = 228 < 240, so the tip shows.
                        if (node.Bounds.X < 0 || tree.Bounds.Width - node.Bounds.X - 16 < node.Bounds.Width)
                        {
                            tipText = node.Text;
                        }
                    }
                    else
                    {
                        tipText = string.Empty;
                    }

                    // Removes the static Ctrl + O hint; nothing in this file sets it again.
                    this.hoverTip.SetToolTip(tree, string.Empty);

                    if (tipText != string.Empty)
                    {
                        this.hoverTip.Hide(tree);
                        // Appears 8 pixels right of and below the pointer and stays for 5000 ms.
                        this.hoverTip.Show(tipText, tree, e.X + 8, e.Y + 8, 5000);
                    }
                    else
                    {
                        this.hoverTip.Hide(tree);
                    }
                }
            }
            else
            {
                this.hoverTip.SetToolTip(tree, string.Empty);
                this.hoverTip.Hide(tree);

                eSIMILAR.Instance.StatusLabel.Text = "...";
            }

            eSIMILAR.Instance.SelectedTreeNode = node;
        }


        /// <summary>
        /// Paints only the node text area (OwnerDrawText); any exception, such as a Tag that is not
        /// a FolderNode, is swallowed and leaves that node partly drawn.
        /// </summary>
        void itemTree_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Bounds.Left <= 0 && e.Bounds.Top <= 0 && e.Bounds.Height == 0)
            { return; }

            int x = 0;

            Color backColor = e.Node.TreeView.Enabled ? e.Node.TreeView.BackColor : Color.Gray;
            Color foreColor = e.Node.TreeView.Enabled ? e.Node.ForeColor : Color.Gray;
            string Title = e.Node.Text.Replace("\\", eSIMILAR.PathSeparator);

            try
            {
                if (e.Node.IsSelected)
                {
                    // This offscreen bitmap only supplies a Graphics for measuring the title.
                    Graphics g = Graphics.FromImage(new Bitmap(((TreeView)sender).Width + 10, ((TreeView)sender).Font.Height + 10));
                    TextRenderer.DrawText(g, Title, ((TreeNode)e.Node).NodeFont ?? ((TreeView)sender).Font, new Point(0, 0), Color.Black);

                    Size textSize = TextRenderer.MeasureText(g, Title, ((TreeNode)e.Node).NodeFont ?? ((TreeView)sender).Font);

                    // A focused selection fills the box with the text color, then swaps the colors
                    // so the title is drawn in the background color; the padding is 4 pixels
                    // instead of 3 when FontQuaternary == FontTertiary.
                    if (e.Node.TreeView.Focused)
                    {
                        SolidBrush b = new SolidBrush(foreColor);
                        try
                        {
                            e.Graphics.FillRectangle(b, e.Bounds.X + x, e.Bounds.Y, textSize.Width, textSize.Height + (eSIMILAR.FontQuaternary == eSIMILAR.FontTertiary ? 4 : 3));
                        }
                        finally
                        {
                            b.Dispose();
                        }
                        foreColor = backColor;
                    }
                    else
                    {
                        // An unfocused selection gets a background fill and a text-colored
                        // outline, one pixel shorter than the focused fill.
                        SolidBrush b = new SolidBrush(backColor);
                        try
                        {
                            e.Graphics.FillRectangle(b, e.Bounds.X + x, e.Bounds.Y, textSize.Width, textSize.Height + (eSIMILAR.FontQuaternary == eSIMILAR.FontTertiary ? 3 : 2));
                        }
                        finally
                        {
                            b.Dispose();
                        }

                        Pen p = new Pen(foreColor);
                        try
                        {
                            e.Graphics.DrawRectangle(p, e.Bounds.X + x, e.Bounds.Y, textSize.Width, textSize.Height + (eSIMILAR.FontQuaternary == eSIMILAR.FontTertiary ? 3 : 2));
                        }
                        finally
                        {
                            p.Dispose();
                        }
                    }

                    g.Dispose();
                }
                else
                {
                    SolidBrush b = new SolidBrush(((TreeView)sender).BackColor);
                    try
                    {
                        e.Graphics.FillRectangle(b, e.Bounds);
                    }
                    finally
                    {
                        b.Dispose();
                    }
                }

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;

                FolderNode folder = ((FolderNode)e.Node.Tag);
                // The type icon, with overlays for a marked node, the highlighted node and the
                // folder's Flags, is drawn 18 pixels left of the text bounds.
                Image image = eSIMILAR.DrawOverlays(eSIMILAR.SmallIcons.ImageForKey(eSIMILAR.GetTypeLabel(folder.TypeCode, folder.TypeCategory, true, false)), eSIMILAR.FolderTree.IsMarked(e.Node), eSIMILAR.FolderTree.HighlightedNode == e.Node, false, folder.Flags);

                e.Graphics.DrawImage(image, e.Bounds.X - 18 + x, e.Bounds.Y + 1);

                TextRenderer.DrawText((IDeviceContext)e.Graphics, Title, ((TreeView)sender).Font, new System.Drawing.Point(e.Bounds.X + 1 + x, e.Bounds.Y + 2), foreColor);
            }
            catch { }
        }

        public void OnActivated(object sender, EventArgs e)
        {
            if (!this.itemTree.Focused)
            {
                this.itemTree.Focus();
            }
        }

        void helpButton_Click(object sender, EventArgs e)
        {
            eSIMILAR.ShowHelpTopic(eSIMILAR.Counter32);
        }

        /// <summary>
        /// Disposing components also disposes hoverTip, which was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

    }
}
