/*
 * Builds a fixed-size message box and reports the user's choices through public fields. It holds
 * an icon, message and details text, up to three result buttons, up to three check boxes, and an
 * optional row of five radio buttons or a single drop-down list. Every constructor either fills
 * the controls directly or hands everything to ApplyOptions, which creates the controls, shows
 * only those given non-empty text or a non-None result, and lays out the radio row. While the form
 * is open, click and CheckedChanged handlers copy state into the public fields, and FormClosed
 * then records the checked radio and the chosen list index. Load can play a system sound matched
 * to the icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Once the form closes, results live in the public fields and in DialogResult, which a button
/// click sets from the result kept in that button's Tag.
/// </summary>
public sealed class MessageDialog : Form
{
    /// <summary>
    /// Set to 1, 2 or 3 by the matching button's click handler, and stays 0 when the form closes by
    /// any other route.
    /// </summary>
    public int ClickedResultIndex;
    /// <summary>
    /// PlaySoundOnShow is read once, in the Load handler. The check-box fields follow each box
    /// through CheckedChanged, so a field turns true only when its box's Checked value actually
    /// changes. ApplyOptions setting Checked to true from the initial false raises that event and
    /// so seeds the field. The first constructor never sets Checked, which leaves all three false.
    /// </summary>
    public bool PlaySoundOnShow, FirstCheckBoxChecked, SecondCheckBoxChecked, ThirdCheckBoxChecked;
    /// <summary>
    /// SelectedRadioIndex is 1-based and keeps its initializer of 1 only under the first
    /// constructor. ApplyOptions overwrites it with the caller's value, which most overloads pass
    /// as 0, so no radio starts checked. SelectedComboIndex is 0-based.
    /// </summary>
    public int SelectedRadioIndex = 1, SelectedComboIndex;

    /// <summary>
    /// Button-text overload: a button is shown only when its text is non-null, and its result is
    /// stored in Tag for the click handler. A check box is shown only when its text differs from
    /// the empty string. The first check box, radios and lists are always hidden, the details label
    /// is cleared, and the font is left alone. icon must be non-null because ToBitmap is called on
    /// it.
    /// </summary>
    public MessageDialog(bool playSound, string message, string caption, Icon icon, int defaultButton, string firstText, DialogResult firstResult, string secondText, DialogResult secondResult, string thirdText, DialogResult thirdResult, string secondCheckText, string secondCheckToolTip, string thirdCheckText, string thirdCheckToolTip)
    {
        this.InitializeComponent();
        this.detailsLabel.Text = string.Empty;
        this.firstCheckBox.Visible = false;
        this.radioButton1.Visible = this.radioButton2.Visible = this.radioButton3.Visible = this.radioButton4.Visible = this.radioButton5.Visible = false;
        this.comboBox1.Visible = this.comboBox2.Visible = this.comboBox3.Visible = this.comboBox4.Visible = this.comboBox5.Visible = false;
        PlaySoundOnShow = playSound;
        this.messageLabel.Text = message;
        this.Text = caption;
        Icon = icon;
        this.iconPictureBox.Image = icon.ToBitmap();

        if (firstText != null)
        {
            this.firstButton.Text = firstText;
            this.firstButton.Visible = this.firstButton.Enabled = true;
            this.firstButton.Tag = firstResult;
        }
        else
        {
            this.firstButton.Visible = this.firstButton.Enabled = false;
        }
        if (secondText != null)
        {
            this.secondButton.Text = secondText;
            this.secondButton.Visible = this.secondButton.Enabled = true;
            this.secondButton.Tag = secondResult;
        }
        else
        {
            this.secondButton.Visible = this.secondButton.Enabled = false;
        }
        if (thirdText != null)
        {
            this.thirdButton.Text = thirdText;
            this.thirdButton.Visible = this.thirdButton.Enabled = true;
            this.thirdButton.Tag = thirdResult;
        }
        else
        {
            this.thirdButton.Visible = this.thirdButton.Enabled = false;
        }

        if (secondCheckText != string.Empty)
        {
            this.secondCheckBox.Text = secondCheckText;
            this.toolTip.SetToolTip(this.secondCheckBox, secondCheckToolTip);
        }
        else
        {
            this.secondCheckBox.Visible = false;
        }
        if (thirdCheckText != string.Empty)
        {
            this.thirdCheckBox.Text = thirdCheckText;
            this.toolTip.SetToolTip(this.thirdCheckBox, thirdCheckToolTip);
        }
        else
        {
            this.thirdCheckBox.Visible = false;
        }

        // A value other than 1, 2 or 3 sets neither focus nor an Enter-key button. Unlike
        // ApplyOptions, this overload also makes the chosen button the AcceptButton, so Enter
        // clicks it from anywhere on the form.
        if ((defaultButton == 1))
        {
            this.ActiveControl = this.firstButton;
            this.AcceptButton = this.firstButton;
        }
        if ((defaultButton == 2))
        {
            this.ActiveControl = this.secondButton;
            this.AcceptButton = this.secondButton;
        }
        if ((defaultButton == 3))
        {
            this.ActiveControl = this.thirdButton;
            this.AcceptButton = this.thirdButton;
        }
    }

    /// <summary>
    /// Result-only overload: the empty button texts make ApplyOptions label each shown button
    /// through GetButtonText. Radio index 0, the empty radio and first-check texts, and the null
    /// list leave all of those controls hidden, with no radio checked.
    /// </summary>
    public MessageDialog(bool playSound, string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult)
    {
        this.ApplyOptions(playSound, message, details, caption, font, icon, defaultButton, firstResult, "", secondResult, "", thirdResult, "", 0, "", "", "", "", "", "", "", false, "", "", false, "", "", false, null, 0);
    }
    
    /// <summary>
    /// A non-empty button text replaces the standard label for that result, while an empty one
    /// keeps it.
    /// </summary>
    public MessageDialog(bool playSound, string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText)
    {
        this.ApplyOptions(playSound, message, details, caption, font, icon, defaultButton, firstResult, firstText, secondResult, secondText, thirdResult, thirdText, 0, "", "", "", "", "", "", "", false, "", "", false, "", "", false, null, 0);
    }

    /// <summary>
    /// Adds the second and third check boxes with their tooltips and starting states, and the first
    /// check box stays hidden.
    /// </summary>
    public MessageDialog(bool playSound, string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string secondCheckText, string secondCheckToolTip, bool secondChecked, string thirdCheckText, string thirdCheckToolTip, bool thirdChecked)
    {
        this.ApplyOptions(playSound, message, details, caption, font, icon, defaultButton, firstResult, "", secondResult, "", thirdResult, "", 0, "", "", "", "", "", "", "", false, secondCheckText, secondCheckToolTip, secondChecked, thirdCheckText, thirdCheckToolTip, thirdChecked, null, 0);
    }

    public MessageDialog(bool playSound, string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText, string secondCheckText, string secondCheckToolTip, bool secondChecked, string thirdCheckText, string thirdCheckToolTip, bool thirdChecked)
    {
        this.ApplyOptions(playSound, message, details, caption, font, icon, defaultButton, firstResult, firstText, secondResult, secondText, thirdResult, thirdText, 0, "", "", "", "", "", "", "", false, secondCheckText, secondCheckToolTip, secondChecked, thirdCheckText, thirdCheckToolTip, thirdChecked, null, 0);
    }

    /// <summary>
    /// This overload and the ones after it take no sound flag and pass true, so Load plays a sound
    /// when the icon matches a system icon.
    /// </summary>
    public MessageDialog(string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult)
    {
        this.ApplyOptions(true, message, details, caption, font, icon, defaultButton, firstResult, "", secondResult, "", thirdResult, "", 0, "", "", "", "", "", "", "", false, "", "", false, "", "", false, null, 0);
    }

    /// <summary>
    /// This and the overload taking first-check text with a list are the only overloads that pass
    /// first-check-box text on; every other overload passes empty text, which hides that box.
    /// </summary>
    public MessageDialog(string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string firstCheckText, string firstCheckToolTip, bool firstChecked, string secondCheckText, string secondCheckToolTip, bool secondChecked, string thirdCheckText, string thirdCheckToolTip, bool thirdChecked)
    {
        this.ApplyOptions(true, message, details, caption, font, icon, defaultButton, firstResult, "", secondResult, "", thirdResult, "", 0, "", "", "", "", "", firstCheckText, firstCheckToolTip, firstChecked, secondCheckText, secondCheckToolTip, secondChecked, thirdCheckText, thirdCheckToolTip, thirdChecked, null, 0);
    }

    public MessageDialog(string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string secondCheckText, string secondCheckToolTip, bool secondChecked, string thirdCheckText, string thirdCheckToolTip, bool thirdChecked)
    {
        this.ApplyOptions(true, message, details, caption, font, icon, defaultButton, firstResult, "", secondResult, "", thirdResult, "", 0, "", "", "", "", "", "", "", false, secondCheckText, secondCheckToolTip, secondChecked, thirdCheckText, thirdCheckToolTip, thirdChecked, null, 0);
    }

    /// <summary>
    /// comboPosition picks which of the five list slots, 1 to 5, is shown and filled from
    /// comboItems; any other value, or a null list, shows none.
    /// </summary>
    public MessageDialog(string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string secondCheckText, string secondCheckToolTip, bool secondChecked, string thirdCheckText, string thirdCheckToolTip, bool thirdChecked, List<string> comboItems, int comboPosition)
    {
        this.ApplyOptions(true, message, details, caption, font, icon, defaultButton, firstResult, "", secondResult, "", thirdResult, "", 0, "", "", "", "", "", "", "", false, secondCheckText, secondCheckToolTip, secondChecked, thirdCheckText, thirdCheckToolTip, thirdChecked, comboItems, comboPosition);
    }
    public MessageDialog(string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, string firstCheckText, string firstCheckToolTip, bool firstChecked, string secondCheckText, string secondCheckToolTip, bool secondChecked, string thirdCheckText, string thirdCheckToolTip, bool thirdChecked, List<string> comboItems, int comboPosition)
    {
        this.ApplyOptions(true, message, details, caption, font, icon, defaultButton, firstResult, "", secondResult, "", thirdResult, "", 0, "", "", "", "", "", firstCheckText, firstCheckToolTip, firstChecked, secondCheckText, secondCheckToolTip, secondChecked, thirdCheckText, thirdCheckToolTip, thirdChecked, comboItems, comboPosition);
    }
    
    /// <summary>
    /// selectedRadio is 1-based, and a radio is shown only when its text is non-empty. Checked is
    /// applied by index whether or not that radio is shown.
    /// </summary>
    public MessageDialog(string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, DialogResult secondResult, DialogResult thirdResult, int selectedRadio, string radio1Text, string radio2Text, string radio3Text, string radio4Text, string radio5Text, string secondCheckText, string secondCheckToolTip, bool secondChecked, string thirdCheckText, string thirdCheckToolTip, bool thirdChecked)
    {
        this.ApplyOptions(true, message, details, caption, font, icon, defaultButton, firstResult, "", secondResult, "", thirdResult, "", selectedRadio, radio1Text, radio2Text, radio3Text, radio4Text, radio5Text, "", "", false, secondCheckText, secondCheckToolTip, secondChecked, thirdCheckText, thirdCheckToolTip, thirdChecked, null, 0);
    }

    /// <summary>
    /// Combines custom button texts with the radio row, again with empty text falling back to the
    /// standard label.
    /// </summary>
    public MessageDialog(string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText, int selectedRadio, string radio1Text, string radio2Text, string radio3Text, string radio4Text, string radio5Text, string secondCheckText, string secondCheckToolTip, bool secondChecked, string thirdCheckText, string thirdCheckToolTip, bool thirdChecked)
    {
        this.ApplyOptions(true, message, details, caption, font, icon, defaultButton, firstResult, firstText, secondResult, secondText, thirdResult, thirdText, selectedRadio, radio1Text, radio2Text, radio3Text, radio4Text, radio5Text, "", "", false, secondCheckText, secondCheckToolTip, secondChecked, thirdCheckText, thirdCheckToolTip, thirdChecked, null, 0);
    }

    protected override CreateParams CreateParams
    {
        // The link demand requires direct callers to hold unmanaged-code permission under code
        // access security.
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        get
        {
            CreateParams createParams = base.CreateParams;
            // ORs bit 512 into the window-class style that the base Form computed, so every other
            // bit is kept; class styles take effect when the window handle is created.
            createParams.ClassStyle = createParams.ClassStyle | 512;
            return createParams;
        }
    }
    /// <summary>
    /// Returns the standard label for a result, looked up in StringTable. DialogResult.None and any
    /// value without a case return the empty string.
    /// </summary>
    public string GetButtonText(DialogResult result)
    {
        string text = string.Empty;
        switch (result)
        {
            case DialogResult.Abort:
                text = StringTable.aij(272681800);
                break;

            case DialogResult.Cancel:
                text = StringTable.aij(272681685);
                break;

            case DialogResult.Ignore:
                text = StringTable.aij(272682576);
                break;

            case DialogResult.No:
                text = StringTable.aij(272682591);
                break;

            case DialogResult.OK:
                text = StringTable.aij(272681492);
                break;

            case DialogResult.Retry:
                text = StringTable.aij(272682568);
                break;

            case DialogResult.Yes:
                text = StringTable.aij(272682613);
                break;
        }
        return text;
    }
    /// <summary>
    /// Builds the controls and applies every option in one pass, and each constructor calls it
    /// exactly once. Because it starts with InitializeComponent, every call creates a fresh set of
    /// controls and adds it to Controls. Empty strings decide what is hidden or defaulted, and icon
    /// must be non-null for ToBitmap.
    /// </summary>
    public void ApplyOptions(bool playSound, string message, string details, string caption, Font font, Icon icon, int defaultButton, DialogResult firstResult, string firstText, DialogResult secondResult, string secondText, DialogResult thirdResult, string thirdText, int selectedRadio, string radio1Text, string radio2Text, string radio3Text, string radio4Text, string radio5Text, string firstCheckText, string firstCheckToolTip, bool firstChecked, string secondCheckText, string secondCheckToolTip, bool secondChecked, string thirdCheckText, string thirdCheckToolTip, bool thirdChecked, List<string> comboItems, int comboPosition)
    {
        this.InitializeComponent();

        // A null font keeps the default. A given font passes down to child controls that have no
        // font of their own, which excludes messageLabel because InitializeComponent gives it one.
        if (font != null)
        {
            this.Font = font;
        }

        PlaySoundOnShow = playSound;
        this.messageLabel.Text = message;
        // The details text must be in place before the radio row is laid out, because
        // radioButton1's X is computed from this label's PreferredWidth.
        this.detailsLabel.Text = details;
        this.Text = caption;
        SelectedRadioIndex = selectedRadio;
        Icon = icon;
        this.iconPictureBox.Image = icon.ToBitmap();

        // A result of 0, which is DialogResult.None, hides and disables the button, so callers
        // drop a button by passing None.
        if ((int)firstResult != 0)
        {
            // For example, DialogResult.Yes with "" shows the Yes label from GetButtonText, while
            // Yes with "Save" shows Save and still returns Yes.
            this.firstButton.Text = firstText != string.Empty ? firstText : this.GetButtonText(firstResult);
            this.firstButton.Visible = this.firstButton.Enabled = true;
            this.firstButton.Tag = firstResult;
        }
        else
        {
            this.firstButton.Visible = this.firstButton.Enabled = false;
        }
        if ((int)secondResult != 0)
        {
            this.secondButton.Text = secondText != string.Empty ? secondText : this.GetButtonText(secondResult);
            this.secondButton.Visible = this.secondButton.Enabled = true;
            this.secondButton.Tag = secondResult;
        }
        else
        {
            this.secondButton.Visible = this.secondButton.Enabled = false;
        }
        if ((int)thirdResult != 0)
        {
            this.thirdButton.Text = thirdText != string.Empty ? thirdText : this.GetButtonText(thirdResult);
            this.thirdButton.Visible = this.thirdButton.Enabled = true;
            this.thirdButton.Tag = thirdResult;
        }
        else
        {
            this.thirdButton.Visible = this.thirdButton.Enabled = false;
        }

        // Setting Checked to true raises CheckedChanged, which copies the state into
        // FirstCheckBoxChecked. A false value changes nothing, so the field keeps false.
        if (firstCheckText != string.Empty)
        {
            this.firstCheckBox.Text = firstCheckText;
            this.firstCheckBox.Checked = firstChecked;
            this.toolTip.SetToolTip(this.firstCheckBox, firstCheckToolTip);
        }
        else
        {
            this.firstCheckBox.Visible = false;
        }

        if (secondCheckText != string.Empty)
        {
            this.secondCheckBox.Text = secondCheckText;
            this.secondCheckBox.Checked = secondChecked;
            this.toolTip.SetToolTip(this.secondCheckBox, secondCheckToolTip);
        }
        else
        {
            this.secondCheckBox.Visible = false;
        }

        if (thirdCheckText != string.Empty)
        {
            this.thirdCheckBox.Text = thirdCheckText;
            this.thirdCheckBox.Checked = thirdChecked;
            this.toolTip.SetToolTip(this.thirdCheckBox, thirdCheckToolTip);
        }
        else
        {
            this.thirdCheckBox.Visible = false;
        }

        // Visible and Enabled follow whether text was given, while Checked comes only from
        // SelectedRadioIndex.
        this.radioButton1.Visible = this.radioButton1.Enabled = radio1Text != string.Empty;
        this.radioButton1.Text = radio1Text;
        this.radioButton1.Checked = SelectedRadioIndex == 1;
        // Radios run left to right from the end of the details text. For example, detailsLabel at
        // X 64 with PreferredWidth 120 puts radioButton1 at X 184, and if it auto-sizes to 50
        // wide, radioButton2 lands at 234. Hidden radios still add their width, because the chain
        // reads Size and not Visible.
        this.radioButton1.Location = new Point(this.detailsLabel.Location.X + this.detailsLabel.PreferredWidth, this.radioButton1.Location.Y);

        this.radioButton2.Visible = this.radioButton2.Enabled = radio2Text != string.Empty;
        this.radioButton2.Text = radio2Text;
        this.radioButton2.Checked = SelectedRadioIndex == 2;
        this.radioButton2.Location = new Point(this.radioButton1.Location.X + this.radioButton1.Size.Width, this.radioButton2.Location.Y);

        this.radioButton3.Visible = this.radioButton3.Enabled = radio3Text != string.Empty;
        this.radioButton3.Text = radio3Text;
        this.radioButton3.Checked = SelectedRadioIndex == 3;
        this.radioButton3.Location = new Point(this.radioButton2.Location.X + this.radioButton2.Size.Width, this.radioButton3.Location.Y);

        this.radioButton4.Visible = this.radioButton4.Enabled = radio4Text != string.Empty;
        this.radioButton4.Text = radio4Text;
        this.radioButton4.Checked = SelectedRadioIndex == 4;
        this.radioButton4.Location = new Point(this.radioButton3.Location.X + this.radioButton3.Size.Width, this.radioButton4.Location.Y);

        this.radioButton5.Visible = this.radioButton5.Enabled = radio5Text != string.Empty;
        this.radioButton5.Text = radio5Text;
        this.radioButton5.Checked = SelectedRadioIndex == 5;
        this.radioButton5.Location = new Point(this.radioButton4.Location.X + this.radioButton4.Size.Width, this.radioButton5.Location.Y);

        // At most one list is shown: the one whose slot equals comboPosition. It is filled and its
        // first item selected, so comboItems needs at least one entry or setting SelectedIndex to
        // 0 throws ArgumentOutOfRangeException. Lists keep their designer positions and are not
        // moved with the radios.
        this.comboBox1.Visible = this.comboBox1.Enabled = comboItems != null && (comboPosition == 1);
        if (comboItems != null && (comboPosition == 1))
        {
            this.comboBox1.Items.AddRange(comboItems.ToArray());
            this.comboBox1.SelectedIndex = 0;
        }

        this.comboBox2.Visible = this.comboBox2.Enabled = comboItems != null && (comboPosition == 2);
        if (comboItems != null && (comboPosition == 2))
        {
            this.comboBox2.Items.AddRange(comboItems.ToArray());
            this.comboBox2.SelectedIndex = 0;
        }

        this.comboBox3.Visible = this.comboBox3.Enabled = comboItems != null && (comboPosition == 3);
        if (comboItems != null && (comboPosition == 3))
        {
            this.comboBox3.Items.AddRange(comboItems.ToArray());
            this.comboBox3.SelectedIndex = 0;
        }

        this.comboBox4.Visible = this.comboBox4.Enabled = comboItems != null && (comboPosition == 4);
        if (comboItems != null && (comboPosition == 4))
        {
            this.comboBox4.Items.AddRange(comboItems.ToArray());
            this.comboBox4.SelectedIndex = 0;
        }

        this.comboBox5.Visible = this.comboBox5.Enabled = comboItems != null && (comboPosition == 5);
        if (comboItems != null && (comboPosition == 5))
        {
            this.comboBox5.Items.AddRange(comboItems.ToArray());
            this.comboBox5.SelectedIndex = 0;
        }

        // Only focus moves to the chosen button here, and AcceptButton stays unset, so Enter acts
        // on the focused control.
        if ((defaultButton == 1))
        {
            this.ActiveControl = this.firstButton;
        }
        if ((defaultButton == 2))
        {
            this.ActiveControl = this.secondButton;
        }
        if ((defaultButton == 3))
        {
            this.ActiveControl = this.thirdButton;
        }
    }
    /// <summary>
    /// Icon has no == operator, so these are reference comparisons: only the very instance returned
    /// by a SystemIcons property matches. Branches are tried in order, the first match plays, and
    /// any other icon plays nothing.
    /// </summary>
    private void MessageDialog_Load(object sender, EventArgs e)
    {
        if (PlaySoundOnShow)
        {
            if ((Icon == SystemIcons.Asterisk))
            {
                System.Media.SystemSounds.Asterisk.Play();
            }
            else if ((Icon == SystemIcons.Warning))
            {
                System.Media.SystemSounds.Beep.Play();
            }
            else if (Icon == SystemIcons.Exclamation || Icon == SystemIcons.Information)
            {
                System.Media.SystemSounds.Exclamation.Play();
            }
            else if ((Icon == SystemIcons.Error || (Icon == SystemIcons.Hand)))
            {
                System.Media.SystemSounds.Hand.Play();
            }
            else if ((Icon == SystemIcons.Question))
            {
                System.Media.SystemSounds.Question.Play();
            }
        }
    }
    /// <summary>
    /// Records the slot and copies the Tag result into DialogResult. A non-None DialogResult closes
    /// a form shown modally. Tag is set only when the button was configured, and otherwise the
    /// button is disabled and hidden.
    /// </summary>
    private void FirstButton_Click(object sender, EventArgs e)
    {
        this.ClickedResultIndex = 1;
        this.DialogResult = (DialogResult)this.firstButton.Tag;
    }

    private void SecondButton_Click(object sender, EventArgs e)
    {
        this.ClickedResultIndex = 2;
        this.DialogResult = (DialogResult)this.secondButton.Tag;
    }

    private void ThirdButton_Click(object sender, EventArgs e)
    {
        this.ClickedResultIndex = 3;
        this.DialogResult = (DialogResult)this.thirdButton.Tag;
    }

    /// <summary>
    /// Mirrors the box into the public field while the form is open, so the caller can read the
    /// field after the form closes.
    /// </summary>
    private void FirstCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.FirstCheckBoxChecked = this.firstCheckBox.Checked;
    }

    private void SecondCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.SecondCheckBoxChecked = this.secondCheckBox.Checked;
    }

    private void ThirdCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        this.ThirdCheckBoxChecked = this.thirdCheckBox.Checked;
    }

    private void MessageDialog_Activated(object sender, EventArgs e)
    {
    }

    private void MessageDialog_Deactivate(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Captures the final radio and list choices at close. If no radio is checked,
    /// SelectedRadioIndex keeps what ApplyOptions set, for example 0. ApplyOptions shows at most
    /// one list, so the chain takes that list's 0-based index. With no list visible,
    /// SelectedComboIndex stays 0.
    /// </summary>
    private void MessageDialog_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (this.radioButton1.Checked)
        {
            this.SelectedRadioIndex = 1;
        }
        else if (this.radioButton2.Checked)
        {
            this.SelectedRadioIndex = 2;
        }
        else if (this.radioButton3.Checked)
        {
            this.SelectedRadioIndex = 3;
        }
        else if (this.radioButton4.Checked)
        {
            this.SelectedRadioIndex = 4;
        }
        else if (this.radioButton5.Checked)
        {
            this.SelectedRadioIndex = 5;
        }

        if (this.comboBox1.Visible)
        {
            this.SelectedComboIndex = this.comboBox1.SelectedIndex;
        }
        else if (this.comboBox2.Visible)
        {
            this.SelectedComboIndex = this.comboBox2.SelectedIndex;
        }
        else if (this.comboBox3.Visible)
        {
            this.SelectedComboIndex = this.comboBox3.SelectedIndex;
        }
        else if (this.comboBox4.Visible)
        {
            this.SelectedComboIndex = this.comboBox4.SelectedIndex;
        }
        else if (this.comboBox5.Visible)
        {
            this.SelectedComboIndex = this.comboBox5.SelectedIndex;
        }
    }

    /// <summary>
    /// Disposes the container, which owns the tooltip, and then lets the base form release its
    /// controls and handle.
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
    /// Creates every control, places it on a 530 by 170 fixed dialog centred on its parent, and
    /// wires the handlers. The buttons sit bottom-right with tab indices 3, 2 and 1, so the third
    /// button comes first in tab order. Radios and lists share one row with matching X slots, and
    /// ApplyOptions moves only the radios. Names and placeholder texts come from StringTable. Both
    /// labels turn UseMnemonic off, so an ampersand shows literally.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.firstButton = new Button();
        this.secondButton = new Button();
        this.thirdButton = new Button();
        this.thirdCheckBox = new CheckBox();
        this.messageLabel = new Label();
        this.secondCheckBox = new CheckBox();
        this.toolTip = new ToolTip(this.components);
        this.iconPictureBox = new PictureBox();
        this.detailsLabel = new Label();
        this.radioButton1 = new RadioButton();
        this.radioButton2 = new RadioButton();
        this.radioButton3 = new RadioButton();
        this.radioButton4 = new RadioButton();
        this.radioButton5 = new RadioButton();
        this.firstCheckBox = new CheckBox();
        this.comboBox1 = new ComboBox();
        this.comboBox2 = new ComboBox();
        this.comboBox3 = new ComboBox();
        this.comboBox4 = new ComboBox();
        this.comboBox5 = new ComboBox();
        ((System.ComponentModel.ISupportInitialize)this.iconPictureBox).BeginInit();
        this.SuspendLayout();
        this.firstButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        this.firstButton.Location = new Point(296, 141);
        this.firstButton.Name = StringTable.aij(272682592);
        this.firstButton.Size = new Size(75, 23);
        this.firstButton.TabIndex = 3;
        this.firstButton.UseVisualStyleBackColor = true;
        this.firstButton.Click += new EventHandler(this.FirstButton_Click);
        this.secondButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        this.secondButton.Location = new Point(371, 141);
        this.secondButton.Name = StringTable.aij(272682898);
        this.secondButton.Size = new Size(75, 23);
        this.secondButton.TabIndex = 2;
        this.secondButton.UseVisualStyleBackColor = true;
        this.secondButton.Click += new EventHandler(this.SecondButton_Click);
        this.thirdButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        this.thirdButton.Location = new Point(446, 141);
        this.thirdButton.Name = StringTable.aij(272682908);
        this.thirdButton.Size = new Size(75, 23);
        this.thirdButton.TabIndex = 1;
        this.thirdButton.UseVisualStyleBackColor = true;
        this.thirdButton.Click += new EventHandler(this.ThirdButton_Click);
        this.thirdCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.thirdCheckBox.AutoSize = true;
        this.thirdCheckBox.Location = new Point(16, 142);
        this.thirdCheckBox.Name = StringTable.aij(272682894);
        this.thirdCheckBox.Size = new Size(15, 14);
        this.thirdCheckBox.TabIndex = 4;
        this.thirdCheckBox.UseVisualStyleBackColor = true;
        this.thirdCheckBox.CheckedChanged += new EventHandler(this.ThirdCheckBox_CheckedChanged);
        this.messageLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.messageLabel.Font = new Font(StringTable.aij(272682716), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
        this.messageLabel.Location = new Point(64, 8);
        this.messageLabel.Name = StringTable.aij(272684656);
        this.messageLabel.Size = new Size(457, 64);
        this.messageLabel.TabIndex = 4;
        this.messageLabel.Text = StringTable.aij(272682912);
        this.messageLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.messageLabel.UseMnemonic = false;
        this.secondCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.secondCheckBox.AutoSize = true;
        this.secondCheckBox.Location = new Point(16, 125);
        this.secondCheckBox.Name = StringTable.aij(272682960);
        this.secondCheckBox.Size = new Size(15, 14);
        this.secondCheckBox.TabIndex = 5;
        this.secondCheckBox.UseVisualStyleBackColor = true;
        this.secondCheckBox.CheckedChanged += new EventHandler(this.SecondCheckBox_CheckedChanged);
        this.iconPictureBox.Location = new Point(16, 20);
        this.iconPictureBox.Name = StringTable.aij(272681758);
        this.iconPictureBox.Size = new Size(32, 32);
        this.iconPictureBox.TabIndex = 6;
        this.iconPictureBox.TabStop = false;
        this.detailsLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.detailsLabel.Location = new Point(64, 82);
        this.detailsLabel.Name = StringTable.aij(272682954);
        this.detailsLabel.Size = new Size(457, 79);
        this.detailsLabel.TabIndex = 7;
        this.detailsLabel.Text = StringTable.aij(272683445);
        this.detailsLabel.UseMnemonic = false;
        this.radioButton1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.radioButton1.AutoSize = true;
        this.radioButton1.Location = new Point(150, 80);
        this.radioButton1.Name = StringTable.aij(272683006);
        this.radioButton1.Size = new Size(54, 16);
        this.radioButton1.TabIndex = 8;
        this.radioButton1.TabStop = true;
        this.radioButton1.Text = StringTable.aij(272682989);
        this.radioButton1.UseVisualStyleBackColor = true;
        this.radioButton2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.radioButton2.AutoSize = true;
        this.radioButton2.Location = new Point(230, 80);
        this.radioButton2.Name = StringTable.aij(272682782);
        this.radioButton2.Size = new Size(54, 16);
        this.radioButton2.TabIndex = 9;
        this.radioButton2.TabStop = true;
        this.radioButton2.Text = StringTable.aij(272682765);
        this.radioButton2.UseVisualStyleBackColor = true;
        this.radioButton3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.radioButton3.AutoSize = true;
        this.radioButton3.Location = new Point(305, 80);
        this.radioButton3.Name = StringTable.aij(272682814);
        this.radioButton3.Size = new Size(54, 16);
        this.radioButton3.TabIndex = 10;
        this.radioButton3.TabStop = true;
        this.radioButton3.Text = StringTable.aij(272682797);
        this.radioButton3.UseVisualStyleBackColor = true;
        this.radioButton4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.radioButton4.AutoSize = true;
        this.radioButton4.Location = new Point(382, 80);
        this.radioButton4.Name = StringTable.aij(272682846);
        this.radioButton4.Size = new Size(54, 16);
        this.radioButton4.TabIndex = 11;
        this.radioButton4.TabStop = true;
        this.radioButton4.Text = StringTable.aij(272682829);
        this.radioButton4.UseVisualStyleBackColor = true;
        this.radioButton5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.radioButton5.AutoSize = true;
        this.radioButton5.Location = new Point(455, 80);
        this.radioButton5.Name = StringTable.aij(272682878);
        this.radioButton5.Size = new Size(54, 16);
        this.radioButton5.TabIndex = 12;
        this.radioButton5.TabStop = true;
        this.radioButton5.Text = StringTable.aij(272682861);
        this.radioButton5.UseVisualStyleBackColor = true;
        this.firstCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.firstCheckBox.AutoSize = true;
        this.firstCheckBox.Location = new Point(16, 108);
        this.firstCheckBox.Name = StringTable.aij(272679070);
        this.firstCheckBox.Size = new Size(15, 14);
        this.firstCheckBox.TabIndex = 6;
        this.firstCheckBox.UseVisualStyleBackColor = true;
        this.firstCheckBox.CheckedChanged += new EventHandler(this.FirstCheckBox_CheckedChanged);
        this.comboBox1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Location = new Point(150, 77);
        this.comboBox1.Name = StringTable.aij(272679088);
        this.comboBox1.Size = new Size(83, 20);
        this.comboBox1.TabIndex = 14;
        this.comboBox2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox2.FormattingEnabled = true;
        this.comboBox2.Location = new Point(230, 77);
        this.comboBox2.Name = StringTable.aij(272679076);
        this.comboBox2.Size = new Size(80, 20);
        this.comboBox2.TabIndex = 15;
        this.comboBox3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox3.FormattingEnabled = true;
        this.comboBox3.Location = new Point(305, 77);
        this.comboBox3.Name = StringTable.aij(272679128);
        this.comboBox3.Size = new Size(81, 20);
        this.comboBox3.TabIndex = 16;
        this.comboBox4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox4.FormattingEnabled = true;
        this.comboBox4.Location = new Point(382, 77);
        this.comboBox4.Name = StringTable.aij(272679116);
        this.comboBox4.Size = new Size(76, 20);
        this.comboBox4.TabIndex = 17;
        this.comboBox5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
        this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox5.FormattingEnabled = true;
        this.comboBox5.Location = new Point(455, 77);
        this.comboBox5.Name = StringTable.aij(272679136);
        this.comboBox5.Size = new Size(66, 20);
        this.comboBox5.TabIndex = 18;
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(530, 170);
        this.Controls.Add(this.firstCheckBox);
        this.Controls.Add(this.secondCheckBox);
        this.Controls.Add(this.thirdCheckBox);
        this.Controls.Add(this.comboBox5);
        this.Controls.Add(this.comboBox4);
        this.Controls.Add(this.comboBox3);
        this.Controls.Add(this.comboBox2);
        this.Controls.Add(this.comboBox1);
        this.Controls.Add(this.firstButton);
        this.Controls.Add(this.secondButton);
        this.Controls.Add(this.thirdButton);
        this.Controls.Add(this.radioButton5);
        this.Controls.Add(this.radioButton4);
        this.Controls.Add(this.radioButton3);
        this.Controls.Add(this.radioButton2);
        this.Controls.Add(this.radioButton1);
        this.Controls.Add(this.detailsLabel);
        this.Controls.Add(this.iconPictureBox);
        this.Controls.Add(this.messageLabel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.aij(272678932);
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.aij(272678932);
        this.Activated += new EventHandler(this.MessageDialog_Activated);
        this.Deactivate += new EventHandler(this.MessageDialog_Deactivate);
        this.FormClosed += new FormClosedEventHandler(this.MessageDialog_FormClosed);
        this.Load += new EventHandler(this.MessageDialog_Load);
        ((System.ComponentModel.ISupportInitialize)this.iconPictureBox).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Owns the tooltip, so Dispose releases it together with the form.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Button firstButton;
    private Button secondButton;
    private Button thirdButton;
    private CheckBox thirdCheckBox;
    private Label messageLabel;
    private CheckBox secondCheckBox;
    private ToolTip toolTip;
    private PictureBox iconPictureBox;
    private Label detailsLabel;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private RadioButton radioButton4;
    private RadioButton radioButton5;
    private CheckBox firstCheckBox;
    private ComboBox comboBox1;
    private ComboBox comboBox2;
    private ComboBox comboBox3;
    private ComboBox comboBox4;
    private ComboBox comboBox5;
}
