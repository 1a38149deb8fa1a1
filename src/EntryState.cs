// The link state of one entry in another entry's index (EntryIndex.Entries).
public sealed class EntryState {
	public bool IsSet;
	public int Flags;
	public int Level;
	public int StateBits;
}
