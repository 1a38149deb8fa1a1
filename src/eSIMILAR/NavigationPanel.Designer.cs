using System.ComponentModel;
using System.Windows.Forms;

namespace eSIMILAR
{
    partial class NavigationPanel : BaseForm
    {
        private IContainer components;
        private Panel treePanel;

        private void InitializeComponent()
        {
            this.components = new Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationPanel));
            this.treePanel = new System.Windows.Forms.Panel();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.helpButton = new System.Windows.Forms.ToolStripButton();
            this.secondaryButton = new System.Windows.Forms.ToolStripButton();
            this.deleteFolderButton = new System.Windows.Forms.ToolStripButton();
            this.itemTree = new System.Windows.Forms.TreeView();
            this.hoverTip = new ToolTip(this.components);

            this.treePanel.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            this.treePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.treePanel.Controls.Add(this.toolBar);
            this.treePanel.Controls.Add(this.itemTree);
            this.treePanel.Location = new System.Drawing.Point(0, 0);
            this.treePanel.Name = "TreeView";
            this.treePanel.Size = new System.Drawing.Size(287, 263);
            this.treePanel.TabIndex = 0;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpButton,
            this.secondaryButton,
            this.deleteFolderButton});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "ToolStrip";
            this.toolBar.Size = new System.Drawing.Size(287, 25);
            this.toolBar.TabIndex = 4;
            this.toolBar.Text = "toolStrip1";
            this.helpButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpButton.Image = ((System.Drawing.Image)(ImageResources.Picture48()));
            this.helpButton.ImageTransparentColor = System.Drawing.Color.Silver;
            this.helpButton.Name = "aboutToolStripButton";
            this.helpButton.Size = new System.Drawing.Size(23, 22);
            this.helpButton.Text = "toolStripButton1";
            this.helpButton.ToolTipText = "Help about catalog...";
            this.helpButton.Click += new System.EventHandler(helpButton_Click);
            this.secondaryButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.secondaryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.secondaryButton.Image = ((System.Drawing.Image)(ImageResources.Picture18()));
            this.secondaryButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.secondaryButton.Name = "newTreeViewToolStripButton";
            this.secondaryButton.Size = new System.Drawing.Size(23, 22);
            this.secondaryButton.Text = "toolStripButton1";
            this.secondaryButton.ToolTipText = "Create New Folder";
            this.secondaryButton.Visible = false;
            this.deleteFolderButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.deleteFolderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteFolderButton.Image = ((System.Drawing.Image)(ImageResources.Picture17()));
            this.deleteFolderButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.deleteFolderButton.Name = "deleteTreeViewToolStripButton";
            this.deleteFolderButton.Size = new System.Drawing.Size(23, 22);
            this.deleteFolderButton.Text = "toolStripButton1";
            this.deleteFolderButton.ToolTipText = "Delete Folder";
            this.deleteFolderButton.Visible = false;
            this.itemTree.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.itemTree.AllowDrop = true;
            this.itemTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.itemTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.itemTree.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.itemTree.Location = new System.Drawing.Point(0, 28);
            this.itemTree.Name = "tvwPrimo3";
            this.itemTree.ShowNodeToolTips = true;
            this.itemTree.ShowRootLines = false;
            this.itemTree.Size = new System.Drawing.Size(284, 235);
            this.itemTree.TabIndex = 3;
            this.hoverTip.SetToolTip(this.itemTree, "Press Ctrl + O to open folder");

            this.itemTree.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(itemTree_DrawNode);
            this.itemTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(itemTree_AfterSelect);
            this.itemTree.MouseMove += new System.Windows.Forms.MouseEventHandler(itemTree_MouseMove);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.treePanel);
            this.SetViewMode(ViewMode.DockLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.SetHideOnClose(true);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.SetPaneVisible(true);
            this.Name = "uCatalog";
            this.SetTabText("TreeView");
            this.Text = "TreeView";
            this.Activated += new System.EventHandler(OnActivated);
            this.Load += new System.EventHandler(NavigationPanel_Load);
            this.treePanel.ResumeLayout(false);
            this.treePanel.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
