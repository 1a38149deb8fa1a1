/*
 * Restores the options form's state from stored settings. LoadSettings first compares one stored
 * number with eSIMILAR.eSIMILAR.CurrentVersion. If the stored number is larger, it shows an error
 * dialog and returns false before assigning anything. Otherwise it reads bools, ints, colours,
 * strings, longs and ulongs through the Get*Setting helpers, keyed by StringTable.aij lookups, and
 * writes them into form fields, into controls on this form and into controls on
 * eSIMILAR.eSIMILAR.ExtractDialog. Lists and combo boxes are rebuilt from a count setting plus
 * indexed keys. LoadAndValidate is a separate entry point that calls BuildSettingsTable and then
 * SaveSettingsToBinary.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed partial class OptionsForm2 : Form
{
    /// <summary>
    /// Returns false only from the version check below, which runs before any field or control is
    /// assigned. Every other path falls through to return true, so a false result means nothing on
    /// the form was changed.
    /// </summary>
    public bool LoadSettings()
    {
        // Keeps the value read for the comparison so the same number can be formatted into the
        // error message without a second read.
        int Stored;

        // The setting falls back to DefaultMode. Only a value strictly greater than
        // eSIMILAR.eSIMILAR.CurrentVersion is rejected, so an equal or lower stored value
        // proceeds. Example: with CurrentVersion 5, a stored 6 shows the dialog and a stored 5
        // continues.
        if ((Stored = GetIntSetting(StringTable.aij(272751545), DefaultMode)) > eSIMILAR.eSIMILAR.CurrentVersion)
        {
            // The message is built from four StringTable.aij fragments, with both the current and
            // the stored value passed through eSIMILAR.eSIMILAR.FormatDate so the two appear side
            // by side. ShowInTaskbar is off, so the dialog gets no taskbar button of its own.
            MessageDialog Dialog = new MessageDialog(StringTable.aij(272751533) + eSIMILAR.eSIMILAR.FormatDate(eSIMILAR.eSIMILAR.CurrentVersion) + StringTable.aij(272751596) + eSIMILAR.eSIMILAR.FormatDate(Stored) + StringTable.aij(272751373),
                                                     StringTable.aij(272751505),
                                                     StringTable.aij(272751502),
                                                     Font,
                                                     SystemIcons.Error,
                                                     3,
                                                     DialogResult.None,
                                                     DialogResult.None,
                                                     DialogResult.OK) { ShowInTaskbar = false };
            // ShowDialog blocks until the user closes the dialog, so the early return happens only
            // after that.
            Dialog.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly before leaving.
            Dialog.Dispose();
            return false;
        }

        // From here on, each Get*Setting call takes the target's present value as its second
        // argument, so the value already held is the fallback for that key. Each assignment is
        // independent of the others unless noted.
        SaveInterval = GetIntSetting(StringTable.aij(272751454), SaveInterval);
        AutoSave2 = GetBoolSetting(StringTable.aij(272751475), AutoSave2);
        ShowTrayIcon = GetBoolSetting(StringTable.aij(272751460), ShowTrayIcon);
        ConfirmOnExit = GetBoolSetting(StringTable.aij(272751746), ConfirmOnExit);
        EnableThumbs = GetBoolSetting(StringTable.aij(272751798), EnableThumbs);
        EnableIcons = GetBoolSetting(StringTable.aij(272751795), EnableIcons);
        EnableTooltips = GetBoolSetting(StringTable.aij(272751791), EnableTooltips);
        CompactView = GetBoolSetting(StringTable.aij(272751813), CompactView);
        ConfirmExit = GetBoolSetting(StringTable.aij(272751843), ConfirmExit);
        EnableSuggestions = GetBoolSetting(StringTable.aij(272751640), EnableSuggestions);
        EnableSpellcheck = GetBoolSetting(StringTable.aij(272751671), EnableSpellcheck);
        CaseSensitiveSort = GetBoolSetting(StringTable.aij(272751696), CaseSensitiveSort);
        EnableDragDrop = GetBoolSetting(StringTable.aij(272751728), EnableDragDrop);
        EnableGestures = GetBoolSetting(StringTable.aij(272751725), EnableGestures);
        EnableNotifications = GetBoolSetting(StringTable.aij(272752014), EnableNotifications);
        StartupPage = GetIntSetting(StringTable.aij(272752036), StartupPage);

        // In this chained assignment, one read goes into both the field and the check box, keeping
        // them equal. The fallback comes from the check box's current state, not from the field.
        BackupCheck.Checked = CreateBackups = GetBoolSetting(StringTable.aij(272752089), BackupCheck.Checked);
        CompactCheck.Checked = AutoRefresh = GetBoolSetting(StringTable.aij(272752118), CompactCheck.Checked);
        UseCacheCheck.Checked = PreferMemory = GetBoolSetting(StringTable.aij(272694163), UseCacheCheck.Checked);
        LogChangesCheck.Checked = SaveRegistry = GetBoolSetting(StringTable.aij(272751889), LogChangesCheck.Checked);
        ExpandNodesCheck.Checked = ExpandNodes = GetBoolSetting(StringTable.aij(272751881), ExpandNodesCheck.Checked);
        FlattenTreeCheck.Checked = FlattenTree = GetBoolSetting(StringTable.aij(272751911), FlattenTreeCheck.Checked);
        ExportZipCheck.Checked = KeepBackups = GetBoolSetting(StringTable.aij(272751936), ExportZipCheck.Checked);
        ExportPdfCheck.Checked = CompactOnSave = GetBoolSetting(StringTable.aij(272751970), ExportPdfCheck.Checked);
        ConfirmDeleteCheck.Checked = ConfirmDelete = GetBoolSetting(StringTable.aij(272752282), ConfirmDeleteCheck.Checked);

        // Reused as the item count for the include list, the exclude list and both extract-dialog
        // combo boxes.
        int Count;

        // -1 is a sentinel fallback. When the helper returns -1, IncludeText, IncludeList and the
        // IncludeCombo items are left exactly as they were. Any other value rebuilds all three
        // from scratch, and a count of 0 empties them.
        if ((Count = GetIntSetting(StringTable.aij(272752304), -1)) != -1)
        {
            IncludeText = string.Empty;
            IncludeList.Clear();
            IncludeCombo.Items.Clear();
            // Each entry's key is the key fragment followed by the plain decimal index with no
            // padding, so index 10 gives the suffix "10".
            for (int Index = 0; Index < Count; Index++)
            {
                string Text = GetSettingOr(StringTable.aij(272752299) + Index.ToString(), string.Empty);
                // Empty entries are skipped, so the list can end up shorter than Count and
                // positions stop matching stored indices. Example: stored "a", "", "b" with Count
                // 3 give two items. IncludeText then becomes "a", separator, "b", separator,
                // because the separator follows every kept entry, including the last.
                if (Text != string.Empty)
                {
                    IncludeText = IncludeText + Text + StringTable.aij(272691660);
                    IncludeList.Add(Text);
                    IncludeCombo.Items.Add(Text);
                }
            }
        }

        // Uses the same sentinel rule and rebuild as the include block, with different keys but
        // the same separator string, so ExcludeText has the same trailing-separator shape.
        if ((Count = GetIntSetting(StringTable.aij(272752323), -1)) != -1)
        {
            ExcludeText = string.Empty;
            ExcludeList.Clear();
            ExcludeCombo.Items.Clear();
            for (int Index = 0; Index < Count; Index++)
            {
                string Text = GetSettingOr(StringTable.aij(272752376) + Index.ToString(), string.Empty);
                if (Text != string.Empty)
                {
                    ExcludeText = ExcludeText + Text + StringTable.aij(272691660);
                    ExcludeList.Add(Text);
                    ExcludeCombo.Items.Add(Text);
                }
            }
        }

        // These two check boxes are updated directly; no matching field is assigned here.
        AutoStartCheck.Checked = GetBoolSetting(StringTable.aij(272752150), AutoStartCheck.Checked);
        ExpandTreeCheck.Checked = GetBoolSetting(StringTable.aij(272752140), ExpandTreeCheck.Checked);
        ListLimit = GetIntSetting(StringTable.aij(272752164), ListLimit);
        FlagsMask = GetIntSetting(StringTable.aij(272752242), FlagsMask);
        IndentSize = GetIntSetting(StringTable.aij(272752538), IndentSize);
        ColorDepth = GetIntSetting(StringTable.aij(272752545), ColorDepth);

        // Back colours
        PrimaryBackColor = ThemeSwatch1.BackColor = ThemeSwatch4.BackColor = GetColorSetting(StringTable.aij(272752590), ThemeSwatch1.BackColor);
        // Each back colour, starting with PrimaryBackColor, is read once and copied into a field
        // and two swatches. The fallback is the first swatch named in each read. ThemeSwatch17
        // further down gets only its back colour, with no field.
        AlternateBackColor = ThemeSwatch10.BackColor = ThemeSwatch3.BackColor = GetColorSetting(StringTable.aij(272752618), ThemeSwatch10.BackColor);
        HeaderBackColor = ThemeSwatch12.BackColor = ThemeSwatch6.BackColor = GetColorSetting(StringTable.aij(272752385), ThemeSwatch12.BackColor);
        FooterBackColor = ThemeSwatch11.BackColor = ThemeSwatch2.BackColor = GetColorSetting(StringTable.aij(272752444), ThemeSwatch11.BackColor);
        ErrorBackColor = ThemeSwatch16.BackColor = ThemeSwatch14.BackColor = GetColorSetting(StringTable.aij(272752474), ThemeSwatch16.BackColor);
        ThemeBackColor6 = ThemeSwatch15.BackColor = ThemeSwatch9.BackColor = GetColorSetting(StringTable.aij(272752497), ThemeSwatch15.BackColor);
        InfoBackColor = ThemeSwatch13.BackColor = ThemeSwatch5.BackColor = GetColorSetting(StringTable.aij(272752494), ThemeSwatch13.BackColor);
        ThemeSwatch17.BackColor = GetColorSetting(StringTable.aij(272748676), ThemeSwatch17.BackColor);

        // Text colours
        PrimaryTextColor = ThemeSwatch4.ForeColor = ThemeSwatch1.ForeColor = GetColorSetting(StringTable.aij(272748707), ThemeSwatch4.ForeColor);
        // Text colours, starting with PrimaryTextColor, follow the same pattern, except
        // ErrorTextColor and MutedTextColor update a single swatch each. The swatch pairs match
        // the back-colour pairs, so each pair shows its stored back and text colour together.
        CaptionTextColor = ThemeSwatch3.ForeColor = ThemeSwatch10.ForeColor = GetColorSetting(StringTable.aij(272748767), ThemeSwatch3.ForeColor);
        DisabledTextColor = ThemeSwatch6.ForeColor = ThemeSwatch12.ForeColor = GetColorSetting(StringTable.aij(272748794), ThemeSwatch6.ForeColor);
        LinkTextColor = ThemeSwatch2.ForeColor = ThemeSwatch11.ForeColor = GetColorSetting(StringTable.aij(272748561), ThemeSwatch2.ForeColor);
        SuccessTextColor = ThemeSwatch14.ForeColor = ThemeSwatch16.ForeColor = GetColorSetting(StringTable.aij(272748559), ThemeSwatch14.ForeColor);
        OkTextColor = ThemeSwatch9.ForeColor = ThemeSwatch15.ForeColor = GetColorSetting(StringTable.aij(272748586), ThemeSwatch9.ForeColor);
        ErrorTextColor = ThemeSwatch7.ForeColor = GetColorSetting(StringTable.aij(272748611), ThemeSwatch7.ForeColor);
        MutedTextColor = ThemeSwatch8.ForeColor = GetColorSetting(StringTable.aij(272748657), ThemeSwatch8.ForeColor);
        HoverTextColor = ThemeSwatch5.ForeColor = ThemeSwatch13.ForeColor = GetColorSetting(StringTable.aij(272748647), ThemeSwatch5.ForeColor);

        // Reads sixteen slots whose keys end in a two-digit zero-padded index: 0 gives "00" and 15
        // gives "15". Unlike the surrounding reads, the fallback is Color.White.ToArgb() rather
        // than the slot's current value, so a slot with no stored value is reset to white.
        for (int Index = 0; Index < 16; Index++)
            CustomColorSlots[Index] = GetIntSetting(StringTable.aij(272748957) + Index.ToString().PadLeft(2, '0'), Color.White.ToArgb());

        // The plain scalar reads that follow each keep their current value as the fallback.
        BorderColor = GetColorSetting(StringTable.aij(272748976), BorderColor);
        DefaultFontSize = GetIntSetting(StringTable.aij(272748969), DefaultFontSize);
        SecondaryFontSize = GetIntSetting(StringTable.aij(272749019), SecondaryFontSize);
        ThumbnailSize = GetIntSetting(StringTable.aij(272749002), ThumbnailSize);
        ThumbnailSpacing = GetIntSetting(StringTable.aij(272749050), ThumbnailSpacing);
        ColumnWidth = GetIntSetting(StringTable.aij(272749035), ColumnWidth);
        RowHeight = GetIntSetting(StringTable.aij(272748811), RowHeight);
        FontSizeStep = GetIntSetting(StringTable.aij(272748843), FontSizeStep);
        GridSpacing = GetIntSetting(StringTable.aij(272748875), GridSpacing);
        MarginLeft = GetIntSetting(StringTable.aij(272748907), MarginLeft);
        MarginTop = GetIntSetting(StringTable.aij(272749193), MarginTop);
        GridSpacing2 = GetIntSetting(StringTable.aij(272749225), GridSpacing2);
        ShowLineNumbers = GetBoolSetting(StringTable.aij(272749257), ShowLineNumbers);
        ShowTabs = GetBoolSetting(StringTable.aij(272749295), ShowTabs);
        EnableLogging2 = GetBoolSetting(StringTable.aij(272749069), EnableLogging2);
        PlayCompletionSound = GetBoolSetting(StringTable.aij(272749139), PlayCompletionSound);
        ShowBalloonTips = GetBoolSetting(StringTable.aij(272749169), ShowBalloonTips);
        StartWithWindows = GetBoolSetting(StringTable.aij(272749461), StartWithWindows);
        AutoExpand = GetBoolSetting(StringTable.aij(272749499), AutoExpand);
        SortColumn = GetIntSetting(StringTable.aij(272749529), SortColumn);
        SortOrder = GetIntSetting(StringTable.aij(272749564), SortOrder);
        HistoryLimit = GetIntSetting(StringTable.aij(272749319), HistoryLimit);
        PageOffset = GetIntSetting(StringTable.aij(272749352), PageOffset);
        WindowLeft = GetIntSetting(StringTable.aij(272749391), WindowLeft);
        WindowTop = GetIntSetting(StringTable.aij(272749714), WindowTop);
        WindowWidth = GetIntSetting(StringTable.aij(272749745), WindowWidth);
        WindowHeight = GetIntSetting(StringTable.aij(272749786), WindowHeight);
        SplitterPosition = GetIntSetting(StringTable.aij(272749823), SplitterPosition);
        ZoomPercent = GetIntSetting(StringTable.aij(272749570), ZoomPercent);
        AllowResize = GetBoolSetting(StringTable.aij(272749601), AllowResize);
        AllowReorder = GetBoolSetting(StringTable.aij(272749642), AllowReorder);
        AllowDrag = GetBoolSetting(StringTable.aij(272749679), AllowDrag);
        AllowDrop = GetBoolSetting(StringTable.aij(272750006), AllowDrop);
        AllowSelect = GetBoolSetting(StringTable.aij(272750043), AllowSelect);
        AllowMultiSelect = GetBoolSetting(StringTable.aij(272750076), AllowMultiSelect);
        AllowSort = GetBoolSetting(StringTable.aij(272749831), AllowSort);
        AllowFilter = GetBoolSetting(StringTable.aij(272749870), AllowFilter);
        AllowGroup = GetBoolSetting(StringTable.aij(272749939), AllowGroup);

        // Fills slots 0 to 2 of each per-slot array, keyed with the suffixes "00", "01" and "02".
        // Every array must hold at least three elements, or the indexing throws
        // IndexOutOfRangeException. Each slot falls back to its own current element.
        for (int Index = 0; Index < 3; Index++)
        {
            string Suffix = Index.ToString().PadLeft(2, '0');
            MarginsX[Index] = GetIntSetting(StringTable.aij(272750228) + Suffix, MarginsX[Index]);
            MarginsY[Index] = GetIntSetting(StringTable.aij(272750266) + Suffix, MarginsY[Index]);
            DefaultValues[Index] = GetIntSetting(StringTable.aij(272750300) + Suffix, DefaultValues[Index]);
            IconSizes[Index] = GetIntSetting(StringTable.aij(272750304) + Suffix, IconSizes[Index]);
            PaddingY[Index] = GetIntSetting(StringTable.aij(272750086) + Suffix, PaddingY[Index]);
            BorderWidths[Index] = GetIntSetting(StringTable.aij(272750116) + Suffix, BorderWidths[Index]);
            BorderHeights[Index] = GetIntSetting(StringTable.aij(272750154) + Suffix, BorderHeights[Index]);
            LowerBounds[Index] = GetIntSetting(StringTable.aij(272750190) + Suffix, LowerBounds[Index]);
            OffsetsY[Index] = GetIntSetting(StringTable.aij(272750514) + Suffix, OffsetsY[Index]);
            IconSpacings[Index] = GetIntSetting(StringTable.aij(272750544) + Suffix, IconSpacings[Index]);
            EnabledLayers[Index] = GetBoolSetting(StringTable.aij(272750582) + Suffix, EnabledLayers[Index]);
            SlotVisible[Index] = GetBoolSetting(StringTable.aij(272750362) + Suffix, SlotVisible[Index]);
            LockedLayers[Index] = GetBoolSetting(StringTable.aij(272750398) + Suffix, LockedLayers[Index]);
            ExpandedLayers[Index] = GetBoolSetting(StringTable.aij(272750400) + Suffix, ExpandedLayers[Index]);
            PinnedLayers[Index] = GetBoolSetting(StringTable.aij(272750436) + Suffix, PinnedLayers[Index]);
            HiddenLayers[Index] = GetBoolSetting(StringTable.aij(272746632) + Suffix, HiddenLayers[Index]);
            ReversedLayers[Index] = GetBoolSetting(StringTable.aij(272746706) + Suffix, ReversedLayers[Index]);
            MirroredLayers[Index] = GetBoolSetting(StringTable.aij(272746740) + Suffix, MirroredLayers[Index]);
            SlotHidden[Index] = GetBoolSetting(StringTable.aij(272746520) + Suffix, SlotHidden[Index]);
        }

        // NumericUpDown.Value throws ArgumentOutOfRangeException if the number lies outside the
        // control's Minimum..Maximum, and the int is widened to decimal on assignment. The same
        // applies to the other up-down controls assigned later.
        LimitUpDown.Value = GetIntSetting(StringTable.aij(272746556), (int)LimitUpDown.Value);

        // Recent files and history
        CurrentLimit = GetIntSetting(StringTable.aij(272746577), CurrentLimit);
        // CurrentLimit, read just above, sets how many recent entries are loaded. The list is
        // cleared first, so it holds exactly CurrentLimit items afterwards.
        RecentFiles.Clear();
        // Entries are taken straight from SettingsTable with an explicit string cast, not through
        // GetSettingOr. No fallback is supplied and empty entries are not filtered out, unlike in
        // the include and exclude lists.
        for (int Index = 0; Index < CurrentLimit; Index++)
            RecentFiles.Add((string)SettingsTable[StringTable.aij(272746570) + Index.ToString()]);

        // HistoryEntries is filled with the same count-then-index pattern, with MaxConcurrent as
        // the count.
        MaxConcurrent = GetIntSetting(StringTable.aij(272746620), MaxConcurrent);
        HistoryEntries.Clear();
        for (int Index = 0; Index < MaxConcurrent; Index++)
            HistoryEntries.Add((string)SettingsTable[StringTable.aij(272746896) + Index.ToString()]);

        // The text box and CacheRootPath receive the same value, with the field as the fallback.
        RootPathBox.Text = CacheRootPath = GetSettingOr(StringTable.aij(272746881), CacheRootPath);

        // Extract dialog
        eSIMILAR.eSIMILAR.ExtractDialog.firstModeRadio.Checked = GetBoolSetting(StringTable.aij(272746934), eSIMILAR.eSIMILAR.ExtractDialog.firstModeRadio.Checked);
        // These extract-dialog options, beginning with firstModeRadio, are applied straight to the
        // controls of eSIMILAR.eSIMILAR.ExtractDialog. Each one falls back to its control's own
        // state.
        eSIMILAR.eSIMILAR.ExtractDialog.secondModeRadio.Checked = GetBoolSetting(StringTable.aij(272746922), eSIMILAR.eSIMILAR.ExtractDialog.secondModeRadio.Checked);
        eSIMILAR.eSIMILAR.ExtractDialog.thirdModeRadio.Checked = GetBoolSetting(StringTable.aij(272746974), eSIMILAR.eSIMILAR.ExtractDialog.thirdModeRadio.Checked);
        eSIMILAR.eSIMILAR.ExtractDialog.subfoldersCheck.Checked = GetBoolSetting(StringTable.aij(272746992), eSIMILAR.eSIMILAR.ExtractDialog.subfoldersCheck.Checked);
        eSIMILAR.eSIMILAR.ExtractDialog.hideCheck.Checked = GetBoolSetting(StringTable.aij(272746980), eSIMILAR.eSIMILAR.ExtractDialog.hideCheck.Checked);

        // The path combo box is emptied and refilled. Unlike the include list, its count falls
        // back to 0, so a missing count leaves the box empty rather than untouched.
        eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.Items.Clear();
        Count = GetIntSetting(StringTable.aij(272746781), 0);
        for (int Index = 0; Index < Count; Index++)
        {
            string Text = GetSettingOr(StringTable.aij(272746810) + Index.ToString(), string.Empty);
            if (Text != string.Empty)
                eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.Items.Add(Text);
        }

        // With no items, the index is -1, meaning no selection. Otherwise the stored index is
        // used, except that any value not below the item count becomes -1. Example: with 3 items,
        // a stored 2 selects the third item and a stored 3 clears the selection.
        if (eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.Items.Count == 0)
            eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.SelectedIndex = -1;
        else
        {
            int Selected = GetIntSetting(StringTable.aij(272746832), -1);
            if (eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.Items.Count <= Selected)
                Selected = -1;
            eSIMILAR.eSIMILAR.ExtractDialog.pathComboBox.SelectedIndex = Selected;
        }

        // The name combo box is rebuilt the same way as the path combo box.
        eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.Items.Clear();
        Count = GetIntSetting(StringTable.aij(272746826), 0);
        for (int Index = 0; Index < Count; Index++)
        {
            string Text = GetSettingOr(StringTable.aij(272746849) + Index.ToString(), string.Empty);
            if (Text != string.Empty)
                eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.Items.Add(Text);
        }

        // Unlike the path box, an empty name box gets one StringTable.aij(272679954) entry, which
        // is then selected. The box therefore always has an item and a selection after loading,
        // even when nothing was stored.
        if (eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.Items.Count == 0)
        {
            eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.Items.Add(StringTable.aij(272679954));
            eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.SelectedIndex = 0;
        }
        else
        {
            // Uses the same bounds rule as the path selection: stored values at or above the item
            // count become -1.
            int Selected = GetIntSetting(StringTable.aij(272747165), -1);
            if (eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.Items.Count <= Selected)
                Selected = -1;
            eSIMILAR.eSIMILAR.ExtractDialog.nameComboBox.SelectedIndex = Selected;
        }

        // The fallback here is the constant 1, not the control's current value.
        eSIMILAR.eSIMILAR.ExtractDialog.limitNumeric.Value = GetIntSetting(StringTable.aij(272747189), 1);

        // Class nodes
        ClassNodes.Clear();
        // Both collections are emptied before the loop below appends nodes to ClassNodes.
        ClassNodesByKey.Clear();
        int Node = 0;
        string NodeName;
        // Reads nodes under six-digit zero-padded suffixes ("000000", "000001", ...) until a name
        // comes back empty. The test runs after Add, so the node with the empty name is appended
        // too: two stored names produce three nodes, and none produces one. Missing flags default
        // to true, the two ulongs to 0 and the last string to empty. The first constructor
        // argument is always 1.
        do
        {
            string Suffix = Node.ToString().PadLeft(6, '0');
            ClassNodes.Add(new CLASS_CONTROL.ClassControl.ClassNode(1,
                                                                   NodeName = GetSettingOr(StringTable.aij(272747180) + Suffix, string.Empty),
                                                                   GetBoolSetting(StringTable.aij(272747228) + Suffix, true),
                                                                   GetULongSetting(StringTable.aij(272747212) + Suffix, 0ul),
                                                                   GetULongSetting(StringTable.aij(272747260) + Suffix, 0ul),
                                                                   GetBoolSetting(StringTable.aij(272747244) + Suffix, true),
                                                                   GetSettingOr(StringTable.aij(272747036) + Suffix, string.Empty)));
            Node++;
        } while (NodeName != string.Empty);

        // Filter
        Node = 0;
        // Node was reset to 0 just above, so FilterSuffix is "00" and only the first filter slot
        // is read into Filter.
        OutputTemplate = GetSettingOr(StringTable.aij(272747020), OutputTemplate);
        string FilterSuffix = Node.ToString().PadLeft(2, '0');
        Filter.FilterName = GetSettingOr(StringTable.aij(272747044) + FilterSuffix, Filter.FilterName);
        Filter.FileName = GetBoolSetting(StringTable.aij(272747093) + FilterSuffix, Filter.FileName);
        Filter.NameMode = GetIntSetting(StringTable.aij(272747076) + FilterSuffix, Filter.NameMode);
        Filter.FileSize = GetBoolSetting(StringTable.aij(272747127) + FilterSuffix, Filter.FileSize);
        Filter.SizeMode = GetIntSetting(StringTable.aij(272747110) + FilterSuffix, Filter.SizeMode);
        Filter.FileUpdate = GetBoolSetting(StringTable.aij(272747409) + FilterSuffix, Filter.FileUpdate);
        Filter.UpdateMode = GetIntSetting(StringTable.aij(272747398) + FilterSuffix, Filter.UpdateMode);
        // Dates are stored as the long from DateTime.ToBinary, and FromBinary restores them along
        // with their DateTimeKind. The fallback round-trips the current value the same way.
        Filter.UpdateStart = DateTime.FromBinary(GetLongSetting(StringTable.aij(272747447) + FilterSuffix, Filter.UpdateStart.ToBinary()));
        Filter.UpdateEnd = DateTime.FromBinary(GetLongSetting(StringTable.aij(272747429) + FilterSuffix, Filter.UpdateEnd.ToBinary()));
        Filter.FileCreate = GetBoolSetting(StringTable.aij(272747477) + FilterSuffix, Filter.FileCreate);
        Filter.CreateMode = GetIntSetting(StringTable.aij(272747466) + FilterSuffix, Filter.CreateMode);
        Filter.CreateStart = DateTime.FromBinary(GetLongSetting(StringTable.aij(272747515) + FilterSuffix, Filter.CreateStart.ToBinary()));
        Filter.CreateEnd = DateTime.FromBinary(GetLongSetting(StringTable.aij(272747497) + FilterSuffix, Filter.CreateEnd.ToBinary()));
        Filter.FileAttribute = GetBoolSetting(StringTable.aij(272747289) + FilterSuffix, Filter.FileAttribute);
        // The attribute mask is stored as an int and cast back to the FileAttributes flags enum,
        // so combined flags survive as one number.
        Filter.AttributeMode = (FileAttributes)GetIntSetting(StringTable.aij(272747277) + FilterSuffix, (int)Filter.AttributeMode);
        Filter.FileStatus = GetBoolSetting(StringTable.aij(272747297) + FilterSuffix, Filter.FileStatus);
        Filter.StatusMode = GetIntSetting(StringTable.aij(272747350) + FilterSuffix, Filter.StatusMode);
        Filter.CheckOff = GetBoolSetting(StringTable.aij(272747335) + FilterSuffix, Filter.CheckOff);
        Filter.CheckAnd = GetBoolSetting(StringTable.aij(272747382) + FilterSuffix, Filter.CheckAnd);

        UseDateFilter = GetBoolSetting(StringTable.aij(272747361), UseDateFilter);
        DateFilterKind = GetIntSetting(StringTable.aij(272747668), DateFilterKind);
        MaxRetries = GetIntSetting(StringTable.aij(272747653), MaxRetries);
        ShowPreviewPane = GetBoolSetting(StringTable.aij(272747686), ShowPreviewPane);
        LineHeight = GetIntSetting(StringTable.aij(272747738), LineHeight);
        ColumnCount = GetIntSetting(StringTable.aij(272747720), ColumnCount);

        ShowStatusBarCheck.Checked = ConfirmExit2 = GetBoolSetting(StringTable.aij(272747754), ShowStatusBarCheck.Checked);
        DefaultSortIndex = GetIntSetting(StringTable.aij(272747523), DefaultSortIndex);
        LookaheadCheck.Checked = LookaheadEnabled = GetBoolSetting(StringTable.aij(272747574), LookaheadCheck.Checked);
        FilterBox.Text = FilterPattern = GetSettingOr(StringTable.aij(272747560), FilterPattern);
        ExtraPathBox.Text = ExtraPath = GetSettingOr(StringTable.aij(272747613), ExtraPath);
        // One read sets both the check box and CacheConfig.IsPaused.
        EnableLimitCheck.Checked = CacheConfig.IsPaused = GetBoolSetting(StringTable.aij(272747597), EnableLimitCheck.Checked);
        ProxyCheck.Checked = RememberPath = GetBoolSetting(StringTable.aij(272747619), ProxyCheck.Checked);
        PriorityIndex = GetIntSetting(StringTable.aij(272747928), PriorityIndex);
        ScaleExponent = GetIntSetting(StringTable.aij(272747919), ScaleExponent);
        // Derived from ScaleExponent, so it must come after that read. The shift happens first,
        // then multiplication, then division. Exponent 3 gives 8 × 10000 = 80000, then / 5 =
        // 16000; exponent 0 gives 2000. The threshold is recomputed whether or not the exponent
        // setting was present.
        CacheConfig.Threshold = (1 << ScaleExponent) * 10000 / 5;
        // OpacityValue and the up-down control share one read, subject to the Minimum..Maximum
        // rule noted for LimitUpDown.
        OpacityBox.Value = OpacityValue = GetIntSetting(StringTable.aij(272747938), (int)OpacityBox.Value);

        // Each line in this group pairs a control with a field through one read and falls back to
        // the control's state.
        IgnoreCaseCheck.Checked = ExportQuotes = GetBoolSetting(StringTable.aij(272694422), IgnoreCaseCheck.Checked);
        ModeFirstRadio2.Checked = ModeFirst = GetBoolSetting(StringTable.aij(272694411), ModeFirstRadio2.Checked);
        ModeSecondRadio.Checked = ModeSecond = GetBoolSetting(StringTable.aij(272694461), ModeSecondRadio.Checked);
        ModeFirstRadio.Checked = ModeThird = GetBoolSetting(StringTable.aij(272694485), ModeFirstRadio.Checked);
        ExportNameBox.Text = FilterValue = GetSettingOr(StringTable.aij(272747999), FilterValue);
        ArchiveCheck.Checked = IncludeArchive = GetBoolSetting(StringTable.aij(272694290), ArchiveCheck.Checked);
        AutoCreateCheck.Checked = IncludeReadOnly = GetBoolSetting(StringTable.aij(272694280), AutoCreateCheck.Checked);
        EmptyCheck.Checked = FlashTaskbar = GetBoolSetting(StringTable.aij(272694308), EmptyCheck.Checked);
        AnyMatchRadio.Checked = UseAnyMatch = GetBoolSetting(StringTable.aij(272694361), AnyMatchRadio.Checked);
        // The fallback is PatternBox.Text rather than PatternValue, so the text box supplies the
        // value when the helper falls back.
        PatternBox.Text = PatternValue = GetSettingOr(StringTable.aij(272694394), PatternBox.Text);
        PatternLimitBox.Value = PatternLimitValue = GetIntSetting(StringTable.aij(272694380), (int)PatternLimitBox.Value);
        AllMatchRadio.Checked = CloseToTray = GetBoolSetting(StringTable.aij(272694661), AllMatchRadio.Checked);
        // The combo box text and SelectedDelimiter share one read; here the fallback is the field,
        // not the control.
        SortCombo.Text = SelectedDelimiter = GetSettingOr(StringTable.aij(272694695), SelectedDelimiter);
        MaxDepthBox.Value = MaxDepthValue = GetIntSetting(StringTable.aij(272694722), (int)MaxDepthBox.Value);
        AllowDuplicatesCheck.Checked = AllowDuplicates2 = GetBoolSetting(StringTable.aij(272694937), AllowDuplicatesCheck.Checked);

        ActiveFilter = GetSettingOr(StringTable.aij(272748021), ActiveFilter);
        ColumnIndex = GetIntSetting(StringTable.aij(272747797), ColumnIndex);
        FooterText.Text = FooterValue = GetSettingOr(StringTable.aij(272747784), FooterValue);

        // The stored text passes through DecryptText with the key string
        // StringTable.aij(272667768), the same key used for ArchivePath and BackupPath2. If the
        // result is empty, ReportDate becomes today's date in long format, so this step never
        // leaves it empty.
        if ((ReportDate = DecryptText(GetSettingOr(StringTable.aij(272747835), string.Empty), StringTable.aij(272667768))) == string.Empty)
            ReportDate = DateTime.Today.ToLongDateString();

        LogLevel = GetIntSetting(StringTable.aij(272747819), LogLevel);
        CacheEnabled = GetBoolSetting(StringTable.aij(272747868), CacheEnabled);
        HostName = GetSettingOr(StringTable.aij(272747898), HostName);
        // These two fall back to an empty input rather than the current field value. Whatever
        // DecryptText returns for that input replaces the field, and no today-style default is
        // applied.
        ArchivePath = DecryptText(GetSettingOr(StringTable.aij(272747876), string.Empty), StringTable.aij(272667768));
        BackupPath2 = DecryptText(GetSettingOr(StringTable.aij(272748177), string.Empty), StringTable.aij(272667768));
        IncludeFolders = GetBoolSetting(StringTable.aij(272748163), IncludeFolders);
        RememberLayout = GetBoolSetting(StringTable.aij(272748215), RememberLayout);
        // Reached only after every read above has run.
        return true;
    }

    /// <summary>
    /// Calls BuildSettingsTable and then SaveSettingsToBinary, in that order, and returns the
    /// second call's result; it does not call LoadSettings.
    /// </summary>
    public bool LoadAndValidate()
    {
        BuildSettingsTable();
        return SaveSettingsToBinary();
    }
}
