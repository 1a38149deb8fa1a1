using System.Collections.Generic;

// The entries a FileEntry3 is linked to (its similar files), with the state of each link.
public sealed class EntryIndex {
	public Dictionary<FileEntry3, EntryState> Entries = new Dictionary<FileEntry3, EntryState>();

	public EntryIndex() {
	}

	public EntryIndex(EntryIndex source) {
		foreach (KeyValuePair<FileEntry3, EntryState> pair in source.Entries) {
			this.Entries.Add(pair.Key, new EntryState { IsSet = pair.Value.IsSet, Flags = pair.Value.Flags, Level = pair.Value.Level, StateBits = pair.Value.StateBits });
		}
	}

	// Takes an entry out of the index (the entry leaves its folder: MoveItemToFolder, DetachEntry).
	public void Attach(FileEntry3 entry) {
		this.Entries.Remove(entry);
	}

	// Sets the link to an entry as a project file stores it (ReadFileLinks).
	public bool CanAccess(FileEntry3 entry, bool isSet, int level, int stateBits, int flags) {
		this.Entries[entry] = new EntryState { IsSet = isSet, Level = level, StateBits = stateBits, Flags = flags };
		return true;
	}
}
