/*
 * Keeps a two-level index of file entries in memory, keyed by fragments of each lower-cased file
 * name, and loads it from and saves it to a binary file whose header is a marker string, a version
 * and an entry count. Add, take, remove and find calls all derive the same pair of keys from an
 * entry, so they land in one small list. LoadIndex clears the index and reads it while IsLoading
 * is true; the stop and cancel buttons clear that flag to end the read early. SaveIndex writes the
 * header, then the entries, then rewrites the header with the final count. Progress goes to this
 * form's bar or to the main window's bar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using eSIMILAR;

public sealed class CacheBuildForm : Form
{
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Outer key is the first two characters of the padded lower-cased name; inner key is its last
    /// two plus a suffix chosen by Category bit 0x100. Each inner list holds the entries sharing
    /// both keys.
    /// </summary>
    public Dictionary<String, Dictionary<String, List<FileEntry3>>> EntryIndex = new Dictionary<String, Dictionary<String, List<FileEntry3>>>();
    public Dictionary<String, List<FileEntry3>> PendingEntries = new Dictionary<String, List<FileEntry3>>();
    /// <summary>
    /// Path last loaded; LoadIndex skips reloading when asked for the same path again.
    /// </summary>
    public String currentPath = String.Empty;
    public bool PathExists;
    /// <summary>
    /// True after ResetIndex, so SaveIndex truncates the file instead of appending to it.
    /// </summary>
    public bool CreateNewFile;
    public bool IsAutoRun;
    public bool IsIndexEnabled;
    public bool IndexChanged;
    /// <summary>
    /// Read by ReadEntries on every entry; clearing it stops a load in progress.
    /// </summary>
    public bool IsLoading;
    public bool IsBuildMode;
    public int ProcessedCount;
    public int ReadLineCount;
    public int WriteLineCount;
    public int SourceId;

    private Label messageLabel;
    private Button okButton;
    private Button cancelButton;
    private ProgressBar progressBar;
    private Button stopButton;
    private CheckBox filterCheckBox;
    private ToolTip toolTip;

    public CacheBuildForm(int sourceId, bool indexEnabled)
    {
        InitializeComponent();
        IsIndexEnabled = indexEnabled;
        SourceId = sourceId;
    }

    /// <summary>
    /// Runs on first Show. Build mode shows only the stop button; otherwise OK, cancel and the
    /// filter box are shown and the message includes the current priority and opacity option
    /// values.
    /// </summary>
    private void CacheBuildForm_Load(object sender, EventArgs e)
    {
        if (IsBuildMode)
        {
            Text = StringTable.aij(272661894);
            messageLabel.Text = StringTable.aij(272661969);
        }
        else
        { 
            Text = StringTable.aij(272661998);
            messageLabel.Text = 
                StringTable.aij(272661761) + 
                eSIMILAR.eSIMILAR.Options.PriorityComboBox.Text + 
                StringTable.aij(272661832) + 
                eSIMILAR.eSIMILAR.Options.OpacityBox.Value + 
                StringTable.aij(272661871);
        }
        // Both bars start at 0..100 here; ReadEntries and WriteEntries later set Maximum to the
        // entry count.
        progressBar.Minimum = progressBar.Value = 0;
        progressBar.Maximum = 100;
        eSIMILAR.eSIMILAR.Instance.ProgressBar.Minimum = eSIMILAR.eSIMILAR.Instance.ProgressBar.Value = 0;
        eSIMILAR.eSIMILAR.Instance.ProgressBar.Maximum = 100;
        okButton.Enabled = true;
        okButton.Update();
        cancelButton.Enabled = true;
        cancelButton.Update();
        cancelButton.Select();
        filterCheckBox.Enabled = true;
        IsLoading = false;
        stopButton.Visible = IsBuildMode;
        okButton.Visible = cancelButton.Visible = !IsBuildMode;
        filterCheckBox.Visible = okButton.Visible;
    }

    /// <summary>
    /// An entry is stale when its file is gone or it has any of flag bits 0x1, 0x2, 0x10 or 0x20,
    /// the same mask other methods here test.
    /// </summary>
    private bool IsStale(FileEntry3 entry)
    {
        if (!File.Exists(entry.FullPath) || (entry.Flags & (0x1 | 0x2 | 0x10 | 0x20)) != 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sums the sizes of all inner lists; with removeStale it first drops stale entries from each
    /// list, so the sum counts only the survivors.
    /// </summary>
    private int CountEntries(bool removeStale)
    {
        int count = 0;
        foreach (Dictionary<String, List<FileEntry3>> bucket in EntryIndex.Values)
        {
            foreach (List<FileEntry3> list in bucket.Values)
            {
                if (removeStale)
                {
                    list.RemoveAll(IsStale);
                }
                count += list.Count;
            }
        }
        return count;
    }

    /// <summary>
    /// Rejects flagged entries, then applies a per-category threshold: category 0x2 is tested first
    /// and needs its payload's width times height above the minimum area for the current priority
    /// index; category 0x4 needs its hit Mode above the opacity option. checkExists adds a
    /// file-existence test.
    /// </summary>
    private bool IsWorthCaching(FileEntry3 entry, bool checkExists)
    {
        if ((entry.Flags & (0x1 | 0x2 | 0x10 | 0x20)) != 0)
        {
            return false;
        }
        if ((entry.Category & (0x2)) != 0)
        {
            if ((EntryPayload)entry.Cookie != null && ((EntryPayload)entry.Cookie).Width * ((EntryPayload)entry.Cookie).Height <= ScanSession.MinPictureAreas[eSIMILAR.eSIMILAR.Options.PriorityIndex])
            {
                return false;
            }
        }
        else if ((entry.Category & (0x4)) != 0)
        {
            if ((decimal)((SearchHit)entry.Cookie).Mode <= eSIMILAR.eSIMILAR.Options.OpacityValue)
            {
                return false;
            }
        }
        if (checkExists && !File.Exists(entry.FullPath))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns false when indexing is off or when the list already contains the entry by
    /// FileEntry3's equality. Otherwise it creates the missing outer and inner levels, appends the
    /// entry and marks the index as changed. Example: "photo.png" gives name "photo", outer key
    /// "ph" and inner key "to" plus suffix; "a.jpg" is padded to "a___", giving "a_" and "__" plus
    /// suffix.
    /// </summary>
    public bool AddEntry(FileEntry3 entry)
    {
        if (IsIndexEnabled)
        {
            String name = Path.GetFileNameWithoutExtension(entry.FullPath.ToLower()).PadRight(4, '_');
            String outerKey = name.Substring(0, 2);
            String innerKey = name.Substring(name.Length - 2, 2) + ((entry.Category & 0x100) != 0 ? StringTable.aij(272684090) : StringTable.aij(272662154));
            if (EntryIndex.ContainsKey(outerKey))
            {
                if (EntryIndex[outerKey].ContainsKey(innerKey))
                {
                    if (EntryIndex[outerKey][innerKey].Contains(entry))
                    {
                        return false;
                    }
                }
                else
                {
                    EntryIndex[outerKey].Add(innerKey, new List<FileEntry3>());
                }
            }
            else
            {
                EntryIndex.Add(outerKey, new Dictionary<String, List<FileEntry3>>());
                EntryIndex[outerKey].Add(innerKey, new List<FileEntry3>());
            }
            EntryIndex[outerKey][innerKey].Add(entry);
            IndexChanged = true;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Adds only entries that pass IsWorthCaching without an existence check and that FindEntry
    /// does not already match. The stored object is a fresh copy with several fields zeroed and
    /// SourceId stamped in as a UInt16.
    /// </summary>
    public bool TryAddEntry(FileEntry3 entry, bool matchSize, bool matchPath)
    {
        if (IsIndexEnabled && IsWorthCaching(entry, false) && FindEntry(entry, matchSize, matchPath, false) == null)
        {
            FileEntry3 copy = new FileEntry3(
                entry.FullPath,
                String.Empty,
                entry.Description,
                false,
                false,
                0,
                entry.Category,
                entry.Depth,
                0,
                0,
                entry.Size,
                entry.Attributes,
                entry.Created,
                entry.Modified,
                (UInt16)SourceId,
                entry.Cookie,
                (FolderNode)null,
                (EntryIndex)null,
                entry.Handle,
                entry.Revision
            );
            // ProcessedCount counts only copies actually added.
            if (AddEntry(copy))
            {
                ProcessedCount++;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Finds the first entry in the same bucket with the same file name, creation time and size,
    /// optionally the same full path and the same details caption, and removes it from its list.
    /// Returns null if nothing matches or the removal fails.
    /// </summary>
    public FileEntry3 TakeEntry(FileEntry3 entry, bool matchPath, bool matchDetails)
    {
        if (IsIndexEnabled)
        {
            String name = Path.GetFileNameWithoutExtension(entry.FullPath.ToLower()).PadRight(4, '_');
            String outerKey = name.Substring(0, 2);
            String innerKey = name.Substring(name.Length - 2, 2) + ((entry.Category & 0x100) != 0 ? StringTable.aij(272684090) : StringTable.aij(272662154));
            FileEntry3 found = null;
            if (EntryIndex.ContainsKey(outerKey) && EntryIndex[outerKey].ContainsKey(innerKey))
            {
                List<FileEntry3> list = EntryIndex[outerKey][innerKey];
                // Both names are lower-cased, so this comparison ignores case, like the
                // case-insensitive compares in FindEntry.
                String fileName = Path.GetFileName(entry.FullPath.ToLower());
                foreach (FileEntry3 candidate in list)
                {
                    if (candidate != null && Path.GetFileName(candidate.FullPath.ToLower()) == fileName && candidate.Created == entry.Created && candidate.Size == entry.Size)
                    {
                        if (!matchPath || entry.FullPath.ToLower() == candidate.FullPath.ToLower())
                        {
                            if (!matchDetails || (candidate.Details != null && entry.Details.Caption == candidate.Details.Caption))
                            {
                                found = candidate;
                                break;
                            }
                        }
                    }
                }
                if (found != null && !list.Remove(found))
                {
                    return null;
                }
            }
            return found;
        }
        return null;
    }

    /// <summary>
    /// Removes one entry equal to the given one from its bucket and reports whether it was there.
    /// </summary>
    public bool RemoveEntry(FileEntry3 entry)
    {
        if (IsIndexEnabled)
        {
            String name = Path.GetFileNameWithoutExtension(entry.FullPath.ToLower()).PadRight(4, '_');
            String outerKey = name.Substring(0, 2); 
            String innerKey = name.Substring(name.Length - 2, 2) + ((entry.Category & 0x100) != 0 ? StringTable.aij(272684090) : StringTable.aij(272662154));
            if (EntryIndex.ContainsKey(outerKey) && EntryIndex[outerKey].ContainsKey(innerKey) && EntryIndex[outerKey][innerKey].Contains(entry))
            {
                EntryIndex[outerKey][innerKey].Remove(entry);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first unflagged entry in the bucket with the same file name ignoring case.
    /// matchSize adds creation time and size, matchPath the full path, matchDetails the details
    /// caption.
    /// </summary>
    public FileEntry3 FindEntry(FileEntry3 entry, bool matchSize, bool matchPath, bool matchDetails)
    {
        if (IsIndexEnabled)
        {
            String name = Path.GetFileNameWithoutExtension(entry.FullPath.ToLower()).PadRight(4, '_');
            String outerKey = name.Substring(0, 2);
            String innerKey = name.Substring(name.Length - 2, 2) + ((entry.Category & 0x100) != 0 ? StringTable.aij(272684090) : StringTable.aij(272662154));
            if (EntryIndex.ContainsKey(outerKey) && EntryIndex[outerKey].ContainsKey(innerKey))
            {
                List<FileEntry3> list = EntryIndex[outerKey][innerKey];
                String fileName = Path.GetFileName(entry.FullPath.ToLower());
                foreach (FileEntry3 candidate in list)
                {
                    if (candidate != null && String.Compare(Path.GetFileName(candidate.FullPath), fileName, true) == 0 && (candidate.Flags & (0x1 | 0x2 | 0x10 | 0x20)) == 0)
                    {
                        if (!matchSize || (candidate.Created == entry.Created && candidate.Size == entry.Size))
                        {
                            if (!matchPath || String.Compare(entry.FullPath, candidate.FullPath, true) == 0)
                            {
                                if (!matchDetails || candidate.Details != null && (entry.Details.Caption == candidate.Details.Caption))
                                {
                                    return candidate;
                                }
                            }
                        }
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Collects every matching entry instead of the first one. Creation time and size always have
    /// to match here, and flagged entries are not skipped.
    /// </summary>
    public List<FileEntry3> FindEntries(FileEntry3 entry, bool matchPath, bool matchDetails)
    {
        List<FileEntry3> result = new List<FileEntry3>();
        if (IsIndexEnabled)
        {
            String name = Path.GetFileNameWithoutExtension(entry.FullPath.ToLower()).PadRight(4, '_');
            String outerKey = name.Substring(0, 2);
            String innerKey = name.Substring(name.Length - 2, 2) + ((entry.Category & 0x100) != 0 ? StringTable.aij(272684090) : StringTable.aij(272662154));
            if (EntryIndex.ContainsKey(outerKey) && EntryIndex[outerKey].ContainsKey(innerKey))
            {
                List<FileEntry3> list = EntryIndex[outerKey][innerKey];
                String fileName = Path.GetFileName(entry.FullPath.ToLower());
                foreach (FileEntry3 candidate in list)
                {
                    if (candidate != null && String.Compare(Path.GetFileName(candidate.FullPath), fileName, true) == 0 && candidate.Created == entry.Created && candidate.Size == entry.Size)
                    {
                        if (!matchPath || String.Compare(entry.FullPath, candidate.FullPath, true) == 0)
                        {
                            if (!matchDetails || candidate.Details != null && (entry.Details.Caption == candidate.Details.Caption))
                            {
                                result.Add(candidate);
                            }
                        }
                    }
                }
            }
        }
        return result;
    }

    private String ReadLine(StreamReader reader)
    {
        ReadLineCount++;
        return reader.ReadLine();
    }

    /// <summary>
    /// Counts the call even when writer is null.
    /// </summary>
    private void WriteLine(StreamWriter writer, Object value)
    {
        WriteLineCount++;
        if (writer != null)
        {
            writer.WriteLine(value);
        }
    }

    /// <summary>
    /// Reads count records of the given version into the index, stamping each with SourceId in
    /// Rank. With onlyValid, records that fail IsWorthCaching, including files no longer on disk,
    /// are dropped. Any exception yields false.
    /// </summary>
    private bool ReadEntries(bool showMain, bool showDialog, Int32 version, Int32 count, BinaryReader reader, bool onlyValid)
    {
        try
        {
            Int32 i;
            if (showDialog)
            {
                progressBar.Value = progressBar.Minimum = 0;
                progressBar.Maximum = count;
            }
            else if (showMain)
            {
                eSIMILAR.eSIMILAR.Instance.ProgressBar.Value = eSIMILAR.eSIMILAR.Instance.ProgressBar.Minimum = 0;
                eSIMILAR.eSIMILAR.Instance.ProgressBar.Maximum = count;
            }
            ProcessedCount = 0;
            for (i = 0; i < count; i++)
            {
                // A stop or cancel click clears IsLoading. Indexing is then switched off and true
                // is returned, so LoadIndex discards the partial index because IsIndexEnabled is
                // false.
                if (!IsLoading)
                {
                    IsIndexEnabled = false;
                    return true;
                }
                FileEntry3 entry = new FileEntry3();
                eSIMILAR.eSIMILAR.ReadFileEntry(reader, entry, version, false);
                entry.Rank = (UInt16)SourceId;
                if (showDialog)
                {
                    progressBar.Increment(1);
                    // Post-increment pumps messages at entries 0, 10, 20 and so on, which lets the
                    // stop and cancel clicks be handled during the loop.
                    if ((ProcessedCount++) % 10 == 0)
                    {
                        Application.DoEvents();
                    }
                }
                else if (showMain)
                {
                    eSIMILAR.eSIMILAR.Instance.ProgressBar.Increment(1);
                    if ((ProcessedCount++) % 10 == 0)
                    {
                        Application.DoEvents();
                    }
                }
                if (!onlyValid || IsWorthCaching(entry, true))
                {
                    AddEntry(entry);
                }
            }
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// count is both input and output: on entry it sets the progress maximum, and on return it
    /// holds the number of entries visited and not skipped by the onlyValid filter. Only entries
    /// whose Position is 0 are written; ClearUsageFlags sets Position back to 0.
    /// </summary>
    private bool WriteEntries(bool showMain, bool showDialog, ref Int32 count, BinaryWriter writer, bool onlyValid)
    {
        try
        {
            if (showDialog)
            {
                progressBar.Value = progressBar.Minimum = 0;
                progressBar.Maximum = count;
            }
            else if (showMain)
            {
                eSIMILAR.eSIMILAR.Instance.ProgressBar.Value = eSIMILAR.eSIMILAR.Instance.ProgressBar.Minimum = 0;
                eSIMILAR.eSIMILAR.Instance.ProgressBar.Maximum = count;
            }
            count = 0;
            foreach (Dictionary<String, List<FileEntry3>> bucket in EntryIndex.Values)
            {
                foreach (List<FileEntry3> list in bucket.Values)
                {
                    foreach (FileEntry3 entry in list)
                    {
                        if (entry.Position == 0)
                        {
                            if (onlyValid && !IsWorthCaching(entry, false))
                            {
                                continue;
                            }
                            eSIMILAR.eSIMILAR.WriteFileEntry(writer, entry);
                        }
                        if (showDialog)
                        {
                            progressBar.Increment(1);
                            if ((count++) % 10 == 0)
                            {
                                Application.DoEvents();
                            }
                        }
                        else if (showMain)
                        {
                            eSIMILAR.eSIMILAR.Instance.ProgressBar.Increment(1);
                            if ((count++) % 10 == 0)
                            {
                                Application.DoEvents();
                            }
                        }
                        else
                        {
                            count++;
                        }
                    }
                }
            }
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Reloads only when indexing is on and the path differs from currentPath. A missing directory
    /// fails the load; a missing file leaves an empty index that is already marked new and changed
    /// by ResetIndex.
    /// </summary>
    public bool LoadIndex(bool showMain, bool showDialog, String path, bool onlyValid)
    {
        bool result = true;
        Cursor previousCursor = Cursor.Current;
        if (IsIndexEnabled && currentPath != path)
        {
            if (result = Directory.Exists(Path.GetDirectoryName(path)))
            {
                ResetIndex(true);
                currentPath = path;
                PathExists = File.Exists(path);
                if (PathExists)
                {
                    // The form itself is shown in build mode only when progress is not going to
                    // the main window.
                    if (showDialog && !showMain)
                    {
                        IsBuildMode = true;
                        Show();
                        Application.DoEvents();
                    }
                    IsLoading = true;
                    try
                    {
                        using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                        {
                            using (BinaryReader reader = new BinaryReader(stream, Encoding.GetEncoding(932)))
                            {
                                try
                                {
                                    Cursor.Current = Cursors.WaitCursor;
                                    // A wrong marker string fails the load before any version or
                                    // count is read.
                                    if (result = reader.ReadString() == StringTable.aij(272662194))
                                    {
                                        Int32 version = reader.ReadInt32();
                                        Int32 count = reader.ReadInt32();
                                        if (result = ReadEntries(showMain, showDialog, version, count, reader, onlyValid))
                                        {
                                            // A successful read means the file matches memory, so
                                            // the next save need neither truncate nor write
                                            // anything.
                                            CreateNewFile = false;
                                            IndexChanged = false;
                                        }
                                    }
                                }
                                catch
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                    catch
                    {
                        result = false;
                    }
                    IsLoading = false;
                    if (showDialog)
                    {
                        IsBuildMode = false;
                        Hide();
                    }
                }
            }
        }
        // On any failure, or after a stopped read, the index is discarded and indexing is switched
        // off, so later add and find calls return false, null or an empty list.
        if (!IsIndexEnabled || !result)
        {
            EntryIndex = new Dictionary<String, Dictionary<String, List<FileEntry3>>>();
            currentPath = String.Empty;
            IsIndexEnabled = false;
            PathExists = false;
            ProcessedCount = 0;
        }
        Cursor.Current = previousCursor;
        return result;
    }

    /// <summary>
    /// Writes only when indexing is on and something changed. CreateNewFile picks truncation;
    /// otherwise the file is opened as is and new entries are appended after its existing content.
    /// </summary>
    public bool SaveIndex(bool showMain, bool showDialog, String path, bool onlyValid)
    {
        bool result = true;
        Cursor previousCursor = Cursor.Current;
        if (IsIndexEnabled && IndexChanged)
        {
            try
            {
                using (FileStream stream = new FileStream(path, CreateNewFile ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write))
                {
                    using (BinaryWriter writer = new BinaryWriter(stream, Encoding.GetEncoding(932)))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        try
                        {
                            // A provisional header using the current total is written first, so a
                            // newly created file starts with a header before the entries.
                            Int32 count = CountEntries(false);
                            stream.Seek(0, SeekOrigin.Begin);
                            writer.Write(StringTable.aij(272662194));
                            writer.Write(eSIMILAR.eSIMILAR.CurrentVersion);
                            writer.Write(count);
                            // Entries go after whatever the file already holds: just the header
                            // for a new file, or the existing records otherwise.
                            stream.Seek(0, SeekOrigin.End);
                            WriteLineCount = 0;
                            result = WriteEntries(showMain, showDialog, ref count, writer, onlyValid);
                            // The same marker and version are written again, so the header keeps
                            // its length and only the count changes, leaving the entries after it
                            // untouched.
                            stream.Seek(0, SeekOrigin.Begin);
                            writer.Write(StringTable.aij(272662194));
                            writer.Write(eSIMILAR.eSIMILAR.CurrentVersion);
                            writer.Write(count);
                        }
                        catch
                        {
                            result = false;
                        }
                    }
                }
            }
            catch
            {
                result = false;
            }
            // Both flags are cleared even when writing failed.
            CreateNewFile = false;
            IndexChanged = false;
            Cursor.Current = previousCursor;
        }
        return result;
    }

    /// <summary>
    /// Marks the index as new and changed, so the next SaveIndex truncates the file and writes
    /// every entry. clear also empties the index.
    /// </summary>
    public void ResetIndex(Boolean clear)
    {
        if (clear)
        {
            EntryIndex = new Dictionary<String, Dictionary<String, List<FileEntry3>>>();
        }
        CreateNewFile = true;
        IndexChanged = true;
        ProcessedCount = 0;
    }

    /// <summary>
    /// Resets Position to 0 on entries that have a Cookie and, with onlyValid, pass IsWorthCaching,
    /// so the next WriteEntries writes them again. ProcessedCount counts them.
    /// </summary>
    public bool ClearUsageFlags(Boolean onlyValid)
    {
        try
        {
            foreach (Dictionary<String, List<FileEntry3>> bucket in EntryIndex.Values)
            {
                foreach (List<FileEntry3> list in bucket.Values)
                {
                    foreach (FileEntry3 entry in list)
                    {
                        if (entry.Cookie != null)
                        {
                            if (!onlyValid || IsWorthCaching(entry, false))
                            {
                                entry.Position = 0;
                                ProcessedCount++;
                            }
                        }
                    }
                }
            }
        }
        catch
        {
            return false;
        }
        return true;
    }

    private void okButton_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Outside a load this closes the dialog with Cancel. During a load it only clears IsLoading,
    /// which ends ReadEntries at its next entry.
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e)
    {
        if (!IsLoading)
        {
            DialogResult = DialogResult.Cancel;
        }
        IsLoading = false;
    }

    /// <summary>
    /// Closing is refused while a load runs, so the loop never runs against a closed form.
    /// </summary>
    private void CacheBuildForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (IsLoading)
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Same stop signal as cancel, but it never closes the form.
    /// </summary>
    private void stopButton_Click(object sender, EventArgs e)
    {
        IsLoading = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a fixed tool window without a control box, so the form can only be closed through its
    /// buttons and the FormClosing check.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(CacheBuildForm));
        this.messageLabel = new System.Windows.Forms.Label();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.stopButton = new System.Windows.Forms.Button();
        this.filterCheckBox = new System.Windows.Forms.CheckBox();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.SuspendLayout();
        // 
        // messageLabel
        // 
        this.messageLabel.Location = new System.Drawing.Point(8, 8);
        this.messageLabel.Name = StringTable.aij(272662182);
        this.messageLabel.Size = new System.Drawing.Size(368, 40);
        this.messageLabel.TabIndex = 0;
        this.messageLabel.Text = StringTable.aij(272683445);
        // 
        // okButton
        // 
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.okButton.Location = new System.Drawing.Point(301, 76);
        this.okButton.Name = StringTable.aij(272662226);
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 2;
        this.okButton.Text = StringTable.aij(272662237);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.okButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.cancelButton.Location = new System.Drawing.Point(221, 76);
        this.cancelButton.Name = StringTable.aij(272681638);
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = StringTable.aij(272681800);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
        // 
        // progressBar
        // 
        this.progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.progressBar.Location = new System.Drawing.Point(8, 53);
        this.progressBar.Name = StringTable.aij(272662216);
        this.progressBar.Size = new System.Drawing.Size(368, 15);
        this.progressBar.TabIndex = 4;
        // 
        // stopButton
        // 
        this.stopButton.Location = new System.Drawing.Point(152, 76);
        this.stopButton.Name = StringTable.aij(272668944);
        this.stopButton.Size = new System.Drawing.Size(75, 24);
        this.stopButton.TabIndex = 5;
        this.stopButton.Text = StringTable.aij(272681800);
        this.stopButton.UseVisualStyleBackColor = true;
        this.stopButton.Click += new EventHandler(this.stopButton_Click);
        // 
        // filterCheckBox
        // 
        this.filterCheckBox.AutoSize = true;
        this.filterCheckBox.Location = new System.Drawing.Point(10, 80);
        this.filterCheckBox.Name = StringTable.aij(272662270);
        this.filterCheckBox.Size = new System.Drawing.Size(137, 16);
        this.filterCheckBox.TabIndex = 6;
        this.filterCheckBox.Text = StringTable.aij(272662039);
        this.toolTip.SetToolTip(this.filterCheckBox, StringTable.aij(272662064));
        this.filterCheckBox.UseVisualStyleBackColor = true;
        // 
        // CacheBuildForm
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(387, 108);
        this.ControlBox = false;
        this.Controls.Add(this.filterCheckBox);
        this.Controls.Add(this.stopButton);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.messageLabel);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Icon = ((Icon)(resources.GetObject(StringTable.aij(272681779))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.aij(272662433);
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.aij(272662480);
        this.FormClosing += new FormClosingEventHandler(this.CacheBuildForm_FormClosing);
        this.Load += new EventHandler(this.CacheBuildForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
