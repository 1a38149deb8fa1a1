using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;

// Helpers for texts, file names, encodings, thumbnails and file transfers, and the image-format tables of the options.
public static class FormatHelper {
	// An image format of the options: built in (GDI+) or served by a Susie plug-in.
	public sealed class CacheEntry {
		public SUSIE_CONTOL.SusiePlugin Plugin;
		public bool BuiltIn;
		public string Name;
		public string Keys;
		public string Description;
		public bool IsEnabled;

		public CacheEntry(SUSIE_CONTOL.SusiePlugin plugin, bool builtIn, string name, string keys, string description, bool enabled, object tag) {
			this.Plugin = plugin;
			this.BuiltIn = builtIn;
			this.Name = name;
			this.Keys = keys;
			this.Description = description;
			this.IsEnabled = enabled;
		}
	}

	// A sound format of the options.
	public sealed class FormatHandler {
		public bool IsEnabled;
		public string Name;
		public string Keys;
		public string Description;

		public FormatHandler(bool builtIn, string name, string keys, string description, bool enabled) {
			this.Name = name;
			this.Keys = keys;
			this.Description = description;
			this.IsEnabled = enabled;
		}
	}

	public static class MessageBoxes {
		// Shows a message box over the main window.
		public static void Show(eSIMILAR.eSIMILAR owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}

	// Writes (or appends) a text file; a file that cannot be written is left alone.
	public static void WriteFile(string path, string text, bool append) {
		try {
			using (StreamWriter writer = new StreamWriter(path, append)) {
				writer.Write(text);
			}
		} catch {
		}
	}

	// The look of the folder trees: whole rows selected and hot-tracked, no lines.
	public static void ApplyStyle(TreeView tree) {
		tree.ShowLines = false;
		tree.FullRowSelect = true;
		tree.HotTracking = true;
	}

	// A dropped folder as an entry of the excluded-folder list: its name.
	public static string FormatFolderPath(string path) {
		return new DirectoryInfo(path).Name;
	}

	// Asks whether to set a list back to its defaults, and does it.
	public static bool ConfirmClearCombo(ComboBox combo, string[] defaults, string text, string caption) {
		MessageDialog dialog = new MessageDialog(text, string.Empty, caption, combo.FindForm().Font, SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No);
		dialog.ShowInTaskbar = false;
		bool confirmed = dialog.ShowDialog() == DialogResult.Yes;
		dialog.Dispose();
		if (confirmed) {
			combo.Items.Clear();
			combo.Items.AddRange(defaults);
		}
		return confirmed;
	}

	// A file extension as the list shows it: without the dot, in capitals.
	public static string FormatExtension(string extension) {
		return extension.TrimStart('.').ToUpper();
	}

	public static string FormatAttributes(FileAttributes attributes) {
		return attributes.ToString();
	}

	// A path as a message shows it: the file's name.
	public static string FileNameOf(string path) {
		return Path.GetFileName(path);
	}

	// The path of a member inside its (innermost) archive: what follows the last archive name.
	public static string MemberPath(string path) {
		string archive = StringTable.aij(272683823) + StringTable.aij(272685231);
		int index = path.ToLower().LastIndexOf(archive);
		return path.Substring(index + archive.Length).Replace(StringTable.aij(272685231), "/");
	}

	// The last part of a separated path.
	public static string LastPart(string path, string separator) {
		int index = path.LastIndexOf(separator);
		return (index < 0) ? path : path.Substring(index + separator.Length);
	}

	// The encoding a text starts with a byte-order mark for, else null.
	public static Encoding ByteOrderMarkEncoding(byte[] buffer) {
		if (buffer[0] == 0xEF && buffer[1] == 0xBB && buffer[2] == 0xBF) {
			return Encoding.UTF8;
		}
		if (buffer[0] == 0xFF && buffer[1] == 0xFE) {
			return Encoding.Unicode;
		}
		if (buffer[0] == 0xFE && buffer[1] == 0xFF) {
			return Encoding.BigEndianUnicode;
		}
		return null;
	}

	// A text without byte-order mark: UTF-8 when it reads as such, else Shift-JIS.
	public static Encoding GuessEncoding(byte[] buffer) {
		try {
			new UTF8Encoding(false, true).GetString(buffer);
			return Encoding.UTF8;
		} catch (DecoderFallbackException) {
			return Encoding.GetEncoding(932);
		}
	}

	// Deletes a file for good, or sends it to the Recycle Bin.
	public static bool DeleteFile(bool permanent, string path) {
		try {
			Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(path, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, permanent ? Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently : Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
			return true;
		} catch {
			return false;
		}
	}

	// Copies or moves a file into a folder.
	public static bool TransferFile(bool move, bool overwrite, string path, string target) {
		string destination = Path.Combine(target, Path.GetFileName(path));
		try {
			if (move) {
				if (overwrite && File.Exists(destination)) {
					File.Delete(destination);
				}
				File.Move(path, destination);
			} else {
				File.Copy(path, destination, overwrite);
			}
			return true;
		} catch {
			return false;
		}
	}

	// A width x height thumbnail: the picture scaled to fit, centred on the background colour.
	public static Image Thumbnail(Image image, int width, int height, Color background) {
		double scale = Math.Min(Math.Min((double)width / image.Width, (double)height / image.Height), 1.0);
		int w = Math.Max(1, (int)(image.Width * scale));
		int h = Math.Max(1, (int)(image.Height * scale));
		Bitmap thumbnail = new Bitmap(width, height);
		using (Graphics graphics = Graphics.FromImage(thumbnail)) {
			graphics.Clear(background);
			graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			graphics.DrawImage(image, (width - w) / 2, (height - h) / 2, w, h);
		}
		return thumbnail;
	}

	// Reads a picture with its format's reader (GDI+ or a Susie plug-in), from the file or from its archive member.
	public static Image ReadPicture(SUSIE_CONTOL.SusieMain host, CacheEntry format, string path, ZipEntry member, ref string message) {
		try {
			Stream stream = (member == null) ? (Stream)new FileStream(path, FileMode.Open, FileAccess.Read) : new MemoryStream();
			using (stream) {
				if (member != null) {
					member.Extract(stream);
					stream.Position = 0;
				}
				if (!format.BuiltIn) {
					return (member == null) ? host.ReadPicture(format.Plugin, path) : host.ReadPicture(format.Plugin, stream);
				}
				using (Image image = Image.FromStream(stream)) {
					return new Bitmap(image);
				}
			}
		} catch (Exception exception) {
			message = exception.Message;
			return null;
		}
	}
}
