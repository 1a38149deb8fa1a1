/*
 * Saves and loads project data in a binary format and provides the form helpers that run alongside
 * it: status bar and progress updates, modal dialogs, clipboard and list checks, a class-code
 * index built from the folder tree's class node lists, and playback commands. On save,
 * WriteProjectSections hands each section to WriteProjectSection, which writes the file list, then
 * the folder tree, then four counters. Loading walks the same path through the matching Read
 * methods. WriteFileList assigns each entry's Position from its list index, and the folder tree
 * and link blocks refer to entries by that index. Each reader must therefore consume fields in
 * exactly the order and types its writer produced. Failures are caught and reported as a false
 * result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace eSIMILAR {
    public partial class eSIMILAR : Form {

        //  ＰＢパーセンテージリセット
        public void SetProgressValue(int value) {
            // A value above Maximum is ignored and the bar keeps its current value.
            if (ProgressBar.ProgressBar.Maximum >= value) ProgressBar.ProgressBar.Value = value;
        }

        //  ＰＢパーセンテージ加算
        public void StepProgress() {
            // Adds one but stops at Maximum, so extra calls leave the bar full rather than
            // throwing.
            if (ProgressBar.Value < ProgressBar.Maximum) ProgressBar.Value++;
        }

        //  ステータスバー初期化
        public void ResetStatus() {
            StatusBarLabel.Text = StringTable.aij(272683796);
            ProgressBar.ProgressBar.Value = 0;
            // Refresh repaints the status bar at once instead of waiting for the message loop, so
            // the reset shows even while a long operation holds the UI thread.
            StatusBar.Refresh();
        }

        //  ＯＫ／ＣＡＮＣＥＬ
        public static bool ConfirmYesNo(string caption, string message, string detail) {
            // Builds a modal question dialog whose result is Yes or No; the remaining arguments
            // are passed through to MessageDialog as they stand.
            MessageDialog dialog = new MessageDialog(message, detail, caption, Instance.Font, System.Drawing.SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
            dialog.ShowInTaskbar = false;
            DialogResult result = dialog.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here explicitly.
            dialog.Dispose();
            // The form's last-key state is reset after every dialog, so callers always see
            // Keys.None after this method returns.
            LastKeys = Keys.None;
            // Only Yes gives true; No or any other way of closing the dialog gives false.
            return result == DialogResult.Yes ? true : false;
        }

        //  リストアイテムのクラスチェック(ＣＯＵＮＴ ＝ ０)
        public bool RemoveDisabledItems(List<ListViewItem> items, bool skipExisting) {
            // Matches are collected first and removed in a second pass, because removing from a
            // List during its own foreach throws InvalidOperationException.
            List<ListViewItem> removed = new List<ListViewItem>();
            foreach (ListViewItem item in items) {
                FileEntry3 entry = (FileEntry3)((ListEntry)item.Tag).Source;
                // && binds tighter than ||, so an item goes if any of the 0x33 flag bits is set,
                // or if skipExisting is true and a file already exists at its path.
                if ((entry.Flags & 0x33) != 0 || (skipExisting) && (File.Exists(entry.FullPath))) removed.Add(item);
            }
            foreach (ListViewItem item in removed) {
                if (items.Contains(item)) items.Remove(item);
            }
            // False means every item was removed, or the list was empty to begin with.
            return (items.Count != 0);
        }

        //  リストアイテムのクラスチェック(ＣＯＵＮＴ ＝ １)
        public List<ListViewItem> CollectItemsOutsideFolder(TreeNode node, List<ListViewItem> items, bool anyOnly) {
            FolderNode folder = (FolderNode)node.Tag;
            List<ListViewItem> result = new List<ListViewItem>();
            foreach (ListViewItem item in items) {
                FileEntry3 entry = (FileEntry3)((ListEntry)item.Tag).Source;
                if (((entry.Flags & 0x33) == 0) && (String.Compare(folder.FullPath, Path.GetDirectoryName(entry.FullPath), true) != 0)) {
                    // With anyOnly, the first qualifying item returns the whole input list instead
                    // of the partial result. The caller therefore gets either all the items (at
                    // least one qualifies) or an empty list (none does).
                    if (anyOnly) return items;
                    result.Add(item);
                }
            }
            return result;
        }

        //  フォルダのクラスチェック・オーバーロード(BOOL)
        public bool CanPasteIntoFolder(TreeNode node) {
            FolderNode folder = (FolderNode)node.Tag;
            IDataObject data = null;
            // Clipboard.GetDataObject can throw when another process holds the clipboard; that
            // case is treated as an empty clipboard.
            try {
                data = Clipboard.GetDataObject();
            } catch {
                data = null;
            }
            // Anything other than a file-drop list on the clipboard gives false.
            if ((data != null) && (data.GetDataPresent(DataFormats.FileDrop))) {
                List<string> paths = new List<string>();
                paths.AddRange((String[])data.GetData(DataFormats.FileDrop, false));
                foreach (string path in paths) {
                    // A directory conflicts only when it is the target folder itself; other
                    // directories are skipped without further checks.
                    if (Directory.Exists(path)) {
                        if (String.Compare(folder.FullPath, path, true) != 0) continue;
                        return false;
                    } else {
                        // A file conflicts when its parent directory already is the target folder.
                        if (String.Compare(folder.FullPath, Path.GetDirectoryName(path), true) == 0) return false;
                    }
                }
                // Reached only when no path conflicted.
                return true;
            } else return false;
        }

        //  クラスチェック配列を拡張子で並び替える
        public static Dictionary<string, List<ulong>> BuildExtensionIndex(Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> index, List<ulong> codes) {
            Dictionary<string, List<ulong>> result = new Dictionary<string, List<ulong>>();
            foreach (ulong code in codes) {
                if (index.ContainsKey(code)) {
                    foreach (CLASS_CONTROL.ClassControl.ClassNode node in index[code]) {
                        // Nodes with an empty extension list add nothing.
                        if (node.classData.exts != String.Empty) {
                            // exts holds dot-separated extensions with a leading separator, which
                            // Substring(1) drops. For example ".jpg.png" yields "jpg" and "png".
                            foreach (string ext in node.classData.exts.Substring(1).Split('.')) {
                                // The key is a fixed prefix string followed by the extension, so
                                // every key shares that prefix.
                                string key = StringTable.aij(272685271) + ext;
                                if (result.ContainsKey(key)) {
                                    // A code is added to a key only once, even when several of its
                                    // nodes list the same extension.
                                    if (!result[key].Contains(code)) result[key].Add(code);
                                } else {
                                    result.Add(key, new List<ulong>());
                                    result[key].Add(code);
                                }
                                // When the node's link flag is set, its parent code is filed under
                                // the same extension too, again without duplicates.
                                if ((node.classData.link) && (!result[key].Contains(node.parent))) result[key].Add(node.parent);
                            }
                        }
                    }
                }
            }
            return result;
        }

        //  クラスリストを連想配列に登録
        public static void AddNodesToIndex(Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> index, List<CLASS_CONTROL.ClassControl.ClassNode> nodes, bool placeholder) {
            // A null list is ignored, so absent node lists can be passed straight through.
            if (nodes == null) return;
            foreach (CLASS_CONTROL.ClassControl.ClassNode node in nodes) {
                // The list for a code is created even in placeholder mode, so every code seen
                // becomes a key.
                if (!index.ContainsKey(node.classData.code)) index.Add(node.classData.code, new List<CLASS_CONTROL.ClassControl.ClassNode>());
                if (!index[node.classData.code].Contains(node)) {
                    if (placeholder) {
                        // Only an empty list receives a placeholder, so later nodes with the same
                        // code leave the first one in place.
                        if (index[node.classData.code].Count == 0) index[node.classData.code].Add(new CLASS_CONTROL.ClassControl.ClassNode(0, node));
                    } else {
                        index[node.classData.code].Add(node);
                    }
                }
            }
        }

        //  クラスコードは、すでに配列に登録されているので、その次
        public ulong NextFreeCode(ulong offset, Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> index) {
            // The cast binds to TotalMilliseconds, so fractional milliseconds are dropped before
            // multiplying. For example, 5 ms after the epoch with offset 7 gives 5,000,007.
            ulong code = (ulong)(DateTime.Now - new DateTime(2013, 1, 1, 0, 0, 0)).TotalMilliseconds * 1000000 + offset;
            while (index.ContainsKey(code)) code += 1000;
            return code;
        }

        //  すでに読み込まれているクラスを配列化
        public Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> GatherNodes(Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> index, bool placeholder) {
            // Order matters: in normal mode it decides which node comes first in each code's list,
            // and in placeholder mode the first source to contribute a code supplies its
            // placeholder.
            AddNodesToIndex(index, FolderTree.FileTypeNodes, placeholder);
            // This list is included only when the tree's flags share a bit with ClassMask.
            if ((FolderTree.Flags & ClassMask) != 0) AddNodesToIndex(index, FolderTree.cxk, placeholder);
            AddNodesToIndex(index, FolderTree.UserClassNodes, placeholder);
            AddNodesToIndex(index, FolderTree.OtherClassNodes, placeholder);
            return index;
        }

        //  リソース系ノードを挿入
        public int InsertPathNode(string name, Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> index, ulong code) {
            CLASS_CONTROL.ClassControl.ClassNode node;
            string path = FolderTree.OtherClassNodes[0].path + StringTable.aij(272685231) + name;
            int position;
            // FindNodeIndex returns one past the match, which is exactly the insert position just
            // after the existing parent.
            if ((position = FindNodeIndex(path)) == -1) {
                node = new CLASS_CONTROL.ClassControl.ClassNode(4, path, false, 0, NextFreeCode(LastCode, index), false, string.Empty);
                // A new parent goes before the last element. With 5 nodes it is inserted at index
                // 4 and position becomes 5, again the slot just after the parent.
                FolderTree.OtherClassNodes.Insert((position = FolderTree.OtherClassNodes.Count) - 1, node);
                // The new parent's fresh code is registered in the index as well, so later
                // NextFreeCode calls skip it.
                index.Add(node.classData.code, new List<CLASS_CONTROL.ClassControl.ClassNode>());
                index[node.classData.code].Add(node);
            }
            // The child's path is the parent's path plus the last segment of the existing node's
            // path; it keeps that node's code and extensions.
            node = new CLASS_CONTROL.ClassControl.ClassNode(4, path + StringTable.aij(272685231) + FormatHelper.LastPart(index[code][0].path, StringTable.aij(272685231)), false, 0, index[code][0].classData.code, false, index[code][0].classData.exts);
            FolderTree.OtherClassNodes.Insert(position, node);
            // The child replaces the first entry for the code, so TryInsertNode no longer sees a
            // type-0 node there.
            index[code][0] = node;
            return 2;                //　ステータスを２にしてＴＲＥＥ－ＮＯＤＥ追加する列挙へ
        }

        //  未登録の場合は０、登録済みの場合は１、UNKNOWNタイプならＴＲＥＥ－ＮＯＤＥを追加し２
        public int TryInsertNode(string name, Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> index, ulong code) {
            // Returns 0 for a code not in the index. For a code whose only node has type 0 it
            // delegates to InsertPathNode and returns 2; otherwise it returns 1.
            if (index.ContainsKey(code)) {
                return ((index[code].Count == 1) && (index[code][0].classData.type == 0)) ? InsertPathNode(name, index, code) : 1;
            } else return 0;
        }

        //  クラスチェック(連想配列と実データ)
        public bool InsertAllNodes(string name, Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> index, List<ulong> codes) {
            bool inserted = false;
            if (codes.Count != 0) {
                // Iterates over a copy so that codes can be removed from the caller's list inside
                // the loop.
                foreach (ulong code in new List<ulong>(codes)) {
                    int status = TryInsertNode(name, index, code);
                    // For example, codes {A, B, C} with A unknown and B a lone type-0 node leave
                    // {B, C} and return true.
                    if (status == 0) codes.Remove(code);
                    if (status == 2) inserted = true;
                }
            }
            return inserted;
        }

        //  クラスノードのパスチェック
        public int FindNodeIndex(string path) {
            if (FolderTree.OtherClassNodes.Count != 0) {
                for (int i = 0; i < FolderTree.OtherClassNodes.Count; i++) {
                    if (FolderTree.OtherClassNodes[i].path == path) return i + 1;
                }
            }
            return -1;
        }

        //  重複したキーを取り除く
        public List<ulong> DistinctCodes(List<ulong> codes) {
            List<ulong> result = new List<ulong>();
            // The previous cursor is saved and restored at the end, so a cursor set by the caller
            // survives the call.
            Cursor saved = Cursor.Current;                        //  カーソルを保存
            Cursor.Current = Cursors.WaitCursor;                //  カーソルを砂時計にする
            if (codes.Count != 0) {
                foreach (ulong code in codes) {
                    if (!result.Contains(code)) result.Add(code);
                }
            }
            Cursor.Current = saved;
            return result;
        }

        //  ファイルをプレーヤーで開く
        public bool OpenInPlayer(string path, AudioPlayerForm player) {
            if (!File.Exists(path)) {
                MessageDialog dialog = new MessageDialog(path + StringTable.aij(272678543), string.Empty, StringTable.aij(272675102), this.Font, System.Drawing.SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowInTaskbar = false;
                dialog.ShowDialog();
                dialog.Dispose();
            } else {
                player.OpenFile(path);
                player.Show();
            }
            // The result is true in both branches, so callers cannot tell from it that the file
            // was missing.
            return true;
        }

        //  開く
        public void OpenEntry(FileEntry3 entry) {
            if (entry != null) {
                if ((entry.Category & 4) != 0) {
                    bool opened = false;
                    string reason = string.Empty;
                    // Depth 0 opens the path directly. Depth 1 is a zip member that is first
                    // copied to a file on disk. Any other depth opens nothing and ends in the
                    // error dialog.
                    switch (entry.Depth) {
                        case 0:                        //  外部ファイル
                            opened = ComparisonState.OpenFile(entry.FullPath);
                            break;
                        case 1:                        //  拡張データ
                            // This reason is set first and stays in place when the entry has no
                            // zip handle or extraction throws.
                            reason = StringTable.aij(272675087);
                            if (entry.Handle != null) {
                                // The device is closed before the shared extract file is
                                // overwritten.
                                ComparisonState.CloseDevice();
                                MemoryStream buffer = new MemoryStream();
                                try {
                                    if (((Ionic.Zip.ZipEntry)entry.Handle).IsDirectory) {
                                        reason = StringTable.aij(272675168);
                                        // The break inside try still runs the finally block, so
                                        // the buffer is disposed on every path.
                                        break;
                                    } else {
                                        // FileMode.Create truncates an existing file, so every
                                        // extraction reuses and replaces the same file.
                                        using (FileStream file = new FileStream(Options.FooterValue + StringTable.aij(272675463), FileMode.Create, FileAccess.ReadWrite)) {
                                            ((Ionic.Zip.ZipEntry)entry.Handle).Extract(buffer);
                                            // Extract leaves the stream at its end, so the
                                            // position is rewound before the copy.
                                            buffer.Position = 0;
                                            buffer.WriteTo(file);
                                        }
                                        opened = ComparisonState.OpenFile(Options.FooterValue + StringTable.aij(272675463));
                                    }
                                } catch {
                                    // Any failure while reading or writing leaves opened false,
                                    // and the error dialog follows.
                                    break;
                                } finally {
                                    buffer.Dispose();
                                }
                            }
                            break;
                    }
                    if (opened) {
                        // On success a one-second timer is started.
                        PlaybackTimer.Interval = 1000;
                        PlaybackTimer.Start();
                        PathStatusLabel.Text = Path.GetFileName(entry.FullPath).Replace(StringTable.aij(272678535), StringTable.aij(272675508));
                    } else {
                        // The message is the file name plus the reason; for depth 0 the reason is
                        // empty.
                        MessageDialog dialog = new MessageDialog(Path.GetFileName(entry.FullPath) + StringTable.aij(272675517) + reason, string.Empty, StringTable.aij(272675550), this.Font, System.Drawing.SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                        dialog.ShowInTaskbar = false;
                        dialog.ShowDialog();
                        dialog.Dispose();
                    }
                }
                // The status label shows the path for every non-null entry, including entries that
                // were not opened because bit 4 is clear.
                Instance.StatusLabel.Text = entry.FullPath;
            }
            // Command state is refreshed even when entry is null.
            Instance.UpdateCommandState(true);
        }

        //  ＦＴＲ－再生
        public void RestartPlayback() {
            // Closes the device through ComparisonState and then refreshes the command buttons.
            ComparisonState.CloseDevice();
            Instance.UpdateCommandState(true);
        }

        //  ＦＴＲ－停止
        public void StopPlayback() {
            // Toggles playback through ComparisonState and then refreshes the command buttons.
            ComparisonState.TogglePlayback();
            Instance.UpdateCommandState(true);
        }

        //  コマンド－戻る
        public void SeekToSlot(int slot) {
            // The image index wraps at 16. The stored value puts the slot above bit 12 and adds 7,
            // so slot 3 gives 3 × 4096 + 7 = 12295.
            SlotLabel.Image = ExtraImages.Images[slot % 16];
            ComparisonState.SetVolume((((uint)slot << 12) + 7));
        }

        //  コマンド－現在の値を取得
        public int CurrentSlot() {
            // Reverses SeekToSlot: 12295 >> 12 is 3. Slots of 16 or more wrap, so a stored slot 17
            // reads back as 1.
            return (int)((ComparisonState.GetVolume() >> 12) % 16);
        }

        //  メモリから読み込んだ画像の有効領域切り取り
        public void VerifyDevice(bool primary, bool secondary) {
            // Runs the cache batch on ExtraPath with the two flags. On failure it shows an error
            // and disables the cache, which stops later ProcessItem calls in ReadFileList, since
            // those check IsEnabled.
            if (!Options.CacheConfig.RunBatch(Options.ExtraPath, false, primary, secondary)) {
                MessageDialog dialog = new MessageDialog(StringTable.aij(272675571), string.Empty, StringTable.aij(272675406), this.Font, System.Drawing.SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowInTaskbar = false;
                dialog.ShowDialog();
                dialog.Dispose();
                Options.CacheConfig.IsEnabled = false;
            }
        }

        //  画像情報ＢＬＯＣＫ
        public bool ReadFileLinks(BinaryReader reader, ChangeLog files, ChangeLog targets, string title) {
            bool result = true;
            try {
                SetStatusText(title + StringTable.aij(272675437));
                int count = reader.ReadInt32();
                if (count != 0) {
                    for (int i = 0; i < count; i++) {
                        FileEntry3 entry = (FileEntry3)files.Items[i];
                        // A false flag means the entry was saved with no link data and nothing
                        // more follows for it.
                        if (reader.ReadBoolean()) {
                            int linkCount = reader.ReadInt32();
                            if (linkCount != 0) {
                                for (int j = 0; j < linkCount; j++) {
                                    // The target is an index into targets.Items, so that list must
                                    // be in the same order as when it was saved.
                                    int target = reader.ReadInt32();
                                    bool flag = reader.ReadBoolean();
                                    int value1 = reader.ReadInt32();
                                    int value2 = reader.ReadInt32();
                                    int value3 = reader.ReadInt32();
                                    // Each link is applied as soon as it is read, so links read
                                    // before a failure stay applied when the method returns false.
                                    entry.CanAccess((FileEntry3)targets.Items[target], flag, value1, value2, value3);
                                }
                            }
                        }
                        ProgressBar.ProgressBar.Value = (int)reader.BaseStream.Position;
                    }
                }
            } catch {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// For each entry, writes whether it has link data, then each linked entry's Position with
        /// four values. The reader reads these back as Int32, Boolean, Int32, Int32, Int32 in this
        /// order.
        /// </summary>
        public bool WriteFileSet(BinaryWriter writer, ChangeLog files, string title) {
            bool result = true;
            try {
                SetStatusText(title + StringTable.aij(272675437));
                StepProgress();
                writer.Write(files.Items.Count);
                for (int i = 0; i < files.Items.Count; i++) {
                    FileEntry3 entry = (FileEntry3)files.Items[i];
                    writer.Write(entry.Index != null);
                    if (entry.Index != null) {
                        writer.Write(entry.Index.Entries.Count);
                        if (entry.Index.Entries.Count != 0) {
                            foreach (FileEntry3 linked in entry.Index.Entries.Keys) {
                                // Position must already hold the linked entry's list index, as
                                // assigned by WriteFileList, because ReadFileLinks uses it as an
                                // index.
                                writer.Write(linked.Position);
                                writer.Write(entry.Index.Entries[linked].IsSet);
                                writer.Write(entry.Index.Entries[linked].Level);
                                writer.Write(entry.Index.Entries[linked].StateBits);
                                writer.Write(entry.Index.Entries[linked].Flags);
                            }
                        }
                    }
                }
            } catch {
                result = false;
            }
            return result;
        }

        //  フォルダツリー
        public bool ReadFolderNode(BinaryReader reader, FolderNode folder, ChangeLog files) {
            bool result = true;
            // DoEvents lets pending window messages run between folders during long loads.
            if (Options.AutoSave) Application.DoEvents();
            try {
                folder.FullPath = reader.ReadString();
                folder.dop = reader.ReadString();
                folder.Caption = reader.ReadString();
                folder.dor = reader.ReadString();
                folder.Flags = reader.ReadInt32();
                folder.TypeCategory = reader.ReadInt32();
                folder.TypeCode = reader.ReadInt32();
                folder.don = reader.ReadBoolean();
                folder.ObjAttr = (System.IO.FileAttributes)reader.ReadInt32();
                folder.dateCreated = DateTime.FromBinary(reader.ReadInt64());
                folder.dateModified = DateTime.FromBinary(reader.ReadInt64());
                folder.dpd = reader.ReadInt32();
                // The folder whose path equals the fixed string has no owning entry, so its stored
                // index is read and discarded.
                if (folder.FullPath == StringTable.aij(272675740)) {
                    folder.dom = true;
                    reader.ReadInt32();
                } else {
                    int index = reader.ReadInt32();
                    // With an empty files list the owning-entry link is skipped, but the index has
                    // already been consumed, so the stream stays aligned.
                    if (files.Items.Count != 0) {
                        folder.OwnEntry = (FileEntry3)files.Items[index];
                        // The link is made in both directions: the folder points to its entry, and
                        // the entry's Cookie points back to the folder.
                        files.Items[index].Cookie = folder;
                        folder.dpc = folder.OwnEntry.Handle;
                        // Bit 2 is never saved (the writer masks it), so it is rebuilt here from
                        // the owning entry's bit 2, which ReadFileList sets for missing paths. dom
                        // is true exactly when that bit is clear.
                        if ((folder.dom = ((folder.OwnEntry.Flags & 2) == 0) ? true : false)) folder.Flags = folder.Flags & ~2;
                        else folder.Flags |= 2;
                    }
                }
                int count = reader.ReadInt32();
                if (count != 0) {
                    for (int i = 0; i < count; i++) {
                        int entryIndex = reader.ReadInt32();
                        // Member entries are stored as list indexes. Each one is added to the
                        // folder, and the folder is recorded in the entry's Details.
                        folder.AddEntry(files.Items[entryIndex]);
                        files.Items[entryIndex].Details = folder;
                        ProgressBar.ProgressBar.Value = (int)reader.BaseStream.Position;
                    }
                }
                count = reader.ReadInt32();
                if (count != 0) {
                    for (int i = 0; i < count; i++) {
                        // Each child is attached before it is read, and the first child that fails
                        // stops the loop and returns false upward.
                        FolderNode child = new FolderNode();
                        folder.AddChild(child, (FileEntry3)null);
                        if (!(result = this.ReadFolderNode(reader, child, files))) break;
                    }
                }
            } catch {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Writes one folder, depth-first, in the field order ReadFolderNode expects.
        /// </summary>
        public bool WriteFolderNode(BinaryWriter writer, FolderNode folder) {
            bool result = true;
            try {
                writer.Write(folder.FullPath);
                writer.Write(folder.dop);
                writer.Write(folder.Caption);
                writer.Write(folder.dor);
                // Bits 0x100002 are removed before saving; the reader recomputes bit 2 from the
                // owning entry.
                writer.Write(folder.Flags & ~0x100002);
                writer.Write(folder.TypeCategory);
                writer.Write(folder.TypeCode);
                writer.Write(folder.don);
                // For an int-backed enum such as FileAttributes, GetHashCode is its numeric value,
                // which the reader casts back.
                writer.Write(folder.ObjAttr.GetHashCode());
                writer.Write(folder.dateCreated.ToBinary());
                writer.Write(folder.dateModified.ToBinary());
                writer.Write(folder.dpd);
                // The fixed-path folder writes a 0 in place of an entry index, matching the value
                // the reader discards.
                if (folder.FullPath == StringTable.aij(272675740)) {
                    writer.Write(0);
                } else {
                    // Requires WriteFileList to have run first, so that Position is this entry's
                    // index in the saved list.
                    writer.Write(folder.OwnEntry.Position);
                }
                writer.Write(folder.Entries.Count);
                if (folder.Entries.Count != 0) {
                    foreach (FileEntry3 entry in folder.Entries) writer.Write(entry.Position);
                }
                // The count comes from NodeSet but the children are taken from Nodes. Both must
                // hold the same folders, or the reader will expect the wrong number of children.
                writer.Write(folder.NodeSet.Count);
                if (folder.NodeSet.Count != 0) {
                    foreach (FolderNode child in folder.Nodes) {
                        if (!(result = this.WriteFolderNode(writer, child))) break;
                    }
                }
            } catch {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Reads the folder tree block; the leading item count written by WriteFolderTree is read
        /// and not used.
        /// </summary>
        public bool ReadFolderTree(BinaryReader reader, FolderNode folder, ChangeLog files, string title) {
            bool result = true;
            try {
                SetStatusText(title + StringTable.aij(272675437));
                int count = reader.ReadInt32();                                //  すでに要素数取得済み
                result = this.ReadFolderNode(reader, folder, files);
            } catch {
                result = false;
            }
            return result;
        }

        //  フォルダ内の項目数を数える
        public int CountFolderItems(int total, FolderNode folder) {
            total += folder.Entries.Count;
            if (folder.NodeSet.Count != 0) {
                foreach (FolderNode child in folder.NodeSet.Keys) total = this.CountFolderItems(total, child);
            }
            return total;
        }

        //  FOLDER TREE WRITE
        public bool WriteFolderTree(BinaryWriter writer, FolderNode folder, string title) {
            bool result = true;
            try {
                SetStatusText(title + StringTable.aij(272675437));
                StepProgress();
                writer.Write(this.CountFolderItems(0, folder));
                result = this.WriteFolderNode(writer, folder);
            } catch {
                result = false;
            }
            return result;
        }

        //  画像情報ノード
        public static object ReadEntryData(BinaryReader reader, FileEntry3 entry, int version, bool loadThumbnail) {
            object data = null;
            try {
                // Bit 2 is tested first, so an entry with both bits is read as an EntryPayload,
                // matching WriteFileEntry.
                if ((entry.Category & 2) != 0) {
                    data = new EntryPayload();
                    ((EntryPayload)data).Entry = entry;
                    ((EntryPayload)data).Width = reader.ReadInt32();
                    ((EntryPayload)data).Height = reader.ReadInt32();
                    ((EntryPayload)data).Features = new ImageFeatures() { MeanRY = reader.ReadDouble(), MeanBY = reader.ReadDouble(), DetailDeviations = new double[22] };
                    // 22 slots are allocated but only the first 18 are read, the same count
                    // WriteFileEntry writes.
                    for (int i = 0; i < 18; i++) ((EntryPayload)data).Features.DetailDeviations[i] = reader.ReadDouble();
                    ((EntryPayload)data).Features.MeanRGB = reader.ReadInt32();
                    ((EntryPayload)data).Features.BlockSums = new int[8, 8];
                    // y is the outer loop and x the inner one, the same nesting the writer uses,
                    // so the [x, y] cells come back in place.
                    for (int y = 0; y < 8; y++) {
                        for (int x = 0; x < 8; x++) {
                            ((EntryPayload)data).Features.BlockSums[x, y] = reader.ReadInt32();
                        }
                    }
                    int length = reader.ReadInt32();
                    // A zero length leaves Data null, which is how a missing byte block was saved.
                    if (length != 0) {
                        ((EntryPayload)data).Data = new byte[length];
                        for (int i = 0; i < length; i++) ((EntryPayload)data).Data[i] = reader.ReadByte();
                    }
                    // Thumbnails are built only on request and only once for each full path.
                    if ((loadThumbnail) && (!LargeThumbImages.Images.ContainsKey(entry.FullPath))) {
                        Image thumbnail = null;
                        if (((EntryPayload)data).Data == null) {
                            // Without embedded bytes the image file is loaded and scaled to 96 by
                            // 96, and the using block releases the source image and its file.
                            if (File.Exists(entry.FullPath)) using (Image picture = Image.FromFile(entry.FullPath)) thumbnail = FolderTree.MakeThumbnail(picture, 96, 96);
                        } else {
                            // The stream is left open because an Image created from a stream needs
                            // that stream for its whole lifetime.
                            thumbnail = Image.FromStream(new MemoryStream(((EntryPayload)data).Data), false, false);
                        }
                        if (thumbnail != null) LargeThumbImages.Images.Add(entry.FullPath, thumbnail);
                    }
                } else if ((entry.Category & 4) != 0) {
                    // A bit 4 payload has a fixed layout: four ints, three unsigned shorts, three
                    // strings and exactly 2048 ints.
                    data = new SearchHit();
                    ((SearchHit)data).Entry = entry;
                    ((SearchHit)data).Score = reader.ReadInt32();
                    ((SearchHit)data).Mode = reader.ReadInt32();
                    ((SearchHit)data).Width = reader.ReadInt32();
                    ((SearchHit)data).Height = reader.ReadInt32();
                    ((SearchHit)data).Channel1 = reader.ReadUInt16();
                    ((SearchHit)data).Channel2 = reader.ReadUInt16();
                    ((SearchHit)data).Channel3 = reader.ReadUInt16();
                    ((SearchHit)data).Title = reader.ReadString();
                    ((SearchHit)data).Info = reader.ReadString();
                    ((SearchHit)data).Extra = reader.ReadString();
                    ((SearchHit)data).Values = new int[2048];
                    for (int i = 0; i < 2048; i++) ((SearchHit)data).Values[i] = reader.ReadInt32();
                }
            } catch {
                return null;
            }
            return data;
        }

        //  プロジェクト、画像情報ブラウザＢＬＯＣＫ－情報ノード
        public static bool ReadFileEntry(BinaryReader reader, FileEntry3 entry, int version, bool keepData) {
            try {
                // PeekChar returns -1 when no data is left, so a truncated list stops here rather
                // than throwing.
                if (reader.PeekChar() == -1) return false;
                entry.Position = reader.ReadInt32();
                entry.IsEncrypted = reader.ReadBoolean();
                entry.FullPath = reader.ReadString();
                entry.Name = reader.ReadString();
                entry.Label = reader.ReadString();
                entry.Description = reader.ReadString();
                // Bits 0x100002 are cleared on load as well as on save, so they never survive a
                // round trip.
                entry.Flags = reader.ReadInt32() & ~0x100002;
                entry.Category = reader.ReadInt32();
                entry.Depth = reader.ReadInt32();
                entry.Rank = reader.ReadInt32();
                entry.Size = reader.ReadInt64();
                entry.Attributes = (System.IO.FileAttributes)reader.ReadInt32();
                entry.Created = DateTime.FromBinary(reader.ReadInt64());
                entry.Modified = DateTime.FromBinary(reader.ReadInt64());
                int count = reader.ReadInt32();
                if (count != 0) {
                    // Offsets are stored as a count followed by that many 64-bit values.
                    for (int i = 0; i < count; i++) entry.Offsets.Add(reader.ReadUInt64());
                }
                entry.Kind = reader.ReadInt32();
                entry.Revision = reader.ReadInt32();
                // With keepData the payload is kept as the entry's Cookie. Without it, Position is
                // replaced by the stream offset where the payload starts, and the payload is read
                // only to move past it.
                if (keepData) {
                    entry.Cookie = ReadEntryData(reader, entry, version, false);
                } else {
                    entry.Position = (int)reader.BaseStream.Position;
                    ReadEntryData(reader, entry, version, false);
                }
            } catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes an entry in the exact order ReadFileEntry reads it. Cookie must hold an
        /// EntryPayload when bit 2 is set, or a SearchHit when only bit 4 is set.
        /// </summary>
        public static bool WriteFileEntry(BinaryWriter writer, FileEntry3 entry) {
            try {
                writer.Write(entry.Position);
                // The flag is saved as true only when CompactOnSave is also true.
                writer.Write(entry.IsEncrypted & Options.CompactOnSave);
                writer.Write(entry.FullPath);
                writer.Write(entry.Name);
                writer.Write(entry.Label);
                writer.Write(entry.Description);
                writer.Write(entry.Flags & ~0x100002);
                writer.Write(entry.Category);
                writer.Write(entry.Depth);
                writer.Write(entry.Rank);
                writer.Write(entry.Size);
                writer.Write(entry.Attributes.GetHashCode());
                writer.Write(entry.Created.ToBinary());
                writer.Write(entry.Modified.ToBinary());
                writer.Write(entry.Offsets.Count);
                foreach (ulong offset in entry.Offsets) writer.Write(offset);
                writer.Write(entry.Kind);
                writer.Write(entry.Revision);
                if ((entry.Category & 2) != 0) {
                    writer.Write(((EntryPayload)entry.Cookie).Width);
                    writer.Write(((EntryPayload)entry.Cookie).Height);
                    writer.Write(((EntryPayload)entry.Cookie).Features.MeanRY);
                    writer.Write(((EntryPayload)entry.Cookie).Features.MeanBY);
                    for (int i = 0; i < 18; i++) writer.Write(((EntryPayload)entry.Cookie).Features.DetailDeviations[i]);
                    writer.Write(((EntryPayload)entry.Cookie).Features.MeanRGB);
                    for (int y = 0; y < 8; y++) {
                        for (int x = 0; x < 8; x++) writer.Write(((EntryPayload)entry.Cookie).Features.BlockSums[x, y]);
                    }
                    // A null byte block is saved as length 0, which the reader turns back into
                    // null.
                    int length = 0;
                    if (((EntryPayload)entry.Cookie).Data != null) length = ((EntryPayload)entry.Cookie).Data.Length;
                    writer.Write(length);
                    for (int i = 0; i < length; i++) writer.Write(((EntryPayload)entry.Cookie).Data[i]);
                } else if ((entry.Category & 4) != 0) {
                    writer.Write(((SearchHit)entry.Cookie).Score);
                    writer.Write(((SearchHit)entry.Cookie).Mode);
                    writer.Write(((SearchHit)entry.Cookie).Width);
                    writer.Write(((SearchHit)entry.Cookie).Height);
                    writer.Write(((SearchHit)entry.Cookie).Channel1);
                    writer.Write(((SearchHit)entry.Cookie).Channel2);
                    writer.Write(((SearchHit)entry.Cookie).Channel3);
                    writer.Write(((SearchHit)entry.Cookie).Title);
                    writer.Write(((SearchHit)entry.Cookie).Info);
                    writer.Write(((SearchHit)entry.Cookie).Extra);
                    // Exactly 2048 values are written, so Values must hold at least that many.
                    for (int i = 0; i < 2048; i++) writer.Write(((SearchHit)entry.Cookie).Values[i]);
                }
            } catch {
                return false;
            }
            return true;
        }
        //  テキスト情報ＢＬＯＣＫ
        public bool ReadFileList(BinaryReader reader, CacheBuildForm cache, ChangeLog files, string title, ClassOptions options) {
            // Opened archives are kept by path, so that later depth-1 entries can find their
            // container through entry.Name.
            Dictionary<string, Ionic.Zip.ZipFile> archives = new Dictionary<string, Ionic.Zip.ZipFile>();
            Ionic.Zip.ZipFile archive = null;
            try {
                SetStatusText(title + StringTable.aij(272675437));
                files.dua = reader.ReadString();
                int count = reader.ReadInt32();
                for (int i = 0; i < count; i++) {
                    FileEntry3 entry = new FileEntry3();
                    // The entry is added before it is read, so an entry that fails to load remains
                    // in files when false is returned.
                    files.Add(entry, false);
                    // DoEvents runs every count / 1000 + 100 entries; for example, 50,000 entries
                    // give a pause every 150.
                    if ((Options.AutoSave) && (i % (count / 1000 + 100) == 0)) Application.DoEvents();
                    if (ReadFileEntry(reader, entry, CurrentVersion, true)) {
                        switch (entry.Depth) {
                            case 0:
                                // Category 256 entries are checked with Directory.Exists and all
                                // others with File.Exists, but only when ExpandNodes is on.
                                if (entry.Category == 256) {
                                    if (Options.ExpandNodes) {
                                        if (Directory.Exists(entry.FullPath)) {
                                            entry.Flags = entry.Flags & ~2;
                                        } else {
                                            // A missing path sets bit 2 and clears IsEncrypted; a
                                            // present one clears bit 2.
                                            entry.Flags |= 2;
                                            entry.IsEncrypted = false;
                                        }
                                    }
                                } else {
                                    if (Options.ExpandNodes) {
                                        if (File.Exists(entry.FullPath)) {
                                            entry.Flags = entry.Flags & ~2;
                                            if (options.HasArchives) {
                                                archive = null;
                                                // Only a file whose extension matches the fixed
                                                // string is opened as an archive, with code page 932
                                                // for entry names. A failure to open it ends the
                                                // whole load with false.
                                                if (System.IO.Path.GetExtension(entry.FullPath).ToLower() == StringTable.aij(272683823)) {
                                                    Ionic.Zip.ReadOptions settings = new Ionic.Zip.ReadOptions();
                                                    settings.StatusMessageWriter = null;
                                                    settings.Encoding = System.Text.Encoding.GetEncoding(932);
                                                    try {
                                                        archive = Ionic.Zip.ZipFile.Read(entry.FullPath, settings);
                                                        archives.Add(entry.FullPath, archive);
                                                    } catch {
                                                        return false;
                                                    }
                                                }
                                            }
                                        } else {
                                            entry.Flags |= 2;
                                            entry.IsEncrypted = false;
                                        }
                                    }
                                    // Entries with a payload go to the cache only when the cache
                                    // is enabled and RememberPath is set.
                                    if ((entry.Cookie != null) && (Options.CacheConfig.IsEnabled) && (Options.RememberPath)) Options.CacheConfig.ProcessItem(entry);
                                }
                                break;
                            case 1:
                                archive = null;
                                // innerPath is the member's path inside its archive, taken from
                                // the full path.
                                string innerPath = FormatHelper.MemberPath(entry.FullPath);
                                if (entry.Category == 256) {
                                    // A category 256 member is marked missing only when its
                                    // container was not opened.
                                    if (!archives.ContainsKey(entry.Name)) {
                                        entry.Flags |= 2;
                                        entry.IsEncrypted = false;
                                    }
                                } else {
                                    // A member counts as present only if its container was opened
                                    // and holds innerPath. The ZipEntry is then kept as the
                                    // entry's Handle for later extraction in OpenEntry.
                                    if ((archives.ContainsKey(entry.Name)) && (archives[entry.Name].ContainsEntry(innerPath))) {
                                        entry.Handle = archives[entry.Name][innerPath];
                                        entry.Flags = entry.Flags & ~2;
                                        if (entry.Category != 256) {
                                            // When nested archives are enabled, a member with the
                                            // archive extension is extracted into memory and
                                            // opened. It is stored under the member's full path so
                                            // that its own members can be found the same way.
                                            if ((options.HasNestedArchives) & System.IO.Path.GetExtension(entry.FullPath).ToLower() == StringTable.aij(272683823)) {
                                                MemoryStream buffer = new MemoryStream();
                                                try {
                                                    if (!((Ionic.Zip.ZipEntry)entry.Handle).IsDirectory) {
                                                        ((Ionic.Zip.ZipEntry)entry.Handle).Extract(buffer);
                                                        buffer.Position = 0;
                                                        Ionic.Zip.ReadOptions settings = new Ionic.Zip.ReadOptions();
                                                        settings.StatusMessageWriter = null;
                                                        settings.Encoding = System.Text.Encoding.GetEncoding(932);
                                                        archive = Ionic.Zip.ZipFile.Read(buffer, settings);
                                                        archive.CaseSensitiveRetrieval = true;
                                                    }
                                                } catch {
                                                    // An extraction or open failure ends the whole load
                                                    // with false.
                                                    return false;
                                                }
                                                archives.Add(entry.FullPath, archive);
                                            }
                                            if ((entry.Cookie != null) && (Options.CacheConfig.IsEnabled) && (Options.RememberPath)) Options.CacheConfig.ProcessItem(entry);
                                        }
                                    } else {
                                        if (entry.Category != 256) {
                                            // A missing member sets bit 2 and clears IsEncrypted,
                                            // except for category 256, whose state is left as
                                            // loaded.
                                            entry.Flags |= 2;                                                //  ファイルがなくて名前が合致しない場合はＧＭ＿ＦＩＬＥ＿ＮＯＴ＿ＦＯＵＮＤをセット
                                            entry.IsEncrypted = false;
                                        }
                                    }
                                }
                                break;
                        }
                        // Every entry that loads is passed to the cache, whatever its disk state.
                        cache.AddEntry(entry);
                        ProgressBar.ProgressBar.Value = (int)reader.BaseStream.Position;
                    } else {
                        return false;
                    }
                }
            } catch {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the shared path string, the entry count and each entry; the first entry that
        /// fails stops the write.
        /// </summary>
        public bool WriteFileList(BinaryWriter writer, ChangeLog files, string title) {
            try {
                SetStatusText(title + StringTable.aij(272675437));
                StepProgress();
                writer.Write(files.dua);                                        // _pbpkg_path
                writer.Write(files.Items.Count);                                // data_info.Count
                for (int i = 0; i < files.Items.Count; i++) {
                    ((FileEntry3)files.Items[i]).Position = i;
                    if (!WriteFileEntry(writer, (FileEntry3)files.Items[i])) return false;
                }
            } catch {
                return false;
            }
            return true;
        }

        //  プロジェクトフォルダブラウザＢＬＯＣＫ
        public bool ReadProjectSection(BinaryReader reader, ExtractStats stats, ClassOptions options) {
            bool result = true;
            try {
                stats.atr = reader.ReadString();
                if ((result = this.ReadFileList(reader, FolderTree.FileIndex, stats.Entries, StringTable.aij(272675723), options)) == true) {
                    if (Options.AutoSave) Application.DoEvents();
                    if ((result = this.ReadFolderTree(reader, stats.Root, stats.Entries, StringTable.aij(272675794))) == true) {
                        if (Options.AutoSave) Application.DoEvents();
                        stats.FileCount = reader.ReadInt32();
                        stats.FolderCount = reader.ReadInt32();
                        stats.PictureCount = reader.ReadInt32();
                        stats.MusicCount = reader.ReadInt32();
                        // atq is set only after every part has loaded.
                        stats.atq = true;
                        ProgressBar.ProgressBar.Value = (int)reader.BaseStream.Position;
                    }
                }
            } catch {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Writes a section in the order ReadProjectSection expects and stores the outcome in atq
        /// as well as returning it.
        /// </summary>
        public bool WriteProjectSection(BinaryWriter writer, ExtractStats stats) {
            bool result = true;
            try {
                writer.Write(stats.atr);
                if ((result = this.WriteFileList(writer, stats.Entries, StringTable.aij(272675835))) == true) {
                    if ((result = this.WriteFolderTree(writer, stats.Root, StringTable.aij(272675612))) == true) {
                        writer.Write(stats.FileCount);
                        writer.Write(stats.FolderCount);
                        writer.Write(stats.PictureCount);
                        writer.Write(stats.MusicCount);
                    }
                }
            } catch {
                result = false;
            }
            return stats.atq = result;
        }
        /// <summary>
        /// Reads the section count and then each section. A section that fails is not added, but
        /// sections read before it stay in the list.
        /// </summary>
        public bool ReadProjectSections(BinaryReader reader, List<ExtractStats> sections) {
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++) {
                ExtractStats section = new ExtractStats();
                if (!this.ReadProjectSection(reader, section, FolderTree.ScanOptions)) return false;
                sections.Add(section);
            }
            return true;
        }
        /// <summary>
        /// Writes the section count and then each section, stopping at the first failure and
        /// leaving a partly written stream.
        /// </summary>
        public bool WriteProjectSections(BinaryWriter writer, List<ExtractStats> sections) {
            writer.Write(sections.Count);
            foreach (ExtractStats section in sections) {
                if (!this.WriteProjectSection(writer, section)) return false;
            }
            return true;
        }
    }
}
