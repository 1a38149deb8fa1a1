/*
 * Handles the events of the settings form: it opens color, folder and file dialogs, takes dropped
 * folders and files, reorders and toggles two list views, keeps combo-box history lists, and
 * imports or exports the class tree. The form reuses one colorChooser and one folderChooser across
 * handlers, and each color handler copies CustomColorSlots into the dialog and back, so custom
 * colors persist between pickers. Several handlers set IsLoading to true after a real change.
 * Confirmation prompts all use MessageDialog, and the code acts only on Yes. Class nodes go
 * through BinaryFormatter, and reading them back is limited to an allow-list of types by
 * ClassNodeBinder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CLASS_CONTROL;

/// <summary>
/// 「設定」圖形介面類別。
/// </summary>
/// <remarks>繼承 <see cref="System.Windows.Forms.Form"/> 類別。</remarks>
public sealed partial class OptionsForm2 : Form
{
	#region 表單事件區

	#region 表單

	#region 
	/// <summary>
	/// 確定關閉設定。
	/// </summary>
	private void OkButtonClick(object @as, EventArgs by)
	{
		// Only the OK path sets HasLoaded before closing; CancelButtonClick closes without
		// touching it.
		HasLoaded = true;
		Close();
	}
	#endregion

	#region 
	/// <summary>
	/// 關閉設定。
	/// </summary>
	private void CancelButtonClick(object @as, EventArgs by)
	{
		Close();
	}
	#endregion

	#region 
	/// <summary>
	/// 顯示警告訊息。
	/// </summary>
	/// <remarks>
	/// <para>* 如果已勾選核取標記且表單已顯示</para>
	/// <para>* 則顯示警告訊息。</para>
	/// </remarks>
	private void ShowUnsavedWarning(object @as, EventArgs by)
	{
		// 如果已勾選且表單已顯示
		if (AutoStartCheck.Checked && IsShown)
		{
			// 顯示警告訊息
			MessageDialog msgBox = new MessageDialog(StringTable.Get(272748076), string.Empty, StringTable.Get(272748333), Font, SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.OK) { ShowInTaskbar = false };
			// Both AutoStartCheck.Checked and IsShown must be true, so a change made before
			// IsShown is set shows no dialog. The dialog is modal, and its result is ignored
			// because OK is its only button.
			msgBox.ShowDialog();
			// The dialog is disposed right after ShowDialog returns, because a form shown modally
			// is not disposed when it closes.
			msgBox.Dispose();
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 不執行任何動作的事件處理常式。
	/// </summary>
	private void OnPlaceholderClick(object @as, EventArgs by)
	{
	}
	#endregion

	#endregion

	#region 外觀

	#region 
	/// <summary>
	/// 「前景色」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>選擇並設定新的顏色。</remarks>
	private void PickButtonForeColor(object @as, EventArgs by)
	{
		// The sender is cast to Button, so this handler may be wired only to Button controls; it
		// edits the ForeColor of whichever button raised the event.
		Button @do = (Button)@as;
		// The form's CustomColorSlots are loaded into the dialog before it opens and read back
		// after it closes, even on Cancel, so custom colors defined in the dialog survive to the
		// next picker.
		colorChooser.CustomColors = CustomColorSlots;
		colorChooser.Color = @do.ForeColor;
		if (colorChooser.ShowDialog() == DialogResult.OK)
		{
			// IsLoading is set only when the chosen color differs from the current one, so
			// confirming the same color leaves the flag as it was.
			if (@do.ForeColor != colorChooser.Color)
			{
				IsLoading = true;
			}
			@do.ForeColor = colorChooser.Color;
		}
		CustomColorSlots = colorChooser.CustomColors;
		colorChooser.Dispose();
		// Runs whether or not the user confirmed, so the preview is refreshed even after Cancel.
		SwapPreviewColors();
	}
	#endregion

	#region 
	/// <summary>
	/// 「背景色」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>選擇並設定新的顏色。</remarks>
	private void PickButtonBackColor(object @as, EventArgs by)
	{
		Button @do = (Button)@as;
		colorChooser.CustomColors = CustomColorSlots;
		colorChooser.Color = @do.BackColor;
		if (colorChooser.ShowDialog() == DialogResult.OK)
		{
			// As in PickButtonForeColor, IsLoading is set only for an actual color change;
			// pressing OK on the unchanged color leaves the flag alone.
			if (@do.BackColor != colorChooser.Color)
			{
				IsLoading = true;
			}
			@do.BackColor = colorChooser.Color;
		}
		CustomColorSlots = colorChooser.CustomColors;
		colorChooser.Dispose();
		SwapPreviewColors();
		// Unlike the foreground handler, a background change also re-applies the preset selected
		// by MinWidth after the preview swap, so the order is: store color, swap preview, apply
		// preset.
		ApplyColorPreset(MinWidth);
	}
	#endregion

	#region 
	/// <summary>
	/// 選項按鈕 核取狀態 變更 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>依選項按鈕的標記套用對應的色彩配置。</remarks>
	private void RadioChanged(object @as, EventArgs by)
	{
		RadioButton @do = (RadioButton)@as;
		// CheckedChanged fires for the button being unchecked as well as the one being checked;
		// this test makes the preset apply only once, for the newly checked button.
		if (@do.Checked)
		{
			// The Tag must hold a string of digits, for example "2", which Convert.ToInt32 turns
			// into preset number 2; a non-string or non-numeric Tag throws here.
			ApplyColorPreset(Convert.ToInt32((string)@do.Tag));
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 第一個範例按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>選擇並設定新的前景色。</remarks>
	private void PickFirstSampleColor(object @as, EventArgs by)
	{
		// 選擇並設定新的顏色
		colorChooser.CustomColors = CustomColorSlots;
		// The dialog starts on ThemeSwatch7's current foreground, and only OK writes back. Unlike
		// the button handlers, this one does not touch IsLoading or refresh the preview.
		colorChooser.Color = ThemeSwatch7.ForeColor;
		if (colorChooser.ShowDialog() == DialogResult.OK)
		{
			ThemeSwatch7.ForeColor = colorChooser.Color;
		}
		CustomColorSlots = colorChooser.CustomColors;
		colorChooser.Dispose();
	}
	#endregion

	#region 
	/// <summary>
	/// 第二個範例按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>選擇並設定新的前景色。</remarks>
	private void PickSecondSampleColor(object @as, EventArgs by)
	{
		// 選擇並設定新的顏色
		colorChooser.CustomColors = CustomColorSlots;
		// Same flow as PickFirstSampleColor, applied to ThemeSwatch8's foreground.
		colorChooser.Color = ThemeSwatch8.ForeColor;
		if (colorChooser.ShowDialog() == DialogResult.OK)
		{
			ThemeSwatch8.ForeColor = colorChooser.Color;
		}
		CustomColorSlots = colorChooser.CustomColors;
		colorChooser.Dispose();
	}
	#endregion

	#region 
	/// <summary>
	/// 第三個範例按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>選擇並設定新的前景色。</remarks>
	private void PickThirdSampleColor(object @as, EventArgs by)
	{
		// 選擇並設定新的顏色
		colorChooser.CustomColors = CustomColorSlots;
		// Same flow as PickFirstSampleColor, applied to ThemeSwatch9's foreground.
		colorChooser.Color = ThemeSwatch9.ForeColor;
		if (colorChooser.ShowDialog() == DialogResult.OK)
		{
			ThemeSwatch9.ForeColor = colorChooser.Color;
		}
		CustomColorSlots = colorChooser.CustomColors;
		colorChooser.Dispose();
	}
	#endregion

	#region 
	/// <summary>
	/// 「還原為預設值」按鍵 按一下 執行事件。
	/// </summary>
	private void ResetColorsToDefault(object @as, EventArgs by)
	{
		// 顯示確認訊息
		MessageDialog msgBox = new MessageDialog(StringTable.Get(272748356), StringTable.Get(272744593), StringTable.Get(272744588), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = false };
		// The answer is saved before Dispose, so the dialog object is not used after it is
		// released.
		DialogResult msgDr = msgBox.ShowDialog();
		msgBox.Dispose();

		// 如果同意還原
		if (msgDr == DialogResult.Yes)
		{
			// 啟用設定變更
			IsLoading = true;

			// 依次顯示預設顏色
			ThemeSwatch4.ForeColor = ThemeSwatch6.ForeColor = ThemeSwatch2.ForeColor = ThemeSwatch3.ForeColor = ThemeSwatch5.ForeColor = eSIMILAR.eSIMILAR.ThemeColor01;
			// A chained assignment evaluates right to left and gives every swatch in the chain the
			// same value, so ThemeColor01 becomes the foreground of the ten swatches across this
			// and the previous line.
			ThemeSwatch11.ForeColor = ThemeSwatch1.ForeColor = ThemeSwatch12.ForeColor = ThemeSwatch10.ForeColor = ThemeSwatch13.ForeColor = eSIMILAR.eSIMILAR.ThemeColor01;
			// Swatches that appear twice, such as ThemeSwatch5 in a ForeColor chain and here in a
			// BackColor chain, get their two properties from different defaults.
			ThemeSwatch5.BackColor = ThemeSwatch13.BackColor = eSIMILAR.eSIMILAR.ThemeColor08;
			ThemeSwatch15.ForeColor = eSIMILAR.eSIMILAR.ThemeColor12;
			ThemeSwatch10.BackColor = ThemeSwatch3.BackColor = eSIMILAR.eSIMILAR.ThemeColor04;
			ThemeSwatch15.BackColor = ThemeSwatch9.BackColor = eSIMILAR.eSIMILAR.ThemeColor07;
			ThemeSwatch16.BackColor = ThemeSwatch14.BackColor = eSIMILAR.eSIMILAR.ThemeColor06;
			ThemeSwatch11.BackColor = ThemeSwatch2.BackColor = eSIMILAR.eSIMILAR.ThemeColor05;
			ThemeSwatch4.BackColor = ThemeSwatch1.BackColor = eSIMILAR.eSIMILAR.ThemeColor02;
			ThemeSwatch12.BackColor = ThemeSwatch6.BackColor = eSIMILAR.eSIMILAR.ThemeColor03;
			ThemeSwatch14.ForeColor = ThemeSwatch16.ForeColor = eSIMILAR.eSIMILAR.ThemeColor09;
			ThemeSwatch7.ForeColor = eSIMILAR.eSIMILAR.ThemeColor10;
			ThemeSwatch8.ForeColor = eSIMILAR.eSIMILAR.ThemeColor11;
			ThemeSwatch9.ForeColor = eSIMILAR.eSIMILAR.ThemeColor12;
			ThemeSwatch17.BackColor = eSIMILAR.eSIMILAR.ThemeColor13;
			// The two sample swatches get a fixed white background instead of a ThemeColor value.
			// No preview refresh is called afterwards, unlike the per-button color handlers.
			ThemeSwatch8.BackColor = ThemeSwatch7.BackColor = Color.White;
		}
	}
	#endregion

	#endregion

	#region 行為

	#region
	/// <summary>
	/// 「還原為預設值」按鍵 按一下 執行事件。
	/// </summary>
	private void ResetCounterClick(object @as, EventArgs by)
	{
		// 顯示確認訊息
		MessageDialog msgBox = new MessageDialog(StringTable.Get(272744609), StringTable.Get(272744688), StringTable.Get(272744479), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = false };
		// This uses the same confirm pattern as the color reset: store the DialogResult, dispose,
		// then compare with Yes.
		DialogResult msgDr = msgBox.ShowDialog();
		msgBox.Dispose();

		// 如果同意還原
		if (DialogResult.Yes == msgDr)
		{
			// Zeroing DefaultLimit goes together with disabling RunButton, so the button stays off
			// until other code enables it again.
			DefaultLimit = 0;
			RunButton.Enabled = false;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 「還原為預設值」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>
	/// <para>* 更新所有設定存取標記。</para>
	/// <para>* 預設全部啟用。</para>
	/// </remarks>
	private void EnableAllOptions(object @as, EventArgs by)
	{
		// 顯示確認訊息
		MessageDialog msgBox = new MessageDialog(StringTable.Get(272744508), StringTable.Get(272744561), StringTable.Get(272744556), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = false };
		// Only a Yes answer changes anything; No or closing the dialog leaves every flag as it
		// was.
		DialogResult msgDr = msgBox.ShowDialog();
		msgBox.Dispose();

		// 如果同意還原
		if (DialogResult.Yes == msgDr)
		{
			// 啟用設定變更
			EnableThumbs = true;
			// Together with the line above, eleven option flags are set to true. SaveButton is
			// then disabled.
			EnableIcons = true;
			EnableTooltips = true;
			CompactView = true;
			ConfirmExit = true;
			EnableSuggestions = true;
			EnableSpellcheck = true;
			CaseSensitiveSort = true;
			EnableDragDrop = true;
			EnableGestures = true;
			EnableNotifications = true;
			SaveButton.Enabled = false;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 依目前選取的分頁索引呼叫主程式的對應程序。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	private void ApplySelectedPreset(object @as, EventArgs by)
	{
		// PriorityLevels is indexed by the selected tab, so it needs an entry for every tab; a tab
		// index past its end throws.
		eSIMILAR.eSIMILAR.ShowHelpTopic(PriorityLevels[mainTabs.SelectedIndex]);
	}
	#endregion

	#region 
	/// <summary>
	/// 「選擇新根目錄」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>設定新的根目錄。</remarks>
	private void BrowseMainFolder(object @as, EventArgs by)
	{
		folderChooser.Description = StringTable.Get(272744843);
		folderChooser.ShowNewFolderButton = false;
		// The dialog opens on the path currently in RootPathBox.
		folderChooser.SelectedPath = RootPathBox.Text;
		folderChooser.ShowNewFolderButton = true;
		if (folderChooser.ShowDialog() == DialogResult.OK)
		{
			// LoadedPluginPath is cleared before LoadPlugins runs on the new root, and IsLoading
			// is set afterwards. The drop handler for the same box calls LoadPlugins without these
			// two steps.
			LoadedPluginPath = string.Empty;
			RootPathBox.Text = folderChooser.SelectedPath;
			LoadPlugins(RootPathBox.Text);
			IsLoading = true;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 核取標記 變更 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>依核取狀態啟用/停用群組。</remarks>
	private void SyncFolderEnabled(object @as, EventArgs by)
	{
		// The export group follows the check box: checked enables it, unchecked disables it.
		exportGroup.Enabled = LookaheadCheck.Checked;
	}
	#endregion

	#region 
	/// <summary>
	/// 「選擇目的目錄」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>選擇並設定新的目的目錄。</remarks>
	private void BrowseSecondaryFolder(object @as, EventArgs by)
	{
		folderChooser.Description = StringTable.Get(272744922);
		// Each browse handler sets its own Description and SelectedPath before ShowDialog, because
		// folderChooser is shared and keeps whatever the previous handler left in it.
		folderChooser.SelectedPath = FooterText.Text;
		folderChooser.ShowNewFolderButton = true;
		if (folderChooser.ShowDialog() == DialogResult.OK)
		{
			// On Cancel the text box keeps its old value.
			FooterText.Text = folderChooser.SelectedPath;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 「選擇目錄」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>選擇並設定新的目錄。</remarks>
	private void BrowseTertiaryFolder(object @as, EventArgs by)
	{
		folderChooser.Description = StringTable.Get(272744933);
		// The same shared-dialog pattern is used here, reading from and writing back to FilterBox.
		folderChooser.SelectedPath = FilterBox.Text;
		folderChooser.ShowNewFolderButton = true;
		if (folderChooser.ShowDialog() == DialogResult.OK)
		{
			FilterBox.Text = folderChooser.SelectedPath;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 「選擇暫存目錄」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>選擇並設定新的暫存目錄。</remarks>
	private void BrowseAltFolderOne(object @as, EventArgs by)
	{
		folderChooser.Description = StringTable.Get(272744754);
		// The same shared-dialog pattern is used here, reading from and writing back to
		// ExtraPathBox.
		folderChooser.SelectedPath = ExtraPathBox.Text;
		folderChooser.ShowNewFolderButton = true;
		if (folderChooser.ShowDialog() == DialogResult.OK)
		{
			ExtraPathBox.Text = folderChooser.SelectedPath;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 核取標記 變更 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>依核取狀態啟用/停用群組。</remarks>
	private void ToggleCheckedEnable(object @as, EventArgs by)
	{
		// limitGroup is enabled exactly while EnableLimitCheck is checked.
		limitGroup.Enabled = EnableLimitCheck.Checked;
	}
	#endregion

	#region 
	/// <summary>
	/// 「從本機匯入」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>顯示匯入本機功能列表。</remarks>
	private void ShowContextMenu(object @as, EventArgs by)
	{
		// The menu's top-left corner is placed at testButton.Height in the button's own
		// coordinates, so the menu opens just below the button's lower edge.
		tabContextMenu.Show(testButton, new Point(0, testButton.Height));
	}
	#endregion

	#region
	/// <summary>
	/// 經確認後重新載入預設的類別節點並重建樹狀檢視。
	/// </summary>
	private void ReloadDefaultClasses(object @as, EventArgs by)
	{
		// 顯示確認訊息
		MessageDialog msgBox = new MessageDialog(StringTable.Get(272744789), StringTable.Get(272744828), StringTable.Get(272745111), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = false };
		DialogResult msgDr = msgBox.ShowDialog();
		msgBox.Dispose();

		// 如果同意還原
		if (DialogResult.Yes == msgDr)
		{
			// The default nodes are reloaded into ClassNodes first, and the tree is rebuilt from
			// that list, so the view and the list stay in step.
			LoadClassNodes();
			classView.BuildTree(1, ClassNodes, null, null, ClassControl.NodeColorPlain);
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 「匯入本機設定配置」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>自設定檔匯入樹狀檢視設定。</remarks>
	private void LoadClassFile(object @as, EventArgs by)
	{
		// 顯示確認訊息
		MessageDialog msgBox = new MessageDialog(StringTable.Get(272745096), StringTable.Get(272745207), StringTable.Get(272744980), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = false };
		DialogResult msgDr = msgBox.ShowDialog();
		msgBox.Dispose();

		// 如果同意匯入
		if (DialogResult.Yes == msgDr)
		{
			// 顯示檔案選擇對話方塊
			openFileChooser.Title = StringTable.Get(272744980);
			// A single file is picked, and the dialog suggests the file name taken from LogPath.
			openFileChooser.Multiselect = false;
			openFileChooser.FilterIndex = 1;
			openFileChooser.Filter = StringTable.Get(272744973);
			openFileChooser.FileName = Path.GetFileName(LogPath);
			openFileChooser.RestoreDirectory = false;
			if (DialogResult.OK == openFileChooser.ShowDialog())
			{
				// The file is opened only if it still exists after the dialog closes.
				if (File.Exists(openFileChooser.FileName))
				{
					// 開啟檔案
					FileStream imFs = new FileStream(openFileChooser.FileName, FileMode.Open, FileAccess.Read);
					BinaryFormatter imBf = new BinaryFormatter();
					// The binder must be set before Deserialize so that every type named in the
					// stream is checked by ClassNodeBinder.IsAllowed; a type outside the list
					// raises SerializationException.
					imBf.Binder = new ClassNodeBinder();
					// The cast needs the stream's root object to be a List of
					// ClassControl.ClassNode. The result replaces ClassNodes outright, not merged
					// with the old list.
					ClassNodes = (List<ClassControl.ClassNode>)imBf.Deserialize(imFs);
					imFs.Close();
					// 匯入相關設定
					classView.BuildTree(1, ClassNodes, null, null, ClassControl.NodeColorPlain);
				}
			}
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 「匯出至本機設定配置」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>匯出樹狀檢視設定至設定檔。</remarks>
	private void SaveClassFile(object @as, EventArgs by)
	{
		// 顯示檔案選擇對話方塊
		saveFileChooser.DefaultExt = StringTable.Get(272745060);
		saveFileChooser.Title = StringTable.Get(272745362);
		// The save dialog starts in LogPath's folder with LogPath's file name, the same file the
		// import dialog suggests.
		saveFileChooser.InitialDirectory = Path.GetDirectoryName(LogPath);
		saveFileChooser.FileName = Path.GetFileName(LogPath);
		saveFileChooser.FilterIndex = 1;
		saveFileChooser.Filter = StringTable.Get(272744973);
		saveFileChooser.RestoreDirectory = false;
		// The built-in overwrite prompt is turned off, so the MessageDialog below is the only
		// overwrite confirmation.
		saveFileChooser.OverwritePrompt = false;
		if (DialogResult.OK == saveFileChooser.ShowDialog())
		{
			if (File.Exists(saveFileChooser.FileName))
			{
				// 顯示確認訊息
				MessageDialog msgBox = new MessageDialog(StringTable.Get(272745349), StringTable.Get(272645232), StringTable.Get(272745424), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = false };
				DialogResult msgDr = msgBox.ShowDialog();
				msgBox.Dispose();
				// 如果未同意匯出
				if (DialogResult.Yes != msgDr)
				{
					// Any answer other than Yes ends the export without opening or changing the
					// existing file.
					return;
				}
			}

			// 建立檔案，並以二進位方式寫入
			FileStream exFs = new FileStream(saveFileChooser.FileName, FileMode.Create, FileAccess.Write);
			BinaryFormatter exBf = new BinaryFormatter();
			exBf.Serialize(exFs, ClassNodes);
			exFs.Close();
		}
	}
	#endregion

	#region
	/// <summary>
	/// 僅允許類別節點相關型別的反序列化繫結器。
	/// </summary>
	private sealed class ClassNodeBinder : SerializationBinder
	{
		/// <summary>
		/// BindToType is called for each type named in the stream. It resolves the
		/// assembly-qualified name and returns the type only if IsAllowed accepts it; a name that
		/// cannot be resolved or that is rejected throws SerializationException carrying the type
		/// name.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			// The assembly-qualified name is built as "type, assembly", for example
			// "System.String, mscorlib".
			Type type = Type.GetType(typeName + ", " + assemblyName);
			if (type == null || !IsAllowed(type))
			{
				throw new SerializationException(typeName);
			}
			return type;
		}

		private static bool IsAllowed(Type type)
		{
			if (type.IsArray)
			{
				// Arrays are judged by their element type, so int[] passes because int is
				// primitive, and an array of a rejected type is rejected.
				return IsAllowed(type.GetElementType());
			}
			if (type.IsGenericType)
			{
				// Generic types pass only if they are in System.Collections.Generic and every type
				// argument passes too. For example, List<ClassNode> is accepted, while
				// Dictionary<string, object> is rejected because object matches no rule below.
				return type.Namespace == "System.Collections.Generic" && type.GetGenericArguments().All(IsAllowed);
			}
			// A non-generic, non-array type passes if it is primitive, an enum, string, decimal,
			// DateTime or Color, or if it lives in the same assembly as ClassControl.ClassNode.
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Color) || type.Assembly == typeof(ClassControl.ClassNode).Assembly;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 控管範本列表選單的功能啟用狀態。
	/// </summary>
	private void UpdateListButtons(object @as, EventArgs by)
	{
		// Item-specific actions are enabled only when exactly one item is selected.
		if (pluginListView.SelectedItems.Count == 1)
		{
			// The first pair is enabled unless the first row is selected, and the second pair
			// unless the last row is. With 3 items and index 0 selected, openMenuItem and
			// editButton are off while renameMenuItem and removeButton are on; in a one-item list
			// both pairs are off.
			openMenuItem.Enabled = editButton.Enabled = pluginListView.SelectedIndices[0] != 0;
			renameMenuItem.Enabled = removeButton.Enabled = pluginListView.SelectedIndices[0] != pluginListView.Items.Count - 1;
			deleteMenuItem.Enabled = true;
		}
		else
		{
			editButton.Enabled = removeButton.Enabled = openMenuItem.Enabled = renameMenuItem.Enabled = deleteMenuItem.Enabled = false;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 控管第二個列表選單的功能啟用狀態。
	/// </summary>
	private void UpdateSecondListButtons(object @as, EventArgs by)
	{
		if (sourceListView.SelectedItems.Count == 1)
		{
			// The same rules apply to the second list: one pair depends on not being at index 0,
			// the other on not being at the last index, and treeRefreshItem needs only a single
			// selection.
			treeExpandItem.Enabled = moveDownButton.Enabled = sourceListView.SelectedIndices[0] != 0;
			treeCollapseItem.Enabled = moveUpButton.Enabled = sourceListView.SelectedIndices[0] != sourceListView.Items.Count - 1;
			treeRefreshItem.Enabled = true;
		}
		else
		{
			moveDownButton.Enabled = moveUpButton.Enabled = treeExpandItem.Enabled = treeCollapseItem.Enabled = treeRefreshItem.Enabled = false;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 「啟用」功能選項 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>切換選定範本的啟用設定。</remarks>
	private void ToggleSelectedItemCheck(object @as, EventArgs by)
	{
		// 如果有選定
		if (pluginListView.SelectedItems.Count == 1)
		{
			// The checked state of the single selected row is flipped; with no selection or
			// several rows selected, nothing changes.
			pluginListView.SelectedItems[0].Checked = !pluginListView.SelectedItems[0].Checked;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 切換第二個列表中選定項目的核取狀態。
	/// </summary>
	private void ToggleSecondListItemCheck(object @as, EventArgs by)
	{
		if (sourceListView.SelectedItems.Count == 1)
		{
			sourceListView.SelectedItems[0].Checked = !sourceListView.SelectedItems[0].Checked;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 依名稱取得已啟用的項目，失敗則傳回 null。
	/// </summary>
	/// <param name="as">名稱。</param>
	/// <returns>成功則傳回找到的項目，失敗則傳回 null。</returns>
	public FormatHelper.CacheEntry FindEntryByName(string @as)
	{
		// An empty name returns null without searching.
		if (@as != string.Empty)
		{
			// 依優先順序取得項目
			foreach (string by in PluginOrder)
			{
				// 如果有啟用
				if (pluginEntries.ContainsKey(by) && pluginEntries[by].IsEnabled)
				{
					// 如果找到
					if ((pluginEntries[by].Keys + StringTable.Get(272685271)).Contains(@as + StringTable.Get(272685271)))
					{
						// PluginOrder sets the priority, so the first enabled entry in that order
						// whose Keys contain the name wins. Names missing from pluginEntries or
						// with IsEnabled false are skipped. Before Contains, the same StringTable
						// suffix is appended to both the keys and the name, so the name matches
						// only where that suffix follows it, not as any substring.
						return pluginEntries[by];
					}
				}
			}
		}
		return null;
	}
	#endregion

	#region
	/// <summary>
	/// 對話方塊中範本列表控制項的選單上移功能執行程序。
	/// </summary>
	private void MoveItemUp(object @as, EventArgs by)
	{
		if (pluginListView.SelectedItems.Count == 1)
		{
			// The insert at idx - 1 is valid only when the selected item is not the first;
			// UpdateListButtons computes that same condition for one pair of controls.
			int idx = pluginListView.SelectedIndices[0];
			var item = pluginListView.Items[idx];
			pluginListView.Items.RemoveAt(idx);
			// Removing and inserting the same ListViewItem object moves it; EnsureVisible scrolls
			// it into view at its new position.
			pluginListView.Items.Insert(idx - 1, item).EnsureVisible();
			pluginListView.Focus();
			// The list gets focus first and the moved item is then reselected, so the selection
			// follows it and a repeated move keeps working.
			item.Selected = true;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 對話方塊中範本列表控制項的選單下移功能執行程序。
	/// </summary>
	private void MoveItemDown(object @as, EventArgs by)
	{
		if (pluginListView.SelectedItems.Count == 1)
		{
			int idx = pluginListView.SelectedIndices[0];
			var item = pluginListView.Items[idx];
			pluginListView.Items.RemoveAt(idx);
			// The insert at idx + 1 is valid only when the selected item is not the last; in a
			// 4-item list with index 2 selected, the item goes to index 3.
			pluginListView.Items.Insert(idx + 1, item).EnsureVisible();
			pluginListView.Focus();
			item.Selected = true;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 第二個列表控制項的上移功能執行程序。
	/// </summary>
	private void MoveSecondItemUp(object @as, EventArgs by)
	{
		if (sourceListView.SelectedItems.Count == 1)
		{
			// This is the same remove-and-reinsert move as MoveItemUp, done on sourceListView.
			int idx = sourceListView.SelectedIndices[0];
			var item = sourceListView.Items[idx];
			sourceListView.Items.RemoveAt(idx);
			sourceListView.Items.Insert(idx - 1, item).EnsureVisible();
			sourceListView.Focus();
			item.Selected = true;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 第二個列表控制項的下移功能執行程序。
	/// </summary>
	private void MoveSecondItemDown(object @as, EventArgs by)
	{
		if (sourceListView.SelectedItems.Count == 1)
		{
			// This is the same remove-and-reinsert move as MoveItemDown, done on sourceListView.
			int idx = sourceListView.SelectedIndices[0];
			var item = sourceListView.Items[idx];
			sourceListView.Items.RemoveAt(idx);
			sourceListView.Items.Insert(idx + 1, item).EnsureVisible();
			sourceListView.Focus();
			item.Selected = true;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 對話方塊中重設為預設值程序。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <param name="by">事件發生時的訊息。</param>
	private void ResetCacheClick(object @as, EventArgs by)
	{
		// All the work, including any confirmation, is done inside CacheConfig.ConfirmAndLoadAll.
		CacheConfig.ConfirmAndLoadAll();
	}
	#endregion

	#region 
	/// <summary>
	/// 如果需要則在組合方塊中編輯新項目。
	/// </summary>
	/// <param name="as">組合方塊控制項。</param>
	/// <param name="by">新增項目。</param>
	public void AddToComboHistory(ComboBox @as, string by)
	{
		// Disabled combo boxes and empty strings are left untouched.
		if (@as.Enabled)
		{
			if (by != string.Empty)
			{
				if (@as.Items.Contains(by))
				{
					// Any existing copy is removed first, so re-adding a value moves it to the top
					// instead of duplicating it; that removal also frees a slot.
					@as.Items.Remove(by);
				}
				if (@as.Items.Count >= @as.MaxDropDownItems)
				{
					// The trim removes the item at index MaxDropDownItems - 1. With
					// MaxDropDownItems 8 and 8 items, a new value drops index 7 and the list stays
					// at 8 after the insert. Only one item is removed per call.
					@as.Items.RemoveAt(@as.MaxDropDownItems - 1);
				}
				@as.Items.Insert(0, by);
				// The new value is placed first in the list and also shown as the current text.
				@as.Text = by;
			}
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 核取標記 變更 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>啟用/停用 相關項目設定。</remarks>
	private void ToggleQueueEnable(object @as, EventArgs by)
	{
		// PathGroup is enabled exactly while IgnoreCaseCheck is checked.
		PathGroup.Enabled = IgnoreCaseCheck.Checked;
	}
	#endregion

	#region 
	/// <summary>
	/// 核取標記 變更 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>啟用/停用 相關項目設定。</remarks>
	private void RefreshOptionStates(object @as, EventArgs by)
	{
		AdvancedGroup.Enabled = EmptyCheck.Checked;
		// Both field updates run after the group state is set. Each one also rewrites
		// AbsoluteLabel, so after this handler the label shows the second preview.
		UpdateFirstFieldStates(@as, by);
		UpdateSecondFieldStates(@as, by);
	}
	#endregion

	#region 
	/// <summary>
	/// 選項 變更 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>啟用/停用 相關項目設定。</remarks>
	private void UpdateFirstFieldStates(object @as, EventArgs by)
	{
		// The four pattern controls are enabled only while AnyMatchRadio is checked; the
		// sanitize-and-preview step then runs either way.
		PatternBox.Enabled = WidthLabel.Enabled = RelativeLabel.Enabled = PatternLimitBox.Enabled = AnyMatchRadio.Checked;
		SanitizeFirstNameAndPreview(@as, by);
	}
	#endregion

	#region 
	/// <summary>
	/// 選項 變更 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	private void UpdateSecondFieldStates(object @as, EventArgs by)
	{
		// SortCombo is enabled only while AllMatchRadio is checked.
		SortCombo.Enabled = AllMatchRadio.Checked;
		SanitizeSecondNameAndPreview(@as, by);
	}
	#endregion

	#region 
	/// <summary>
	/// 移除名稱中的無效字元並更新預覽文字。
	/// </summary>
	private void SanitizeFirstNameAndPreview(object @as, EventArgs by)
	{
		int i;
		// Only the first invalid character found is looked up, but Replace drops every occurrence
		// of that character. So "a<b>c" becomes "ab>c" in one pass.
		if ((i = PatternBox.Text.IndexOfAny(Path.GetInvalidFileNameChars())) != -1)
		{
			PatternBox.Text = PatternBox.Text.Replace(PatternBox.Text[i].ToString(), string.Empty);
		}
		// The preview passes the pattern formatted with PatternLimitBox's value, together with the
		// current time given twice, to CopyForm.IsMatch, and shows the result in AbsoluteLabel.
		AbsoluteLabel.Text = CopyForm.IsMatch(true, 1, DateTime.Now, DateTime.Now, FormatPathLabel(PatternBox.Text, (int)PatternLimitBox.Value), StringTable.Get(272633126));
	}
	#endregion

	#region 
	/// <summary>
	/// 移除第二個名稱中的無效字元並更新預覽文字。
	/// </summary>
	private void SanitizeSecondNameAndPreview(object @as, EventArgs by)
	{
		int i;
		if ((i = SortCombo.Text.IndexOfAny(Path.GetInvalidFileNameChars())) != -1)
		{
			// The same single-character cleanup is done on SortCombo's text.
			SortCombo.Text = SortCombo.Text.Replace(SortCombo.Text[i].ToString(), string.Empty);
		}
		// This writes the same AbsoluteLabel as the first preview, but passes SortCombo's raw text
		// with no FormatPathLabel step.
		AbsoluteLabel.Text = CopyForm.IsMatch(true, 1, DateTime.Now, DateTime.Now, SortCombo.Text, StringTable.Get(272633126));
	}
	#endregion

	#region 
	/// <summary>
	/// 選項 變更 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>啟用/停用 相關項目設定。</remarks>
	private void UpdateThirdFieldStates(object @as, EventArgs by)
	{
		// The four export controls are enabled only while ModeFirstRadio is checked.
		ExportNameBox.Enabled = ChooseFolderButton.Enabled = ArchiveCheck.Enabled = AutoCreateCheck.Enabled = ModeFirstRadio.Checked;
	}
	#endregion

	#region 
	/// <summary>
	/// 「請選取目錄」按鍵 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <remarks>選擇並設定新的目錄。</remarks>
	private void BrowseThirdFolder(object @as, EventArgs by)
	{
		folderChooser.Description = StringTable.Get(272745461);
		// The same shared-dialog pattern is used here, reading from and writing back to
		// ExportNameBox.
		folderChooser.SelectedPath = ExportNameBox.Text;
		folderChooser.ShowNewFolderButton = true;
		if (folderChooser.ShowDialog() == DialogResult.OK)
		{
			ExportNameBox.Text = folderChooser.SelectedPath;
		}
	}
	#endregion

	#endregion

	#region 項目

	/// <summary>
	/// 組合方塊 開始快顯右鍵功能表事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	private void CaptureContextMenuSource(object @as, CancelEventArgs by)
	{
		// 取得作用控制項
		SortOrderBox = (ComboBox)((ContextMenuStrip)@as).SourceControl;
	}

	/// <summary>
	/// 右鍵功能表 第一組字元 功能項 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	private void InsertFirstToken(object @as, EventArgs by)
	{
		// 於游標位置插入字元
		SortOrderBox.Text = SortOrderBox.Text.Insert(SortOrderBox.SelectionStart, PathTable.FirstTokens[int.Parse((string)((ToolStripMenuItem)@as).Tag)]);
	}

	/// <summary>
	/// 右鍵功能表 第二組字元 功能項 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	private void InsertSecondToken(object @as, EventArgs by)
	{
		// 於游標位置插入字元
		SortOrderBox.Text = SortOrderBox.Text.Insert(SortOrderBox.SelectionStart, PathTable.SecondTokens[int.Parse((string)((ToolStripMenuItem)@as).Tag)]);
	}

	/// <summary>
	/// 右鍵功能表 第三組字元 功能項 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	private void InsertThirdToken(object @as, EventArgs by)
	{
		// 於游標位置插入字元
		SortOrderBox.Text = SortOrderBox.Text.Insert(SortOrderBox.SelectionStart, PathTable.ThirdTokens[int.Parse((string)((ToolStripMenuItem)@as).Tag)]);
	}

	/// <summary>
	/// 右鍵功能表 第四組字元 功能項 按一下 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	private void InsertFourthToken(object @as, EventArgs by)
	{
		// 於游標位置插入字元
		SortOrderBox.Text = SortOrderBox.Text.Insert(SortOrderBox.SelectionStart, PathTable.FourthTokens[int.Parse((string)((ToolStripMenuItem)@as).Tag)]);
	}

	#region
	/// <summary>
	/// 文字方塊 拖曳引發的拖放操作完成時 執行事件。
	/// </summary>
	private void DropFolderOnThirdField(object @as, DragEventArgs by)
	{
		// 如果拖曳的物件可轉換字串陣列
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			// Only the first dropped path is examined; any other dropped items are ignored.
			string[] dataElement = (string[])by.Data.GetData(DataFormats.FileDrop, false);
			// 如果拖曳物件為目錄
			if ((File.GetAttributes(dataElement[0]) & FileAttributes.Directory) != 0)
			{
				// The text is set only when the first path has the Directory attribute; a dropped
				// file is ignored.
				ExportNameBox.Text = dataElement[0];
			}
		}
	}
	#endregion

	#region
	/// <summary>
	/// 文字方塊 拖曳時進入控制項範圍 執行事件。
	/// </summary>
	private void AllowDropOnThirdField(object @as, DragEventArgs by)
	{
		// A drop is accepted with the Copy effect only when file-drop data is present, and the
		// DragDrop handler is not raised when the effect is None.
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			by.Effect = DragDropEffects.Copy;
		}
		else
		{
			by.Effect = DragDropEffects.None;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 「目的目錄」文字方塊 拖曳引發的拖放操作完成時 執行事件。
	/// </summary>
	private void DropFolderOnSecondaryField(object @as, DragEventArgs by)
	{
		// 如果拖曳的物件可轉換字串陣列
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			// As with the other single-field drops, only the first dropped path is used, and only
			// if it is a directory.
			string[] dataElement = (string[])by.Data.GetData(DataFormats.FileDrop, false);
			// 如果拖曳物件為目錄
			if ((File.GetAttributes(dataElement[0]) & FileAttributes.Directory) != 0)
			{
				FooterText.Text = dataElement[0];
			}
		}
	}
	#endregion

	#region
	/// <summary>
	/// 「目的目錄」文字方塊 拖曳進入控制項範圍 執行事件。
	/// </summary>
	private void AllowDropOnSecondaryField(object @as, DragEventArgs by)
	{
		// The enter handlers for every field share this rule: Copy for file-drop data, None for
		// anything else.
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			by.Effect = DragDropEffects.Copy;
		}
		else
		{
			by.Effect = DragDropEffects.None;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 「暫存目錄」文字方塊 拖曳引發的拖放操作完成時 執行事件。
	/// </summary>
	private void DropFolderOnAltField(object @as, DragEventArgs by)
	{
		// 如果拖曳的物件可轉換字串陣列
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			// The same first-path, directory-only rule fills ExtraPathBox.
			string[] dataElement = (string[])by.Data.GetData(DataFormats.FileDrop, false);
			// 如果拖曳物件為目錄
			if ((File.GetAttributes(dataElement[0]) & FileAttributes.Directory) != 0)
			{
				ExtraPathBox.Text = dataElement[0];
			}
		}
	}
	#endregion

	#region
	/// <summary>
	/// 「暫存目錄」文字方塊 拖曳時進入控制項範圍 執行事件。
	/// </summary>
	private void AllowDropOnAltField(object @as, DragEventArgs by)
	{
		// This is the same file-drop-only rule for ExtraPathBox.
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			by.Effect = DragDropEffects.Copy;
		}
		else
		{
			by.Effect = DragDropEffects.None;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 文字方塊 拖曳引發的拖放操作完成時 執行事件。
	/// </summary>
	private void DropFolderOnAltFieldTwo(object @as, DragEventArgs by)
	{
		// 如果拖曳的物件可轉換字串陣列
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			// The same first-path, directory-only rule fills FilterBox.
			string[] dataElement = (string[])by.Data.GetData(DataFormats.FileDrop, false);
			// 如果拖曳物件為目錄
			if ((File.GetAttributes(dataElement[0]) & FileAttributes.Directory) != 0)
			{
				FilterBox.Text = dataElement[0];
			}
		}
	}
	#endregion

	#region
	/// <summary>
	/// 文字方塊 拖曳時進入控制項範圍 執行事件。
	/// </summary>
	private void AllowDropOnAltFieldTwo(object @as, DragEventArgs by)
	{
		// This is the same file-drop-only rule for FilterBox.
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			by.Effect = DragDropEffects.Copy;
		}
		else
		{
			by.Effect = DragDropEffects.None;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 「根目錄」文字方塊 拖曳引發的拖放操作完成時 執行事件。
	/// </summary>
	private void DropFolderOnMainField(object @as, DragEventArgs by)
	{
		// 如果拖曳的物件可轉換字串陣列
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			// The same first-path, directory-only rule applies to the root folder box.
			string[] dataElement = (string[])by.Data.GetData(DataFormats.FileDrop, false);
			// 如果拖曳物件為目錄
			if ((File.GetAttributes(dataElement[0]) & FileAttributes.Directory) != 0)
			{
				RootPathBox.Text = dataElement[0];
				// A dropped root folder reloads plugins at once, but unlike BrowseMainFolder it
				// does not clear LoadedPluginPath or set IsLoading.
				LoadPlugins(RootPathBox.Text);
			}
		}
	}
	#endregion

	#region
	/// <summary>
	/// 「根目錄」文字方塊 拖曳進入控制項範圍 執行事件。
	/// </summary>
	private void AllowDropOnMainField(object @as, DragEventArgs by)
	{
		// This is the same file-drop-only rule for RootPathBox.
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			by.Effect = DragDropEffects.Copy;
		}
		else
		{
			by.Effect = DragDropEffects.None;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 組合方塊 拖曳引發拖放操作完成時 執行事件。
	/// </summary>
	private void DropFoldersOnListCombo(object @as, DragEventArgs by)
	{
		// 如果拖曳的物件可轉換字串陣列
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			string[] dataElement = (string[])by.Data.GetData(DataFormats.FileDrop, false);
			// Every dropped path is visited, and each directory overwrites the text, so when
			// several folders are dropped, the last one in the array wins.
			foreach (string Dir in dataElement)
			{
				// 如果拖曳物件為目錄
				if ((File.GetAttributes(Dir) & FileAttributes.Directory) != 0)
				{
					// The folder path is shown as formatted by FormatHelper.FormatFolderPath, not
					// as dropped.
					ExcludeCombo.Text = FormatHelper.FormatFolderPath(Dir);
				}
			}
		}
	}
	#endregion

	#region
	/// <summary>
	/// 組合方塊 拖曳進入控制項範圍 執行事件。
	/// </summary>
	/// <param name="as">事件來源物件。</param>
	/// <param name="by">源於控制項拖曳功能所發生的事件參數</param>
	private void AllowDropOnListCombo(object @as, DragEventArgs by)
	{
		// This is the same file-drop-only rule for ExcludeCombo.
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			by.Effect = DragDropEffects.Copy;
		}
		else
		{
			by.Effect = DragDropEffects.None;
		}
	}
	#endregion

	#region
	/// <summary>
	/// 檔案名稱組合方塊 拖曳引發拖放操作完成時 執行事件。
	/// </summary>
	private void DropFileOnNameCombo(object @as, DragEventArgs by)
	{
		// 如果拖曳的物件可轉換字串陣列
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			string[] dataElement = (string[])by.Data.GetData(DataFormats.FileDrop, false);
			// This is the mirror of the folder drop: only non-directories count, and the last file
			// in the array sets the text.
			foreach (string file in dataElement)
			{
				// 如果不是目錄
				if ((File.GetAttributes(file) & FileAttributes.Directory) == 0)
				{
					// Only the file name part is kept. For example, a dropped "C:\data\a.txt"
					// becomes "a.txt".
					IncludeCombo.Text = Path.GetFileName(file);
				}
			}
		}
	}
	#endregion

	#region
	/// <summary>
	/// 檔案名稱組合方塊 拖曳進入控制項範圍 執行事件。
	/// </summary>
	private void AllowDropOnNameCombo(object @as, DragEventArgs by)
	{
		// 如果拖曳的物件可轉換字串陣列
		if (by.Data.GetDataPresent(DataFormats.FileDrop))
		{
			by.Effect = DragDropEffects.Copy;
		}
		else
		{
			by.Effect = DragDropEffects.None;
		}
	}
	#endregion

	#endregion

	#region 
	/// <summary>
	/// 「清除清單」按鍵 按一下 執行事件。
	/// </summary>
	private void ClearListComboOnConfirm(object @as, EventArgs by)
	{
		// ConfirmClearCombo owns the prompt and the clearing of the list with its
		// DefaultPluginPaths; this handler only resets the text and both buttons when it returns
		// true.
		if (FormatHelper.ConfirmClearCombo(ExcludeCombo, DefaultPluginPaths, StringTable.Get(272745218), StringTable.Get(272745265)))
		{
			ExcludeCombo.Text = string.Empty;
			AddPathButton.Enabled = false;
			RemovePathButton.Enabled = false;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 組合方塊選單的「刪除」選單項目按一下 執行事件。
	/// </summary>
	private void RemoveListComboEntry(object @as, EventArgs by)
	{
		foreach (string item in ExcludeCombo.Items)
		{
			// Matching ignores case, so "C:\Temp" removes an item stored as "c:\temp".
			if (string.Compare(item, ExcludeCombo.Text, StringComparison.OrdinalIgnoreCase) == 0)
			{
				ExcludeCombo.Items.Remove(item);
				ExcludeCombo.Text = string.Empty;
				AddPathButton.Enabled = false;
				RemovePathButton.Enabled = false;
				// The loop must stop here because Items was just modified; continuing the foreach
				// over the changed collection would throw.
				break;
			}
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 組合方塊選單的「新增」選單項目按一下 執行事件。
	/// </summary>
	private void AddListComboEntry(object @as, EventArgs by)
	{
		foreach (string item in ExcludeCombo.Items)
		{
			// A case-insensitive duplicate ends the handler without adding anything or clearing
			// the text.
			if (string.Compare(item, ExcludeCombo.Text, StringComparison.OrdinalIgnoreCase) == 0)
			{
				return;
			}
		}
		// New entries go to the top of the list; afterwards the text is cleared and both buttons
		// are reset.
		ExcludeCombo.Items.Insert(0, ExcludeCombo.Text);
		ExcludeCombo.Text = string.Empty;
		AddPathButton.Enabled = false;
		RemovePathButton.Enabled = false;
	}
	#endregion

	#region
	/// <summary>
	/// 依組合方塊文字更新「新增」及「刪除」按鍵的啟用狀態。
	/// </summary>
	private void UpdateListComboButtons(object @as, EventArgs by)
	{
		// This yields three states: empty text disables both buttons; text matching an item,
		// ignoring case, enables only RemovePathButton; other text enables only AddPathButton.
		if (ExcludeCombo.Text != string.Empty)
		{
			foreach (string item in ExcludeCombo.Items)
			{
				if (string.Compare(item, ExcludeCombo.Text, StringComparison.OrdinalIgnoreCase) == 0)
				{
					AddPathButton.Enabled = false;
					RemovePathButton.Enabled = true;
					return;
				}
			}
			AddPathButton.Enabled = true;
		}
		else
		{
			AddPathButton.Enabled = false;
		}
		RemovePathButton.Enabled = false;
	}
	#endregion

	#region 
	/// <summary>
	/// 「清除檔案名稱清單」按鍵 按一下 執行事件。
	/// </summary>
	private void ClearNameComboOnConfirm(object @as, EventArgs by)
	{
		// This is the same confirm-and-reset flow as the path list, using IncludeCombo,
		// DefaultPluginNames and the ScanButton/ImportButton pair.
		if (FormatHelper.ConfirmClearCombo(IncludeCombo, DefaultPluginNames, StringTable.Get(272745330), StringTable.Get(272745313)))
		{
			IncludeCombo.Text = string.Empty;
			ScanButton.Enabled = false;
			ImportButton.Enabled = false;
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 檔案名稱組合方塊選單的「刪除」選單項目按一下 執行事件。
	/// </summary>
	private void RemoveNameComboEntry(object @as, EventArgs by)
	{
		foreach (string item in IncludeCombo.Items)
		{
			// Names are compared ignoring case, and the loop stops after the first removal because
			// Items changed.
			if (string.Compare(item, IncludeCombo.Text, StringComparison.OrdinalIgnoreCase) == 0)
			{
				IncludeCombo.Items.Remove(item);
				IncludeCombo.Text = string.Empty;
				ScanButton.Enabled = false;
				ImportButton.Enabled = false;
				break;
			}
		}
	}
	#endregion

	#region 
	/// <summary>
	/// 檔案名稱組合方塊選單的「新增」選單項目按一下 執行事件。
	/// </summary>
	private void AddNameComboEntry(object @as, EventArgs by)
	{
		foreach (string item in IncludeCombo.Items)
		{
			if (string.Compare(item, IncludeCombo.Text, StringComparison.OrdinalIgnoreCase) == 0)
			{
				return;
			}
		}
		// The name is inserted at the top only if no case-insensitive match exists; the text is
		// then cleared and both buttons disabled.
		IncludeCombo.Items.Insert(0, IncludeCombo.Text);
		IncludeCombo.Text = string.Empty;
		ScanButton.Enabled = false;
		ImportButton.Enabled = false;
	}
	#endregion

	#region
	/// <summary>
	/// 依檔案名稱組合方塊文字更新「新增」及「刪除」按鍵的啟用狀態。
	/// </summary>
	private void UpdateNameComboButtons(object @as, EventArgs by)
	{
		// This uses the same three states as UpdateListComboButtons, with ScanButton in the add
		// role and ImportButton in the remove role.
		if (IncludeCombo.Text != string.Empty)
		{
			foreach (string item in IncludeCombo.Items)
			{
				if (string.Compare(item, IncludeCombo.Text, StringComparison.OrdinalIgnoreCase) == 0)
				{
					ScanButton.Enabled = false;
					ImportButton.Enabled = true;
					return;
				}
			}
			ScanButton.Enabled = true;
		}
		else
		{
			ScanButton.Enabled = false;
		}
		ImportButton.Enabled = false;
	}
	#endregion

	#region 
	/// <summary>
	/// 「自訂色彩」按鍵 按一下 執行事件。
	/// </summary>
	/// <remarks>選擇並設定新的自訂顏色。</remarks>
	private void PickDefaultColor(object @as, EventArgs by)
	{
		// 選擇並設定新的顏色
		colorChooser.CustomColors = eSIMILAR.eSIMILAR.Options.CustomColorSlots;
		// This picker works on eSIMILAR.eSIMILAR.Options directly, using its CustomColorSlots and
		// BorderColor, not the form's own CustomColorSlots.
		colorChooser.Color = eSIMILAR.eSIMILAR.Options.BorderColor;
		if (colorChooser.ShowDialog() == DialogResult.OK)
		{
			// The value stored is whatever ApplyPreviewColor returns for the chosen color.
			// IsLoading is set on every OK, even when the color is unchanged.
			eSIMILAR.eSIMILAR.Options.BorderColor = ApplyPreviewColor(colorChooser.Color);
			IsLoading = true;
		}
		eSIMILAR.eSIMILAR.Options.CustomColorSlots = colorChooser.CustomColors;
		colorChooser.Dispose();
	}
	#endregion

	#region 
	/// <summary>
	/// 釋放表單使用的資源。
	/// </summary>
	/// <param name="as">是否釋放受控資源。</param>
	protected override void Dispose(bool @as)
	{
		// Components are released only when disposing is true, meaning a Dispose call rather than
		// finalization, and only if the container was created.
		if (@as && components != null)
		{
			components.Dispose();
		}
		// The base Form cleanup always runs, whatever the value of the flag.
		base.Dispose(@as);
	}
	#endregion

	#endregion
}
