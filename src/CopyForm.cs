using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

// The copy / move / delete worker of the result lists: the main window sets its options, then RunTransfer
// handles the files of the list items one by one and reports each to the item handlers.
public sealed class CopyForm : Form
{
    public delegate bool ListItemHandler(object sender, CopyForm.ListItemEventArgs e);

    public sealed class ListItemEventArgs : EventArgs
    {
        private bool accepted, removed, moved;
        private ListViewItem item;
        private FolderNode target;
        private string sourcePath, targetPath;

        public ListItemEventArgs(bool accepted, ListViewItem item, FolderNode target, string sourcePath, string targetPath, bool removed, bool moved)
        {
            this.accepted = accepted;
            this.item = item;
            this.target = target;
            this.sourcePath = sourcePath;
            this.targetPath = targetPath;
            this.removed = removed;
            this.moved = moved;
        }

        public bool IsAccepted() { return this.accepted; }
        public ListViewItem GetItem() { return this.item; }
        public FolderNode GetTarget() { return this.target; }
        public string GetSourcePath() { return this.sourcePath; }
        public string GetTargetPath() { return this.targetPath; }
        public bool IsRemoved() { return this.removed; }
        public bool IsMoved() { return this.moved; }
    }

    public string destinationPath;
    public bool OpenDestination;
    public bool AskOverwrite;
    public bool SkipExisting;
    public bool KeepOriginalName;
    public bool RenameFiles;
    public bool PreserveDates;
    public bool PreserveAttributes;
    public bool KeepExtension;
    public bool FlashOnFinish;
    public bool UseAnyMatch;
    public bool UseCustomName;
    public string NameTemplate;
    public int StartNumber;
    public string Pattern;
    public int PatternLimit;
    public bool Overwrite;
    public bool DeleteMode;
    public bool SendToRecycleBin;
    public string excludeFilter;
    public string includeFilter;
    public bool ExportQuotes;
    public bool ModeFirst;
    public bool ModeSecond;
    public bool ModeThird;
    public string FilterValue;
    public bool IncludeArchive;
    public bool IncludeReadOnly;
    public bool ShowLog;
    public bool PreviousRun;
    public bool LookaheadFirst;
    public bool LookaheadSecond;
    public bool LookaheadThird;
    public bool AutoClose;
    public string startupPath;
    public StringBuilder logBuilder;
    public List<string> itemNames;
    public Dictionary<string, FormatHelper.CacheEntry> itemsByName;

    private List<CopyForm.ListItemHandler> itemHandlers = new List<CopyForm.ListItemHandler>();

    public void AddItemHandler(CopyForm.ListItemHandler handler)
    {
        this.itemHandlers.Add(handler);
    }

    // Copies, moves (Overwrite: the source goes), deletes or recycles (DeleteMode, SendToRecycleBin; FormatHelper.DeleteFile) the file of each
    // item (its Tag is a ListEntry); the handlers learn what became of each item. A name that is taken is given a
    // sequence number or the template (UseAnyMatch / UseCustomName), else skipped (SkipExisting) or asked about
    // (AskOverwrite). Done files go to copy.log (LookaheadFirst), failed ones to error.log (LookaheadSecond) in the log
    // folder (startupPath's first part): Options' "Write logs".
    public void RunTransfer(Form owner, object target, List<ListViewItem> items, int firstColumn, int secondColumn, int thirdColumn, int fourthColumn, int fifthColumn)
    {
        int number = this.StartNumber;
        string logFolder = this.startupPath == null ? string.Empty : this.startupPath.Split('|')[0];
        StringBuilder errors = new StringBuilder();
        Cursor.Current = Cursors.WaitCursor;
        foreach (ListViewItem item in items)
        {
            string source = ((ListEntry)item.Tag).Source.FullPath;
            string destination = string.Empty;
            bool accepted = false;
            try
            {
                if (this.DeleteMode)
                {
                    if (!(accepted = FormatHelper.DeleteFile(!this.SendToRecycleBin, source)))
                        throw new IOException(source);
                }
                else
                {
                    string name = Path.GetFileName(source);
                    if (this.RenameFiles && this.UseCustomName)
                        name = this.TemplateName(number++, source);
                    destination = Path.Combine(this.destinationPath, name);
                    for (int index = 1; File.Exists(destination) && destination != source && this.KeepOriginalName && (this.UseAnyMatch || this.UseCustomName) && index < 100000; index++)
                        destination = Path.Combine(this.destinationPath, this.UseAnyMatch ? Path.GetFileNameWithoutExtension(source) + this.Pattern + index.ToString().PadLeft(this.PatternLimit, '0') + Path.GetExtension(source) : this.TemplateName(index, source));
                    if (accepted = destination != source && (!File.Exists(destination) || (this.AskOverwrite ? MessageBox.Show(owner, destination, this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes : !this.SkipExisting)))
                    {
                        if (this.Overwrite)
                        {
                            File.Delete(destination);
                            File.Move(source, destination);
                        }
                        else
                        {
                            File.Copy(source, destination, true);
                            if (this.PreserveDates)
                            {
                                File.SetCreationTime(destination, File.GetCreationTime(source));
                                File.SetLastWriteTime(destination, File.GetLastWriteTime(source));
                            }
                            if (this.PreserveAttributes)
                                File.SetAttributes(destination, File.GetAttributes(source));
                        }
                    }
                }
                if (accepted && this.LookaheadFirst)
                    FormatHelper.WriteFile(logFolder + StringTable.aij(272664275), source + "\t" + destination + Environment.NewLine, true);
            }
            catch (Exception exception)
            {
                if (!(exception is IOException || exception is UnauthorizedAccessException))
                    throw;
                accepted = false;
                errors.Append(source + "\t" + exception.Message + Environment.NewLine);
                if (this.LookaheadSecond)
                    FormatHelper.WriteFile(logFolder + StringTable.aij(272664262), source + "\t" + destination + "\t" + exception.Message + Environment.NewLine, true);
            }
            CopyForm.ListItemEventArgs e = new CopyForm.ListItemEventArgs(accepted, item, (FolderNode)target, source, destination, this.DeleteMode, this.Overwrite && !this.DeleteMode);
            foreach (CopyForm.ListItemHandler handler in this.itemHandlers)
                handler(this, e);
        }
        Cursor.Current = Cursors.Default;
        if (this.ShowLog && errors.Length != 0)
        {
            LogViewerForm viewer = new LogViewerForm();
            viewer.ShowAt(owner.Left, owner.Bottom, owner.Width);
            viewer.LogTextBox.Text = errors.ToString();
            viewer.Show(owner);
        }
    }

    private string TemplateName(int number, string source)
    {
        string name = CopyForm.IsMatch(false, number, File.GetCreationTime(source), File.GetLastWriteTime(source), this.NameTemplate, source);
        return this.KeepExtension ? Path.ChangeExtension(name, Path.GetExtension(source)) : name;
    }

    // Whether a name of the '|'-separated list names matches one of the '|'-separated patterns
    // (wildcards * and ?, or regular expressions when isRegex).
    public static bool IsMatch(string patterns, string names, RegexOptions options, bool isRegex)
    {
        foreach (string pattern in patterns.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string expression = isRegex ? pattern : "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            foreach (string name in names.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Regex.IsMatch(name, expression, options))
                    return true;
            }
        }
        return false;
    }

    // The file name a rename template gives (tokens of LabelTables; a run of n '#' is the number with n digits).
    // A preview names the original file and folder by their token labels.
    public static string IsMatch(bool preview, int number, DateTime created, DateTime modified, string template, string path)
    {
        LabelTables tables = new LabelTables();
        string[] formats = new string[] { "yyyy", "yy", "MM", "dd", "HH", "mm", "ss", "ddd", "yyyyMMdd" };
        Dictionary<string, string> values = new Dictionary<string, string>();
        values[tables.FirstTokens[0]] = preview ? StringTable.aij(272631181) : Path.GetFileNameWithoutExtension(path);
        values[tables.FirstTokens[1]] = preview ? StringTable.aij(272631283) : Path.GetFileName(Path.GetDirectoryName(path));
        values[tables.FirstTokens[2]] = Path.GetExtension(path).TrimStart('.');
        for (int index = 0; index < formats.Length; index++)
        {
            values[tables.SecondTokens[index]] = created.ToString(formats[index]);
            values[tables.ThirdTokens[index]] = modified.ToString(formats[index]);
        }
        List<string> tokens = new List<string>(values.Keys);
        tokens.Sort((a, b) => b.Length - a.Length);
        string expression = string.Join("|", tokens.ConvertAll(Regex.Escape).ToArray()) + "|#+";
        return Regex.Replace(template, expression, m => values.ContainsKey(m.Value) ? values[m.Value] : number.ToString().PadLeft(m.Length, '0'));
    }
}
