/*
 * Gathers the form's settings into SettingsTable as flat key-to-string pairs, saves or restores
 * that table, and rebuilds related lists from it. The values come from fields, controls on this
 * form, the extract dialog, class nodes and the filter. BuildSettingsTable clears and refills
 * SettingsTable through AddSetting. One of three save methods then writes it as an XML file, a
 * binary file or a registry value, and the matching load method replaces SettingsTable as a whole.
 * LoadSelectedKeys and LoadSecondaryKeys read back the indexed order keys the builder writes, and
 * three values go through EncryptText with a fixed key.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using System.Security.Cryptography;
using System.Text;

using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System.IO;
using System.Resources;

using Microsoft.Win32;

public sealed partial class OptionsForm2 : System.Windows.Forms.Form
{

	#region "出力"

	/// <summary>環境設定リストを作成します。</summary>
	public void BuildSettingsTable()
	{
		// Clearing first drops indexed keys left over from an earlier build. For example, a combo
		// that had 5 items before and has 3 now would otherwise keep its old entries at indices 3
		// and 4.
		this.SettingsTable.Clear();

		// Enum-like and numeric fields are stored as their ToString text, so a reader must parse
		// the same text form back.
		this.AddSetting(StringTable.aij(272751545), this.DefaultMode.ToString());
		this.AddSetting(StringTable.aij(272751454), this.SaveInterval.ToString());
		// Each boolean is stored as one of two fixed strings: StringTable.aij(272683755) when the
		// flag is true and StringTable.aij(272683747) when it is false. Every flag below uses the
		// same pair.
		this.AddSetting(StringTable.aij(272751475), ((this.AutoSave2 == true)           ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751460), ((this.ShowTrayIcon == true)        ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751746), ((this.ConfirmOnExit == true)       ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751798), ((this.EnableThumbs == true)        ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751795), ((this.EnableIcons == true)         ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751791), ((this.EnableTooltips == true)      ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751813), ((this.CompactView == true)         ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751843), ((this.ConfirmExit == true)         ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751640), ((this.EnableSuggestions == true)   ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751671), ((this.EnableSpellcheck == true)    ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751696), ((this.CaseSensitiveSort == true)   ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751728), ((this.EnableDragDrop == true)      ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272751725), ((this.EnableGestures == true)      ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272752014), ((this.EnableNotifications == true) ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		
		this.AddSetting(StringTable.aij(272752036), this.StartupPage.ToString());

		// These values are read straight from the checkbox controls rather than from fields, so
		// the table reflects what the form shows at the moment it is built.
		this.AddSetting(StringTable.aij(272752089), this.BackupCheck.Checked       ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272752118), this.CompactCheck.Checked      ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272694163), this.UseCacheCheck.Checked     ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272751889), this.LogChangesCheck.Checked   ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272751881), this.ExpandNodesCheck.Checked  ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272751911), this.FlattenTreeCheck.Checked  ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272751936), this.ExportZipCheck.Checked    ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272751970), this.ExportPdfCheck.Checked    ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272752282), this.ConfirmDeleteCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));

		// The item count is written before the items so a reader knows how many suffixed keys to
		// look up. Item keys are the base key plus the unpadded index, so index 2 gives suffix "2"
		// and index 10 gives "10".
		this.AddSetting(StringTable.aij(272752304),   this.IncludeCombo.Items.Count.ToString());
		for(int ff=0; ff<this.IncludeCombo.Items.Count; ff++)
			this.AddSetting(StringTable.aij(272752299)+ff.ToString() , this.IncludeCombo.Items[ff].ToString());

		// Same count-then-items layout as the include list, using its own pair of base keys.
		this.AddSetting(StringTable.aij(272752323),   this.ExcludeCombo.Items.Count.ToString());
		for(int ff=0; ff<this.ExcludeCombo.Items.Count; ff++)
			this.AddSetting(StringTable.aij(272752376)+ff.ToString() , this.ExcludeCombo.Items[ff].ToString());

		this.AddSetting(StringTable.aij(272752150), this.AutoStartCheck.Checked ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272752140), this.ExpandTreeCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));

		this.AddSetting(StringTable.aij(272752164), this.ListLimit.ToString());
		this.AddSetting(StringTable.aij(272752242), this.FlagsMask.ToString());
		this.AddSetting(StringTable.aij(272752538), this.IndentSize.ToString());
		this.AddSetting(StringTable.aij(272752545), this.ColorDepth.ToString());

		// Colors are stored as signed 32-bit ARGB integers. For example, Color.White gives -1,
		// because 0xFFFFFFFF read as an int is -1. The swatches are not in numeric order here, so
		// what ties a value to a swatch is its key, not its position.
		this.AddSetting(StringTable.aij(272752590), this.ThemeSwatch1.BackColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272752618), this.ThemeSwatch10.BackColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272752385), this.ThemeSwatch12.BackColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272752444), this.ThemeSwatch11.BackColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272752474), this.ThemeSwatch16.BackColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272752497), this.ThemeSwatch15.BackColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272752494), this.ThemeSwatch13.BackColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272748676), this.ThemeSwatch17.BackColor.ToArgb().ToString());

		// These entries take ForeColor from their swatches, while the block above takes BackColor.
		this.AddSetting(StringTable.aij(272748707), this.ThemeSwatch4.ForeColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272748767), this.ThemeSwatch3.ForeColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272748794), this.ThemeSwatch6.ForeColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272748561), this.ThemeSwatch2.ForeColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272748559), this.ThemeSwatch14.ForeColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272748586), this.ThemeSwatch9.ForeColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272748611), this.ThemeSwatch7.ForeColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272748657), this.ThemeSwatch8.ForeColor.ToArgb().ToString());
		this.AddSetting(StringTable.aij(272748647), this.ThemeSwatch5.ForeColor.ToArgb().ToString());

		// Exactly 16 slots are written, with suffixes padded to two digits, "00" through "15".
		// CustomColorSlots must therefore hold at least 16 entries, or the index goes out of
		// range.
		for(int ff=0; ff<16; ff++)
			this.AddSetting(StringTable.aij(272748957)+ff.ToString().PadLeft(2, '0') , this.CustomColorSlots[ff].ToString());

		this.AddSetting(StringTable.aij(272748976),   this.BorderColor.ToArgb().ToString());

		this.AddSetting(StringTable.aij(272748969),   this.DefaultFontSize.ToString());
		this.AddSetting(StringTable.aij(272749019),   this.SecondaryFontSize.ToString());
		this.AddSetting(StringTable.aij(272749002),   this.ThumbnailSize.ToString());
		this.AddSetting(StringTable.aij(272749050),   this.ThumbnailSpacing.ToString());
		this.AddSetting(StringTable.aij(272749035),   this.ColumnWidth.ToString());
		this.AddSetting(StringTable.aij(272748811),   this.RowHeight.ToString());
		this.AddSetting(StringTable.aij(272748843),   this.FontSizeStep.ToString());
		this.AddSetting(StringTable.aij(272748875),   this.GridSpacing.ToString());
		this.AddSetting(StringTable.aij(272748907),   this.MarginLeft.ToString());
		this.AddSetting(StringTable.aij(272749193),   this.MarginTop.ToString());
		this.AddSetting(StringTable.aij(272749225),   this.GridSpacing2.ToString());

		this.AddSetting(StringTable.aij(272749257), ((this.ShowLineNumbers == true)     ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749295), ((this.ShowTabs == true)            ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749069), ((this.EnableLogging2 == true)      ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749139), ((this.PlayCompletionSound == true) ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749169), ((this.ShowBalloonTips == true)     ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749461), ((this.StartWithWindows == true)    ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749499), ((this.AutoExpand == true)          ? StringTable.aij(272683755) : StringTable.aij(272683747)));

		this.AddSetting(StringTable.aij(272749529),   this.SortColumn.ToString());
		this.AddSetting(StringTable.aij(272749564),   this.SortOrder.ToString());
		this.AddSetting(StringTable.aij(272749319),   this.HistoryLimit.ToString());
		this.AddSetting(StringTable.aij(272749352),   this.PageOffset.ToString());
		this.AddSetting(StringTable.aij(272749391),   this.WindowLeft.ToString());
		this.AddSetting(StringTable.aij(272749714),   this.WindowTop.ToString());
		this.AddSetting(StringTable.aij(272749745),   this.WindowWidth.ToString());
		this.AddSetting(StringTable.aij(272749786),   this.WindowHeight.ToString());
		this.AddSetting(StringTable.aij(272749823),   this.SplitterPosition.ToString());
		this.AddSetting(StringTable.aij(272749570),   this.ZoomPercent.ToString());

		this.AddSetting(StringTable.aij(272749601), ((this.AllowResize == true)      ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749642), ((this.AllowReorder == true)     ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749679), ((this.AllowDrag == true)        ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272750006), ((this.AllowDrop == true)        ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272750043), ((this.AllowSelect == true)      ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272750076), ((this.AllowMultiSelect == true) ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749831), ((this.AllowSort == true)        ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749870), ((this.AllowFilter == true)      ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272749939), ((this.AllowGroup == true)       ? StringTable.aij(272683755) : StringTable.aij(272683747)));

		// Each of the index arrays below is read at positions 0 to 2, so every array needs at
		// least three elements. Each pass writes nineteen keys with suffixes "00", "01" and "02",
		// which makes 57 keys in total.
		for(int ff=0; ff<3; ff++)
		{
			string szIndex = ff.ToString().PadLeft(2, '0');

			this.AddSetting(StringTable.aij(272750228) + szIndex, this.MarginsX[ff].ToString());
			this.AddSetting(StringTable.aij(272750266) + szIndex, this.MarginsY[ff].ToString());
			this.AddSetting(StringTable.aij(272750300) + szIndex, this.DefaultValues[ff].ToString());
			this.AddSetting(StringTable.aij(272750304) + szIndex, this.IconSizes[ff].ToString());
			this.AddSetting(StringTable.aij(272750086) + szIndex, this.PaddingY[ff].ToString());
			this.AddSetting(StringTable.aij(272750116) + szIndex, this.BorderWidths[ff].ToString());
			this.AddSetting(StringTable.aij(272750154) + szIndex, this.BorderHeights[ff].ToString());
			this.AddSetting(StringTable.aij(272750190) + szIndex, this.LowerBounds[ff].ToString());
			this.AddSetting(StringTable.aij(272750514) + szIndex, this.OffsetsY[ff].ToString());
			this.AddSetting(StringTable.aij(272750544) + szIndex, this.IconSpacings[ff].ToString());
			// The per-slot flags use the same two fixed strings as every other boolean in this
			// table.
			this.AddSetting(StringTable.aij(272750582) + szIndex, this.EnabledLayers[ff]  ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			this.AddSetting(StringTable.aij(272750362) + szIndex, this.SlotVisible[ff]    ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			this.AddSetting(StringTable.aij(272750398) + szIndex, this.LockedLayers[ff]   ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			this.AddSetting(StringTable.aij(272750400) + szIndex, this.ExpandedLayers[ff] ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			this.AddSetting(StringTable.aij(272750436) + szIndex, this.PinnedLayers[ff]   ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			this.AddSetting(StringTable.aij(272746632) + szIndex, this.HiddenLayers[ff]   ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			this.AddSetting(StringTable.aij(272746706) + szIndex, this.ReversedLayers[ff] ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			this.AddSetting(StringTable.aij(272746740) + szIndex, this.MirroredLayers[ff] ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			this.AddSetting(StringTable.aij(272746520) + szIndex, this.SlotHidden[ff]     ==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		}

		// A NumericUpDown Value is a decimal, so it is stored in decimal text form.
		this.AddSetting(StringTable.aij(272746556),           this.LimitUpDown.Value.ToString());

		// Only the first CurrentLimit entries of RecentFiles are written, and RecentFiles must
		// have at least that many elements.
		this.AddSetting(StringTable.aij(272746577),   this.CurrentLimit.ToString());
		for(int ff=0; ff<this.CurrentLimit; ff++)
			this.AddSetting(StringTable.aij(272746570)+ff.ToString() , this.RecentFiles[ff].ToString());

		// MaxConcurrent is overwritten with the history count before it is written. This keeps the
		// count key equal to the number of entries that follow, and it also changes the field
		// itself as a side effect.
		this.MaxConcurrent = this.HistoryEntries.Count;
		this.AddSetting(StringTable.aij(272746620),   this.MaxConcurrent.ToString());
		for(int ff=0; ff<this.MaxConcurrent; ff++)
			this.AddSetting(StringTable.aij(272746896)+ff.ToString() , this.HistoryEntries[ff].ToString());

		this.AddSetting(StringTable.aij(272746881),   this.RootPathBox.Text);

		// The plugin order is written as a count, then a name and an enabled flag for each
		// position, with a three-digit padded suffix such as "007". LoadSelectedKeys reads back
		// the same keys. Each name in PluginOrder is looked up in pluginEntries, so the two
		// collections must agree.
		this.AddSetting(StringTable.aij(272748200),   this.PluginOrder.Count.ToString());
		for(int ff=0; ff<this.PluginOrder.Count; ff++)
		{
			this.AddSetting(StringTable.aij(272748248) + ff.ToString().PadLeft(3, '0') , this.pluginEntries[this.PluginOrder[ff]].Name);
			this.AddSetting(StringTable.aij(272748233) + ff.ToString().PadLeft(3, '0') , this.pluginEntries[this.PluginOrder[ff]].IsEnabled==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		}

		// Same layout as the plugin order, built from SourceOrder and sourceEntries;
		// LoadSecondaryKeys reads it back.
		this.AddSetting(StringTable.aij(272748287),   this.SourceOrder.Count.ToString());
		for(int ff=0; ff<this.SourceOrder.Count; ff++)
		{
			this.AddSetting(StringTable.aij(272748271) + ff.ToString().PadLeft(3, '0') , this.sourceEntries[this.SourceOrder[ff]].Name);
			this.AddSetting(StringTable.aij(272748060) + ff.ToString().PadLeft(3, '0') , this.sourceEntries[this.SourceOrder[ff]].IsEnabled==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		}

		// These values come from a separate dialog reached through
		// eSIMILAR.eSIMILAR.ExtractDialog, so that object must exist whenever the table is built.
		this.AddSetting(StringTable.aij(272746934), eSIMILAR.eSIMILAR.ExtractDialog.firstModeRadio.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272746922), eSIMILAR.eSIMILAR.ExtractDialog.secondModeRadio.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272746974), eSIMILAR.eSIMILAR.ExtractDialog.thirdModeRadio.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272746992), eSIMILAR.eSIMILAR.ExtractDialog.subfoldersCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272746980), eSIMILAR.eSIMILAR.ExtractDialog.hideCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));

		this.AddSetting(StringTable.aij(272746781),   eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.Items.Count.ToString());
		for(int ff=0; ff<eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.Items.Count; ff++)
			this.AddSetting(StringTable.aij(272746810)+ff.ToString() , eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.Items[ff].ToString());
		// The selected index is stored after the items, and it is -1 when nothing is selected.
		this.AddSetting(StringTable.aij(272746832),   eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.SelectedIndex.ToString());

		this.AddSetting(StringTable.aij(272746826),   eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.Items.Count.ToString());
		for(int ff=0; ff<eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.Items.Count; ff++)
			this.AddSetting(StringTable.aij(272746849)+ff.ToString() , eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.Items[ff].ToString());
		// Same items-then-selection layout as the path combo.
		this.AddSetting(StringTable.aij(272747165),   eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.SelectedIndex.ToString());

		this.AddSetting(StringTable.aij(272747189),   eSIMILAR.eSIMILAR.ExtractDialog.limitNumeric.Value.ToString());

		// Each class node writes six keys whose suffix is its position padded to six digits,
		// starting at "000000". Because the position comes from enumeration order, nodes are
		// identified by their place in ClassNodes.
		int iIndex = 0;
		foreach(CLASS_CONTROL.ClassControl.ClassNode cNode in this.ClassNodes)
		{
			this.AddSetting(StringTable.aij(272747180) + iIndex.ToString().PadLeft(6, '0') , cNode.path);
			this.AddSetting(StringTable.aij(272747228) + iIndex.ToString().PadLeft(6, '0') , cNode.expand==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			this.AddSetting(StringTable.aij(272747212) + iIndex.ToString().PadLeft(6, '0') , cNode.parent.ToString());
			this.AddSetting(StringTable.aij(272747260) + iIndex.ToString().PadLeft(6, '0') , cNode.classData.code.ToString());
			this.AddSetting(StringTable.aij(272747244) + iIndex.ToString().PadLeft(6, '0') , cNode.classData.link==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
			// The exts value is stored as it is, with no ToString call.
			this.AddSetting(StringTable.aij(272747036) + iIndex.ToString().PadLeft(6, '0') , cNode.classData.exts);
			iIndex++;
		}

		// The index is reset so that the single filter block below uses suffix "00".
		iIndex = 0;
		this.AddSetting(StringTable.aij(272747020),   this.OutputTemplate);

		this.AddSetting(StringTable.aij(272747044) + iIndex.ToString().PadLeft(2, '0') , this.Filter.FilterName);
		this.AddSetting(StringTable.aij(272747093) + iIndex.ToString().PadLeft(2, '0') , this.Filter.FileName==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747076) + iIndex.ToString().PadLeft(2, '0') , this.Filter.NameMode.ToString());
		this.AddSetting(StringTable.aij(272747127) + iIndex.ToString().PadLeft(2, '0') , this.Filter.FileSize==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747110) + iIndex.ToString().PadLeft(2, '0') , this.Filter.SizeMode.ToString());
		this.AddSetting(StringTable.aij(272747409) + iIndex.ToString().PadLeft(2, '0') , this.Filter.FileUpdate==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747398) + iIndex.ToString().PadLeft(2, '0') , this.Filter.UpdateMode.ToString());
		// DateTime.ToBinary packs the ticks together with the DateTimeKind into one long, so the
		// value can be rebuilt exactly with DateTime.FromBinary.
		this.AddSetting(StringTable.aij(272747447) + iIndex.ToString().PadLeft(2, '0') , this.Filter.UpdateStart.ToBinary().ToString());
		this.AddSetting(StringTable.aij(272747429) + iIndex.ToString().PadLeft(2, '0') , this.Filter.UpdateEnd.ToBinary().ToString());
		this.AddSetting(StringTable.aij(272747477) + iIndex.ToString().PadLeft(2, '0') , this.Filter.FileCreate==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747466) + iIndex.ToString().PadLeft(2, '0') , this.Filter.CreateMode.ToString());
		this.AddSetting(StringTable.aij(272747515) + iIndex.ToString().PadLeft(2, '0') , this.Filter.CreateStart.ToBinary().ToString());
		this.AddSetting(StringTable.aij(272747497) + iIndex.ToString().PadLeft(2, '0') , this.Filter.CreateEnd.ToBinary().ToString());
		this.AddSetting(StringTable.aij(272747289) + iIndex.ToString().PadLeft(2, '0') , this.Filter.FileAttribute==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		// The attribute mode is cast to int so that it is stored as a number and not as an enum
		// name.
		this.AddSetting(StringTable.aij(272747277) + iIndex.ToString().PadLeft(2, '0') , ((int)this.Filter.AttributeMode).ToString());
		this.AddSetting(StringTable.aij(272747297) + iIndex.ToString().PadLeft(2, '0') , this.Filter.FileStatus==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747350) + iIndex.ToString().PadLeft(2, '0') , this.Filter.StatusMode.ToString());
		this.AddSetting(StringTable.aij(272747335) + iIndex.ToString().PadLeft(2, '0') , this.Filter.CheckOff==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747382) + iIndex.ToString().PadLeft(2, '0') , this.Filter.CheckAnd==true ? StringTable.aij(272683755) : StringTable.aij(272683747));

		// These remaining settings mix fields and control states, using the same text and boolean
		// forms as above.
		this.AddSetting(StringTable.aij(272747361), ((this.UseDateFilter == true) ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272747668),   this.DateFilterKind.ToString());
		this.AddSetting(StringTable.aij(272747653),   this.MaxRetries.ToString());
		this.AddSetting(StringTable.aij(272747686), ((this.ShowPreviewPane == true) ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272747738),   this.LineHeight.ToString());
		this.AddSetting(StringTable.aij(272747720),   this.ColumnCount.ToString());

		this.AddSetting(StringTable.aij(272747754), this.ShowStatusBarCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747523),   this.DefaultSortIndex.ToString());
		this.AddSetting(StringTable.aij(272747560),   this.FilterBox.Text);
		this.AddSetting(StringTable.aij(272747574), this.LookaheadCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747613),   this.ExtraPathBox.Text);
		this.AddSetting(StringTable.aij(272747597), this.EnableLimitCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747619), this.ProxyCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));

		this.AddSetting(StringTable.aij(272747928),   this.PriorityIndex.ToString());
		this.AddSetting(StringTable.aij(272747919),   this.ScaleExponent.ToString());
		this.AddSetting(StringTable.aij(272747938),   this.OpacityBox.Value.ToString());

		this.AddSetting(StringTable.aij(272694422), this.IgnoreCaseCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272694411), this.ModeFirstRadio2.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272694461), this.ModeSecondRadio.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272694485), this.ModeFirstRadio.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272747999),   this.ExportNameBox.Text);
		this.AddSetting(StringTable.aij(272694290), this.ArchiveCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272694280), this.AutoCreateCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272694308), this.EmptyCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272694361), this.AnyMatchRadio.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272694394),   this.PatternBox.Text);
		this.AddSetting(StringTable.aij(272694380),   this.PatternLimitBox.Value.ToString());
		this.AddSetting(StringTable.aij(272694661), this.AllMatchRadio.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));
		this.AddSetting(StringTable.aij(272694695),   this.SortCombo.Text);
		this.AddSetting(StringTable.aij(272694722),   this.MaxDepthBox.Value.ToString());
		this.AddSetting(StringTable.aij(272694937), this.AllowDuplicatesCheck.Checked==true ? StringTable.aij(272683755) : StringTable.aij(272683747));

		this.AddSetting(StringTable.aij(272748021),   this.ActiveFilter);
		this.AddSetting(StringTable.aij(272747797),   this.ColumnIndex.ToString());
		this.AddSetting(StringTable.aij(272747784),   this.FooterText.Text);
		this.AddSetting(StringTable.aij(272747819),   this.LogLevel.ToString());
		this.AddSetting(StringTable.aij(272747868), ((this.CacheEnabled == true) ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		// These three values are passed through EncryptText with one fixed key string. An empty
		// value stays empty, and the others become Base64 text that DecryptText with the same key
		// reverses.
		this.AddSetting(StringTable.aij(272747835),   EncryptText(this.ReportDate, StringTable.aij(272667768)));
		this.AddSetting(StringTable.aij(272747898),   this.HostName);
		this.AddSetting(StringTable.aij(272747876),   EncryptText(this.ArchivePath, StringTable.aij(272667768)));
		this.AddSetting(StringTable.aij(272748177),   EncryptText(this.BackupPath2, StringTable.aij(272667768)));
		this.AddSetting(StringTable.aij(272748163), ((this.IncludeFolders == true) ? StringTable.aij(272683755) : StringTable.aij(272683747)));
		this.AddSetting(StringTable.aij(272748215), ((this.RememberLayout == true) ? StringTable.aij(272683755) : StringTable.aij(272683747)));
	}

	/// <summary>環境設定リストを読み込みます。</summary>
	/// <returns>可否</returns>
	public bool LoadSettingsFromXml()
	{
		// If no file exists at GetSettingsFilePath, the method returns false and leaves
		// SettingsTable untouched.
		string szPath = GetSettingsFilePath();

		if(File.Exists(szPath)==true)
		{
			FileStream cFStream = new FileStream(szPath, FileMode.Open,   FileAccess.Read);
			// The serializer is typed to DictionaryEntry[], which matches what SaveSettingsToXml
			// writes.
			XmlSerializer cSerealizer = new XmlSerializer(typeof(DictionaryEntry[]));
			DictionaryEntry[] aEntries = (DictionaryEntry[])cSerealizer.Deserialize(cFStream);
			// Assigning through the indexer means that if a key appears twice in the file, the
			// later value wins and no exception is raised.
			Hashtable cTable = new Hashtable();
			foreach(DictionaryEntry cEntry in aEntries)
				cTable[cEntry.Key] = cEntry.Value;
			// SettingsTable is replaced only after the whole file has been read, so an exception
			// thrown by Deserialize leaves the old table in place.
			SettingsTable = cTable;
			cFStream.Close();
			return true;
		}

		return false;
	}

	/// <summary>環境設定リストを出力します。</summary>
	public void SaveSettingsToXml()
	{
		XmlSerializer cSerealizer = new XmlSerializer(typeof(DictionaryEntry[]));
		// The array is sized from Count and filled by CopyTo. Its order is the Hashtable's
		// enumeration order, not the order in which BuildSettingsTable added the keys.
		DictionaryEntry[] aEntries = new DictionaryEntry[this.SettingsTable.Count];
		this.SettingsTable.CopyTo(aEntries, 0);
		// FileMode.Create truncates any existing file, so the whole table is rewritten each time.
		FileStream cFStream = new FileStream(GetSettingsFilePath(), FileMode.Create, FileAccess.Write);
		cSerealizer.Serialize(cFStream, aEntries);
		cFStream.Close();
	}

	/// <summary>環境設定リストを読み込みます。</summary>
	public bool LoadSettingsFromBinary()
	{
		// The method returns false when the file at ConfigPath does not exist.
		if(File.Exists(ConfigPath)==true)
		{
			FileStream cFStream = new FileStream(ConfigPath, FileMode.Open, FileAccess.Read);
			BinaryFormatter cBinary =new BinaryFormatter();
			try
			{
				// Only SerializationException is turned into a false result. Other exceptions,
				// such as an InvalidCastException when the stored object is not a Hashtable,
				// propagate. The finally block closes the stream on every path.
				this.SettingsTable = (Hashtable)cBinary.Deserialize(cFStream);
			}
			catch(System.Runtime.Serialization.SerializationException)
			{
				return false;
			}
			finally
			{
				cFStream.Close();
			}
			return true;
		}
		return false;
	}

	/// <summary>環境設定リストを出力します。</summary>
	/// <returns>可否</returns>
	public bool SaveSettingsToBinary()
	{
		// FileMode.Create truncates the existing file. The method always returns true, and any
		// failure surfaces as an exception instead.
		FileStream cFStream = new FileStream(ConfigPath, FileMode.Create, FileAccess.Write);
		BinaryFormatter cBinary =new BinaryFormatter();
		cBinary.Serialize(cFStream, this.SettingsTable);
		cFStream.Close();
		return true;
	}

	/// <summary>環境設定リストをレジストリから読み込みます。</summary>
	public void LoadSettingsFromRegistry()
	{
		// This method expects a byte array stored by SaveSettingsToRegistry under the key's
		// default (unnamed) value. GetValue returns null when no such value exists.
		BinaryFormatter cBinary =new BinaryFormatter();
		RegistryKey cRegKey = OpenSettingsRegistryKey();
		MemoryStream cMemory = new MemoryStream((byte[])cRegKey.GetValue(string.Empty), false);
		SettingsTable = (Hashtable)cBinary.Deserialize(cMemory);
		cMemory.Close();
		cRegKey.Close();
	}

	/// <summary>環境設定リストをレジストリに登録します。</summary>
	public void SaveSettingsToRegistry()
	{
		// The table is serialized into memory first. ToArray copies only the bytes written, and
		// that array becomes the key's default value.
		MemoryStream cMemory = new MemoryStream();
		BinaryFormatter cBinary = new BinaryFormatter();
		cBinary.Serialize(cMemory, this.SettingsTable);
		RegistryKey cRegKey = OpenSettingsRegistryKey();
		cRegKey.SetValue(string.Empty, cMemory.ToArray());
		cMemory.Close();
		cRegKey.Close();
	}

	/// <summary>選択項目の並び順と表示状態を読み込みます。</summary>
	public void LoadSelectedKeys()
	{
		int iSwitch;
		
		// When the count key is missing or zero, PluginOrder keeps its current order and only the
		// append loop below runs.
		if((iSwitch = this.GetIntSetting(StringTable.aij(272748200) , 0))!=0)
		{
			this.PluginOrder.Clear();
			for(int ff=0; ff<iSwitch; ff++)
			{
				string szSpedia = this.GetSettingOr(StringTable.aij(272748248) + ff.ToString().PadLeft(3, '0') , string.Empty );
				bool boSpedia   = this.GetBoolSetting(StringTable.aij(272748233) + ff.ToString().PadLeft(3, '0') , false);
				// Empty names and names no longer present in pluginEntries are skipped, so entries
				// removed since the save drop out of the order. A name saved twice is added once,
				// but its flag is set on each pass, so the last flag wins.
				if(szSpedia!=string.Empty && this.pluginEntries.ContainsKey(szSpedia)==true)
				{
					if(this.PluginOrder.Contains(szSpedia)==false)
						this.PluginOrder.Add(szSpedia);
					this.pluginEntries[szSpedia].IsEnabled = boSpedia;
				}
			}
		}			

		// Entries that were never saved are appended in the dictionary's key order. For example,
		// saved order B,A with entries A,B,C gives B,A,C.
		foreach(string szKey in this.pluginEntries.Keys)
			if(this.PluginOrder.Contains(szKey) == false)
				this.PluginOrder.Add(szKey);
	}

	/// <summary>第二の項目の並び順と表示状態を読み込みます。</summary>
	public void LoadSecondaryKeys()
	{
		int iSwitch;
		
		// Same rebuild as LoadSelectedKeys, applied to SourceOrder and sourceEntries.
		if((iSwitch = this.GetIntSetting(StringTable.aij(272748287) , 0))!=0)
		{
			this.SourceOrder.Clear();
			
			for(int ff=0; ff<iSwitch; ff++)
			{
				string szSimilar = this.GetSettingOr(StringTable.aij(272748271) + ff.ToString().PadLeft(3, '0') , string.Empty );
				bool boSimilar   = this.GetBoolSetting(StringTable.aij(272748060) + ff.ToString().PadLeft(3, '0') , false);

				if(szSimilar!=string.Empty && this.sourceEntries.ContainsKey(szSimilar)==true)
				{
					if(this.SourceOrder.Contains(szSimilar)==false)
						this.SourceOrder.Add(szSimilar);
					this.sourceEntries[szSimilar].IsEnabled = boSimilar;
				}
			}
		}

		foreach(string szKey in this.sourceEntries.Keys)
			if(this.SourceOrder.Contains(szKey) == false)
				this.SourceOrder.Add(szKey);
	}

	/// <summary>クラスノードの一覧を読み込みます。</summary>
	public void LoadClassNodes()
	{
		// ClassNodesByKey is cleared here but not refilled in this method.
		int iSwitch = 0;

		this.ClassNodes.Clear();
		this.ClassNodesByKey.Clear();
		
		// The roots are copied from index 0 onward until one has an empty path. Because the test
		// runs after Add, that terminating entry is added too: roots [x, y, ""] add three nodes.
		do
		{
			this.ClassNodes.Add(eSIMILAR.eSIMILAR.ClassTreeRoots[iSwitch]);
		}while(eSIMILAR.eSIMILAR.ClassTreeRoots[iSwitch++].path!=string.Empty);
	}

	/// <summary>表示中の選択項目の文字列を連結して返します。</summary>
	/// <returns>連結された文字列</returns>
	public string BuildSelectedText()
	{
		// The Keys text of each enabled entry is joined in PluginOrder order, with lookups made on
		// eSIMILAR.eSIMILAR.Options.pluginEntries. The result is empty when no entry is enabled.
		string szText = string.Empty;

		foreach(string szKey in this.PluginOrder)
			if(eSIMILAR.eSIMILAR.Options.pluginEntries.ContainsKey(szKey)==true && eSIMILAR.eSIMILAR.Options.pluginEntries[szKey].IsEnabled==true)
				szText += eSIMILAR.eSIMILAR.Options.pluginEntries[szKey].Keys;

		return szText;
	}

	#endregion
	#region "入力"

	/// <summary>文字列を暗号化します。</summary>
	/// <param name="szDecodeString">暗号化する文字列</param>
	/// <return>暗号化された文字列</return>
	public static string EncryptText(string szDecodeString, string szKey)
	{
		// An empty string is returned unchanged. A null string is not equal to string.Empty, so it
		// goes on to Encoding.GetBytes, which throws ArgumentNullException.
		if(szDecodeString == string.Empty)
			return szDecodeString;
		
		//byte配列に
		byte[] b1 =System.Text.Encoding.UTF8.GetBytes(szDecodeString);
		
		// Both the key and the IV come from the same key string through DeriveKeyBytes. Since DES
		// uses 8-byte keys and 8-byte IVs, the two arrays end up identical. The provider's
		// defaults are CBC mode and PKCS7 padding.
		DESCryptoServiceProvider des = new DESCryptoServiceProvider();
		
		byte[] kb = System.Text.Encoding.UTF8.GetBytes(szKey);
		des.Key = DeriveKeyBytes(kb, des.Key.Length);
		des.IV = DeriveKeyBytes(kb, des.IV.Length);
		
		MemoryStream ms = new MemoryStream();
		
		ICryptoTransform encryptor = des.CreateEncryptor();
		CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
		
		cs.Write(b1, 0, b1.Length);
		// FlushFinalBlock writes the padded last block, which ToArray would otherwise miss. Output
		// length rounds up to a multiple of 8: 5 UTF-8 bytes become 8 cipher bytes, which become
		// 12 Base64 characters.
		cs.FlushFinalBlock();
		
		byte[] b4 = ms.ToArray();
		
		cs.Close();
		ms.Close();
		
		// Base64 turns the bytes into text so they can be stored as a string setting.
		return System.Convert.ToBase64String(b4);
	}
	
	/// <summary>暗号化された文字列を復号化する</summary>
	/// <param name="szEncodeString">暗号化された文字列</param>
	/// <return>復号化された文字列</return>
	public static string DecryptText(string szEncodeString, string szKey)
	{
		// This reverses EncryptText and needs the same key string. FromBase64String throws
		// FormatException on text that is not Base64, and a different key usually fails with
		// CryptographicException when the padding is checked.
		if(szEncodeString == string.Empty)
			return szEncodeString;

		DESCryptoServiceProvider des = new DESCryptoServiceProvider();
		
		byte[] kb = System.Text.Encoding.UTF8.GetBytes(szKey);
		des.Key = DeriveKeyBytes(kb, des.Key.Length);
		des.IV = DeriveKeyBytes(kb, des.IV.Length);
		
		MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(szEncodeString));
		
		ICryptoTransform decryptor = des.CreateDecryptor();
		CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
		
		// The decrypted bytes are decoded as UTF-8, which matches the encoding EncryptText used.
		StreamReader sr = new StreamReader(cs, Encoding.UTF8);
		
		string szDBString = sr.ReadToEnd();
		
		sr.Close();
		cs.Close();
		ms.Close();
		
		return(szDBString);
	}

	#endregion
	#region "補助"

	/// <summary>
	/// Fits the key bytes into an n-byte array. A short input is copied and the rest is left zero,
	/// while a longer one is XOR-folded around the array. With n=8 and 10 input bytes,
	/// key[0]=kb[0]^kb[8], key[1]=kb[1]^kb[9], and key[2..7] are kb[2..7].
	/// </summary>
	private static byte[] DeriveKeyBytes(byte[] kb, int n)
	{
		byte[] key = new byte[n];
		if(kb.Length<=n)
			for(int ff=0;ff<kb.Length;ff++)
				key[ff]=kb[ff];		
		else
		{
			int j=0;
			for(int i=0;i<kb.Length;i++){
				key[j++] ^= kb[i];
				if(j>=key.Length)
					j=0;
			}
		}
		return key;
	}

	/// <summary>スタートアップディレクトリーのファイルのパスを返します。</summary>
	/// <returns>スタートアップディレクトリーのファイルのパス</returns>
	private static string GetSettingsFilePath()
	{
		// The two parts are joined by plain concatenation, not Path.Combine, so any separator must
		// come from one of the parts.
		return eSIMILAR.eSIMILAR.LabelText07 + StringTable.aij(272748082);
	}

	/// <summary>環境設定のレジストリキーを返します。</summary>
	/// <returns>レジストリキー</returns>
	private static RegistryKey OpenSettingsRegistryKey()
	{
		// CreateSubKey opens the key under HKEY_CURRENT_USER, creating it if needed, and returns
		// it writable. Its name combines the application's company and product names, and the
		// caller must close it.
		return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StringTable.aij(272748092) + Application.CompanyName + StringTable.aij(272691990) + Application.ProductName);
	}

	/// <summary>プレビューの色を入れ替えます。</summary>
	private void SwapPreviewColors()
	{
		// Six pairs of swatches are updated. In each pair one swatch takes the other's ForeColor
		// and the other takes the first's BackColor, so nothing is exchanged. The two statements
		// in a pair touch different properties, so their order within the pair does not matter.
		this.ThemeSwatch13.ForeColor = this.ThemeSwatch5.ForeColor;
		this.ThemeSwatch5.BackColor = this.ThemeSwatch13.BackColor;
		this.ThemeSwatch16.ForeColor = this.ThemeSwatch14.ForeColor;
		this.ThemeSwatch14.BackColor = this.ThemeSwatch16.BackColor;
		this.ThemeSwatch10.ForeColor = this.ThemeSwatch3.ForeColor;
		this.ThemeSwatch3.BackColor = this.ThemeSwatch10.BackColor;
		this.ThemeSwatch11.ForeColor = this.ThemeSwatch2.ForeColor;
		this.ThemeSwatch2.BackColor = this.ThemeSwatch11.BackColor;
		this.ThemeSwatch1.ForeColor = this.ThemeSwatch4.ForeColor;
		this.ThemeSwatch4.BackColor = this.ThemeSwatch1.BackColor;
		this.ThemeSwatch12.ForeColor = this.ThemeSwatch6.ForeColor;
		this.ThemeSwatch6.BackColor = this.ThemeSwatch12.BackColor;
	}

	/// <summary>色調値に応じた背景色をプレビューに適用します。</summary>
	/// <param name="iArray">色調値</param>
	private void ApplyColorPreset(int iArray)
	{
		// The preset number is recorded in MinWidth and picks a background from one swatch. Values
		// outside 0 to 7 keep White: preset 9 paints swatches 8, 7 and 9 white. Only preset 7 also
		// paints swatches 3, 2 and 14.
		System.Drawing.Color cBackCustom = System.Drawing.Color.White;
		
		this.MinWidth = iArray;
		
		switch(iArray)
		{
			case 0:  cBackCustom = this.ThemeSwatch1.BackColor; break;
			case 1:  cBackCustom = this.ThemeSwatch12.BackColor; break;
			case 2:  cBackCustom = this.ThemeSwatch10.BackColor; break;
			case 3:  cBackCustom = this.ThemeSwatch11.BackColor; break;
			case 4:  cBackCustom = this.ThemeSwatch13.BackColor; break;
			case 5:  cBackCustom = this.ThemeSwatch16.BackColor; break;
			case 6:  cBackCustom = this.ThemeSwatch15.BackColor; break;
			case 7:  cBackCustom = this.ThemeSwatch17.BackColor; break;
		}

		if(iArray==7)
		{
			this.ThemeSwatch3.BackColor = this.ThemeSwatch2.BackColor = this.ThemeSwatch14.BackColor = cBackCustom;
		}
		
		this.ThemeSwatch8.BackColor = this.ThemeSwatch7.BackColor = this.ThemeSwatch9.BackColor = cBackCustom;
	}

	/// <summary>カラーをプレビューに表示します。</summary>
	/// <param name="cColor">カラー</param>
	/// <returns>Color値</returns>
	public Color ApplyPreviewColor(Color cColor)
	{
		// Opaque black and ARGB 0 both count as no color. The button then shows a fixed text on
		// the system control color, and the method returns Color.FromArgb(0,0,0,0), which is ARGB
		// 0, so passing that result back in takes the same branch. Any other color clears the
		// text, fills the button and is returned unchanged.
		int iValue = cColor.ToArgb();
		
		if(iValue == Color.Black.ToArgb() || cColor.ToArgb()==0)
		{
			this.ApplyFilterButton.Text = StringTable.aij(272672860) ; 
			this.ApplyFilterButton.BackColor = SystemColors.Control;
			return System.Drawing.Color.FromArgb(0, 0, 0, 0);
		}
		else
		{
			this.ApplyFilterButton.Text = string.Empty ; 
			this.ApplyFilterButton.BackColor = cColor;
			return cColor;
		}
	}

	#endregion
}
