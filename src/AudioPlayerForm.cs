/*
 * Wraps the Windows MCI string interface and the waveOut volume calls in a small tool window with
 * play, stop and pause buttons and a time label. OpenFile and OpenFromStream close any open
 * device, then send commands built from StringTable entries and the file name. The status,
 * position and length queries all share one reply buffer, so every reading comes from the most
 * recent call. A timer started on Load polls the position once a second to refresh the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class AudioPlayerForm : Form
{
    public string CurrentFile;
    private IContainer components;
    private Button playButton;
    private Button stopButton;
    private Button pauseButton;
    private Label timeLabel;
    private Timer positionTimer;
    [DllImport("winmm.dll", EntryPoint="mciSendString")]
    private static extern int mciSendString(string command, StringBuilder returnString, int returnLength, int callback);
    [DllImport("winmm.dll", EntryPoint="waveOutGetVolume")]
    public static extern int waveOutGetVolume(IntPtr device, out uint volume);
    [DllImport("winmm.dll", EntryPoint="waveOutSetVolume")]
    public static extern int waveOutSetVolume(IntPtr device, uint volume);
    /// <summary>
    /// Shared reply buffer for mciSendString, with room for 32 characters; GetStatus, GetPosition
    /// and GetLength each overwrite it.
    /// </summary>
    private StringBuilder mciBuffer = new StringBuilder(0x20);

    public AudioPlayerForm()
    {
        this.InitializeComponent();
    }

    private void AudioPlayerForm_Load(object sender, EventArgs e)
    {
        this.positionTimer.Interval = 0x3e8;
        this.positionTimer.Start();
    }

    /// <summary>
    /// CurrentFile is stored before anything else, so it keeps the new name even when the open
    /// fails. A nonzero MCI return skips the second command and yields false.
    /// </summary>
    public bool OpenFile(string filename)
    {
        this.CurrentFile = filename;
        this.CloseDevice();
        if (mciSendString(StringTable.aij(272734173) + filename + StringTable.aij(272734158), null, 0, 0) != 0)
        {
            return false;
        }
        mciSendString(StringTable.aij(272733969), null, 0, 0);
        return true;
    }

    public bool OpenFromStream(string filename, System.IO.MemoryStream stream)
    {
        this.CurrentFile = filename;
        this.CloseDevice();
        if (mciSendString(StringTable.aij(272734173) + filename + StringTable.aij(272734158), null, 0, 0) != 0)
        {
            return false;
        }
        mciSendString(StringTable.aij(272733969), null, 0, 0);
        return true;
    }

    /// <summary>
    /// Both return codes are ignored, so calling this with nothing open is harmless to the caller.
    /// </summary>
    public void CloseDevice()
    {
        mciSendString(StringTable.aij(272733962), null, 0, 0);
        mciSendString(StringTable.aij(272734015), null, 0, 0);
    }

    /// <summary>
    /// Any status matching neither table string does nothing.
    /// </summary>
    public void TogglePlayback()
    {
        string str = this.GetStatus();
        if (str == StringTable.aij(272734033))
        {
            this.PauseWhenPlaying();
        }
        else if (str == StringTable.aij(272674285))
        {
            mciSendString(StringTable.aij(272734018), null, 0, 0);
        }
    }

    public void PauseWhenPlaying()
    {
        if (this.GetStatus() == StringTable.aij(272734033))
        {
            mciSendString(StringTable.aij(272734068), null, 0, 0);
        }
    }

    /// <summary>
    /// GetStatus overwrites mciBuffer before the position query refills it. int.Parse throws if the
    /// reply is not a plain integer.
    /// </summary>
    public int GetPosition()
    {
        if (this.GetStatus() == StringTable.aij(272674285))
        {
            mciSendString(StringTable.aij(272734063), this.mciBuffer, this.mciBuffer.Capacity, 0);
            return int.Parse(this.mciBuffer.ToString());
        }
        return 0;
    }

    public int GetLength()
    {
        mciSendString(StringTable.aij(272730255), this.mciBuffer, this.mciBuffer.Capacity, 0);
        return int.Parse(this.mciBuffer.ToString());
    }

    /// <summary>
    /// An empty reply is replaced by a fixed table string, so callers never compare against an
    /// empty status.
    /// </summary>
    public string GetStatus()
    {
        mciSendString(StringTable.aij(272730281), this.mciBuffer, this.mciBuffer.Capacity, 0);
        if (this.mciBuffer.ToString() == string.Empty)
        {
            return StringTable.aij(272674275);
        }
        return this.mciBuffer.ToString();
    }

    /// <summary>
    /// Only the low 16 bits of the device volume are returned.
    /// </summary>
    public uint GetVolume()
    {
        uint num;
        waveOutGetVolume(IntPtr.Zero, out num);
        return (num & 0xffff);
    }

    /// <summary>
    /// The low 16 bits are copied into both halves, so both channels get the same level: for
    /// example, 0x8000 becomes 0x80008000.
    /// </summary>
    public void SetVolume(uint Volume)
    {
        uint newValue = (Volume & 0xffff) | (Volume << 0x10);
        waveOutSetVolume(IntPtr.Zero, newValue);
    }

    /// <summary>
    /// Cancelling the close and hiding the form keeps the instance alive for reuse.
    /// </summary>
    private void AudioPlayerForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.CurrentFile = null;
        this.CloseDevice();
        base.Hide();
        e.Cancel = true;
    }

    private void PlayButton_Click(object sender, EventArgs e)
    {
        this.OpenFile(this.CurrentFile);
    }

    private void StopButton_Click(object sender, EventArgs e)
    {
        this.CloseDevice();
    }

    private void PauseButton_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Worked example: a position of 125000 divided by 1000 gives 125, which splits into minutes 2
    /// and seconds 5. Both are padded to two digits around the separator.
    /// </summary>
    private void PositionTimer_Tick(object sender, EventArgs e)
    {
        int num = this.GetPosition() / 0x3e8;
        this.timeLabel.Text = (num / 60).ToString().PadLeft(2, '0') + StringTable.aij(272683796) + (num % 60).ToString().PadLeft(2, '0');
        this.positionTimer.Interval = 0x3e8;
        this.positionTimer.Start();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the three 64-wide buttons left to right, then the label at x=192. The timer is
    /// added to components, so Dispose frees it along with them.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.timeLabel = new Label();
        this.positionTimer = new Timer(this.components);
        this.pauseButton = new Button();
        this.stopButton = new Button();
        this.playButton = new Button();
        base.SuspendLayout();
        this.timeLabel.Font = new Font(StringTable.aij(272669820), 21.75f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
        this.timeLabel.Location = new Point(0xc0, 0);
        this.timeLabel.Name = StringTable.aij(272730309);
        this.timeLabel.Size = new Size(0x80, 0x20);
        this.timeLabel.TabIndex = 4;
        this.timeLabel.Text = StringTable.aij(272674079);
        this.timeLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.positionTimer.Tick += new EventHandler(this.PositionTimer_Tick);
        this.pauseButton.ForeColor = Color.Blue;
        this.pauseButton.Location = new Point(0x80, 0);
        this.pauseButton.Name = StringTable.aij(272730366);
        this.pauseButton.Size = new Size(0x40, 0x20);
        this.pauseButton.TabIndex = 3;
        this.pauseButton.Text = StringTable.aij(272730129);
        this.pauseButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        this.pauseButton.UseVisualStyleBackColor = true;
        this.pauseButton.Click += new EventHandler(this.PauseButton_Click);
        this.stopButton.Location = new Point(0x40, 0);
        this.stopButton.Name = StringTable.aij(272730140);
        this.stopButton.Size = new Size(0x40, 0x20);
        this.stopButton.TabIndex = 2;
        this.stopButton.Text = StringTable.aij(272730166);
        this.stopButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        this.stopButton.UseVisualStyleBackColor = true;
        this.stopButton.Click += new EventHandler(this.StopButton_Click);
        this.playButton.ForeColor = Color.Green;
        this.playButton.Location = new Point(0, 0);
        this.playButton.Name = StringTable.aij(272730173);
        this.playButton.Size = new Size(0x40, 0x20);
        this.playButton.TabIndex = 1;
        this.playButton.Text = StringTable.aij(272730199);
        this.playButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        this.playButton.UseVisualStyleBackColor = true;
        this.playButton.Click += new EventHandler(this.PlayButton_Click);
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x141, 0x20);
        base.Controls.Add(this.timeLabel);
        base.Controls.Add(this.pauseButton);
        base.Controls.Add(this.stopButton);
        base.Controls.Add(this.playButton);
        base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        base.Name = StringTable.aij(272730178);
        this.Text = StringTable.aij(272730227);
        base.FormClosing += new FormClosingEventHandler(this.AudioPlayerForm_FormClosing);
        base.Load += new EventHandler(this.AudioPlayerForm_Load);
        base.ResumeLayout(false);
    }
}
