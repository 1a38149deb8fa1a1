/*
 * Keeps five CacheBuildForm slots, loads or saves all of them as a set, and sends new entries into
 * one current slot. RunBatch loads each slot from a path built from a key and the slot number,
 * then makes the slot with the newest file the current one. RunRoundRobin steps CurrentIndex
 * forward and saves every slot. ProcessItem adds entries to the current slot and moves on when it
 * reaches Threshold, after FindOwner has searched all slots. Progress shows on this form
 * (handlepd) or on the main window's status bar (pbar), and IsEnabled gates all four operations.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

public sealed class BatchProgressForm : Form
{
	/// <summary>
	/// Set by ConfirmAndLoadAll, and cleared when a batch load is cancelled or fails; while false,
	/// the batch methods return true and ProcessItem and FindOwner find nothing.
	/// </summary>
	public bool IsEnabled;

	public bool IsPaused;

	/// <summary>
	/// Slot that receives new entries; it only moves by "% 5", so it stays in 0..4.
	/// </summary>
	public int CurrentIndex;

	/// <summary>
	/// ProcessedCount at or above which ProcessItem moves to the next slot.
	/// </summary>
	public int Threshold;

	public CacheBuildForm[] Slots = new CacheBuildForm[5];

	public bool IsBusy;

	/// <summary>
	/// Key of the last batch load; ConfirmAndLoadAll reuses it to save.
	/// </summary>
	public string LastKey = string.Empty;

	private IContainer components;

	private ProgressBar progressBar;

	private Label statusLabel;

	private Button cancelButton;

	[DebuggerNonUserCode]
	public BatchProgressForm()
	{
		InitializeComponent();
		for (int i = 0; i < 5; i++)
		{
			Slots[i] = new CacheBuildForm(i, true);
		}
	}

	private void BatchProgressForm_Load(object sender, EventArgs e)
	{
	}

	public bool RunBatch(string ttHash, bool idx, bool pbar, bool handlepd)
	{
		bool flag = true;
		// A repeat call with the same key returns true and touches no slot.
		if (IsEnabled && LastKey != ttHash)
		{
			LastKey = ttHash;
			CurrentIndex = 0;
			if (handlepd)
			{
				Text = StringTable.Get(272662479);
				// The chained assignment sets Minimum to 0 and then Value to 0.
				progressBar.Value = (progressBar.Minimum = 0);
				progressBar.Maximum = 5;
				cancelButton.Visible = true;
			}
			else if (pbar)
			{
				eSIMILAR.eSIMILAR.Instance.SetControlsEnabled(eSIMILAR.eSIMILAR.FolderTree, false, false);
				eSIMILAR.eSIMILAR.Instance.SetFormEnabled(eSIMILAR.eSIMILAR.FolderTree, false);
				eSIMILAR.eSIMILAR.Instance.StatusBarLabel.Text = StringTable.Get(272662502);
				eSIMILAR.eSIMILAR.Instance.ProgressBar.Value = (eSIMILAR.eSIMILAR.Instance.ProgressBar.Minimum = 0);
				eSIMILAR.eSIMILAR.Instance.ProgressBar.Maximum = 5;
			}
			IsBusy = true;
			// The loop stops after the first failed load or after a cancel; the cancel click is
			// only seen because DoEvents runs inside the loop.
			for (int i = 0; i < 5 & IsBusy & flag; i++)
			{
				if (handlepd)
				{
					statusLabel.Text = StringTable.Get(272662273) + (i + 1) + StringTable.Get(272662328);
				}
				// Slot i reads from ttHash plus fixed text, the number i + 1 and more fixed text,
				// so each slot has its own file.
				flag = Slots[i].LoadIndex(false, false, ttHash + StringTable.Get(272662337) + (i + 1) + StringTable.Get(272662385), idx);
				if (handlepd)
				{
					progressBar.Increment(1);
					Application.DoEvents();
				}
				else if (pbar)
				{
					eSIMILAR.eSIMILAR.Instance.ProgressBar.Increment(1);
					Application.DoEvents();
				}
				// This keeps a running maximum of last-write times, and ties keep the earlier
				// slot. For example, if slot 1's file is the newest, CurrentIndex becomes 1 at i =
				// 1 and stays there.
				if (flag && Slots[i].PathExists && File.GetLastWriteTime(Slots[i].currentPath) > File.GetLastWriteTime(Slots[CurrentIndex].currentPath))
				{
					CurrentIndex = i;
				}
			}
			if (pbar)
			{
				Application.DoEvents();
				Thread.Sleep(500);
				eSIMILAR.eSIMILAR.Instance.StatusBarLabel.Text = StringTable.Get(272683796);
				eSIMILAR.eSIMILAR.Instance.ProgressBar.Value = 0;
				eSIMILAR.eSIMILAR.Instance.SetFormEnabled(eSIMILAR.eSIMILAR.FolderTree, true);
				eSIMILAR.eSIMILAR.Instance.SetControlsEnabled(eSIMILAR.eSIMILAR.FolderTree, true, true);
			}
			// A cancel or failed load disables the whole set, not just the failed slot.
			if (!IsBusy || !flag)
			{
				IsEnabled = false;
			}
			IsBusy = false;
		}
		return flag;
	}

	/// <summary>
	/// Saves all five slots, starting with the one after CurrentIndex, and stops at the first
	/// failure. For example, from CurrentIndex 2 it saves slots 3, 4, 0, 1, 2, and a full pass ends
	/// on the starting index. It has no cancel, because the button is hidden and the loop ignores
	/// IsBusy.
	/// </summary>
	public bool RunRoundRobin(string ttHash, bool idx, bool pbar, bool handlepd)
	{
		bool flag = true;
		if (IsEnabled)
		{
			if (handlepd)
			{
				Text = StringTable.Get(272662370);
				progressBar.Value = (progressBar.Minimum = 0);
				progressBar.Maximum = 5;
				cancelButton.Visible = false;
			}
			else if (pbar)
			{
				eSIMILAR.eSIMILAR.Instance.SetControlsEnabled(eSIMILAR.eSIMILAR.FolderTree, false, false);
				eSIMILAR.eSIMILAR.Instance.SetFormEnabled(eSIMILAR.eSIMILAR.FolderTree, false);
				eSIMILAR.eSIMILAR.Instance.StatusBarLabel.Text = StringTable.Get(272658581);
				eSIMILAR.eSIMILAR.Instance.ProgressBar.Value = (eSIMILAR.eSIMILAR.Instance.ProgressBar.Minimum = 0);
				eSIMILAR.eSIMILAR.Instance.ProgressBar.Maximum = 5;
			}
			IsBusy = true;
			for (int i = 0; i < 5 & flag; i++)
			{
				CurrentIndex = (CurrentIndex + 1) % 5;
				if (handlepd)
				{
					statusLabel.Text = StringTable.Get(272662273) + (CurrentIndex + 1) + StringTable.Get(272658614);
					progressBar.Increment(1);
					Application.DoEvents();
				}
				else if (pbar)
				{
					eSIMILAR.eSIMILAR.Instance.ProgressBar.Increment(1);
					Application.DoEvents();
				}
				flag = Slots[CurrentIndex].SaveIndex(false, false, ttHash + StringTable.Get(272662337) + (CurrentIndex + 1) + StringTable.Get(272662385), idx);
			}
			if (pbar)
			{
				Application.DoEvents();
				Thread.Sleep(500);
				eSIMILAR.eSIMILAR.Instance.StatusBarLabel.Text = StringTable.Get(272683796);
				eSIMILAR.eSIMILAR.Instance.ProgressBar.Value = 0;
				eSIMILAR.eSIMILAR.Instance.SetFormEnabled(eSIMILAR.eSIMILAR.FolderTree, true);
				eSIMILAR.eSIMILAR.Instance.SetControlsEnabled(eSIMILAR.eSIMILAR.FolderTree, true, true);
			}
			IsBusy = false;
		}
		return flag;
	}

	/// <summary>
	/// On Yes, resets and enables every slot and saves them under LastKey with no progress display.
	/// If the save fails, it shows an error, disables the set and returns false. It returns true
	/// when the user declines.
	/// </summary>
	public bool ConfirmAndLoadAll()
	{
		MessageDialog dialog = new MessageDialog(StringTable.Get(272658597), StringTable.Get(272673007), StringTable.Get(272658636), Font, SystemIcons.Question, 3, DialogResult.None, DialogResult.Yes, DialogResult.No)
		{
			ShowInTaskbar = false
		};
		DialogResult dialogResult = dialog.ShowDialog();
		dialog.Dispose();
		if (DialogResult.Yes == dialogResult)
		{
			for (int i = 0; i < 5; i++)
			{
				Slots[i].ResetIndex(true);
				Slots[i].IsIndexEnabled = true;
			}
			IsEnabled = true;
			if (!RunRoundRobin(LastKey, false, false, false))
			{
				MessageDialog errorDialog = new MessageDialog(StringTable.Get(272658663), string.Empty, StringTable.Get(272658542), Font, SystemIcons.Error, 3, DialogResult.None, DialogResult.None, DialogResult.OK)
				{
					ShowInTaskbar = false
				};
				errorDialog.ShowDialog();
				errorDialog.Dispose();
				IsEnabled = false;
				return false;
			}
		}
		return true;
	}

	public bool ProcessItem(FileEntry3 newPack)
	{
		if (IsEnabled && FindOwner(newPack) == null)
		{
			// When the current slot is full, it moves to the next one and resets it. If that slot
			// is still at or above Threshold, it is reset again with true before the entry is
			// added.
			if (Slots[CurrentIndex].ProcessedCount >= Threshold)
			{
				CurrentIndex = (CurrentIndex + 1) % 5;
				Slots[CurrentIndex].ResetIndex(false);
				Slots[CurrentIndex].ClearUsageFlags(false);
				if (Slots[CurrentIndex].ProcessedCount >= Threshold)
				{
					Slots[CurrentIndex].ResetIndex(true);
				}
			}
			return Slots[CurrentIndex].TryAddEntry(newPack, true, true);
		}
		return false;
	}

	/// <summary>
	/// Returns the first match in slot order 0 to 4, or null.
	/// </summary>
	public FileEntry3 FindOwner(FileEntry3 newPack)
	{
		if (IsEnabled)
		{
			for (int i = 0; i < 5; i++)
			{
				FileEntry3 found = Slots[i].FindEntry(newPack, true, true, false);
				if (found != null)
				{
					return found;
				}
			}
		}
		return null;
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		// This only clears the flag; RunBatch sees it at its next loop check.
		IsBusy = false;
	}

	protected override void Dispose(bool All)
	{
		if (All && components != null)
		{
			components.Dispose();
		}
		base.Dispose(All);
	}

	[System.Diagnostics.DebuggerNonUserCode]
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchProgressForm));
		this.progressBar = new System.Windows.Forms.ProgressBar();
		this.statusLabel = new System.Windows.Forms.Label();
		this.cancelButton = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
		this.progressBar.Location = new System.Drawing.Point(8, 32);
		this.progressBar.Name = StringTable.Get(272662216);
		this.progressBar.Size = new System.Drawing.Size(304, 16);
		this.progressBar.TabIndex = 0;
		this.statusLabel.AutoSize = true;
		this.statusLabel.Location = new System.Drawing.Point(8, 12);
		this.statusLabel.Name = StringTable.Get(272662182);
		this.statusLabel.Size = new System.Drawing.Size(35, 12);
		this.statusLabel.TabIndex = 1;
		this.statusLabel.Text = StringTable.Get(272683445);
		this.cancelButton.Location = new System.Drawing.Point(120, 56);
		this.cancelButton.Name = StringTable.Get(272681638);
		this.cancelButton.Size = new System.Drawing.Size(75, 24);
		this.cancelButton.TabIndex = 2;
		this.cancelButton.Text = StringTable.Get(272681800);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(321, 88);
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.statusLabel);
		this.Controls.Add(this.progressBar);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(272681779))));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Get(272658865);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.Get(272658849);
		this.Load += new System.EventHandler(this.BatchProgressForm_Load);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
