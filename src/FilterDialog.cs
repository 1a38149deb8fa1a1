/*
 * Shows a modal form for editing a ViewFilter: file name, size, update and creation dates,
 * attributes, status, picture and music criteria, plus three combination options. The constructor
 * stores the filter, and the Load handler copies it into the controls with ShowFilter. Each
 * criterion checkbox enables its own option group and re-enables or disables the combination
 * checkboxes depending on whether any criterion is on. Apply validates the selection and sets
 * ConfirmOnClose before closing; FormClosing then writes the controls back into CurrentFilter
 * through ApplyControlsToFilter and reports OK, while every other way of closing reports Cancel.
 * Load and Save read or write a filter file with BinaryFormatter, and each successful load or save
 * replaces SavedFilter, the baseline for change detection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using eSIMILAR;

/// <summary>
/// After ShowDialog returns, the caller reads DialogResult and CurrentFilter. OK is set only when
/// the Apply button passed validation, and only in that case have the control values been written
/// into CurrentFilter.
/// </summary>
public sealed class FilterDialog : Form
{
	/// <summary>
	/// Receives the control values in FilterDialog_FormClosing when the dialog is confirmed.
	/// Loading a file does not touch it; a loaded filter reaches it only through the controls when
	/// Apply is pressed.
	/// </summary>
	public ViewFilter CurrentFilter;

	/// <summary>
	/// Baseline that ApplyControlsToFilter compares against to report changes. It starts as the
	/// constructor's filter and is replaced by the filter read in LoadButton_Click or written in
	/// SaveButton_Click.
	/// </summary>
	public ViewFilter SavedFilter;

	/// <summary>
	/// Set to true only by ApplyButton_Click after validation passes. FormClosing reads it to
	/// choose between OK and Cancel, so the Close button, Escape and the title-bar close all end as
	/// Cancel.
	/// </summary>
	public bool ConfirmOnClose;

	/// <summary>
	/// When true, ApplyButton_Click accepts any combination of choices without checking that a
	/// criterion is selected.
	/// </summary>
	public bool SkipSelectionCheck;

	/// <summary>
	/// Mirrors pictureGroup.Enabled; the picture-size rule in ApplyButton_Click only counts when
	/// this is true.
	/// </summary>
	public bool PictureFilterEnabled;

	/// <summary>
	/// Mirrors musicGroup.Enabled; the music rate and sample rules in ApplyButton_Click only count
	/// when this is true.
	/// </summary>
	public bool MusicFilterEnabled;

	/// <summary>
	/// Owns the tooltip and is disposed in Dispose.
	/// </summary>
	private IContainer components;

	private CheckBox fileNameCheck;

	private CheckBox fileSizeCheck;

	private CheckBox updateDateCheck;

	private GroupBox nameModeGroup;

	private RadioButton nameExcludeRadio;

	private RadioButton nameIncludeRadio;

	private GroupBox sizeModeGroup;

	private RadioButton sizeSmallerRadio;

	private RadioButton sizeLargerRadio;

	private RadioButton sizeGreaterRadio;

	private GroupBox attributeGroup;

	private CheckBox readOnlyCheck;

	private GroupBox updateModeGroup;

	private Label updateEndLabel;

	private Label updateStartLabel;

	private DateTimePicker updateEndDatePicker;

	private DateTimePicker updateStartDatePicker;

	private RadioButton updateBetweenRadio;

	private RadioButton updateBeforeRadio;

	private RadioButton updateAfterRadio;

	private CheckBox archiveCheck;

	private CheckBox hiddenCheck;

	private CheckBox systemCheck;

	private Button helpButton;

	private Button closeButton;

	private Button applyButton;

	private RadioButton sizeBetweenRadio;

	private DateTimePicker updateStartTimePicker;

	private DateTimePicker updateEndTimePicker;

	private GroupBox statusGroup;

	private CheckBox unwatchedCheck;

	private ToolTip toolTip;

	private CheckBox createDateCheck;

	private GroupBox createModeGroup;

	private DateTimePicker createEndTimePicker;

	private DateTimePicker createStartTimePicker;

	private Label createEndLabel;

	private Label createStartLabel;

	private DateTimePicker createEndDatePicker;

	private DateTimePicker createStartDatePicker;

	private RadioButton createBetweenRadio;

	private RadioButton createBeforeRadio;

	private RadioButton createAfterRadio;

	private CheckBox checkOffCheck;

	private CheckBox checkAndCheck;

	private NumericUpDown statusExtraNumeric;

	private CheckBox attributeCheck;

	private CheckBox statusCheck;

	private RadioButton nameRegularRadio;

	private RadioButton nameNormalRadio;

	private Button loadButton;

	private Button saveButton;

	private OpenFileDialog openFileDialog;

	private SaveFileDialog saveFileDialog;

	private RadioButton updateOutDatedRadio;

	private RadioButton updateExpiredRadio;

	private RadioButton createOutDatedRadio;

	private RadioButton createExpiredRadio;

	private GroupBox pictureGroup;

	private GroupBox pictureTypeGroup;

	private CheckBox pictureTypeCheck;

	private RadioButton pictureBitmapRadio;

	private RadioButton pictureJpegRadio;

	private GroupBox pictureAspectGroup;

	private CheckBox pictureAspectCheck;

	private RadioButton aspectWideRadio;

	private RadioButton aspectNormalRadio;

	private GroupBox pictureSizeGroup;

	private CheckBox pictureSizeCheck;

	private RadioButton pictureOtherRadio;

	private RadioButton pictureTvRadio;

	private GroupBox musicGroup;

	private GroupBox musicTypeGroup;

	private CheckBox musicTypeCheck;

	private RadioButton musicCbrRadio;

	private RadioButton musicMotRadio;

	private GroupBox musicSampleGroup;

	private CheckBox musicSampleCheck;

	private RadioButton sampleLowRadio;

	private RadioButton sampleMiddleRadio;

	private GroupBox musicRateGroup;

	private CheckBox musicRateCheck;

	private RadioButton rateLqRadio;

	private RadioButton rateMqRadio;

	private RadioButton sampleHighRadio;

	private RadioButton sampleMaxRadio;

	private RadioButton rateHqRadio;

	private RadioButton rateHrRadio;

	private RadioButton pictureVgaRadio;

	private RadioButton pictureHdRadio;

	private RadioButton nameMode3Radio;

	private RadioButton nameMode2Radio;

	private CheckBox statusExtraCheck;

	/// <summary>
	/// Public so code outside the dialog can reach this combination option; it is written to
	/// filter.CheckEqual in ApplyControlsToFilter.
	/// </summary>
	public CheckBox CheckEqualOption;

	/// <summary>
	/// Read-only box that displays the path of the last file chosen in the load or save dialog.
	/// </summary>
	public TextBox FilePathBox;

	/// <summary>
	/// Seeds the initial directory and file name of both file dialogs, and is replaced by the
	/// chosen path once the user picks a file.
	/// </summary>
	public string FilePath = string.Empty;

	public FilterDialog(ViewFilter filter, bool skipSelectionCheck, bool pictureEnabled, bool musicEnabled, string filePath)
	{
		// Must run first: the lines below set Enabled on pictureGroup and musicGroup, which exist
		// only after the designer code has created them.
		this.InitializeComponent();
		
		FilePath = filePath;
		this.SkipSelectionCheck = skipSelectionCheck;
		// Both fields start from the same argument, so the first change check compares the
		// controls against the filter the dialog was opened with.
		SavedFilter = CurrentFilter = filter;
		// Disabling the outer group also disables every picture checkbox and radio inside it,
		// whatever their own Enabled state is.
		this.pictureGroup.Enabled = (this.PictureFilterEnabled = pictureEnabled);
		this.musicGroup.Enabled = (this.MusicFilterEnabled = musicEnabled);
	}

	private void FilterDialog_Load(object sender, EventArgs e)
	{
		// Setting each checkbox here raises its CheckedChanged handler, which enables the matching
		// option group. A value equal to the designer default (unchecked) raises nothing, and the
		// group stays at its designer state, which is disabled.
		this.ShowFilter(CurrentFilter);
		// Enter triggers the Apply button and Escape clicks the Close button. Both routes end in
		// Close, and FormClosing then picks the result.
		this.AcceptButton = applyButton;
		this.CancelButton = closeButton;
		this.ActiveControl = applyButton;
	}

	/// <summary>
	/// Copies every filter field onto its control. Setting a radio button's Checked to true
	/// unchecks its siblings in the same group box, so each switch leaves exactly one option
	/// selected. An enum value that no case matches leaves the designer default selected. This
	/// method can run again after a file is loaded, and it overwrites whatever the user had
	/// changed.
	/// </summary>
	public void ShowFilter(ViewFilter filter)
	{
		this.fileNameCheck.Checked = filter.FileName;
		switch (filter.NameMode)
		{
			case TextMode.Normal:
				this.nameNormalRadio.Checked = true;
				break;
			case TextMode.Regular:
				this.nameRegularRadio.Checked = true;
				break;
			case TextMode.Include:
				this.nameIncludeRadio.Checked = true;
				break;
			case TextMode.Exclude:
				this.nameExcludeRadio.Checked = true;
				break;
		}
		this.fileSizeCheck.Checked = filter.FileSize;
		switch (filter.SizeMode)
		{
			case SizeMode.Larger:
				this.sizeLargerRadio.Checked = true;
				break;
			case SizeMode.Smaller:
				this.sizeSmallerRadio.Checked = true;
				break;
			case SizeMode.Greater:
				this.sizeGreaterRadio.Checked = true;
				break;
			case SizeMode.Between:
				this.sizeBetweenRadio.Checked = true;
				break;
		}
		// Each start and end value goes to both a date picker and a time picker;
		// ApplyControlsToFilter later rebuilds one DateTime from the date part of the first and
		// the time of day of the second. A value outside a picker's MinDate..MaxDate makes the
		// assignment throw.
		this.updateStartDatePicker.Value = filter.UpdateStart;
		this.updateEndDatePicker.Value = filter.UpdateEnd;
		this.updateStartTimePicker.Value = filter.UpdateStart;
		this.updateEndTimePicker.Value = filter.UpdateEnd;
		
		// Checking the box fires UpdateDateCheck_CheckedChanged, which enables the whole
		// update-date group; choosing Between below then enables the pickers through
		// UpdateBetweenRadio_CheckedChanged.
		this.updateDateCheck.Checked = filter.FileUpdate;
		switch (filter.UpdateMode)
		{
			case DateMode.After:
				this.updateAfterRadio.Checked = true;
				break;
			case DateMode.Before:
				this.updateBeforeRadio.Checked = true;
				break;
			case DateMode.Expired:
				this.updateExpiredRadio.Checked = true;
				break;
			case DateMode.OutDated:
				this.updateOutDatedRadio.Checked = true;
				break;
			case DateMode.Between:
				this.updateBetweenRadio.Checked = true;
				break;
		}
		this.createStartDatePicker.Value = filter.CreateStart;
		this.createEndDatePicker.Value = filter.CreateEnd;
		this.createStartTimePicker.Value = filter.CreateStart;
		this.createEndTimePicker.Value = filter.CreateEnd;
		// Same order as the update block: pickers first, then the enabling checkbox, then the mode
		// radio, whose Between case enables the pickers.
		this.createDateCheck.Checked = filter.FileCreate;
		switch (filter.CreateMode)
		{
			case DateMode.After:
				this.createAfterRadio.Checked = true;
				break;
			case DateMode.Before:
				this.createBeforeRadio.Checked = true;
				break;
			case DateMode.Expired:
				this.createExpiredRadio.Checked = true;
				break;
			case DateMode.OutDated:
				this.createOutDatedRadio.Checked = true;
				break;
			case DateMode.Between:
				this.createBetweenRadio.Checked = true;
				break;
		}
		this.attributeCheck.Checked = filter.FileAttribute;
		// Each attribute checkbox shows one bit of the AttributeMode flags. For example, ReadOnly
		// | Hidden checks readOnlyCheck and hiddenCheck and leaves archiveCheck and systemCheck
		// unchecked.
		this.archiveCheck.Checked = ((filter.AttributeMode & FileAttributes.Archive) != 0);
		this.readOnlyCheck.Checked = ((filter.AttributeMode & FileAttributes.ReadOnly) != 0);
		this.systemCheck.Checked = ((filter.AttributeMode & FileAttributes.System) != 0);
		this.hiddenCheck.Checked = ((filter.AttributeMode & FileAttributes.Hidden) != 0);
		this.statusCheck.Checked = filter.FileStatus;
		// Only the UnWatched bit of StatusMode has a control; other bits are not shown.
		this.unwatchedCheck.Checked = ((filter.StatusMode & StatusMode.UnWatched) != 0);
		this.pictureSizeCheck.Checked = filter.PictureSize;
		switch (filter.PictureSizeMode)
		{
			case PictureSizeMode.HD:
				this.pictureHdRadio.Checked = true;
				break;
			case PictureSizeMode.VGA:
				this.pictureVgaRadio.Checked = true;
				break;
			case PictureSizeMode.TV:
				this.pictureTvRadio.Checked = true;
				break;
			case PictureSizeMode.OTHER:
				this.pictureOtherRadio.Checked = true;
				break;
		}
		this.pictureAspectCheck.Checked = filter.PictureAspect;
		switch (filter.PictureAspectMode)
		{
			case PictureAspectMode.Normal:
				this.aspectNormalRadio.Checked = true;
				break;
			case PictureAspectMode.Wide:
				this.aspectWideRadio.Checked = true;
				break;
		}
		this.pictureTypeCheck.Checked = filter.PictureType;
		switch (filter.PictureTypeMode)
		{
			case PictureTypeMode.JPEG:
				this.pictureJpegRadio.Checked = true;
				break;
			case PictureTypeMode.Bitmap:
				this.pictureBitmapRadio.Checked = true;
				break;
		}
		this.musicRateCheck.Checked = filter.MusicRate;
		switch (filter.MusicRateMode)
		{
			case MusicRateMode.HR:
				this.rateHrRadio.Checked = true;
				break;
			case MusicRateMode.HQ:
				this.rateHqRadio.Checked = true;
				break;
			case MusicRateMode.MQ:
				this.rateMqRadio.Checked = true;
				break;
			case MusicRateMode.LQ:
				this.rateLqRadio.Checked = true;
				break;
		}
		this.musicSampleCheck.Checked = filter.MusicSample;
		switch (filter.MusicSampleMode)
		{
			case MusicSampleMode.Max:
				this.sampleMaxRadio.Checked = true;
				break;
			case MusicSampleMode.High:
				this.sampleHighRadio.Checked = true;
				break;
			case MusicSampleMode.Middle:
				this.sampleMiddleRadio.Checked = true;
				break;
			case MusicSampleMode.Low:
				this.sampleLowRadio.Checked = true;
				break;
		}
		this.musicTypeCheck.Checked = filter.MusicType;
		switch (filter.MusicTypeMode)
		{
			case MusicTypeMode.MOT:
				this.musicMotRadio.Checked = true;
				break;
			case MusicTypeMode.CBR:
				this.musicCbrRadio.Checked = true;
				break;
		}
		// The three combination options are copied even when their checkboxes are disabled, so
		// their stored values survive a round trip.
		this.checkOffCheck.Checked = filter.CheckOff;
		this.checkAndCheck.Checked = filter.CheckAnd;
		this.CheckEqualOption.Checked = filter.CheckEqual;
	}

	/// <summary>
	/// Runs for every way the form closes. CurrentFilter is overwritten only after a validated
	/// Apply, and DialogResult is set here rather than on the buttons, so the result always follows
	/// ConfirmOnClose.
	/// </summary>
	private void FilterDialog_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (this.ConfirmOnClose)
		{
			// ApplyControlsToFilter returns true when any field now differs from SavedFilter.
			if (this.ApplyControlsToFilter(this.CurrentFilter))
			{
				// On a change, the filter name is replaced by a fixed string from the string
				// table; with no change, FilterName keeps whatever CurrentFilter already held.
				this.CurrentFilter.FilterName = StringTable.aij(272644865);
			}
			this.DialogResult = DialogResult.OK;
		}
		else
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}

	/// <summary>
	/// Writes every control into filter and returns whether any field differs from SavedFilter.
	/// Each comparison ORs 1 into changed, so one difference is enough and later equal fields
	/// cannot clear it. Callers are FormClosing, which uses the result, and SaveButton_Click, which
	/// ignores it.
	/// </summary>
	public bool ApplyControlsToFilter(ViewFilter filter)
	{
		// Takes a snapshot through the copy constructor before anything is written. When filter
		// and SavedFilter are the same instance, as they can be right after construction,
		// comparing against the live object would find every field equal to itself.
		ViewFilter previous = new ViewFilter(this.SavedFilter);
		int changed = 0;
		bool value;
		// The inner assignment stores the checkbox state into filter and yields it, so one
		// expression both updates the field and compares it with the snapshot; value just holds
		// the last checkbox read.
		changed |= ((!object.Equals(filter.FileName = (value = this.fileNameCheck.Checked), previous.FileName)) ? 1 : 0);
		// If none of these four radios is checked, NameMode keeps the value filter already had,
		// and the comparison below reports whatever difference that leaves.
		if (this.nameNormalRadio.Checked)
		{
			filter.NameMode = TextMode.Normal;
		}
		else if (this.nameRegularRadio.Checked)
		{
			filter.NameMode = TextMode.Regular;
		}
		else if (this.nameIncludeRadio.Checked)
		{
			filter.NameMode = TextMode.Include;
		}
		else if (this.nameExcludeRadio.Checked)
		{
			filter.NameMode = TextMode.Exclude;
		}
		changed |= ((!object.Equals(filter.NameMode, previous.NameMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.FileSize = (value = this.fileSizeCheck.Checked), previous.FileSize)) ? 1 : 0);
		// Same pattern as the name mode: with none of the four size radios checked, SizeMode is
		// left unchanged.
		if (this.sizeLargerRadio.Checked)
		{
			filter.SizeMode = SizeMode.Larger;
		}
		else if (this.sizeSmallerRadio.Checked)
		{
			filter.SizeMode = SizeMode.Smaller;
		}
		else if (this.sizeGreaterRadio.Checked)
		{
			filter.SizeMode = SizeMode.Greater;
		}
		else if (this.sizeBetweenRadio.Checked)
		{
			filter.SizeMode = SizeMode.Between;
		}
		changed |= ((!object.Equals(filter.SizeMode, previous.SizeMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.FileUpdate = (value = this.updateDateCheck.Checked), previous.FileUpdate)) ? 1 : 0);
		// Combines the date part of one picker with the time of day of the other. If the date
		// picker holds D at 09:00 and the time picker holds any day at 17:45:30, the result is D
		// at 17:45:30. The comparison is exact to the tick.
		filter.UpdateStart = this.updateStartDatePicker.Value.Date + this.updateStartTimePicker.Value.TimeOfDay;
		changed |= ((filter.UpdateStart != previous.UpdateStart) ? 1 : 0);
		filter.UpdateEnd = this.updateEndDatePicker.Value.Date + this.updateEndTimePicker.Value.TimeOfDay;
		changed |= ((filter.UpdateEnd != previous.UpdateEnd) ? 1 : 0);
		// Unlike the name and size chains, this one ends in a plain else, so when no other radio
		// is checked the mode becomes Between.
		if (this.updateAfterRadio.Checked)
		{
			filter.UpdateMode = DateMode.After;
		}
		else if (this.updateBeforeRadio.Checked)
		{
			filter.UpdateMode = DateMode.Before;
		}
		else if (this.updateExpiredRadio.Checked)
		{
			filter.UpdateMode = DateMode.Expired;
		}
		else if (this.updateOutDatedRadio.Checked)
		{
			filter.UpdateMode = DateMode.OutDated;
		}
		else
		{
			filter.UpdateMode = DateMode.Between;
		}
		changed |= ((!object.Equals(filter.UpdateMode, previous.UpdateMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.FileCreate = (value = this.createDateCheck.Checked), previous.FileCreate)) ? 1 : 0);
		filter.CreateStart = this.createStartDatePicker.Value.Date + this.createStartTimePicker.Value.TimeOfDay;
		changed |= ((filter.CreateStart != previous.CreateStart) ? 1 : 0);
		filter.CreateEnd = this.createEndDatePicker.Value.Date + this.createEndTimePicker.Value.TimeOfDay;
		changed |= ((filter.CreateEnd != previous.CreateEnd) ? 1 : 0);
		if (this.createAfterRadio.Checked)
		{
			filter.CreateMode = DateMode.After;
		}
		else if (this.createBeforeRadio.Checked)
		{
			filter.CreateMode = DateMode.Before;
		}
		else if (this.createExpiredRadio.Checked)
		{
			filter.CreateMode = DateMode.Expired;
		}
		else if (this.createOutDatedRadio.Checked)
		{
			filter.CreateMode = DateMode.OutDated;
		}
		else
		{
			filter.CreateMode = DateMode.Between;
		}
		changed |= ((!object.Equals(filter.CreateMode, previous.CreateMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.FileAttribute = (value = this.attributeCheck.Checked), previous.FileAttribute)) ? 1 : 0);
		// Starts from FileAttributes.Normal and ORs in one bit per checked box. With archive and
		// hidden checked the result is Normal | Archive | Hidden, and with no box checked it is
		// Normal alone.
		filter.AttributeMode = FileAttributes.Normal;
		if (this.archiveCheck.Checked)
		{
			filter.AttributeMode |= FileAttributes.Archive;
		}
		if (this.readOnlyCheck.Checked)
		{
			filter.AttributeMode |= FileAttributes.ReadOnly;
		}
		if (this.systemCheck.Checked)
		{
			filter.AttributeMode |= FileAttributes.System;
		}
		if (this.hiddenCheck.Checked)
		{
			filter.AttributeMode |= FileAttributes.Hidden;
		}
		changed |= ((!object.Equals(filter.AttributeMode, previous.AttributeMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.FileStatus = (value = this.statusCheck.Checked), previous.FileStatus)) ? 1 : 0);
		// Resets to None so an unchecked box clears the UnWatched bit instead of keeping the
		// earlier value.
		filter.StatusMode = StatusMode.None;
		if (this.unwatchedCheck.Checked)
		{
			filter.StatusMode |= StatusMode.UnWatched;
		}
		changed |= ((!object.Equals(filter.StatusMode, previous.StatusMode)) ? 1 : 0);
		// Written as two statements but has the same effect as the combined assignment-and-compare
		// used for the other checkboxes.
		filter.PictureSize = value = this.pictureSizeCheck.Checked;
		changed |= (value != previous.PictureSize ? 1 : 0);
		// As with the name and size modes, when no picture-size radio is checked PictureSizeMode
		// keeps its current value; the aspect, type, rate, sample and music-type chains below
		// behave the same way.
		if (this.pictureHdRadio.Checked)
		{
			filter.PictureSizeMode = PictureSizeMode.HD;
		}
		else if (this.pictureVgaRadio.Checked)
		{
			filter.PictureSizeMode = PictureSizeMode.VGA;
		}
		else if (this.pictureTvRadio.Checked)
		{
			filter.PictureSizeMode = PictureSizeMode.TV;
		}
		else if (this.pictureOtherRadio.Checked)
		{
			filter.PictureSizeMode = PictureSizeMode.OTHER;
		}
		changed |= ((!object.Equals(filter.PictureSizeMode, previous.PictureSizeMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.PictureAspect = (value = this.pictureAspectCheck.Checked), previous.PictureAspect)) ? 1 : 0);
		if (this.aspectNormalRadio.Checked)
		{
			filter.PictureAspectMode = PictureAspectMode.Normal;
		}
		else if (this.aspectWideRadio.Checked)
		{
			filter.PictureAspectMode = PictureAspectMode.Wide;
		}
		changed |= ((!object.Equals(filter.PictureAspectMode, previous.PictureAspectMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.PictureType = (value = this.pictureTypeCheck.Checked), previous.PictureType)) ? 1 : 0);
		if (this.pictureJpegRadio.Checked)
		{
			filter.PictureTypeMode = PictureTypeMode.JPEG;
		}
		else if (this.pictureBitmapRadio.Checked)
		{
			filter.PictureTypeMode = PictureTypeMode.Bitmap;
		}
		changed |= ((!object.Equals(filter.PictureTypeMode, previous.PictureTypeMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.MusicRate = (value = this.musicRateCheck.Checked), previous.MusicRate)) ? 1 : 0);
		if (this.rateHrRadio.Checked)
		{
			filter.MusicRateMode = MusicRateMode.HR;
		}
		else if (this.rateHqRadio.Checked)
		{
			filter.MusicRateMode = MusicRateMode.HQ;
		}
		else if (this.rateMqRadio.Checked)
		{
			filter.MusicRateMode = MusicRateMode.MQ;
		}
		else if (this.rateLqRadio.Checked)
		{
			filter.MusicRateMode = MusicRateMode.LQ;
		}
		changed |= ((!object.Equals(filter.MusicRateMode, previous.MusicRateMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.MusicSample = (value = this.musicSampleCheck.Checked), previous.MusicSample)) ? 1 : 0);
		if (this.sampleMaxRadio.Checked)
		{
			filter.MusicSampleMode = MusicSampleMode.Max;
		}
		else if (this.sampleHighRadio.Checked)
		{
			filter.MusicSampleMode = MusicSampleMode.High;
		}
		else if (this.sampleMiddleRadio.Checked)
		{
			filter.MusicSampleMode = MusicSampleMode.Middle;
		}
		else if (this.sampleLowRadio.Checked)
		{
			filter.MusicSampleMode = MusicSampleMode.Low;
		}
		changed |= ((!object.Equals(filter.MusicSampleMode, previous.MusicSampleMode)) ? 1 : 0);
		changed |= ((!object.Equals(filter.MusicType = (value = this.musicTypeCheck.Checked), previous.MusicType)) ? 1 : 0);
		if (this.musicMotRadio.Checked)
		{
			filter.MusicTypeMode = MusicTypeMode.MOT;
		}
		else if (this.musicCbrRadio.Checked)
		{
			filter.MusicTypeMode = MusicTypeMode.CBR;
		}
		changed |= ((!object.Equals(filter.MusicTypeMode, previous.MusicTypeMode)) ? 1 : 0);
		// The combination options are stored whatever their Enabled state, so a disabled option
		// still keeps its checked value in the filter.
		changed |= ((!object.Equals(filter.CheckOff = (value = this.checkOffCheck.Checked), previous.CheckOff)) ? 1 : 0);
		changed |= ((!object.Equals(filter.CheckAnd = (value = this.checkAndCheck.Checked), previous.CheckAnd)) ? 1 : 0);
		changed |= ((!object.Equals(filter.CheckEqual = (value = this.CheckEqualOption.Checked), previous.CheckEqual)) ? 1 : 0);
		// True as soon as any single field differed from the snapshot.
		return changed != 0;
	}

	/// <summary>
	/// Ties the name option group to its checkbox and recomputes the combination checkboxes from
	/// all twelve criterion checkboxes: they are enabled when at least one criterion is checked.
	/// The same twelve-way OR appears in every criterion handler below, so a new criterion checkbox
	/// has to be added to each of them.
	/// </summary>
	private void FileNameCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.nameModeGroup.Enabled = this.fileNameCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	/// <summary>
	/// Same as FileNameCheck_CheckedChanged, for the size option group.
	/// </summary>
	private void FileSizeCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.sizeModeGroup.Enabled = this.fileSizeCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	/// <summary>
	/// Same pattern for the update-date group. The date and time pickers inside it also depend on
	/// UpdateBetweenRadio_CheckedChanged, so they need both the group and the Between radio to be
	/// enabled.
	/// </summary>
	private void UpdateDateCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.updateModeGroup.Enabled = this.updateDateCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	/// <summary>
	/// Runs when the Between radio gains or loses its check, so the pickers and their labels are
	/// usable only while Between is selected. Their values are still read by ApplyControlsToFilter
	/// when they are disabled.
	/// </summary>
	private void UpdateBetweenRadio_CheckedChanged(object sender, EventArgs e)
	{
		bool enabled = this.updateBetweenRadio.Checked;
		this.updateEndLabel.Enabled = enabled;
		this.updateStartLabel.Enabled = enabled;
		this.updateEndTimePicker.Enabled = enabled;
		this.updateStartTimePicker.Enabled = enabled;
		this.updateEndDatePicker.Enabled = enabled;
		this.updateStartDatePicker.Enabled = enabled;
	}

	/// <summary>
	/// Same pattern as the update-date handler, for the creation-date group.
	/// </summary>
	private void CreateDateCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.createModeGroup.Enabled = this.createDateCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	/// <summary>
	/// Same as UpdateBetweenRadio_CheckedChanged, for the creation-date pickers and labels.
	/// </summary>
	private void CreateBetweenRadio_CheckedChanged(object sender, EventArgs e)
	{
		bool enabled = this.createBetweenRadio.Checked;
		this.createEndLabel.Enabled = enabled;
		this.createStartLabel.Enabled = enabled;
		this.createEndTimePicker.Enabled = enabled;
		this.createStartTimePicker.Enabled = enabled;
		this.createEndDatePicker.Enabled = enabled;
		this.createStartDatePicker.Enabled = enabled;
	}

	/// <summary>
	/// Enables the attribute checkboxes with their parent checkbox and recomputes the combination
	/// checkboxes from the twelve criteria.
	/// </summary>
	private void AttributeCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.attributeGroup.Enabled = this.attributeCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	/// <summary>
	/// Enables the status group with its checkbox and sets the enabled state of checkAndCheck and
	/// checkOffCheck from the twelve-way OR.
	/// </summary>
	private void StatusCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.statusGroup.Enabled = this.statusCheck.Checked;
		this.checkAndCheck.Enabled = (this.checkOffCheck.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	/// <summary>
	/// Picture handlers: these controls sit inside pictureGroup, so they stay unusable while that
	/// outer group is disabled, even after this enables the inner group.
	/// </summary>
	private void PictureSizeCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.pictureSizeGroup.Enabled = this.pictureSizeCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	private void PictureAspectCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.pictureAspectGroup.Enabled = this.pictureAspectCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	private void PictureTypeCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.pictureTypeGroup.Enabled = this.pictureTypeCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	/// <summary>
	/// Music handlers follow the same pattern inside musicGroup.
	/// </summary>
	private void MusicRateCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.musicRateGroup.Enabled = this.musicRateCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	private void MusicSampleCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.musicSampleGroup.Enabled = this.musicSampleCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	private void MusicTypeCheck_CheckedChanged(object sender, EventArgs e)
	{
		this.musicTypeGroup.Enabled = this.musicTypeCheck.Checked;
		this.checkAndCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
		this.checkOffCheck.Enabled = (this.CheckEqualOption.Enabled = (this.fileNameCheck.Checked || this.fileSizeCheck.Checked || this.updateDateCheck.Checked || this.createDateCheck.Checked || this.attributeCheck.Checked || this.statusCheck.Checked || this.pictureSizeCheck.Checked || this.pictureAspectCheck.Checked || this.pictureTypeCheck.Checked || this.musicRateCheck.Checked || this.musicSampleCheck.Checked || this.musicTypeCheck.Checked));
	}

	/// <summary>
	/// valid starts as SkipSelectionCheck. When that is false, valid becomes true if at least one
	/// checked criterion has one of the listed radios selected. For example, with only the size box
	/// checked and sizeGreaterRadio selected, none of the size conditions hold, so valid stays
	/// false and the error box appears. With no criterion checked at all, the result is also false.
	/// </summary>
	private void ApplyButton_Click(object sender, EventArgs e)
	{
		bool valid;
		if (!(valid = this.SkipSelectionCheck))
		{
			if (this.fileNameCheck.Checked)
			{
				// The non-short-circuit | gives the same result as || here, because reading
				// Checked has no side effects.
				valid |= (this.nameNormalRadio.Checked | this.nameRegularRadio.Checked | this.nameMode3Radio.Checked | this.nameMode2Radio.Checked);
			}
			if (this.fileSizeCheck.Checked)
			{
				valid |= (this.sizeLargerRadio.Checked || this.sizeSmallerRadio.Checked);
			}
			if (this.updateDateCheck.Checked)
			{
				valid |= (this.updateAfterRadio.Checked || this.updateBeforeRadio.Checked);
			}
			if (this.createDateCheck.Checked)
			{
				valid |= (this.createAfterRadio.Checked || this.createBeforeRadio.Checked);
			}
			// Picture and music choices count only when their outer group was enabled by the
			// constructor, so a hidden choice cannot make the selection valid.
			if (this.pictureSizeCheck.Checked && this.PictureFilterEnabled)
			{
				valid |= (this.pictureHdRadio.Checked || this.pictureVgaRadio.Checked);
			}
			if (this.musicRateCheck.Checked && this.MusicFilterEnabled)
			{
				valid |= (this.rateHrRadio.Checked || this.rateHqRadio.Checked);
			}
			if (this.musicSampleCheck.Checked && this.MusicFilterEnabled)
			{
				valid |= (this.sampleMaxRadio.Checked || this.sampleHighRadio.Checked);
			}
		}
		if (!valid)
		{
			// Shows a modal error box and disposes it right after it closes; the filter dialog
			// stays open and ConfirmOnClose stays false.
			MessageDialog dialog = new MessageDialog(StringTable.aij(272644916), string.Empty, StringTable.aij(272645279), this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
			{
				ShowInTaskbar = false
			};
			dialog.ShowDialog();
			dialog.Dispose();
		}
		else
		{
			// Must be set before Close, because FormClosing reads it during that call to decide
			// between OK and Cancel.
			this.ConfirmOnClose = true;
			this.Close();
		}
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		// ConfirmOnClose is still false here, so FormClosing reports Cancel and CurrentFilter is
		// left as it was.
		this.Close();
	}

	private void HelpButton_Click(object sender, EventArgs e)
	{
		// Opens a help topic through the static helper of the main program class; the dialog stays
		// open.
		eSIMILAR.eSIMILAR.ShowHelpTopic(eSIMILAR.eSIMILAR.Counter17);
	}

	/// <summary>
	/// Lets the user pick an existing filter file, deserializes it, and shows it in the controls.
	/// CurrentFilter is not changed here; the loaded values reach it only if the user then presses
	/// Apply.
	/// </summary>
	private void LoadButton_Click(object sender, EventArgs e)
	{
		this.openFileDialog.Title = StringTable.aij(272645260);
		this.openFileDialog.Multiselect = false;
		this.openFileDialog.FilterIndex = 1;
		this.openFileDialog.Filter = StringTable.aij(272645291);
		// The dialog opens at the folder and file name of the last used path.
		this.openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.FilePath);
		this.openFileDialog.FileName = System.IO.Path.GetFileName(this.FilePath);
		this.openFileDialog.RestoreDirectory = false;
		if (this.openFileDialog.ShowDialog() == DialogResult.OK && System.IO.File.Exists(this.openFileDialog.FileName))
		{
			// The path is recorded before the file is read, so it stays updated even if
			// deserialization fails below.
			this.FilePathBox.Text = (this.FilePath = this.openFileDialog.FileName);
			ViewFilter loaded = new ViewFilter(this.openFileDialog.FileName);
			System.IO.FileStream stream = new System.IO.FileStream(this.openFileDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			try
			{
				BinaryFormatter formatter = new BinaryFormatter();
				// The binder limits which types the stream may name; a type it refuses raises a
				// SerializationException, which the catch below reports.
				formatter.Binder = new FilterFileBinder();
				loaded = (ViewFilter)formatter.Deserialize(stream);
			}
			catch (Exception ex)
			{
				MessageDialog dialog = new MessageDialog(ex.Message, string.Empty, this.Text, this.Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
				{
					ShowInTaskbar = false
				};
				dialog.ShowDialog();
				dialog.Dispose();
				// Returning here leaves SavedFilter and the controls as they were; the finally
				// block still closes the stream.
				return;
			}
			finally
			{
				stream.Close();
			}
			// The version and name stored in the file are overwritten: the name becomes the file
			// name without its folder.
			loaded.FilterVersion = 100;
			loaded.FilterName = System.IO.Path.GetFileName(this.FilePath);
			// From now on, change detection compares against the loaded file instead of the filter
			// the dialog opened with.
			this.SavedFilter = loaded;
			this.ShowFilter(loaded);
		}
	}

	/// <summary>
	/// Writes the current control values to a file chosen by the user and makes that filter the new
	/// change-detection baseline.
	/// </summary>
	private void SaveButton_Click(object sender, EventArgs e)
	{
		this.saveFileDialog.DefaultExt = StringTable.aij(272645120);
		this.saveFileDialog.Title = StringTable.aij(272645134);
		this.saveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.FilePath);
		this.saveFileDialog.FileName = System.IO.Path.GetFileName(this.FilePath);
		this.saveFileDialog.FilterIndex = 1;
		this.saveFileDialog.Filter = StringTable.aij(272645291);
		this.saveFileDialog.RestoreDirectory = false;
		// The built-in overwrite prompt is turned off and replaced by the Yes/No MessageDialog
		// below; any answer but Yes returns before the path or any file is touched.
		this.saveFileDialog.OverwritePrompt = false;
		if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
		{
			if (System.IO.File.Exists(this.saveFileDialog.FileName))
			{
				MessageDialog confirmDialog = new MessageDialog(StringTable.aij(272645159), StringTable.aij(272645232), StringTable.aij(272645227), this.Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
				{
					ShowInTaskbar = false
				};
				DialogResult answer = confirmDialog.ShowDialog();
				confirmDialog.Dispose();
				if (answer != DialogResult.Yes)
				{
					return;
				}
			}
			this.FilePathBox.Text = (this.FilePath = this.saveFileDialog.FileName);
			// The new filter is named after the file name without its folder, then filled from the
			// controls; the change flag that ApplyControlsToFilter returns is not needed here.
			ViewFilter saved = new ViewFilter(System.IO.Path.GetFileName(this.saveFileDialog.FileName));
			this.ApplyControlsToFilter(saved);
			// FileMode.Create truncates an existing file, which is why the overwrite question is
			// asked first.
			System.IO.FileStream stream = new System.IO.FileStream(this.saveFileDialog.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Serialize(stream, saved);
			stream.Close();
			// Later change checks, including the one in FormClosing, compare against what was just
			// written.
			this.SavedFilter = saved;
		}
	}

	/// <summary>
	/// BinaryFormatter calls BindToType for each type named in the stream. This binder resolves the
	/// name itself and allows only types from ViewFilter's assembly, primitives, enums, string,
	/// DateTime, TimeSpan and decimal.
	/// </summary>
	private sealed class FilterFileBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// throwOnError is false, so an unknown type yields null and falls through to the
			// exception below instead of failing inside GetType.
			Type type = Type.GetType(typeName + ", " + assemblyName, false);
			if (type != null && (type.Assembly == typeof(ViewFilter).Assembly || type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(decimal)))
			{
				return type;
			}
			// The message includes the refused type name, and LoadButton_Click shows it to the
			// user.
			throw new SerializationException("Type not allowed in filter file: " + typeName);
		}
	}

	/// <summary>
	/// Disposes the component container, which holds the tooltip; the base Form disposes the child
	/// controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout. All criterion option groups, the date pickers and the combination
	/// checkboxes start disabled, and one radio per group starts checked. The CheckedChanged,
	/// Click, Load and FormClosing handlers are wired here, so the handlers fire only after this
	/// method has run.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		this.fileNameCheck = new CheckBox();
		this.fileSizeCheck = new CheckBox();
		this.updateDateCheck = new CheckBox();
		this.nameModeGroup = new GroupBox();
		this.nameMode3Radio = new RadioButton();
		this.nameMode2Radio = new RadioButton();
		this.nameRegularRadio = new RadioButton();
		this.nameNormalRadio = new RadioButton();
		this.nameExcludeRadio = new RadioButton();
		this.nameIncludeRadio = new RadioButton();
		this.sizeModeGroup = new GroupBox();
		this.sizeBetweenRadio = new RadioButton();
		this.sizeSmallerRadio = new RadioButton();
		this.sizeLargerRadio = new RadioButton();
		this.sizeGreaterRadio = new RadioButton();
		this.attributeGroup = new GroupBox();
		this.archiveCheck = new CheckBox();
		this.hiddenCheck = new CheckBox();
		this.systemCheck = new CheckBox();
		this.readOnlyCheck = new CheckBox();
		this.updateModeGroup = new GroupBox();
		this.updateOutDatedRadio = new RadioButton();
		this.updateExpiredRadio = new RadioButton();
		this.updateEndTimePicker = new DateTimePicker();
		this.updateStartTimePicker = new DateTimePicker();
		this.updateEndLabel = new Label();
		this.updateStartLabel = new Label();
		this.updateEndDatePicker = new DateTimePicker();
		this.updateStartDatePicker = new DateTimePicker();
		this.updateBetweenRadio = new RadioButton();
		this.updateBeforeRadio = new RadioButton();
		this.updateAfterRadio = new RadioButton();
		this.helpButton = new Button();
		this.closeButton = new Button();
		this.applyButton = new Button();
		this.statusGroup = new GroupBox();
		this.statusExtraCheck = new CheckBox();
		this.statusExtraNumeric = new NumericUpDown();
		this.unwatchedCheck = new CheckBox();
		this.toolTip = new ToolTip(this.components);
		this.createBetweenRadio = new RadioButton();
		this.createBeforeRadio = new RadioButton();
		this.createAfterRadio = new RadioButton();
		this.checkOffCheck = new CheckBox();
		this.checkAndCheck = new CheckBox();
		this.loadButton = new Button();
		this.saveButton = new Button();
		this.createOutDatedRadio = new RadioButton();
		this.createExpiredRadio = new RadioButton();
		this.createDateCheck = new CheckBox();
		this.pictureOtherRadio = new RadioButton();
		this.pictureTvRadio = new RadioButton();
		this.pictureSizeCheck = new CheckBox();
		this.pictureAspectCheck = new CheckBox();
		this.aspectWideRadio = new RadioButton();
		this.aspectNormalRadio = new RadioButton();
		this.pictureTypeCheck = new CheckBox();
		this.pictureBitmapRadio = new RadioButton();
		this.pictureJpegRadio = new RadioButton();
		this.musicTypeCheck = new CheckBox();
		this.musicCbrRadio = new RadioButton();
		this.musicMotRadio = new RadioButton();
		this.musicSampleCheck = new CheckBox();
		this.sampleLowRadio = new RadioButton();
		this.sampleMiddleRadio = new RadioButton();
		this.musicRateCheck = new CheckBox();
		this.rateLqRadio = new RadioButton();
		this.rateMqRadio = new RadioButton();
		this.rateHqRadio = new RadioButton();
		this.rateHrRadio = new RadioButton();
		this.sampleHighRadio = new RadioButton();
		this.sampleMaxRadio = new RadioButton();
		this.pictureVgaRadio = new RadioButton();
		this.pictureHdRadio = new RadioButton();
		this.attributeCheck = new CheckBox();
		this.statusCheck = new CheckBox();
		this.CheckEqualOption = new CheckBox();
		this.createModeGroup = new GroupBox();
		this.createEndTimePicker = new DateTimePicker();
		this.createStartTimePicker = new DateTimePicker();
		this.createEndLabel = new Label();
		this.createStartLabel = new Label();
		this.createEndDatePicker = new DateTimePicker();
		this.createStartDatePicker = new DateTimePicker();
		this.openFileDialog = new OpenFileDialog();
		this.saveFileDialog = new SaveFileDialog();
		this.pictureGroup = new GroupBox();
		this.pictureTypeGroup = new GroupBox();
		this.pictureSizeGroup = new GroupBox();
		this.pictureAspectGroup = new GroupBox();
		this.musicGroup = new GroupBox();
		this.musicTypeGroup = new GroupBox();
		this.musicSampleGroup = new GroupBox();
		this.musicRateGroup = new GroupBox();
		this.FilePathBox = new TextBox();
		this.nameModeGroup.SuspendLayout();
		this.sizeModeGroup.SuspendLayout();
		this.attributeGroup.SuspendLayout();
		this.updateModeGroup.SuspendLayout();
		this.statusGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.statusExtraNumeric)).BeginInit();
		this.createModeGroup.SuspendLayout();
		this.pictureGroup.SuspendLayout();
		this.pictureTypeGroup.SuspendLayout();
		this.pictureSizeGroup.SuspendLayout();
		this.pictureAspectGroup.SuspendLayout();
		this.musicGroup.SuspendLayout();
		this.musicTypeGroup.SuspendLayout();
		this.musicSampleGroup.SuspendLayout();
		this.musicRateGroup.SuspendLayout();
		this.SuspendLayout();
		// 
		// fileNameCheck
		// 
		this.fileNameCheck.AutoSize = true;
		this.fileNameCheck.ForeColor = SystemColors.ControlText;
		this.fileNameCheck.Location = new Point(17, 34);
		this.fileNameCheck.Name = StringTable.aij(272645554);
		this.fileNameCheck.Size = new Size(86, 16);
		this.fileNameCheck.TabIndex = 3;
		this.fileNameCheck.Text = StringTable.aij(272645537);
		this.toolTip.SetToolTip(this.fileNameCheck, StringTable.aij(272645598));
		this.fileNameCheck.UseVisualStyleBackColor = true;
		this.fileNameCheck.CheckedChanged += this.FileNameCheck_CheckedChanged;
		// 
		// fileSizeCheck
		// 
		this.fileSizeCheck.AutoSize = true;
		this.fileSizeCheck.ForeColor = SystemColors.ControlText;
		this.fileSizeCheck.Location = new Point(17, 87);
		this.fileSizeCheck.Name = StringTable.aij(272645607);
		this.fileSizeCheck.Size = new Size(103, 16);
		this.fileSizeCheck.TabIndex = 5;
		this.fileSizeCheck.Text = StringTable.aij(272645402);
		this.toolTip.SetToolTip(this.fileSizeCheck, StringTable.aij(272645431));
		this.fileSizeCheck.UseVisualStyleBackColor = true;
		this.fileSizeCheck.CheckedChanged += this.FileSizeCheck_CheckedChanged;
		// 
		// updateDateCheck
		// 
		this.updateDateCheck.AutoSize = true;
		this.updateDateCheck.ForeColor = SystemColors.ControlText;
		this.updateDateCheck.Location = new Point(17, 138);
		this.updateDateCheck.Name = StringTable.aij(272645440);
		this.updateDateCheck.Size = new Size(122, 16);
		this.updateDateCheck.TabIndex = 7;
		this.updateDateCheck.Text = StringTable.aij(272645493);
		this.toolTip.SetToolTip(this.updateDateCheck, StringTable.aij(272645780));
		this.updateDateCheck.UseVisualStyleBackColor = true;
		this.updateDateCheck.CheckedChanged += this.UpdateDateCheck_CheckedChanged;
		// 
		// nameModeGroup
		// 
		this.nameModeGroup.Controls.Add(this.nameMode3Radio);
		this.nameModeGroup.Controls.Add(this.nameMode2Radio);
		this.nameModeGroup.Controls.Add(this.nameRegularRadio);
		this.nameModeGroup.Controls.Add(this.nameNormalRadio);
		this.nameModeGroup.Controls.Add(this.nameExcludeRadio);
		this.nameModeGroup.Controls.Add(this.nameIncludeRadio);
		this.nameModeGroup.Enabled = false;
		this.nameModeGroup.Location = new Point(9, 35);
		this.nameModeGroup.Name = StringTable.aij(272645797);
		this.nameModeGroup.Size = new Size(412, 46);
		this.nameModeGroup.TabIndex = 4;
		this.nameModeGroup.TabStop = false;
		// 
		// nameMode3Radio
		// 
		this.nameMode3Radio.AutoSize = true;
		this.nameMode3Radio.Location = new Point(215, 19);
		this.nameMode3Radio.Name = StringTable.aij(272645848);
		this.nameMode3Radio.Size = new Size(53, 16);
		this.nameMode3Radio.TabIndex = 3;
		this.nameMode3Radio.TabStop = true;
		this.nameMode3Radio.Text = StringTable.aij(272645879);
		this.toolTip.SetToolTip(this.nameMode3Radio, StringTable.aij(272645856));
		this.nameMode3Radio.UseVisualStyleBackColor = true;
		// 
		// nameMode2Radio
		// 
		this.nameMode2Radio.AutoSize = true;
		this.nameMode2Radio.Location = new Point(151, 19);
		this.nameMode2Radio.Name = StringTable.aij(272645755);
		this.nameMode2Radio.Size = new Size(54, 16);
		this.nameMode2Radio.TabIndex = 2;
		this.nameMode2Radio.TabStop = true;
		this.nameMode2Radio.Text = StringTable.aij(272646032);
		this.toolTip.SetToolTip(this.nameMode2Radio, StringTable.aij(272646045));
		this.nameMode2Radio.UseVisualStyleBackColor = true;
		// 
		// nameRegularRadio
		// 
		this.nameRegularRadio.AutoSize = true;
		this.nameRegularRadio.Location = new Point(87, 19);
		this.nameRegularRadio.Name = StringTable.aij(272645908);
		this.nameRegularRadio.Size = new Size(45, 16);
		this.nameRegularRadio.TabIndex = 1;
		this.nameRegularRadio.TabStop = true;
		this.nameRegularRadio.Text = StringTable.aij(272645939);
		this.toolTip.SetToolTip(this.nameRegularRadio, StringTable.aij(272645950));
		this.nameRegularRadio.UseVisualStyleBackColor = true;
		// 
		// nameNormalRadio
		// 
		this.nameNormalRadio.AutoSize = true;
		this.nameNormalRadio.Checked = true;
		this.nameNormalRadio.Location = new Point(23, 19);
		this.nameNormalRadio.Name = StringTable.aij(272645961);
		this.nameNormalRadio.Size = new Size(45, 16);
		this.nameNormalRadio.TabIndex = 0;
		this.nameNormalRadio.TabStop = true;
		this.nameNormalRadio.Text = StringTable.aij(272645991);
		this.nameNormalRadio.TextAlign = ContentAlignment.MiddleCenter;
		this.toolTip.SetToolTip(this.nameNormalRadio, StringTable.aij(272642194));
		this.nameNormalRadio.UseVisualStyleBackColor = true;
		// 
		// nameExcludeRadio
		// 
		this.nameExcludeRadio.AutoSize = true;
		this.nameExcludeRadio.Location = new Point(343, 19);
		this.nameExcludeRadio.Name = StringTable.aij(272642237);
		this.nameExcludeRadio.Size = new Size(59, 16);
		this.nameExcludeRadio.TabIndex = 5;
		this.nameExcludeRadio.TabStop = true;
		this.nameExcludeRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.nameExcludeRadio, StringTable.aij(272642264));
		this.nameExcludeRadio.UseVisualStyleBackColor = true;
		// 
		// nameIncludeRadio
		// 
		this.nameIncludeRadio.AutoSize = true;
		this.nameIncludeRadio.Location = new Point(279, 19);
		this.nameIncludeRadio.Name = StringTable.aij(272642287);
		this.nameIncludeRadio.Size = new Size(47, 16);
		this.nameIncludeRadio.TabIndex = 4;
		this.nameIncludeRadio.TabStop = true;
		this.nameIncludeRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.nameIncludeRadio, StringTable.aij(272642053));
		this.nameIncludeRadio.UseVisualStyleBackColor = true;
		// 
		// sizeModeGroup
		// 
		this.sizeModeGroup.Controls.Add(this.sizeBetweenRadio);
		this.sizeModeGroup.Controls.Add(this.sizeSmallerRadio);
		this.sizeModeGroup.Controls.Add(this.sizeLargerRadio);
		this.sizeModeGroup.Controls.Add(this.sizeGreaterRadio);
		this.sizeModeGroup.Enabled = false;
		this.sizeModeGroup.Location = new Point(9, 88);
		this.sizeModeGroup.Name = StringTable.aij(272642136);
		this.sizeModeGroup.Size = new Size(412, 46);
		this.sizeModeGroup.TabIndex = 6;
		this.sizeModeGroup.TabStop = false;
		// 
		// sizeBetweenRadio
		// 
		this.sizeBetweenRadio.AutoSize = true;
		this.sizeBetweenRadio.Location = new Point(215, 19);
		this.sizeBetweenRadio.Name = StringTable.aij(272642127);
		this.sizeBetweenRadio.Size = new Size(59, 16);
		this.sizeBetweenRadio.TabIndex = 3;
		this.sizeBetweenRadio.TabStop = true;
		this.sizeBetweenRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.sizeBetweenRadio, StringTable.aij(272642154));
		this.sizeBetweenRadio.UseVisualStyleBackColor = true;
		// 
		// sizeSmallerRadio
		// 
		this.sizeSmallerRadio.AutoSize = true;
		this.sizeSmallerRadio.Location = new Point(87, 19);
		this.sizeSmallerRadio.Name = StringTable.aij(272642493);
		this.sizeSmallerRadio.Size = new Size(53, 16);
		this.sizeSmallerRadio.TabIndex = 1;
		this.sizeSmallerRadio.TabStop = true;
		this.sizeSmallerRadio.Text = StringTable.aij(272645879);
		this.toolTip.SetToolTip(this.sizeSmallerRadio, StringTable.aij(272642520));
		this.sizeSmallerRadio.UseVisualStyleBackColor = true;
		// 
		// sizeLargerRadio
		// 
		this.sizeLargerRadio.AutoSize = true;
		this.sizeLargerRadio.Checked = true;
		this.sizeLargerRadio.Location = new Point(23, 19);
		this.sizeLargerRadio.Name = StringTable.aij(272642541);
		this.sizeLargerRadio.Size = new Size(54, 16);
		this.sizeLargerRadio.TabIndex = 0;
		this.sizeLargerRadio.TabStop = true;
		this.sizeLargerRadio.Text = StringTable.aij(272646032);
		this.toolTip.SetToolTip(this.sizeLargerRadio, StringTable.aij(272642314));
		this.sizeLargerRadio.UseVisualStyleBackColor = true;
		// 
		// sizeGreaterRadio
		// 
		this.sizeGreaterRadio.AutoSize = true;
		this.sizeGreaterRadio.Location = new Point(151, 19);
		this.sizeGreaterRadio.Name = StringTable.aij(272642399);
		this.sizeGreaterRadio.Size = new Size(47, 16);
		this.sizeGreaterRadio.TabIndex = 2;
		this.sizeGreaterRadio.TabStop = true;
		this.sizeGreaterRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.sizeGreaterRadio, StringTable.aij(272642421));
		this.sizeGreaterRadio.UseVisualStyleBackColor = true;
		// 
		// attributeGroup
		// 
		this.attributeGroup.Controls.Add(this.archiveCheck);
		this.attributeGroup.Controls.Add(this.hiddenCheck);
		this.attributeGroup.Controls.Add(this.systemCheck);
		this.attributeGroup.Controls.Add(this.readOnlyCheck);
		this.attributeGroup.Enabled = false;
		this.attributeGroup.Location = new Point(9, 342);
		this.attributeGroup.Name = StringTable.aij(272660049);
		this.attributeGroup.Size = new Size(412, 46);
		this.attributeGroup.TabIndex = 12;
		this.attributeGroup.TabStop = false;
		// 
		// archiveCheck
		// 
		this.archiveCheck.AutoSize = true;
		this.archiveCheck.Location = new Point(21, 21);
		this.archiveCheck.Name = StringTable.aij(272660041);
		this.archiveCheck.Size = new Size(86, 16);
		this.archiveCheck.TabIndex = 0;
		this.archiveCheck.Text = StringTable.aij(272660067);
		this.toolTip.SetToolTip(this.archiveCheck, StringTable.aij(272642700));
		this.archiveCheck.UseVisualStyleBackColor = true;
		// 
		// hiddenCheck
		// 
		this.hiddenCheck.AutoSize = true;
		this.hiddenCheck.Location = new Point(329, 21);
		this.hiddenCheck.Name = StringTable.aij(272660376);
		this.hiddenCheck.Size = new Size(56, 16);
		this.hiddenCheck.TabIndex = 3;
		this.hiddenCheck.Text = StringTable.aij(272660365);
		this.toolTip.SetToolTip(this.hiddenCheck, StringTable.aij(272642783));
		this.hiddenCheck.UseVisualStyleBackColor = true;
		// 
		// systemCheck
		// 
		this.systemCheck.AutoSize = true;
		this.systemCheck.Location = new Point(237, 21);
		this.systemCheck.Name = StringTable.aij(272660384);
		this.systemCheck.Size = new Size(77, 16);
		this.systemCheck.TabIndex = 2;
		this.systemCheck.Text = StringTable.aij(272660437);
		this.toolTip.SetToolTip(this.systemCheck, StringTable.aij(272642788));
		this.systemCheck.UseVisualStyleBackColor = true;
		// 
		// readOnlyCheck
		// 
		this.readOnlyCheck.AutoSize = true;
		this.readOnlyCheck.Location = new Point(124, 21);
		this.readOnlyCheck.Name = StringTable.aij(272660428);
		this.readOnlyCheck.Size = new Size(107, 16);
		this.readOnlyCheck.TabIndex = 1;
		this.readOnlyCheck.Text = StringTable.aij(272660455);
		this.toolTip.SetToolTip(this.readOnlyCheck, StringTable.aij(272642609));
		this.readOnlyCheck.UseVisualStyleBackColor = true;
		// 
		// updateModeGroup
		// 
		this.updateModeGroup.Controls.Add(this.updateOutDatedRadio);
		this.updateModeGroup.Controls.Add(this.updateExpiredRadio);
		this.updateModeGroup.Controls.Add(this.updateEndTimePicker);
		this.updateModeGroup.Controls.Add(this.updateStartTimePicker);
		this.updateModeGroup.Controls.Add(this.updateEndLabel);
		this.updateModeGroup.Controls.Add(this.updateStartLabel);
		this.updateModeGroup.Controls.Add(this.updateEndDatePicker);
		this.updateModeGroup.Controls.Add(this.updateStartDatePicker);
		this.updateModeGroup.Controls.Add(this.updateBetweenRadio);
		this.updateModeGroup.Controls.Add(this.updateBeforeRadio);
		this.updateModeGroup.Controls.Add(this.updateAfterRadio);
		this.updateModeGroup.Enabled = false;
		this.updateModeGroup.Location = new Point(9, 140);
		this.updateModeGroup.Name = StringTable.aij(272642630);
		this.updateModeGroup.Size = new Size(412, 95);
		this.updateModeGroup.TabIndex = 8;
		this.updateModeGroup.TabStop = false;
		// 
		// updateOutDatedRadio
		// 
		this.updateOutDatedRadio.AutoSize = true;
		this.updateOutDatedRadio.Location = new Point(215, 19);
		this.updateOutDatedRadio.Name = StringTable.aij(272642683);
		this.updateOutDatedRadio.Size = new Size(59, 16);
		this.updateOutDatedRadio.TabIndex = 3;
		this.updateOutDatedRadio.TabStop = true;
		this.updateOutDatedRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.updateOutDatedRadio, StringTable.aij(272642964));
		this.updateOutDatedRadio.UseVisualStyleBackColor = true;
		// 
		// updateExpiredRadio
		// 
		this.updateExpiredRadio.AutoSize = true;
		this.updateExpiredRadio.Location = new Point(151, 19);
		this.updateExpiredRadio.Name = StringTable.aij(272642989);
		this.updateExpiredRadio.Size = new Size(47, 16);
		this.updateExpiredRadio.TabIndex = 2;
		this.updateExpiredRadio.TabStop = true;
		this.updateExpiredRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.updateExpiredRadio, StringTable.aij(272643017));
		this.updateExpiredRadio.UseVisualStyleBackColor = true;
		// 
		// updateEndTimePicker
		// 
		this.updateEndTimePicker.Enabled = false;
		this.updateEndTimePicker.Format = DateTimePickerFormat.Time;
		this.updateEndTimePicker.Location = new Point(289, 64);
		this.updateEndTimePicker.Name = StringTable.aij(272642822);
		this.updateEndTimePicker.ShowUpDown = true;
		this.updateEndTimePicker.Size = new Size(84, 19);
		this.updateEndTimePicker.TabIndex = 9;
		// 
		// updateStartTimePicker
		// 
		this.updateStartTimePicker.Enabled = false;
		this.updateStartTimePicker.Format = DateTimePickerFormat.Time;
		this.updateStartTimePicker.Location = new Point(289, 40);
		this.updateStartTimePicker.Name = StringTable.aij(272642852);
		this.updateStartTimePicker.ShowUpDown = true;
		this.updateStartTimePicker.Size = new Size(84, 19);
		this.updateStartTimePicker.TabIndex = 6;
		// 
		// updateEndLabel
		// 
		this.updateEndLabel.AutoSize = true;
		this.updateEndLabel.Enabled = false;
		this.updateEndLabel.Location = new Point(379, 70);
		this.updateEndLabel.Name = StringTable.aij(272642888);
		this.updateEndLabel.Size = new Size(24, 12);
		this.updateEndLabel.TabIndex = 10;
		this.updateEndLabel.Text = StringTable.aij(272642941);
		// 
		// updateStartLabel
		// 
		this.updateStartLabel.AutoSize = true;
		this.updateStartLabel.Enabled = false;
		this.updateStartLabel.Location = new Point(379, 45);
		this.updateStartLabel.Name = StringTable.aij(272642920);
		this.updateStartLabel.Size = new Size(23, 12);
		this.updateStartLabel.TabIndex = 7;
		this.updateStartLabel.Text = StringTable.aij(272643203);
		// 
		// updateEndDatePicker
		// 
		this.updateEndDatePicker.CustomFormat = StringTable.aij(272643214);
		this.updateEndDatePicker.Enabled = false;
		this.updateEndDatePicker.Location = new Point(159, 64);
		this.updateEndDatePicker.Name = StringTable.aij(272643275);
		this.updateEndDatePicker.ShowUpDown = true;
		this.updateEndDatePicker.Size = new Size(124, 19);
		this.updateEndDatePicker.TabIndex = 8;
		// 
		// updateStartDatePicker
		// 
		this.updateStartDatePicker.CustomFormat = StringTable.aij(272643305);
		this.updateStartDatePicker.Enabled = false;
		this.updateStartDatePicker.Location = new Point(159, 40);
		this.updateStartDatePicker.Name = StringTable.aij(272643126);
		this.updateStartDatePicker.ShowUpDown = true;
		this.updateStartDatePicker.Size = new Size(124, 19);
		this.updateStartDatePicker.TabIndex = 5;
		// 
		// updateBetweenRadio
		// 
		this.updateBetweenRadio.AutoSize = true;
		this.updateBetweenRadio.Location = new Point(279, 19);
		this.updateBetweenRadio.Name = StringTable.aij(272643162);
		this.updateBetweenRadio.Size = new Size(47, 16);
		this.updateBetweenRadio.TabIndex = 4;
		this.updateBetweenRadio.TabStop = true;
		this.updateBetweenRadio.Text = StringTable.aij(272643184);
		this.toolTip.SetToolTip(this.updateBetweenRadio, StringTable.aij(272643199));
		this.updateBetweenRadio.UseVisualStyleBackColor = true;
		this.updateBetweenRadio.CheckedChanged += this.UpdateBetweenRadio_CheckedChanged;
		// 
		// updateBeforeRadio
		// 
		this.updateBeforeRadio.AutoSize = true;
		this.updateBeforeRadio.Location = new Point(87, 19);
		this.updateBeforeRadio.Name = StringTable.aij(272643488);
		this.updateBeforeRadio.Size = new Size(45, 16);
		this.updateBeforeRadio.TabIndex = 1;
		this.updateBeforeRadio.TabStop = true;
		this.updateBeforeRadio.Text = StringTable.aij(272643551);
		this.toolTip.SetToolTip(this.updateBeforeRadio, StringTable.aij(272643530));
		this.updateBeforeRadio.UseVisualStyleBackColor = true;
		// 
		// updateAfterRadio
		// 
		this.updateAfterRadio.AutoSize = true;
		this.updateAfterRadio.Checked = true;
		this.updateAfterRadio.Location = new Point(21, 19);
		this.updateAfterRadio.Name = StringTable.aij(272643359);
		this.updateAfterRadio.Size = new Size(54, 16);
		this.updateAfterRadio.TabIndex = 0;
		this.updateAfterRadio.TabStop = true;
		this.updateAfterRadio.Text = StringTable.aij(272643386);
		this.toolTip.SetToolTip(this.updateAfterRadio, StringTable.aij(272643367));
		this.updateAfterRadio.UseVisualStyleBackColor = true;
		// 
		// helpButton
		// 
		this.helpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.helpButton.Location = new Point(498, 447);
		this.helpButton.Name = StringTable.aij(272681313);
		this.helpButton.Size = new Size(75, 23);
		this.helpButton.TabIndex = 20;
		this.helpButton.Text = StringTable.aij(272649612);
		this.helpButton.UseVisualStyleBackColor = true;
		this.helpButton.Click += this.HelpButton_Click;
		// 
		// closeButton
		// 
		this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.closeButton.Location = new Point(573, 447);
		this.closeButton.Name = StringTable.aij(272681638);
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 21;
		this.closeButton.Text = StringTable.aij(272681685);
		this.closeButton.UseVisualStyleBackColor = true;
		this.closeButton.Click += this.CloseButton_Click;
		// 
		// applyButton
		// 
		this.applyButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.applyButton.Location = new Point(648, 447);
		this.applyButton.Name = StringTable.aij(272681701);
		this.applyButton.Size = new Size(75, 23);
		this.applyButton.TabIndex = 22;
		this.applyButton.Text = StringTable.aij(272658904);
		this.applyButton.UseVisualStyleBackColor = true;
		this.applyButton.Click += this.ApplyButton_Click;
		// 
		// statusGroup
		// 
		this.statusGroup.Controls.Add(this.statusExtraCheck);
		this.statusGroup.Controls.Add(this.statusExtraNumeric);
		this.statusGroup.Controls.Add(this.unwatchedCheck);
		this.statusGroup.Enabled = false;
		this.statusGroup.Location = new Point(9, 394);
		this.statusGroup.Name = StringTable.aij(272660336);
		this.statusGroup.Size = new Size(412, 46);
		this.statusGroup.TabIndex = 14;
		this.statusGroup.TabStop = false;
		// 
		// statusExtraCheck
		// 
		this.statusExtraCheck.AutoSize = true;
		this.statusExtraCheck.Location = new Point(237, 18);
		this.statusExtraCheck.Name = StringTable.aij(272660325);
		this.statusExtraCheck.Size = new Size(68, 16);
		this.statusExtraCheck.TabIndex = 1;
		this.statusExtraCheck.Text = StringTable.aij(272656533);
		this.toolTip.SetToolTip(this.statusExtraCheck, StringTable.aij(272643454));
		this.statusExtraCheck.UseVisualStyleBackColor = true;
		this.statusExtraCheck.Visible = false;
		// 
		// statusExtraNumeric
		// 
		this.statusExtraNumeric.Location = new Point(325, 15);
		this.statusExtraNumeric.Name = StringTable.aij(272656522);
		this.statusExtraNumeric.Size = new Size(48, 19);
		this.statusExtraNumeric.TabIndex = 2;
		this.toolTip.SetToolTip(this.statusExtraNumeric, StringTable.aij(272643741));
		this.statusExtraNumeric.Visible = false;
		// 
		// unwatchedCheck
		// 
		this.unwatchedCheck.AutoSize = true;
		this.unwatchedCheck.Location = new Point(21, 21);
		this.unwatchedCheck.Name = StringTable.aij(272656575);
		this.unwatchedCheck.Size = new Size(63, 16);
		this.unwatchedCheck.TabIndex = 0;
		this.unwatchedCheck.Text = StringTable.aij(272656593);
		this.toolTip.SetToolTip(this.unwatchedCheck, StringTable.aij(272643454));
		this.unwatchedCheck.UseVisualStyleBackColor = true;
		// 
		// createBetweenRadio
		// 
		this.createBetweenRadio.AutoSize = true;
		this.createBetweenRadio.Location = new Point(279, 20);
		this.createBetweenRadio.Name = StringTable.aij(272643752);
		this.createBetweenRadio.Size = new Size(47, 16);
		this.createBetweenRadio.TabIndex = 4;
		this.createBetweenRadio.TabStop = true;
		this.createBetweenRadio.Text = StringTable.aij(272643184);
		this.toolTip.SetToolTip(this.createBetweenRadio, StringTable.aij(272643782));
		this.createBetweenRadio.UseVisualStyleBackColor = true;
		this.createBetweenRadio.CheckedChanged += this.CreateBetweenRadio_CheckedChanged;
		// 
		// createBeforeRadio
		// 
		this.createBeforeRadio.AutoSize = true;
		this.createBeforeRadio.Location = new Point(87, 20);
		this.createBeforeRadio.Name = StringTable.aij(272643599);
		this.createBeforeRadio.Size = new Size(45, 16);
		this.createBeforeRadio.TabIndex = 1;
		this.createBeforeRadio.TabStop = true;
		this.createBeforeRadio.Text = StringTable.aij(272643551);
		this.toolTip.SetToolTip(this.createBeforeRadio, StringTable.aij(272643626));
		this.createBeforeRadio.UseVisualStyleBackColor = true;
		// 
		// createAfterRadio
		// 
		this.createAfterRadio.AutoSize = true;
		this.createAfterRadio.Checked = true;
		this.createAfterRadio.Location = new Point(21, 20);
		this.createAfterRadio.Name = StringTable.aij(272643711);
		this.createAfterRadio.Size = new Size(54, 16);
		this.createAfterRadio.TabIndex = 0;
		this.createAfterRadio.TabStop = true;
		this.createAfterRadio.Text = StringTable.aij(272643386);
		this.toolTip.SetToolTip(this.createAfterRadio, StringTable.aij(272643994));
		this.createAfterRadio.UseVisualStyleBackColor = true;
		// 
		// checkOffCheck
		// 
		this.checkOffCheck.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.checkOffCheck.AutoSize = true;
		this.checkOffCheck.Enabled = false;
		this.checkOffCheck.Location = new Point(288, 454);
		this.checkOffCheck.Name = StringTable.aij(272660270);
		this.checkOffCheck.Size = new Size(56, 16);
		this.checkOffCheck.TabIndex = 19;
		this.checkOffCheck.Text = StringTable.aij(272660289);
		this.toolTip.SetToolTip(this.checkOffCheck, StringTable.aij(272644013));
		this.checkOffCheck.UseVisualStyleBackColor = true;
		this.checkOffCheck.Visible = false;
		// 
		// checkAndCheck
		// 
		this.checkAndCheck.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.checkAndCheck.AutoSize = true;
		this.checkAndCheck.Enabled = false;
		this.checkAndCheck.Location = new Point(17, 454);
		this.checkAndCheck.Name = StringTable.aij(272660226);
		this.checkAndCheck.Size = new Size(77, 16);
		this.checkAndCheck.TabIndex = 17;
		this.checkAndCheck.Text = StringTable.aij(272660277);
		this.toolTip.SetToolTip(this.checkAndCheck, StringTable.aij(272643933));
		this.checkAndCheck.UseVisualStyleBackColor = true;
		// 
		// loadButton
		// 
		this.loadButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.loadButton.Location = new Point(572, 6);
		this.loadButton.Name = StringTable.aij(272660223);
		this.loadButton.Size = new Size(75, 23);
		this.loadButton.TabIndex = 1;
		this.loadButton.Text = StringTable.aij(272659990);
		this.toolTip.SetToolTip(this.loadButton, StringTable.aij(272640172));
		this.loadButton.UseVisualStyleBackColor = true;
		this.loadButton.Click += this.LoadButton_Click;
		// 
		// saveButton
		// 
		this.saveButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.saveButton.Location = new Point(645, 6);
		this.saveButton.Name = StringTable.aij(272660177);
		this.saveButton.Size = new Size(75, 23);
		this.saveButton.TabIndex = 2;
		this.saveButton.Text = StringTable.aij(272660168);
		this.toolTip.SetToolTip(this.saveButton, StringTable.aij(272640245));
		this.saveButton.UseVisualStyleBackColor = true;
		this.saveButton.Click += this.SaveButton_Click;
		// 
		// createOutDatedRadio
		// 
		this.createOutDatedRadio.AutoSize = true;
		this.createOutDatedRadio.Location = new Point(215, 20);
		this.createOutDatedRadio.Name = StringTable.aij(272640004);
		this.createOutDatedRadio.Size = new Size(59, 16);
		this.createOutDatedRadio.TabIndex = 3;
		this.createOutDatedRadio.TabStop = true;
		this.createOutDatedRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.createOutDatedRadio, StringTable.aij(272640033));
		this.createOutDatedRadio.UseVisualStyleBackColor = true;
		// 
		// createExpiredRadio
		// 
		this.createExpiredRadio.AutoSize = true;
		this.createExpiredRadio.Location = new Point(151, 20);
		this.createExpiredRadio.Name = StringTable.aij(272640126);
		this.createExpiredRadio.Size = new Size(47, 16);
		this.createExpiredRadio.TabIndex = 2;
		this.createExpiredRadio.TabStop = true;
		this.createExpiredRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.createExpiredRadio, StringTable.aij(272640410));
		this.createExpiredRadio.UseVisualStyleBackColor = true;
		// 
		// createDateCheck
		// 
		this.createDateCheck.AutoSize = true;
		this.createDateCheck.ForeColor = SystemColors.ControlText;
		this.createDateCheck.Location = new Point(17, 240);
		this.createDateCheck.Name = StringTable.aij(272640467);
		this.createDateCheck.Size = new Size(122, 16);
		this.createDateCheck.TabIndex = 9;
		this.createDateCheck.Text = StringTable.aij(272640452);
		this.toolTip.SetToolTip(this.createDateCheck, StringTable.aij(272640487));
		this.createDateCheck.UseVisualStyleBackColor = true;
		this.createDateCheck.CheckedChanged += this.CreateDateCheck_CheckedChanged;
		// 
		// pictureOtherRadio
		// 
		this.pictureOtherRadio.AutoSize = true;
		this.pictureOtherRadio.Location = new Point(214, 19);
		this.pictureOtherRadio.Name = StringTable.aij(272660114);
		this.pictureOtherRadio.Size = new Size(59, 16);
		this.pictureOtherRadio.TabIndex = 3;
		this.pictureOtherRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.pictureOtherRadio, StringTable.aij(272640308));
		this.pictureOtherRadio.UseVisualStyleBackColor = true;
		// 
		// pictureTvRadio
		// 
		this.pictureTvRadio.AutoSize = true;
		this.pictureTvRadio.Location = new Point(150, 19);
		this.pictureTvRadio.Name = StringTable.aij(272660144);
		this.pictureTvRadio.Size = new Size(47, 16);
		this.pictureTvRadio.TabIndex = 2;
		this.pictureTvRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.pictureTvRadio, StringTable.aij(272640371));
		this.pictureTvRadio.UseVisualStyleBackColor = true;
		// 
		// pictureSizeCheck
		// 
		this.pictureSizeCheck.AutoSize = true;
		this.pictureSizeCheck.ForeColor = SystemColors.ControlText;
		this.pictureSizeCheck.Location = new Point(14, 18);
		this.pictureSizeCheck.Name = StringTable.aij(272659806);
		this.pictureSizeCheck.Size = new Size(92, 16);
		this.pictureSizeCheck.TabIndex = 0;
		this.pictureSizeCheck.Text = StringTable.aij(272659745);
		this.toolTip.SetToolTip(this.pictureSizeCheck, StringTable.aij(272640650));
		this.pictureSizeCheck.UseVisualStyleBackColor = true;
		this.pictureSizeCheck.CheckedChanged += this.PictureSizeCheck_CheckedChanged;
		// 
		// pictureAspectCheck
		// 
		this.pictureAspectCheck.AutoSize = true;
		this.pictureAspectCheck.ForeColor = SystemColors.ControlText;
		this.pictureAspectCheck.Location = new Point(14, 122);
		this.pictureAspectCheck.Name = StringTable.aij(272637519);
		this.pictureAspectCheck.Size = new Size(104, 16);
		this.pictureAspectCheck.TabIndex = 4;
		this.pictureAspectCheck.Text = StringTable.aij(272640721);
		this.toolTip.SetToolTip(this.pictureAspectCheck, StringTable.aij(272640712));
		this.pictureAspectCheck.UseVisualStyleBackColor = true;
		this.pictureAspectCheck.Visible = false;
		this.pictureAspectCheck.CheckedChanged += this.PictureAspectCheck_CheckedChanged;
		// 
		// aspectWideRadio
		// 
		this.aspectWideRadio.AutoSize = true;
		this.aspectWideRadio.Location = new Point(86, 19);
		this.aspectWideRadio.Name = StringTable.aij(272640539);
		this.aspectWideRadio.Size = new Size(59, 16);
		this.aspectWideRadio.TabIndex = 1;
		this.aspectWideRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.aspectWideRadio, StringTable.aij(272640575));
		this.aspectWideRadio.UseVisualStyleBackColor = true;
		// 
		// aspectNormalRadio
		// 
		this.aspectNormalRadio.AutoSize = true;
		this.aspectNormalRadio.Checked = true;
		this.aspectNormalRadio.Location = new Point(22, 19);
		this.aspectNormalRadio.Name = StringTable.aij(272640610);
		this.aspectNormalRadio.Size = new Size(47, 16);
		this.aspectNormalRadio.TabIndex = 0;
		this.aspectNormalRadio.TabStop = true;
		this.aspectNormalRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.aspectNormalRadio, StringTable.aij(272640897));
		this.aspectNormalRadio.UseVisualStyleBackColor = true;
		// 
		// pictureTypeCheck
		// 
		this.pictureTypeCheck.AutoSize = true;
		this.pictureTypeCheck.ForeColor = SystemColors.ControlText;
		this.pictureTypeCheck.Location = new Point(14, 70);
		this.pictureTypeCheck.Name = StringTable.aij(272640960);
		this.pictureTypeCheck.Size = new Size(89, 16);
		this.pictureTypeCheck.TabIndex = 2;
		this.pictureTypeCheck.Text = StringTable.aij(272641022);
		this.toolTip.SetToolTip(this.pictureTypeCheck, StringTable.aij(272640791));
		this.pictureTypeCheck.UseVisualStyleBackColor = true;
		this.pictureTypeCheck.CheckedChanged += this.PictureTypeCheck_CheckedChanged;
		// 
		// pictureBitmapRadio
		// 
		this.pictureBitmapRadio.AutoSize = true;
		this.pictureBitmapRadio.Location = new Point(86, 19);
		this.pictureBitmapRadio.Name = StringTable.aij(272640802);
		this.pictureBitmapRadio.Size = new Size(59, 16);
		this.pictureBitmapRadio.TabIndex = 1;
		this.pictureBitmapRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.pictureBitmapRadio, StringTable.aij(272640832));
		this.pictureBitmapRadio.UseVisualStyleBackColor = true;
		// 
		// pictureJpegRadio
		// 
		this.pictureJpegRadio.AutoSize = true;
		this.pictureJpegRadio.Checked = true;
		this.pictureJpegRadio.Location = new Point(22, 19);
		this.pictureJpegRadio.Name = StringTable.aij(272641177);
		this.pictureJpegRadio.Size = new Size(47, 16);
		this.pictureJpegRadio.TabIndex = 0;
		this.pictureJpegRadio.TabStop = true;
		this.pictureJpegRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.pictureJpegRadio, StringTable.aij(272641214));
		this.pictureJpegRadio.UseVisualStyleBackColor = true;
		// 
		// musicTypeCheck
		// 
		this.musicTypeCheck.AutoSize = true;
		this.musicTypeCheck.ForeColor = SystemColors.ControlText;
		this.musicTypeCheck.Location = new Point(12, 122);
		this.musicTypeCheck.Name = StringTable.aij(272641275);
		this.musicTypeCheck.Size = new Size(89, 16);
		this.musicTypeCheck.TabIndex = 4;
		this.musicTypeCheck.Text = StringTable.aij(272641043);
		this.toolTip.SetToolTip(this.musicTypeCheck, StringTable.aij(272641032));
		this.musicTypeCheck.UseVisualStyleBackColor = true;
		this.musicTypeCheck.CheckedChanged += this.MusicTypeCheck_CheckedChanged;
		// 
		// musicCbrRadio
		// 
		this.musicCbrRadio.AutoSize = true;
		this.musicCbrRadio.Location = new Point(86, 19);
		this.musicCbrRadio.Name = StringTable.aij(272641111);
		this.musicCbrRadio.Size = new Size(59, 16);
		this.musicCbrRadio.TabIndex = 1;
		this.musicCbrRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.musicCbrRadio, StringTable.aij(272641143));
		this.musicCbrRadio.UseVisualStyleBackColor = true;
		// 
		// musicMotRadio
		// 
		this.musicMotRadio.AutoSize = true;
		this.musicMotRadio.Checked = true;
		this.musicMotRadio.Location = new Point(22, 19);
		this.musicMotRadio.Name = StringTable.aij(272641416);
		this.musicMotRadio.Size = new Size(47, 16);
		this.musicMotRadio.TabIndex = 0;
		this.musicMotRadio.TabStop = true;
		this.musicMotRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.musicMotRadio, StringTable.aij(272641451));
		this.musicMotRadio.UseVisualStyleBackColor = true;
		// 
		// musicSampleCheck
		// 
		this.musicSampleCheck.AutoSize = true;
		this.musicSampleCheck.ForeColor = SystemColors.ControlText;
		this.musicSampleCheck.Location = new Point(12, 70);
		this.musicSampleCheck.Name = StringTable.aij(272659462);
		this.musicSampleCheck.Size = new Size(143, 16);
		this.musicSampleCheck.TabIndex = 2;
		this.musicSampleCheck.Text = StringTable.aij(272659293);
		this.toolTip.SetToolTip(this.musicSampleCheck, StringTable.aij(272641532));
		this.musicSampleCheck.UseVisualStyleBackColor = true;
		this.musicSampleCheck.CheckedChanged += this.MusicSampleCheck_CheckedChanged;
		// 
		// sampleLowRadio
		// 
		this.sampleLowRadio.AutoSize = true;
		this.sampleLowRadio.Location = new Point(214, 19);
		this.sampleLowRadio.Name = StringTable.aij(272659570);
		this.sampleLowRadio.Size = new Size(59, 16);
		this.sampleLowRadio.TabIndex = 3;
		this.sampleLowRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.sampleLowRadio, StringTable.aij(272641293));
		this.sampleLowRadio.UseVisualStyleBackColor = true;
		// 
		// sampleMiddleRadio
		// 
		this.sampleMiddleRadio.AutoSize = true;
		this.sampleMiddleRadio.Location = new Point(150, 19);
		this.sampleMiddleRadio.Name = StringTable.aij(272659856);
		this.sampleMiddleRadio.Size = new Size(47, 16);
		this.sampleMiddleRadio.TabIndex = 2;
		this.sampleMiddleRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.sampleMiddleRadio, StringTable.aij(272641352));
		this.sampleMiddleRadio.UseVisualStyleBackColor = true;
		// 
		// musicRateCheck
		// 
		this.musicRateCheck.AutoSize = true;
		this.musicRateCheck.ForeColor = SystemColors.ControlText;
		this.musicRateCheck.Location = new Point(14, 18);
		this.musicRateCheck.Name = StringTable.aij(272659516);
		this.musicRateCheck.Size = new Size(114, 16);
		this.musicRateCheck.TabIndex = 0;
		this.musicRateCheck.Text = StringTable.aij(272659648);
		this.toolTip.SetToolTip(this.musicRateCheck, StringTable.aij(272641671));
		this.musicRateCheck.UseVisualStyleBackColor = true;
		this.musicRateCheck.CheckedChanged += this.MusicRateCheck_CheckedChanged;
		// 
		// rateLqRadio
		// 
		this.rateLqRadio.AutoSize = true;
		this.rateLqRadio.Location = new Point(214, 19);
		this.rateLqRadio.Name = StringTable.aij(272659881);
		this.rateLqRadio.Size = new Size(59, 16);
		this.rateLqRadio.TabIndex = 3;
		this.rateLqRadio.Text = StringTable.aij(272659589);
		this.toolTip.SetToolTip(this.rateLqRadio, StringTable.aij(272641750));
		this.rateLqRadio.UseVisualStyleBackColor = true;
		// 
		// rateMqRadio
		// 
		this.rateMqRadio.AutoSize = true;
		this.rateMqRadio.Location = new Point(150, 19);
		this.rateMqRadio.Name = StringTable.aij(272659913);
		this.rateMqRadio.Size = new Size(47, 16);
		this.rateMqRadio.TabIndex = 2;
		this.rateMqRadio.Text = StringTable.aij(272659621);
		this.toolTip.SetToolTip(this.rateMqRadio, StringTable.aij(272641775));
		this.rateMqRadio.UseVisualStyleBackColor = true;
		// 
		// rateHqRadio
		// 
		this.rateHqRadio.AutoSize = true;
		this.rateHqRadio.Location = new Point(86, 19);
		this.rateHqRadio.Name = StringTable.aij(272641572);
		this.rateHqRadio.Size = new Size(53, 16);
		this.rateHqRadio.TabIndex = 1;
		this.rateHqRadio.TabStop = true;
		this.rateHqRadio.Text = StringTable.aij(272645879);
		this.toolTip.SetToolTip(this.rateHqRadio, StringTable.aij(272641604));
		this.rateHqRadio.UseVisualStyleBackColor = true;
		// 
		// rateHrRadio
		// 
		this.rateHrRadio.AutoSize = true;
		this.rateHrRadio.Checked = true;
		this.rateHrRadio.Location = new Point(22, 19);
		this.rateHrRadio.Name = StringTable.aij(272641951);
		this.rateHrRadio.Size = new Size(54, 16);
		this.rateHrRadio.TabIndex = 0;
		this.rateHrRadio.TabStop = true;
		this.rateHrRadio.Text = StringTable.aij(272646032);
		this.toolTip.SetToolTip(this.rateHrRadio, StringTable.aij(272641977));
		this.rateHrRadio.UseVisualStyleBackColor = true;
		// 
		// sampleHighRadio
		// 
		this.sampleHighRadio.AutoSize = true;
		this.sampleHighRadio.Location = new Point(86, 19);
		this.sampleHighRadio.Name = StringTable.aij(272641996);
		this.sampleHighRadio.Size = new Size(53, 16);
		this.sampleHighRadio.TabIndex = 1;
		this.sampleHighRadio.TabStop = true;
		this.sampleHighRadio.Text = StringTable.aij(272645879);
		this.toolTip.SetToolTip(this.sampleHighRadio, StringTable.aij(272641810));
		this.sampleHighRadio.UseVisualStyleBackColor = true;
		// 
		// sampleMaxRadio
		// 
		this.sampleMaxRadio.AutoSize = true;
		this.sampleMaxRadio.Checked = true;
		this.sampleMaxRadio.Location = new Point(22, 19);
		this.sampleMaxRadio.Name = StringTable.aij(272641835);
		this.sampleMaxRadio.Size = new Size(54, 16);
		this.sampleMaxRadio.TabIndex = 0;
		this.sampleMaxRadio.TabStop = true;
		this.sampleMaxRadio.Text = StringTable.aij(272646032);
		this.toolTip.SetToolTip(this.sampleMaxRadio, StringTable.aij(272641867));
		this.sampleMaxRadio.UseVisualStyleBackColor = true;
		// 
		// pictureVgaRadio
		// 
		this.pictureVgaRadio.AutoSize = true;
		this.pictureVgaRadio.Location = new Point(86, 19);
		this.pictureVgaRadio.Name = StringTable.aij(272638108);
		this.pictureVgaRadio.Size = new Size(53, 16);
		this.pictureVgaRadio.TabIndex = 1;
		this.pictureVgaRadio.Text = StringTable.aij(272645879);
		this.toolTip.SetToolTip(this.pictureVgaRadio, StringTable.aij(272638114));
		this.pictureVgaRadio.UseVisualStyleBackColor = true;
		// 
		// pictureHdRadio
		// 
		this.pictureHdRadio.AutoSize = true;
		this.pictureHdRadio.Checked = true;
		this.pictureHdRadio.Location = new Point(22, 19);
		this.pictureHdRadio.Name = StringTable.aij(272638157);
		this.pictureHdRadio.Size = new Size(54, 16);
		this.pictureHdRadio.TabIndex = 0;
		this.pictureHdRadio.TabStop = true;
		this.pictureHdRadio.Text = StringTable.aij(272646032);
		this.toolTip.SetToolTip(this.pictureHdRadio, StringTable.aij(272638189));
		this.pictureHdRadio.UseVisualStyleBackColor = true;
		// 
		// attributeCheck
		// 
		this.attributeCheck.AutoSize = true;
		this.attributeCheck.ForeColor = SystemColors.ControlText;
		this.attributeCheck.Location = new Point(17, 341);
		this.attributeCheck.Name = StringTable.aij(272656580);
		this.attributeCheck.Size = new Size(97, 16);
		this.attributeCheck.TabIndex = 11;
		this.attributeCheck.Text = StringTable.aij(272656636);
		this.toolTip.SetToolTip(this.attributeCheck, StringTable.aij(272638012));
		this.attributeCheck.UseVisualStyleBackColor = true;
		this.attributeCheck.CheckedChanged += this.AttributeCheck_CheckedChanged;
		// 
		// statusCheck
		// 
		this.statusCheck.AutoSize = true;
		this.statusCheck.ForeColor = SystemColors.ControlText;
		this.statusCheck.Location = new Point(17, 393);
		this.statusCheck.Name = StringTable.aij(272659973);
		this.statusCheck.Size = new Size(88, 16);
		this.statusCheck.TabIndex = 13;
		this.statusCheck.Text = StringTable.aij(272660030);
		this.toolTip.SetToolTip(this.statusCheck, StringTable.aij(272638051));
		this.statusCheck.UseVisualStyleBackColor = true;
		this.statusCheck.CheckedChanged += this.StatusCheck_CheckedChanged;
		// 
		// CheckEqualOption
		// 
		this.CheckEqualOption.AutoSize = true;
		this.CheckEqualOption.Enabled = false;
		this.CheckEqualOption.Location = new Point(100, 451);
		this.CheckEqualOption.Name = StringTable.aij(272659396);
		this.CheckEqualOption.Size = new Size(178, 16);
		this.CheckEqualOption.TabIndex = 18;
		this.CheckEqualOption.Text = StringTable.aij(272659453);
		this.toolTip.SetToolTip(this.CheckEqualOption, StringTable.aij(272638344));
		this.CheckEqualOption.UseVisualStyleBackColor = true;
		// 
		// createModeGroup
		// 
		this.createModeGroup.Controls.Add(this.createOutDatedRadio);
		this.createModeGroup.Controls.Add(this.createExpiredRadio);
		this.createModeGroup.Controls.Add(this.createEndTimePicker);
		this.createModeGroup.Controls.Add(this.createStartTimePicker);
		this.createModeGroup.Controls.Add(this.createEndLabel);
		this.createModeGroup.Controls.Add(this.createStartLabel);
		this.createModeGroup.Controls.Add(this.createEndDatePicker);
		this.createModeGroup.Controls.Add(this.createStartDatePicker);
		this.createModeGroup.Controls.Add(this.createBetweenRadio);
		this.createModeGroup.Controls.Add(this.createBeforeRadio);
		this.createModeGroup.Controls.Add(this.createAfterRadio);
		this.createModeGroup.Enabled = false;
		this.createModeGroup.Location = new Point(9, 241);
		this.createModeGroup.Name = StringTable.aij(272638237);
		this.createModeGroup.Size = new Size(412, 95);
		this.createModeGroup.TabIndex = 10;
		this.createModeGroup.TabStop = false;
		// 
		// createEndTimePicker
		// 
		this.createEndTimePicker.Enabled = false;
		this.createEndTimePicker.Format = DateTimePickerFormat.Time;
		this.createEndTimePicker.Location = new Point(287, 65);
		this.createEndTimePicker.Name = StringTable.aij(272638262);
		this.createEndTimePicker.ShowUpDown = true;
		this.createEndTimePicker.Size = new Size(84, 19);
		this.createEndTimePicker.TabIndex = 9;
		// 
		// createStartTimePicker
		// 
		this.createStartTimePicker.Enabled = false;
		this.createStartTimePicker.Format = DateTimePickerFormat.Time;
		this.createStartTimePicker.Location = new Point(287, 41);
		this.createStartTimePicker.Name = StringTable.aij(272638292);
		this.createStartTimePicker.ShowUpDown = true;
		this.createStartTimePicker.Size = new Size(84, 19);
		this.createStartTimePicker.TabIndex = 6;
		// 
		// createEndLabel
		// 
		this.createEndLabel.AutoSize = true;
		this.createEndLabel.Enabled = false;
		this.createEndLabel.Location = new Point(377, 70);
		this.createEndLabel.Name = StringTable.aij(272638328);
		this.createEndLabel.Size = new Size(24, 12);
		this.createEndLabel.TabIndex = 10;
		this.createEndLabel.Text = StringTable.aij(272642941);
		// 
		// createStartLabel
		// 
		this.createStartLabel.AutoSize = true;
		this.createStartLabel.Enabled = false;
		this.createStartLabel.Location = new Point(377, 45);
		this.createStartLabel.Name = StringTable.aij(272638317);
		this.createStartLabel.Size = new Size(23, 12);
		this.createStartLabel.TabIndex = 7;
		this.createStartLabel.Text = StringTable.aij(272643203);
		// 
		// createEndDatePicker
		// 
		this.createEndDatePicker.CustomFormat = StringTable.aij(272643214);
		this.createEndDatePicker.Enabled = false;
		this.createEndDatePicker.Location = new Point(157, 65);
		this.createEndDatePicker.Name = StringTable.aij(272638596);
		this.createEndDatePicker.ShowUpDown = true;
		this.createEndDatePicker.Size = new Size(124, 19);
		this.createEndDatePicker.TabIndex = 8;
		// 
		// createStartDatePicker
		// 
		this.createStartDatePicker.CustomFormat = StringTable.aij(272643305);
		this.createStartDatePicker.Enabled = false;
		this.createStartDatePicker.Location = new Point(157, 41);
		this.createStartDatePicker.Name = StringTable.aij(272638634);
		this.createStartDatePicker.ShowUpDown = true;
		this.createStartDatePicker.Size = new Size(124, 19);
		this.createStartDatePicker.TabIndex = 5;
		// 
		// openFileDialog
		// 
		this.openFileDialog.FileName = StringTable.aij(272649739);
		// 
		// pictureGroup
		// 
		this.pictureGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.pictureGroup.Controls.Add(this.pictureTypeCheck);
		this.pictureGroup.Controls.Add(this.pictureAspectCheck);
		this.pictureGroup.Controls.Add(this.pictureSizeCheck);
		this.pictureGroup.Controls.Add(this.pictureTypeGroup);
		this.pictureGroup.Controls.Add(this.pictureSizeGroup);
		this.pictureGroup.Controls.Add(this.pictureAspectGroup);
		this.pictureGroup.Location = new Point(427, 34);
		this.pictureGroup.Name = StringTable.aij(272659944);
		this.pictureGroup.Size = new Size(296, 176);
		this.pictureGroup.TabIndex = 15;
		this.pictureGroup.TabStop = false;
		this.pictureGroup.Text = StringTable.aij(272659714);
		// 
		// pictureTypeGroup
		// 
		this.pictureTypeGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.pictureTypeGroup.Controls.Add(this.pictureBitmapRadio);
		this.pictureTypeGroup.Controls.Add(this.pictureJpegRadio);
		this.pictureTypeGroup.Enabled = false;
		this.pictureTypeGroup.Location = new Point(6, 70);
		this.pictureTypeGroup.Name = StringTable.aij(272638670);
		this.pictureTypeGroup.Size = new Size(284, 46);
		this.pictureTypeGroup.TabIndex = 3;
		this.pictureTypeGroup.TabStop = false;
		// 
		// pictureSizeGroup
		// 
		this.pictureSizeGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.pictureSizeGroup.Controls.Add(this.pictureVgaRadio);
		this.pictureSizeGroup.Controls.Add(this.pictureHdRadio);
		this.pictureSizeGroup.Controls.Add(this.pictureOtherRadio);
		this.pictureSizeGroup.Controls.Add(this.pictureTvRadio);
		this.pictureSizeGroup.Enabled = false;
		this.pictureSizeGroup.Location = new Point(6, 18);
		this.pictureSizeGroup.Name = StringTable.aij(272659828);
		this.pictureSizeGroup.Size = new Size(284, 46);
		this.pictureSizeGroup.TabIndex = 1;
		this.pictureSizeGroup.TabStop = false;
		// 
		// pictureAspectGroup
		// 
		this.pictureAspectGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.pictureAspectGroup.Controls.Add(this.aspectWideRadio);
		this.pictureAspectGroup.Controls.Add(this.aspectNormalRadio);
		this.pictureAspectGroup.Enabled = false;
		this.pictureAspectGroup.Location = new Point(6, 122);
		this.pictureAspectGroup.Name = StringTable.aij(272638692);
		this.pictureAspectGroup.Size = new Size(284, 46);
		this.pictureAspectGroup.TabIndex = 5;
		this.pictureAspectGroup.TabStop = false;
		this.pictureAspectGroup.Visible = false;
		// 
		// musicGroup
		// 
		this.musicGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.musicGroup.Controls.Add(this.musicTypeCheck);
		this.musicGroup.Controls.Add(this.musicSampleCheck);
		this.musicGroup.Controls.Add(this.musicRateCheck);
		this.musicGroup.Controls.Add(this.musicTypeGroup);
		this.musicGroup.Controls.Add(this.musicSampleGroup);
		this.musicGroup.Controls.Add(this.musicRateGroup);
		this.musicGroup.Location = new Point(427, 216);
		this.musicGroup.Name = StringTable.aij(272659210);
		this.musicGroup.Size = new Size(296, 224);
		this.musicGroup.TabIndex = 16;
		this.musicGroup.TabStop = false;
		this.musicGroup.Text = StringTable.aij(272659262);
		// 
		// musicTypeGroup
		// 
		this.musicTypeGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.musicTypeGroup.Controls.Add(this.musicCbrRadio);
		this.musicTypeGroup.Controls.Add(this.musicMotRadio);
		this.musicTypeGroup.Enabled = false;
		this.musicTypeGroup.Location = new Point(6, 122);
		this.musicTypeGroup.Name = StringTable.aij(272638464);
		this.musicTypeGroup.Size = new Size(284, 46);
		this.musicTypeGroup.TabIndex = 5;
		this.musicTypeGroup.TabStop = false;
		// 
		// musicSampleGroup
		// 
		this.musicSampleGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.musicSampleGroup.Controls.Add(this.sampleHighRadio);
		this.musicSampleGroup.Controls.Add(this.sampleMaxRadio);
		this.musicSampleGroup.Controls.Add(this.sampleLowRadio);
		this.musicSampleGroup.Controls.Add(this.sampleMiddleRadio);
		this.musicSampleGroup.Enabled = false;
		this.musicSampleGroup.Location = new Point(6, 70);
		this.musicSampleGroup.Name = StringTable.aij(272659540);
		this.musicSampleGroup.Size = new Size(284, 46);
		this.musicSampleGroup.TabIndex = 3;
		this.musicSampleGroup.TabStop = false;
		// 
		// musicRateGroup
		// 
		this.musicRateGroup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.musicRateGroup.Controls.Add(this.rateHqRadio);
		this.musicRateGroup.Controls.Add(this.rateHrRadio);
		this.musicRateGroup.Controls.Add(this.rateLqRadio);
		this.musicRateGroup.Controls.Add(this.rateMqRadio);
		this.musicRateGroup.Enabled = false;
		this.musicRateGroup.Location = new Point(6, 18);
		this.musicRateGroup.Name = StringTable.aij(272659889);
		this.musicRateGroup.Size = new Size(284, 46);
		this.musicRateGroup.TabIndex = 1;
		this.musicRateGroup.TabStop = false;
		// 
		// FilePathBox
		// 
		this.FilePathBox.AllowDrop = true;
		this.FilePathBox.Location = new Point(9, 7);
		this.FilePathBox.Name = StringTable.aij(272659372);
		this.FilePathBox.ReadOnly = true;
		this.FilePathBox.Size = new Size(563, 19);
		this.FilePathBox.TabIndex = 0;
		// 
		// FilterDialog
		// 
		this.AutoScaleMode = AutoScaleMode.None;
		this.ClientSize = new Size(733, 478);
		this.Controls.Add(this.FilePathBox);
		this.Controls.Add(this.CheckEqualOption);
		this.Controls.Add(this.musicGroup);
		this.Controls.Add(this.pictureGroup);
		this.Controls.Add(this.saveButton);
		this.Controls.Add(this.loadButton);
		this.Controls.Add(this.attributeCheck);
		this.Controls.Add(this.statusCheck);
		this.Controls.Add(this.updateDateCheck);
		this.Controls.Add(this.createDateCheck);
		this.Controls.Add(this.fileSizeCheck);
		this.Controls.Add(this.attributeGroup);
		this.Controls.Add(this.checkAndCheck);
		this.Controls.Add(this.checkOffCheck);
		this.Controls.Add(this.createModeGroup);
		this.Controls.Add(this.statusGroup);
		this.Controls.Add(this.helpButton);
		this.Controls.Add(this.closeButton);
		this.Controls.Add(this.applyButton);
		this.Controls.Add(this.updateModeGroup);
		this.Controls.Add(this.sizeModeGroup);
		this.Controls.Add(this.fileNameCheck);
		this.Controls.Add(this.nameModeGroup);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.aij(272638520);
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.aij(272638505);
		this.FormClosing += this.FilterDialog_FormClosing;
		this.Load += this.FilterDialog_Load;
		this.nameModeGroup.ResumeLayout(false);
		this.nameModeGroup.PerformLayout();
		this.sizeModeGroup.ResumeLayout(false);
		this.sizeModeGroup.PerformLayout();
		this.attributeGroup.ResumeLayout(false);
		this.attributeGroup.PerformLayout();
		this.updateModeGroup.ResumeLayout(false);
		this.updateModeGroup.PerformLayout();
		this.statusGroup.ResumeLayout(false);
		this.statusGroup.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.statusExtraNumeric)).EndInit();
		this.createModeGroup.ResumeLayout(false);
		this.createModeGroup.PerformLayout();
		this.pictureGroup.ResumeLayout(false);
		this.pictureGroup.PerformLayout();
		this.pictureTypeGroup.ResumeLayout(false);
		this.pictureTypeGroup.PerformLayout();
		this.pictureSizeGroup.ResumeLayout(false);
		this.pictureSizeGroup.PerformLayout();
		this.pictureAspectGroup.ResumeLayout(false);
		this.pictureAspectGroup.PerformLayout();
		this.musicGroup.ResumeLayout(false);
		this.musicGroup.PerformLayout();
		this.musicTypeGroup.ResumeLayout(false);
		this.musicTypeGroup.PerformLayout();
		this.musicSampleGroup.ResumeLayout(false);
		this.musicSampleGroup.PerformLayout();
		this.musicRateGroup.ResumeLayout(false);
		this.musicRateGroup.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
