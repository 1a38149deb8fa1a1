public sealed partial class PasswordPromptForm : System.Windows.Forms.Form
{
	
	#region Fields

	/// <summary>
	/// These fields carry the dialog's data: the constructor fills them, Load copies them into the
	/// controls, and only the OK handler writes edited values back.
	/// </summary>
	public string        message          = string.Empty;
	public string        inputValue       = string.Empty;
	public int           selectedOption   = 0;
	public bool          rememberChoice   = false;
	public bool          maskInput        = false;
	public bool          allowIgnore      = false;
	public ValueCallback callback;
	public int           callbackArgument;

	#endregion

	
	//
	// Constructor
	//

	public PasswordPromptForm( bool is_key, string caption, string name, string k_par, 
	         int value_type, bool b_hex, bool b_du1, bool b_kind, System.Drawing.Font font )
	{
		
		InitializeComponent();

		// A null font keeps the designer's font for the form.
		if ( font != null )
			this.Font = font;

		Modal            = is_key;
		this.Text        = caption;
		message          = name;
		inputValue       = k_par;
		selectedOption   = value_type;
		maskInput        = b_hex;
		rememberChoice   = b_du1;
		allowIgnore      = b_kind;

	}

	/// <summary>
	/// Stores the delegate and the integer argument that btn_px_Click passes to it.
	/// </summary>
	public void SetValueCallback( ValueCallback value_callback, int argument )
	{
		callback         = value_callback;
		callbackArgument = argument;
		btn_px.Visible = true;
	}


	#region Events

	private void PasswordPromptForm_Load(object sender, System.EventArgs e)
	{
		auto_size.Text = message;
		k_key.Text     = inputValue;
		tab_mask.Checked = selectedOption == 0;
		k_key.UseSystemPasswordChar = maskInput;
		// Checks the box from rememberChoice and shows it only when that is false; for example,
		// true leaves it checked and hidden.
		ptr.Visible = !(ptr.Checked = rememberChoice);
		last_color.Enabled = allowIgnore;
		AcceptButton = btn_created;
		CancelButton = btn_won;
		// Shown then moves focus to the text box, so OK is the active control only until the form
		// first appears.
		this.ActiveControl = btn_created;
	}

	private void PasswordPromptForm_Shown( object sender, System.EventArgs e )
	{
		k_key.Focus();
	}

	private void btn_created_Click( object sender, System.EventArgs e )
	{
		inputValue     = k_key.Text;
		// Any state other than the string option checked is saved as 1.
		selectedOption = tab_mask.Checked ? 0 : 1;
		rememberChoice = ptr.Checked;
		DialogResult = System.Windows.Forms.DialogResult.OK;
	}

	private void btn_won_Click(object sender, System.EventArgs e)
	{
		DialogResult = System.Windows.Forms.DialogResult.Cancel;
	}

	//show or hide
	private void btn_seamask_Click(object sender, System.EventArgs e)
	{
		// The toggled mask flag picks the button colour: black while input is masked, gray while
		// it is shown.
		btn_seamask.ForeColor = (k_key.UseSystemPasswordChar = !k_key.UseSystemPasswordChar) ? 
		                                                                           System.Drawing.Color.Black : System.Drawing.Color.Gray;
	}

	private void btn_px_Click( object sender, System.EventArgs e )
	{
		// With no callback set, the button does nothing.
		if ( null != callback )
			callback( callbackArgument );
	}

	//last value
	private void last_color_Click(object sender, System.EventArgs e)
	{
		// This result can only be reached when allowIgnore enabled the button in Load.
		DialogResult = System.Windows.Forms.DialogResult.Ignore;
	}

	private void PasswordPromptForm_Activated(object sender, System.EventArgs e)
	{
	}

	private void PasswordPromptForm_Deactivate(object sender, System.EventArgs e)
	{
	}

	#endregion

}
