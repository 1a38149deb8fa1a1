using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Main = eSIMILAR.eSIMILAR;

// Project files: save, open (recent files, drop, command line), new, project information, archives, refused files.
[Collection("MainWindow")]
public class ProjectFileTests
{
	static ScanSession Project => Main.FolderTree;

	// A menu item of the main window, clicked as the user does: opening the menu brings its items up to date.
	static void Click(string field)
	{
		MainWindowHost.Window.UpdateCommandState(true);
		MainWindowHost.Field<ToolStripItem>(MainWindowHost.Window, field).PerformClick();
	}

	// Runs 'action', answering every dialog it shows; gives back the texts of those dialogs.
	static List<string> Answering(DialogResult answer, Action action)
	{
		var texts = new List<string>();
		using (var timer = new Timer { Interval = 50 })
		{
			timer.Tick += (s, e) => {
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
				{
					texts.Add(Texts(form));
					form.DialogResult = answer;
				}
			};
			timer.Start();
			action();
		}
		return texts;
	}

	static string Texts(Control control) => control.Text + "\n" + string.Concat(control.Controls.Cast<Control>().Select(Texts));

	// An image file as the scan keeps it: its entry in a folder of the project, with the picture's signature.
	static FileEntry3 AddPicture(FolderNode folder, string path, Color color)
	{
		using (var image = new Bitmap(128, 128))
		{
			using (Graphics graphics = Graphics.FromImage(image))
			{
				graphics.Clear(color);
				graphics.FillEllipse(Brushes.White, 20, 30, 50, 40);
			}
			if (!path.Contains(".zip/")) image.Save(path);
			var entry = new FileEntry3 { FullPath = path, Name = Path.GetFileName(path), Category = 2, Size = 1000, Details = folder };
			entry.Cookie = new EntryPayload(entry, 128, 128, null, ImageSignatureExtractorTests.Extract(image));
			folder.AddEntry(entry);
			Project.ActiveSection.Entries.Add(entry, false);
			return entry;
		}
	}

	// A new project with two folders and the results of a search: two similar pictures in one folder and a third in the other.
	static void NewProjectWithResults(string dir)
	{
		Project.NewProject(true);
		Directory.CreateDirectory(Path.Combine(dir, "more"));
		Project.AddIncludeFileOrDir(100, dir);
		Project.AddIncludeFileOrDir(100, Path.Combine(dir, "more"));
		FolderNode first = Project.ActiveSection.Root.Nodes[0], second = Project.ActiveSection.Root.Nodes[1];
		second.Flags |= 4096;
		FileEntry3 a = AddPicture(first, Path.Combine(dir, "a.png"), Color.Navy), b = AddPicture(first, Path.Combine(dir, "b.png"), Color.Navy);
		FileEntry3 c = AddPicture(second, Path.Combine(dir, "more", "c.png"), Color.Navy);
		a.CanAccess(b, true, 9800, 1, 4);
		b.CanAccess(a, true, 9800, 1, 4);
		a.CanAccess(c, false, 9650, 0, 0);
		Project.HasResults = true;
		Project.ScanOptions.asw = "*.png";
		Project.ScanOptions.atg = 7;
		Project.ScanOptions.ath = 12.5m;
		Project.Flags = 4;
	}

	// A project with results, saved in a folder of its own (as Save writes it, without the dialog); gives the file's path.
	static string SavedProject(string name)
	{
		string dir = MainWindowHost.EmptyFolder("esimilar-projectfiles", name), path = Path.Combine(dir, name + ".esim");
		NewProjectWithResults(dir);
		Assert.True(MainWindowHost.Window.SaveFile(path));
		Project.Modified = false;
		return path;
	}

	// The project as text: flags, options, folders, entries with their signatures and matches.
	static string Describe()
	{
		var text = new StringBuilder(Project.Flags + " " + Project.HasResults + " " + Project.ScanOptions.asw + " " + Project.ScanOptions.atg + " " + Project.ScanOptions.ath + "\n");
		Describe(text, Project.ActiveSection.Root, "");
		return text.ToString();
	}

	static void Describe(StringBuilder text, FolderNode folder, string indent)
	{
		text.Append(indent + folder.FullPath + " " + folder.Flags + " " + folder.TypeCode + "\n");
		foreach (FileEntry3 entry in folder.Entries)
		{
			EntryPayload payload = (EntryPayload)entry.Cookie;
			text.Append(indent + "  " + entry.FullPath + " " + payload.Width + " " + payload.Features.MeanRGB + " " + string.Join(",", payload.Features.DetailDeviations.Take(18)));
			foreach (KeyValuePair<FileEntry3, EntryState> link in entry.Index?.Entries ?? new Dictionary<FileEntry3, EntryState>())
				text.Append(" -> " + link.Key.Name + " " + link.Value.IsSet + " " + link.Value.Level + " " + link.Value.StateBits + " " + link.Value.Flags);
			text.Append("\n");
		}
		foreach (FolderNode child in folder.Nodes)
			Describe(text, child, indent + "  ");
	}

	[Fact]
	public void SaveAndOpenFromTheRecentFilesGiveTheSameFoldersEntriesMatchesAndOptions()
	{
		string dir = MainWindowHost.EmptyFolder("esimilar-projectfiles", "save"), path = Path.Combine(dir, "results.esim");
		MainWindowHost.Run(() => {
			NewProjectWithResults(dir);
			string saved = Describe();
			Project.HasProjectFile = true;
			Project.ProjectPath = path;
			Click("MenuItem06"); // Save
			Assert.False(Project.Modified);
			Assert.Equal(path, Main.Options.RecentFiles[0]);

			Click("MenuItem04"); // New
			Assert.Empty(Project.ActiveSection.Root.Nodes);
			Click("MenuItem16"); // the first recent file
			Assert.Equal(path, Project.ProjectPath);
			Assert.Equal(saved, Describe());
			Assert.Equal(dir, Project.FolderTreeView.Nodes[0].Nodes[0].Text);
		});
	}

	[Fact]
	public void ADroppedProjectFileOpens()
	{
		MainWindowHost.Run(() => {
			string path = SavedProject("drop");
			Project.NewProject(true);
			var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
			MainWindowHost.Invoke(MainWindowHost.Window, "OnDragDrop", drop);
			Assert.Equal(path, Project.ProjectPath);
			Assert.Equal(2, Project.ActiveSection.Root.Nodes.Count);
		});
	}

	[Fact]
	public void AProjectOpenedFromTheCommandLineDoesNotAskToSaveTheOpenOne()
	{
		MainWindowHost.Run(() => {
			string path = SavedProject("command");
			Project.Modified = true;
			Assert.Empty(Answering(DialogResult.Cancel, () => Assert.True(MainWindowHost.Window.OpenProjectFile(path, false))));
			Assert.Equal(path, Project.ProjectPath);
		});
	}

	[Fact]
	public void NewAsksToSaveAModifiedProjectAndCancelKeepsIt()
	{
		string dir = MainWindowHost.EmptyFolder("esimilar-projectfiles", "new");
		MainWindowHost.Run(() => {
			NewProjectWithResults(dir);
			List<string> asked = Answering(DialogResult.Cancel, () => Click("MenuItem04"));
			Assert.Contains(StringTable.aij(272676818), Assert.Single(asked));
			Assert.Equal(2, Project.ActiveSection.Root.Nodes.Count);
			Answering(DialogResult.No, () => Click("MenuItem04"));
			Assert.Empty(Project.ActiveSection.Root.Nodes);
			Assert.False(Project.Modified);
		});
	}

	[Fact]
	public void ProjectInformationNamesTheProjectFile()
	{
		MainWindowHost.Run(() => {
			SavedProject("info");
			string shown = Assert.Single(Answering(DialogResult.OK, () => Click("CopyDuplicatesMenu")));
			Assert.StartsWith("info.esim" + StringTable.aij(272673147), shown);
		});
	}

	[Fact]
	public void AProjectReopensTheZipFileItsEntriesLiveIn()
	{
		string dir = MainWindowHost.EmptyFolder("esimilar-projectfiles", "zip"), path = Path.Combine(dir, "zip.esim"), archive = Path.Combine(dir, "pictures.zip");
		using (var zip = new Ionic.Zip.ZipFile())
		{
			zip.AddEntry("inside/a.png", new byte[] { 1, 2, 3 });
			zip.Save(archive);
		}
		MainWindowHost.Run(() => {
			Project.NewProject(true);
			Project.AddIncludeFileOrDir(100, dir);
			FolderNode folder = Project.ActiveSection.Root.Nodes[0];
			var file = new FileEntry3 { FullPath = archive, Name = "pictures.zip", Details = folder };
			folder.AddEntry(file);
			Project.ActiveSection.Entries.Add(file, false);
			foreach (string member in new[] { "inside/a.png", "inside/gone.png" })
			{
				FileEntry3 entry = AddPicture(folder, archive + "/" + member, Color.Red);
				entry.Name = archive;
				entry.Depth = 1;
			}
			Project.ScanOptions.HasArchives = true;
			Assert.True(MainWindowHost.Window.SaveFile(path));
			Assert.True(MainWindowHost.Window.OpenProjectFile(path, false));
			List<FileEntry3> entries = Project.ActiveSection.Root.Nodes[0].Entries;
			var stream = new MemoryStream();
			((Ionic.Zip.ZipEntry)entries[1].Handle).Extract(stream);
			Assert.Equal(new byte[] { 1, 2, 3 }, stream.ToArray());
			Assert.Equal(0, entries[1].Flags & 2);
			Assert.Null(entries[2].Handle);
			Assert.Equal(2, entries[2].Flags & 2);
		});
	}

	[Fact]
	public void ATruncatedFileIsRefusedWithTheProgramsMessageAndLeavesANewProject()
	{
		MainWindowHost.Run(() => {
			string path = SavedProject("truncated"), truncated = path + ".part";
			byte[] bytes = File.ReadAllBytes(path);
			File.WriteAllBytes(truncated, bytes.Take(bytes.Length * 2 / 3).ToArray());
			bool opened = true;
			List<string> shown = Answering(DialogResult.OK, () => opened = MainWindowHost.Window.OpenProjectFile(truncated, true));
			Assert.False(opened);
			Assert.Contains(truncated + StringTable.aij(272676493), Assert.Single(shown));
			Assert.Empty(Project.ActiveSection.Root.Nodes);
			Assert.False(Project.HasProjectFile);
		});
	}

	[Fact]
	public void AFileOfANewerVersionIsRefused()
	{
		MainWindowHost.Run(() => {
			string path = SavedProject("newer");
			string version = Main.PrimaryPort.ToString(), newer = (Main.CurrentVersion + 1).ToString();
			byte[] bytes = File.ReadAllBytes(path);
			int at = Main.FileSignature.Length + 2;
			Assert.Equal(version, Encoding.ASCII.GetString(bytes, at, version.Length));
			Encoding.ASCII.GetBytes(newer).CopyTo(bytes, at);
			File.WriteAllBytes(path, bytes);
			List<string> shown = Answering(DialogResult.OK, () => Assert.False(MainWindowHost.Window.OpenProjectFile(path, true)));
			Assert.Contains(StringTable.aij(272675707) + Main.FormatDate(Main.CurrentVersion + 1), shown[0]);
		});
	}

	[Fact]
	public void ARecentFileThatIsGoneIsOfferedForRemoval()
	{
		string gone = Path.Combine(MainWindowHost.EmptyFolder("esimilar-projectfiles", "gone"), "gone.esim");
		MainWindowHost.Run(() => {
			Main.Options.UpdateRecentItem(gone, true);
			MainWindowHost.Window.RebuildRecentMenu();
			List<string> shown = Answering(DialogResult.Yes, () => Click("MenuItem16"));
			Assert.Equal(2, shown.Count);
			Assert.Contains(gone + StringTable.aij(272676544), shown[0]);
			Assert.Contains(StringTable.aij(272673457), shown[1]);
			Assert.DoesNotContain(gone, Main.Options.RecentFiles);
		});
	}
}
