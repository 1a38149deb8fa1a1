/*
 * Recomputes the enabled, checked, visible and text state of the main form's menus, toolbar
 * buttons and list controls. It reads the project tree, the scan options, the busy flag and
 * whichever tree or list has focus. UpdateCommandState first sets the window title and
 * project-level commands. It then gathers selection facts into local flags, starting from their
 * off state, and fills only the flags that apply to the focused control. It writes every flag to
 * its controls in one final block, and OnMenuOpening reruns it each time a menu opens. The
 * remaining handlers count entries for the list context menu, accept dropped files to open as a
 * project, and release the form's components.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using eSIMILAR;

namespace eSIMILAR
{
	public partial class eSIMILAR : Form
	{
		public void UpdateCommandState(bool refresh)
		{
			bool modified = FolderTree.Modified;
			// The title is a table prefix, then the project file name without folder or extension
			// (a ProjectPath ending in "scan.prj" gives "scan"), then a table suffix only while
			// there are unsaved changes.
			Text = StringTable.aij(272670938) + Path.GetFileNameWithoutExtension(FolderTree.ProjectPath) + (modified ? StringTable.aij(272670920) : string.Empty);
			MenuItem06.Enabled = (RefreshButton.Enabled = true);
			// These two commands are enabled when a project file exists or there are unsaved
			// changes.
			MenuItem04.Enabled = (MenuItem07.Enabled = (FolderTree.HasProjectFile | modified));
			ChooseMenu.Text = ((!FolderTree.HasResults) ? StringTable.aij(272670975) : StringTable.aij(272670736));
			MenuItem32.Text = (RenameButton.Text = ((!FolderTree.HasResults) ? StringTable.aij(272670731) : StringTable.aij(272670782)));
			// Rename is enabled only when the active section's root holds at least one node.
			MenuItem32.Enabled = (RenameButton.Enabled = (FolderTree.ActiveSection.Root.NodeSet.Count != 0));
			CopyDuplicatesMenu.Enabled = (CheckMenu.Enabled = FolderTree.HasProjectFile);
			FileList2.FileList.Enabled = (FileList2.MainToolStrip.Enabled = FolderTree.HasResults);
			FileList2.FolderButton.Enabled = FolderTree.ScanOptions.SearchFolders;
			FileList2.PictureButton.Enabled = FolderTree.ScanOptions.SearchPictures;
			FileList2.MusicButton.Enabled = FolderTree.ScanOptions.SearchSounds;
			// The player counts as ready whenever the comparison status differs from one fixed
			// table string; when it equals that string the path labels and next/previous are
			// disabled and the path text is cleared.
			bool playerReady = ComparisonState.GetStatus() != StringTable.aij(272674275);
			PathLabel.Enabled = (PathStatusLabel.Enabled = playerReady);
			NextButton.Enabled = playerReady;
			PreviousButton.Enabled = playerReady;
			if (!playerReady)
			{
				PathStatusLabel.Text = string.Empty;
			}
			// Every flag starts in its off state, so a branch that is not taken (busy, nothing
			// focused, empty selection) leaves its commands disabled. canDelete alone starts true;
			// it is narrowed only when a folder node is examined and is still gated by canChoose
			// when applied.
			TreeNode node = null;
			int selectedCount = 0;
			int itemCount = 0;
			bool singleFile = false;
			bool parentIsRoot = false;
			bool notRoot = false;
			bool canAdd = false;
			bool reviewSelection = false;
			bool folderCheckEnabled = false;
			bool folderChecked = false;
			bool nodesCheckEnabled = false;
			bool nodesChecked = false;
			bool checkEnabled = false;
			bool checkChecked = false;
			// navigationTarget keeps this starting value because the class browser branch later
			// clears navigable on its own.
			bool navigable = FolderTree.HasResults && !IsBusy2;
			bool navigationTarget = navigable;
			bool canMoveFirst = false;
			bool canMoveLast = false;
			bool canReview = false;
			bool hasChildNodes = false;
			bool countVisible = false;
			bool canFilter = false;
			bool canShow = false;
			bool canCut = false;
			bool canMarkAll = false;
			bool canExcludeAll = false;
			bool canMove = false;
			bool canShowDetails = false;
			bool detailsChecked = false;
			bool lockable = false;
			bool canMark = false;
			bool canLock = false;
			bool hasItems = false;
			bool canFilterSelection = false;
			bool canChange = false;
			bool allFlagged = false;
			bool canClear = false;
			bool showClearFlags = false;
			bool reviewView = false;
			bool canChoose = false;
			bool allArchived = false;
			bool canInclude = false;
			bool included = false;
			bool allHidden = false;
			bool canArchive = false;
			bool archived = false;
			bool anyRegular = false;
			bool allSpecial = false;
			bool canDelete = true;
			bool listHidden = !FileList.FileList.Focused;
			MenuItem62.Visible = (ListMenu.Visible = listHidden);
			LastMenu.Visible = listHidden;
			MenuItem65.Visible = (FirstMenu.Visible = listHidden);
			// The check commands are shown while options have pending changes or while the file
			// list has focus.
			bool checkMenusVisible = Options.HasPendingChanges || FileList.FileList.Focused;
			CheckFolderMenu.Visible = (CheckNodesMenu.Visible = (MenuItem71.Visible = checkMenusVisible));
			Separator08.Visible = checkMenusVisible;
			AddMenu.Visible = (ExpandParentMenu.Visible = checkMenusVisible);
			// Submenus are reset on every call; only the multi-selection paths below attach
			// ContextMenu05 again, so a submenu from an earlier selection does not linger.
			MarkSelectedMenu.DropDown = NoDropDown;
			DetailsMenu.DropDown = NoDropDown;
			CheckNodesMenu.DropDown = NoDropDown;
			CheckFolderMenu.DropDown = NoDropDown;
			MenuItem71.DropDown = NoDropDown;
			ArchiveMenu.DropDown = NoDropDown;
			MapMenu.DropDown = NoDropDown;
			// While busy, no selection is analysed and every flag keeps its default.
			if (!IsBusy2)
			{
				node = FolderTree.FolderTreeView.SelectedNode;
				if (FolderTree.FolderTreeView.Focused || ClassBrowser.itemTree.Focused || FileList.FileList.Focused)
				{
					if (FolderTree.FolderTreeView.Focused)
					{
						if ((node = FolderTree.FolderTreeView.SelectedNode) != null)
						{
							FolderNode folder = (FolderNode)node.Tag;
							bool isRoot = folder.FullPath == StringTable.aij(272675740);
							// A folder counts as special when any of the 0x33 bits is set, and as
							// excluded when TypeCode is 1.
							bool isSpecial = (folder.Flags & 0x33) != 0;
							bool isExcluded = folder.TypeCode == 1;
							// For the root node, review depends on CanPasteIntoFolder; for other
							// nodes it depends on FilterItemsOutsideFolder returning at least one
							// item.
							canReview = !isExcluded && !isSpecial && (isRoot ? CanPasteIntoFolder(node) : (FilterItemsOutsideFolder(node, FilteredListItems, false, true).Count != 0));
							parentIsRoot = node.Parent != null && ((FolderNode)node.Parent.Tag).FullPath == StringTable.aij(272675740);
							if (parentIsRoot)
							{
								// The three check commands become available only for direct
								// children of the root.
								nodesCheckEnabled = (checkEnabled = (folderCheckEnabled = true));
							}
							notRoot = !isRoot;
							// Note the inverted sense: this item is checked when bit 1 is clear.
							checkChecked = (folder.Flags & 1) == 0;
							folderChecked = (folder.Flags & 0x1000) != 0;
							nodesChecked = (folder.Flags & 0x2000) != 0;
							canAdd = FolderTree.FolderTreeView.Focused && isRoot && (folder.Caption == StringTable.aij(272670765) || folder.Caption == StringTable.aij(272670814) || folder.Caption == StringTable.aij(272670789));
							// Delete is allowed only for non-root folders whose own entry has
							// depth 0.
							canDelete = !isRoot && folder.OwnEntry.Depth == 0;
							canChoose = (canInclude = (!isExcluded && !isRoot && (folder.Flags & 2) == 0));
							included = (folder.Flags & 0x4000) != 0;
							hasChildNodes = node.Nodes.Count != 0;
							countVisible = true;
							canFilterSelection = !isExcluded && !isSpecial && !isRoot && FilterItemsOutsideFolder(node, FilteredListItems, false, true).Count != 0;
							// With three siblings and the node at index 0, move-up is off (index
							// is 0) and move-down is on (0 differs from 2).
							canMoveFirst = notRoot && node.Index != 0;
							canMoveLast = notRoot && node.Index != node.Parent.Nodes.Count - 1;
						}
					}
					else if (ClassBrowser.itemTree.Focused)
					{
						if ((node = ClassBrowser.itemTree.SelectedNode) != null)
						{
							// Folder-specific flags are computed only when the active section is
							// not the folder section; navigation is cleared in either case.
							if (!ReferenceEquals(FolderTree.ActiveSection, FolderTree.FolderSection))
							{
								FolderNode folder = (FolderNode)node.Tag;
								bool isRoot = folder.FullPath == StringTable.aij(272675740);
								canReview = isRoot ? CanPasteIntoFolder(node) : (FilterItemsOutsideFolder(node, FilteredListItems, false, true).Count != 0);
								parentIsRoot = node.Parent != null && ((FolderNode)node.Parent.Tag).FullPath == StringTable.aij(272675740);
								canAdd = isRoot && (folder.Caption == StringTable.aij(272670765) || folder.Caption == StringTable.aij(272670814) || folder.Caption == StringTable.aij(272670789));
								canDelete = !isRoot && folder.OwnEntry.Depth == 0;
							}
							navigable = false;
							hasChildNodes = node.Nodes.Count != 0;
							countVisible = true;
							canChoose = node.Parent != null && ((FolderNode)node.Parent.Tag).FullPath == StringTable.aij(272675740);
						}
					}
					else if (FileList.FileList.Focused)
					{
						canAdd = true;
						if (FileList.FileList.SelectedItems.Count == 1)
						{
							// Each file list item's Tag holds its tree node, whose own Tag holds
							// the folder data.
							node = (TreeNode)FileList.FileList.SelectedItems[0].Tag;
							parentIsRoot = node.Parent != null && ((FolderNode)node.Parent.Tag).FullPath == StringTable.aij(272675740);
							if (parentIsRoot)
							{
								FolderNode folder = (FolderNode)node.Tag;
								canChoose = (nodesCheckEnabled = (checkEnabled = (folderCheckEnabled = true)));
								checkChecked = (folder.Flags & 1) == 0;
								folderChecked = (folder.Flags & 0x1000) != 0;
								nodesChecked = (folder.Flags & 0x2000) != 0;
								canInclude = (folder.Flags & 2) == 0;
								included = (folder.Flags & 0x4000) != 0;
							}
						}
						else if (FileList.FileList.SelectedItems.Count >= 1)
						{
							CheckNodesMenu.DropDown = ContextMenu05;
							CheckFolderMenu.DropDown = ContextMenu05;
							MenuItem71.DropDown = ContextMenu05;
							nodesCheckEnabled = (checkEnabled = (folderCheckEnabled = (parentIsRoot = true)));
						}
					}
				}
				else if (FileList2.FileList.Focused || GroupPanels[0].itemList.Focused || GroupPanels[1].itemList.Focused || GroupPanels[2].itemList.Focused)
				{
					// These three values are filled by both list branches and read by the shared
					// logic after them.
					bool allFolders = false;
					bool allLinked = false;
					string extension = string.Empty;
					if (FileList2.FileList.Focused)
					{
						if (FileList2.SelectedFolder != null)
						{
							// Exclude-all requires bit 1 of the selected folder's TypeCode to be
							// clear and at least one item returned by FilterItemsOutsideFolder.
							canExcludeAll = (((FolderNode)FileList2.SelectedFolder.Tag).TypeCode & 1) == 0 && FilterItemsOutsideFolder(FileList2.SelectedFolder, FilteredListItems, false, true).Count != 0;
						}
						itemCount = FileList2.FileList.Items.Count;
						selectedCount = CountSelected(FileList2.FileList);
						if (selectedCount > 0)
						{
							if (selectedCount == 1)
							{
								ListEntry entry = (ListEntry)FileList2.FileList.SelectedItems[0].Tag;
								// singleFile is set only for a non-special entry, and the
								// extension is read only when the entry is not a folder (Category
								// 256).
								if ((entry.Source.Flags & 0x33) == 0)
								{
									if (!(allFolders = entry.Source.Category == 256))
									{
										extension = Path.GetExtension(entry.Source.FullPath).ToLower();
									}
									singleFile = true;
								}
								// Change is offered only when the entry's source and target are
								// different objects.
								canChange = !ReferenceEquals(entry.Source, entry.Target);
								allSpecial = (entry.Source.Flags & 0x33) != 0;
								allLinked = entry.Source.Depth != 0;
								detailsChecked = entry.Source.IsEncrypted;
								// 16384 is 0x4000, so this asks CombineFlags to merge that bit and
								// then tests it.
								allArchived = (entry.Source.CombineFlags(16384) & 0x4000) != 0;
								lockable = (entry.Source.Flags & 4) != 0;
								allFlagged = (entry.Source.Flags & 8) != 0;
								allHidden = (entry.Source.Flags & 0x4000) != 0;
								archived = allArchived | allHidden;
								if (!allFolders && !allSpecial)
								{
									canArchive = !(allArchived | allFlagged);
									// canLock copies lockable and canMark takes the opposite, so
									// exactly one of the mark and lock commands is shown.
									canMark = !(canLock = lockable);
									anyRegular = true;
								}
							}
							else
							{
								DetailsMenu.DropDown = ContextMenu05;
								// For multiple selections, every "all" flag starts true and is
								// cleared by any entry lacking that property, acting as an AND
								// across the selection. Special entries clear only allFolders.
								// With one special folder and one plain, unhidden file,
								// allSpecial, allHidden and allFolders all end false and
								// anyRegular is true.
								allHidden = (allArchived = (allFlagged = (allLinked = (allFolders = (allSpecial = true)))));
								foreach (ListViewItem item in FileList2.FileList.SelectedItems)
								{
									ListEntry entry = (ListEntry)item.Tag;
									bool isSpecial = (entry.Source.Flags & 0x33) != 0;
									bool isFolder = entry.Source.Category == 256;
									bool isLinked = entry.Source.Depth != 0;
									bool isFlagged = (entry.Source.Flags & 8) != 0;
									bool isArchived = (entry.Source.CombineFlags(16384) & 0x4000) != 0;
									bool isHidden = (entry.Source.Flags & 0x4000) != 0;
									if (!isSpecial)
									{
										allSpecial = false;
										// Here lockable means that at least one entry is
										// non-special, not that bit 4 is set as in the
										// single-selection case.
										anyRegular = (lockable = true);
										if (!isHidden)
										{
											allHidden = false;
										}
										if (!isArchived)
										{
											allArchived = false;
										}
										if (!isLinked)
										{
											allLinked = false;
										}
										if (!isFlagged)
										{
											allFlagged = false;
										}
									}
									if (!isFolder)
									{
										allFolders = false;
									}
								}
								if (canArchive = !allArchived)
								{
									ArchiveMenu.DropDown = ContextMenu05;
								}
								if (canMark = lockable)
								{
									MarkSelectedMenu.DropDown = ContextMenu05;
								}
							}
						}
					}
					else
					{
						// Picks whichever of the three group panels holds focus, or null if none
						// does.
						ResultsForm panel = GroupPanels[0].itemList.Focused ? GroupPanels[0] : (GroupPanels[1].itemList.Focused ? GroupPanels[1] : (GroupPanels[2].itemList.Focused ? GroupPanels[2] : null));
						if (panel != null)
						{
							// viewMode 1 sets reviewView, which enables rescan for a non-empty
							// list and later shows ExpandMenu.
							reviewView = panel.viewMode == 1;
							itemCount = panel.itemList.Items.Count;
							panel.rescanButton.Enabled = reviewView && itemCount != 0;
							if ((selectedCount = CountSelected(panel.itemList)) != 0)
							{
								if (selectedCount == 1)
								{
									ListEntry entry = (ListEntry)panel.itemList.SelectedItems[0].Tag;
									if ((entry.Source.Flags & 0x33) == 0)
									{
										if (!(allFolders = entry.Source.Category == 256))
										{
											extension = Path.GetExtension(entry.Source.FullPath).ToLower();
										}
										singleFile = true;
									}
									// Unlike the file list, a single selection in a group panel
									// always allows Change.
									canChange = true;
									allSpecial = (entry.Source.Flags & 0x33) != 0;
									allLinked = entry.Source.Depth != 0;
									allArchived = (entry.Source.CombineFlags(16384) & 0x4000) != 0;
									lockable = (entry.Source.Flags & 4) != 0;
									allFlagged = (entry.Source.Flags & 8) != 0;
									allHidden = (entry.Source.Flags & 0x4000) != 0;
									archived = allArchived | allHidden;
									if (!allFolders && !allSpecial)
									{
										canArchive = !(allArchived | allFlagged);
										canMark = !(canLock = lockable);
										anyRegular = true;
									}
								}
								else if (selectedCount > 1)
								{
									DetailsMenu.DropDown = ContextMenu05;
									allHidden = (allArchived = (allFlagged = (allLinked = (allFolders = (allSpecial = true)))));
									foreach (ListViewItem item in panel.itemList.SelectedItems)
									{
										ListEntry entry = (ListEntry)item.Tag;
										bool isSpecial = (entry.Source.Flags & 0x33) != 0;
										bool isFolder = entry.Source.Category == 256;
										bool isLinked = entry.Source.Depth != 0;
										bool isFlagged = (entry.Source.Flags & 8) != 0;
										bool isArchived = (entry.Source.CombineFlags(16384) & 0x4000) != 0;
										bool isHidden = (entry.Source.Flags & 0x4000) != 0;
										if (!isSpecial)
										{
											allSpecial = false;
											anyRegular = (lockable = true);
											if (!isHidden)
											{
												allHidden = false;
											}
											if (!isArchived)
											{
												allArchived = false;
											}
											if (!isLinked)
											{
												allLinked = false;
											}
											if (!isFlagged)
											{
												allFlagged = false;
											}
										}
										if (!isFolder)
										{
											allFolders = false;
										}
									}
									// Archive and mark submenus are set up only when the panel is
									// not in view mode 1.
									if (!reviewView)
									{
										if (canArchive = !allArchived)
										{
											ArchiveMenu.DropDown = ContextMenu05;
										}
										// canMark is true unless viewMode is 2, and canLock is
										// true when lockable or when viewMode is 2. In mode 2 with
										// a non-special entry, mark is off and lock is on.
										canLock = lockable || !(canMark = panel.viewMode != 2);
										if (canMark)
										{
											MarkSelectedMenu.DropDown = ContextMenu05;
										}
									}
								}
								// reviewSelection later switches the clear commands to the
								// alternate item (showClearFlags) and blocks canClear.
								reviewSelection = panel.viewMode == 1 & !allFolders;
							}
						}
					}
					// Show needs one non-folder file whose extension is either known to Options or
					// occurs in CurrentFilePath. The same table string is appended to both sides,
					// so a shorter extension matches only where that string follows it, not inside
					// a longer extension.
					if (singleFile && !allFolders && (Options.FindEntryByName(extension) != null || extension != string.Empty && (CurrentFilePath + StringTable.aij(272685271)).Contains(extension + StringTable.aij(272685271))))
					{
						canShow = true;
					}
					// When every selected entry is special, the selection commands below stay off;
					// with nothing selected, their selectedCount tests keep them off.
					if (!allSpecial)
					{
						// Details requires a selection, and also that ConfirmDelete2 is off or
						// that the selection is not both all archived and all hidden.
						canShowDetails = selectedCount != 0 && (!Options.ConfirmDelete2 || !allArchived || !allHidden);
						canFilterSelection = (selectedCount > 1 || selectedCount == 1 & singleFile) && !allFolders;
						canFilter = selectedCount != 0 & singleFile && !allFolders && !allLinked;
						canChoose = selectedCount == 1 & singleFile && !allLinked;
						// Move and cut need at least one regular entry, and none of all-linked,
						// all-archived or all-hidden may be true for the selection.
						bool canRelocate = selectedCount > 0 & anyRegular && !allLinked && !allArchived && !allHidden;
						canMove = canRelocate;
						canCut = canRelocate;
						canMarkAll = selectedCount > 0 && (anyRegular | allArchived | allHidden);
						if (!reviewSelection && !allFlagged)
						{
							canClear = selectedCount != 0 & anyRegular && !allLinked && !allArchived && !allHidden && !allFlagged;
						}
					}
					// showClearFlags decides which of ClearMenu and MenuItem58 is visible in the
					// apply block below.
					showClearFlags = selectedCount != 0 && ((allFlagged && !allSpecial) | reviewSelection);
					if (hasItems = (itemCount != 0))
					{
						MapMenu.DropDown = ContextMenu11;
					}
					if (selectedCount > 1)
					{
						// The status text shows the selection count, formatted with a table format
						// string, only when more than one item is selected.
						StatusLabel.Text = StringTable.aij(272670838) + selectedCount.ToString(StringTable.aij(272691902));
					}
				}
			}
			AddMenu.Enabled = canAdd;
			ExpandParentMenu.Enabled = parentIsRoot;
			bool canNavigate;
			// Expand-all and collapse-all are updated only while navigable; otherwise they keep
			// their previous state, while the list menus are disabled.
			if (navigable)
			{
				FolderTree.ExpandAllButton.Enabled = navigationTarget;
				FolderTree.CollapseAllButton.Enabled = navigationTarget;
				canNavigate = navigationTarget;
			}
			else
			{
				canNavigate = false;
			}
			ListMenu.Enabled = canNavigate;
			MenuItem62.Enabled = canNavigate;
			FirstMenu.Enabled = (FolderTree.MoveUpButton.Enabled = canMoveFirst);
			LastMenu.Enabled = (FolderTree.MoveDownButton.Enabled = canMoveLast);
			MenuItem65.Enabled = (ReviewButton.Enabled = canReview);
			CheckFolderMenu.Enabled = folderCheckEnabled;
			CheckFolderMenu.Checked = folderChecked;
			CheckNodesMenu.Enabled = nodesCheckEnabled;
			CheckNodesMenu.Checked = nodesChecked;
			MenuItem71.Enabled = checkEnabled;
			MenuItem71.Checked = checkChecked;
			MarkMenu.Enabled = (ChooseMenu.Enabled = canChoose);
			IncludeMenu.Enabled = canInclude;
			IncludeMenu.Checked = included;
			CountMenu.Enabled = hasChildNodes;
			CountMenu.Visible = countVisible;
			FilterSelectMenu.Enabled = canFilterSelection;
			FilterMenu.Enabled = canFilter;
			MenuItem11.Enabled = (ShowButton.Enabled = canShow);
			CutSelectionMenu.Enabled = (CutButton.Enabled = canCut);
			MarkAllMenu.Enabled = (DeleteButton.Enabled = canMarkAll);
			ExcludeAllMenu.Enabled = canExcludeAll;
			MoveItemsMenu.Enabled = canMove;
			MenuItem30.Enabled = canFilterSelection;
			ChangeMenu.Enabled = canChange;
			ArchiveMenu.Enabled = canArchive;
			ArchiveMenu.Checked = archived;
			MapMenu.Enabled = hasItems;
			MenuItem92.Enabled = true;
			DetailsMenu.Enabled = canShowDetails;
			DetailsMenu.Checked = detailsChecked;
			MenuItem91.Enabled = !IsBusy2;
			MarkSelectedMenu.Visible = (MarkSelectedMenu.Enabled = canMark);
			LockMenu.Visible = (LockMenu.Enabled = canLock);
			// Delete requires both the choose condition and the depth or root rule from the folder
			// branch.
			DeleteMenu.Enabled = canChoose && canDelete;
			ClearMenu.Visible = !showClearFlags;
			ClearMenu.Enabled = (ClearButton.Enabled = canClear);
			// MenuItem58 is visible exactly when ClearMenu is hidden, so only one clear command
			// appears.
			MenuItem58.Visible = (MenuItem58.Enabled = showClearFlags);
			ExpandMenu.Enabled = reviewView && itemCount != 0;
			ExpandMenu.Visible = reviewView;
		}

		private void OnMenuOpening(object sender, CancelEventArgs e)
		{
			// Rebuilding the state on opening keeps menu items current without tracking every
			// change that affects them.
			UpdateCommandState(true);
		}

		private void OnFileDrop(object sender, DragEventArgs e)
		{
			// Drags that carry no file paths are ignored.
			if (!e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				return;
			}
			// Only the first dropped path is considered, and it is opened as a project only if it
			// is an existing file, so a dropped directory does nothing.
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, autoConvert: false);
			if (File.Exists(files[0]))
			{
				OpenProjectFile(files[0], true);
			}
		}

		private void OnFileDragEnter(object sender, DragEventArgs e)
		{
			// The Copy effect shows the drop cursor only for file-path data.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void OnContextMenuOpening(object sender, CancelEventArgs e)
		{
			ListView listView;
			// Runs only when one of the list views has focus; otherwise the context menu items
			// keep their previous state.
			if ((listView = GetFocusedListView()) != null)
			{
				bool isMainList = listView == FileList2.FileList || listView == GroupPanels[0].itemList;
				bool isThirdPanel = listView == GroupPanels[2].itemList;
				bool isSecondPanel = listView == GroupPanels[1].itemList;
				bool anyChecked = false;
				bool anyFolder = false;
				int markedCount = 0;
				int archivedCount = 0;
				int fileCount = 0;
				// Only entries whose IsEncrypted is true are counted: archived entries via the
				// merged 0x4000 bit, entries with bit 4 set, and files versus folders.
				foreach (ListViewItem item in listView.Items)
				{
					ListEntry entry = (ListEntry)item.Tag;
					if (entry.Source.IsEncrypted)
					{
						anyChecked = true;
						if ((entry.Source.CombineFlags(16384) & 0x4000) != 0)
						{
							archivedCount++;
						}
						if ((entry.Source.Flags & 4) != 0)
						{
							markedCount++;
						}
						if (entry.Source.Category == 256)
						{
							anyFolder = true;
						}
						else
						{
							fileCount++;
						}
					}
				}
				// With no counted files, both counts are 0, so allArchived is true and cut, delete
				// and MenuItem93 stay off.
				bool allArchived = fileCount == archivedCount;
				MenuItem92.Enabled = anyChecked;
				CutMenu.Enabled = !isSecondPanel & anyChecked && !(allArchived || anyFolder);
				CopyMenu.Enabled = !isSecondPanel & anyChecked && !anyFolder;
				ListDeleteMenu.Enabled = anyChecked && !(allArchived || anyFolder);
				HideMenu.Enabled = !isSecondPanel & anyChecked && !anyFolder;
				MenuItem104.Visible = (MenuItem104.Enabled = isMainList & anyChecked && !anyFolder);
				ClearFlagsMenu.Visible = (ClearFlagsMenu.Enabled = (isThirdPanel && markedCount != 0));
				ClearMenu2.Enabled = !isSecondPanel & anyChecked && !anyFolder;
				MenuItem93.Enabled = !isSecondPanel & anyChecked && !(allArchived || anyFolder);
				InfoMenu.Enabled = anyChecked;
				// InfoMenu is visible only for the second panel, and MenuItem93 is visible in the
				// other lists.
				MenuItem93.Visible = !(InfoMenu.Visible = isSecondPanel);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only on an explicit dispose, not from a
			// finalizer; the base class then releases the form itself.
			if (disposing && Components != null)
			{
				Components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
