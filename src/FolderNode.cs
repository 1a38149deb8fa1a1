using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

// A folder of a project's folder tree (the Tag of its TreeNodes): its path and names, flags, kind, dates,
// its own FileEntry3, the entries in it and its child folders.
public sealed class FolderNode {
	public string FullPath = string.Empty;
	public string dop = string.Empty;
	public string Caption = string.Empty;
	public string dor = string.Empty;
	public int Flags;
	public int TypeCategory;
	public int TypeCode;
	public bool don;
	public FileAttributes ObjAttr = FileAttributes.Directory;
	public DateTime dateCreated = DateTime.Today;
	public DateTime dateModified = DateTime.Today;
	public int dpd;
	public bool dom;
	public FileEntry3 OwnEntry;
	public object dpc;
	public int CombinedKinds;
	public int MatchCount;
	public FolderNode ParentNode;
	public TreeNode Node;
	public TreeNode BrowserNode;
	public List<FileEntry3> Entries = new List<FileEntry3>();
	public List<FolderNode> Nodes = new List<FolderNode>();
	public Dictionary<FolderNode, object> NodeSet = new Dictionary<FolderNode, object>();

	public FolderNode() {
	}

	public FolderNode(FolderNode source) {
		this.FullPath = source.FullPath;
		this.dop = source.dop;
		this.Caption = source.Caption;
		this.dor = source.dor;
		this.Flags = source.Flags;
		this.TypeCategory = source.TypeCategory;
		this.TypeCode = source.TypeCode;
		this.don = source.don;
		this.ObjAttr = source.ObjAttr;
		this.dateCreated = source.dateCreated;
		this.dateModified = source.dateModified;
		this.dpd = source.dpd;
		this.dom = source.dom;
		this.OwnEntry = source.OwnEntry;
		this.dpc = source.dpc;
		this.CombinedKinds = source.CombinedKinds;
		this.MatchCount = source.MatchCount;
		this.ParentNode = source.ParentNode;
		this.Entries = new List<FileEntry3>(source.Entries);
		this.Nodes = new List<FolderNode>(source.Nodes);
		this.NodeSet = new Dictionary<FolderNode, object>(source.NodeSet);
	}

	// Adds an entry to this folder.
	public void AddEntry(FileEntry3 entry) {
		this.Entries.Add(entry);
	}

	// Takes an entry out of this folder.
	public bool RemoveEntry(FileEntry3 entry) {
		return this.Entries.Remove(entry);
	}

	// Adds a child folder; its own entry, when given, is the child's FileEntry3.
	public void AddChild(FolderNode child, FileEntry3 entry) {
		child.ParentNode = this;
		if (entry != null) {
			child.OwnEntry = entry;
		}
		this.Nodes.Add(child);
		this.NodeSet[child] = null;
	}

	// Takes a child folder out.
	public void RemoveChild(FolderNode child) {
		this.Nodes.Remove(child);
		this.NodeSet.Remove(child);
	}

	// Sets or clears flag bits on the entries of this folder and of its child folders (16: taken out of the project).
	public void SetEntryFlags(bool state, int flags) {
		foreach (FileEntry3 entry in this.Entries) {
			if (state) {
				entry.Flags |= flags;
			} else {
				entry.Flags &= ~flags;
			}
		}
		foreach (FolderNode child in this.Nodes) {
			child.SetEntryFlags(state, flags);
		}
	}

	// Counts the entries of this folder (and of its child folders when recursive) that have matches, as FileEntry3.CollectMatches finds them.
	public int Evaluate(int kindMask, int excludeFlags, int flagMask, int options, int maxLevel, int minLevel, int requiredState, bool recursive, bool otherFolderOnly, bool withoutFlag, bool firstOnly, FileEntry3 only, List<FileEntry3> results) {
		int count = 0;
		foreach (FileEntry3 entry in this.Entries) {
			if (entry.CollectMatches(kindMask, excludeFlags, flagMask, options, maxLevel, minLevel, requiredState, otherFolderOnly, withoutFlag, firstOnly, only, results) != 0) {
				count++;
			}
		}
		if (recursive) {
			foreach (FolderNode child in this.Nodes) {
				count += child.Evaluate(kindMask, excludeFlags, flagMask, options, maxLevel, minLevel, requiredState, recursive, otherFolderOnly, withoutFlag, firstOnly, only, results);
			}
		}
		return count;
	}
}
