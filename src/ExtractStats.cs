// One section of a project: its file list, its folder tree and its counters.
public sealed class ExtractStats {
	public bool atq;
	public string atr = string.Empty;
	public ChangeLog Entries = new ChangeLog();
	public FolderNode Root = new FolderNode();
	public int FolderCount;
	public int FileCount;
	public int PictureCount;
	public int MusicCount;
}
