/*
 * A Windows Forms control that shows three trees of nodes, lets the user add, rename, delete, cut
 * and paste or drag nodes, edit each node's extension list and link flag, and check nodes. Checked
 * nodes are mirrored into a list at the bottom. Each TreeNode.Tag holds a ClassData with a type, a
 * unique code, a link flag and a dot-prefixed extension string. Trees are loaded from and saved to
 * a flat depth-first list of ClassNode records keyed by backslash paths. The handlers share
 * CurrentNode, the IsUpdating guard and the drag fields. A host calls ApplyOptions and then
 * ApplyControlState (run on Load) before BuildTree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Runtime.InteropServices;

namespace CLASS_CONTROL
{
    public sealed partial class ClassControl : UserControl
    {
        public static System.Drawing.Color NodeColorPlain = System.Drawing.Color.Black;
        public static System.Drawing.Color NodeColorGreen = System.Drawing.Color.Green;
        public static System.Drawing.Color NodeColorBlue = System.Drawing.Color.Blue;
        public static System.Drawing.Color NodeColorMagenta = System.Drawing.Color.Magenta;
        /// <summary>
        /// Fixed base time for NextUniqueCode; codes count milliseconds elapsed since it, scaled
        /// up.
        /// </summary>
        public static DateTime CodeEpoch = new System.DateTime(2013, 1, 1, 0, 0, 0);

        /// <summary>
        /// The five flags below only reach the child controls when ApplyControlState runs.
        /// </summary>
        public bool AllowEdit = true;
        public bool ShowCheckOptions = true;
        public bool ListReadOnly = false;
        public bool TreesEnabled = true;
        public bool IsBusy = false;

        /// <summary>
        /// Index of the list item whose label edit was last allowed; -1 means none.
        /// </summary>
        public int EditingItemIndex = -1;
        /// <summary>
        /// Grows by one on each added child so new default names differ: the first gets suffix 1,
        /// the next 2.
        /// </summary>
        public int NewNodeCounter = 0;
        /// <summary>
        /// Node whose label edit was last allowed. A second BeginLabelEdit on the same node is
        /// cancelled and this is reset.
        /// </summary>
        public TreeNode EditingNode = null;
        /// <summary>
        /// Node detached by OnUpClassClick and waiting for OnDownClassClick to re-insert it; null
        /// when nothing is held.
        /// </summary>
        public TreeNode CutNode = null;
        /// <summary>
        /// Path of the ClassNode at the current read position while BuildChildNodes walks the flat
        /// list.
        /// </summary>
        public string CurrentPath = null;
        /// <summary>
        /// Last unseeded code NextUniqueCode produced; later codes are kept above it.
        /// </summary>
        public ulong LastNodeCode = 0;
        /// <summary>
        /// Value from 0 to 999 added to every generated code; it is re-read from the clock in
        /// ApplyControlState.
        /// </summary>
        public ulong NodeCodeSeed = (ulong)System.DateTime.Now.Millisecond;

        private ClassControl.ImeHookWindow imeHook = null;
        /// <summary>
        /// True while a node drag is in progress; OnTreeAfterSelect then ignores the selection
        /// changes that DrawDropMarker causes.
        /// </summary>
        public bool IsDraggingNode = false;
        /// <summary>
        /// When a drop lands on a node's middle band, chooses whether the dragged node becomes that
        /// node's first child or its last.
        /// </summary>
        public bool DropAsFirstChild = false;

        /// <summary>
        /// Node that menus, buttons and drag/drop act on, kept in step with selection and focus
        /// across all three trees.
        /// </summary>
        public TreeNode CurrentNode = null;
        public TreeNode HoverNode = null;
        public TreeNode DropTargetNode = null;
        public TreeNode DragOriginNode = null;

        /// <summary>
        /// Drop zone on DropTargetNode: 0 means drop as a child, 1 means insert after it, 2 means
        /// insert before it.
        /// </summary>
        public int DropPosition = 0;
        public List<ulong> CheckedCodes = null;
        /// <summary>
        /// While true, AfterCheck does not rebuild the list and ClearExtractSelection does nothing,
        /// so bulk changes to Checked don't re-enter RefreshItemList.
        /// </summary>
        public bool IsUpdating = false;

        private ListView extractList;
        private ColumnHeader extractColumn;
        private global::System.Windows.Forms.Label titleLabel;
        private global::System.Windows.Forms.Label encoderLabel;
        private global::System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ColumnHeader duplicateColumn;
        /// <summary>
        /// Tree used for tree types 1 and 2; its root is what LoadClassTree replaces.
        /// </summary>
        private System.Windows.Forms.TreeView encCategoryTree;
        private System.Windows.Forms.Button childClassAddButton;
        private System.Windows.Forms.Button classDeleteButton;
        private System.Windows.Forms.ToolStripMenuItem insertClassMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteClassMenuItem;
        private System.Windows.Forms.SplitContainer mainSplit;
        private System.Windows.Forms.ContextMenuStrip classMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteAllMenuItem;
        private System.Windows.Forms.Button classMenuButton;
        public System.Windows.Forms.SplitContainer TreeSplit;
        private System.Windows.Forms.Button deleteExtensionButton;
        private System.Windows.Forms.Button addExtensionButton;
        private System.Windows.Forms.TextBox extensionTextBox;
        /// <summary>
        /// Its Tag holds the TreeNode whose extensions are shown, so SaveExtensions knows where to
        /// write them back.
        /// </summary>
        private System.Windows.Forms.ListView extensionList;
        private System.Windows.Forms.ColumnHeader extensionColumn;
        private System.Windows.Forms.CheckBox linkCheck;
        private System.Windows.Forms.SplitContainer classSplit;
        /// <summary>
        /// Tree for tree type 4. Drops into it are refused and nodes can't be pasted into it.
        /// </summary>
        private System.Windows.Forms.TreeView recSettingCategoryTree;
        private System.Windows.Forms.ContextMenuStrip extractMenu;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem upClassMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downClassMenuItem;
        private System.Windows.Forms.Label extensionLabel;
        private System.Windows.Forms.ContextMenuStrip conditionMenu;
        private System.Windows.Forms.ToolStripMenuItem disableSubmitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableListMenuItem;
        public System.Windows.Forms.ToolStripMenuItem LocateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameClassMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearCheckMenuItem;
        private global::System.ComponentModel.IContainer components;
        /// <summary>
        /// Tree for tree type 3.
        /// </summary>
        private System.Windows.Forms.TreeView epgAutoAddCategoryTree;

        public ClassControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Skipped in the designer, where the flags and trees aren't set up.
        /// </summary>
        public void OnControlLoad(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;
            this.ApplyControlState();
        }

        /// <summary>
        /// Pushes the flags onto the child controls. It also drops any held cut node and restarts
        /// the code generator with a fresh seed and LastNodeCode at 0. Call it again after
        /// ApplyOptions to make new flag values visible. With ListReadOnly set, the extract list is
        /// emptied.
        /// </summary>
        public void ApplyControlState()
        {
            CutNode = null;
            epgAutoAddCategoryTree.Enabled = TreesEnabled;
            recSettingCategoryTree.Enabled = TreesEnabled;
            classMenuButton.Enabled = !IsBusy;
            classMenuButton.Visible = ShowCheckOptions;
            encCategoryTree.LabelEdit = AllowEdit;
            epgAutoAddCategoryTree.LabelEdit = AllowEdit;
            recSettingCategoryTree.LabelEdit = AllowEdit;
            extractList.Visible = TreesEnabled;
            childClassAddButton.Visible = AllowEdit;
            classDeleteButton.Visible = AllowEdit;
            insertClassMenuItem.Visible = AllowEdit;
            deleteClassMenuItem.Visible = AllowEdit;
            upClassMenuItem.Visible = AllowEdit;
            downClassMenuItem.Visible = AllowEdit;
            linkCheck.AutoCheck = AllowEdit;
            linkCheck.Enabled = AllowEdit;
            deleteExtensionButton.Visible = AllowEdit;
            addExtensionButton.Visible = AllowEdit;
            encCategoryTree.AllowDrop = AllowEdit;
            epgAutoAddCategoryTree.AllowDrop = AllowEdit;
            extensionTextBox.BackColor = System.Drawing.Color.White;
            LastNodeCode = 0;
            NodeCodeSeed = (ulong)System.DateTime.Now.Millisecond;
            extensionTextBox.ReadOnly = !AllowEdit;
            titleLabel.Text = AllowEdit ? "分類項目構成" : "番組検索条件";
            if (ListReadOnly)
            {
                extractList.Items.Clear();
            }
            classMenu.Enabled = !IsBusy;
        }

        /// <summary>
        /// The assignment inside the condition both sets linkCheck.Visible and tests it. With
        /// TreeSplit at Y 21 and height 406 (bottom 427) and the list at Y 68, the height becomes
        /// 359, or 327 when 32 pixels are kept free for the visible check box.
        /// </summary>
        public void ResizeExtensionList(bool showLinkCheck)
        {
            if (linkCheck.Visible = showLinkCheck)
            {
                extensionList.Size = new Size(extensionList.Size.Width, TreeSplit.Location.Y + TreeSplit.Size.Height - extensionList.Location.Y - 32);
            }
            else
            {
                extensionList.Size = new Size(extensionList.Size.Width, TreeSplit.Location.Y + TreeSplit.Size.Height - extensionList.Location.Y);
            }
        }

        /// <summary>
        /// Deselects the single selected row of the extract list, but not during bulk updates.
        /// </summary>
        private void ClearExtractSelection()
        {
            if (!IsUpdating)
            {
                if (extractList.SelectedItems.Count == 1)
                {
                    extractList.SelectedItems[0].Selected = false;
                }
            }
        }

        /// <summary>
        /// Example: 5 ms after CodeEpoch gives 5,000,000. If LastNodeCode is already 5,000,000, the
        /// code becomes 5,001,000 instead. The seed (0 to 999) is then added. LastNodeCode stores
        /// the value without the seed, and because the gap is 1000, seeded codes from one seed stay
        /// distinct.
        /// </summary>
        public ulong NextUniqueCode(ulong seed)
        {
            // The cast binds before the multiply, so the millisecond count is truncated to a whole
            // number first.
            ulong code = (ulong)(System.DateTime.Now - CodeEpoch).TotalMilliseconds * 1000000;
            if (LastNodeCode >= code)
            {
                code = LastNodeCode + 1000;
            }
            LastNodeCode = code;
            return code + seed;
        }

        /// <summary>
        /// Returns everything before the last backslash: "A\B\C" gives "A\B". A path with no
        /// backslash gives an empty string.
        /// </summary>
        public static string ParentPath(string path)
        {
            int index;
            string result = string.Empty;
            if ((index = path.LastIndexOf("\\")) != -1)
            {
                result = path.Substring(0, index);
            }
            return result;
        }

        /// <summary>
        /// Returns the text after the last backslash: "A\B\C" gives "C". A path with no backslash
        /// comes back unchanged.
        /// </summary>
        public static string LeafName(string path)
        {
            int index;
            string result = path;
            if ((index = path.LastIndexOf("\\")) != -1)
            {
                result = path.Substring(index + 1);
            }
            return result;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive path; returns the first match or null.
        /// </summary>
        public static ClassControl.ClassNode FindNodeByPath(string path, List<ClassControl.ClassNode> nodes)
        {
            foreach (ClassControl.ClassNode node in nodes)
            {
                if (path.Equals(node.path))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search by code; returns the first match or null.
        /// </summary>
        public static ClassControl.ClassNode FindNodeByCode(ulong code, List<ClassControl.ClassNode> nodes)
        {
            foreach (ClassControl.ClassNode node in nodes)
            {
                if (code == node.classData.code)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the records whose ParentPath equals parentPath exactly, in list order. An empty
        /// parentPath selects the records with no backslash in their path.
        /// </summary>
        public static List<ClassControl.ClassNode> FilterByParentPath(string parentPath, List<ClassControl.ClassNode> nodes)
        {
            List<ClassControl.ClassNode> result = new List<ClassControl.ClassNode>();
            foreach (ClassControl.ClassNode node in nodes)
            {
                if (parentPath.Equals(ParentPath(node.path)))
                {
                    result.Add(node);
                }
            }
            return result;
        }

        public void ApplyOptions(List<ulong> checkedCodes, bool allowEdit, bool showCheckOptions, bool listReadOnly, bool treesEnabled, bool isBusy)
        {
            AllowEdit = allowEdit;
            ShowCheckOptions = showCheckOptions;
            ListReadOnly = listReadOnly;
            TreesEnabled = treesEnabled;
            IsBusy = isBusy;
            extractList.ContextMenuStrip = listReadOnly ? null : extractMenu;
            extensionTextBox.Text = string.Empty;
            extensionList.Items.Clear();
            CheckedCodes = checkedCodes;
            menuSeparator.Visible = ShowCheckOptions;
            deleteAllMenuItem.Visible = encCategoryTree.CheckBoxes = recSettingCategoryTree.CheckBoxes = epgAutoAddCategoryTree.CheckBoxes = ShowCheckOptions;
        }

        /// <summary>
        /// Rebuilds one tree from a flat depth-first list. nodes[0] is the root, whose whole path
        /// becomes its text. The list must end with a record of empty path, as CollectTreeNodes
        /// writes, because that ends the child walk. Tree type 1 or 2 selects the first tree, 3 the
        /// second and 4 the third. The type is stored in TreeView.Tag, where the menu, button and
        /// drag rules read it back as an int.
        /// </summary>
        public void BuildTree(int treeType, List<ClassControl.ClassNode> nodes, List<ulong> checkedCodes, List<ulong> extraCodes, Color color)
        {
            IsUpdating = true;
            TreeView treeView = null;
            if (treeType == 1 || treeType == 2)
            {
                treeView = encCategoryTree;
            }
            else if (treeType == 3)
            {
                treeView = epgAutoAddCategoryTree;
            }
            else if (treeType == 4)
            {
                treeView = recSettingCategoryTree;
            }
            if (treeView != null)
                treeView.Tag = treeType;
            treeView.Nodes.Clear();
            treeView.BeginUpdate();
            // The root keeps its stored code; fresh codes only come from AddNode.
            TreeNode root = this.AddNodeWithCode(null, nodes[0].path, nodes[0].classData.type, nodes[0].classData.code, nodes[0].classData.link, nodes[0].classData.exts);
            treeView.Nodes.Add(root);
            // Colour, expansion and check state are applied to the root only when it has children
            // in the list.
            if (nodes.Count > 1)
            {
                CurrentPath = nodes[1].path;
                this.BuildChildNodes(root, nodes, checkedCodes, extraCodes, nodes[0].path, 1, color);
                root.ForeColor = color;
                if (nodes[0].expand)
                {
                    root.Expand();
                }
                if (checkedCodes != null)
                {
                    root.Checked = checkedCodes.Contains(nodes[0].classData.code);
                }
            }
            // The root becomes both the tree's selection and CurrentNode.
            treeView.SelectedNode = CurrentNode = root;
            treeView.EndUpdate();
            IsUpdating = false;
        }

        /// <summary>
        /// Consumes, in order, the records whose parent path equals parentPath, starting at index.
        /// It returns the index of the first record it did not consume. Trace for "R", "R\A",
        /// "R\A\X", "R\B", "": A is added and X is added under it. "R\B" is not a child of "R\A",
        /// so the recursion returns 3 and B is added. CurrentPath then becomes empty, which ends
        /// every loop.
        /// </summary>
        public int BuildChildNodes(TreeNode parent, List<ClassControl.ClassNode> nodes, List<ulong> checkedCodes, List<ulong> extraCodes, string parentPath, int index, Color color)
        {
            while (ParentPath(CurrentPath) == parentPath && CurrentPath != string.Empty)
            {
                if (parentPath != string.Empty)
                {
                    string path = CurrentPath;
                    // The record's full path is reduced to its last segment for the node text,
                    // while type, code, link and extensions come from the same record.
                    TreeNode child = this.AddNodeWithCode(parent, LeafName(CurrentPath), nodes[index].classData.type, nodes[index].classData.code, nodes[index].classData.link, nodes[index].classData.exts);
                    // childIndex keeps this record's position for the expand and check lookups
                    // after the recursion has moved index on.
                    int childIndex = index++;
                    CurrentPath = nodes[index].path;
                    index = this.BuildChildNodes(child, nodes, checkedCodes, extraCodes, path, index, color);
                    // Colour, expansion and check are set after the subtree exists, so Expand
                    // works on a node that already has children.
                    child.ForeColor = color;
                    if (nodes[childIndex].expand)
                    {
                        child.Expand();
                    }
                    if (checkedCodes != null)
                    {
                        child.Checked = checkedCodes.Contains(nodes[childIndex].classData.code);
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Same build as BuildTree but for the first tree only. It overwrites the existing first
        /// root rather than clearing the tree, so that tree must already have a root. It then fills
        /// the extract list from the checked nodes.
        /// </summary>
        public void LoadClassTree(List<ClassControl.ClassNode> nodes, List<ulong> checkedCodes, List<ulong> extraCodes, Color color)
        {
            IsUpdating = true;
            extractList.Items.Clear();
            encCategoryTree.BeginUpdate();
            extractList.BeginUpdate();
            TreeNode root = this.AddNodeWithCode(null, nodes[0].path, nodes[0].classData.type, nodes[0].classData.code, nodes[0].classData.link, nodes[0].classData.exts);
            encCategoryTree.Nodes[0] = root;
            if (nodes.Count > 1)
            {
                CurrentPath = nodes[1].path;
                this.BuildChildNodes(root, nodes, checkedCodes, extraCodes, nodes[0].path, 1, color);
                root.ForeColor = color;
                if (nodes[0].expand)
                {
                    root.Expand();
                }
                if (checkedCodes != null)
                {
                    root.Checked = checkedCodes.Contains(nodes[0].classData.code);
                }
            }
            encCategoryTree.SelectedNode = root;
            // With enabled true, AddCheckedItems adds a row for each checked node and leaves
            // unchecked nodes as they are. IsUpdating still being set keeps those Checked writes
            // from triggering a refresh.
            this.AddCheckedItems(encCategoryTree.Nodes[0], true);
            encCategoryTree.EndUpdate();
            extractList.EndUpdate();
            IsUpdating = false;
        }

        /// <summary>
        /// Flattens the subtree at rootIndex of the chosen tree into depth-first records, then
        /// appends the empty-path record that BuildChildNodes stops on. Either list may be null to
        /// skip that output. Checked codes are appended to checkedCodes.
        /// </summary>
        public void CollectTreeNodes(object sender, int treeType, int rootIndex, List<ClassControl.ClassNode> nodes, List<ulong> checkedCodes)
        {
            TreeView treeView = null;
            if (treeType == 1 || treeType == 2)
            {
                treeView = encCategoryTree;
            }
            else if (treeType == 3)
            {
                treeView = epgAutoAddCategoryTree;
            }
            else if (treeType == 4)
            {
                treeView = recSettingCategoryTree;
            }
            this.CollectNodeRecursive(treeType, treeView.Nodes[rootIndex], 0uL, nodes, checkedCodes);
            // This closing record is what lets BuildTree and LoadClassTree read the list back.
            nodes?.Add(new ClassControl.ClassNode(0, string.Empty, false, 0uL, 0uL, false, string.Empty));
        }

        /// <summary>
        /// Records the node's FullPath, its expansion and its parent's code (0 for the root), then
        /// recurses in child order. The record's type is the treeType argument, not the node's own
        /// ClassData.type. FullPath's separator has to match the backslash that ParentPath and
        /// LeafName split on.
        /// </summary>
        public void CollectNodeRecursive(int treeType, TreeNode node, ulong parentCode, List<ClassControl.ClassNode> nodes, List<ulong> checkedCodes)
        {
            ClassControl.ClassNode classNode = new ClassControl.ClassNode(treeType, node.FullPath, node.IsExpanded, parentCode, ((ClassControl.ClassData)node.Tag).code, ((ClassControl.ClassData)node.Tag).link, ((ClassControl.ClassData)node.Tag).exts);
            if (nodes != null)
            {
                nodes.Add(classNode);
            }
            if (checkedCodes != null)
            {
                if (node.Checked)
                {
                    checkedCodes.Add(classNode.classData.code);
                }
            }
            foreach (TreeNode child in node.Nodes)
            {
                this.CollectNodeRecursive(treeType, child, ((ClassControl.ClassData)node.Tag).code, nodes, checkedCodes);
            }
        }

        /// <summary>
        /// Adds a node with a freshly generated code, or creates a detached node when parent is
        /// null. A child takes its parent's text colour.
        /// </summary>
        public TreeNode AddNode(TreeNode parent, string text, int type, bool link, string exts)
        {
            TreeNode node = parent?.Nodes.Add(text) ?? new TreeNode(text);
            node.Tag = new ClassControl.ClassData(type, this.NextUniqueCode(NodeCodeSeed), link, exts);
            if (parent != null)
            {
                node.ForeColor = parent.ForeColor;
            }
            return node;
        }

        /// <summary>
        /// Like AddNode but keeps the given code and sets no colour; BuildTree and BuildChildNodes
        /// set the colour once the subtree is built.
        /// </summary>
        public TreeNode AddNodeWithCode(TreeNode parent, string text, int type, ulong code, bool link, string exts)
        {
            TreeNode node = parent?.Nodes.Add(text) ?? new TreeNode(text);
            node.Tag = new ClassControl.ClassData(type, code, link, exts);
            return node;
        }

        /// <summary>
        /// Always creates a detached node carrying the given data.
        /// </summary>
        public TreeNode CreateNode(string text, int type, ulong code, bool link, string exts)
        {
            TreeNode node = new TreeNode(text);
            node.Tag = new ClassControl.ClassData(type, code, link, exts);
            return node;
        }

        /// <summary>
        /// Fills the extension list from a string such as ".ts.mp4". Dropping the first character
        /// and splitting on dots gives "ts" and "mp4". Each item's Name is set to its text so that
        /// ContainsKey can find duplicates later. The node goes into extensionList.Tag as the
        /// write-back target.
        /// </summary>
        public void ShowNodeExtensions(TreeNode node)
        {
            IsUpdating = true;
            extensionList.Items.Clear();
            if (((ClassControl.ClassData)node.Tag).exts != string.Empty)
            {
                string[] array = ((ClassControl.ClassData)node.Tag).exts.Substring(1).Split('.');
                foreach (string extension in array)
                {
                    ListViewItem item = new ListViewItem(extension);
                    ListViewItem value = extensionList.Items.Add(item);
                    value.Name = extension;
                }
            }
            linkCheck.Checked = ((ClassControl.ClassData)node.Tag).link;
            extensionList.Tag = node;
            deleteExtensionButton.Enabled = false;
            // In read-only mode the text box shows the node name instead of being cleared for new
            // input.
            extensionTextBox.Text = AllowEdit ? string.Empty : node.Text;
            IsUpdating = false;
        }

        /// <summary>
        /// Rebuilds the dot-prefixed string from the list in display order, so items "mp4" and "ts"
        /// give ".mp4.ts". An empty list gives an empty string. The string and the link check are
        /// stored in the node's ClassData, which is shared by reference with any copies made by
        /// CopyCheckedToTree.
        /// </summary>
        public void SaveExtensions()
        {
            if (extensionList.Tag != null)
            {
                string text = string.Empty;
                foreach (ListViewItem item in extensionList.Items)
                {
                    text = text + "." + item.Text;
                }
                ((ClassControl.ClassData)((TreeNode)extensionList.Tag).Tag).exts = text;
                ((ClassControl.ClassData)((TreeNode)extensionList.Tag).Tag).link = linkCheck.Checked;
            }
        }

        /// <summary>
        /// Walks the whole subtree. A node that is checked while enabled is true gets a row holding
        /// its full path and extensions, with the node in the row's Tag. Every other node is
        /// unchecked, so passing false clears every check below node. Callers set IsUpdating first
        /// because these Checked writes raise AfterCheck.
        /// </summary>
        public void AddCheckedItems(TreeNode node, bool enabled)
        {
            if (node.Checked & enabled)
            {
                ListViewItem item = new ListViewItem(node.FullPath);
                item.SubItems.Add(((ClassControl.ClassData)node.Tag).exts);
                item.Tag = node;
                extractList.Items.Add(item);
            }
            else
            {
                node.Checked = false;
            }
            foreach (TreeNode child in node.Nodes)
            {
                this.AddCheckedItems(child, enabled);
            }
        }

        /// <summary>
        /// Rebuilds the extract list from all three trees in order: first tree, second tree, third
        /// tree. A false flag unchecks that whole tree. The menu button is enabled only when at
        /// least one row remains. Nothing happens when check options are hidden.
        /// </summary>
        public void RefreshItemList(bool encEnabled, bool epgEnabled, bool recEnabled)
        {
            if (ShowCheckOptions)
            {
                IsUpdating = true;
                extractList.BeginUpdate();
                extractList.Items.Clear();
                this.AddCheckedItems(encCategoryTree.Nodes[0], encEnabled);
                this.AddCheckedItems(epgAutoAddCategoryTree.Nodes[0], epgEnabled);
                this.AddCheckedItems(recSettingCategoryTree.Nodes[0], recEnabled);
                extractList.EndUpdate();
                classMenuButton.Enabled = (extractList.Items.Count != 0);
                IsUpdating = false;
            }
        }

        /// <summary>
        /// In read-only list mode the list shows just the given node instead of the checked set.
        /// </summary>
        public void ShowSingleItem(TreeNode node)
        {
            if (ListReadOnly)
            {
                IsUpdating = true;
                extractList.BeginUpdate();
                extractList.Items.Clear();
                ListViewItem item = new ListViewItem(node.FullPath);
                item.SubItems.Add(((ClassControl.ClassData)node.Tag).exts);
                item.Tag = node;
                extractList.Items.Add(item);
                extractList.EndUpdate();
                classMenuButton.Enabled = (extractList.Items.Count != 0);
                IsUpdating = false;
            }
        }

        /// <summary>
        /// Depth-first search that returns the first node, the given node included, whose code is
        /// in codes, or null if none matches. codes must not be null.
        /// </summary>
        public TreeNode FindCheckedNode(TreeNode node, List<ulong> codes)
        {
            if (codes.Contains(((ClassControl.ClassData)node.Tag).code))
            {
                return node;
            }
            foreach (TreeNode child in node.Nodes)
            {
                TreeNode found = this.FindCheckedNode(child, codes);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// For every node in the subtree whose code is in codes, adds a flat child under the third
        /// tree's root. The copy gets the same ClassData object, so later edits to one show on the
        /// other.
        /// </summary>
        public void CopyCheckedToTree(TreeNode node, List<ulong> codes)
        {
            if (codes.Contains(((ClassControl.ClassData)node.Tag).code))
            {
                TreeNode copy = recSettingCategoryTree.Nodes[0].Nodes.Add(node.Text);
                copy.Tag = node.Tag;
            }
            foreach (TreeNode child in node.Nodes)
            {
                this.CopyCheckedToTree(child, codes);
            }
        }

        /// <summary>
        /// Enables the editing controls for the selected node. The root, and nodes of type 1 while
        /// trees are enabled, can't have extensions or the link flag edited and can't be deleted.
        /// Type 1 nodes can't get children while trees are enabled. Type 4 nodes can get children
        /// only when they are not in the tree tagged 4.
        /// </summary>
        public void UpdateButtonStates(TreeNode node)
        {
            this.ShowNodeExtensions(node);
            // Non-short-circuit & and | are used throughout, so every operand is evaluated.
            bool hasSelection = !IsBusy & extensionList.SelectedItems.Count != 0;
            bool editable;
            linkCheck.Enabled = editable = addExtensionButton.Enabled = node.Parent != null & !IsBusy & (!(((ClassControl.ClassData)node.Tag).type == 1) | !TreesEnabled);
            deleteExtensionButton.Enabled = hasSelection & editable;
            classDeleteButton.Enabled = !IsBusy & node.Parent != null & (!(((ClassControl.ClassData)node.Tag).type == 1) | !TreesEnabled);
            // & binds tighter than |, so this reads (not busy and type is neither 4 nor 1) or
            // (type 4 in a tree not tagged 4) or trees disabled. IsBusy only gates the first term.
            childClassAddButton.Enabled = !IsBusy & (!(((ClassControl.ClassData)node.Tag).type == 4) & !(((ClassControl.ClassData)node.Tag).type == 1)) | ((ClassControl.ClassData)node.Tag).type == 4 & (int)node.TreeView.Tag != 4 | !TreesEnabled;
        }

        /// <summary>
        /// Applies to the context menu the same root, type 1 and type 4 rules that
        /// UpdateButtonStates applies to the buttons. Paste needs a held cut node and a tree not
        /// tagged 4.
        /// </summary>
        public void UpdateMenuStates(TreeNode node)
        {
            classMenuButton.Enabled = !IsBusy;
            downClassMenuItem.Enabled = (CutNode != null & (int)node.TreeView.Tag != 4);
            deleteClassMenuItem.Enabled = upClassMenuItem.Enabled = renameClassMenuItem.Enabled = node.Parent != null & (!(((ClassControl.ClassData)node.Tag).type == 1) | !TreesEnabled);
            insertClassMenuItem.Enabled = !(((ClassControl.ClassData)node.Tag).type == 4) & !(((ClassControl.ClassData)node.Tag).type == 1) | ((ClassControl.ClassData)node.Tag).type == 4 & (int)node.TreeView.Tag != 4 | !TreesEnabled;
        }

        /// <summary>
        /// Allows a rename only for a non-root node, and for a type 1 node only when trees are
        /// disabled, and only while not busy. A repeat request for EditingNode is cancelled and
        /// clears it, which is why OnRenameClassClick resets EditingNode first. On success an IME
        /// hook is attached and given the tree's ImeMode.
        /// </summary>
        private void OnTreeBeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            TreeView treeView = (TreeView)sender;
            if (EditingNode != e.Node & e.Node.Parent != null & (!(((ClassControl.ClassData)e.Node.Tag).type == 1) | !TreesEnabled) & !IsBusy)
            {
                EditingNode = e.Node;
                imeHook = ClassControl.ImeHookWindow.Attach(treeView);
                if (imeHook != null)
                {
                    imeHook.ApplyImeMode(treeView.ImeMode);
                }
            }
            else
            {
                e.CancelEdit = true;
                EditingNode = null;
            }
        }

        /// <summary>
        /// Copies the hook's IME mode back to the tree and releases the hook before checking the
        /// label. A null or empty label cancels the edit, so a node keeps its old name rather than
        /// getting a blank one.
        /// </summary>
        private void OnTreeAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (imeHook != null)
            {
                ((TreeView)sender).ImeMode = imeHook.CurrentImeMode();
                imeHook.ReleaseHandle();
                imeHook = null;
            }
            if (e.Label == string.Empty || e.Label == null)
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Right-click selects the node first, so AfterSelect makes it CurrentNode before the
        /// context menu acts on it.
        /// </summary>
        private void OnTreeNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeView treeView = (TreeView)sender;
            if (e.Button == MouseButtons.Right)
            {
                treeView.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Enter sets HideSelection on all three trees and Leave clears it on the tree being left,
        /// so only the most recently left tree keeps showing its selection while unfocused.
        /// Entering also refreshes menus, buttons and the single-item list for that tree's
        /// selection.
        /// </summary>
        private void OnTreeEnter(object sender, System.EventArgs e)
        {
            TreeView treeView = (TreeView)sender;
            CurrentNode = treeView.SelectedNode;
            encCategoryTree.HideSelection = (epgAutoAddCategoryTree.HideSelection = (recSettingCategoryTree.HideSelection = true));
            this.UpdateMenuStates(CurrentNode);
            this.UpdateButtonStates(CurrentNode);
            this.ShowSingleItem(CurrentNode);
        }

        private void OnTreeLeave(object sender, System.EventArgs e)
        {
            ((TreeView)sender).HideSelection = false;
        }

        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selection changes made by DrawDropMarker during a drag must not move CurrentNode
            // away from the dragged node.
            if (!IsDraggingNode)
            {
                CurrentNode = e.Node;
                this.UpdateMenuStates(CurrentNode);
                this.UpdateButtonStates(CurrentNode);
                this.ShowSingleItem(CurrentNode);
            }
        }

        /// <summary>
        /// Toggles the check on CurrentNode. AfterCheck then rebuilds the extract list, unless an
        /// update is in progress.
        /// </summary>
        private void OnToggleCheckClick(object sender, System.EventArgs e)
        {
            TreeNode node = CurrentNode;
            if (node != null)
            {
                node.Checked = !node.Checked;
            }
        }

        /// <summary>
        /// Clicking the link check box writes it, together with the extensions, straight back to
        /// the shown node.
        /// </summary>
        private void OnLinkCheckClick(object sender, System.EventArgs e)
        {
            this.SaveExtensions();
        }

        private void OnTreeAfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!IsUpdating)
            {
                this.RefreshItemList(true, true, true);
            }
        }

        /// <summary>
        /// While busy, check changes are refused before they happen.
        /// </summary>
        private void OnTreeBeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (IsBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A click on empty space resets CurrentNode to the tree's selection.
        /// </summary>
        private void OnTreeMouseClick(object sender, MouseEventArgs e)
        {
            TreeView treeView = (TreeView)sender;
            if (treeView.GetNodeAt(e.X, e.Y) == null)
            {
                CurrentNode = treeView.SelectedNode;
            }
        }

        /// <summary>
        /// The tooltip is only rebuilt when the hovered node changes, not on every move. Its text
        /// is the node name plus, on a second line, the extension string when that is non-empty. It
        /// stays up for 10,000 ms.
        /// </summary>
        private void OnTreeMouseMove(object sender, MouseEventArgs e)
        {
            TreeView treeView = (TreeView)sender;
            TreeNode treeNode = treeView.GetNodeAt(e.X, e.Y);
            if (treeNode != HoverNode)
            {
                if (toolTip.Active)
                {
                    toolTip.Active = false;
                }
                if (treeNode != null)
                {
                    string text = treeNode.Text;
                    if (((ClassControl.ClassData)treeNode.Tag).exts != string.Empty)
                    {
                        text = text + "\n" + ((ClassControl.ClassData)treeNode.Tag).exts;
                    }
                    toolTip.SetToolTip(treeView, text);
                    toolTip.AutoPopDelay = 10000;
                    toolTip.Active = true;
                }
                HoverNode = treeNode;
            }
        }

        /// <summary>
        /// Reached by double-clicking a row or by the menu item, which OnExtractMenuOpening only
        /// enables when a row is selected. It selects the row's node in whichever tree owns it,
        /// scrolls to it, focuses that tree and refreshes the editing panel.
        /// </summary>
        private void OnLocateClick(object sender, System.EventArgs e)
        {
            if (!ListReadOnly)
            {
                ListViewItem listViewItem = extractList.SelectedItems[0];
                if (listViewItem != null)
                {
                    TreeNode treeNode = (TreeNode)listViewItem.Tag;
                    treeNode.TreeView.SelectedNode = treeNode;
                    treeNode.EnsureVisible();
                    this.ShowNodeExtensions(treeNode);
                    treeNode.TreeView.Focus();
                    this.UpdateButtonStates(treeNode);
                }
            }
        }

        /// <summary>
        /// Unchecks the node behind the selected row. AfterCheck then rebuilds the list, which
        /// drops the row.
        /// </summary>
        private void OnClearCheckClick(object sender, System.EventArgs e)
        {
            if (!ListReadOnly)
            {
                ListViewItem listViewItem = extractList.SelectedItems[0];
                if (listViewItem != null)
                {
                    ((TreeNode)listViewItem.Tag).Checked = false;
                }
            }
        }

        private void OnClassMenuButtonClick(object sender, System.EventArgs e)
        {
            conditionMenu.Show(classMenuButton, new Point(0, classMenuButton.Height));
        }

        /// <summary>
        /// After confirmation, unchecks every node in all three trees and empties the list.
        /// </summary>
        private void OnDisableListClick(object sender, System.EventArgs e)
        {
            if (CurrentNode != null && System.Windows.Forms.MessageBox.Show("表示されている項目の追加、編集、削除の操作を無効にしますか？", "番組表の絞り込み環境一時無効", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                this.RefreshItemList(false, false, false);
            }
        }

        /// <summary>
        /// After confirmation, unchecks only the tree that holds CurrentNode. With CurrentNode in
        /// the second tree, the call is (true, false, true).
        /// </summary>
        private void OnDisableSubmitClick(object sender, System.EventArgs e)
        {
            if (CurrentNode != null && System.Windows.Forms.MessageBox.Show(CurrentNode.TreeView.Nodes[0].Text + "の自動登録環境の操作を無効にしますか？", "自動登録環境一時無効", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                this.RefreshItemList(!(encCategoryTree == CurrentNode.TreeView), !(epgAutoAddCategoryTree == CurrentNode.TreeView), !(recSettingCategoryTree == CurrentNode.TreeView));
            }
        }

        /// <summary>
        /// Cut: stores CurrentNode in CutNode, selects its parent and detaches the node with its
        /// subtree. The subtree lives only in CutNode until it is pasted.
        /// </summary>
        private void OnUpClassClick(object sender, System.EventArgs e)
        {
            CutNode = CurrentNode;
            CurrentNode = CurrentNode.TreeView.SelectedNode = CurrentNode.Parent;
            CutNode.Remove();
            this.UpdateMenuStates(CurrentNode);
        }

        /// <summary>
        /// Paste: appends the held node as the last child of CurrentNode, selects it and clears the
        /// hold. UpdateMenuStates keeps this item disabled without a hold or in the tree tagged 4.
        /// </summary>
        private void OnDownClassClick(object sender, System.EventArgs e)
        {
            CurrentNode.Nodes.Add(CutNode);
            CutNode.EnsureVisible();
            CurrentNode = (CutNode.TreeView.SelectedNode = CutNode);
            CutNode = null;
            this.UpdateMenuStates(CurrentNode);
        }

        /// <summary>
        /// Adds a child named with a fixed prefix and the next counter value. It inherits the
        /// parent's type and colour and gets a new code. The new node is selected, scrolled into
        /// view and its tree focused.
        /// </summary>
        private void OnAddChildClick(object sender, System.EventArgs e)
        {
            TreeNode treeNode = CurrentNode;
            if (treeNode != null)
            {
                TreeView treeView = treeNode.TreeView;
                TreeNode node = treeNode;
                string str = "ﾌﾟﾛｸﾞﾗﾑ分類";
                int value = NewNodeCounter + 1;
                NewNodeCounter = value;
                TreeNode newNode;
                treeView.SelectedNode = newNode = this.AddNode(node, str + value, ((ClassControl.ClassData)treeNode.Tag).type, false, string.Empty);
                newNode.EnsureVisible();
                treeNode.TreeView.Focus();
            }
        }

        /// <summary>
        /// After confirmation, removes the node with its subtree. The list is then rebuilt so rows
        /// for removed checked nodes go away.
        /// </summary>
        private void OnDeleteClassClick(object sender, System.EventArgs e)
        {
            TreeNode node = CurrentNode;
            if (node != null)
            {
                bool flag = (System.Windows.Forms.MessageBox.Show(node.Text + "を削除してもよろしいですか？", "指定項目の削除", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK);
                if (flag)
                {
                    node.TreeView.Focus();
                    node.Remove();
                    this.RefreshItemList(true, true, true);
                }
            }
        }

        /// <summary>
        /// Clearing EditingNode first makes OnTreeBeforeLabelEdit accept this request even if the
        /// same node was edited last.
        /// </summary>
        private void OnRenameClassClick(object sender, System.EventArgs e)
        {
            TreeNode treeNode = CurrentNode;
            if (treeNode != null)
            {
                EditingNode = null;
                treeNode.BeginEdit();
            }
        }

        /// <summary>
        /// Text holding any character that Path.GetInvalidFileNameChars returns is rejected with a
        /// message. Otherwise every dot is removed, so ".mp4" and "m.p4" both become "mp4". The
        /// result is added only if it is non-empty and not already in the list, found by
        /// ContainsKey on the item Name set here, and then saved to the node.
        /// </summary>
        private void OnAddExtensionClick(object sender, System.EventArgs e)
        {
            char[] invalidFileNameChars = System.IO.Path.GetInvalidFileNameChars();
            if (extensionTextBox.Text.IndexOfAny(invalidFileNameChars) < 0)
            {
                extensionTextBox.Text = extensionTextBox.Text.Replace(".", string.Empty);
                if (!(extensionTextBox.Text == string.Empty) && !extensionList.Items.ContainsKey(extensionTextBox.Text))
                {
                    var item = extensionList.Items.Add(extensionTextBox.Text);
                    item.Name = extensionTextBox.Text;
                    SaveExtensions();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("ファイル名に □ を含めることはできない。", "コントロール", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Removes the selected extension and writes the shortened list back to the node.
        /// </summary>
        private void OnDeleteExtensionClick(object sender, System.EventArgs e)
        {
            if (extensionList.SelectedItems.Count != 0)
            {
                extensionList.SelectedItems[0].Remove();
                this.SaveExtensions();
            }
        }

        /// <summary>
        /// This event fires for both selection and deselection, so the text box takes the text of
        /// whichever item changed.
        /// </summary>
        private void OnExtensionSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            if (AllowEdit)
            {
                extensionTextBox.Text = e.Item.Text;
            }
        }

        /// <summary>
        /// addExtensionButton.Enabled carries the editability decided in UpdateButtonStates, so
        /// delete follows it.
        /// </summary>
        private void OnExtensionSelectedIndexChanged(object sender, System.EventArgs e)
        {
            deleteExtensionButton.Enabled = (extensionList.SelectedItems.Count != 0 & addExtensionButton.Enabled);
        }

        /// <summary>
        /// Same IME restore and blank-label rule as OnTreeAfterLabelEdit, applied to a list view.
        /// </summary>
        private void OnListAfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (imeHook != null)
            {
                ((ListView)sender).ImeMode = imeHook.CurrentImeMode();
                imeHook.ReleaseHandle();
                imeHook = null;
            }
            if (e.Label == string.Empty || e.Label == null)
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Focus in the extract list disables the tree-editing controls. UpdateButtonStates and
        /// UpdateMenuStates re-enable them when a tree is entered or selected again.
        /// </summary>
        private void OnExtractListEnter(object sender, System.EventArgs e)
        {
            classDeleteButton.Enabled = false;
            childClassAddButton.Enabled = false;
            addExtensionButton.Enabled = false;
            deleteExtensionButton.Enabled = false;
            linkCheck.Enabled = false;
            insertClassMenuItem.Enabled = false;
            deleteClassMenuItem.Enabled = false;
        }

        /// <summary>
        /// In read-only mode any selection is undone at once, so rows can't stay selected.
        /// </summary>
        private void OnExtractSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected & ListReadOnly)
            {
                e.Item.Selected = false;
            }
        }

        /// <summary>
        /// The assignment inside the expression enables Locate whenever a row is selected. Clear
        /// also needs the control not to be busy.
        /// </summary>
        private void OnExtractMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            clearCheckMenuItem.Enabled = !IsBusy & (LocateMenuItem.Enabled = extractList.SelectedItems.Count != 0);
        }

        /// <summary>
        /// Same one-shot pattern as OnTreeBeforeLabelEdit, keyed by item index: a repeat request
        /// for the same index cancels and resets it to -1.
        /// </summary>
        private void OnListBeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            if (EditingItemIndex != e.Item)
            {
                EditingItemIndex = e.Item;
                imeHook = ClassControl.ImeHookWindow.Attach((ListView)sender);
                if (imeHook != null)
                {
                    imeHook.ApplyImeMode(((ListView)sender).ImeMode);
                }
            }
            else
            {
                e.CancelEdit = true;
                EditingItemIndex = -1;
            }
        }

        /// <summary>
        /// Draws or erases the insertion line for DropPosition 1 (after) or 2 (before). Calling it
        /// with the tree's BackColor erases a line drawn earlier. For bounds with Top 32 and Bottom
        /// 48, the line is 2 pixels wide at y 47 for 1 or y 33 for 2, and the selection is cleared
        /// so no highlight competes with it. For position 0 the node may be selected instead, to
        /// show a drop as child.
        /// </summary>
        private void DrawDropMarker(bool select, TreeNode node, Color color)
        {
            if (node != null)
            {
                TreeView treeView = node.TreeView;
                Graphics graphics = treeView.CreateGraphics();
                System.Drawing.Pen pen = new System.Drawing.Pen(color, 2f);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                Rectangle bounds = node.Bounds;
                if (DropPosition == 1)
                {
                    treeView.SelectedNode = null;
                    graphics.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right, bounds.Bottom - 1);
                    return;
                }
                if (DropPosition == 2)
                {
                    treeView.SelectedNode = null;
                    graphics.DrawLine(pen, bounds.Left, bounds.Top + 1, bounds.Right, bounds.Top + 1);
                    return;
                }
                if (select)
                {
                    treeView.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Starts a move drag only when editing is allowed and the node is not a type 1 node while
        /// trees are enabled, and only for a non-root node with a button other than right.
        /// CurrentNode becomes the dragged node, which the drag-over and drop handlers read.
        /// DoDragDrop does not return until the drag ends, so the lines after it restore the
        /// original selection and clear the drag state.
        /// </summary>
        private void OnTreeItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            if (AllowEdit & (!(((ClassControl.ClassData)((TreeNode)e.Item).Tag).type == 1) | !TreesEnabled))
            {
                TreeView treeView = (TreeView)sender;
                DropTargetNode = null;
                DropPosition = 0;
                DragOriginNode = treeView.SelectedNode;
                IsDraggingNode = true;
                if (e.Item != null && ((TreeNode)e.Item).Parent != null && !(e.Button == MouseButtons.Right))
                {
                    CurrentNode = (TreeNode)e.Item;
                    treeView.DoDragDrop(e.Item, DragDropEffects.Move);
                }
                treeView.SelectedNode = DragOriginNode;
                DropTargetNode = null;
                DropPosition = 0;
                IsDraggingNode = false;
            }
        }

        /// <summary>
        /// Resets the drop state for this tree, remembers its selection for DragLeave and accepts
        /// the offered effect.
        /// </summary>
        private void OnTreeDragEnter(object sender, DragEventArgs e)
        {
            DropTargetNode = null;
            DropPosition = 0;
            DragOriginNode = ((TreeView)sender).SelectedNode;
            IsDraggingNode = true;
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Scrolls near the edges, checks the target and picks a drop zone. distance measures from
        /// the bottom edge. For a 300-pixel tree, y 250 gives 50, which lies in the lower half, so
        /// the next visible node is revealed; the upper half reveals the previous one. Targets that
        /// are missing, in the tree tagged 4, or refused by CanDropOn get no effect.
        /// </summary>
        private void OnTreeDragOver(object sender, DragEventArgs e)
        {
            TreeView treeView = (TreeView)sender;
            Point point = treeView.PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = treeView.GetNodeAt(point.X, point.Y);
            int distance = treeView.Height - point.Y;
            if (distance < treeView.Height / 2 && distance > 0)
            {
                TreeNode nodeAtPoint = treeView.GetNodeAt(point);
                if (nodeAtPoint != null && nodeAtPoint.NextVisibleNode != null)
                {
                    nodeAtPoint.NextVisibleNode.EnsureVisible();
                }
            }
            if (distance > treeView.Height / 2 && distance < treeView.Height)
            {
                TreeNode nodeAtPoint = treeView.GetNodeAt(point);
                if (nodeAtPoint != null && nodeAtPoint.PrevVisibleNode != null)
                {
                    nodeAtPoint.PrevVisibleNode.EnsureVisible();
                }
            }
            if (DropTargetNode != null && DropTargetNode != targetNode)
            {
                this.DrawDropMarker(false, DropTargetNode, treeView.BackColor);
                DropPosition = 0;
            }
            if (!(targetNode != null))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if ((int)targetNode.TreeView.Tag == 4)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (!this.CanDropOn(CurrentNode, targetNode))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Move;
            }
            // The zone is only worked out once the pointer is seen over the same node a second
            // time, or when the drop is refused. On first arrival the node is just recorded in
            // DropTargetNode.
            if (DropTargetNode == targetNode || e.Effect == DragDropEffects.None)
            {
                Rectangle bounds = targetNode.Bounds;
                point = treeView.PointToClient(new Point(e.X, e.Y));
                // For a node with Bottom 48: 33 < y < 43 is the middle band (drop as child,
                // position 0), y ≥ 43 gives position 1 (after) and y ≤ 33 gives position 2
                // (before).
                if (point.Y < bounds.Bottom - 5 && point.Y > bounds.Bottom - 15)
                {
                    this.DrawDropMarker(e.Effect != DragDropEffects.None, DropTargetNode, treeView.BackColor);
                    DropPosition = 0;
                }
                else if (e.Effect != DragDropEffects.None)
                {
                    if (point.Y >= bounds.Bottom - 5)
                    {
                        DropPosition = 1;
                    }
                    else
                    {
                        DropPosition = 2;
                    }
                    // XOR with 16777215 (0xFFFFFF) flips the red, green and blue bits and keeps
                    // alpha, so a white background gives a black line.
                    this.DrawDropMarker(true, targetNode, Color.FromArgb(treeView.BackColor.ToArgb() ^ 16777215));
                }
                else
                {
                    DropPosition = 0;
                }
            }
            if (DropTargetNode != targetNode)
            {
                DropTargetNode = targetNode;
            }
        }

        /// <summary>
        /// Works out the new parent and index, then moves CurrentNode there if CanDropOn allows it.
        /// Position 1 or 2 inserts beside the target under the target's parent; for a root target
        /// the target itself stays the parent. Position 0 inserts as the target's first or last
        /// child, or at 0 if it has none.
        /// </summary>
        private void OnTreeDragDrop(object sender, DragEventArgs e)
        {
            if (DropTargetNode != null)
            {
                this.DrawDropMarker(false, DropTargetNode, ((TreeView)sender).BackColor);
                TreeNode treeNode = DropTargetNode;
                int insertIndex;
                int targetIndex = treeNode.Index;
                if (DropPosition != 0)
                {
                    insertIndex = ((DropPosition != 1) ? treeNode.Index : (treeNode.Index + 1));
                    if (treeNode.Parent != null)
                    {
                        treeNode = treeNode.Parent;
                    }
                }
                else if ((insertIndex = treeNode.GetNodeCount(false)) != 0)
                {
                    if (DropAsFirstChild)
                    {
                        insertIndex = treeNode.FirstNode.Index;
                    }
                    else
                    {
                        insertIndex = treeNode.LastNode.Index + 1;
                    }
                }
                if (this.CanDropOn(CurrentNode, treeNode))
                {
                    CurrentNode.Remove();
                    // Removing the dragged node first can shift the target's index. Siblings A(0),
                    // B(1), C(2): dropping A after C gives 3; once A is removed C has index 1, so
                    // the index drops to 2, the end of the list.
                    if (DropPosition != 0 && targetIndex != DropTargetNode.Index)
                    {
                        insertIndex--;
                    }
                    treeNode.Nodes.Insert(insertIndex, CurrentNode);
                    CurrentNode.Expand();
                    CurrentNode.EnsureVisible();
                    ((TreeView)sender).SelectedNode = CurrentNode;
                    ((TreeView)sender).Focus();
                    this.UpdateButtonStates(CurrentNode);
                    this.RefreshItemList(true, true, true);
                }
            }
            DropTargetNode = null;
            DropPosition = 0;
            IsDraggingNode = false;
        }

        /// <summary>
        /// Erases any marker, clears the drop state and restores the selection this tree had when
        /// the drag entered.
        /// </summary>
        private void OnTreeDragLeave(object sender, System.EventArgs e)
        {
            TreeView treeView = (TreeView)sender;
            if (DropTargetNode != null)
            {
                this.DrawDropMarker(false, DropTargetNode, treeView.BackColor);
                DropTargetNode = null;
            }
            DropPosition = 0;
            treeView.SelectedNode = DragOriginNode;
            IsDraggingNode = false;
        }

        /// <summary>
        /// True when ancestor is a strict ancestor of node, found by walking up the parents; a root
        /// has none.
        /// </summary>
        private bool IsChildOf(TreeNode ancestor, TreeNode node)
        {
            if (node.Parent == null)
            {
                return false;
            }
            if (node.Parent.Equals(ancestor))
            {
                return true;
            }
            return this.IsChildOf(ancestor, node.Parent);
        }

        /// <summary>
        /// Refuses a missing node, a drop onto itself, and any target inside the dragged node's own
        /// subtree, so a node can never become its own descendant.
        /// </summary>
        private bool CanDropOn(TreeNode draggedNode, TreeNode targetNode)
        {
            if (targetNode == null || draggedNode == null)
            {
                return false;
            }
            if (targetNode == draggedNode)
            {
                return false;
            }
            if (targetNode.Parent != null && targetNode.Parent.Equals(targetNode))
            {
                return false;
            }
            if (this.IsWithin(targetNode, draggedNode))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks up from node to the root; true if ancestor is node itself or any of its parents.
        /// </summary>
        private bool IsWithin(TreeNode node, TreeNode ancestor)
        {
            TreeNode current;
            for (current = node; current != null; current = current.Parent)
            {
                if (current == ancestor)
                {
                    break;
                }
            }
            if (current != null)
            {
                return true;
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The upper panel of mainSplit holds the buttons, the extension editor
        /// and TreeSplit; the extract list sits in the lower panel, whose size stays fixed.
        /// TreeSplit puts the first tree above classSplit, which stacks the second and third trees.
        /// All three trees share classMenu and the same handlers. The delete-all item is wired to
        /// OnToggleCheckClick, and double-clicking a list row runs OnLocateClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.extractList = new System.Windows.Forms.ListView();
            this.extractColumn = new System.Windows.Forms.ColumnHeader();
            this.duplicateColumn = new System.Windows.Forms.ColumnHeader();
            this.extractMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LocateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCheckMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleLabel = new System.Windows.Forms.Label();
            this.encoderLabel = new System.Windows.Forms.Label();
            this.toolTip = new global::System.Windows.Forms.ToolTip(this.components);
            this.childClassAddButton = new System.Windows.Forms.Button();
            this.classDeleteButton = new System.Windows.Forms.Button();
            this.classMenuButton = new System.Windows.Forms.Button();
            this.extensionList = new System.Windows.Forms.ListView();
            this.extensionColumn = new System.Windows.Forms.ColumnHeader();
            this.linkCheck = new System.Windows.Forms.CheckBox();
            this.deleteExtensionButton = new System.Windows.Forms.Button();
            this.addExtensionButton = new System.Windows.Forms.Button();
            this.encCategoryTree = new ClassTreeView();
            this.classMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertClassMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteClassMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upClassMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downClassMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameClassMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSplit = new System.Windows.Forms.SplitContainer();
            this.extensionTextBox = new System.Windows.Forms.TextBox();
            this.extensionLabel = new System.Windows.Forms.Label();
            this.TreeSplit = new System.Windows.Forms.SplitContainer();
            this.classSplit = new System.Windows.Forms.SplitContainer();
            this.epgAutoAddCategoryTree = new ClassTreeView();
            this.recSettingCategoryTree = new ClassTreeView();
            this.conditionMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.disableSubmitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractMenu.SuspendLayout();
            this.classMenu.SuspendLayout();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.TreeSplit.Panel1.SuspendLayout();
            this.TreeSplit.Panel2.SuspendLayout();
            this.TreeSplit.SuspendLayout();
            this.classSplit.Panel1.SuspendLayout();
            this.classSplit.Panel2.SuspendLayout();
            this.classSplit.SuspendLayout();
            this.conditionMenu.SuspendLayout();
            this.SuspendLayout();
            this.extractList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.extractList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.extractColumn,
            this.duplicateColumn});
            this.extractList.ContextMenuStrip = this.extractMenu;
            this.extractList.FullRowSelect = true;
            this.extractList.HideSelection = false;
            this.extractList.LabelWrap = false;
            this.extractList.Location = new System.Drawing.Point(0, 3);
            this.extractList.MultiSelect = false;
            this.extractList.Name = "ExtractTree";
            this.extractList.Size = new System.Drawing.Size(512, 98);
            this.extractList.TabIndex = 0;
            this.toolTip.SetToolTip(this.extractList, "番組検索条件");
            this.extractList.UseCompatibleStateImageBehavior = false;
            this.extractList.View = System.Windows.Forms.View.Details;
            this.extractList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnExtractSelectionChanged);
            this.extractList.DoubleClick += new System.EventHandler(this.OnLocateClick);
            this.extractList.Enter += new System.EventHandler(this.OnExtractListEnter);
            this.extractColumn.Text = "番組の検索条件";
            this.extractColumn.Width = 269;
            this.duplicateColumn.Text = "検索条件重複阻止";
            this.duplicateColumn.Width = 236;
            this.extractMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LocateMenuItem,
            this.clearCheckMenuItem});
            this.extractMenu.Name = "ExtractMenu";
            this.extractMenu.Size = new System.Drawing.Size(226, 48);
            this.extractMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnExtractMenuOpening);
            this.LocateMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LocateMenuItem.Name = "SelectClosedMenu";
            this.LocateMenuItem.Size = new System.Drawing.Size(225, 22);
            this.LocateMenuItem.Text = "この条件に同時選局を登録";
            this.LocateMenuItem.Click += new System.EventHandler(this.OnLocateClick);
            this.clearCheckMenuItem.Name = "ClearClosedMenu";
            this.clearCheckMenuItem.Size = new System.Drawing.Size(225, 22);
            this.clearCheckMenuItem.Text = "全項目をチェックを外す";
            this.clearCheckMenuItem.Click += new System.EventHandler(this.OnClearCheckClick);
            this.titleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.titleLabel.Location = new System.Drawing.Point(382, 1);
            this.titleLabel.Name = "Label4";
            this.titleLabel.Size = new System.Drawing.Size(127, 22);
            this.titleLabel.TabIndex = 4;
            this.titleLabel.Text = "分類項目構成";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.encoderLabel.AutoSize = true;
            this.encoderLabel.Location = new System.Drawing.Point(3, 6);
            this.encoderLabel.Name = "Label3";
            this.encoderLabel.Size = new System.Drawing.Size(54, 12);
            this.encoderLabel.TabIndex = 0;
            this.encoderLabel.Text = "ｴﾝｺｰﾀ名";
            this.childClassAddButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.childClassAddButton.Location = new System.Drawing.Point(200, 0);
            this.childClassAddButton.Name = "ChildClassAddButton";
            this.childClassAddButton.Size = new System.Drawing.Size(90, 23);
            this.childClassAddButton.TabIndex = 2;
            this.childClassAddButton.Text = "下位追加";
            this.toolTip.SetToolTip(this.childClassAddButton, "下位項目を追加");
            this.childClassAddButton.UseVisualStyleBackColor = true;
            this.childClassAddButton.Click += new System.EventHandler(this.OnAddChildClick);
            this.classDeleteButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.classDeleteButton.Enabled = false;
            this.classDeleteButton.Location = new System.Drawing.Point(289, 0);
            this.classDeleteButton.Name = "ClassDeleteButton";
            this.classDeleteButton.Size = new System.Drawing.Size(90, 23);
            this.classDeleteButton.TabIndex = 3;
            this.classDeleteButton.Text = "項目全削除";
            this.toolTip.SetToolTip(this.classDeleteButton, "この項目の削除");
            this.classDeleteButton.UseVisualStyleBackColor = true;
            this.classDeleteButton.Click += new System.EventHandler(this.OnDeleteClassClick);
            this.classMenuButton.Location = new System.Drawing.Point(0, 0);
            this.classMenuButton.Name = "ClassMenu";
            this.classMenuButton.Size = new System.Drawing.Size(106, 23);
            this.classMenuButton.TabIndex = 1;
            this.classMenuButton.Text = "分類検出実行";
            this.toolTip.SetToolTip(this.classMenuButton, "分類検出実行(F5)");
            this.classMenuButton.UseVisualStyleBackColor = true;
            this.classMenuButton.Click += new System.EventHandler(this.OnClassMenuButtonClick);
            this.extensionList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.extensionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.extensionColumn});
            this.extensionList.FullRowSelect = true;
            this.extensionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.extensionList.HideSelection = false;
            this.extensionList.LabelWrap = false;
            this.extensionList.Location = new System.Drawing.Point(384, 68);
            this.extensionList.MultiSelect = false;
            this.extensionList.Name = "ExtentionList";
            this.extensionList.Size = new System.Drawing.Size(128, 328);
            this.extensionList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.extensionList.TabIndex = 9;
            this.toolTip.SetToolTip(this.extensionList, "エンコーダと関連付けされている拡張子");
            this.extensionList.UseCompatibleStateImageBehavior = false;
            this.extensionList.View = System.Windows.Forms.View.Details;
            this.extensionList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnExtensionSelectionChanged);
            this.extensionList.SelectedIndexChanged += new System.EventHandler(this.OnExtensionSelectedIndexChanged);
            this.extensionColumn.Text = "拡張子";
            this.extensionColumn.Width = 124;
            this.linkCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.linkCheck.AutoSize = true;
            this.linkCheck.Location = new System.Drawing.Point(395, 402);
            this.linkCheck.Name = "TtlEncLinkCheck";
            this.linkCheck.Size = new System.Drawing.Size(108, 16);
            this.linkCheck.TabIndex = 8;
            this.linkCheck.Text = "即時タイトル字幕";
            this.toolTip.SetToolTip(this.linkCheck, "番組名とその字幕名を含むファイルのうち\n最初に検出されたファイルが字幕となる\n字幕のないファイルはエンコードされない");
            this.linkCheck.UseVisualStyleBackColor = true;
            this.linkCheck.Click += new System.EventHandler(this.OnLinkCheckClick);
            this.deleteExtensionButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.deleteExtensionButton.Enabled = false;
            this.deleteExtensionButton.Location = new System.Drawing.Point(447, 43);
            this.deleteExtensionButton.Name = "DeleteButton";
            this.deleteExtensionButton.Size = new System.Drawing.Size(66, 25);
            this.deleteExtensionButton.TabIndex = 7;
            this.deleteExtensionButton.Text = "削除";
            this.toolTip.SetToolTip(this.deleteExtensionButton, "選択されている拡張子を削除");
            this.deleteExtensionButton.UseVisualStyleBackColor = true;
            this.deleteExtensionButton.Click += new System.EventHandler(this.OnDeleteExtensionClick);
            this.addExtensionButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.addExtensionButton.AutoSize = true;
            this.addExtensionButton.Location = new System.Drawing.Point(383, 43);
            this.addExtensionButton.Name = "AddButton";
            this.addExtensionButton.Size = new System.Drawing.Size(65, 25);
            this.addExtensionButton.TabIndex = 6;
            this.addExtensionButton.Text = "追加";
            this.toolTip.SetToolTip(this.addExtensionButton, "項目名に追加する拡張子を記入してから実行");
            this.addExtensionButton.UseVisualStyleBackColor = true;
            this.addExtensionButton.Click += new System.EventHandler(this.OnAddExtensionClick);
            this.encCategoryTree.AllowDrop = true;
            this.encCategoryTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.encCategoryTree.ContextMenuStrip = this.classMenu;
            this.encCategoryTree.FullRowSelect = true;
            this.encCategoryTree.ItemHeight = 16;
            this.encCategoryTree.Location = new System.Drawing.Point(0, 3);
            this.encCategoryTree.Name = "EncCategoryTree";
            this.encCategoryTree.ShowLines = false;
            this.encCategoryTree.Size = new System.Drawing.Size(379, 301);
            this.encCategoryTree.TabIndex = 0;
            this.encCategoryTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnTreeBeforeLabelEdit);
            this.encCategoryTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnTreeAfterLabelEdit);
            this.encCategoryTree.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnTreeBeforeCheck);
            this.encCategoryTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterCheck);
            this.encCategoryTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeItemDrag);
            this.encCategoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterSelect);
            this.encCategoryTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnTreeNodeMouseClick);
            this.encCategoryTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnTreeDragDrop);
            this.encCategoryTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnTreeDragEnter);
            this.encCategoryTree.DragOver += new System.Windows.Forms.DragEventHandler(this.OnTreeDragOver);
            this.encCategoryTree.DragLeave += new System.EventHandler(this.OnTreeDragLeave);
            this.encCategoryTree.Enter += new System.EventHandler(this.OnTreeEnter);
            this.encCategoryTree.Leave += new System.EventHandler(this.OnTreeLeave);
            this.encCategoryTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseClick);
            this.encCategoryTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseMove);
            this.classMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertClassMenuItem,
            this.deleteClassMenuItem,
            this.upClassMenuItem,
            this.downClassMenuItem,
            this.renameClassMenuItem,
            this.menuSeparator,
            this.deleteAllMenuItem});
            this.classMenu.Name = "ClassInEncMenu";
            this.classMenu.Size = new System.Drawing.Size(191, 142);
            this.insertClassMenuItem.Name = "InsertPrgramClass";
            this.insertClassMenuItem.Size = new System.Drawing.Size(190, 22);
            this.insertClassMenuItem.Text = "下位項目追加";
            this.insertClassMenuItem.Click += new System.EventHandler(this.OnAddChildClick);
            this.deleteClassMenuItem.Image = ImageResources.Picture24();
            this.deleteClassMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteClassMenuItem.Name = "DeleteProgramClass";
            this.deleteClassMenuItem.Size = new System.Drawing.Size(190, 22);
            this.deleteClassMenuItem.Text = "指定項目及び下位項目削除";
            this.deleteClassMenuItem.Click += new System.EventHandler(this.OnDeleteClassClick);
            this.upClassMenuItem.Image = ImageResources.Picture16();
            this.upClassMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.upClassMenuItem.Name = "UpProgramClass";
            this.upClassMenuItem.Size = new System.Drawing.Size(190, 22);
            this.upClassMenuItem.Text = "指定項目を上位移動";
            this.upClassMenuItem.Click += new System.EventHandler(this.OnUpClassClick);
            this.downClassMenuItem.Image = ImageResources.Picture81();
            this.downClassMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downClassMenuItem.Name = "DownProgramClass";
            this.downClassMenuItem.Size = new System.Drawing.Size(190, 22);
            this.downClassMenuItem.Text = "指定項目を下位移動";
            this.downClassMenuItem.Click += new System.EventHandler(this.OnDownClassClick);
            this.renameClassMenuItem.Name = "RenameProgramClass";
            this.renameClassMenuItem.Size = new System.Drawing.Size(190, 22);
            this.renameClassMenuItem.Text = "項目名変更";
            this.renameClassMenuItem.Click += new System.EventHandler(this.OnRenameClassClick);
            this.menuSeparator.Name = "SeparatingBar3";
            this.menuSeparator.Size = new System.Drawing.Size(187, 6);
            this.deleteAllMenuItem.Image = ImageResources.Picture08();
            this.deleteAllMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteAllMenuItem.Name = "DeleteClass";
            this.deleteAllMenuItem.Size = new System.Drawing.Size(190, 22);
            this.deleteAllMenuItem.Text = "全項目削除";
            this.deleteAllMenuItem.Click += new System.EventHandler(this.OnToggleCheckClick);
            this.mainSplit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.mainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mainSplit.Location = new System.Drawing.Point(0, 0);
            this.mainSplit.Name = "MainSplit";
            this.mainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mainSplit.Panel1.Controls.Add(this.deleteExtensionButton);
            this.mainSplit.Panel1.Controls.Add(this.addExtensionButton);
            this.mainSplit.Panel1.Controls.Add(this.extensionTextBox);
            this.mainSplit.Panel1.Controls.Add(this.extensionList);
            this.mainSplit.Panel1.Controls.Add(this.extensionLabel);
            this.mainSplit.Panel1.Controls.Add(this.classDeleteButton);
            this.mainSplit.Panel1.Controls.Add(this.childClassAddButton);
            this.mainSplit.Panel1.Controls.Add(this.classMenuButton);
            this.mainSplit.Panel1.Controls.Add(this.TreeSplit);
            this.mainSplit.Panel1.Controls.Add(this.encoderLabel);
            this.mainSplit.Panel1.Controls.Add(this.linkCheck);
            this.mainSplit.Panel1.Controls.Add(this.titleLabel);
            this.mainSplit.Panel2.Controls.Add(this.extractList);
            this.mainSplit.Size = new System.Drawing.Size(512, 535);
            this.mainSplit.SplitterDistance = 430;
            this.mainSplit.TabIndex = 0;
            this.extensionTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.extensionTextBox.Location = new System.Drawing.Point(384, 24);
            this.extensionTextBox.Name = "ExtentionAdd";
            this.extensionTextBox.Size = new System.Drawing.Size(128, 19);
            this.extensionTextBox.TabIndex = 5;
            this.extensionLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.extensionLabel.Location = new System.Drawing.Point(385, 43);
            this.extensionLabel.Name = "Label5";
            this.extensionLabel.Size = new System.Drawing.Size(127, 24);
            this.extensionLabel.TabIndex = 13;
            this.extensionLabel.Text = "拡張子";
            this.extensionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TreeSplit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TreeSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.TreeSplit.Location = new System.Drawing.Point(0, 21);
            this.TreeSplit.Name = "EncoderSplit";
            this.TreeSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TreeSplit.Panel1.Controls.Add(this.encCategoryTree);
            this.TreeSplit.Panel2.Controls.Add(this.classSplit);
            this.TreeSplit.Panel2MinSize = 1;
            this.TreeSplit.Size = new System.Drawing.Size(379, 406);
            this.TreeSplit.SplitterDistance = 307;
            this.TreeSplit.TabIndex = 12;
            this.classSplit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.classSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.classSplit.Location = new System.Drawing.Point(0, 0);
            this.classSplit.Name = "ClassSplit";
            this.classSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.classSplit.Panel1.Controls.Add(this.epgAutoAddCategoryTree);
            this.classSplit.Panel2.Controls.Add(this.recSettingCategoryTree);
            this.classSplit.Size = new System.Drawing.Size(379, 95);
            this.classSplit.SplitterDistance = 46;
            this.classSplit.TabIndex = 0;
            this.epgAutoAddCategoryTree.AllowDrop = true;
            this.epgAutoAddCategoryTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.epgAutoAddCategoryTree.ContextMenuStrip = this.classMenu;
            this.epgAutoAddCategoryTree.FullRowSelect = true;
            this.epgAutoAddCategoryTree.ItemHeight = 16;
            this.epgAutoAddCategoryTree.Location = new System.Drawing.Point(0, 0);
            this.epgAutoAddCategoryTree.Name = "EpgAutoAddCategoryTree";
            this.epgAutoAddCategoryTree.ShowLines = false;
            this.epgAutoAddCategoryTree.Size = new System.Drawing.Size(379, 45);
            this.epgAutoAddCategoryTree.TabIndex = 0;
            this.epgAutoAddCategoryTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnTreeBeforeLabelEdit);
            this.epgAutoAddCategoryTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnTreeAfterLabelEdit);
            this.epgAutoAddCategoryTree.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnTreeBeforeCheck);
            this.epgAutoAddCategoryTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterCheck);
            this.epgAutoAddCategoryTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeItemDrag);
            this.epgAutoAddCategoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterSelect);
            this.epgAutoAddCategoryTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnTreeNodeMouseClick);
            this.epgAutoAddCategoryTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnTreeDragDrop);
            this.epgAutoAddCategoryTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnTreeDragEnter);
            this.epgAutoAddCategoryTree.DragOver += new System.Windows.Forms.DragEventHandler(this.OnTreeDragOver);
            this.epgAutoAddCategoryTree.DragLeave += new System.EventHandler(this.OnTreeDragLeave);
            this.epgAutoAddCategoryTree.Enter += new System.EventHandler(this.OnTreeEnter);
            this.epgAutoAddCategoryTree.Leave += new System.EventHandler(this.OnTreeLeave);
            this.epgAutoAddCategoryTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseClick);
            this.epgAutoAddCategoryTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseMove);
            this.recSettingCategoryTree.AllowDrop = true;
            this.recSettingCategoryTree.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.recSettingCategoryTree.ContextMenuStrip = this.classMenu;
            this.recSettingCategoryTree.FullRowSelect = true;
            this.recSettingCategoryTree.ItemHeight = 16;
            this.recSettingCategoryTree.Location = new System.Drawing.Point(0, 1);
            this.recSettingCategoryTree.Name = "RecSettingCategoryTree";
            this.recSettingCategoryTree.ShowLines = false;
            this.recSettingCategoryTree.Size = new System.Drawing.Size(379, 44);
            this.recSettingCategoryTree.TabIndex = 0;
            this.recSettingCategoryTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnTreeBeforeLabelEdit);
            this.recSettingCategoryTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.OnTreeAfterLabelEdit);
            this.recSettingCategoryTree.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.OnTreeBeforeCheck);
            this.recSettingCategoryTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterCheck);
            this.recSettingCategoryTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.OnTreeItemDrag);
            this.recSettingCategoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterSelect);
            this.recSettingCategoryTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnTreeNodeMouseClick);
            this.recSettingCategoryTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnTreeDragDrop);
            this.recSettingCategoryTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnTreeDragEnter);
            this.recSettingCategoryTree.DragOver += new System.Windows.Forms.DragEventHandler(this.OnTreeDragOver);
            this.recSettingCategoryTree.DragLeave += new System.EventHandler(this.OnTreeDragLeave);
            this.recSettingCategoryTree.Enter += new System.EventHandler(this.OnTreeEnter);
            this.recSettingCategoryTree.Leave += new System.EventHandler(this.OnTreeLeave);
            this.recSettingCategoryTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseClick);
            this.recSettingCategoryTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseMove);
            this.conditionMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.disableSubmitMenuItem,
            this.disableListMenuItem});
            this.conditionMenu.Name = "CondMenu";
            this.conditionMenu.Size = new System.Drawing.Size(213, 48);
            this.disableSubmitMenuItem.Name = "SubmitTraget";
            this.disableSubmitMenuItem.Size = new System.Drawing.Size(212, 22);
            this.disableSubmitMenuItem.Text = "登録・編集の機能を無効化";
            this.disableSubmitMenuItem.Click += new System.EventHandler(this.OnDisableSubmitClick);
            this.disableListMenuItem.Name = "RefreshTemporary";
            this.disableListMenuItem.Size = new System.Drawing.Size(212, 22);
            this.disableListMenuItem.Text = "表示されている一覧項目を無効化";
            this.disableListMenuItem.Click += new System.EventHandler(this.OnDisableListClick);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mainSplit);
            this.Name = "ClassUserControl";
            this.Size = new System.Drawing.Size(512, 536);
            this.Load += new System.EventHandler(this.OnControlLoad);
            this.extractMenu.ResumeLayout(false);
            this.classMenu.ResumeLayout(false);
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel1.PerformLayout();
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.ResumeLayout(false);
            this.TreeSplit.Panel1.ResumeLayout(false);
            this.TreeSplit.Panel2.ResumeLayout(false);
            this.TreeSplit.ResumeLayout(false);
            this.classSplit.Panel1.ResumeLayout(false);
            this.classSplit.Panel2.ResumeLayout(false);
            this.classSplit.ResumeLayout(false);
            this.conditionMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private sealed partial class ImeHookWindow : System.Windows.Forms.NativeWindow
        {
            /// <summary>
            /// Set once the hooked window has received message 8.
            /// </summary>
            private bool focusLost = false;
            /// <summary>
            /// IME mode captured when message 8 arrives.
            /// </summary>
            private ImeMode savedImeMode;

            /// <summary>
            /// Declaration of the user32 FindWindowEx function, which looks up a child window by
            /// class and window name.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "FindWindowEx", SetLastError = true)]
            private static extern System.IntPtr FindWindowEx(System.IntPtr parent, System.IntPtr childAfter, string className, string windowName);

            /// <summary>
            /// Private, so instances can only be made inside this class.
            /// </summary>
            private ImeHookWindow()
            {
            }

            /// <summary>
            /// When message 8 arrives, captures the current IME mode and marks focus as lost. Every
            /// message then goes on to the default handling.
            /// </summary>
            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                if (m.Msg == 8)
                {
                    savedImeMode = this.CurrentImeMode();
                    focusLost = true;
                }
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Data carried in each TreeNode.Tag. Instances are shared by reference, so changing a
        /// field changes it for every node pointing at the same object.
        /// </summary>
        [Serializable]
        public sealed class ClassData
        {
            /// <summary>
            /// Kind of node; the button, menu and drag rules treat values 1 and 4 specially.
            /// </summary>
            public int type;
            /// <summary>
            /// Identifier produced by NextUniqueCode or restored from a ClassNode; it is the key
            /// for checked-code lists.
            /// </summary>
            public ulong code;
            public bool link;
            public string name;
            /// <summary>
            /// Extensions as one string, each one preceded by a dot, such as ".ts.mp4"; empty when
            /// there are none.
            /// </summary>
            public string exts;

            public ClassData(int type, ulong code, bool link, string exts)
            {
                this.type = type;
                this.code = code;
                this.link = link;
                this.exts = exts;
            }
        }

        /// <summary>
        /// One node in the flat depth-first form that CollectTreeNodes writes and BuildTree reads.
        /// The list ends with a record whose path is empty.
        /// </summary>
        [Serializable]
        public sealed class ClassNode
        {
            /// <summary>
            /// Full backslash-separated path from the root, such as "R\A\X"; its last segment
            /// becomes the node text.
            /// </summary>
            public string path;
            public bool expand;
            /// <summary>
            /// Code of the parent node, or 0 for the root.
            /// </summary>
            public ulong parent;
            public ClassControl.ClassData classData;

            public ClassNode(int type, string path, bool expand, ulong parent, ulong code, bool link, string exts)
            {
                this.path = path;
                this.expand = expand;
                this.parent = parent;
                this.classData = new ClassControl.ClassData(type, code, link, exts);
            }

            /// <summary>
            /// Copies a record under a new type. It builds a new ClassData, so the copy does not
            /// share its data object with the source.
            /// </summary>
            public ClassNode(int type, ClassControl.ClassNode source)
            {
                this.path = source.path;
                this.expand = source.expand;
                this.parent = source.parent;
                this.classData = new ClassControl.ClassData(type, source.classData.code, source.classData.link, source.classData.exts);
            }
        }
    }
}
