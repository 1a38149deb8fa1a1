using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ionic.Zip;

// Extracts an archived file (or, with no file given, every archived file of the session's active section)
// into a folder the user picks.
public sealed class FormExtract : Form
{
    private ScanSession session;
    private FileEntry3 entry;

    public FormExtract(ScanSession session, FileEntry3 entry)
    {
        this.session = session;
        this.entry = entry;
        this.Load += new EventHandler(this.FormExtract_Load);
    }

    private void FormExtract_Load(object sender, EventArgs e)
    {
        using (FolderBrowserDialog dialog = new FolderBrowserDialog())
        {
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                foreach (FileEntry3 file in this.entry != null ? new List<FileEntry3> { this.entry } : this.session.ActiveSection.Entries.Items)
                {
                    if (file.Depth == (int)eSIMILAR.FileIO.Archive && file.Handle != null)
                        ((ZipEntry)file.Handle).Extract(dialog.SelectedPath, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }
        this.Close();
    }
}
