using System.Collections.Generic;

// The file list of a project section: the package path and the entries, in file order.
public sealed class ChangeLog {
	public string dua = string.Empty;
	public List<FileEntry3> Items = new List<FileEntry3>();

	// Takes an entry out of the list.
	public void Remove(FileEntry3 entry) {
		this.Items.Remove(entry);
	}

	// Adds an entry to the list; when 'unique', only if it is not in it yet.
	public void Add(FileEntry3 entry, bool unique) {
		if (!unique || !this.Items.Contains(entry)) {
			this.Items.Add(entry);
		}
	}
}
