using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CLASS_CONTROL;

// The folder-tree pane and the state of the open project: its sections, options, class trees and flags.
// The search that fills the sections with files and links (Search(FolderNode)) is in ScanSession.Scan.cs.
public sealed partial class ScanSession : BaseForm {
	// The smallest picture area (width x height) of each choice of OptionsForm2.PriorityIndex.
	public static int[] MinPictureAreas = new int[] { 0, 32 * 32, 48 * 48, 64 * 64, 96 * 96, 128 * 128, 160 * 120, 200 * 200, 320 * 240, 400 * 300, 640 * 480, 800 * 600, 1024 * 768, 1280 * 1024, 1600 * 1200, 2048 * 1536 };
	public int Flags;
	public bool HasResults;
	public bool SeparateSets;
	public ClassOptions ScanOptions;
	public ExtractStats ActiveSection;
	public ExtractStats FolderSection;
	public ExtractStats ResultSet;
	public CacheBuildForm FileIndex = new CacheBuildForm(0, true);
	public bool Modified;
	public bool HasProjectFile;
	public string ProjectPath;
	public List<ClassControl.ClassNode> FileTypeNodes;
	public List<ClassControl.ClassNode> cxk;
	public List<ClassControl.ClassNode> UserClassNodes;
	public List<ClassControl.ClassNode> OtherClassNodes;
	public bool SkipSelectListing;
	public int cxo;
	public int cxp;
	public int cxq;
	public TreeNode LastNode;
	public TreeNode HighlightedNode;
	public string PendingPath = string.Empty;
	public int SelectedCode;
	public bool LayoutChanged;
	public int BackgroundFlag;
	public int ToggleFlags;
	public int ActiveTag;
	public int FilterFlags;
	public TreeView FolderTreeView;
	public ToolStrip Toolbar;
	public ToolStripItem MoveUpButton;
	public ToolStripItem MoveDownButton;
	public ToolStripItem ExpandAllButton;
	public ToolStripItem CollapseAllButton;
	public ToolStripItem RefreshButton;
	public ToolTip HoverTip;

	public ScanSession(string key) {
		this.FolderTreeView = new TreeView();
		this.Toolbar = new ToolStrip();
		this.HoverTip = new ToolTip();
		this.MoveUpButton = new ToolStripButton(StringTable.aij(272671530), null, this.OnMoveClick);
		this.MoveDownButton = new ToolStripButton(StringTable.aij(272671595), null, this.OnMoveClick);
		this.ExpandAllButton = new ToolStripButton(StringTable.aij(272671914), ImageResources.Picture75(), this.OnExpandClick);
		this.CollapseAllButton = new ToolStripButton(StringTable.aij(272671969), ImageResources.Picture89(), this.OnExpandClick);
		this.RefreshButton = new ToolStripButton(StringTable.aij(272653587), null, this.OnRefreshClick);
		this.ExpandAllButton.DisplayStyle = this.CollapseAllButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.MoveUpButton.Enabled = this.MoveDownButton.Enabled = this.ExpandAllButton.Enabled = this.CollapseAllButton.Enabled = false;
		this.Toolbar.GripStyle = ToolStripGripStyle.Hidden;
		this.Toolbar.Renderer = new ToolStripProfessionalRenderer { RoundedEdges = false };
		this.Toolbar.Items.AddRange(new ToolStripItem[] { this.MoveUpButton, this.MoveDownButton, this.ExpandAllButton, this.CollapseAllButton, this.RefreshButton });
		this.FolderTreeView.Dock = DockStyle.Fill;
		this.FolderTreeView.HideSelection = false;
		this.FolderTreeView.AllowDrop = true;
		this.FolderTreeView.AfterSelect += this.OnTreeAfterSelect;
		this.FolderTreeView.MouseUp += this.OnTreeMouseUp;
		this.FolderTreeView.DragOver += this.OnTreeDragOver;
		this.FolderTreeView.DragDrop += this.OnTreeDragDrop;
		this.Controls.Add(this.FolderTreeView);
		this.Controls.Add(this.Toolbar);
		this.ClientSize = new Size(250, 400);
		this.SetViewMode(ViewMode.DockLeft);
		this.SetHideOnClose(true);
		this.Text = StringTable.aij(272746227);
		this.SetTabText(this.Text);
		this.PanelKey = key;
		this.NewProject(true);
	}

	// The tree's pictures: the small type icons of the main window, by type label.
	public ImageList TreeImages {
		get { return eSIMILAR.eSIMILAR.SmallIcons.GetImageList(); }
	}

	public FolderNode SelectedFolderNode {
		get { return (FolderNode)this.LastNode.Tag; }
	}

	// Shows and activates the pane once the layout has placed it.
	public void UpdateActive(bool forced) {
		if (forced && this.Locktainer != null) {
			if (!this.IsPaneVisible() & !this.IsPaneOpen()) {
				this.SetPaneVisible(true);
			}
			this.ActivatePane();
		}
	}

	public void RefreshView() {
		if (eSIMILAR.eSIMILAR.FontQuaternary != null) {
			this.Font = this.FolderTreeView.Font = this.Toolbar.Font = eSIMILAR.eSIMILAR.FontQuaternary;
		}
		this.FolderTreeView.ContextMenuStrip = eSIMILAR.eSIMILAR.Instance.ContextMenu01;
		FormatHelper.ApplyStyle(this.FolderTreeView);
		this.RebuildTree(100, this.FolderTreeView, this.ActiveSection, null);
		this.RebuildTree(101, eSIMILAR.eSIMILAR.ClassBrowser.itemTree, this.FolderSection, null);
	}

	// Starts a new, empty project: one section for both trees, a results section, default options and class trees.
	public void NewProject(bool reset) {
		this.ActiveSection = this.FolderSection = this.NewSection();
		this.ResultSet = this.NewSection();
		this.ScanOptions = new ClassOptions { CompareChecksums = true, CompareContents = true, SearchFolders = true, SearchPictures = true, SearchSounds = true };
		this.FileTypeNodes = new List<ClassControl.ClassNode>(eSIMILAR.eSIMILAR.ClassTreeRoots);
		this.cxk = new List<ClassControl.ClassNode>(eSIMILAR.eSIMILAR.ClassTreeRootsAlt);
		this.UserClassNodes = new List<ClassControl.ClassNode>(eSIMILAR.eSIMILAR.ClassNodesPrimary);
		this.OtherClassNodes = new List<ClassControl.ClassNode>(eSIMILAR.eSIMILAR.ClassNodesSecondary);
		this.FileIndex.ResetIndex(true);
		this.Flags = 0;
		this.HasResults = this.SeparateSets = this.HasProjectFile = this.Modified = false;
		this.ProjectPath = StringTable.aij(272650765);
		this.RedrawTrees();
		this.LoadGroupPanels();
	}

	private ExtractStats NewSection() {
		ExtractStats section = new ExtractStats();
		section.Root.FullPath = StringTable.aij(272675740);
		section.Root.Caption = StringTable.aij(272670765);
		section.Root.TypeCode = 100;
		return section;
	}

	// Builds a tree (100: this pane's, 101: the class browser's) from a section's folders; selects the folder of an entry.
	public void RebuildTree(int kind, TreeView tree, ExtractStats section, FileEntry3 selected) {
		tree.BeginUpdate();
		tree.Nodes.Clear();
		this.AddTreeNode(kind, tree.Nodes, section.Root).Expand();
		if (selected != null && selected.Details != null) {
			tree.SelectedNode = (kind == 101) ? selected.Details.BrowserNode : selected.Details.Node;
		}
		tree.EndUpdate();
	}

	private TreeNode AddTreeNode(int kind, TreeNodeCollection nodes, FolderNode folder) {
		TreeNode node = nodes.Add((folder.ParentNode == null) ? folder.Caption : (folder.ParentNode.ParentNode == null) ? folder.FullPath : Path.GetFileName(folder.FullPath));
		node.Tag = folder;
		node.ImageKey = node.SelectedImageKey = eSIMILAR.eSIMILAR.GetTypeLabel(folder.TypeCode, folder.TypeCategory, false, false);
		node.ForeColor = ((folder.Flags & 3) != 0) ? SystemColors.GrayText : SystemColors.WindowText;
		if (kind == 101) {
			folder.BrowserNode = node;
		} else {
			folder.Node = node;
		}
		foreach (FolderNode child in folder.Nodes) {
			this.AddTreeNode(kind, node.Nodes, child);
		}
		return node;
	}

	// Adds a folder to the top of the section whose root has this kind: a search target, with its sub-folders.
	public void AddIncludeFileOrDir(int kind, string path) {
		ExtractStats section = (kind == 101) ? this.FolderSection : this.ActiveSection;
		this.NewFolder(section, section.Root, path).Flags = 4096;
	}

	// Adds a folder (made on disk by a copy or move) under a folder of this pane's tree.
	public FolderNode CreateFolder(TreeNode parent, string path) {
		FolderNode folder = this.NewFolder(this.ActiveSection, (FolderNode)parent.Tag, path);
		this.AddTreeNode(100, parent.Nodes, folder);
		return folder;
	}

	// A folder of the project, with its own entry (a node, category 256) in the section's file list, as the project file keeps it.
	private FolderNode NewFolder(ExtractStats section, FolderNode parent, string path) {
		FolderNode folder = new FolderNode();
		FileEntry3 entry = new FileEntry3();
		folder.FullPath = entry.FullPath = path;
		entry.Name = Path.GetFileName(path);
		entry.Category = 256;
		entry.Cookie = folder;
		folder.TypeCode = 102;
		if (Directory.Exists(path)) {
			entry.Attributes = folder.ObjAttr = File.GetAttributes(path);
			entry.Modified = folder.dateCreated = Directory.GetCreationTime(path);
			entry.Created = folder.dateModified = Directory.GetLastWriteTime(path);
		}
		parent.AddChild(folder, entry);
		section.Entries.Add(entry, false);
		this.Modified = true;
		return folder;
	}

	// Takes a folder out of the project; its files leave the results. True when results are shown and must be redrawn.
	public bool RemoveFolder(FolderNode folder) {
		folder.SetEntryFlags(true, 16);
		folder.ParentNode.RemoveChild(folder);
		folder.Node.Remove();
		this.Modified = true;
		this.RebuildClassBrowser();
		return this.HasResults;
	}

	// Keeps the folders in the order of their tree nodes.
	public void UpdateChildOrder(TreeNode parent) {
		FolderNode folder = (FolderNode)parent.Tag;
		folder.Nodes.Clear();
		foreach (TreeNode node in parent.Nodes) {
			folder.Nodes.Add((FolderNode)node.Tag);
		}
		this.RebuildClassBrowser();
	}

	// The class browser follows this pane's folders when both trees show the same section.
	public void RebuildClassBrowser() {
		if (this.FolderSection == this.ActiveSection) {
			this.RebuildTree(101, eSIMILAR.eSIMILAR.ClassBrowser.itemTree, this.FolderSection, null);
		}
	}

	// "Search this folder" off (bit 1 set) or on.
	public bool SetFolderMarked(TreeNode node, bool state) {
		return this.SetFolderFlag((FolderNode)node.Tag, 1, state);
	}

	// "Include subfolders" (bit 0x1000) of a search target.
	public bool SetIncludeSubfolders(TreeNode node, bool state) {
		return this.SetFolderFlag((FolderNode)node.Tag, 4096, state);
	}

	// "Include archives" (bit 0x2000) of a search target: the members of its zip files are searched too.
	public bool SetIncludeArchives(TreeNode node, bool state) {
		return this.SetFolderFlag((FolderNode)node.Tag, 8192, state);
	}

	private bool SetFolderFlag(FolderNode folder, int flag, bool state) {
		if (state) {
			folder.Flags |= flag;
		} else {
			folder.Flags &= ~flag;
		}
		return true;
	}

	// "Include all" / "Exclude all": searches every folder below the node, or none.
	public void SetSubfoldersIncluded(TreeNode node, bool include) {
		foreach (TreeNode child in node.Nodes) {
			this.SetFolderFlag((FolderNode)child.Tag, 1, !include);
			this.SetSubfoldersIncluded(child, include);
		}
		this.RedrawTrees();
	}

	// Expands or collapses the whole tree.
	public void ExpandAll(bool state) {
		if (state) {
			this.FolderTreeView.ExpandAll();
		} else {
			this.FolderTreeView.CollapseAll();
			this.FolderTreeView.Nodes[0].Expand();
		}
	}

	// Redraws both trees: built again from the sections when another project was loaded, else greying the folders that are not searched or are missing.
	public void RedrawTrees() {
		if (this.FolderTreeView.Nodes.Count == 0 || this.FolderTreeView.Nodes[0].Tag != this.ActiveSection.Root) {
			this.RebuildTree(100, this.FolderTreeView, this.ActiveSection, null);
			this.RebuildTree(101, eSIMILAR.eSIMILAR.ClassBrowser.itemTree, this.FolderSection, null);
		} else {
			this.RecolorNodes(this.FolderTreeView.Nodes);
		}
	}

	private void RecolorNodes(TreeNodeCollection nodes) {
		foreach (TreeNode node in nodes) {
			node.ForeColor = ((((FolderNode)node.Tag).Flags & 3) != 0) ? SystemColors.GrayText : Color.Empty;
			this.RecolorNodes(node.Nodes);
		}
	}

	public bool IsMarked(TreeNode node) {
		return (((FolderNode)node.Tag).Flags & 1) != 0;
	}

	// The colour of a folder in a tree: greyed when not searched or missing, highlighted when it holds a match.
	public Color GetFolderColor(int kind, FolderNode folder, bool matched) {
		if ((folder.Flags & 3) != 0) {
			return eSIMILAR.eSIMILAR.Options.DisabledTextColor;
		}
		return (matched || folder.MatchCount != 0) ? eSIMILAR.eSIMILAR.Options.HoverTextColor : eSIMILAR.eSIMILAR.Options.PrimaryTextColor;
	}

	// Counts the matches of every folder of a section with the result list's settings, and colours its tree.
	public void UpdateMatchCounts(int kind, int excludeFlags, ExtractStats section, FileEntry3 only, FileEntry3 skip) {
		this.CountMatches(section.Root, excludeFlags, only);
		this.ColorSection(kind, section);
	}

	private void CountMatches(FolderNode folder, int excludeFlags, FileEntry3 only) {
		FileListForm2 list = eSIMILAR.eSIMILAR.FileList2;
		folder.MatchCount = folder.Evaluate(list.GetBackgroundKind(), excludeFlags, 63, list.GetSortFlags(), list.GetBaseScore(), list.GetScoreFloor(), list.GetFilterFlags(), false, true, false, false, only, new List<FileEntry3>());
		foreach (FolderNode child in folder.Nodes) {
			this.CountMatches(child, excludeFlags, only);
		}
	}

	// Colours the folders of a section in its tree (100: this pane's, 101: the class browser's).
	public void ColorSection(int kind, ExtractStats section) {
		this.ColorFolder(kind, section.Root);
	}

	private void ColorFolder(int kind, FolderNode folder) {
		TreeNode node = (kind == 101) ? folder.BrowserNode : folder.Node;
		if (node != null) {
			node.ForeColor = this.GetFolderColor(kind, folder, false);
		}
		foreach (FolderNode child in folder.Nodes) {
			this.ColorFolder(kind, child);
		}
	}

	// The number of entries the result list goes through for a folder (and the folders below it).
	public int CountEntries(TreeNode folder, bool notRecursive) {
		int count = ((FolderNode)folder.Tag).Entries.Count;
		if (!notRecursive) {
			foreach (TreeNode child in folder.Nodes) {
				count += this.CountEntries(child, false);
			}
		}
		return count;
	}

	// The folder after 'folder' in the subtree of 'start' (forward: first child, else next sibling, else an ancestor's next sibling); null at the end.
	public TreeNode NextFolderNode(TreeNode start, bool forward, bool notRecursive, TreeNode folder) {
		if (notRecursive) {
			return null;
		}
		if (forward && folder.Nodes.Count != 0) {
			return folder.FirstNode;
		}
		for (TreeNode node = folder; node != start; node = node.Parent) {
			if (node.NextNode != null) {
				return node.NextNode;
			}
		}
		return null;
	}

	// Shows the results of the selected folder, selecting the row of PendingPath.
	public void ShowSelectedFolder() {
		this.SkipSelectListing = false;
		eSIMILAR.eSIMILAR.FileList2.PopulateFolder(false, false, this.LastNode, true, this.PendingPath);
		this.PendingPath = string.Empty;
	}

	// Shows the results of a folder again.
	public void ReloadFolder(TreeNode folder) {
		eSIMILAR.eSIMILAR.FileList2.PopulateFolder(false, true, folder, true, string.Empty);
	}

	// Shows the results again after a change: keeps the selected row, or selects the given one.
	public void UpdateResults(string key) {
		this.LoadGroupPanels();
		if (key == string.Empty) {
			eSIMILAR.eSIMILAR.FileList2.SearchSelectedItem(true);
		} else {
			eSIMILAR.eSIMILAR.FileList2.PopulateFolder(true, true, this.LastNode, true, key);
		}
	}

	// Shows changed check marks in every list.
	public void RefreshLists() {
		eSIMILAR.eSIMILAR.FileList2.SyncChecksToList();
		foreach (ResultsForm panel in eSIMILAR.eSIMILAR.GroupPanels) {
			panel.SyncCheckedFromData();
		}
	}

	// Sets or clears the check mark of every entry of a file list.
	public void SetEntriesChecked(ChangeLog files, bool state, bool refresh) {
		foreach (FileEntry3 entry in files.Items) {
			entry.IsEncrypted = state;
		}
		if (refresh) {
			this.RefreshLists();
		}
	}

	// Clears every check mark of the project.
	public void ClearAllChecks() {
		this.SetEntriesChecked(this.FolderSection.Entries, false, false);
		this.SetEntriesChecked(this.ActiveSection.Entries, false, true);
		this.Modified = true;
	}

	// Empties the panes that show the selected group of the result list: its matches and the previews.
	public void ClearMatchPanes() {
		eSIMILAR.eSIMILAR.GroupPanels[0].ClearItems();
		eSIMILAR.eSIMILAR.LeftPreview.ResetImage();
		eSIMILAR.eSIMILAR.RightPreview.ResetImage();
	}

	// A thumbnail of at most width x height.
	public Image MakeThumbnail(Image image, int width, int height) {
		return FormatHelper.Thumbnail(image, width, height, Color.Transparent);
	}

	public FileEntry3 GetSelectedEntry() {
		ListViewItem item = eSIMILAR.eSIMILAR.GetSingleSelectedItem();
		return (item != null) ? ((ListEntry)item.Tag).Source : null;
	}

	// Asks before deleting the checked files; the answer's "Recycle Bin" choice is the option's.
	public bool ConfirmRemoval(ref bool recycle) {
		return eSIMILAR.eSIMILAR.FileList2.ConfirmPromptOne();
	}

	public bool ContainsFlag(List<FileEntry3> entries, int flag) {
		foreach (FileEntry3 entry in entries) {
			if ((entry.Flags & flag) != 0) {
				return true;
			}
		}
		return false;
	}

	private void OnTreeAfterSelect(object sender, TreeViewEventArgs e) {
		if (!eSIMILAR.eSIMILAR.IsLoaded && eSIMILAR.eSIMILAR.Instance.Visible) {
			this.LastNode = e.Node;
			if (!this.SkipSelectListing) {
				this.ShowSelectedFolder();
			}
			eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
		}
	}

	private void OnTreeMouseUp(object sender, MouseEventArgs e) {
		eSIMILAR.eSIMILAR.Instance.UpdateCommandState(true);
	}

	// Rows dragged from a result list onto a folder: the folder under the mouse is selected while dragging.
	private void OnTreeDragOver(object sender, DragEventArgs e) {
		if (e.Data.GetDataPresent(DataFormats.Locale)) {
			e.Effect = DragDropEffects.Copy;
			this.FolderTreeView.SelectedNode = this.HighlightedNode = this.FolderTreeView.GetNodeAt(this.FolderTreeView.PointToClient(new Point(e.X, e.Y)));
		}
	}

	// ... and dropping them offers the copy / move menu for that folder.
	private void OnTreeDragDrop(object sender, DragEventArgs e) {
		if ((eSIMILAR.eSIMILAR.CurrentNode = this.HighlightedNode) != null) {
			eSIMILAR.eSIMILAR.Instance.ContextMenu06.Show(this.FolderTreeView, this.FolderTreeView.PointToClient(new Point(e.X, e.Y)));
		}
		this.HighlightedNode = null;
	}

	// Move up / move down: the Folder menu's items.
	private void OnMoveClick(object sender, EventArgs e) {
		eSIMILAR.eSIMILAR.Instance.ContextMenu01.Items[StringTable.aij((sender == this.MoveUpButton) ? 272671498 : 272671557)].PerformClick();
	}

	private void OnExpandClick(object sender, EventArgs e) {
		this.ExpandAll(sender == this.ExpandAllButton);
	}

	private void OnRefreshClick(object sender, EventArgs e) {
		this.ReloadFolder(this.LastNode);
	}
}
