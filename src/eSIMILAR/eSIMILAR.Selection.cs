/*
 * Works out which tree nodes or list rows the user is acting on, based on whichever control has
 * focus, and filters them by the Category and Flags bits of the FileEntry3 behind each row's
 * ListEntry tag. The filtered rows go to StartScan, which sets up a CopyForm for a copy, move,
 * delete or recycle run. CopyForm calls ApplyScanItem for each row, and ApplyScanItem updates
 * folder membership through ChangeItemFolder. Other helpers switch the shared layout of the four
 * result lists, size their columns, and load entries into the left and right ImageViewer previews
 * from disk or from a zip entry, keeping the two fit scales aligned. Shared state sits in static
 * panels such as FolderTree, FileList2 and GroupPanels, and most edits set FolderTree.Modified.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Media;
using System.Net;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters;
using Microsoft.VisualBasic;
using System.Security.Cryptography;

using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace eSIMILAR
{
public partial class eSIMILAR : Form
{
    /// <summary>
    /// Checks the folder tree, then the file list, then the class browser, and returns the
    /// selection of the first one that has focus. Returns null, not an empty list, when no control
    /// has focus or nothing is selected, so callers must check for null.
    /// </summary>
    public static List<TreeNode> GetSelectedTreeNodes()
    {
        List<TreeNode> list = null;
        if (eSIMILAR.FolderTree.FolderTreeView.Focused)
        {
            if (eSIMILAR.FolderTree.FolderTreeView.SelectedNode != null)
            {
                list = new List<TreeNode>();
                list.Add(eSIMILAR.FolderTree.FolderTreeView.SelectedNode);
            }
        }
        else if (eSIMILAR.FileList.FileList.Focused)
        {
            if (eSIMILAR.FileList.FileList.SelectedItems.Count != 0)
            {
                list = new List<TreeNode>();
                foreach (ListViewItem item in eSIMILAR.FileList.FileList.SelectedItems)
                {
                    // Each file list row carries its TreeNode in Tag; a row with any other tag
                    // type makes this cast throw.
                    list.Add((TreeNode)item.Tag);
                }
            }
        }
        else if (eSIMILAR.ClassBrowser.itemTree.Focused && eSIMILAR.ClassBrowser.itemTree.SelectedNode != null)
        {
            list = new List<TreeNode>();
            list.Add(eSIMILAR.ClassBrowser.itemTree.SelectedNode);
        }
        return list;
    }
    
    /// <summary>
    /// With qto true, collects the selected rows. With qto false, collects rows whose source entry
    /// has IsEncrypted set; SetItemChecked writes that field, so it serves as the checked state
    /// here. Always returns a list, which is empty when nothing matches.
    /// </summary>
    public static List<ListViewItem> GetSelectedOrCheckedItems(ListView dto, bool qto)
    {
        List<ListViewItem> list = new List<ListViewItem>();
        foreach (ListViewItem item in dto.Items)
        {
            if (qto)
            {
                if (item.Selected)
                    list.Add(item);
            }
            else if (((ListEntry)item.Tag).Source.IsEncrypted)
                list.Add(item);
        }
        return list;
    }
    
    /// <summary>
    /// Checks FileList2 and then the three group panel lists in a fixed order, and returns the
    /// first that holds keyboard focus. Returns null when none does, so callers that batch updates
    /// must handle null.
    /// </summary>
    public static ListView GetFocusedListView()
    {
        if (eSIMILAR.FileList2.FileList.Focused)
            return eSIMILAR.FileList2.FileList;
        if (eSIMILAR.GroupPanels[0].itemList.Focused)
            return eSIMILAR.GroupPanels[0].itemList;
        if (eSIMILAR.GroupPanels[1].itemList.Focused)
            return eSIMILAR.GroupPanels[1].itemList;
        return eSIMILAR.GroupPanels[2].itemList.Focused ? eSIMILAR.GroupPanels[2].itemList : (ListView)null;
    }
    
    /// <summary>
    /// Only FileList2 and the first two group panels are consulted. Returns the row only when
    /// exactly one row is selected and its source lacks Flags bit 2; a multiple selection, or no
    /// focus, returns null.
    /// </summary>
    public static ListViewItem GetSingleSelectedItem()
    {
        if (eSIMILAR.FileList2.FileList.Focused && eSIMILAR.FileList2.FileList.SelectedItems.Count == 1)
        {
            if ((((ListEntry)eSIMILAR.FileList2.FileList.SelectedItems[0].Tag).Source.Flags & 2) == 0)
                return eSIMILAR.FileList2.FileList.SelectedItems[0];
        }
        else if (eSIMILAR.GroupPanels[0].itemList.Focused && eSIMILAR.GroupPanels[0].itemList.SelectedItems.Count == 1)
        {
            if ((((ListEntry)eSIMILAR.GroupPanels[0].itemList.SelectedItems[0].Tag).Source.Flags & 2) == 0)
                return eSIMILAR.GroupPanels[0].itemList.SelectedItems[0];
        }
        else if (eSIMILAR.GroupPanels[1].itemList.Focused && eSIMILAR.GroupPanels[1].itemList.SelectedItems.Count == 1 && (((ListEntry)eSIMILAR.GroupPanels[1].itemList.SelectedItems[0].Tag).Source.Flags & 2) == 0)
            return eSIMILAR.GroupPanels[1].itemList.SelectedItems[0];
        return null;
    }
    
    /// <summary>
    /// First clamps value to 128..256, then caps it at all minus 40, unless that room is below 128,
    /// in which case 128 wins. Example: value 300 with all 200 becomes 256, then 160. Value 300
    /// with all 150 becomes 128, because 110 is below 128.
    /// </summary>
    public static int ClampThumbnailSize(int value, int all)
    {
        if (value > 256)
            value = 256;
        else if (value < 128)
            value = 128;
        if (all - 40 < 128)
            value = 128;
        else if (value > all - 40)
            value = all - 40;
        return value;
    }

    /// <summary>
    /// Starts from checked rows (IsEncrypted) when checked_ is true, otherwise from selected rows.
    /// Keeps only entries that have some bit of Category &amp; 15 and none of Flags bits 51 (1, 2,
    /// 16, 32). When excludeMarked is set, it also drops entries whose CombineFlags(16384) has bit
    /// 16384. A null view yields an empty list.
    /// </summary>
    public static List<ListViewItem> GetActionableItems(ListView view, bool excludeMarked, bool checked_)
    {
        List<ListViewItem> list = new List<ListViewItem>();
        if (view != null)
        {
            foreach (ListViewItem item in view.Items)
            {
                if ((checked_ && ((ListEntry)item.Tag).Source.IsEncrypted || !checked_ && item.Selected) && (((ListEntry)item.Tag).Source.Category & 15) != 0 && (((ListEntry)item.Tag).Source.Flags & 51) == 0 && (!excludeMarked || (((ListEntry)item.Tag).Source.CombineFlags(16384) & 16384) == 0))
                    list.Add(item);
            }
        }
        return list;
    }
    
    /// <summary>
    /// Applies the same candidate test as GetActionableItems, plus a case-insensitive comparison of
    /// the entry's directory with the path of select's FolderNode. When operation is true, the
    /// first qualifying row makes it return the whole input list unchanged; otherwise it returns
    /// only the qualifying rows. Here checked_ controls only the 16384 exclusion, not checked
    /// versus selected.
    /// </summary>
    public static List<ListViewItem> FilterItemsOutsideFolder(TreeNode select, List<ListViewItem> items, bool checked_, bool operation)
    {
        List<ListViewItem> list = new List<ListViewItem>();
        foreach (ListViewItem item in items)
        {
            if ((((ListEntry)item.Tag).Source.Category & 15) != 0 && (((ListEntry)item.Tag).Source.Flags & 51) == 0 && string.Compare(Path.GetDirectoryName(((ListEntry)item.Tag).Source.FullPath), ((FolderNode)select.Tag).FullPath, true) != 0 && (!checked_ || (((ListEntry)item.Tag).Source.CombineFlags(16384) & 16384) == 0))
            {
                if (operation)
                    return items;
                list.Add(item);
            }
        }
        return list;
    }
    
    /// <summary>
    /// Short-circuit form of the FilterItemsOutsideFolder test: returns true as soon as one
    /// candidate lives in a directory other than the folder. select.Tag must be a FolderNode.
    /// </summary>
    public static bool AnyItemOutsideFolder(TreeNode select, List<ListViewItem> items, bool checked_)
    {
        foreach (ListViewItem item in items)
        {
            if ((((ListEntry)item.Tag).Source.Category & 15) != 0 && (((ListEntry)item.Tag).Source.Flags & 51) == 0 && string.Compare(Path.GetDirectoryName(((ListEntry)item.Tag).Source.FullPath), ((FolderNode)select.Tag).FullPath, true) != 0 && (!checked_ || (((ListEntry)item.Tag).Source.CombineFlags(16384) & 16384) == 0))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Snapshots the old FolderTree layout and filter values, then copies the current FileList2
    /// settings into FolderTree. Returns true when the list view type had to be switched or any
    /// value differs from the snapshot, which tells the caller the lists need reloading.
    /// </summary>
    public static bool ApplyViewLayout()
    {
        bool layoutChanged = FolderTree.LayoutChanged;
        int backgroundFlag = FolderTree.BackgroundFlag;
        int toggleFlags = FolderTree.ToggleFlags;
        int activeTag = FolderTree.ActiveTag;
        int filterFlags = FolderTree.FilterFlags;
        // Clearing LayoutChanged here consumes the stored flag; its previous value survives only
        // in layoutChanged.
        FolderTree.LayoutChanged = false;
        FolderTree.BackgroundFlag = FileList2.GetBackgroundFlag();
        FolderTree.ToggleFlags = FileList2.GetToggleFlags();
        FolderTree.ActiveTag = FileList2.GetActiveTag();
        FolderTree.FilterFlags = FileList2.GetFilterFlags();
        // ViewMode 3 means tile view without checkboxes; every other mode uses details view with
        // checkboxes. A view switch returns true at once and skips the settings comparison,
        // because a refresh is needed anyway.
        if (eSIMILAR.ViewMode == 3)
        {
            if (eSIMILAR.FileList2.FileList.View != View.Tile)
            {
                eSIMILAR.FileList2.FileList.CheckBoxes = eSIMILAR.GroupPanels[0].itemList.CheckBoxes = eSIMILAR.GroupPanels[1].itemList.CheckBoxes = eSIMILAR.GroupPanels[2].itemList.CheckBoxes = false;
                eSIMILAR.FileList2.FileList.View = eSIMILAR.GroupPanels[0].itemList.View = eSIMILAR.GroupPanels[1].itemList.View = eSIMILAR.GroupPanels[2].itemList.View = View.Tile;
                return true;
            }
        }
        else
        {
            // Modes 0 and 1 share one image list across all four lists, while mode 2 gives
            // FileList2 and each group panel its own. Any other value leaves the image lists as
            // they are.
            switch (eSIMILAR.ViewMode)
            {
                case 0:
                    eSIMILAR.FileList2.FileList.SmallImageList = eSIMILAR.GroupPanels[0].itemList.SmallImageList = eSIMILAR.GroupPanels[1].itemList.SmallImageList = eSIMILAR.GroupPanels[2].itemList.SmallImageList = eSIMILAR.SmallIcons.GetImageList();
                    break;
                case 1:
                    eSIMILAR.FileList2.FileList.SmallImageList = eSIMILAR.GroupPanels[0].itemList.SmallImageList = eSIMILAR.GroupPanels[1].itemList.SmallImageList = eSIMILAR.GroupPanels[2].itemList.SmallImageList = eSIMILAR.LargeIcons.GetImageList();
                    break;
                case 2:
                    eSIMILAR.FileList2.FileList.SmallImageList = eSIMILAR.LargeIcons2.GetImageList();
                    eSIMILAR.GroupPanels[0].itemList.SmallImageList = eSIMILAR.ImageListPlugins[0].GetImageList();
                    eSIMILAR.GroupPanels[1].itemList.SmallImageList = eSIMILAR.ImageListPlugins[1].GetImageList();
                    eSIMILAR.GroupPanels[2].itemList.SmallImageList = eSIMILAR.ImageListPlugins[2].GetImageList();
                    break;
            }
            if (eSIMILAR.FileList2.FileList.View != View.Details)
            {
                eSIMILAR.FileList2.FileList.View = eSIMILAR.GroupPanels[0].itemList.View = eSIMILAR.GroupPanels[1].itemList.View = eSIMILAR.GroupPanels[2].itemList.View = View.Details;
                eSIMILAR.FileList2.FileList.CheckBoxes = eSIMILAR.GroupPanels[0].itemList.CheckBoxes = eSIMILAR.GroupPanels[1].itemList.CheckBoxes = eSIMILAR.GroupPanels[2].itemList.CheckBoxes = true;
                return true;
            }
        }
        // Reached only when the view type was already correct, so the result depends on the
        // settings comparison alone.
        if (!layoutChanged && backgroundFlag == FolderTree.BackgroundFlag && (toggleFlags == FolderTree.ToggleFlags && activeTag == FolderTree.ActiveTag) && filterFlags == FolderTree.FilterFlags)
            return false;
        return true;
    }

    /// <summary>
    /// Widens the given column so that columns 0 through column fill the ListView width; it never
    /// shrinks a column. Example: width 500, earlier columns totalling 300, column width 150. Since
    /// 450 is below 500, the column becomes 200.
    /// </summary>
    public static void FitLastColumn(ListView dto, int column)
    {
        int num = 0;
        int width = dto.Width;
        for (int index = 0; index < column; ++index)
            num = num + dto.Columns[index].Width;
        if (num + dto.Columns[column].Width >= width)
            return;
        dto.Columns[column].Width = width - num;
    }
    
    /// <summary>
    /// Works like FitLastColumn but counts oldWidth in place of the current width of column
    /// changed, so it can run while that column is being resized. Example: width 600, columns 0 and
    /// 1 at 100 and 250, changed 1, oldWidth 200, column 2 at 150. The sum is 300, 450 is below
    /// 600, so column 2 becomes 300.
    /// </summary>
    public static void FitColumn(ListView dto, int changed, int oldWidth, int column)
    {
        int num = 0;
        int width1 = dto.Width;
        for (int index = 0; index < column; ++index)
            num = index != changed ? num + dto.Columns[index].Width : num + oldWidth;
        if (num + dto.Columns[column].Width >= width1)
            return;
        dto.Columns[column].Width = width1 - num;
    }
    
    /// <summary>
    /// Acts on GetSingleSelectedItem's result. An entry with Category bit 4 goes to OpenEntry; any
    /// other entry is shown in the left preview if it is the row's Target, else in the right.
    /// Returns the entry, or null when no single row qualified.
    /// </summary>
    public FileEntry3 OpenSelectedItem()
    {
        FileEntry3 entry = null;
        ListViewItem showInfo = eSIMILAR.GetSingleSelectedItem();
        if (showInfo != null)
        {
            entry = ((ListEntry)showInfo.Tag).Source;
            if ((entry.Category & 4) != 0)
                OpenEntry(entry);
            else
            {
                ImageViewer viewer = entry == ((ListEntry)showInfo.Tag).Target ? eSIMILAR.LeftPreview : eSIMILAR.RightPreview;
                // A hidden pane is shown and focused first, because LoadPreview does nothing for a
                // pane that is not visible.
                if (!viewer.IsPaneVisible())
                {
                    viewer.ShowOrFitImage(true);
                    viewer.imageBox.Focus();
                }
                eSIMILAR.LoadPreview(entry, viewer, 0.0);
            }
        }
        return entry;
    }
    
    /// <summary>
    /// When there is no stream and the file is missing, local callers get a modal warning dialog,
    /// and other callers get an error text loaded into the viewer. Otherwise the path and stream go
    /// straight to the viewer. Returns true in every case.
    /// </summary>
    public static bool OpenOrReportFile(FileEntry3 file, bool local, string pathName, ImageViewer showInfoBottom, Stream stm, double showInfoPosStart)
    {
        if (stm == null && !System.IO.File.Exists(pathName))
        {
            if (local)
            {
                MessageDialog dialog = new MessageDialog(pathName + "p", string.Empty, "An error occurred while attempting to load it for reading:" + Conversions.ToString('\n') + 'á' + Conversions.ToString('\n') + 'à', eSIMILAR.Instance.Font, SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowInTaskbar = false;
                dialog.ShowDialog();
                dialog.Dispose();
            }
            else if (Directory.Exists(pathName))
                showInfoBottom.LoadFile(false, "The file ¼" + pathName + "½ no longer exists.", string.Empty, false, (Stream)null, showInfoPosStart);
            else
                showInfoBottom.LoadFile(false, "The file ¼" + pathName + "½ no longer exists.", string.Empty, false, (Stream)null, showInfoPosStart);
        }
        else
            showInfoBottom.LoadFile(false, string.Empty, pathName, false, stm, showInfoPosStart);
        return true;
    }
    
    /// <summary>
    /// Acts only when both previews report a zero scale from CalculateFitScale(true). The preview
    /// with the wider image is set to scale 0, and the other takes the scale the wider one then
    /// computes, so both display at the same scale.
    /// </summary>
    public static void SyncPreviewSizes()
    {
        double num1 = eSIMILAR.LeftPreview.CalculateFitScale(true);
        double num2 = eSIMILAR.RightPreview.CalculateFitScale(true);
        if (num1 != 0.0 || num2 != 0.0)
            return;
        if (eSIMILAR.LeftPreview.GetImageWidth() > eSIMILAR.RightPreview.GetImageWidth())
        {
            eSIMILAR.LeftPreview.ApplyFitScale(0.0);
            eSIMILAR.RightPreview.ApplyFitScale(eSIMILAR.LeftPreview.CalculateFitScale(false));
        }
        else
        {
            eSIMILAR.RightPreview.ApplyFitScale(0.0);
            eSIMILAR.LeftPreview.ApplyFitScale(eSIMILAR.RightPreview.CalculateFitScale(false));
        }
    }

    /// <summary>
    /// The width-matching branch runs only when both previews report a zero fit scale, enable is
    /// set, and next has Category bit 2. It then picks the right preview's scale by comparing the
    /// Width in each entry's EntryPayload cookie. In every other case next is loaded at scale 0.
    /// </summary>
    public static void SyncPairSelection(bool enable, FileEntry3 key, FileEntry3 next)
    {
        double num1 = eSIMILAR.LeftPreview.CalculateFitScale(true);
        double num2 = eSIMILAR.RightPreview.CalculateFitScale(true);
        if ((num1 == 0.0 && num2 == 0.0) & enable && (next.Category & 2) != 0)
        {
            // Both entries' Cookie must be an EntryPayload, or these casts throw.
            int order = ((EntryPayload)key.Cookie).Width;
            // Equal widths: the right image reuses the left preview's current scale.
            if (((EntryPayload)next.Cookie).Width == order)
            {
                num2 = eSIMILAR.LeftPreview.CalculateFitScale(false);
                eSIMILAR.LoadPreview(next, eSIMILAR.RightPreview, num2);
            }
            else if (((EntryPayload)next.Cookie).Width > order)
            {
                // The next image is wider: it is loaded with the left preview's automatic scale,
                // and when that scale is zero the left preview is rescaled afterwards to match the
                // right.
                num2 = eSIMILAR.LeftPreview.CalculateFitScale(true);
                eSIMILAR.LoadPreview(next, eSIMILAR.RightPreview, num2);
                if (num2 != 0.0)
                    return;
                eSIMILAR.LeftPreview.ApplyFitScale(eSIMILAR.RightPreview.CalculateFitScale(false));
            }
            else
            {
                // The next image is narrower: the left preview takes the right preview's automatic
                // scale, and when that is zero the right preview reuses the left's scale.
                num1 = eSIMILAR.RightPreview.CalculateFitScale(true);
                eSIMILAR.LeftPreview.ApplyFitScale(num1);
                if (num1 == 0.0)
                    num2 = eSIMILAR.LeftPreview.CalculateFitScale(false);
                eSIMILAR.LoadPreview(next, eSIMILAR.RightPreview, num2);
            }
        }
        else
            eSIMILAR.LoadPreview(next, eSIMILAR.RightPreview, 0.0);
    }
    
    /// <summary>
    /// Returns null only when the pane is hidden; otherwise it returns info. Entries without
    /// Category &amp; 15 bits leave the pane untouched, and entries with any Flags bit in 51 clear
    /// it.
    /// </summary>
    public static FileEntry3 LoadPreview(FileEntry3 info, ImageViewer show, double start)
    {
        if (!show.IsPaneVisible())
            return (FileEntry3)null;
        if ((info.Category & 15) != 0)
        {
            if ((info.Flags & 51) != 0)
            {
                show.ResetImage();
            }
            else
            {
                bool internalErrorInfo = false;
                // Loads when Category bit 2 is set, or when FlattenTree is off and the lowercased
                // extension is in ExcludedPaths. internalErrorInfo keeps the bit-2 result because
                // it is passed on to LoadFile; the assignment inside the condition runs first, so
                // it is set even when the extension test decides.
                if ((internalErrorInfo = (info.Category & 2) != 0) || !eSIMILAR.Options.FlattenTree && eSIMILAR.ExcludedPaths.Contains(Path.GetExtension(info.FullPath).ToLower()))
                {
                    // Depth 0 reads from disk and Depth 1 extracts from the Ionic.Zip entry held
                    // in Handle; any other depth leaves the pane unchanged.
                    switch (info.Depth)
                    {
                        case 0:
                            if (File.Exists(info.FullPath))
                            {
                                // The stream is disposed when this using block ends, so LoadFile
                                // must finish reading from it before it returns.
                                using (FileStream fileStream = new FileStream(info.FullPath, FileMode.Open, FileAccess.Read))
                                {
                                    show.LoadFile(internalErrorInfo, string.Empty, info.FullPath, true, (Stream)fileStream, start);
                                }
                            }
                            else
                            {
                                show.ResetImage();
                            }
                            break;
                        case 1:
                            if (info.Handle != null)
                            {
                                // The archive entry is extracted fully into memory and rewound to
                                // position 0 before loading. Any exception during extraction
                                // clears the pane instead of propagating.
                                using (MemoryStream memoryStream = new MemoryStream())
                                {
                                    try
                                    {
                                        if (((Ionic.Zip.ZipEntry)info.Handle).IsDirectory)
                                        {
                                            show.ResetImage();
                                        }
                                        else
                                        {
                                            ((Ionic.Zip.ZipEntry)info.Handle).Extract((Stream)memoryStream);
                                            ((Stream)memoryStream).Position = 0L;
                                            show.LoadFile(internalErrorInfo, string.Empty, info.FullPath, false, (Stream)memoryStream, start);
                                        }
                                    }
                                    catch
                                    {
                                        show.ResetImage();
                                    }
                                }
                            }
                            else
                            {
                                show.ResetImage();
                            }
                            break;
                    }
                }
                else
                    show.ResetImage();
            }
        }
        return info;
    }
    
    /// <summary>
    /// Applies the candidate test without any selection test. It keeps rows that have Category
    /// &amp; 15 bits and no Flags bits in 51. When checked_ is true, it also drops rows whose
    /// CombineFlags(16384) has bit 16384. Empty input returns an empty list.
    /// </summary>
    public List<ListViewItem> FilterVisibleItems(List<ListViewItem> items, bool checked_)
    {
        List<ListViewItem> list = new List<ListViewItem>();
        if (items.Count != 0)
        {
            foreach (ListViewItem showInfo in items)
            {
                if ((((ListEntry)showInfo.Tag).Source.Category & 15) != 0 && (((ListEntry)showInfo.Tag).Source.Flags & 51) == 0 && (!checked_ || (((ListEntry)showInfo.Tag).Source.CombineFlags(16384) & 16384) == 0))
                    list.Add(showInfo);
            }
        }
        return list;
    }
    
    /// <summary>
    /// The FilterVisibleItems test with checked_ true, applied to one entry.
    /// </summary>
    public bool IsCandidate(FileEntry3 file)
    {
        return (file.Category & 15) != 0 && (file.Flags & 51) == 0 && (file.CombineFlags(16384) & 16384) == 0;
    }
    
    /// <summary>
    /// Applies one accepted result from a run. With remove, it sets Flags bit 16 and unchecks the
    /// entry. With force, it detaches the source from its folder; when there is no target folder it
    /// instead sets bit 32 and clears bits 4, 8 and 16384 (mask -16397 is ~16396), then recounts
    /// the folder. Without force, a copy of the entry is made for the target. Returns false if the
    /// source was not in its folder or the target already holds the entry.
    /// </summary>
    public bool ChangeItemFolder(ListEntry result, FolderNode toFolder, string sourcePath, string targetPath, bool remove, bool force)
    {
        FileEntry3 entry = result.Source;
        if (remove)
        {
            result.Source.Flags |= 16;
            result.Source.IsEncrypted = false;
            eSIMILAR.FolderTree.Modified = true;
        }
        else
        {
            if (force)
            {
                FolderNode firstVal = result.Source.Details;
                if (firstVal.Entries.Contains(result.Source))
                {
                    if (toFolder != null)
                        firstVal.Entries.Remove(result.Source);
                    else
                    {
                        result.Source.Flags = result.Source.Flags & -16397 | 32;
                        result.Source.IsEncrypted = false;
                    }
                }
                else
                    return false;
                // Recomputes the source folder's match count with the current FileList2 filter
                // settings, because its entry list has just changed.
                firstVal.MatchCount = firstVal.Evaluate(eSIMILAR.FileList2.GetBackgroundKind(), 0, 63, eSIMILAR.FileList2.GetSortFlags(), eSIMILAR.FileList2.GetBaseScore(), eSIMILAR.FileList2.GetScoreFloor(), eSIMILAR.FileList2.GetFilterFlags(), eSIMILAR.FileList2.IsRecursive(), true, false, false, (FileEntry3)null, new List<FileEntry3>());
                eSIMILAR.FolderTree.Modified = true;
            }
            else
                entry = new FileEntry3(result.Source);
            if (toFolder != null)
            {
                if (toFolder.Entries.Contains(entry))
                    return false;
                // SelectNodeByName runs before the entry is re-pointed at toFolder and targetPath.
                SelectNodeByName(toFolder, targetPath);
                entry.Details = toFolder;
                entry.FullPath = targetPath;
                toFolder.Entries.Add(entry);
                if (!force)
                {
                    // A copied entry clears bits 4, 8 and 16384 and gains bit 1048576, then is
                    // registered in the active section and the file index; a moved entry is
                    // already registered there.
                    entry.Flags = entry.Flags & -16397 | 1048576;
                    eSIMILAR.FolderTree.ActiveSection.Entries.Add(entry, false);
                    eSIMILAR.FolderTree.FileIndex.AddEntry(entry);
                }
                eSIMILAR.FolderTree.Modified = true;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Asks for confirmation, then runs StartScan in delete mode over the rows of GroupPanels[1].
    /// The dialog's third checkbox is XORed with PreferMemory: PreferMemory true with the box
    /// unticked recycles, and ticking it deletes instead. Returns false unless the user answered
    /// Yes.
    /// </summary>
    public bool ConfirmClearResults()
    {
        MessageDialog dialog = new MessageDialog("Are you sure you want to " + (eSIMILAR.Options.PreferMemory ? "recycle" : "delete") + " the checked file(s)?", "Confirm multiple file removal", "", this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No, string.Empty, string.Empty, false, (eSIMILAR.Options.PreferMemory ? "Recycle" : "Delete") + " all checked rows?", eSIMILAR.Options.PreferMemory ? "&Move the checked rows to the recycle bin" : "&Delete the checked rows permanently", false)
        {
            ShowInTaskbar = false
        };
        DialogResult dialogResult = dialog.ShowDialog();
        dialog.Dispose();
        if (DialogResult.Yes != dialogResult)
            return false;
        List<ListViewItem> list = new List<ListViewItem>();
        foreach (ListViewItem listViewItem in eSIMILAR.GroupPanels[1].itemList.Items)
            list.Add(listViewItem);
        eSIMILAR.GroupPanels[1].itemList.BeginUpdate();
        // Every row of the list is passed through FilterVisibleItems with true, which drops
        // non-candidates and rows marked with 16384; transfer false selects delete mode, and the
        // count 1 is the start number.
        this.StartScan(this.FilterVisibleItems(list, true), (FolderNode)null, (string)null, false, false, eSIMILAR.Options.PreferMemory ^ dialog.ThirdCheckBoxChecked, false, false, string.Empty, 1, true);
        eSIMILAR.FolderTree.UpdateResults(string.Empty);
        eSIMILAR.GroupPanels[1].itemList.EndUpdate();
        return true;
    }

    /// <summary>
    /// Calls each panel's TryFocus method, then both previews', in a fixed order and always with
    /// true.
    /// </summary>
    public void RefreshAllPanels()
    {
        eSIMILAR.ClassBrowser.TryFocusTopLevel(true);
        eSIMILAR.FileList2.TryFocusList(true);
        eSIMILAR.FileList.TryFocusList(true);
        eSIMILAR.GroupPanels[0].TryFocusList(true);
        eSIMILAR.GroupPanels[1].TryFocusList(true);
        eSIMILAR.GroupPanels[2].TryFocusList(true);
        eSIMILAR.LeftPreview.TryFocusViewer(true);
        eSIMILAR.RightPreview.TryFocusViewer(true);
    }
    
    private void OnScanProgress(object sender, ActionContext e)
    {
    }
    
    /// <summary>
    /// CopyForm callback. Accepted rows update folder membership through ChangeItemFolder, with
    /// IsRemoved and IsMoved as its remove and force arguments. Always returns true, whatever
    /// ChangeItemFolder reports.
    /// </summary>
    private bool ApplyScanItem(object sender, CopyForm.ListItemEventArgs e)
    {
        if (e.IsAccepted())
            this.ChangeItemFolder((ListEntry)e.GetItem().Tag, (FolderNode)e.GetTarget(), e.GetSourcePath(), e.GetTargetPath(), e.IsRemoved(), e.IsMoved());
        return true;
    }
    
    /// <summary>
    /// Sets up and runs a CopyForm over items. With transfer true the run copies or moves to path;
    /// with transfer false it deletes, recycling when recycle is set. Returns false for an empty
    /// list, a missing destination, or a declined folder prompt, and true after a completed run.
    /// </summary>
    public bool StartScan(List<ListViewItem> items, FolderNode target, string path, bool transfer, bool move, bool recycle, bool createFolder, bool customName, string nameTemplate, int startNumber, bool keepExtension)
    {
        bool flag;
        if (flag = items.Count != 0)
        {
            CopyForm copyForm = new CopyForm();
            if (eSIMILAR.FontQuaternary != null)
                copyForm.Font = eSIMILAR.FontQuaternary;
            if (transfer)
            {
                if (target == null)
                {
                    // With no target node, looks for an active-section entry with Category 256,
                    // without Flags bit 1, whose path equals path case-insensitively. The user can
                    // reuse that entry's FolderNode cookie. Only the first match is offered,
                    // because the loop breaks after the dialog whatever the answer.
                    for (int index = 0; index < eSIMILAR.FolderTree.ActiveSection.Entries.Items.Count; ++index)
                    {
                        FileEntry3 file = eSIMILAR.FolderTree.ActiveSection.Entries.Items[index];
                        if ((file.Flags & 1) == 0 && file.Category == 256 && file.FullPath.ToLower() == path.ToLower())
                        {
                            using (MessageDialog dialog = new MessageDialog("A " + path + " has already been created at this location." + Conversions.ToString('\n') + Conversions.ToString('\n') + "Continue?", "Confirm folder name duplication", "&Create a duplicate", this.Font, SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No)
                            {
                                ShowInTaskbar = false
                            })
                            {
                                if (dialog.ShowDialog() == DialogResult.Yes)
                                    target = (FolderNode)file.Cookie;
                                break;
                            }
                        }
                    }
                }
                // If there is still no target and createFolder is set, a folder node is created
                // under the active section's root.
                if (target == null & createFolder)
                    target = eSIMILAR.FolderTree.CreateFolder(eSIMILAR.FolderTree.ActiveSection.Root.Node, path);
                // The destination must already exist on disk; a missing path ends the run with an
                // error dialog before anything is transferred.
                if (!Directory.Exists(path))
                {
                    using (MessageDialog dialog = new MessageDialog(move ? "The folder name has been cleared." : "The folder name contains at least one invalid character.", string.Empty, string.Empty, this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
                    {
                        ShowInTaskbar = false
                    })
                    {
                        dialog.ShowDialog();
                    }
                    return false;
                }
                copyForm.destinationPath = path;
                copyForm.OpenDestination = false;
                // A non-empty template switches to renaming with numbers from startNumber, and
                // keepExtension is honoured. Otherwise original names are kept and the remaining
                // options come from Options.
                if (customName && nameTemplate != string.Empty)
                {
                    copyForm.AskOverwrite = false;
                    copyForm.SkipExisting = true;
                    copyForm.KeepOriginalName = false;
                    copyForm.RenameFiles = true;
                    copyForm.PreserveDates = true;
                    copyForm.PreserveAttributes = true;
                    copyForm.KeepExtension = keepExtension;
                    copyForm.FlashOnFinish = true;
                    copyForm.UseAnyMatch = false;
                    copyForm.UseCustomName = customName;
                    copyForm.NameTemplate = nameTemplate;
                    copyForm.StartNumber = startNumber;
                }
                else
                {
                    copyForm.AskOverwrite = false;
                    copyForm.SkipExisting = true;
                    copyForm.KeepOriginalName = true;
                    copyForm.RenameFiles = false;
                    copyForm.PreserveDates = true;
                    copyForm.PreserveAttributes = true;
                    copyForm.KeepExtension = true;
                    copyForm.FlashOnFinish = eSIMILAR.Options.FlashTaskbar;
                    copyForm.UseAnyMatch = eSIMILAR.Options.UseAnyMatch;
                    copyForm.Pattern = eSIMILAR.Options.PatternValue;
                    copyForm.PatternLimit = (int)eSIMILAR.Options.PatternLimitValue;
                    copyForm.UseCustomName = eSIMILAR.Options.CloseToTray;
                    copyForm.NameTemplate = eSIMILAR.Options.SelectedDelimiter;
                    copyForm.StartNumber = 1;
                }
                // The move flag is what sets Overwrite on the CopyForm.
                copyForm.Overwrite = move;
            }
            else
            {
                copyForm.DeleteMode = true;
                copyForm.SendToRecycleBin = recycle;
                copyForm.Overwrite = true;
            }
            copyForm.excludeFilter = eSIMILAR.Options.IncludeText;
            copyForm.includeFilter = eSIMILAR.Options.ExcludeText;
            copyForm.ExportQuotes = eSIMILAR.Options.ExportQuotes;
            copyForm.ModeFirst = eSIMILAR.Options.ModeFirst;
            copyForm.ModeSecond = eSIMILAR.Options.ModeSecond;
            copyForm.ModeThird = eSIMILAR.Options.ModeThird;
            copyForm.FilterValue = eSIMILAR.Options.FilterValue;
            copyForm.IncludeArchive = eSIMILAR.Options.IncludeArchive;
            copyForm.IncludeReadOnly = eSIMILAR.Options.IncludeReadOnly;
            // When ExportQuotes and ModeThird are both on and FilterValue is not an existing
            // directory, answering Yes continues with ExportQuotes turned off; any other answer
            // abandons the run.
            if (copyForm.ExportQuotes && copyForm.ModeThird && !Directory.Exists(copyForm.FilterValue))
            {
                MessageDialog dialog = new MessageDialog("The folder ¼" + copyForm.FilterValue + "½ no longer exists. Automatically create it if necessary?", "A Rename Prefix section folder not set...", string.Empty, this.Font, SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No)
                {
                    ShowInTaskbar = false
                };
                DialogResult dialogResult = dialog.ShowDialog();
                dialog.Dispose();
                if (dialogResult == DialogResult.Yes)
                    copyForm.ExportQuotes = false;
                else
                    return false;
            }
            copyForm.ShowLog = true;
            copyForm.AddItemHandler(new CopyForm.ListItemHandler(this.ApplyScanItem));
            copyForm.PreviousRun = this.HasScanned;
            copyForm.LookaheadFirst = eSIMILAR.Options.LookaheadEnabled;
            copyForm.LookaheadSecond = eSIMILAR.Options.LookaheadEnabled;
            copyForm.LookaheadThird = eSIMILAR.Options.LookaheadEnabled;
            copyForm.AutoClose = true;
            copyForm.startupPath = eSIMILAR.Options.FilterPattern + "|#????|## Failed/Overwritten|### Failed|%o.#####|!@#%o.#####";
            copyForm.logBuilder = new StringBuilder("SHA-512,SHA-384,SHA-256,SHA-1,MD5,CRC32");
            copyForm.itemNames = eSIMILAR.Options.PluginOrder;
            copyForm.itemsByName = eSIMILAR.Options.pluginEntries;
            // IsBusy is cleared and the folder tree controls are reconfigured for the run, then
            // set back after RunTransfer returns. HasScanned is recorded so that the next run
            // passes PreviousRun as true.
            this.IsBusy = false;
            this.SetControlsEnabled(eSIMILAR.FolderTree, true, false);
            // RunTransfer gets the form as owner and target as its state object, and it calls
            // ApplyScanItem back for the rows it processes.
            copyForm.RunTransfer((Form)this, (object)target, items, 0, 3, 4, 5, 8);
            // The target folder's match count is recomputed because the run may have added entries
            // to it.
            if (target != null)
                target.MatchCount = target.Evaluate(eSIMILAR.FileList2.GetBackgroundKind(), 0, 63, eSIMILAR.FileList2.GetSortFlags(), eSIMILAR.FileList2.GetBaseScore(), eSIMILAR.FileList2.GetScoreFloor(), eSIMILAR.FileList2.GetFilterFlags(), eSIMILAR.FileList2.IsRecursive(), true, false, false, (FileEntry3)null, new List<FileEntry3>());
            this.HasScanned = true;
            this.IsBusy = true;
            this.SetControlsEnabled(eSIMILAR.FolderTree, true, true);
            this.Enabled = true;
        }
        return flag;
    }
    
    /// <summary>
    /// Fills ExtractDialog with the candidate rows from files, shows it, and passes the checked
    /// rows and the dialog's choices to StartScan. Returns true whenever the dialog is confirmed,
    /// even if no rows were checked, and false when there are no candidates or the dialog is
    /// cancelled.
    /// </summary>
    private bool ExtractItems(FolderNode target, List<ListViewItem> files, bool qto, bool local)
    {
        string nextFile = string.Empty;
        ListView listView1 = eSIMILAR.GetFocusedListView();
        if (eSIMILAR.FontQuaternary != null)
            eSIMILAR.ExtractDialog.Font = eSIMILAR.FontQuaternary;
        eSIMILAR.ExtractDialog.hideCheck.Checked = false;
        eSIMILAR.ExtractDialog.subfoldersCheck.Enabled = false;
        bool enabled;
        // With no target node, the folder group and third mode radio are enabled and the first
        // mode is chosen. With a target, its path is fixed in the combo box and local decides the
        // mode, while qto keeps both modes enabled.
        eSIMILAR.ExtractDialog.thirdModeRadio.Enabled = enabled = eSIMILAR.ExtractDialog.folderGroup.Enabled = target == null;
        if (enabled)
        {
            eSIMILAR.ExtractDialog.secondModeRadio.Enabled = true;
            eSIMILAR.ExtractDialog.firstModeRadio.Checked = true;
            eSIMILAR.ExtractDialog.firstModeRadio.Enabled = true;
        }
        else
        {
            eSIMILAR.ExtractDialog.pathComboBox.SelectedIndex = -1;
            eSIMILAR.ExtractDialog.pathComboBox.Text = target.FullPath;
            // Example: local false and qto false leave the first mode enabled and checked, and the
            // second mode disabled.
            eSIMILAR.ExtractDialog.firstModeRadio.Enabled = !local | qto;
            eSIMILAR.ExtractDialog.secondModeRadio.Enabled = local | qto;
            eSIMILAR.ExtractDialog.firstModeRadio.Checked = !local;
            eSIMILAR.ExtractDialog.secondModeRadio.Checked = local;
        }
        List<ListViewItem> selectedInfo = this.FilterVisibleItems(files, false);
        if (selectedInfo.Count != 0)
        {
            eSIMILAR.ExtractDialog.resultsList.Items.Clear();
            foreach (ListViewItem listViewItem in selectedInfo)
            {
                ListViewItem listViewItem1 = new ListViewItem(Path.GetFileName(((ListEntry)listViewItem.Tag).Source.FullPath))
                {
                    Tag = (object)listViewItem,
                    Name = ((ListEntry)listViewItem.Tag).Source.FullPath
                };
                listViewItem1.SubItems.Add(string.Empty);
                listViewItem1.SubItems.Add(((ListEntry)listViewItem.Tag).Source.FullPath);
                // Dialog rows are keyed by full path, so a path that occurs twice in files is
                // listed only once.
                if (!eSIMILAR.ExtractDialog.resultsList.Items.ContainsKey(listViewItem1.Name))
                    eSIMILAR.ExtractDialog.resultsList.Items.Add(listViewItem1);
            }
            eSIMILAR.ExtractDialog.ShowDialog();
            if (eSIMILAR.ExtractDialog.DialogResult == DialogResult.OK)
            {
                List<ListViewItem> items = new List<ListViewItem>();
                foreach (ListViewItem listViewItem in eSIMILAR.ExtractDialog.resultsList.Items)
                {
                    // Each dialog row's Tag holds the original list row, so checked dialog rows
                    // map back to the source rows.
                    if (listViewItem.Checked)
                        items.Add((ListViewItem)listViewItem.Tag);
                }
                if (items.Count != 0)
                {
                    // BeginUpdate and EndUpdate wrap the run on whichever list had focus when the
                    // method started; that list may be null.
                    if (listView1 != null)
                        listView1.BeginUpdate();
                    if (this.StartScan(items, target, eSIMILAR.ExtractDialog.pathComboBox.Text, !eSIMILAR.ExtractDialog.thirdModeRadio.Checked, eSIMILAR.ExtractDialog.secondModeRadio.Checked, eSIMILAR.ExtractDialog.subfoldersCheck.Checked, eSIMILAR.ExtractDialog.hideCheck.Checked, eSIMILAR.ExtractDialog.customNameCheck.Checked, eSIMILAR.ExtractDialog.nameComboBox.Text, (int)eSIMILAR.ExtractDialog.limitNumeric.Value, eSIMILAR.ExtractDialog.keepExtensionCheck.Enabled & eSIMILAR.ExtractDialog.keepExtensionCheck.Checked))
                    {
                        // hideCheck is passed as createFolder. When it is ticked, the folder tree
                        // is rebuilt, then the class browser tree if it shows the same section,
                        // then the file list, so a newly created folder appears.
                        if (eSIMILAR.ExtractDialog.hideCheck.Checked)
                        {
                            eSIMILAR.FolderTree.RebuildTree(100, eSIMILAR.FolderTree.FolderTreeView, eSIMILAR.FolderTree.ActiveSection, (FileEntry3)null);
                            if ((object)eSIMILAR.FolderTree.FolderSection == (object)eSIMILAR.FolderTree.ActiveSection)
                                eSIMILAR.FolderTree.RebuildTree(101, eSIMILAR.ClassBrowser.itemTree, eSIMILAR.FolderTree.FolderSection, (FileEntry3)null);
                            eSIMILAR.FileList.LoadFolder(eSIMILAR.FolderTree.ActiveSection, (TreeNode)null);
                        }
                        // nextFile is never reassigned, so results are always refreshed with an
                        // empty string.
                        if (eSIMILAR.ExtractDialog.thirdModeRadio.Checked || eSIMILAR.ExtractDialog.secondModeRadio.Checked)
                            eSIMILAR.FolderTree.UpdateResults(nextFile);
                    }
                    if (listView1 != null)
                        listView1.EndUpdate();
                }
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Opens the extract form modally on the folder tree, with no starting entry.
    /// </summary>
    public void ShowExtractForm()
    {
        new FormExtract(eSIMILAR.FolderTree, (FileEntry3)null)
        {
            ShowInTaskbar = false
        }.ShowDialog();
    }
    
    /// <summary>
    /// Attaches file to target's index when a target is given, then removes file from its own
    /// folder and from the folder section's entries. Always returns true.
    /// </summary>
    public bool MoveItemToFolder(FileEntry3 target, FileEntry3 file)
    {
        if (target != null)
            target.Index.Attach(file);
        file.Details.RemoveEntry(file);
        eSIMILAR.FolderTree.FolderSection.Entries.Remove(file);
        return true;
    }

    /// <summary>
    /// Matches rows in the focused list that have a Category bit in mask, no excluded bits in
    /// CombineFlags(kind), and are checked (qto) or selected. It sets or clears flag on every
    /// match. Returns whether any row matched, and false when no list has focus.
    /// </summary>
    public bool SetItemFlagForSelection(int flag, int kind, int excluded, int mask, bool set, bool qto)
    {
        ListView listView1 = eSIMILAR.GetFocusedListView();
        bool flag1 = false;
        if (listView1 != null)
        {
            listView1.BeginUpdate();
            foreach (ListViewItem listViewItem in listView1.Items)
            {
                if ((((ListEntry)listViewItem.Tag).Source.Category & mask) != 0 && (((ListEntry)listViewItem.Tag).Source.CombineFlags(kind) & excluded) == 0 && (qto && ((ListEntry)listViewItem.Tag).Source.IsEncrypted || !qto && listViewItem.Selected))
                {
                    flag1 = true;
                    if (set)
                        ((ListEntry)listViewItem.Tag).Source.Flags |= flag;
                    else
                        ((ListEntry)listViewItem.Tag).Source.Flags &= ~flag;
                }
            }
            listView1.EndUpdate();
        }
        return flag1;
    }
    
    /// <summary>
    /// Uses the same row test as SetItemFlagForSelection but flips flag on each row separately, so
    /// rows with mixed states end up inverted rather than uniform.
    /// </summary>
    private bool ToggleItemFlag(int flag, int kind, int excluded, int mask, bool qto)
    {
        ListView listView = eSIMILAR.GetFocusedListView();
        bool flag1 = false;
        if (listView != null)
        {
            listView.BeginUpdate();
            foreach (ListViewItem listViewItem in listView.Items)
            {
                if ((((ListEntry)listViewItem.Tag).Source.Category & mask) != 0 && (((ListEntry)listViewItem.Tag).Source.CombineFlags(kind) & excluded) == 0 && (qto && ((ListEntry)listViewItem.Tag).Source.IsEncrypted || !qto && listViewItem.Selected))
                {
                    flag1 = true;
                    if ((((ListEntry)listViewItem.Tag).Source.Flags & flag) != 0)
                        ((ListEntry)listViewItem.Tag).Source.Flags &= ~flag;
                    else
                        ((ListEntry)listViewItem.Tag).Source.Flags |= flag;
                }
            }
            listView.EndUpdate();
        }
        return flag1;
    }
    
    /// <summary>
    /// Entries with any Flags bit in 51 cannot be checked or unchecked; returns whether the change
    /// was applied.
    /// </summary>
    private bool SetItemChecked(FileEntry3 show, bool check)
    {
        if ((show.Flags & 51) != 0)
            return false;
        show.IsEncrypted = check;
        return true;
    }
    
    /// <summary>
    /// Refuses when GetDetailFlags has bit 16384 or Flags has any bit in 59 (1, 2, 8, 16, 32).
    /// Otherwise it sets or clears bit 16384; -16385 is ~16384.
    /// </summary>
    private bool SetItemMarked(FileEntry3 invalidValue, bool checked_)
    {
        if ((invalidValue.GetDetailFlags() & 16384) != 0 || (invalidValue.Flags & 59) != 0)
            return false;
        if (checked_)
            invalidValue.Flags |= 16384;
        else
            invalidValue.Flags &= -16385;
        return true;
    }
    
    /// <summary>
    /// Uses the same guard as SetItemChecked, then sets or clears Flags bit 4; -5 is ~4.
    /// </summary>
    private bool SetItemLocked(FileEntry3 target, bool set)
    {
        if ((target.Flags & 51) != 0)
            return false;
        if (set)
            target.Flags |= 4;
        else
            target.Flags &= -5;
        return true;
    }
    
    /// <summary>
    /// Updates the two entries in both directions, and skips any side whose Category is 15 or that
    /// has a Flags bit in 51. When adding, the ModifyFlags(4), ModifyState and ApplyLevel calls run
    /// only if ModifyFlags(1, ...) returned false. When removing, ModifyFlags(4) runs only if it
    /// returned true. Each change sets Modified.
    /// </summary>
    private void SyncPairLinks(FileEntry3 invalidValue, FileEntry3 changedValue, bool add)
    {
        if (changedValue.Category == 15 || (changedValue.Flags & 51) != 0)
            return;
        if (add)
        {
            if (!invalidValue.ModifyFlags(1, changedValue, 4))
            {
                invalidValue.ModifyFlags(4, changedValue, 4);
                invalidValue.ModifyState(0, changedValue, 0);
                invalidValue.ApplyLevel(0, changedValue, 0);
                eSIMILAR.FolderTree.Modified = true;
            }
            if (invalidValue.Category != 15 && (invalidValue.Flags & 51) == 0 && !changedValue.ModifyFlags(1, invalidValue, 4))
            {
                changedValue.ModifyFlags(4, invalidValue, 4);
                changedValue.ModifyState(0, invalidValue, 0);
                changedValue.ApplyLevel(0, invalidValue, 0);
                eSIMILAR.FolderTree.Modified = true;
            }
        }
        else
        {
            if (invalidValue.ModifyFlags(1, changedValue, 4))
            {
                invalidValue.ModifyFlags(4, changedValue, 4);
                eSIMILAR.FolderTree.Modified = true;
            }
            if (invalidValue.Category == 15 || (invalidValue.Flags & 51) != 0 || !changedValue.ModifyFlags(1, invalidValue, 4))
                return;
            changedValue.ModifyFlags(4, invalidValue, 4);
            eSIMILAR.FolderTree.Modified = true;
        }
    }

    /// <summary>
    /// For checked (qto) or selected rows in the focused list, either sets bit 4 and adds the entry
    /// to the ResultSet root, or clears bit 4 and removes it. Results are then updated once for the
    /// whole batch. Does nothing when no list has focus.
    /// </summary>
    private void SetItemsInList(bool flag, bool qto)
    {
        ListView listView1 = eSIMILAR.GetFocusedListView();
        if (listView1 == null)
            return;
        listView1.BeginUpdate();
        foreach (ListViewItem listViewItem in listView1.Items)
        {
            if ((qto && ((ListEntry)listViewItem.Tag).Source.IsEncrypted || !qto && listViewItem.Selected))
            {
                if (flag)
                {
                    ((ListEntry)listViewItem.Tag).Source.Flags |= 4;
                    eSIMILAR.FolderTree.ResultSet.Root.AddEntry(((ListEntry)listViewItem.Tag).Source);
                }
                else
                {
                    ((ListEntry)listViewItem.Tag).Source.Flags &= -5;
                    eSIMILAR.FolderTree.ResultSet.Root.RemoveEntry(((ListEntry)listViewItem.Tag).Source);
                }
            }
        }
        eSIMILAR.FolderTree.UpdateResults(string.Empty);
        listView1.EndUpdate();
    }
    
    /// <summary>
    /// Pushes the checked state held in the data into FileList2 and each of the three group panel
    /// lists.
    /// </summary>
    public static void RefreshGroupLists()
    {
        eSIMILAR.FileList2.SyncChecksToList();
        eSIMILAR.GroupPanels[0].SyncCheckedFromData();
        eSIMILAR.GroupPanels[1].SyncCheckedFromData();
        eSIMILAR.GroupPanels[2].SyncCheckedFromData();
    }
    
    /// <summary>
    /// Compares sub-item 8's text exactly, so the match is case-sensitive; a row with fewer than
    /// nine sub-items makes it throw. Returns the first match or null.
    /// </summary>
    private ListViewItem FindItemByPath(ListView list, string root)
    {
        foreach (ListViewItem listViewItem in list.Items)
        {
            if (listViewItem.SubItems[8].Text == root)
                return listViewItem;
        }
        return (ListViewItem)null;
    }
    
    /// <summary>
    /// The text is ignored while the progress bar maximum is 0, so SetProgressMaximum must be
    /// called with a nonzero value first.
    /// </summary>
    public void SetStatusText(string stat)
    {
        if (this.ProgressBar.ProgressBar.Maximum == 0)
            return;
        this.StatusBarLabel.Text = stat;
        this.StatusBar.Refresh();
    }
    
    /// <summary>
    /// Along with the new maximum, resets the minimum and the current value to 0, which restarts
    /// the bar.
    /// </summary>
    public void SetProgressMaximum(int max)
    {
        this.ProgressBar.ProgressBar.Maximum = max;
        this.ProgressBar.ProgressBar.Value = this.ProgressBar.ProgressBar.Minimum = 0;
    }
}
}
