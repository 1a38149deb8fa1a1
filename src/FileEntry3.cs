/*
 * Models an indexed file entry whose optional EntryIndex maps related entries to per-entry
 * EntryState records holding Flags, StateBits, Level and IsSet. CollectMatches filters that map
 * into a result list. RemoveStale prunes the map and gathers Category bits. ModifyFlags,
 * ModifyState, ApplyLevel and ResetState read or edit one mapped entry's state, chosen by an
 * operation code. ListEntry, SearchHit and EntryPayload pair an entry with list-view, search or
 * image data, and TextBytes holds small text and byte helpers. The copy constructors copy nested
 * FileEntry3, FolderNode and EntryIndex objects, but share other object references.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

public sealed class FileEntry3 {
	public int   Flags;
	public bool  IsEncrypted;
	public bool  IsDirty;
	public int   Category;
	public int   Depth;
	public int   Rank;
	public int   Owner;
	public long  Size;
	public int   Kind;
	public object Cookie;
	public int   Position;
	public FolderNode    Details;
	public EntryIndex    Index;
	public object Handle;
	public int   Revision;

	public string FullPath = String.Empty;
	public string Name = String.Empty;
	public string Label = String.Empty;
	public string Description = String.Empty;
	public FileAttributes Attributes = FileAttributes.Normal;
	public DateTime      Created = DateTime.Today;
	public DateTime      Modified = DateTime.Today;
	public List<ulong>   Offsets = new List<ulong>();

	public FileEntry3() {
	}

	/// <summary>
	/// Strings go through String.Copy and Offsets gets a new list. Details and Index are copied
	/// through their own copy constructors when present, while Cookie and Handle keep pointing at
	/// the source's objects.
	/// </summary>
	public FileEntry3(FileEntry3 source) {
		this.Flags = source.Flags;
		this.IsEncrypted = source.IsEncrypted;
		this.IsDirty = source.IsDirty;
		this.FullPath = String.Copy(source.FullPath);
		this.Name = String.Copy(source.Name);
		this.Label = String.Copy(source.Label);
		this.Description = String.Copy(source.Description);
		this.Category = source.Category;
		this.Depth = source.Depth;
		this.Rank = source.Rank;
		this.Owner = source.Owner;
		this.Size = source.Size;
		this.Attributes = source.Attributes;
		this.Created = source.Created;
		this.Modified = source.Modified;
		this.Offsets = new List<ulong>(source.Offsets);
		this.Kind = source.Kind;
		this.Cookie = source.Cookie;
		this.Position = source.Position;
		this.Details = source.Details != null ? new FolderNode(source.Details) : null;
		this.Index = source.Index != null ? new EntryIndex(source.Index) : null;
		this.Handle = source.Handle;
		this.Revision = source.Revision;
	}

	/// <summary>
	/// Label is not a parameter, so it stays String.Empty, and Position and Offsets keep their
	/// defaults of 0 and an empty list.
	/// </summary>
	public FileEntry3(string path, string name, string description, bool isDirty, bool isEncrypted,
		int flags, int category, int depth, int owner, int kind, long size,
		FileAttributes attributes, DateTime created, DateTime modified, int rank,
		object cookie, FolderNode details, EntryIndex index, object handle, int revision) {

		this.FullPath  = path;
		this.Name  = name;
		this.Description  = description;
		this.Flags  = flags;
		this.IsDirty  = isDirty;
		this.IsEncrypted  = isEncrypted;
		this.Category  = category;
		this.Depth  = depth;
		this.Rank  = rank;
		this.Owner  = owner;
		this.Size  = size;
		this.Attributes  = attributes;
		this.Created  = created;
		this.Modified  = modified;
		this.Kind  = kind;
		this.Cookie  = cookie;
		this.Details  = details;
		this.Index  = index;
		this.Handle  = handle;
		this.Revision  = revision;
	}

	/// <summary>
	/// CanAccess and CanAccessFrom have identical bodies. Both attach an empty EntryIndex on first
	/// use and then delegate to it, so calling either leaves this entry with a non-null Index.
	/// </summary>
	public bool CanAccess(FileEntry3 entry, bool strict, int mask, int options, int level) {
		if (this.Index == null) {
			this.Index = new EntryIndex();
		}
		return this.Index.CanAccess(entry, strict, mask, options, level);
	}

	public bool CanAccessFrom(FileEntry3 entry, bool strict, int mask, int options, int level) {
		if (this.Index == null) {
			this.Index = new EntryIndex();
		}
		return this.Index.CanAccess(entry, strict, mask, options, level);
	}

	/// <summary>
	/// Returns 0 at once when this entry carries an excludeFlags bit or has no Index. Otherwise it
	/// counts mapped entries that pass every filter, adding them to results unless only is given.
	/// If any check throws, the scan stops and the count reached so far is returned.
	/// </summary>
	public int CollectMatches(int kindMask, int excludeFlags, int flagMask, int options, int maxLevel, int minLevel, int requiredState, bool otherFolderOnly, bool withoutFlag, bool firstOnly, FileEntry3 only, List<FileEntry3> results){
		int count = 0;
		if ((this.Flags & excludeFlags) != 0){
			return 0;
		}
		if (this.Index == null){
			return 0;
		}
		// With kindMask 1 the Level range and the Level 10000 rules are not applied; any other
		// mask uses the ranged branch below.
		if (kindMask == 1){
			foreach (FileEntry3 entry in this.Index.Entries.Keys) {
				try {
					if ((entry.Category & kindMask) == 0){
						continue;
					}
					if (otherFolderOnly){
						if (String.Compare(Path.GetDirectoryName(this.FullPath), Path.GetDirectoryName(entry.FullPath), true) == 0){
							continue;
						}
					}
					if (only != null && entry != only){
						continue;
					}
					// A required state bit missing from StateBits rejects the entry: required 5
					// with StateBits 4 gives (4^5)&5 = 1. With withoutFlag false, both the state's
					// Flags and the entry's Flags must share a bit with flagMask, so a flagMask of
					// 0 rejects everything; with withoutFlag true, both must share none.
					if ((entry.Flags & excludeFlags) != 0 || ((this.Index.Entries[entry].StateBits ^ requiredState) & requiredState) != 0 || ((this.Index.Entries[entry].Flags & flagMask) == 0) != withoutFlag || ((entry.Flags & flagMask) == 0) != withoutFlag){
						continue;
					}
					// CombineFlags(16384) has that bit when it is set either in the entry's own
					// Flags or in its Details.Flags.
					if ((options & 131072) != 0 && (entry.CombineFlags(16384) & 16384) != 0){
						continue;
					}
					if ((options & 524288) != 0 && (entry.Flags & 1048576) == 0){
						continue;
					}
					// When only is set, at most that entry is counted and nothing is added, so the
					// result of 0 or 1 works as a membership test.
					if (only == null){
						results.Add(entry);
					}
					count++;
					if (firstOnly){
						break;
					}
				} catch{
					break;
				}
			}
		} else{
			// A minLevel of 0 is raised to 1, so states at Level 0 never match in this branch.
			if (minLevel == 0){
				minLevel = 1;
			}
			foreach (FileEntry3 entry in this.Index.Entries.Keys) {
				try {
					if ((entry.Category & kindMask) == 0){
						continue;
					}
					if (otherFolderOnly){
						if (String.Compare(Path.GetDirectoryName(this.FullPath), Path.GetDirectoryName(entry.FullPath), true) == 0){
							continue;
						}
					}
					if (only != null && entry != only){
						continue;
					}
					if ((entry.Flags & excludeFlags) != 0 || (this.Index.Entries[entry].Level < minLevel || this.Index.Entries[entry].Level > maxLevel)){
						continue;
					}
					// Level 10000 is treated specially: such a state passes only when its
					// StateBits share a bit with 3776, and option bit 262144 further down drops it
					// outright.
					if (this.Index.Entries[entry].Level == 10000 && (this.Index.Entries[entry].StateBits & 3776) == 0){
						continue;
					}
					if (((this.Index.Entries[entry].StateBits ^ requiredState) & requiredState) != 0 || ((this.Index.Entries[entry].Flags & flagMask) == 0) != withoutFlag || ((entry.Flags & flagMask) == 0) != withoutFlag){
						continue;
					}
					if ((options & 262144) != 0 && this.Index.Entries[entry].Level == 10000){
						continue;
					}
					if ((options & 131072) != 0 && (entry.CombineFlags(16384) & 16384) != 0){
						continue;
					}
					if ((options & 524288) != 0 && (entry.Flags & 1048576) == 0){
						continue;
					}
					if (only == null){
						results.Add(entry);
					}
					count++;
					if (firstOnly){
						break;
					}
				} catch{
					break;
				}
			}
		}
		return count;
	}

	/// <summary>
	/// Collects stale keys first and removes them after the loop, so the map is not changed while
	/// its keys are being enumerated. Only when owner is non-zero are entries of other owners
	/// dropped and each removal also passed to form.RemoveEntry. Those owner mismatches do not set
	/// IsDirty.
	/// </summary>
	public int RemoveStale(CacheBuildForm form, int owner, int keepMask, int dropMask, int skipFlags) {
		int kinds = 0;
		if (this.Index != null){
			List<FileEntry3> stale = new List<FileEntry3>();
			foreach (FileEntry3 entry in this.Index.Entries.Keys) {
				if (owner != 0 && entry.Owner != owner){
					stale.Add(entry);
					continue;
				}
				EntryState state = this.Index.Entries[entry];
				// The keepMask test reads as ((Flags & keepMask) != 0) == (keepMask == 0). So
				// keepMask 0 never drops, and a non-zero keepMask drops states lacking all its
				// bits. A state with StateBits, Level and Flags all 0, as ResetState leaves it, is
				// dropped too.
				if ((state.Flags & dropMask) != 0 || (state.Flags & keepMask) != 0 == (keepMask == 0) || (state.StateBits == 0 && state.Level == 0 && state.Flags == 0)){
					stale.Add(entry);
					this.IsDirty = true;
				} else if ((entry.Flags & skipFlags) == 0){
					// kinds accumulates across the loop, so each Details.CombinedKinds also
					// receives the bits of earlier surviving entries. Bit 1 marks that some state
					// has non-zero StateBits.
					kinds |= entry.Category;
					if (state.StateBits != 0){
						kinds |= 1;
					}
					if (owner != 0 && entry.Details != null){
						entry.Details.CombinedKinds |= kinds;
					}
				}
			}
			foreach (FileEntry3 entry in stale) {
				this.Index.Entries.Remove(entry);
				if (owner != 0){
					form.RemoveEntry(entry);
				}
			}
		}
		return kinds;
	}

	/// <summary>
	/// Codes: 0 assigns, 1 tests for any shared bit, 2 sets, 3 clears and 4 toggles bits. Unknown
	/// codes change nothing. The result is false only when the entry is not mapped, except for code
	/// 1, which returns the test.
	/// </summary>
	public bool ModifyFlags(int operation, FileEntry3 entry, int value) {
		if (this.Index != null && this.Index.Entries.ContainsKey(entry)){
			switch (operation){
				case 0:
					this.Index.Entries[entry].Flags = value;
					break;
				case 1:
					return (this.Index.Entries[entry].Flags & value) != 0;
				case 2:
					this.Index.Entries[entry].Flags |= value;
					break;
				case 3:
					this.Index.Entries[entry].Flags &= ~value;
					break;
				case 4:
					this.Index.Entries[entry].Flags ^= value;
					break;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Uses the same codes as ModifyFlags plus 6 for exact equality and 7 for all value bits
	/// present: value 6 against StateBits 7 gives (7^6)&amp;6 = 0, so true. A missing index or
	/// entry also falls through to true.
	/// </summary>
	public bool ModifyState(int operation, FileEntry3 entry, int value) {
		if (this.Index != null && this.Index.Entries.ContainsKey(entry)){
			switch (operation){
				case 0:
					this.Index.Entries[entry].StateBits = value;
					break;
				case 1:
					return (this.Index.Entries[entry].StateBits & value) != 0;
				case 2:
					this.Index.Entries[entry].StateBits |= value;
					break;
				case 3:
					this.Index.Entries[entry].StateBits &= ~value;
					break;
				case 4:
					this.Index.Entries[entry].StateBits ^= value;
					break;
				case 6:
					return this.Index.Entries[entry].StateBits == value;
				case 7:
					if (((this.Index.Entries[entry].StateBits ^ value) & value) == 0){
						return true;
					} else{
						return false;
					}
			}
		}
		return true;
	}

	/// <summary>
	/// Code 0 stores value and code 5 returns the stored Level. Every other case, including an
	/// unmapped entry, returns value unchanged.
	/// </summary>
	public int ApplyLevel(int operation, FileEntry3 entry, int value) {
		if (this.Index != null && this.Index.Entries.ContainsKey(entry)){
			switch (operation){
				case 0:
					this.Index.Entries[entry].Level = value;
					break;
				case 5:
					return this.Index.Entries[entry].Level;
			}
		}
		return value;
	}

	/// <summary>
	/// Clears the state but keeps the key mapped, so CollectMatches still sees the entry until
	/// RemoveStale drops its all-zero state.
	/// </summary>
	public bool ResetState(FileEntry3 entry) {
		if (this.Index != null && this.Index.Entries.ContainsKey(entry)) {
			this.Index.Entries[entry].IsSet = false;
			this.Index.Entries[entry].Flags = 0;
			this.Index.Entries[entry].Level = 0;
			this.Index.Entries[entry].StateBits = 0;
			return true;
		}
		return false;
	}

	public int CombineFlags(int mask){
		if (this.Details != null) {
			// & binds tighter than |, so only the masked Details bits are merged: Flags 1,
			// Details.Flags 16385 and mask 16384 give 16385.
			return this.Flags | this.Details.Flags & mask;
		}
		return this.Flags;
	}

	public int GetDetailFlags(){
		if (this.Details != null) {
			return this.Details.Flags;
		}
		return 0;
	}
}

/// <summary>
/// Links a source and target entry to a list-view row and group; Image and Thumbnail start null.
/// </summary>
public sealed class ListEntry {
	public FileEntry3 Target;
	public FileEntry3 Source;
	public ListViewItem Item;
	public Image Image;
	public Image Thumbnail;
	public int Group;

	public ListEntry(FileEntry3 source, FileEntry3 target, ListViewItem item, int group) {
		this.Source = source;
		this.Target = target;
		this.Item = item;
		this.Group = group;
	}
}

public sealed class SearchHit {
	public FileEntry3 Entry;
	public int Score;
	public int Mode;
	public int Width;
	public int Height;
	public ushort Channel1;
	public ushort Channel2;
	public ushort Channel3;
	public int[] Values;
	public string Title = String.Empty;
	public string Info = String.Empty;
	public string Extra = String.Empty;

	public SearchHit() {
	}

	public SearchHit(FileEntry3 entry, int score, int mode, int[] values, int width, int height, ushort channel1, ushort channel2, ushort channel3, string title, string info, string extra) {
		this.Score = score;
		this.Entry = entry;
		this.Mode = mode;
		this.Width = width;
		this.Height = height;
		this.Channel1 = channel1;
		this.Channel2 = channel2;
		this.Channel3 = channel3;
		this.Title = title;
		this.Info = info;
		this.Extra = extra;
		this.Values = values;
	}

	/// <summary>
	/// Entry is copied and Values cloned, so later changes to them do not reach the source; the
	/// strings are shared as they are.
	/// </summary>
	public SearchHit(SearchHit source) {
		this.Entry = source.Entry != null ? new FileEntry3(source.Entry) : null;
		this.Score = source.Score;
		this.Mode = source.Mode;
		this.Width = source.Width;
		this.Height = source.Height;
		this.Channel1 = source.Channel1;
		this.Channel2 = source.Channel2;
		this.Channel3 = source.Channel3;
		this.Title = source.Title;
		this.Info = source.Info;
		this.Extra = source.Extra;
		this.Values = source.Values != null ? (int[])source.Values.Clone() : null;
	}
}

public sealed class EntryPayload {
	public FileEntry3 Entry;
	public int Width;
	public int Height;
	public ImageFeatures  Features;
	public byte[] Data;

	public EntryPayload() {
	}

	public EntryPayload(FileEntry3 entry, int width, int height, byte[] data, ImageFeatures features) {
		this.Entry = entry;
		this.Width = width;
		this.Height = height;
		this.Data = data;
		this.Features = features;
	}

	/// <summary>
	/// Entry is copied, but Data and Features stay the same objects as in the source, so edits to
	/// the bytes show through both.
	/// </summary>
	public EntryPayload(EntryPayload source) {
		this.Entry = source.Entry != null ? new FileEntry3(source.Entry) : null;
		this.Width = source.Width;
		this.Height = source.Height;
		this.Data = source.Data;
		this.Features = source.Features;
	}
}

internal sealed class TextBytes {
    public TextBytes() {
    }

	/// <summary>
	/// Shifts in zeros instead of the sign bit: -16 (0xFFFFFFF0) shifted by 28 gives 15, where -16
	/// &gt;&gt; 28 would give -1.
	/// </summary>
	public static int UnsignedShift(int i, int s) {
		return (int)(((uint)i) >> s);
	}

	/// <summary>
	/// Reads count chars into a scratch array at the same index and keeps only each char's low 8
	/// bits. It returns -1 when the reader yields nothing and 0 for an empty buffer; index plus
	/// count must fit within buffer.Length.
	/// </summary>
	public static int ReadAsBytes(TextReader tr, byte[] buffer, int index, int count) {
		if (buffer.Length == 0) {
			return 0;
		}
		char[] chArray = new char[buffer.Length];
		int num = tr.Read(chArray, index, count);
		if (num == 0) {
			return -1;
		}
		for (int i = index; i < (index + num); i++) {
			buffer[i] = (byte)chArray[i];
		}
		return num;
	}

	internal static byte[] GetUtf8Bytes(string os) {
		return Encoding.UTF8.GetBytes(os);
	}

	internal static char[] GetUtf8Chars(byte[] ob) {
		return Encoding.UTF8.GetChars(ob);
	}
}
