/*
 * Saves and loads a project as a binary stream and drives the open, save, reset and recent-file
 * commands of the main form. LoadFile and SaveFile open the stream. LoadProject and WriteProject
 * then handle a fixed field order: a signature and version, three node lists, the scan options,
 * the active, folder and result sections, and a file set. Both sides must keep the same order,
 * because the stream has no field tags. Load and save report progress through a shared progress
 * bar. Menu handlers guard discarding unsaved work through ConfirmDiscard. They also keep
 * FolderTree.Modified and the recent-files menu in step after each command.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Microsoft.VisualBasic;

namespace eSIMILAR{
	public partial class eSIMILAR : Form{
		/// <summary>
		/// Reads the scan options in exactly the order WriteOptions writes them. Any exception sets
		/// the result to false, and the fields read before the failure stay assigned. nodeIndex
		/// maps a class code to every loaded node with that code.
		/// </summary>
		public bool ReadOptions(BinaryReader reader, ClassOptions options, string folder, Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> nodeIndex, int version){
			bool success = true;
			this.SetStatusText(folder + StringTable.aij(272675437));
			try{
				// Two leading doubles are read only to advance past them; their values are not
				// kept.
				reader.ReadDouble();
				reader.ReadDouble();
				options.ask = reader.ReadBoolean();
				options.asl = reader.ReadBoolean();
				options.asm = reader.ReadBoolean();
				options.asn = reader.ReadBoolean();
				options.CompareChecksums = reader.ReadBoolean();
				options.CompareContents = reader.ReadBoolean();
				options.SearchFolders = reader.ReadBoolean();
				options.HasArchives = reader.ReadBoolean();
				options.HasNestedArchives = reader.ReadBoolean();
				options.asu = reader.ReadBoolean();
				options.asw = reader.ReadString();
				// Class codes follow as a count and then that many 64-bit values. A code goes into
				// asv only when TryInsertNode returns non-zero for it, so the list may come out
				// shorter than the count.
				int count = reader.ReadInt32();
				if(count != 0){
					for(ulong code; 0 < count; count--){
						if(this.TryInsertNode(StringTable.aij(272675623), nodeIndex, code = reader.ReadUInt64()) != 0){
							options.asv.Add(code);
						}
					}
				}
				options.SearchPictures = reader.ReadBoolean();
				options.atc = reader.ReadBoolean();
				options.atd = reader.ReadBoolean();
				options.ate = reader.ReadBoolean();
				options.atf = reader.ReadBoolean();
				options.atg = reader.ReadInt32();
				options.ath = reader.ReadDecimal();
				// The stream holds ati only from version 20200 on. Older files skip it, so every
				// later field still lines up.
				if(version >= 20200){
					options.ati = reader.ReadInt32();
				}
				options.atk = reader.ReadString();
				options.SearchSounds = reader.ReadBoolean();
				options.atm = reader.ReadBoolean();
				options.atn = reader.ReadDecimal();
				options.atp = reader.ReadString();
				// LoadFile sets the progress maximum to the stream length, so the bar tracks bytes
				// read. For a 10,000-byte file whose options end at byte 2,500, the bar stands at
				// a quarter.
				this.ProgressBar.ProgressBar.Value = (int)reader.BaseStream.Position;
			}
			catch{
				success = false;
			}
			return success;
		}
		/// <summary>
		/// Writes the options in the order ReadOptions reads them. It steps the progress bar once,
		/// before writing. Any exception gives false.
		/// </summary>
		public bool WriteOptions(BinaryWriter writer, ClassOptions options, string folder){
			bool success = true;
			this.SetStatusText(folder + StringTable.aij(272675437));
			this.StepProgress();
			try{
				// Two doubles are written first, for ReadOptions to skip. Their values are not
				// checked on load.
				writer.Write((double)2.4f);
				writer.Write((double)1.2f);
				writer.Write(options.ask);
				writer.Write(options.asl);
				writer.Write(options.asm);
				writer.Write(options.asn);
				writer.Write(options.CompareChecksums);
				writer.Write(options.CompareContents);
				writer.Write(options.SearchFolders);
				writer.Write(options.HasArchives);
				writer.Write(options.HasNestedArchives);
				writer.Write(options.asu);
				writer.Write(options.asw);
				// The count comes before the codes so the reader knows how many 64-bit values
				// follow.
				writer.Write(options.asv.Count);
				foreach(ulong code in options.asv){
					writer.Write(code);
				}
				writer.Write(options.SearchPictures);
				writer.Write(options.atc);
				writer.Write(options.atd);
				writer.Write(options.ate);
				writer.Write(options.atf);
				writer.Write(options.atg);
				writer.Write(options.ath);
				// ati is written unconditionally, and readers of version 20200 or later expect it
				// here.
				writer.Write(options.ati);
				writer.Write(options.atk);
				writer.Write(options.SearchSounds);
				writer.Write(options.atm);
				writer.Write(options.atn);
				writer.Write(options.atp);
			}
			catch{
				success = false;
			}
			return success;
		}
		/// <summary>
		/// Rebuilds the project state from an open reader. It returns true only if every stage
		/// succeeds: signature, version, the three node lists, options, the sections and the file
		/// links. Each stage runs only after the previous one succeeded.
		/// </summary>
		public bool LoadProject(BinaryReader reader, string path){
			List<CLASS_CONTROL.ClassControl.ClassNode> firstNodes = new List<CLASS_CONTROL.ClassControl.ClassNode>();
			List<CLASS_CONTROL.ClassControl.ClassNode> secondNodes = new List<CLASS_CONTROL.ClassControl.ClassNode>();
			List<CLASS_CONTROL.ClassControl.ClassNode> thirdNodes = new List<CLASS_CONTROL.ClassControl.ClassNode>();
			Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>> nodeIndex = new Dictionary<ulong, List<CLASS_CONTROL.ClassControl.ClassNode>>();
			bool success = false;
			// The three section statistics are replaced before reading, so a failed load never
			// leaves stats from an earlier project.
			FolderTree.ActiveSection = new ExtractStats();
			FolderTree.FolderSection = new ExtractStats();
			FolderTree.ResultSet = new ExtractStats();
			try{
				// A first string that differs from FileSignature ends the load with false and no
				// message.
				if(reader.ReadString() == FileSignature){
					int version = 0;
					// The version string is parsed as an integer; text that is not a number throws
					// and is caught as a failure. Files newer than CurrentVersion are refused with
					// an error dialog, and success stays false.
					if((version = System.Convert.ToInt32(reader.ReadString())) > CurrentVersion){
						MessageDialog dialog = new MessageDialog(path + StringTable.aij(272675678) + FormatDate(CurrentVersion) + StringTable.aij(272675707) + FormatDate(version) + StringTable.aij(272675980), StringTable.aij(272676063), StringTable.aij(272676088), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
						dialog.ShowInTaskbar = false;
						dialog.ShowDialog();
						dialog.Dispose();
						reader.Close();
						this.Enabled = true;
					}
					else{
						int flags = FolderTree.Flags = reader.ReadInt32();
						FolderTree.HasResults = reader.ReadBoolean();
						FolderTree.SeparateSets = reader.ReadBoolean();
						int kind = 0;
						// Bit 2 of the flags decides whether the file carries its own file-type
						// list. If set, the loaded nodes become FolderTree.FileTypeNodes with kind
						// 2. Otherwise the existing list is indexed, and the loaded records keep
						// kind 0 in a local list that is not attached to the tree, though they are
						// still indexed.
						if((flags & 2) != 0){
							FolderTree.FileTypeNodes = firstNodes;
							kind = 2;
						}
						else{
							AddNodesToIndex(nodeIndex, FolderTree.FileTypeNodes, false);
						}
						string nodePath;
						bool expand;
						ulong parent;
						ulong code;
						bool link;
						string exts;
						CLASS_CONTROL.ClassControl.ClassNode node;
						// Each record has six fields, and the loop stops at the first record whose
						// path is empty. The check comes after the add, so that terminating record
						// is also stored and indexed.
						do{
							nodePath = reader.ReadString();
							expand = reader.ReadBoolean();
							parent = reader.ReadUInt64();
							code = reader.ReadUInt64();
							link = reader.ReadBoolean();
							exts = reader.ReadString();
							node = new CLASS_CONTROL.ClassControl.ClassNode(kind, nodePath, expand, parent, code, link, exts);
							firstNodes.Add(node);
							// Several nodes can share a code, so nodeIndex keeps a list per code
							// and appends instead of replacing.
							if(!nodeIndex.ContainsKey(code)){
								nodeIndex.Add(code, new List<CLASS_CONTROL.ClassControl.ClassNode>());
							}
							nodeIndex[code].Add(node);
						}
						while(nodePath != string.Empty);
						FolderTree.UserClassNodes = secondNodes;
						kind = 3;
						do{
							nodePath = reader.ReadString();
							expand = reader.ReadBoolean();
							parent = reader.ReadUInt64();
							code = reader.ReadUInt64();
							link = reader.ReadBoolean();
							exts = reader.ReadString();
							node = new CLASS_CONTROL.ClassControl.ClassNode(kind, nodePath, expand, parent, code, link, exts);
							secondNodes.Add(node);
							if(!nodeIndex.ContainsKey(code)){
								nodeIndex.Add(node.classData.code, new List<CLASS_CONTROL.ClassControl.ClassNode>());
							}
							nodeIndex[node.classData.code].Add(node);
						}
						while(nodePath != string.Empty);
						FolderTree.OtherClassNodes = thirdNodes;
						kind = 4;
						do{
							nodePath = reader.ReadString();
							expand = reader.ReadBoolean();
							parent = reader.ReadUInt64();
							code = reader.ReadUInt64();
							link = reader.ReadBoolean();
							exts = reader.ReadString();
							node = new CLASS_CONTROL.ClassControl.ClassNode(kind, nodePath, expand, parent, code, link, exts);
							thirdNodes.Add(node);
							if(!nodeIndex.ContainsKey(code)){
								nodeIndex.Add(node.classData.code, new List<CLASS_CONTROL.ClassControl.ClassNode>());
							}
							nodeIndex[node.classData.code].Add(node);
						}
						while(nodePath != string.Empty);
						// Options come next, followed by the active section. The folder section is
						// read only when SeparateSets is true. Otherwise FolderSection becomes the
						// same object as ActiveSection, which later reference comparisons rely on.
						if(success = this.ReadOptions(reader, FolderTree.ScanOptions, StringTable.aij(272676075), nodeIndex, version)){
							if(success = this.ReadProjectSection(reader, FolderTree.ActiveSection, FolderTree.ScanOptions)){
								if(FolderTree.SeparateSets){
									success = this.ReadProjectSection(reader, FolderTree.FolderSection, FolderTree.ScanOptions);
								}
								else{
									FolderTree.FolderSection = FolderTree.ActiveSection;
								}
								if(success){
									// The result set and the file links come last. The links are
									// resolved against the entries of both sections.
									if(success = this.ReadProjectSection(reader, FolderTree.ResultSet, FolderTree.ScanOptions)){
										success = this.ReadFileLinks(reader, FolderTree.ActiveSection.Entries, FolderTree.FolderSection.Entries, StringTable.aij(272675894));
									}
								}
							}
						}
					}
				}
			}
			catch{
				success = false;
			}
			// The bar is filled on success and reset to zero on failure, so the user can see the
			// outcome.
			if(success){
				this.ProgressBar.Value = this.ProgressBar.Maximum;
			}
			else{
				this.ProgressBar.Value = 0;
			}
			return success;
		}
		/// <summary>
		/// Writes the whole project in the order LoadProject reads it. The version string comes
		/// from PrimaryPort, and LoadProject parses it as an integer and compares it with
		/// CurrentVersion. Writes made before WriteOptions sit outside any try block here, so their
		/// exceptions reach the caller.
		/// </summary>
		public bool WriteProject(BinaryWriter writer){
			bool success = true;
			writer.Write(StringTable.aij(272667768));
			writer.Write(PrimaryPort.ToString());
			writer.Write(FolderTree.Flags);
			writer.Write(FolderTree.HasResults);
			writer.Write(FolderTree.SeparateSets);
			// The three lists are written field for field in the reader's order. The reader ends
			// each list at the first record with an empty path.
			foreach(CLASS_CONTROL.ClassControl.ClassNode node in FolderTree.FileTypeNodes){
				writer.Write(node.path);
				writer.Write(node.expand);
				writer.Write(node.parent);
				writer.Write(node.classData.code);
				writer.Write(node.classData.link);
				writer.Write(node.classData.exts);
			}
			foreach(CLASS_CONTROL.ClassControl.ClassNode node in FolderTree.UserClassNodes){
				writer.Write(node.path);
				writer.Write(node.expand);
				writer.Write(node.parent);
				writer.Write(node.classData.code);
				writer.Write(node.classData.link);
				writer.Write(node.classData.exts);
			}
			foreach(CLASS_CONTROL.ClassControl.ClassNode node in FolderTree.OtherClassNodes){
				writer.Write(node.path);
				writer.Write(node.expand);
				writer.Write(node.parent);
				writer.Write(node.classData.code);
				writer.Write(node.classData.link);
				writer.Write(node.classData.exts);
			}
			this.StepProgress();
			if(success = this.WriteOptions(writer, FolderTree.ScanOptions, StringTable.aij(272675929))){
				if(success = this.WriteProjectSection(writer, FolderTree.ActiveSection)){
					// The folder section is written only when the sets are separate, matching the
					// read side, which otherwise aliases it to the active section.
					if(FolderTree.SeparateSets){
						success = this.WriteProjectSection(writer, FolderTree.FolderSection);
					}
					if(success){
						if(success = this.WriteProjectSection(writer, FolderTree.ResultSet)){
							// Only the active section's entries are passed to WriteFileSet.
							success = this.WriteFileSet(writer, FolderTree.ActiveSection.Entries, StringTable.aij(272675942));
						}
					}
				}
			}
			if(success){
				this.ProgressBar.Value = this.ProgressBar.Maximum;
			}
			else{
				this.ProgressBar.Value = 0;
			}
			return success;
		}
		/// <summary>
		/// Opens the file and clears the project before LoadProject fills it. It records the path
		/// as the project file only on success. A missing file returns false without touching the
		/// current project.
		/// </summary>
		public bool LoadFile(string path){
			bool success = false;
			if(File.Exists(path)){
				FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
				// Code page 932 is Shift-JIS. BinaryReader uses it for its length-prefixed
				// strings, so SaveFile must use the same encoding or the strings will not
				// round-trip.
				BinaryReader reader = new BinaryReader(stream, Encoding.GetEncoding(932));
				this.SetProgressMaximum((int)reader.BaseStream.Length);
				this.SetStatusText(StringTable.aij(272676235));
				this.SetBusy(true, true);
				FolderTree.NewProject(true);
				if(success = this.LoadProject(reader, path)){
					FolderTree.ProjectPath = path;
					FolderTree.HasProjectFile = true;
				}
				reader.Close();
				stream.Close();
				this.SetBusy(false, true);
				this.SetStatusText(StringTable.aij(272676264));
			}
			return success;
		}
		/// <summary>
		/// Writes to a temporary file with a changed extension first. The existing project is
		/// deleted and replaced only after the write succeeds, so a failed save leaves the previous
		/// file in place.
		/// </summary>
		public bool SaveFile(string path){
			string tempPath = Path.ChangeExtension(path, StringTable.aij(272676293));
			FileStream stream = new FileStream(tempPath, FileMode.Create, FileAccess.Write);
			BinaryWriter writer = new BinaryWriter(stream, Encoding.GetEncoding(932));
			// The maximum is the number of progress steps a save is expected to take. For example,
			// with results and separate sets it is 3 + 4 + 2 = 9.
			this.SetProgressMaximum(3 + (FolderTree.HasResults ? 4 : 0) + (FolderTree.SeparateSets ? 2 : 0));
			this.SetStatusText(StringTable.aij(272676339));
			this.SetBusy(true, true);
			bool success = this.WriteProject(writer);
			writer.Close();
			stream.Close();
			if(success){
				if(File.Exists(path)){
					new FileInfo(path).Delete();
				}
				// Directory.Move also moves a single file, which is why it can rename the
				// temporary file onto the target here.
				Directory.Move(tempPath, path);
				FolderTree.ProjectPath = path;
				FolderTree.HasProjectFile = true;
			}
			this.SetBusy(false, true);
			this.SetStatusText(StringTable.aij(272676112));
			return success;
		}
		/// <summary>
		/// Seeds the save dialog from the current project path. The recent list is updated and
		/// Modified cleared only when the user confirms and the save succeeds. A cancelled dialog
		/// returns false.
		/// </summary>
		public bool SaveFileAs(){
			this.SaveDialog.DefaultExt = StringTable.aij(272676109);
			this.SaveDialog.Title = StringTable.aij(272676155) + Path.GetFileName(FolderTree.ProjectPath) + StringTable.aij(272691998);
			this.SaveDialog.InitialDirectory =   Path.GetDirectoryName(FolderTree.ProjectPath);
			this.SaveDialog.FileName = Path.GetFileName(FolderTree.ProjectPath);
			this.SaveDialog.FilterIndex = 1;
			this.SaveDialog.Filter = StringTable.aij(272676176);
			this.SaveDialog.RestoreDirectory = false;
			if(System.Windows.Forms.DialogResult.OK == this.SaveDialog.ShowDialog() && this.SaveFile(this.SaveDialog.FileName)){
				FolderTree.ProjectPath = this.SaveDialog.FileName;
				Options.UpdateRecentItem(FolderTree.ProjectPath, true);
				this.RebuildRecentMenu();
				FolderTree.Modified = false;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns true even when the user cancels the discard prompt and nothing is reset.
		/// </summary>
		public bool ResetProject(){
			if(this.ConfirmDiscard(true)){
				FolderTree.NewProject(true);
				this.RefreshTree();
			}
			return true;
		}
		/// <summary>
		/// Loads a project after ConfirmDiscard allows it. When the user cancels, it returns true
		/// with the current project untouched, so callers do not treat a cancel as a failed open.
		/// </summary>
		public bool OpenFile(string path, bool askToSave){
			bool result = false;
			if(File.Exists(path)){
				if(true == (result = this.ConfirmDiscard(askToSave))){
					// IsBusy is cleared for the duration of the load and set back afterward. With
					// AutoSave on, the form and its controls are disabled around the load and
					// re-enabled once it ends.
					this.IsBusy = false;
					FolderTree.Modified = false;
					if(Options.AutoSave){
						this.SetControlsEnabled(FolderTree, true, false);
						this.SetFormEnabled(FolderTree, false);
					}
					if(result = this.LoadFile(path)){
						Options.UpdateRecentItem(path, true);
						this.RebuildRecentMenu();
					}
					else{
						// A failed load shows an error naming the path, and the recent list is
						// left unchanged.
						MessageDialog dialog = new MessageDialog(path + StringTable.aij(272676493), string.Empty, StringTable.aij(272676088), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
						dialog.ShowInTaskbar = false;
						dialog.ShowDialog();
						dialog.Dispose();
					}
					this.IsBusy = true;
					if(Options.AutoSave){
						this.SetFormEnabled(FolderTree, true);
						this.SetControlsEnabled(FolderTree, true, true);
					}
				}
				else{
					result = true;
				}
			}
			else{
				MessageDialog dialog = new MessageDialog(path + StringTable.aij(272676544), string.Empty, StringTable.aij(272676591), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
				dialog.ShowInTaskbar = false;
				dialog.ShowDialog();
				dialog.Dispose();
			}
			return result;
		}
		/// <summary>
		/// Without an existing project file it falls back to Save As. Otherwise it saves in place,
		/// and on failure it shows an error naming the file and returns false.
		/// </summary>
		public bool SaveCurrent(){
			bool success = true;
			if(!FolderTree.HasProjectFile){
				success = this.SaveFileAs();
			}
			else if(this.SaveFile(FolderTree.ProjectPath)){
				Options.UpdateRecentItem(FolderTree.ProjectPath, true);
				this.RebuildRecentMenu();
				FolderTree.Modified = false;
			}
			else{
				MessageDialog dialog = new MessageDialog(Path.GetFileName(FolderTree.ProjectPath) + StringTable.aij(272676380), string.Empty, StringTable.aij(272676415), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
				dialog.ShowInTaskbar = false;
				dialog.ShowDialog();
				dialog.Dispose();
				success = false;
			}
			return success;
		}
		/// <summary>
		/// Returns true when the dialog is cancelled, so only a failed open makes it false.
		/// </summary>
		public bool ShowOpenDialog(){
			bool success = true;
			this.OpenDialog.DefaultExt = StringTable.aij(272676109);
			this.OpenDialog.Title = StringTable.aij(272676396);
			this.OpenDialog.InitialDirectory =   Path.GetDirectoryName(FolderTree.ProjectPath);
			this.OpenDialog.FileName = Path.GetFileName(FolderTree.ProjectPath);
			this.OpenDialog.FilterIndex = 1;
			this.OpenDialog.Filter = StringTable.aij(272676467);
			this.OpenDialog.RestoreDirectory = false;
			if(System.Windows.Forms.DialogResult.OK == this.OpenDialog.ShowDialog()){
				success = this.OpenProjectFile(this.OpenDialog.FileName, true);
			}
			return success;
		}
		/// <summary>
		/// A failed open replaces any partly loaded state with a fresh project before the views
		/// refresh. The result list or the file list is then refreshed, depending on whether
		/// results exist.
		/// </summary>
		public bool OpenProjectFile(string path, bool askToSave){
			bool success = this.OpenFile(path, askToSave);
			if(!success){
				FolderTree.NewProject(true);
			}
			if(FolderTree.HasResults){
				FileList2.ToggleSelection(true);
			}
			else{
				FileList.UpdateActive(true);
			}
			this.RefreshTree();
			return success;
		}
		/// <summary>
		/// Asks only when askToSave is set and there are unsaved changes. Yes proceeds only if the
		/// save succeeds, No proceeds without saving, and Cancel stops the caller.
		/// </summary>
		public bool ConfirmDiscard(bool askToSave){
			bool proceed = true;
			if(askToSave & FolderTree.Modified){
				MessageDialog dialog = new MessageDialog(Path.GetFileName(FolderTree.ProjectPath) + StringTable.aij(272676818), StringTable.aij(272676815), StringTable.aij(272676832), this.Font, SystemIcons.Question, 3, DialogResult.Yes, DialogResult.No, DialogResult.Cancel);
				dialog.ShowInTaskbar = false;
				DialogResult answer = dialog.ShowDialog();
				dialog.Dispose();
				if(answer == System.Windows.Forms.DialogResult.Yes){
					if(FolderTree.HasProjectFile){
						proceed = this.SaveCurrent();
					}
					else{
						proceed = this.SaveFileAs();
					}
				}
				else if(answer == System.Windows.Forms.DialogResult.Cancel){
					proceed = false;
				}
			}
			return proceed;
		}
		/// <summary>
		/// Redraws both trees and the lists while showing a wait cursor, with IsBusy2 set for the
		/// duration. The root node, Nodes[0], is selected, so the tree must hold at least one root.
		/// </summary>
		public void RefreshTree(){
			Cursor previousCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			eSIMILAR.IsBusy2 = true;
			FolderTree.PendingPath = StringTable.aij(272683966);
			FolderTree.SkipSelectListing = true;
			FolderTree.RedrawTrees();
			FileList.ShowRootFolder();
			// With results, null is passed so that no file button is made active; without results
			// the file button is.
			FileList2.SetActiveButton((object)(FolderTree.HasResults ? null : FileList2.FileButton));
			FolderTree.LastNode = FolderTree.FolderTreeView.SelectedNode = FolderTree.FolderTreeView.Nodes[0];
			FolderTree.ShowSelectedFolder();
			this.Text = FileList2.GetTitleText();
			eSIMILAR.IsBusy2 = false;
			Cursor.Current = previousCursor;
		}
		/// <summary>
		/// Maps indexes 0 through 15 onto sixteen fixed menu items and ignores any other index. Tag
		/// stores the index, which OnRecentItemClick reads back to find the path.
		/// </summary>
		public void  SetRecentMenuItem(int index, string text, bool visible){
			ToolStripMenuItem item;
			switch(index){
			case 0:
				item = this.MenuItem16;
				break;
			case 1:
				item = this.MenuItem17;
				break;
			case 2:
				item = this.MenuItem18;
				break;
			case 3:
				item = MenuItem19;
				break;
			case 4:
				item = this.MenuItem20;
				break;
			case 5:
				item = this.MenuItem21;
				break;
			case 6:
				item = this.MenuItem22;
				break;
			case 7:
				item = this.MenuItem23;
				break;
			case 8:
				item = this.MenuItem24;
				break;
			case 9:
				item = this.MenuItem25;
				break;
			case 10:
				item = this.MenuItem42;
				break;
			case 11:
				item = this.MenuItem43;
				break;
			case 12:
				item = this.MenuItem44;
				break;
			case 13:
				item = this.MenuItem45;
				break;
			case 14:
				item = this.MenuItem46;
				break;
			case 15:
				item = this.MenuItem47;
				break;
			default:
				return;
			}
			item.Text = text.Replace(StringTable.aij(272678535), StringTable.aij(272675508));
			item.Visible = visible;
			item.Tag = index;
		}
		/// <summary>
		/// Shows as many entries as the smallest of three values allows: the recent count,
		/// CurrentLimit and the up-down value. The rest up to sixteen are hidden. For example, 5
		/// recent files and a limit of 10 leave items 0 through 4 visible and 5 through 15 hidden.
		/// </summary>
		public void RebuildRecentMenu(){
			int index = 0;
			while(index < Options.RecentFiles.Count && index < Options.CurrentLimit && index < Options.LimitUpDown.Value){
				string path = Options.RecentFiles[index];
				this.SetRecentMenuItem(index, path, true);
				index++;
			}
			for(; index < 16; index++){
				this.SetRecentMenuItem(index, string.Empty, false);
			}
		}
		/// <summary>
		/// Returns false when the folder name matches the exclusion pattern, ignoring case, and can
		/// show an error first.
		/// </summary>
		public static bool CanAddFolder(string excludePattern, string path, bool showMessage){
			string name;
			// For a drive root such as C:\ the file name is empty, so the path without its
			// trailing backslash, C:, is matched instead.
			if((name = Path.GetFileName(path)) == string.Empty){
				name = path.TrimEnd(new char[1]{'\\'});
			}
			if(CopyForm.IsMatch(excludePattern, name + StringTable.aij(272691660), RegexOptions.IgnoreCase, false)){
				if(showMessage){
					MessageDialog dialog = new MessageDialog(name + StringTable.aij(272676629), string.Empty, StringTable.aij(272676692), eSIMILAR.Instance.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
					dialog.ShowInTaskbar = false;
					dialog.ShowDialog();
					dialog.Dispose();
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// Does the same test as CanAddFolder for a file name, with no root fallback. It uses the
		/// shared instance's font because the method is static.
		/// </summary>
		public static bool CanAddFile(string excludePattern, string path, bool showMessage){
			string name = Path.GetFileName(path);
			if(CopyForm.IsMatch(excludePattern, name + StringTable.aij(272691660), RegexOptions.IgnoreCase, false)){
				if(showMessage){
					MessageDialog dialog = new MessageDialog(name + StringTable.aij(272676679), string.Empty, StringTable.aij(272676692), eSIMILAR.Instance.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
					dialog.ShowInTaskbar = false;
					dialog.ShowDialog();
					dialog.Dispose();
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// Unlike ResetProject, this also refreshes the active file list and the command state.
		/// </summary>
		private void OnResetClick(object sender, EventArgs e){
			if(this.ConfirmDiscard(true)){
				FolderTree.NewProject(true);
				FileList.UpdateActive(true);
				this.RefreshTree();
			}
			this.UpdateCommandState(true);
		}
		private void OnOpenClick(object sender, EventArgs e){
			this.ShowOpenDialog();
			this.UpdateCommandState(true);
		}
		private void OnSaveClick(object sender, EventArgs e){
			this.SaveCurrent();
			this.UpdateCommandState(true);
		}
		private void OnSaveAsClick(object sender, EventArgs e){
			this.SaveFileAs();
			this.UpdateCommandState(true);
		}
		/// <summary>
		/// Opens the class selection over the three node lists with two empty code lists. The
		/// project is marked modified only when the dialog returns OK.
		/// </summary>
		private void OnEditSelectionClick(object sender, EventArgs e){
			List<ulong> firstCodes = new List<ulong>();
			List<ulong> secondCodes = new List<ulong>();
			SelectionForm.LoadClassSelection(StringTable.aij(272672902) + System.IO.Path.GetFileName(FolderTree.ProjectPath) + StringTable.aij(272672951), true, false, true, FolderTree.FileTypeNodes, FolderTree.UserClassNodes, FolderTree.OtherClassNodes, secondCodes, firstCodes);
			if(System.Windows.Forms.DialogResult.OK == SelectionForm.ShowDialog()){
				FolderTree.Modified = true;
			}
			this.UpdateCommandState(true);
		}
		private void OnClearAllClick(object sender, EventArgs e){
			MessageDialog dialog = new MessageDialog(StringTable.aij(272672936), StringTable.aij(272673007), StringTable.aij(272672774), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
			dialog.ShowInTaskbar = false;
			DialogResult answer = dialog.ShowDialog();
			dialog.Dispose();
			if(DialogResult.Yes == answer){
				FolderTree.ClearAllChecks();
			}
		}
		/// <summary>
		/// Searches from a null start node, and refreshes the views only if the search reports
		/// true.
		/// </summary>
		private void OnRefreshClick(object sender, EventArgs e){
			if(FolderTree.Search((FolderNode)null)){
				if(FolderTree.HasResults){
					FileList2.ToggleSelection(true);
				}
				this.RefreshTree();
			}
			this.UpdateCommandState(true);
		}
		/// <summary>
		/// The same handler serves more than one menu item. Subfolders are included only when the
		/// sender is ClassMenuItem; any other sender passes false.
		/// </summary>
		private void OnClassMenuClick(object sender, EventArgs e){
			TreeNode node;
			if(null != (node = GetSelectedTreeNodes()[0])){
				FolderTree.SetSubfoldersIncluded(node, sender == this.ClassMenuItem);
				FolderTree.Modified = true;
			}
		}
		/// <summary>
		/// Without a project file the four strings keep their defaults. Otherwise each count is
		/// padded to seven characters so the columns line up.
		/// </summary>
		private void OnShowInfoClick(object sender, EventArgs e){
			string fileName = StringTable.aij(272672829);
			string format = StringTable.aij(272672829);
			string filesA = StringTable.aij(272672829);
			string filesB = StringTable.aij(272672829);
			if(FolderTree.HasProjectFile){
				format = StringTable.aij(272672811) + (FolderTree.HasResults ? StringTable.aij(272672843) : StringTable.aij(272672860));
				fileName = Path.GetFileName(FolderTree.ProjectPath);
				// The reference comparison tells shared sections from separate ones, which
				// LoadProject sets up by aliasing. A second line is built only for separate sets.
				filesA = ((FolderTree.ActiveSection == FolderTree.FolderSection) ? StringTable.aij(272672865) : StringTable.aij(272672886)) + StringTable.aij(272673178) + FolderTree.ActiveSection.FolderCount.ToString(StringTable.aij(272691902)).PadRight(7) + StringTable.aij(272673201) + FolderTree.ActiveSection.FileCount.ToString(StringTable.aij(272691902)).PadRight(7) + StringTable.aij(272673196) + FolderTree.ActiveSection.PictureCount.ToString(StringTable.aij(272691902)).PadRight(7) + StringTable.aij(272673223) + FolderTree.ActiveSection.MusicCount.ToString(StringTable.aij(272691902)).PadRight(7);
				if(FolderTree.ActiveSection != FolderTree.FolderSection){
					filesB = StringTable.aij(272673278) + FolderTree.FolderSection.FolderCount.ToString(StringTable.aij(272691902)).PadRight(7) + StringTable.aij(272673201) + FolderTree.FolderSection.FileCount.ToString(StringTable.aij(272691902)).PadRight(7) + StringTable.aij(272673196) + FolderTree.FolderSection.PictureCount.ToString(StringTable.aij(272691902)).PadRight(7) + StringTable.aij(272673223) + FolderTree.FolderSection.MusicCount.ToString(StringTable.aij(272691902)).PadRight(7);
				}
				else{
					filesB = string.Empty;
				}
			}
			FormatHelper.MessageBoxes.Show(this, fileName + StringTable.aij(272673062) + format + StringTable.aij(272673069) + filesA + StringTable.aij(272673062) + filesB, fileName + StringTable.aij(272673147), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		/// <summary>
		/// An index past the end of the recent list leaves the path empty, so the open fails. After
		/// any failed open the user is asked whether to update the entry with
		/// UpdateRecentItem(path, false). A cancelled discard counts as success and skips this
		/// prompt.
		/// </summary>
		private void OnRecentItemClick(object sender, EventArgs e){
			string path = string.Empty;
			int index = (int)((ToolStripMenuItem)sender).Tag;
			if(eSIMILAR.Options.RecentFiles.Count > index){
				path = eSIMILAR.Options.RecentFiles[index];
			}
			if(!this.OpenProjectFile(path, true)){
				MessageDialog dialog = new MessageDialog(path + StringTable.aij(272673134), StringTable.aij(272673457), StringTable.aij(272673500), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
				dialog.ShowInTaskbar = false;
				DialogResult answer = dialog.ShowDialog();
				dialog.Dispose();
				if(answer == System.Windows.Forms.DialogResult.Yes){
					eSIMILAR.Options.UpdateRecentItem(path, false);
					this.RebuildRecentMenu();
				}
			}
			this.UpdateCommandState(true);
		}
		/// <summary>
		/// Colors, the recent menu and the folders are reapplied only when the options dialog
		/// returns OK. Results are updated only while Options.IsLoading is true.
		/// </summary>
		private void OnOptionsClick(object sender, EventArgs e){
			eSIMILAR.Options.ShowInTaskbar = false;
			if(eSIMILAR.Options.ShowDialog() == DialogResult.OK){
				this.ApplyColors();
				this.RebuildRecentMenu();
				this.ValidateFolders();
				if(Options.IsLoading){
					FolderTree.UpdateResults(string.Empty);
				}
			}
			this.UpdateCommandState(true);
		}
		private void OnSettingsClick(object sender, EventArgs e){
			AboutForm dialog = new AboutForm();
			dialog.Font = this.Font;
			dialog.titleLabel.Text = this.ClassLabelText;
			dialog.companyLabel.Text = this.ContactEndpoint;
			dialog.descriptionLabel.Text = this.ExtLabelText;
			dialog.userNameLabel.Text = this.NameLabelText;
			dialog.ShowDialog();
			dialog.Dispose();
			this.UpdateCommandState(true);
		}
		/// <summary>
		/// ExitConfirmed is set before Close so it is already true while the form is closing.
		/// </summary>
		private void OnExitClick(object sender, EventArgs e){
			MessageDialog dialog = new MessageDialog(StringTable.aij(272673533), StringTable.aij(272673350), StringTable.aij(272673685), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
			dialog.ShowInTaskbar = false;
			DialogResult answer = dialog.ShowDialog();
			dialog.Dispose();
			if(DialogResult.Yes == answer){
				this.ExitConfirmed = true;
				this.Close();
			}
		}
		private void OnCloseClick(object sender, EventArgs e){
			this.Close();
		}
		private void OnUpdateStatusClick(object sender, EventArgs e){
			this.UpdateCommandState(true);
		}
		private void OnTreeMouseUp(object sender, MouseEventArgs e){
			this.UpdateCommandState(true);
		}
		/// <summary>
		/// The chosen folder is added under the root's type code once it passes the exclusion
		/// check. Tree 100 is rebuilt from the active section, and tree 101 in the class browser
		/// only when both sections are the same object.
		/// </summary>
		private void OnAddFolderClick(object sender, EventArgs e){
			TreeNode root = eSIMILAR.FolderTree.FolderTreeView.Nodes[0];
			if(root != null){
				this.FolderBrowser.Description = root.Text + StringTable.aij(272673726);
				this.FolderBrowser.SelectedPath = this.DocumentsFolder;
				this.FolderBrowser.ShowNewFolderButton = true;
				if(System.Windows.Forms.DialogResult.OK == this.FolderBrowser.ShowDialog() && eSIMILAR.CanAddFolder(eSIMILAR.Options.ExcludeText, this.FolderBrowser.SelectedPath, true)){
					eSIMILAR.FolderTree.AddIncludeFileOrDir(((FolderNode)root.Tag).TypeCode, this.FolderBrowser.SelectedPath);
					eSIMILAR.FolderTree.RebuildTree(100, eSIMILAR.FolderTree.FolderTreeView, eSIMILAR.FolderTree.ActiveSection, (FileEntry3)null);
					if(eSIMILAR.FolderTree.FolderSection == eSIMILAR.FolderTree.ActiveSection){
						eSIMILAR.FolderTree.RebuildTree(101, eSIMILAR.ClassBrowser.itemTree, eSIMILAR.FolderTree.FolderSection, (FileEntry3)null);
					}
					eSIMILAR.FileList.LoadFolder(eSIMILAR.FolderTree.ActiveSection, null);
				}
				this.FolderBrowser.Dispose();
				this.UpdateCommandState(true);
			}
		}
		private void OnRefreshStatusClick(object sender, EventArgs e){
			this.UpdateCommandState(true);
		}
		/// <summary>
		/// Expects the first selected node to have a parent, since the prompt is built from its
		/// text. It words the prompt for one node or for several.
		/// </summary>
		private void OnDeleteClick(object sender, EventArgs e){
			List<TreeNode> nodes = GetSelectedTreeNodes();
			if(nodes != null){
				string message = nodes[0].Parent.Text + StringTable.aij(272673543);
				if(1 == nodes.Count){
					message += StringTable.aij(272690600) + nodes[0].Text + StringTable.aij(272673584);
				}
				else{
					message += StringTable.aij(272673579);
				}
				MessageDialog dialog = new MessageDialog(message, StringTable.aij(272673608), StringTable.aij(272673661), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
				dialog.ShowInTaskbar = false;
				DialogResult answer = dialog.ShowDialog();
				dialog.Dispose();
				if(DialogResult.Yes == answer){
					foreach(TreeNode node in nodes){
						// Children of type-100 or type-101 parents get entry flag 16 set before
						// they are removed from the model and then from the view.
						if(((FolderNode)node.Parent.Tag).TypeCode == 100 || ((FolderNode)node.Parent.Tag).TypeCode == 101){
							((FolderNode)node.Tag).SetEntryFlags(true, 16);
						}
						((FolderNode)node.Parent.Tag).RemoveChild((FolderNode)node.Tag);
						node.Remove();
						FolderTree.Modified = true;
					}
					FolderTree.RebuildClassBrowser();
				}
				// Removing the last folder while results exist leaves nothing to show, so the user
				// is told and a new project begins.
				if(FolderTree.FolderTreeView.Nodes[0].Nodes.Count == 0 && FolderTree.HasResults){
					MessageDialog emptyDialog = new MessageDialog(StringTable.aij(272673942), string.Empty, StringTable.aij(272674015), this.Font, SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
					emptyDialog.ShowInTaskbar = false;
					emptyDialog.ShowDialog();
					emptyDialog.Dispose();
					FolderTree.NewProject(true);
				}
				this.RefreshTree();
				this.UpdateCommandState(true);
			}
		}
		/// <summary>
		/// When the selected node's path equals one specific string, folders dropped on the
		/// clipboard are added to it; dropped files are ignored. Otherwise a scan starts over the
		/// pending list items filtered to that node, and the list is cleared afterward if
		/// ClearPendingAfterPaste is set.
		/// </summary>
		private void OnPasteClick(object sender, EventArgs e){
			TreeNode node = GetSelectedTreeNodes()[0];
			if(node != null){
				if(((FolderNode)node.Tag).FullPath == StringTable.aij(272675740)){
					IDataObject data = null;
					try{
						// Reading the clipboard can throw while another process holds it, so a
						// failure is treated as no data.
						data = Clipboard.GetDataObject();
					}
					catch{
						data = null;
					}
					if(data != null && data.GetDataPresent(DataFormats.FileDrop)){
						List<string> paths = new List<string>();
						paths.AddRange((string[])data.GetData(DataFormats.FileDrop, false));
						foreach(string path in paths){
							if(Directory.Exists(path) && eSIMILAR.CanAddFolder(eSIMILAR.Options.ExcludeText, path, true)){
								eSIMILAR.FolderTree.AddIncludeFileOrDir(((FolderNode)node.Tag).TypeCode, path);
								eSIMILAR.FileList.LoadFolder(eSIMILAR.FolderTree.ActiveSection, null);
							}
						}
					}
				}
				else
				{
					this.StartScan(FilterItemsOutsideFolder(node, eSIMILAR.FilteredListItems, false, false), (FolderNode)node.Tag, ((FolderNode)node.Tag).FullPath, true, ClearPendingAfterPaste, false, false, false, string.Empty, 1, true);
					if(ClearPendingAfterPaste){
						eSIMILAR.FilteredListItems.Clear();
					}
					FolderTree.UpdateResults(string.Empty);
				}
			}
			this.UpdateCommandState(true);
		}
		/// <summary>
		/// Toggles bit 1 of each node's flags. For example, flags of 5 have bit 1 set, so false is
		/// passed and the mark is cleared.
		/// </summary>
		private void OnToggleExpandClick(object sender, EventArgs e){
			List<TreeNode> nodes = GetSelectedTreeNodes();
			if(nodes != null){
				foreach(TreeNode node in nodes){
					FolderTree.SetFolderMarked(node, (((FolderNode)node.Tag).Flags & 1) == 0);
				}
				FileList.ShowRootFolder();
				FolderTree.RedrawTrees();
				FolderTree.UpdateResults(string.Empty);
				FolderTree.Modified = true;
				this.UpdateCommandState(true);
			}
		}
		/// <summary>
		/// Toggles bit 4096 through SetIncludeSubfolders. The first failure returns at once, which
		/// skips the remaining nodes and the updates after the loop body.
		/// </summary>
		private void OnCheckClick(object sender, EventArgs e){
			List<TreeNode> nodes = GetSelectedTreeNodes();
			if(nodes != null){
				foreach(TreeNode node in nodes){
					if(!FolderTree.SetIncludeSubfolders(node, (((FolderNode)node.Tag).Flags & 4096) == 0)){
						return;
					}
					FileList.ShowRootFolder();
					FolderTree.Modified = true;
					this.UpdateCommandState(true);
				}
			}
		}
		/// <summary>
		/// Toggles bit 8192 through SetIncludeArchives. A failure only stops the loop; the list,
		/// the modified flag and the command state are still refreshed afterward.
		/// </summary>
		private void OnUncheckClick(object sender, EventArgs e){
			List<TreeNode> nodes = GetSelectedTreeNodes();
			if(nodes != null){
				foreach(TreeNode node in nodes){
					if(!FolderTree.SetIncludeArchives(node, (((FolderNode)node.Tag).Flags & 8192) == 0)){
						break;
					}
				}
				FileList.ShowRootFolder();
				FolderTree.Modified = true;
				this.UpdateCommandState(true);
			}
		}
	}
}
