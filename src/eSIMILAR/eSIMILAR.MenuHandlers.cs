/*
 * Event handlers for the main form's menus, context menus, toolbar clicks and timers, each turning
 * a UI gesture into calls on shared panels reached through static members of eSIMILAR (FolderTree,
 * FileList, FileList2, GroupPanels, the previews). Most handlers work on whichever list view has
 * focus or on the selected tree nodes. They change entry or folder state, fold any "changed"
 * result into FolderTree.Modified, then redraw through RefreshLists or UpdateResults. Copy and cut
 * park items in the static FilteredListItems and ClearPendingAfterPaste, which the paste and
 * folder-extract handlers read later. Almost every handler finishes with UpdateCommandState(true)
 * so that enabled menu and toolbar commands match the new state.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace eSIMILAR
{
    public partial class eSIMILAR : Form
    {
        /// <summary>
        /// Runs when a context menu opens and stores the menu's owner item in the Tag of both
        /// MarkCheckedMenu and MenuItem74. ApplyCheckAction later reads that Tag to tell which
        /// parent menu the clicked command came from, so this must run before either item is
        /// clicked.
        /// </summary>
        private void SyncMenuTags(object obj, System.ComponentModel.CancelEventArgs e)
        {
            ToolStripMenuItem menuItem = this.MarkCheckedMenu;
            ToolStripMenuItem menuItem2 = this.MenuItem74;
            ToolStripItem ownerItem = ((ContextMenuStrip)obj).OwnerItem;
            object obj2 = ownerItem;
            menuItem2.Tag = ownerItem;
            menuItem.Tag = obj2;
        }

        /// <summary>
        /// Sets IsEncrypted on every row of the focused list: to true when the sender is
        /// MarkAllMenu2, otherwise to false. Nothing happens if no list view has focus.
        /// </summary>
        private void CheckAllItems(object obj, System.EventArgs e)
        {
            bool flag = (ToolStripMenuItem)obj == this.MarkAllMenu2;
            ListView listView = GetFocusedListView();
            ListView listView2;
            if (listView != null)
            {
                listView2 = listView;
                listView2.BeginUpdate();
                // BeginUpdate/EndUpdate around the loop stops the list from redrawing once per
                // row.
                foreach (ListViewItem listViewItem in listView2.Items)
                {
                    // Rows whose Source.Flags has any bit of 51 set are skipped and keep their
                    // current value. For example, Flags 4 gives 4 & 51 = 0, so the row changes,
                    // while Flags 2 gives 2 & 51 = 2, so it is left alone.
                    if ((((ListEntry)listViewItem.Tag).Source.Flags & 51) == 0)
                    {
                        ((ListEntry)listViewItem.Tag).Source.IsEncrypted = flag;
                    }
                }
                listView2.EndUpdate();
                eSIMILAR.FolderTree.RefreshLists();
            }
        }

        /// <summary>
        /// Sets or clears a state on list rows or tree folders, true when the sender is
        /// MarkCheckedMenu and false otherwise. The sender's Tag, filled in by SyncMenuTags, picks
        /// which state is changed and which rows are affected.
        /// </summary>
        private void ApplyCheckAction(object obj, System.EventArgs e)
        {
            bool flag = (ToolStripMenuItem)obj == this.MarkCheckedMenu;
            bool flag2 = false;
            ListView listView = GetFocusedListView();
            ListView listView2;
            if (listView != null)
            {
                listView2 = listView;
                // The list branch does nothing when no row is selected. This includes the HideMenu
                // and MenuItem104 cases, which otherwise pick rows by IsEncrypted rather than by
                // selection.
                if (listView2.SelectedItems.Count != 0)
                {
                    listView2.BeginUpdate();
                    foreach (ListViewItem listViewItem in listView2.Items)
                    {
                        if (listViewItem.Selected && (ToolStripMenuItem)((ToolStripMenuItem)obj).Tag == this.DetailsMenu)
                        {
                            this.SetItemChecked(((ListEntry)listViewItem.Tag).Source, flag);
                        }
                        else if ((listViewItem.Selected && (ToolStripMenuItem)((ToolStripMenuItem)obj).Tag == this.ArchiveMenu) || (((ListEntry)listViewItem.Tag).Source.IsEncrypted && (ToolStripMenuItem)((ToolStripMenuItem)obj).Tag == this.HideMenu))
                        {
                            // OR-ing into Modified keeps the flag true once any earlier change has
                            // set it, even when this call reports no change.
                            eSIMILAR.FolderTree.Modified |= this.SetItemMarked(((ListEntry)listViewItem.Tag).Source, flag);
                        }
                        else if ((listViewItem.Selected && (ToolStripMenuItem)((ToolStripMenuItem)obj).Tag == this.MarkSelectedMenu) || (((ListEntry)listViewItem.Tag).Source.IsEncrypted && (ToolStripMenuItem)((ToolStripMenuItem)obj).Tag == this.MenuItem104))
                        {
                            // Records that a lock state changed, so the full result rebuild below
                            // runs instead of a simple list refresh.
                            flag2 = true;
                            eSIMILAR.FolderTree.Modified |= SetItemLocked(((ListEntry)listViewItem.Tag).Source, flag);
                        }
                    }
                    if (flag2)
                    {
                        eSIMILAR.FolderTree.UpdateResults(string.Empty);
                    }
                    else
                    {
                        eSIMILAR.FolderTree.RefreshLists();
                    }
                    listView2.EndUpdate();
                }
            }
            else
            {
                // With no list focused, the command applies to the selected tree folders instead.
                // Each loop stops at the first folder whose setter returns false, so later folders
                // in the selection stay unchanged.
                List<System.Windows.Forms.TreeNode> list = GetSelectedTreeNodes();
                List<System.Windows.Forms.TreeNode> list2;
                if (list != null)
                {
                    list2 = list;
                    ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)((ToolStripMenuItem)obj).Tag;
                    if (toolStripMenuItem == this.MenuItem71)
                    {
                        foreach (System.Windows.Forms.TreeNode treeNode in list2)
                        {
                            if (!eSIMILAR.FolderTree.SetFolderMarked(treeNode, flag))
                            {
                                break;
                            }
                        }
                    }
                    else if (toolStripMenuItem == this.CheckFolderMenu)
                    {
                        foreach (System.Windows.Forms.TreeNode treeNode2 in list2)
                        {
                            if (!eSIMILAR.FolderTree.SetIncludeSubfolders(treeNode2, flag))
                            {
                                break;
                            }
                        }
                    }
                    else if (toolStripMenuItem == this.CheckNodesMenu)
                    {
                        foreach (System.Windows.Forms.TreeNode treeNode3 in list2)
                        {
                            if (!eSIMILAR.FolderTree.SetIncludeArchives(treeNode3, flag))
                            {
                                break;
                            }
                        }
                    }
                    // Runs after the folder loops whichever branch matched and marks the tree as
                    // modified even when a loop stopped early.
                    eSIMILAR.FileList.ShowRootFolder();
                    eSIMILAR.FolderTree.Modified = true;
                }
            }
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Moves the selected folder one place among its siblings: up when the sender is FirstMenu,
        /// down otherwise. The index is read before Remove because Remove clears it. Example moving
        /// down: a node at index 3 is removed, the node that was at 4 shifts to 3, and inserting at
        /// 4 puts the moved node right after it.
        /// </summary>
        private void MoveTreeNode(object obj, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode;
            if ((treeNode = GetSelectedTreeNodes()[0]) != null)
            {
                System.Windows.Forms.TreeNode parent = treeNode.Parent;
                int index = treeNode.Index;
                treeNode.Remove();
                if (obj == this.FirstMenu)
                {
                    parent.Nodes.Insert(index - 1, treeNode);
                }
                else
                {
                    parent.Nodes.Insert(index + 1, treeNode);
                }
                (treeNode.TreeView.SelectedNode = treeNode).EnsureVisible();
                // Writes the new sibling order back to the folder data behind the tree.
                eSIMILAR.FolderTree.UpdateChildOrder(parent);
                eSIMILAR.FolderTree.Modified = true;
                this.UpdateCommandState(true);
            }
        }

        private void ExpandAllNodes(object obj, System.EventArgs e)
        {
            eSIMILAR.FolderTree.ExpandAll(true);
        }

        private void CollapseAllNodes(object obj, System.EventArgs e)
        {
            eSIMILAR.FolderTree.ExpandAll(false);
        }

        /// <summary>
        /// Opens the location of either the selected tree folder (when the sender is MarkMenu) or
        /// the single selected list row. An existing file and an existing directory are started
        /// with different argument strings. A path that is neither gets an error dialog. An empty
        /// path does nothing.
        /// </summary>
        private void OpenItemLocation(object obj, System.EventArgs e)
        {
            string text = string.Empty;
            if ((ToolStripMenuItem)obj == this.MarkMenu)
            {
                System.Windows.Forms.TreeNode treeNode;
                if ((treeNode = GetSelectedTreeNodes()[0]) != null)
                {
                    text = ((FolderNode)treeNode.Tag).FullPath;
                }
            }
            else
            {
                ListViewItem listViewItem;
                if ((listViewItem = GetSingleSelectedItem()) != null)
                {
                    text = ((ListEntry)listViewItem.Tag).Source.FullPath;
                }
            }
            if (text != string.Empty)
            {
                if (File.Exists(text))
                {
                    // The file path is wrapped in double quotes so that spaces in it are not split
                    // into separate arguments.
                    Process.Start(StringTable.Get(272673996), StringTable.Get(272674019) + "\"" + text + "\"");
                    return;
                }
                if (Directory.Exists(text))
                {
                    Process.Start(StringTable.Get(272673996), "\"" + text + "\"");
                    return;
                }
                MessageDialog p = new MessageDialog(text + StringTable.Get(272673810), string.Empty, StringTable.Get(272683559), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                {
                    ShowInTaskbar = false
                };
                p.ShowDialog();
                p.Dispose();
            }
        }

        /// <summary>
        /// Selects every row of the folder file list, but only when that list has focus. Other
        /// lists are left alone.
        /// </summary>
        private void SelectAllListItems(object obj, System.EventArgs e)
        {
            if (eSIMILAR.FileList.FileList.Focused)
            {
                foreach (object current in eSIMILAR.FileList.FileList.Items)
                {
                    ((ListViewItem)current).Selected = true;
                }
            }
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Removes the selected tree folder. When RemoveFolder reports success, the file panel's
        /// selection state is toggled before the tree is rebuilt.
        /// </summary>
        private void RemoveSelectedFolder(object obj, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode;
            if ((treeNode = GetSelectedTreeNodes()[0]) != null)
            {
                if (eSIMILAR.FolderTree.RemoveFolder((FolderNode)treeNode.Tag))
                {
                    eSIMILAR.FileList2.ToggleSelection(true);
                }
                RefreshTree();
            }
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Opens the entry selected in the folder tree with its associated application. Entries
        /// with Category 256 and entries with no path are ignored.
        /// </summary>
        private void LaunchSelectedFile(object obj, System.EventArgs e)
        {
            FileEntry3 gy = eSIMILAR.FolderTree.GetSelectedEntry();
            FileEntry3 gy2 = gy;
            if (gy != null && gy2.Category != 256 && gy2.FullPath != null)
            {
                // A file that no longer exists on disk gets its own message, naming the full path,
                // before any launch is tried.
                if (!File.Exists(gy2.FullPath))
                {
                    MessageDialog p = new MessageDialog(gy2.FullPath + StringTable.Get(272678543), string.Empty, StringTable.Get(272673849), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                    {
                        ShowInTaskbar = false
                    };
                    p.ShowDialog();
                    p.Dispose();
                    return;
                }
                try
                {
                    OpenWithDesktop(gy2.FullPath);
                    return;
                }
                catch
                {
                    MessageDialog p2 = new MessageDialog(Path.GetFileName(gy2.FullPath) + StringTable.Get(272673872), string.Empty, StringTable.Get(272673849), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    p2.ShowInTaskbar = false;
                    p2.ShowDialog();
                    p2.Dispose();
                }
            }
        }

        /// <summary>
        /// Records the focused list's actionable rows for a later paste or extract. The system
        /// clipboard is only emptied, so the items travel through FilteredListItems and not through
        /// the clipboard.
        /// </summary>
        private void CopyItemsToClipboard(object obj, System.EventArgs e)
        {
            bool flag = obj == this.CopyMenu || obj == this.CutMenu;
            // Cut commands set this flag. The paste and extract handlers read it to decide whether
            // the items are moved and whether the pending list is emptied afterwards.
            eSIMILAR.ClearPendingAfterPaste = (obj == this.CutSelectionMenu || obj == this.CutButton || obj == this.CutMenu);
            eSIMILAR.FilteredListItems = GetActionableItems(GetFocusedListView(), eSIMILAR.ClearPendingAfterPaste, flag);
            Clipboard.Clear();
        }

        /// <summary>
        /// Pastes the pending items into the folder selected in the folder panel through StartScan.
        /// Items outside that folder are filtered first, and results are rebuilt only when
        /// StartScan returns true.
        /// </summary>
        private void PasteItemsFromClipboard(object obj, System.EventArgs e)
        {
            if (eSIMILAR.FileList2.SelectedFolder != null)
            {
                if (this.StartScan(FilterItemsOutsideFolder(eSIMILAR.FileList2.SelectedFolder, eSIMILAR.FilteredListItems, eSIMILAR.ClearPendingAfterPaste, false), (FolderNode)eSIMILAR.FileList2.SelectedFolder.Tag, ((FolderNode)eSIMILAR.FileList2.SelectedFolder.Tag).FullPath, true, eSIMILAR.ClearPendingAfterPaste, eSIMILAR.Options.PreferMemory, false, false, string.Empty, 1, true))
                {
                    eSIMILAR.FolderTree.UpdateResults(string.Empty);
                }
                // After a cut the pending list is emptied, so a second paste does nothing. After a
                // copy the list stays, so the same items can be pasted again.
                if (eSIMILAR.ClearPendingAfterPaste)
                {
                    eSIMILAR.FilteredListItems.Clear();
                }
            }
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Runs StartScan with a null target on the selected rows of the focused list.
        /// ListDeleteMenu passes true as the last argument to GetActionableItems, and every other
        /// sender passes false.
        /// </summary>
        private void MoveItemsToFolder(object obj, System.EventArgs e)
        {
            bool flag = obj == this.ListDeleteMenu;
            ListView listView = GetFocusedListView();
            ListView listView2;
            if (listView != null && (listView2 = listView).SelectedItems.Count != 0)
            {
                // Starts from the PreferMemory option. ConfirmRemoval gets it by reference and may
                // change it, and the changed value is what goes to StartScan. Nothing runs unless
                // ConfirmRemoval returns true.
                bool bzh = eSIMILAR.Options.PreferMemory;
                if (eSIMILAR.FolderTree.ConfirmRemoval(ref bzh))
                {
                    listView2.BeginUpdate();
                    this.StartScan(GetActionableItems(listView2, true, flag), null, null, false, false, bzh, false, false, string.Empty, 1, true);
                    eSIMILAR.FolderTree.UpdateResults(string.Empty);
                    listView2.EndUpdate();
                }
            }
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Sends a refresh request to whichever panel owns the focused list: the folder file list
        /// syncs its selection from its checks, and each of the three group panels syncs from its
        /// data. Any other focused list is ignored.
        /// </summary>
        private void RefreshActiveList(object obj, System.EventArgs e)
        {
            ListView listView;
            if ((listView = GetFocusedListView()) != null)
            {
                if (listView == eSIMILAR.FileList2.FileList)
                {
                    eSIMILAR.FileList2.SyncSelectionFromChecks();
                    return;
                }
                if (listView == eSIMILAR.GroupPanels[0].itemList)
                {
                    eSIMILAR.GroupPanels[0].SyncSelectionFromData();
                    return;
                }
                if (listView == eSIMILAR.GroupPanels[1].itemList)
                {
                    eSIMILAR.GroupPanels[1].SyncSelectionFromData();
                    return;
                }
                if (listView == eSIMILAR.GroupPanels[2].itemList)
                {
                    eSIMILAR.GroupPanels[2].SyncSelectionFromData();
                }
            }
        }

        /// <summary>
        /// Inverts the IsEncrypted state of every row in the focused list through SetItemChecked. A
        /// menu item that has its own drop-down items does nothing, so clicking a submenu parent
        /// only opens it.
        /// </summary>
        private void ToggleAllMarks(object obj, System.EventArgs e)
        {
            if (((ToolStripMenuItem)obj).DropDown.Items.Count == 0)
            {
                ListView listView;
                if ((listView = GetFocusedListView()) != null)
                {
                    foreach (object obj2 in listView.Items)
                    {
                        ListViewItem listViewItem = (ListViewItem)obj2;
                        eSIMILAR.FolderTree.Modified |= this.SetItemChecked(((ListEntry)listViewItem.Tag).Source, !((ListEntry)listViewItem.Tag).Source.IsEncrypted);
                    }
                    eSIMILAR.FolderTree.RefreshLists();
                    this.UpdateCommandState(true);
                }
            }
        }

        /// <summary>
        /// Inverts IsEncrypted for one row, and only when exactly one row is selected. A submenu
        /// parent with drop-down items does nothing.
        /// </summary>
        private void ToggleSelectedMark(object obj, System.EventArgs e)
        {
            if (((ToolStripMenuItem)obj).DropDown.Items.Count == 0)
            {
                ListView listView = GetFocusedListView();
                ListView listView2;
                if (listView != null && (listView2 = listView).SelectedItems.Count == 1)
                {
                    eSIMILAR.FolderTree.Modified |= this.SetItemChecked(((ListEntry)listView2.SelectedItems[0].Tag).Source, !((ListEntry)listView2.SelectedItems[0].Tag).Source.IsEncrypted);
                    eSIMILAR.FolderTree.RefreshLists();
                    this.UpdateCommandState(true);
                }
            }
        }

        /// <summary>
        /// Calls ToggleItemFlag with a fixed set of numeric arguments. The last argument is true
        /// only for HideMenu, and the returned change flag is folded into Modified.
        /// </summary>
        private void ApplyExcludeFlag(object obj, System.EventArgs e)
        {
            if (((ToolStripMenuItem)obj).DropDown.Items.Count == 0)
            {
                eSIMILAR.FolderTree.Modified |= this.ToggleItemFlag(16384, 0, 59, 15, obj == this.HideMenu);
                eSIMILAR.FolderTree.RefreshLists();
                this.UpdateCommandState(true);
            }
        }

        /// <summary>
        /// Applies SetItemFlagForSelection with value 4. The last argument is true only for
        /// MenuItem104. Results are rebuilt afterwards rather than just refreshed.
        /// </summary>
        private void ApplyKeepFlag(object obj, EventArgs e)
        {
            if (((ToolStripMenuItem)obj).DropDown.Items.Count == 0)
            {
                eSIMILAR.FolderTree.Modified |= this.SetItemFlagForSelection(4, 0, 51, 15, true, obj == this.MenuItem104);
                eSIMILAR.FolderTree.UpdateResults(string.Empty);
                this.UpdateCommandState(true);
            }
        }

        /// <summary>
        /// Calls SetItemFlagForSelection with value 4, zero masks and false in place of the set
        /// argument that ApplyKeepFlag passes as true. The last argument is true only for
        /// ClearFlagsMenu.
        /// </summary>
        private void ResetMarks(object obj, EventArgs e)
        {
            eSIMILAR.FolderTree.Modified |= this.SetItemFlagForSelection(4, 0, 0, 15, false, obj == this.ClearFlagsMenu);
            eSIMILAR.FolderTree.UpdateResults(string.Empty);
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Calls ExtractItems with no target folder on the focused list's actionable rows.
        /// ClearMenu2 passes true as the selector. The refresh and the command update happen only
        /// when ExtractItems returns true.
        /// </summary>
        private void RemoveUnusedEntries(object obj, System.EventArgs e)
        {
            if (this.ExtractItems(null, GetActionableItems(GetFocusedListView(), false, obj == this.ClearMenu2), false, false))
            {
                eSIMILAR.FolderTree.UpdateResults(string.Empty);
                this.UpdateCommandState(true);
            }
        }

        /// <summary>
        /// Hands the pending copied or cut items to ExtractItems for the selected tree folder,
        /// passing the cut flag through. Results are rebuilt only when it returns true.
        /// </summary>
        private void ProcessFolderSelection(object obj, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode;
            if ((treeNode = GetSelectedTreeNodes()[0]) != null && this.ExtractItems((FolderNode)treeNode.Tag, eSIMILAR.FilteredListItems, false, eSIMILAR.ClearPendingAfterPaste))
            {
                eSIMILAR.FolderTree.UpdateResults(string.Empty);
            }
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Selects in the folder tree the node of the single selected list row. PendingPath is set
        /// first, for the tree's selection handling to use.
        /// </summary>
        private void ShowItemInTree(object obj, System.EventArgs e)
        {
            ListView listView = GetFocusedListView();
            ListView listView2;
            if (listView != null && (listView2 = listView).SelectedItems.Count == 1)
            {
                eSIMILAR.FolderTree.PendingPath = StringTable.Get(272683966) + ((ListEntry)listView2.SelectedItems[0].Tag).Source.FullPath;
                // Clearing the selection first means the next assignment is always a change, even
                // when that node was already selected.
                eSIMILAR.FolderTree.FolderTreeView.SelectedNode = null;
                eSIMILAR.FolderTree.FolderTreeView.SelectedNode = ((ListEntry)listView2.SelectedItems[0].Tag).Source.Details.Node;
            }
        }

        /// <summary>
        /// Follows a single selection in the first group panel to the folder panel while the folder
        /// section is active. It selects the row's folder in the tree if it is not shown already,
        /// then selects and scrolls to the matching file row.
        /// </summary>
        private void SyncTreeSelection(object obj, System.EventArgs e)
        {
            if (eSIMILAR.GroupPanels[0].itemList.SelectedItems.Count == 1)
            {
                FileEntry3 dvd = ((ListEntry)eSIMILAR.GroupPanels[0].itemList.SelectedItems[0].Tag).Source;
                if (eSIMILAR.FolderTree.ActiveSection == eSIMILAR.FolderTree.FolderSection)
                {
                    if (eSIMILAR.FileList2.FileList.SelectedItems.Count == 1)
                    {
                        eSIMILAR.FileList2.FileList.SelectedItems[0].Selected = false;
                    }
                    // The folder is switched only when bit 1 of the panel's toggle flags is clear
                    // and the tree's current folder path differs from the entry's parent path.
                    if ((eSIMILAR.FileList2.GetToggleFlags() & 1) == 0 && eSIMILAR.FolderTree.SelectedFolderNode.FullPath != dvd.Details.ParentNode.FullPath)
                    {
                        // Entries with bit 256 set in Category select their node's parent. Other
                        // entries select their own node.
                        if ((dvd.Category & 256) != 0)
                        {
                            eSIMILAR.FolderTree.FolderTreeView.SelectedNode = dvd.Details.Node.Parent;
                        }
                        else
                        {
                            eSIMILAR.FolderTree.FolderTreeView.SelectedNode = dvd.Details.Node;
                        }
                        eSIMILAR.FolderTree.FolderTreeView.SelectedNode.EnsureVisible();
                        // Reloads the folder panel for the new node and passes the entry's path
                        // along with it.
                        eSIMILAR.FileList2.PopulateFolder(ApplyViewLayout(), true, eSIMILAR.FolderTree.FolderTreeView.SelectedNode, true, dvd.FullPath);
                    }
                    eSIMILAR.FileList2.FileList.Focus();
                    // FindItemByPath may return null when the path is not in the reloaded list. In
                    // that case no row is selected.
                    ListViewItem listViewItem = this.FindItemByPath(eSIMILAR.FileList2.FileList, dvd.FullPath);
                    if (listViewItem != null)
                    {
                        listViewItem.Selected = true;
                        listViewItem.EnsureVisible();
                    }
                }
                this.UpdateCommandState(true);
            }
        }

        private void RefreshMenuState(object obj, System.EventArgs e)
        {
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Calls SetItemFlagForSelection with value 8, set value 16384, mask 16435 and set = true.
        /// The last argument is true only for MenuItem93.
        /// </summary>
        private void ApplyProtectFlag(object obj, System.EventArgs e)
        {
            eSIMILAR.FolderTree.Modified |= this.SetItemFlagForSelection(8, 16384, 16435, 15, true, obj == this.MenuItem93);
            eSIMILAR.FolderTree.UpdateResults(string.Empty);
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Calls SetItemFlagForSelection with value 8 and zero masks in clear mode. The last
        /// argument is true only for InfoMenu.
        /// </summary>
        private void ClearProtectFlag(object obj, System.EventArgs e)
        {
            eSIMILAR.FolderTree.Modified |= this.SetItemFlagForSelection(8, 0, 0, 15, false, obj == this.InfoMenu);
            eSIMILAR.FolderTree.UpdateResults(string.Empty);
            this.UpdateCommandState(true);
        }

        public void RebuildResults(object obj, System.EventArgs e)
        {
            this.ConfirmClearResults();
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Runs as the view menu opens, so that each pane's check mark shows whether that pane is
        /// currently visible.
        /// </summary>
        private void UpdateMenuChecks(object obj, System.ComponentModel.CancelEventArgs e)
        {
            this.MenuItem38.Checked = eSIMILAR.ClassBrowser.IsPaneVisible();
            this.MenuItem68.Checked = eSIMILAR.FileList2.IsPaneVisible();
            this.MenuItem67.Checked = eSIMILAR.FileList.IsPaneVisible();
            this.MenuItem39.Checked = eSIMILAR.GroupPanels[0].IsPaneVisible();
            this.MenuItem66.Checked = eSIMILAR.GroupPanels[1].IsPaneVisible();
            this.MenuItem70.Checked = eSIMILAR.GroupPanels[2].IsPaneVisible();
            this.MenuItem40.Checked = eSIMILAR.LeftPreview.IsPaneVisible();
            this.MenuItem41.Checked = eSIMILAR.RightPreview.IsPaneVisible();
        }

        /// <summary>
        /// Each Show… handler in this group activates one panel, gives focus to its main control so
        /// keyboard input goes there, and refreshes the command state.
        /// </summary>
        private void ShowFilterSidebar(object obj, System.EventArgs e)
        {
            eSIMILAR.ClassBrowser.UpdateActivation(true);
            eSIMILAR.ClassBrowser.itemTree.Focus();
            this.UpdateCommandState(true);
        }

        private void ShowFolderPanel(object obj, System.EventArgs e)
        {
            eSIMILAR.FileList2.ToggleSelection(true);
            eSIMILAR.FileList2.FileList.Focus();
            this.UpdateCommandState(true);
        }

        private void ShowResultsPanel(object obj, System.EventArgs e)
        {
            eSIMILAR.FileList.UpdateActive(true);
            eSIMILAR.FileList.FileList.Focus();
            this.UpdateCommandState(true);
        }

        private void ShowFirstGroup(object obj, System.EventArgs e)
        {
            eSIMILAR.GroupPanels[0].TryActivateView(true);
            eSIMILAR.GroupPanels[0].itemList.Focus();
            this.UpdateCommandState(true);
        }

        private void ShowSecondGroup(object obj, System.EventArgs e)
        {
            eSIMILAR.GroupPanels[1].TryActivateView(true);
            eSIMILAR.GroupPanels[1].itemList.Focus();
            this.UpdateCommandState(true);
        }

        private void ShowThirdGroup(object obj, System.EventArgs e)
        {
            eSIMILAR.GroupPanels[2].TryActivateView(true);
            eSIMILAR.GroupPanels[2].itemList.Focus();
            this.UpdateCommandState(true);
        }

        private void ShowFirstPreview(object obj, System.EventArgs e)
        {
            eSIMILAR.LeftPreview.ShowOrFitImage(true);
            eSIMILAR.LeftPreview.imageBox.Focus();
            this.UpdateCommandState(true);
        }

        private void ShowSecondPreview(object obj, System.EventArgs e)
        {
            eSIMILAR.RightPreview.ShowOrFitImage(true);
            eSIMILAR.RightPreview.imageBox.Focus();
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Recalculates the layout of all panels when the compact view command is used.
        /// </summary>
        private void ToggleCompactView(object obj, EventArgs e)
        {
            RefreshAllPanels();
        }

        /// <summary>
        /// Calls StartScan into the current node's folder with the filtered AllListItems. It
        /// differs from CreateSiblingFolder only in passing true instead of false as the third
        /// argument of FilterItemsOutsideFolder and the fifth of StartScan. Afterwards the tree
        /// selection goes back to LastNode.
        /// </summary>
        private void CreateChildFolder(object obj, System.EventArgs e)
        {
            this.StartScan(FilterItemsOutsideFolder(eSIMILAR.CurrentNode, eSIMILAR.AllListItems, true, false), (FolderNode)eSIMILAR.CurrentNode.Tag, ((FolderNode)eSIMILAR.CurrentNode.Tag).FullPath, true, true, false, false, false, string.Empty, 1, true);
            eSIMILAR.FolderTree.FolderTreeView.SelectedNode = eSIMILAR.FolderTree.LastNode;
            eSIMILAR.FolderTree.UpdateResults(string.Empty);
            this.UpdateCommandState(true);
        }

        private void CreateSiblingFolder(object obj, System.EventArgs e)
        {
            this.StartScan(FilterItemsOutsideFolder(eSIMILAR.CurrentNode, eSIMILAR.AllListItems, false, false), (FolderNode)eSIMILAR.CurrentNode.Tag, ((FolderNode)eSIMILAR.CurrentNode.Tag).FullPath, true, false, false, false, false, string.Empty, 1, true);
            eSIMILAR.FolderTree.FolderTreeView.SelectedNode = eSIMILAR.FolderTree.LastNode;
            eSIMILAR.FolderTree.UpdateResults(string.Empty);
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// Runs ExtractItems on the current node's folder only when that node has a folder. The
        /// selection is restored and results are rebuilt only when ExtractItems returns true.
        /// </summary>
        private void RemoveSelectedNode(object obj, System.EventArgs e)
        {
            if ((FolderNode)eSIMILAR.CurrentNode.Tag != null && this.ExtractItems((FolderNode)eSIMILAR.CurrentNode.Tag, FilterItemsOutsideFolder(eSIMILAR.CurrentNode, eSIMILAR.AllListItems, false, false), true, false))
            {
                eSIMILAR.FolderTree.FolderTreeView.SelectedNode = eSIMILAR.FolderTree.LastNode;
                eSIMILAR.FolderTree.UpdateResults(string.Empty);
            }
            this.UpdateCommandState(true);
        }

        /// <summary>
        /// When the drop-down closes for any reason other than an item click, the tree selection
        /// returns to LastNode. After an item click the handler that ran decides the selection.
        /// </summary>
        private void RestoreTreeSelection(object obj, ToolStripDropDownClosedEventArgs e)
        {
            if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
            {
                eSIMILAR.FolderTree.FolderTreeView.SelectedNode = eSIMILAR.FolderTree.LastNode;
            }
        }

        /// <summary>
        /// Turns bit 16384 of the selected folder's Flags on or off and then refreshes the tree,
        /// the lists and the result panel.
        /// </summary>
        private void ToggleFolderProtection(object obj, System.EventArgs e)
        {
            System.Windows.Forms.TreeNode treeNode;
            if ((treeNode = GetSelectedTreeNodes()[0]) != null)
            {
                // 16435 is 16384 + 51, so this branch runs when bit 16384 or any bit of 51 is set.
                // -16385 equals ~16384, so only bit 16384 is cleared and the 51 bits are left as
                // they are.
                if ((((FolderNode)treeNode.Tag).Flags & 16435) != 0)
                {
                    ((FolderNode)treeNode.Tag).Flags &= -16385;
                }
                else
                {
                    // Setting the bit is refused when any entry of the folder carries flag 8. The
                    // handler then returns before any refresh and leaves Modified unchanged.
                    if (eSIMILAR.FolderTree.ContainsFlag(((FolderNode)treeNode.Tag).Entries, 8))
                    {
                        MessageDialog p = new MessageDialog(StringTable.Get(272673905), string.Empty, StringTable.Get(272674268), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                        {
                            ShowInTaskbar = false
                        };
                        p.ShowDialog();
                        p.Dispose();
                        return;
                    }
                    ((FolderNode)treeNode.Tag).Flags |= 16384;
                }
                eSIMILAR.FolderTree.FolderTreeView.Refresh();
                eSIMILAR.FolderTree.RefreshLists();
                eSIMILAR.FileList.LoadFolder(eSIMILAR.FolderTree.ActiveSection, null);
                eSIMILAR.FolderTree.Modified = true;
                this.UpdateCommandState(true);
            }
        }

        /// <summary>
        /// The menu item's Tag must hold a boxed int sort index. The current MenuItem113 check
        /// state is kept as the direction.
        /// </summary>
        private void ToggleFlagFromTag(object obj, System.EventArgs e)
        {
            this.SetSortMode((int)((ToolStripMenuItem)obj).Tag, this.MenuItem113.Checked);
        }

        private void ToggleFieldFlag(object obj, System.EventArgs e)
        {
            // Keeps the active sort index and inverts its flag, so repeated clicks alternate
            // between the two directions.
            this.SetSortMode(this.ActiveIndex, !this.ActiveFlag);
        }

        private void ToggleSkipHidden(object obj, System.EventArgs e)
        {
            // Inverts the option and mirrors the new value into the menu check mark in a single
            // assignment.
            this.MenuItem115.Checked = (eSIMILAR.Options.ShowTrayIcon = !eSIMILAR.Options.ShowTrayIcon);
        }

        private void ToggleSkipSystem(object obj, System.EventArgs e)
        {
            this.MenuItem114.Checked = (eSIMILAR.Options.AutoSave2 = !eSIMILAR.Options.AutoSave2);
        }

        /// <summary>
        /// Passes the click to HandleViewButtonClick, then recomputes the layout and refreshes the
        /// lists so they reflect the new view.
        /// </summary>
        private void RunMenuAction(object obj, System.EventArgs e)
        {
            this.HandleViewButtonClick(obj);
            ApplyViewLayout();
            eSIMILAR.FolderTree.RefreshLists();
            this.UpdateCommandState(true);
        }

        private void ShowHelp(object obj, System.EventArgs e)
        {
            this.OpenSelectedItem();
        }

        private void ShowFilterDialog(object obj, System.EventArgs e)
        {
            RestartPlayback();
        }

        private void ShowExportDialog(object obj, System.EventArgs e)
        {
            StopPlayback();
        }

        /// <summary>
        /// Each seek slot is two pixels wide, and integer division rounds down, so X = 57 goes to
        /// slot 28.
        /// </summary>
        private void SeekToPosition(object obj, System.Windows.Forms.MouseEventArgs e)
        {
            SeekToSlot(e.X / 2);
        }

        /// <summary>
        /// Seeks only while the left button is down, so mouse events without it do nothing.
        /// </summary>
        private void SeekOnLeftClick(object obj, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SeekToSlot(e.X / 2);
            }
        }

        /// <summary>
        /// Timer tick that follows the comparison state. One status shows the position as minutes
        /// and seconds. Another status resets the label, stops the timer and updates commands. Any
        /// other status leaves the label unchanged.
        /// </summary>
        private void UpdateProgressLabel(object obj, System.EventArgs e)
        {
            string text = this.ComparisonState.GetStatus();
            if (!(text == StringTable.Get(272674275)))
            {
                if (text == StringTable.Get(272674285))
                {
                    // The position is divided by 1000 with integer division. For example, 125400
                    // gives 125 seconds, shown as "02" and "05" joined by the separator string.
                    // Minutes are not capped, so 6000 seconds shows "100".
                    int num = this.ComparisonState.GetPosition() / 1000;
                    this.PathLabel.Text = (num / 60).ToString().PadLeft(2, '0') + StringTable.Get(272683796) + (num % 60).ToString().PadLeft(2, '0');
                    return;
                }
                return;
            }
            else
            {
                this.PathLabel.Text = StringTable.Get(272674079);
                this.PlaybackTimer.Stop();
                eSIMILAR.Instance.UpdateCommandState(true);
            }
        }

        private void HandleIdleTick(object obj, System.EventArgs e)
        {
        }

        /// <summary>
        /// Both navigation handlers open a help topic chosen by a static counter: Counter03 going
        /// back, Counter01 going forward.
        /// </summary>
        private void NavigateBackward(object obj, System.EventArgs e)
        {
            ShowHelpTopic(eSIMILAR.Counter03);
        }

        private void NavigateForward(object obj, System.EventArgs e)
        {
            ShowHelpTopic(eSIMILAR.Counter01);
        }

        /// <summary>
        /// Asks for confirmation only when the ConfirmDelete option is false; otherwise the answer
        /// is taken as Yes. Then it calls CheckLatestVersion and shows an error when that returns
        /// false.
        /// </summary>
        private void ConfirmApplyChanges(object obj, System.EventArgs e)
        {
            DialogResult dialogResult = DialogResult.Yes;
            if (!eSIMILAR.Options.ConfirmDelete)
            {
                MessageDialog p = new MessageDialog(eSIMILAR.AppTitle + StringTable.Get(272674059), StringTable.Get(272674172), eSIMILAR.AppTitle + StringTable.Get(272677743), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No, string.Empty, string.Empty, false, eSIMILAR.AppTitle + StringTable.Get(272674463), StringTable.Get(272674514), eSIMILAR.Options.ConfirmDelete)
                {
                    ShowInTaskbar = false
                };
                if ((dialogResult = p.ShowDialog()) == DialogResult.Yes)
                {
                    // On Yes, the dialog's checkbox is written to both the option and the
                    // options-page checkbox so the two stay in step. On No the option is left as
                    // it was.
                    eSIMILAR.Options.ConfirmDelete = (eSIMILAR.Options.ConfirmDeleteCheck.Checked = p.ThirdCheckBoxChecked);
                }
                p.Dispose();
            }
            if (dialogResult == DialogResult.Yes && !this.CheckLatestVersion(eSIMILAR.LabelText06, true))
            {
                MessageDialog p2 = new MessageDialog(StringTable.Get(272674365), string.Empty, eSIMILAR.AppTitle + StringTable.Get(272677743), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                {
                    ShowInTaskbar = false
                };
                p2.ShowDialog();
                p2.Dispose();
            }
        }

        /// <summary>
        /// Asks before opening the update page only while EnableNotifications is true. The checkbox
        /// starts as the inverse of that option, and on Yes the option becomes the inverse of the
        /// checkbox. Declining opens nothing.
        /// </summary>
        private void ConfirmAndReset(object obj, System.EventArgs e)
        {
            DialogResult dialogResult = DialogResult.Yes;
            if (eSIMILAR.Options.EnableNotifications)
            {
                MessageDialog p = new MessageDialog(StringTable.Get(272674708) + eSIMILAR.AppTitle + StringTable.Get(272674721), StringTable.Get(272674806), eSIMILAR.AppTitle + StringTable.Get(272674561), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No, string.Empty, string.Empty, false, StringTable.Get(272674622), StringTable.Get(272674635), !eSIMILAR.Options.EnableNotifications)
                {
                    ShowInTaskbar = false
                };
                if ((dialogResult = p.ShowDialog()) == DialogResult.Yes)
                {
                    eSIMILAR.Options.EnableNotifications = !p.ThirdCheckBoxChecked;
                }
                p.Dispose();
            }
            if (dialogResult == DialogResult.Yes)
            {
                this.OpenUpdatePage();
            }
        }

        /// <summary>
        /// Sets the enabled state of the form's controls from IsBusy, while ApplyDefaultState below
        /// always passes true.
        /// </summary>
        private void ApplyCurrentState(object obj, System.EventArgs e)
        {
            this.SetFormEnabled(eSIMILAR.FolderTree, this.IsBusy);
        }

        private void ApplyDefaultState(object obj, System.EventArgs e)
        {
            this.SetFormEnabled(eSIMILAR.FolderTree, true);
        }

        /// <summary>
        /// Brings the window to the front on a mouse click, but only while MinimizeBox is false.
        /// </summary>
        private void RestoreWindow(object obj, System.Windows.Forms.MouseEventArgs e)
        {
            if (!this.MinimizeBox)
            {
                this.Activate();
            }
        }
    }
}
