using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

// The search of a project (Search / Search Again): walks its folders into FileEntry3s, gives each picture its signature
// (ImageSignatureExtractor at 128 x 128) and each sound its SearchHit (from the project, the signature cache or the file),
// and links every pair of similar entries in their EntryIndex: StateBits are the [Name]..[Length] bits of
// FileListForm2.FieldLabels the two share, Level the similarity 0..10000 of pictures, sounds and folders.
public sealed partial class ScanSession {
	private ImageSignatureExtractor Extractor = new ImageSignatureExtractor(128);
	private Dictionary<FileEntry3, string> Checksums = new Dictionary<FileEntry3, string>();
	private Dictionary<string, ulong> Classes = new Dictionary<string, ulong>();
	private int ReportTime;
	private Dictionary<object, FileEntry3> Copies = new Dictionary<object, FileEntry3>();
	private static int[][] Bitrates = new int[][] {
		new int[] { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 },
		new int[] { 0, 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384 },
		new int[] { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 } };

	// Searches the whole project (start: null). False when the user cancelled (Esc): the results are then cleared.
	public bool Search(FolderNode start) {
		eSIMILAR.eSIMILAR main = eSIMILAR.eSIMILAR.Instance;
		Dictionary<string, FileEntry3> previous = new Dictionary<string, FileEntry3>();
		List<FileEntry3> first = new List<FileEntry3>();
		List<FileEntry3> second = first;
		bool done;
		main.SetBusy(true, true);
		this.RefreshButton.Enabled = false;
		this.Checksums.Clear();
		this.Copies.Clear();
		this.Classes.Clear();
		this.FileIndex.ResetIndex(true);
		main.SetProgressMaximum(1);
		done = this.ListSection(this.ActiveSection, previous, first);
		if (done && this.FolderSection != this.ActiveSection) {
			done = this.ListSection(this.FolderSection, previous, second = new List<FileEntry3>());
		}
		done = done && this.ReadSignatures(first) && (second == first || this.ReadSignatures(second)) && this.LinkEntries(first, second);
		for (int i = 0; !done && i < first.Count + second.Count; i++) {
			((i < first.Count) ? first[i] : second[i - first.Count]).Index = null;
		}
		this.HasResults = done;
		this.Modified = true;
		this.RebuildTree(100, this.FolderTreeView, this.ActiveSection, null);
		this.RebuildTree(101, eSIMILAR.eSIMILAR.ClassBrowser.itemTree, this.FolderSection, null);
		this.LoadGroupPanels();
		if (!done) {
			eSIMILAR.eSIMILAR.FileList2.ClearListing();
			this.ClearMatchPanes();
		}
		this.RefreshButton.Enabled = true;
		main.SetBusy(false, true);
		main.ResetStatus();
		if (!done) {
			main.StatusBarLabel.Text = StringTable.aij(272670731) + StringTable.aij(272744040);
		}
		return done;
	}

	// The delete list (GroupPanels[1]: files marked 8) and the keep list ([2]: marked 4), without missing or hidden files.
	private void LoadGroupPanels() {
		eSIMILAR.eSIMILAR.GroupPanels[1].LoadItems(this.ActiveSection.Entries.Items, 8, 16384 | 51);
		eSIMILAR.eSIMILAR.GroupPanels[2].LoadItems(this.ActiveSection.Entries.Items, 4, 16384 | 51);
	}

	// Shows a step of the search in the status bar (at most ten times a second); false when the user pressed Esc.
	private bool Report(string text) {
		eSIMILAR.eSIMILAR.Instance.StepProgress();
		if (Environment.TickCount - this.ReportTime >= 100) {
			this.ReportTime = Environment.TickCount;
			eSIMILAR.eSIMILAR.Instance.SetStatusText(text + StringTable.aij(272675437) + StringTable.aij(272744029));
			Application.DoEvents();
		}
		return !eSIMILAR.eSIMILAR.IsBusyFlag;
	}

	// Lists the folders of a section again: its file list holds the folders' own entries and their files, in walk order;
	// a folder's entries are its files and the own entries of its sub-folders (the list's Folder mode lists those).
	private bool ListSection(ExtractStats section, Dictionary<string, FileEntry3> previous, List<FileEntry3> found) {
		foreach (FileEntry3 entry in section.Entries.Items) {
			previous[entry.FullPath.ToLower()] = entry;
		}
		section.Entries.Items.Clear();
		section.Root.Entries.Clear();
		section.FolderCount = section.FileCount = section.PictureCount = section.MusicCount = 0;
		foreach (FolderNode folder in section.Root.Nodes) {
			section.Root.AddEntry(folder.OwnEntry);
			folder.OwnEntry.Details = section.Root;
			if (!this.ListFolder(section, folder, folder.Flags, previous, found)) {
				return false;
			}
		}
		return true;
	}

	// Lists a folder's files (unless it is not searched: bit 1), with the members of its zip archives and its
	// sub-folders when its search target includes them (bits 0x2000 and 0x1000), but the names the options exclude.
	private bool ListFolder(ExtractStats section, FolderNode folder, int options, Dictionary<string, FileEntry3> previous, List<FileEntry3> found) {
		Dictionary<string, FolderNode> children = new Dictionary<string, FolderNode>();
		string[] folders = new string[0];
		string[] files = new string[0];
		foreach (FolderNode child in folder.Nodes) {
			children[child.FullPath.ToLower()] = child;
		}
		folder.Nodes.Clear();
		folder.NodeSet.Clear();
		folder.Entries.Clear();
		folder.OwnEntry.Index = null;
		section.Entries.Add(folder.OwnEntry, true);
		found.Add(folder.OwnEntry);
		section.FolderCount++;
		if (!this.Report(folder.FullPath)) {
			return false;
		}
		try {
			folders = Directory.GetDirectories(folder.FullPath);
			files = Directory.GetFiles(folder.FullPath);
			folder.Flags &= ~2;
		} catch {
			folder.Flags |= 2;
		}
		folder.OwnEntry.Flags = (folder.OwnEntry.Flags & ~2) | (folder.Flags & 2);
		Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
		Array.Sort(files, StringComparer.OrdinalIgnoreCase);
		foreach (string path in files) {
			FileInfo info = new FileInfo(path);
			if ((folder.Flags & 1) != 0 || !eSIMILAR.eSIMILAR.CanAddFile(eSIMILAR.eSIMILAR.Options.IncludeText, path, false)) {
				continue;
			}
			this.AddFile(section, folder, new FileEntry3 { FullPath = path, Name = info.Name, Size = info.Length, Attributes = info.Attributes, Created = info.LastWriteTime, Modified = info.CreationTime, Category = 1 }, previous, found);
			if ((options & 8192) != 0 && info.Extension.ToLower() == StringTable.aij(272683823)) {
				this.ListArchive(section, folder, path, previous, found);
			}
		}
		foreach (string path in folders) {
			FolderNode child;
			if ((options & 4096) == 0 || !eSIMILAR.eSIMILAR.CanAddFolder(eSIMILAR.eSIMILAR.Options.ExcludeText, path, false)) {
				continue;
			}
			if (children.TryGetValue(path.ToLower(), out child)) {
				folder.AddChild(child, child.OwnEntry);
			} else {
				child = this.NewFolder(section, folder, path);
			}
			folder.AddEntry(child.OwnEntry);
			child.OwnEntry.Details = folder;
			if (!this.ListFolder(section, child, options, previous, found)) {
				return false;
			}
		}
		return true;
	}

	// The members of a zip archive (depth 1; Name is the archive), read with code page 932 as a project reopens them.
	private void ListArchive(ExtractStats section, FolderNode folder, string path, Dictionary<string, FileEntry3> previous, List<FileEntry3> found) {
		Ionic.Zip.ReadOptions settings = new Ionic.Zip.ReadOptions();
		settings.StatusMessageWriter = null;
		settings.Encoding = Encoding.GetEncoding(932);
		try {
			foreach (Ionic.Zip.ZipEntry member in Ionic.Zip.ZipFile.Read(path, settings)) {
				if (!member.IsDirectory) {
					this.AddFile(section, folder, new FileEntry3 { FullPath = path + StringTable.aij(272685231) + member.FileName, Name = path, Size = member.UncompressedSize, Attributes = member.Attributes, Created = member.LastModified, Modified = member.CreationTime, Category = 1, Depth = 1, Handle = member }, previous, found);
				}
			}
			this.ScanOptions.HasArchives = true;
		} catch {
		}
	}

	// Adds a file to its folder and its section; a file seen before, unchanged, keeps its entry: its marks and signature.
	private void AddFile(ExtractStats section, FolderNode folder, FileEntry3 entry, Dictionary<string, FileEntry3> previous, List<FileEntry3> found) {
		FileEntry3 known;
		if (previous.TryGetValue(entry.FullPath.ToLower(), out known) && known.Size == entry.Size && known.Created == entry.Created && known.Category != 256) {
			known.Handle = entry.Handle;
			entry = known;
		}
		entry.Flags &= ~51;
		entry.Index = null;
		entry.Details = folder;
		folder.AddEntry(entry);
		section.Entries.Add(entry, false);
		this.FileIndex.AddEntry(entry);
		found.Add(entry);
		section.FileCount++;
	}

	// A file's contents: from the disk, or extracted from its archive.
	private static Stream OpenEntry(FileEntry3 entry) {
		if (entry.Handle == null) {
			return new FileStream(entry.FullPath, FileMode.Open, FileAccess.Read);
		}
		MemoryStream stream = new MemoryStream();
		((Ionic.Zip.ZipEntry)entry.Handle).Extract(stream);
		stream.Position = 0;
		return stream;
	}

	// Gives the pictures their EntryPayload and the sounds their SearchHit; the others stay plain files (category 1).
	private bool ReadSignatures(List<FileEntry3> entries) {
		eSIMILAR.eSIMILAR.Instance.SetProgressMaximum(entries.Count);
		foreach (FileEntry3 entry in entries) {
			FormatHelper.CacheEntry format;
			string extension = Path.GetExtension(entry.FullPath).ToLower();
			if (entry.Category == 256 || entry.Cookie != null) {
				continue;
			}
			if (!this.Report(entry.FullPath)) {
				return false;
			}
			if (this.ScanOptions.SearchPictures && (format = eSIMILAR.eSIMILAR.Options.FindEntryByName(extension)) != null) {
				entry.Category = 3;
				if ((entry.Cookie = this.FromCache(entry) as EntryPayload) == null && (entry.Cookie = this.ReadPicture(entry, format)) != null) {
					eSIMILAR.eSIMILAR.Options.CacheConfig.ProcessItem(entry);
				}
			} else if (this.ScanOptions.SearchSounds && this.IsSound(extension)) {
				entry.Category = 5;
				if ((entry.Cookie = this.FromCache(entry) as SearchHit) == null) {
					entry.Cookie = this.ReadSound(entry);
					eSIMILAR.eSIMILAR.Options.CacheConfig.ProcessItem(entry);
				}
			}
			if (entry.Cookie == null) {
				entry.Category = 1;
			}
		}
		return true;
	}

	// The signature the cache holds for this file (same path, size and date), read from its slot file when not yet loaded.
	private object FromCache(FileEntry3 entry) {
		BatchProgressForm cache = eSIMILAR.eSIMILAR.Options.CacheConfig;
		FileEntry3 found = cache.FindOwner(entry);
		if (found == null) {
			return null;
		}
		if (found.Cookie == null && found.Position != 0) {
			try {
				using (FileStream stream = new FileStream(cache.Slots[found.Rank].currentPath, FileMode.Open, FileAccess.Read))
				using (BinaryReader reader = new BinaryReader(stream, Encoding.GetEncoding(932))) {
					stream.Position = found.Position;
					found.Cookie = eSIMILAR.eSIMILAR.ReadEntryData(reader, found, eSIMILAR.eSIMILAR.CurrentVersion, false);
				}
			} catch {
				return null;
			}
		}
		if (found.Cookie is EntryPayload) {
			EntryPayload payload = (EntryPayload)found.Cookie;
			return new EntryPayload(entry, payload.Width, payload.Height, payload.Data, payload.Features);
		}
		if (found.Cookie is SearchHit) {
			SearchHit hit = (SearchHit)found.Cookie;
			return new SearchHit(entry, hit.Score, hit.Mode, hit.Values, hit.Width, hit.Height, hit.Channel1, hit.Channel2, hit.Channel3, hit.Title, hit.Info, hit.Extra);
		}
		return null;
	}

	// Reads a picture with its format's reader (GDI+ or a Susie plug-in) and takes its signature at 128 x 128.
	private EntryPayload ReadPicture(FileEntry3 entry, FormatHelper.CacheEntry format) {
		string message = string.Empty;
		Image image = FormatHelper.ReadPicture(eSIMILAR.eSIMILAR.PluginHost, format, entry.FullPath, (Ionic.Zip.ZipEntry)entry.Handle, ref message);
		if (image == null) {
			return null;
		}
		using (image)
		using (Bitmap small = new Bitmap(image, 128, 128)) {
			return new EntryPayload(entry, image.Width, image.Height, null, this.Extractor.ExtractFeaturesLocked(false, false, false, 0, 6, small, new ImageFeatures()));
		}
	}

	// A sound format the options list (Options > Sources) and enable.
	private bool IsSound(string extension) {
		foreach (FormatHelper.FormatHandler handler in eSIMILAR.eSIMILAR.Options.sourceEntries.Values) {
			if (handler.IsEnabled && extension != string.Empty && (handler.Keys + StringTable.aij(272685271)).Contains(extension + StringTable.aij(272685271))) {
				return true;
			}
		}
		return false;
	}

	// The tags (Title, Info = artist, Extra = album; Score 1 when there are any) and, from its first MPEG audio frame,
	// the bit rate (Width, bit/s), sampling rate (Height), channels (Channel1) and length (Mode, ms) of a sound file.
	private SearchHit ReadSound(FileEntry3 entry) {
		SearchHit hit = new SearchHit(entry, 0, 0, new int[2048], 0, 0, 0, 0, 0, string.Empty, string.Empty, string.Empty);
		string year = null, comment = null, track = null, genre = null;
		try {
			using (Stream stream = OpenEntry(entry)) {
				new Id3Reader().ReadTags(stream, ref hit.Title, ref hit.Info, ref hit.Extra, ref year, ref comment, ref track, ref genre);
				hit.Score = (hit.Title + hit.Info + hit.Extra != string.Empty) ? 1 : 0;
				byte[] head = new byte[65536];
				stream.Position = 0;
				int length = stream.Read(head, 0, head.Length);
				int start = (length > 10 && head[0] == 'I' && head[1] == 'D' && head[2] == '3') ? 10 + (head[6] << 21 | head[7] << 14 | head[8] << 7 | head[9]) : 0;
				stream.Position = start;
				length = stream.Read(head, 0, head.Length);
				for (int i = 0; i + 3 < length; i++) {
					int version = (head[i + 1] >> 3) & 3, layer = (head[i + 1] >> 1) & 3, rate = head[i + 2] >> 4, sampling = (head[i + 2] >> 2) & 3;
					if (head[i] != 0xFF || (head[i + 1] & 0xE0) != 0xE0 || version == 1 || layer == 0 || rate == 0 || rate == 15 || sampling == 3) {
						continue;
					}
					hit.Width = 1000 * Bitrates[(version != 3) ? 2 : (layer == 1) ? 0 : 1][rate];
					hit.Height = new int[] { 44100, 48000, 32000 }[sampling] >> ((version == 3) ? 0 : (version == 2) ? 1 : 2);
					hit.Channel1 = (ushort)(((head[i + 3] >> 6) == 3) ? 1 : 2);
					hit.Mode = (int)((stream.Length - stream.Position + length - i) * 8000 / hit.Width);
					break;
				}
			}
		} catch {
		}
		return hit;
	}

	// Links each pair of entries that are alike: the same name or content, or similar pictures, sounds or folders (7000 and up).
	private bool LinkEntries(List<FileEntry3> first, List<FileEntry3> second) {
		Dictionary<string, List<FileEntry3>> groups = new Dictionary<string, List<FileEntry3>>();
		Dictionary<FileEntry3, int> order = new Dictionary<FileEntry3, int>();
		Dictionary<FolderNode, Dictionary<string, int>> contents = new Dictionary<FolderNode, Dictionary<string, int>>();
		foreach (FileEntry3 entry in second) {
			order[entry] = order.Count;
			foreach (string key in this.GroupKeys(entry)) {
				if (!groups.ContainsKey(key)) {
					groups[key] = new List<FileEntry3>();
				}
				groups[key].Add(entry);
			}
		}
		foreach (FileEntry3 entry in first) {
			this.ActiveSection.PictureCount += (entry.Category == 256) ? 0 : (entry.Category & 2) >> 1;
			this.ActiveSection.MusicCount += (entry.Category == 256) ? 0 : (entry.Category & 4) >> 2;
		}
		eSIMILAR.eSIMILAR.Instance.SetProgressMaximum(first.Count);
		foreach (FileEntry3 entry in first) {
			HashSet<FileEntry3> candidates = new HashSet<FileEntry3>();
			List<FileEntry3> group;
			if (!this.Report(entry.FullPath)) {
				return false;
			}
			foreach (string key in this.GroupKeys(entry)) {
				if (groups.TryGetValue(key, out group)) {
					candidates.UnionWith(group);
				}
			}
			foreach (FileEntry3 other in candidates) {
				if (other != entry && (first != second || order[other] > order[entry])) {
					this.Link(entry, other, contents);
				}
			}
		}
		return true;
	}

	// The groups an entry is compared within: folders with folders; files with the files of the same name or size,
	// and pictures with pictures, sounds with sounds.
	private string[] GroupKeys(FileEntry3 entry) {
		if (entry.Category == 256) {
			return new string[] { StringTable.aij(272690094) };
		}
		if ((entry.Category & 6) == 0) {
			return new string[] { Path.GetFileNameWithoutExtension(entry.FullPath).ToLower(), entry.Size.ToString() + StringTable.aij(272691660) };
		}
		return new string[] { Path.GetFileNameWithoutExtension(entry.FullPath).ToLower(), entry.Size.ToString() + StringTable.aij(272691660), StringTable.aij(272691660) + (entry.Category & 6) };
	}

	// Compares two entries and links them both ways when they are alike.
	private void Link(FileEntry3 entry, FileEntry3 other, Dictionary<FolderNode, Dictionary<string, int>> contents) {
		int bits = 0;
		int level = 0;
		if (entry.Category == 256) {
			level = this.CompareFolders((FolderNode)entry.Cookie, (FolderNode)other.Cookie, contents);
			bits = (string.Compare(Path.GetFileName(entry.FullPath), Path.GetFileName(other.FullPath), true) == 0 ? 1 : 0) | (level == 10000 ? 512 : 0);
		} else {
			bits = this.CompareFiles(entry, other);
			if ((entry.Category & other.Category & 2) != 0) {
				EntryPayload first = (EntryPayload)entry.Cookie, second = (EntryPayload)other.Cookie;
				level = this.ComparePictures(first.Features, second.Features);
				bits |= ((level == 10000) ? 1024 : 0) | ((first.Width == second.Width && first.Height == second.Height) ? 4096 : 0) | ((first.Width * second.Height == second.Width * first.Height) ? 8192 : 0);
			} else if ((entry.Category & other.Category & 4) != 0) {
				SearchHit first = (SearchHit)entry.Cookie, second = (SearchHit)other.Cookie;
				level = this.CompareSounds(first, second);
				bits |= ((level == 10000) ? 2048 : 0) | ((first.Width == second.Width) ? 16384 : 0) | ((first.Mode / 1000 == second.Mode / 1000) ? 32768 : 0);
			}
		}
		if ((bits & (1 | 64 | 128)) != 0 && entry.Category != 256 || level >= 7000) {
			entry.CanAccess(other, false, level, bits, 0);
			other.CanAccess(entry, false, level, bits, 0);
		}
	}

	// The [Name] (without extension), [Type] (file class), [Size], [Updated], [Extension], [Created], [Checksum] and
	// [Contents] bits two files share; checksum and contents only when the project's options compare them.
	private int CompareFiles(FileEntry3 entry, FileEntry3 other) {
		string extension = Path.GetExtension(entry.FullPath).ToLowerInvariant(), otherExtension = Path.GetExtension(other.FullPath).ToLowerInvariant();
		int bits = string.Equals(Path.GetFileNameWithoutExtension(entry.FullPath), Path.GetFileNameWithoutExtension(other.FullPath), StringComparison.OrdinalIgnoreCase) ? 1 : 0;
		ulong code = this.ClassCode(extension);
		bits |= ((code != 0) ? code == this.ClassCode(otherExtension) : extension == otherExtension) ? 2 : 0;
		bits |= (entry.Created == other.Created ? 8 : 0) | (extension == otherExtension ? 16 : 0) | (entry.Modified == other.Modified ? 32 : 0);
		if (entry.Size == other.Size) {
			bits |= 4;
			if (this.ScanOptions.CompareChecksums && this.Checksum(entry) != null && this.Checksum(entry) == this.Checksum(other)) {
				bits |= 64;
			}
			if (this.ScanOptions.CompareContents && (!this.ScanOptions.CompareChecksums || (bits & 64) != 0) && this.SameContents(entry, other)) {
				bits |= 128;
			}
		}
		return bits;
	}

	// The code of the project's file class (class tree 1) that lists an extension; 0 when none does.
	private ulong ClassCode(string extension) {
		if (!this.Classes.ContainsKey(extension)) {
			this.Classes[extension] = 0;
			foreach (CLASS_CONTROL.ClassControl.ClassNode node in this.FileTypeNodes) {
				if (extension != string.Empty && (node.classData.exts + StringTable.aij(272685271)).Contains(extension + StringTable.aij(272685271))) {
					this.Classes[extension] = node.classData.code;
					break;
				}
			}
		}
		return this.Classes[extension];
	}

	private string Checksum(FileEntry3 entry) {
		if (!this.Checksums.ContainsKey(entry)) {
			try {
				using (MD5 md5 = MD5.Create())
				using (Stream stream = OpenEntry(entry)) {
					this.Checksums[entry] = Convert.ToBase64String(md5.ComputeHash(stream));
				}
			} catch {
				this.Checksums[entry] = null;
			}
		}
		return this.Checksums[entry];
	}

	// Files with the same checksum are compared byte for byte with the first of them only: the same contents are the same first.
	private bool SameContents(FileEntry3 entry, FileEntry3 other) {
		return this.FirstCopy(entry) != null && this.FirstCopy(entry) == this.FirstCopy(other);
	}

	private FileEntry3 FirstCopy(FileEntry3 entry) {
		FileEntry3 first;
		if (!this.Copies.ContainsKey(entry)) {
			string key = this.Checksum(entry);
			if (key != null && !this.Copies.ContainsKey(key)) {
				this.Copies[key] = entry;
			}
			first = (key == null) ? null : this.Copies[key];
			this.Copies[entry] = (first == entry || first != null && this.SameBytes(entry, first)) ? first : null;
		}
		return this.Copies[entry];
	}

	private bool SameBytes(FileEntry3 entry, FileEntry3 other) {
		try {
			using (Stream first = OpenEntry(entry))
			using (Stream second = OpenEntry(other)) {
				byte[] a = new byte[65536], b = new byte[65536];
				int count, read;
				while ((count = first.Read(a, 0, a.Length)) != 0) {
					for (int done = 0; done < count; done += read) {
						if ((read = second.Read(b, done, count - done)) == 0) {
							return false;
						}
					}
					for (int i = 0; i < count; i++) {
						if (a[i] != b[i]) {
							return false;
						}
					}
				}
				return second.ReadByte() == -1;
			}
		} catch {
			return false;
		}
	}

	// The similarity of two picture signatures: 10000 when they are the same, less 400 for each unit of the
	// wavelet distance, of the block distance / 1000 and of the colour distance / 20.
	private int ComparePictures(ImageFeatures first, ImageFeatures second) {
		double distance = this.Extractor.WaveletDistance(6, first, second) + this.Extractor.BlockDistance(first.MeanRGB, first.BlockSums, second.MeanRGB, second.BlockSums, 1, 1) / 1000.0 + (Math.Abs(first.MeanRY - second.MeanRY) + Math.Abs(first.MeanBY - second.MeanBY)) / 20.0;
		if (distance == 0 && first.MeanRGB == second.MeanRGB) {
			return 10000;
		}
		return Math.Max(0, Math.Min(9999, 10000 - (int)(400 * distance)));
	}

	// The similarity of two sounds: their lengths (4 points off for each 0.01 % they differ), 1000 off for other titles,
	// 10000 only for the same length, sampling rate and title.
	private int CompareSounds(SearchHit first, SearchHit second) {
		if (first.Mode == 0 || second.Mode == 0) {
			return 0;
		}
		int level = 10000 - (int)(4L * 10000 * Math.Abs(first.Mode - second.Mode) / Math.Max(first.Mode, second.Mode));
		if (string.Compare(first.Title, second.Title, true) != 0) {
			level -= 1000;
		}
		if (level == 10000 && first.Height != second.Height) {
			level = 9999;
		}
		return Math.Max(0, level);
	}

	// The similarity of two folders: the share of their files (by name and size) that both hold.
	private int CompareFolders(FolderNode folder, FolderNode other, Dictionary<FolderNode, Dictionary<string, int>> contents) {
		Dictionary<string, int> first = this.FolderContents(folder, contents), second = this.FolderContents(other, contents);
		int common = 0;
		foreach (string key in first.Keys) {
			if (second.ContainsKey(key)) {
				common += Math.Min(first[key], second[key]);
			}
		}
		return (folder.Entries.Count == 0 || other.Entries.Count == 0) ? 0 : (int)(10000L * common / Math.Max(folder.Entries.Count, other.Entries.Count));
	}

	private Dictionary<string, int> FolderContents(FolderNode folder, Dictionary<FolderNode, Dictionary<string, int>> contents) {
		if (!contents.ContainsKey(folder)) {
			contents[folder] = new Dictionary<string, int>();
			foreach (FileEntry3 entry in folder.Entries) {
				string key = Path.GetFileName(entry.FullPath).ToLower() + StringTable.aij(272691660) + entry.Size;
				contents[folder][key] = (contents[folder].ContainsKey(key) ? contents[folder][key] : 0) + 1;
			}
		}
		return contents[folder];
	}
}
