/*
 * Code behind the main window: it checks the configured folders, saves the window and column
 * layout on close, locks or unlocks the panels during long work, checks online for updates, loads
 * and decorates thumbnails, and turns flag values into text. At load time, HandleFormLoad calls
 * ValidateFolders first, so every later step sees folder settings that exist or have been replaced
 * with LabelText07. At close time, HandleFormClosing copies the live layout into the shared static
 * Options object and then persists it. All methods share Options and the panel fields FolderTree,
 * FileList, FileList2, ClassBrowser, GroupPanels[0..2], LeftPreview and RightPreview. The
 * thumbnail path goes from LoadThumbnail, which decodes and scales an image, to CacheThumbnail,
 * which keys and stores icon variants built by DrawOverlays.
 */
namespace eSIMILAR {
using System;
using System.Diagnostics;
using System.Resources;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Bitmap = System.Drawing.Bitmap;
using System.Net;

public partial class eSIMILAR :Form {
    /// <summary>
    /// Each configured folder that does not exist gets an error dialog, and its setting is replaced
    /// with LabelText07. ExtraPath is checked only when CacheConfig.IsEnabled. FilterValue is
    /// checked only when both ExportQuotes and ModeThird are true. The other folders are checked on
    /// every call.
    /// </summary>
    public void ValidateFolders() {
        if (Options.CacheConfig.IsEnabled) {
            if (!Directory.Exists(Options.ExtraPath)) {
                MessageDialog dialog = new MessageDialog(StringTable.aij( 272664465 ) + Options.ExtraPath + StringTable.aij( 272664456 ), string.Empty, StringTable.aij( 272664335 ), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowInTaskbar = false;
                dialog.ShowDialog();
                dialog.Dispose();
                // Overwriting the setting here means VerifyDevice below, and every later use of
                // ExtraPath, sees the replacement path rather than the missing one.
                Options.ExtraPath = LabelText07;
            }
            // VerifyDevice(true, false) runs whenever the cache is enabled, whether or not
            // ExtraPath had to be replaced.
            VerifyDevice(true, false);
        }

        if (!Directory.Exists(Options.FooterValue)) {
            MessageDialog dialog2 = new MessageDialog(StringTable.aij( 272664362 ) + Options.FooterValue + StringTable.aij( 272664456 ), string.Empty, StringTable.aij( 272664413 ), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
            dialog2.ShowInTaskbar = false;
            dialog2.ShowDialog();
            dialog2.Dispose();
            Options.FooterValue = LabelText07;
        }

        if (!Directory.Exists(Options.CacheRootPath)) {
            MessageDialog dialog3 = new MessageDialog(StringTable.aij( 272664440 ) + Options.CacheRootPath + StringTable.aij( 272677011 ), string.Empty, StringTable.aij( 272676884 ), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
            dialog3.ShowInTaskbar = false;
            dialog3.ShowDialog();
            dialog3.Dispose();
            Options.CacheRootPath = LabelText07;
        }
        // Plugins load only after CacheRootPath has been checked, so LoadPlugins receives either
        // the existing folder or its replacement. LoadSources receives Navigator's media player
        // check as a flag.
        Options.LoadPlugins(Options.CacheRootPath);
        Options.LoadSources(Navigator.IsMediaPlayerInstalled());

        if (!Directory.Exists(Options.FilterPattern)) {
            MessageDialog dialog4 = new MessageDialog(StringTable.aij( 272676915 ) + Options.FilterPattern + StringTable.aij( 272676896 ), string.Empty, StringTable.aij( 272677303 ), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
            dialog4.ShowInTaskbar = false;
            dialog4.ShowDialog();
            dialog4.Dispose();
            Options.FilterPattern = LabelText07;
        }

        // The && chain short-circuits, so the folder is looked up only when both option flags are
        // set.
        if (Options.ExportQuotes && Options.ModeThird && !Directory.Exists(Options.FilterValue)) {
            MessageDialog dialog5 = new MessageDialog(StringTable.aij( 272677288 ) + Options.FilterValue + StringTable.aij( 272677363 ), string.Empty, StringTable.aij( 272677216 ), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
            dialog5.ShowInTaskbar = false;
            dialog5.ShowDialog();
            dialog5.Dispose();
            Options.FilterValue = LabelText07;
        }
    }
    /// <summary>
    /// Both keys are compared with == (ordinal, case-sensitive) against each panel in a fixed
    /// order: folder tree, both file lists, class browser, the three group panels, then the two
    /// previews. The first panel whose PanelKey and PanelKey2 both match is returned, so if two
    /// panels share a key pair, the earlier one wins. Returns null when nothing matches.
    /// </summary>
    public static BaseForm FindPane(string filePath, string archivePath) {
        if (filePath == FolderTree.PanelKey && archivePath == FolderTree.PanelKey2) {
            return FolderTree;
        }
        if (filePath == FileList.PanelKey && archivePath == FileList.PanelKey2) {
            return FileList;
        }
        if (filePath == FileList2.PanelKey && archivePath == FileList2.PanelKey2) {
            return FileList2;
        }
        if (filePath == ClassBrowser.PanelKey && archivePath == ClassBrowser.PanelKey2) {
            return ClassBrowser;
        }
        if (filePath == GroupPanels[0].PanelKey && archivePath == GroupPanels[0].PanelKey2) {
            return GroupPanels[0];
        }
        if (filePath == GroupPanels[1].PanelKey && archivePath == GroupPanels[1].PanelKey2) {
            return GroupPanels[1];
        }
        if (filePath == GroupPanels[2].PanelKey && archivePath == GroupPanels[2].PanelKey2) {
            return GroupPanels[2];
        }
        if (filePath == LeftPreview.PanelKey && archivePath == LeftPreview.PanelKey2) {
            return LeftPreview;
        }
        if (filePath == RightPreview.PanelKey && archivePath == RightPreview.PanelKey2) {
            return RightPreview;
        }
        return null;
    }
    /// <summary>
    /// Closing is cancelled while IsBusy2 is true (SetBusy sets it) or when ConfirmDiscard(true)
    /// returns false. Otherwise the method hides tooltips, copies window, column, preview and
    /// toolbar state into Options, persists Options, releases the device and plugin host, and
    /// disposes the form. The dispose steps come last so that every value is read while the
    /// controls still exist.
    /// </summary>
    private void HandleFormClosing(object sender, FormClosingEventArgs e) {
        if (IsBusy2) {
            e.Cancel = true;
            return;
        }
        if (!ConfirmDiscard(true)) {
            e.Cancel = true;
            return;
        }
        StatusLabel.Text = StringTable.aij( 272677519 );
        Options.ColumnIndex = CurrentSlot();
        // Open hover tooltips are hidden before the controls that own them are disposed at the end
        // of this method.
        FileList2.HintToolTip.Hide(FileList2.FileList);
        GroupPanels[0].hoverTip.Hide(GroupPanels[0].itemList);
        GroupPanels[2].hoverTip.Hide(GroupPanels[2].itemList);
        GroupPanels[1].hoverTip.Hide(GroupPanels[1].itemList);
        FolderTree.HoverTip.Hide(FolderTree.FolderTreeView);
        ClassBrowser.hoverTip.Hide(ClassBrowser.itemTree);
        Options.StartupPage = ViewMode;
        // Position is saved only in the Normal state, so coordinates taken while minimized or
        // maximized never replace the stored ones. The size below is saved in every state.
        if (Options.CreateBackups && WindowState == FormWindowState.Normal) {
            Options.DefaultFontSize = Top;
            Options.SecondaryFontSize = Left;
        }
        Options.ThumbnailSize = Width;
        Options.ThumbnailSpacing = Height;
        // Each optional column width is copied only when its matching Options flag is true.
        // Otherwise the stored width keeps its previous value.
        if (Options.ShowLineNumbers) {
            Options.ColumnWidth = FileList.NameColumn.Width;
        }
        if (Options.ShowTabs) {
            Options.RowHeight = FileList.PathColumn.Width;
        }
        if (Options.EnableLogging2) {
            Options.FontSizeStep = FileList.HiddenColumn.Width;
        }
        if (Options.PlayCompletionSound) {
            Options.GridSpacing = FileList.SizeColumn.Width;
        }
        if (Options.ShowBalloonTips) {
            Options.MarginLeft = FileList.CreatedColumn.Width;
        }
        if (Options.StartWithWindows) {
            Options.MarginTop = FileList.AttributesColumn.Width;
        }
        if (Options.AutoExpand) {
            Options.GridSpacing2 = FileList.CheckColumn.Width;
        }
        // The first-column width has two slots: SortOrder for view mode 2 and SortColumn for every
        // other mode. HandleViewButtonClick reads and writes the same pair when the user switches
        // modes.
        if (ViewMode == 2) {
            Options.SortOrder = FileList2.FileList.Columns[0].Width;
        } else {
            Options.SortColumn = FileList2.FileList.Columns[0].Width;
        }
        if (Options.AllowReorder) {
            Options.PageOffset = FileList2.TypeColumn.Width;
        }
        if (Options.AllowDrag) {
            Options.HistoryLimit = FileList2.FolderColumn.Width;
        }
        if (Options.AllowDrop) {
            Options.WindowLeft = FileList2.SizeColumn.Width;
        }
        if (Options.AllowSelect) {
            Options.WindowTop = FileList2.DateColumn.Width;
        }
        if (Options.AllowMultiSelect) {
            Options.WindowWidth = FileList2.AttributesColumn.Width;
        }
        if (Options.AllowSort) {
            Options.WindowHeight = FileList2.VersionColumn.Width;
        }
        if (Options.AllowFilter) {
            Options.SplitterPosition = FileList2.StatusColumn.Width;
        }
        if (Options.AllowGroup) {
            Options.ZoomPercent = FileList2.PathColumn.Width;
        }
        // The three group panels follow the same scheme per index i: MarginsY or MarginsX for the
        // first column, then the header widths, each gated by its own per-slot flag array. Every
        // array must have at least three entries.
        for (int i = 0; i < 3; i++) {
            if (ViewMode == 2) {
                Options.MarginsY[i] = GroupPanels[i].itemList.Columns[0].Width;
            } else {
                Options.MarginsX[i] = GroupPanels[i].itemList.Columns[0].Width;
            }
            if (Options.SlotVisible[i]) {
                Options.IconSizes[i] = GroupPanels[i].TypeHeader.Width;
            }
            if (Options.LockedLayers[i]) {
                Options.DefaultValues[i] = GroupPanels[i].HiddenHeader.Width;
            }
            if (Options.ExpandedLayers[i]) {
                Options.PaddingY[i] = GroupPanels[i].SizeHeader.Width;
            }
            if (Options.PinnedLayers[i]) {
                Options.BorderWidths[i] = GroupPanels[i].DateHeader.Width;
            }
            if (Options.HiddenLayers[i]) {
                Options.BorderHeights[i] = GroupPanels[i].AttributesHeader.Width;
            }
            if (Options.ReversedLayers[i]) {
                Options.LowerBounds[i] = GroupPanels[i].StatusHeader.Width;
            }
            if (Options.MirroredLayers[i]) {
                Options.OffsetsY[i] = GroupPanels[i].PathHeader.Width;
            }
            if (Options.SlotHidden[i]) {
                Options.IconSpacings[i] = GroupPanels[i].CountHeader.Width;
            }
        }
        // Zoom index, fit flag and rotation of both preview panes are kept, so the previews can be
        // restored as they were.
        Options.DateFilterKind = LeftPreview.savedZoomIndex;
        Options.UseDateFilter = LeftPreview.FitToWindow;
        Options.MaxRetries = LeftPreview.Rotation;
        Options.LineHeight = RightPreview.savedZoomIndex;
        Options.ShowPreviewPane = RightPreview.FitToWindow;
        Options.ColumnCount = RightPreview.Rotation;
        // Each Tag is unboxed with an (int) cast, so each must hold a boxed int. A null Tag or any
        // other type throws here, before Options is saved.
        Options.ListLimit = (int)FileList2.FolderButton.Tag;
        Options.FlagsMask = (int)FileList2.FileButton.Tag;
        Options.IndentSize = (int)FileList2.PictureButton.Tag;
        Options.ColorDepth = (int)FileList2.MusicButton.Tag;
        Options.IncludeFolders = DockHost.isDragging;
        Options.RememberLayout = DockHost.isLoadingLayout;
        // When ExitConfirmed is set, the stored layout text is cleared. Otherwise ConfigStore is
        // written into memory as UTF-16 and decoded back with the same encoding, so BackupPath2
        // receives the complete serialized text as one string.
        if (ExitConfirmed) {
            Options.BackupPath2 = string.Empty;
        } else {
            MemoryStream memoryStream = new MemoryStream();
            ConfigStore.SaveToStream(memoryStream, Encoding.Unicode);
            Options.BackupPath2 = Encoding.Unicode.GetString(memoryStream.ToArray());
        }
        Options.SaveInterval = ActiveIndex;
        Options.ConfirmOnExit = ActiveFlag;
        Options.LogLevel = FileList2.GetToggleFlags();
        // This runs only after every value above has been assigned, so it handles the final
        // layout.
        Options.LoadAndValidate();
        // A false result from saving to ExtraPath only shows an error. Closing continues, and the
        // device and plugin host are still released.
        if (!Options.CacheConfig.RunRoundRobin(Options.ExtraPath, false, true, false)) {
            MessageDialog dialog = new MessageDialog(StringTable.aij( 272677548 ), string.Empty, StringTable.aij( 272677431 ), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
            dialog.ShowInTaskbar = false;
            dialog.ShowDialog();
        }
        ComparisonState.CloseDevice();
        PluginHost.Dispose();
        Visible = false;
        Dispose();
    }
    /// <summary>
    /// Application.Exit raises FormClosing on the open forms, so the normal closing logic,
    /// including the layout save and possible cancellation, still runs when the session ends.
    /// </summary>
    private void HandleSessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e) {
        Application.Exit();
    }
    /// <summary>
    /// The order of steps matters. Folders are validated before anything reads them, and the
    /// pending-changes prompt appears only when Navigator reports no media player. A non-empty
    /// LabelText08 is opened as a project file; otherwise the file list is refreshed.
    /// ConfirmPendingChanges' return value is ignored here.
    /// </summary>
    private void HandleFormLoad(object sender, EventArgs e) {
        ValidateFolders();
        if (!Navigator.IsMediaPlayerInstalled()) {
            ConfirmPendingChanges();
        }
        if (LabelText08 != "") {
            OpenProjectFile(LabelText08, false);
        } else {
            FileList.UpdateActive(true);
        }
        // Pending window messages are processed before the network check below, which can block
        // until the download finishes or fails.
        Application.DoEvents();
        // Passing showDialog false means a user who is already up to date sees nothing at startup.
        // A failed check is silent too, because CheckLatestVersion shows no message on failure.
        if (Options.ConfirmDelete) {
            CheckLatestVersion(LabelText05, false);
        }
        ApplyViewLayout();
        UpdateCommandState(true);
        StatusLabel.Text = StringTable.aij( 272683796 );
    }
    /// <summary>
    /// 描画の有効・無効を設定し、その設定に従い、マウスカーソル形状を変更する。
    /// </summary>
    public void SetControlsEnabled(ScanSession scanSession, bool benCancel, bool defaultControl) {
        // benCancel is only stored in IsEnabledState. defaultControl alone drives the menu, status
        // bar, toolbars, ConfigStore, the minimize box, and the list or tree and toolstrip of
        // every panel. scanSession may be null, in which case its tree is skipped.
        IsEnabledState = benCancel;
        MenuStrip menuStrip = MainMenu;
        StatusStrip statusStrip = StatusBar;
        ConfigStore.Enabled = (MainToolStrip.Enabled = defaultControl);
        statusStrip.Enabled = defaultControl;
        menuStrip.Enabled = defaultControl;
        MinimizeBox = defaultControl;
        // MinimizeBox has just been set to defaultControl, so the wait cursor appears exactly when
        // the controls are disabled.
        if (MinimizeBox) {
            Cursor.Current = Cursors.Default;
        } else {
            Cursor.Current = Cursors.WaitCursor;
        }
        if (scanSession != null) {
            scanSession.FolderTreeView.Enabled = defaultControl;
        }
        ListView fileListView = FileList.FileList;
        ToolStrip fileListToolStrip = FileList.Toolbar;
        ListView fileList2View = FileList2.FileList;
        ToolStrip fileList2ToolStrip = FileList2.MainToolStrip;
        TreeView browserTree = ClassBrowser.itemTree;
        ToolStrip browserToolStrip = ClassBrowser.toolBar;
        ListView groupList0 = GroupPanels[0].itemList;
        ToolStrip groupToolStrip0 = GroupPanels[0].toolStrip;
        ListView groupList1 = GroupPanels[1].itemList;
        ToolStrip groupToolStrip1 = GroupPanels[1].toolStrip;
        ListView groupList2 = GroupPanels[2].itemList;
        ToolStrip groupToolStrip2 = GroupPanels[2].toolStrip;
        Panel leftPanel = LeftPreview.viewPanel;
        ToolStrip leftToolStrip = LeftPreview.toolStrip;
        Panel rightPanel = RightPreview.viewPanel;
        ToolStrip rightToolStrip = RightPreview.toolStrip;
        rightPanel.Enabled = (rightToolStrip.Enabled = defaultControl);
        leftToolStrip.Enabled = defaultControl;
        leftPanel.Enabled = defaultControl;
        groupToolStrip2.Enabled = defaultControl;
        groupList2.Enabled = defaultControl;
        groupToolStrip1.Enabled = defaultControl;
        groupList1.Enabled = defaultControl;
        groupToolStrip0.Enabled = defaultControl;
        groupList0.Enabled = defaultControl;
        browserToolStrip.Enabled = (browserTree.Enabled = defaultControl);
        fileList2ToolStrip.Enabled = (fileList2View.Enabled = defaultControl);
        fileListToolStrip.Enabled = (fileListView.Enabled = defaultControl);
    }
    /// <summary>
    /// 描画の有効・無効を設定する。
    /// </summary>
    public void SetFormEnabled(ScanSession scanSession, bool KeepOn) {
        // Panels can live on forms other than this one, so each control's containing form is found
        // with FindForm and enabled or disabled too. Controls not yet on any form return null and
        // are skipped. Unlike SetControlsEnabled, scanSession must not be null here, because its
        // tree is dereferenced unconditionally.
        Enabled = KeepOn;
        if (scanSession.FolderTreeView.FindForm() != null) {
            scanSession.FolderTreeView.FindForm().Enabled = KeepOn;
        }
        if (FileList.FileList.FindForm() != null) {
            FileList.FileList.FindForm().Enabled = KeepOn;
        }
        if (FileList2.FileList.FindForm() != null) {
            FileList2.FileList.FindForm().Enabled = KeepOn;
        }
        if (ClassBrowser.itemTree.FindForm() != null) {
            ClassBrowser.itemTree.FindForm().Enabled = KeepOn;
        }
        if (GroupPanels[0].itemList.FindForm() != null) {
            GroupPanels[0].itemList.FindForm().Enabled = KeepOn;
        }
        if (GroupPanels[1].itemList.FindForm() != null) {
            GroupPanels[1].itemList.FindForm().Enabled = KeepOn;
        }
        if (GroupPanels[2].itemList.FindForm() != null) {
            GroupPanels[2].itemList.FindForm().Enabled = KeepOn;
        }
        if (LeftPreview.viewPanel.FindForm() != null) {
            LeftPreview.viewPanel.FindForm().Enabled = KeepOn;
        }
        if (RightPreview.viewPanel.FindForm() != null) {
            RightPreview.viewPanel.FindForm().Enabled = KeepOn;
        }
    }
    /// <summary>
    /// titleCode is passed as a decimal string with HelpNavigator.TopicId. A missing help file gets
    /// one message. Any exception thrown while opening help gets a differently worded message
    /// naming the same path. Instance.Font is used because this method is static and has no form of
    /// its own.
    /// </summary>
    public static void ShowHelpTopic(int titleCode) {
        try {
            if (File.Exists(HelpFilePath)) {
                Help.ShowHelp(new Control(), HelpFilePath, HelpNavigator.TopicId, titleCode.ToString());
            } else {
                MessageDialog dialog = new MessageDialog(StringTable.aij( 272677466 ) + FileSignature + StringTable.aij( 272677453 ) + HelpFilePath + StringTable.aij( 272677788 ), string.Empty, StringTable.aij( 272683559 ), Instance.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                dialog.ShowInTaskbar = false;
                dialog.ShowDialog();
                dialog.Dispose();
            }
        } catch {
            MessageDialog dialog2 = new MessageDialog(StringTable.aij( 272677466 ) + FileSignature + StringTable.aij( 272677799 ) + HelpFilePath, string.Empty, StringTable.aij( 272683559 ), Instance.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
            dialog2.ShowInTaskbar = false;
            dialog2.ShowDialog();
            dialog2.Dispose();
        }
    }
    /// <summary>
    /// Accepts only absolute URIs whose scheme is http or https. Relative text, other schemes and
    /// unparsable strings give false. This gate keeps links read from downloaded text from being
    /// handed to OpenWithDesktop unless they are web addresses.
    /// </summary>
    private static bool IsWebUrl(string url) {
        Uri uri;
        return Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }
    // Opens a file or a web page with the desktop's program; under Mono, which cannot start either itself, through xdg-open.
    public static void OpenWithDesktop(string path) {
        // Any exception from the first attempt leads to the fallback, whatever its cause.
        try {
            Process.Start(path);
        } catch {
            // The path is wrapped in double quotes so that a path with spaces arrives as one
            // argument. An exception from this second attempt is not caught here and reaches the
            // caller.
            Process.Start(StringTable.aij( 272673997 ), "\"" + path + "\"");
        }
    }
    /// <summary>
    /// Downloads the text at url, normalises it with one Replace, and splits it on commas and
    /// newlines into tokens. The scan looks for two marker tokens, each followed by its value: a
    /// version into text2 and a link into text3. Returns false on any exception, including network
    /// errors. Otherwise returns true, whether or not an update exists.
    /// </summary>
    public bool CheckLatestVersion(string url, bool showDialog) {
        bool result = true;
        WebClient webClient = new WebClient();
        if (webClient != null) {
            try {
                StreamReader streamReader = new StreamReader(webClient.OpenRead(url));
                string text = streamReader.ReadToEnd();
                streamReader.Close();
                // After the split, the marker strings must match whole tokens exactly; a token
                // with extra spaces will not match.
                string[] array = text.Replace(StringTable.aij( 272683884 ), StringTable.aij( 272685279 )).Split(new char[]
				{
					',',
					'\n'
				});
                string text2 = string.Empty;
                string text3 = string.Empty;
                for (int i = 0; i < array.Length; i++) {
                    // Once the link value is set, the next iteration stops the scan, so a version
                    // marker that appears after the link marker is never read. text2 then stays
                    // empty, and the int.Parse below throws, giving false.
                    if (text3 != string.Empty) {
                        break;
                    }
                    if (array[i] == StringTable.aij( 272677886 )) {
                        // ++i consumes the value token, so it is never tested as a marker itself.
                        // If a marker is the last token, array[++i] is out of range, and the catch
                        // below returns false.
                        text2 = array[++i];
                    }
                    if (array[i] == StringTable.aij( 272677651 )) {
                        text3 = array[++i];
                    }
                }
                // The version value has a separator string removed and is parsed as a whole
                // number. For example, if it reduces to 210 and CurrentVersion is 200, the
                // question dialog appears. 200 or less shows the up-to-date dialog, and only when
                // showDialog is true.
                if (int.Parse(text2.Replace(StringTable.aij( 272685271 ), string.Empty)) > CurrentVersion) {
                    MessageDialog dialog = new MessageDialog(StringTable.aij( 272677636 ) + text2 + StringTable.aij( 272677693 ), StringTable.aij( 272677720 ), AppTitle + StringTable.aij( 272677743 ), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No);
                    dialog.ShowInTaskbar = false;
                    DialogResult dialogResult = dialog.ShowDialog();
                    dialog.Dispose();
                    // The link is opened only on Yes and only when it is an http or https URI; any
                    // other link is ignored without a message.
                    if (dialogResult == DialogResult.Yes && IsWebUrl(text3)) {
                        OpenWithDesktop(text3);
                    }
                } else if (showDialog) {
                    MessageDialog dialog2 = new MessageDialog(StringTable.aij( 272678024 ), string.Empty, AppTitle + StringTable.aij( 272677743 ), Font, SystemIcons.Information, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    dialog2.ShowInTaskbar = false;
                    dialog2.ShowDialog();
                    dialog2.Dispose();
                }
            } catch {
                result = false;
            } finally {
                webClient.Dispose();
            }
        }
        return result;
    }
    /// <summary>
    /// Uses the same download and token scheme as CheckLatestVersion, against the fixed address in
    /// LabelText06, and looks for a single marker. Returns false on any exception. Returns true
    /// both when a page was opened and when no usable link was found.
    /// </summary>
    public bool OpenUpdatePage() {
        bool result = true;
        WebClient webClient = new WebClient();
        if (webClient != null) {
            try {
                StreamReader streamReader = new StreamReader(webClient.OpenRead(LabelText06));
                string text = streamReader.ReadToEnd();
                streamReader.Close();
                string[] array = text.Replace(StringTable.aij( 272683884 ), StringTable.aij( 272685279 )).Split(new char[]
				{
					',',
					'\n'
				});
                string text2 = string.Empty;
                // The loop keeps going while text2 is empty, so a marker followed by an empty
                // token does not end the search; a later marker can still supply the value.
                for (int i = 0; i < array.Length && text2 == string.Empty; i++) {
                    if (array[i] == StringTable.aij( 272678063 )) {
                        text2 = array[++i];
                    }
                }
                if (text2 != string.Empty && IsWebUrl(text2)) {
                    OpenWithDesktop(text2);
                }
            } catch {
                result = false;
            } finally {
                webClient.Dispose();
            }
        }
        return result;
    }
    /// <summary>
    /// Returns true at once when EnableGestures is false. Otherwise it shows a warning with a check
    /// box. Any answer other than Yes returns false and leaves the option unchanged.
    /// </summary>
    public bool ConfirmPendingChanges() {
        bool result = true;
        if (Options.EnableGestures) {
            MessageDialog dialog = new MessageDialog(StringTable.aij( 272678080 ), string.Empty, StringTable.aij( 272677973 ), Font, SystemIcons.Warning, 3, DialogResult.None, DialogResult.None, DialogResult.Yes, string.Empty, string.Empty, false, StringTable.aij( 272639679 ), string.Empty, false);
            dialog.ShowInTaskbar = false;
            if (dialog.ShowDialog() == DialogResult.Yes) {
                // The option is set to the inverse of the check box, so ticking it turns the
                // prompt off for later runs.
                Options.EnableGestures = !dialog.ThirdCheckBoxChecked;
            } else {
                result = false;
            }
            dialog.Dispose();
        }
        return result;
    }
    /// <summary>
    /// sortModeCode is stored both in ActiveIndex and in ToolPanel.sizeLevel. Each of the five menu
    /// items gets its Tag reassigned to its code (0, 1, 2, 3 and 5) and is checked only when that
    /// code matches. Code 4 or any other value therefore leaves all five unchecked.
    /// </summary>
    public void SetSortMode(int sortModeCode, bool sortAscending) {
        ActiveIndex = (ToolPanel.sizeLevel = sortModeCode);
        // The assignment expression yields the boxed Tag value, which is unboxed at once for the
        // comparison. The Tags therefore always hold these codes after this call.
        MenuItem49.Checked = ((int)(MenuItem49.Tag = 0) == sortModeCode);
        MenuItem50.Checked = ((int)(MenuItem50.Tag = 1) == sortModeCode);
        MenuItem51.Checked = ((int)(MenuItem51.Tag = 2) == sortModeCode);
        MenuItem52.Checked = ((int)(MenuItem52.Tag = 3) == sortModeCode);
        MenuItem53.Checked = ((int)(MenuItem53.Tag = 5) == sortModeCode);
        // The direction item is disabled for code 0. Its check state and ActiveFlag both follow
        // sortAscending, whatever the code.
        MenuItem113.Enabled = (!MenuItem49.Checked);
        MenuItem113.Checked = (ActiveFlag = sortAscending);
    }
    /// <summary>
    /// Applies the colour settings to each panel's list or tree; there is no per-item colouring
    /// here.
    /// </summary>
    public void ApplyColors() {
        FileList.FileList.ForeColor = Options.HoverTextColor;
        // The empty-list label gets the same background as its list, so the two blend together.
        FileList.FileList.BackColor = (FileList.EmptyLabel.BackColor = Options.InfoBackColor);
        FolderTree.FolderTreeView.ForeColor = Options.PrimaryTextColor;
        FolderTree.FolderTreeView.BackColor = Options.PrimaryBackColor;
        ClassBrowser.itemTree.ForeColor = Options.DisabledTextColor;
        ClassBrowser.itemTree.BackColor = Options.HeaderBackColor;
        FileList2.FileList.ForeColor = Options.CaptionTextColor;
        FileList2.FileList.BackColor = Options.AlternateBackColor;
        GroupPanels[0].itemList.ForeColor = Options.LinkTextColor;
        GroupPanels[0].itemList.BackColor = Options.FooterBackColor;
        GroupPanels[1].itemList.ForeColor = Options.SuccessTextColor;
        GroupPanels[1].itemList.BackColor = Options.ErrorBackColor;
        GroupPanels[2].itemList.ForeColor = Options.OkTextColor;
        GroupPanels[2].itemList.BackColor = Options.ThemeBackColor6;
    } 
    /// <summary>
    /// IsBusyFlag is always cleared. IsBusy2 follows working, and it is the flag HandleFormClosing
    /// checks before refusing to close. The menu, toolbar and Overlay change only when showOverlay
    /// is true, so the ending call must pass the same showOverlay as the starting call, or the menu
    /// stays disabled and the overlay keeps running.
    /// </summary>
    public void SetBusy(bool working, bool showOverlay) {
        IsBusyFlag = false;
        IsBusy2 = working;
        if (working) {
            Cursor.Current = Cursors.WaitCursor;
            if (showOverlay) {
                MainMenu.Enabled = (MainToolStrip.Enabled = false);
                Overlay.Start();
            }
        } else {
            Cursor.Current = Cursors.Default;
            if (showOverlay) {
                MainMenu.Enabled = (MainToolStrip.Enabled = true);
                Overlay.Stop();
            }
        }
    }
    /// <summary>
    /// Codes 0, 1 and 2 check exactly one button. Any other value unchecks all three, and
    /// GetViewMode then reports 0.
    /// </summary>
    public void SetViewMode(int displayModeCode) {
        ListViewButton.Checked = (displayModeCode == 0);
        IconViewButton.Checked = (displayModeCode == 1);
        DetailViewButton.Checked = (displayModeCode == 2);
    }
    /// <summary>
    /// The buttons are tested in order, and the first checked one wins. When none is checked, the
    /// result is 0, the same as list mode.
    /// </summary>
    public int GetViewMode() {
        if (ListViewButton.Checked) {
            return 0;
        } else if (IconViewButton.Checked) {
            return 1;
        } else if (DetailViewButton.Checked) {
            return 2;
        }
        return 0;
    }
    /// <summary>
    /// First saves the current first-column widths into the slots of the mode being left, then sets
    /// ViewMode from the clicked button and restores widths from the slots of the new mode. sender
    /// must be a ToolStripButton, or the casts throw. A button that is none of the three leaves
    /// ViewMode unchanged and restores the widths for the non-detail modes.
    /// </summary>
    public void HandleViewButtonClick(object sender) {
        int i;
        int num;
        // This save has to run before ViewMode changes, because ViewMode decides which slot, Y or
        // X, receives the outgoing widths.
        if (ViewMode == 2) {
            Options.SortOrder = FileList2.FileList.Columns[0].Width;
            for (i = 0; i < 3; i++) {
                Options.MarginsY[i] = GroupPanels[i].itemList.Columns[0].Width;
            }
        } else {
            Options.SortColumn = FileList2.FileList.Columns[0].Width;
            for (i = 0; i < 3; i++) {
                Options.MarginsX[i] = GroupPanels[i].itemList.Columns[0].Width;
            }
        }
        if ((ToolStripButton)sender == ListViewButton) {
            ViewMode = 0;
        } else if ((ToolStripButton)sender == IconViewButton) {
            ViewMode = 1;
        }
        if ((ToolStripButton)sender == DetailViewButton) {
            ViewMode = 2;
            // BeginUpdate and EndUpdate hold off repainting while the column width and image size
            // change together.
            FileList2.FileList.BeginUpdate();
            FileList2.FileList.Columns[0].Width = Options.SortOrder;
            // In detail mode, the square thumbnail edge comes from the restored column width and
            // the list's client height through ClampThumbnailSize. Each group panel gets its own
            // edge from its own list and its own image list.
            num = ClampThumbnailSize(FileList2.FileList.Columns[0].Width, FileList2.FileList.ClientSize.Height);
            LargeIcons2.GetImageList().ImageSize = new Size(num, num);
            FileList2.FileList.EndUpdate();
            for (i = 0; i < 3; i++) {
                GroupPanels[i].itemList.BeginUpdate();
                GroupPanels[i].itemList.Columns[0].Width = Options.MarginsY[i];
                int num2 = ClampThumbnailSize(GroupPanels[i].itemList.Columns[0].Width, GroupPanels[i].itemList.ClientSize.Height);
                ImageListPlugins[i].GetImageList().ImageSize = new Size(num2, num2);
                GroupPanels[i].itemList.EndUpdate();
            }
        } else {
            // Outside detail mode, only the widths are restored; the image list sizes stay as they
            // are.
            FileList2.FileList.BeginUpdate();
            FileList2.FileList.Columns[0].Width = Options.SortColumn;
            FileList2.FileList.EndUpdate();
            for (i = 0; i < 3; i++) {
                GroupPanels[i].itemList.BeginUpdate();
                GroupPanels[i].itemList.Columns[0].Width = Options.MarginsX[i];
                GroupPanels[i].itemList.EndUpdate();
            }
        }
        SetViewMode(ViewMode);
    }
    /// <summary>
    /// Tests FolderTree.Flags against NameFlagMask and ClassMask, each bit adding a fixed piece of
    /// text. The piece placed before the second depends on whether the first was already added. A
    /// closing string is appended only when something was added; with neither bit set, the result
    /// is empty.
    /// </summary>
    public static string BuildAttributeText() {
        string text = "";
        if ((FolderTree.Flags & NameFlagMask) != 0) {
            text += StringTable.aij( 272678012 );
        }
        if ((FolderTree.Flags & ClassMask) != 0) {
            if (text != "") {
                text += StringTable.aij( 272678293 );
            } else {
                text += StringTable.aij( 272684506 );
            }
            text += StringTable.aij( 272678275 );
        }
        if (text != "") {
            text += StringTable.aij( 272678330 );
        }
        return text;
    }
    /// <summary>
    /// The integer is split into three parts: date / 10000 gives the leading digits, date / 100 %
    /// 100 the middle pair and date % 100 the last pair. The two pairs are zero-padded to two
    /// digits and joined by the same separator string. For example, 123405 becomes "12", "34" and
    /// "05" with separators between them.
    /// </summary>
    public static string FormatDate(int date) {
        return "" + date / 10000 + StringTable.aij( 272685271 ) + (date / 100 % 100).ToString().PadLeft(2, '0') + StringTable.aij( 272685271 ) + (date % 100).ToString().PadLeft(2, '0');
    }
    /// <summary>
    /// Bit i, with value 1 &lt;&lt; i, selects FieldNames[i], and the selected names are joined
    /// with no separator in bit order. For example, flags 5 (bits 0 and 2) gives FieldNames[0] +
    /// FieldNames[2]. Bits at or above FieldNames.Length are ignored.
    /// </summary>
    public string FlagsToShortText(ushort flags) {
        string text = "";
        int num = 1;
        for (int i = 0; i < FileList2.FieldNames.Length; i++) {
            if ((flags & num) != 0) {
                text += FileList2.FieldNames[i];
            }
            num <<= 1;
        }
        return text;
    }
    /// <summary>
    /// Uses the same walk as FlagsToShortText, bounded by FieldNames.Length but reading
    /// FieldLabels, so FieldLabels needs at least as many entries as FieldNames.
    /// </summary>
    public string FlagsToLongText(ushort flags) {
        string text = "";
        int num = 1;
        for (int i = 0; i < FileList2.FieldNames.Length; i++) {
            if ((flags & num) != 0) {
                text += FileList2.FieldLabels[i];
            }
            num <<= 1;
        }
        return text;
    }
    /// <summary>
    /// Each single character is looked up in FieldLabelMap, and the mapped texts are joined in
    /// order; characters without an entry are dropped. If nothing maps, including for an empty
    /// input, the input is returned unchanged. For example, "AB" where only "A" is a key returns
    /// only the text for "A".
    /// </summary>
    public static string TranslateText(string str) {
        string text = string.Empty;
        for (int i = 0; i < str.Length; i++) {
            if (FileList2.FieldLabelMap.ContainsKey(str.Substring(i, 1))) {
                text += FileList2.FieldLabelMap[str.Substring(i, 1)];
            }
        }
        if (!(text == string.Empty)) {
            return text;
        }
        return str;
    }
    public void RecolorItems(ListView listView, Color defaultColor, Color matchColor, Color replacementColor) {
        foreach (ListViewItem listViewItem in listView.Items) {
            // System.Drawing's Color equality also compares whether a colour is named. A named
            // colour therefore does not match an ARGB colour with the same value, and that item is
            // reset to defaultColor.
            if (listViewItem.ForeColor == matchColor) {
                listViewItem.ForeColor = replacementColor;
            } else {
                listViewItem.ForeColor = defaultColor;
            }
        }
    }
    /// <summary>
    /// Result codes: 0 loaded, 1 file missing (checked only when no stream is given), 2 extension
    /// not registered in Options, 3 decoding failed, after an error dialog. Built-in formats are
    /// decoded with Image.FromStream; other formats go through PluginHost.ReadPicture with the
    /// entry's plugin. The returned image is a new Bitmap owned by the caller.
    /// </summary>
    public static System.Drawing.Image LoadThumbnail(string filePath, int maxHeight, ref int paintThumbnailResult, bool stream, Stream imageStream) {
        System.Drawing.Image image = null;
        // An empty path returns null before paintThumbnailResult is reset, so the caller's
        // variable keeps its previous value.
        if (filePath == string.Empty) {
            return image;
        }
        paintThumbnailResult = 0;
        if (imageStream == null && !File.Exists(filePath)) {
            paintThumbnailResult = 1;
            return image;
        }
        FormatHelper.CacheEntry extInfo;
        // The extension is lower-cased before lookup, so ".JPG" and ".jpg" find the same entry.
        if ((extInfo = Options.FindEntryByName(Path.GetExtension(filePath).ToLower())) != null) {
            if (extInfo.BuiltIn) {
                int num = 1;
                try {
                    System.Drawing.Image image2;
                    if (imageStream == null) {
                        using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read)) {
                            image2 = System.Drawing.Image.FromStream(fileStream);
                        }
                    } else {
                        image2 = System.Drawing.Image.FromStream(imageStream);
                    }
                    // The divisor is whole-number height / maxHeight. For example, height 1000
                    // with maxHeight 300 gives 3, and the thumbnail is 333 high. Height 500 gives
                    // 1, so it stays 500, taller than the limit. A maxHeight of 0 divides by zero,
                    // which the catch turns into result 3.
                    if (image2.Height > maxHeight) {
                        num = image2.Height / maxHeight;
                    }
                    // A new Bitmap is drawn from the decoded image, so the decoded image can be
                    // disposed right away.
                    image = new Bitmap(image2, image2.Width / num, image2.Height / num);
                    image2.Dispose();
                } catch {
                    image = null;
                    MessageDialog dialog = new MessageDialog(FormatHelper.FileNameOf(filePath) + StringTable.aij( 272678306 ), string.Empty, StringTable.aij( 272678369 ), Instance.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    dialog.ShowInTaskbar = false;
                    dialog.ShowDialog();
                    dialog.Dispose();
                    paintThumbnailResult = 3;
                }
            } else {
                try {
                    // With a stream, the stream flag decides whether it is cast to FileStream or
                    // to MemoryStream. A stream of another type throws here, which is caught and
                    // becomes result 3.
                    var bitmap = 
                            imageStream == null ? PluginHost.ReadPicture(extInfo.Plugin, filePath) :
                            stream ? PluginHost.ReadPicture(extInfo.Plugin, (FileStream)imageStream) :
                            PluginHost.ReadPicture(extInfo.Plugin, (MemoryStream)imageStream);

                    // A null from the plugin is handled like an exception: image stays null and
                    // the dialog below reports it.
                    if (bitmap == null) {
                        image = null;
                    } else { 
                        int num2 = 1;
                        if (bitmap.Height > maxHeight) {
                            num2 = bitmap.Height / maxHeight;
                        }
                        image = new Bitmap(bitmap, bitmap.Width / num2, bitmap.Height / num2);
                        bitmap.Dispose();
                    }
                } catch {
                    image = null;
                }
                if (image == null) {
                    MessageDialog dialog2 = new MessageDialog(FormatHelper.FileNameOf(filePath) + StringTable.aij( 272678144 ), string.Empty, StringTable.aij( 272678369 ), Instance.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK);
                    dialog2.ShowInTaskbar = false;
                    dialog2.ShowDialog();
                    dialog2.Dispose();
                    paintThumbnailResult = 3;
                }
            }
        } else {
            // An unregistered extension returns null without any dialog.
            paintThumbnailResult = 2;
        }
        return image;
    }
    /// <summary>
    /// Returns an image index for an extension plus its decorations, using the large or small icon
    /// set as chosen by useResizeThumbnail. The decorated key gains one prefix for each active mode
    /// or attribute bit, so every combination is cached as its own entry. Returns 0 when the plain
    /// extension has no base image, when drawing the overlays fails, or on any exception.
    /// </summary>
    public static int CacheThumbnail(bool OSFilterMode, bool OSCatchFilterMode, bool useResizeThumbnail, string extension, int displayAttributes) {
        IconSet folderImagesA = (useResizeThumbnail ? LargeIcons : SmallIcons);
        string text = extension;
        try {
            // text still holds the plain extension, which is used below to fetch the undecorated
            // base image.
            if (OSFilterMode) {
                extension = StringTable.aij( 272678551 ) + extension;
            }
            if (OSCatchFilterMode) {
                extension = StringTable.aij( 272678559 ) + extension;
            }
            if ((displayAttributes & 1048576) != 0) {
                extension = StringTable.aij( 272691709 ) + extension;
            }
            if ((displayAttributes & 2) != 0) {
                extension = StringTable.aij( 272664311 ) + extension;
            }
            if ((displayAttributes & 16384) != 0) {
                extension = StringTable.aij( 272678535 ) + extension;
            }
            // On a cache miss, the base image is decorated and added under the decorated key, and
            // AddImage's index is returned. Later calls with the same combination take the lookup
            // branch.
            if (!folderImagesA.ContainsKey(extension)) {
                System.Drawing.Image image;
                if ((image = folderImagesA.ImageForKey(text)) != null && (image = DrawOverlays(image, OSFilterMode, OSCatchFilterMode, useResizeThumbnail, displayAttributes)) != null) {
                    return folderImagesA.AddImage(extension, image, Color.Transparent, 0);
                }
            } else {
                return folderImagesA.GetImageIndex(extension);
            }
        } catch {
        }
        return 0;
    }
    /// <summary>
    /// Draws onto the given image in place, each overlay at the origin, in a fixed order: the
    /// OSFilterMode mark, the three attribute bits, and finally the OSCatchFilterMode mark on top.
    /// useResizeThumbnail chooses between the large and small versions of the attribute marks.
    /// Returns the same instance, or null if anything throws, for example when Graphics.FromImage
    /// is given an indexed-format image.
    /// </summary>
    public static System.Drawing.Image DrawOverlays(System.Drawing.Image original, bool OSFilterMode, bool OSCatchFilterMode, bool useResizeThumbnail, int displayAttributes) {
        try {
            Graphics graphics = Graphics.FromImage(original);
            if (OSFilterMode) {
                System.Drawing.Image image;
                // Each resource image is disposed right after drawing.
                graphics.DrawImage(image = ImageResources.Picture64(), 0, 0, image.Width, image.Height);
                image.Dispose();
            }
            if ((displayAttributes & 1048576) != 0) {
                System.Drawing.Image image;
                graphics.DrawImage(image = (useResizeThumbnail ? ImageResources.Picture63() : ImageResources.Picture62()), 0, 0, image.Width, image.Height);
                image.Dispose();
            }
            if ((displayAttributes & 2) != 0) {
                System.Drawing.Image image;
                graphics.DrawImage(image = (useResizeThumbnail ? ImageResources.Picture61() : ImageResources.Picture60()), 0, 0, image.Width, image.Height);
                image.Dispose();
            }
            if ((displayAttributes & 16384) != 0) {
                System.Drawing.Image image;
                graphics.DrawImage(image = (useResizeThumbnail ? ImageResources.Picture68() : ImageResources.Picture67()), 0, 0, image.Width, image.Height);
                image.Dispose();
            }
            if (OSCatchFilterMode) {
                System.Drawing.Image image;
                graphics.DrawImage(image = ImageResources.Picture69(), 0, 0, image.Width, image.Height);
                image.Dispose();
            }
            return original;
        } catch {
        }
        return null;
    }
    /// <summary>
    /// Handles only the 1048576 and 2 bits. The first mark goes at the top-left corner. The second
    /// goes with its top-left corner 32 pixels in from the bottom and the right, so a 128×128 image
    /// gets it at (96, 96). Errors are swallowed, and the original image is always returned, with
    /// or without marks.
    /// </summary>
    public static System.Drawing.Image DrawCornerMarks(System.Drawing.Image original, int displayAttributes) {
        try {
            Graphics graphics = Graphics.FromImage(original);
            if ((displayAttributes & 1048576) != 0) {
                graphics.DrawImage(ImageResources.Picture63(), 0, 0, ImageResources.Picture63().Width, ImageResources.Picture63().Height);
            }
            if ((displayAttributes & 2) != 0) {
                graphics.DrawImage(ImageResources.Picture61(), original.Width - 32, original.Height - 32, ImageResources.Picture61().Width, ImageResources.Picture61().Height);
            }
            graphics.Dispose();
        } catch {
        }
        return original;
    }
    public int CountSelected(ListView lview) {
        return lview.SelectedItems.Count;
    }
    /// <summary>
    /// For nodes whose Category has any of its low four bits or bit 256 set, bit 1 of Flags is
    /// brought in line with whether the tree node is still attached to a TreeView. Other categories
    /// keep their existing bit. This query therefore also changes the node.
    /// </summary>
    public bool IsNodeVisible(FileEntry3 node) {
        if ((node.Category & 15) != 0) {
            if (node.Details.Node.TreeView == null) {
                node.Flags |= 1;
                node.IsEncrypted = false;
            } else {
                // -2 is ~1, so only bit 1 is cleared. For example, a Category 4 node that is still
                // in a tree gets Flags 3 turned into 2 and counts as visible.
                node.Flags &= -2;
            }
        } else if ((node.Category & 256) != 0) {
            if (node.Details.Node.TreeView == null) {
                node.Flags |= 1;
                node.IsEncrypted = false;
            } else {
                node.Flags &= -2;
            }
        }
        return (node.Flags & 1) == 0;
    }
    /// <summary>
    /// Compares lower-cased FullPath with the lower-cased path over a linear scan of Entries.
    /// Returns the first match, or null when none matches.
    /// </summary>
    public FileEntry3 FindNodeByName(FolderNode directoryTreeObj, string path) {
        path = path.ToLower();
        foreach (FileEntry3 entry in directoryTreeObj.Entries) {
            if (entry.FullPath.ToLower() == path) {
                return entry;
            }
        }
        return null;
    }
    public bool SelectNodeByName(FolderNode directoryTreeObj, string path) {
        FileEntry3 entry;
        if ((entry = FindNodeByName(directoryTreeObj, path)) != null) {
            // Bit 16 is set before RemoveEntry is called, and it stays set even when RemoveEntry
            // returns false. The result is RemoveEntry's own; false is also returned when no entry
            // matches.
            entry.Flags |= 16;
            return directoryTreeObj.RemoveEntry(entry);
        }
        return false;
    }
    /// <summary>
    /// Codes 100/101 and 102/103 return fixed names whatever the flags. Code 1 and every other code
    /// share one scheme. When useTextFileUTF8 is true, displayAttributes is masked with
    /// GetBackgroundKind(): single results 1, 2 and 4 pick variants, and 256 picks the base or the
    /// Alt name by useCatchPrefix. Any other masked value, such as 0 or 6, falls through to the
    /// base name.
    /// </summary>
    public static string GetTypeLabel(int fileKindCode, int displayAttributes, bool useTextFileUTF8, bool useCatchPrefix) {
        int masked;
        switch (fileKindCode) {
        case 1:
            if (useTextFileUTF8) {
                masked = displayAttributes & FileList2.GetBackgroundKind();
                switch (masked) {
                case 1:
                    return FileTypeNameOne;
                case 2:
                    return FileTypeNameTwo;
                case 4:
                    return FileTypeNameFour;
                case 256:
                    if (useCatchPrefix) {
                        return FileTypeName;
                    }
                    return FileTypeNameAlt;
                }
            }
            return FileTypeName;
        case 102:
        case 103:
            return FolderTypeName;
        case 100:
        case 101:
            return LabelText12;
        default:
            if (useTextFileUTF8) {
                masked = displayAttributes & FileList2.GetBackgroundKind();
                switch (masked) {
                case 1:
                    return DefaultTypeNameOne;
                case 2:
                    return DefaultTypeNameTwo;
                case 4:
                    return DefaultTypeNameFour;
                case 256:
                    if (useCatchPrefix) {
                        return DefaultTypeName;
                    }
                    return DefaultTypeNameAlt;
                }
            }
            return DefaultTypeName;
        }
    }
    /// <summary>
    /// The folder tree is checked first. Returns null when neither tree has focus, for example when
    /// a list has it, so callers must handle null.
    /// </summary>
    public static TreeView GetFocusedTree() {
        if (FolderTree.FolderTreeView.Focused) {
            return FolderTree.FolderTreeView;
        } else if (ClassBrowser.itemTree.Focused) {
            return ClassBrowser.itemTree;
        }
        return null;
    }
}
}
