sealed partial class PasswordPromptForm : System.Windows.Forms.Form
{
    public bool Modal = false;

    private System.ComponentModel.IContainer types;

    protected override void Dispose(bool disposing)
    {
        if (disposing && types != null)
        {
            types.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        types = new System.ComponentModel.Container();
        k_key = new System.Windows.Forms.TextBox();
        label_caption = new System.Windows.Forms.Label();
        btn_seamask = new System.Windows.Forms.Button();
        btn_px = new System.Windows.Forms.Button();
        btn_won = new System.Windows.Forms.Button();
        btn_created = new System.Windows.Forms.Button();
        label_key = new System.Windows.Forms.Label();
        ptr = new System.Windows.Forms.CheckBox();
        auto_size = new System.Windows.Forms.Label();
        com_4 = new System.Windows.Forms.ToolTip(types);
        last_color = new System.Windows.Forms.Button();
        name_condition = new System.Windows.Forms.RadioButton();
        tab_mask = new System.Windows.Forms.RadioButton();
        left_sum = new System.Windows.Forms.GroupBox();
        left_sum.SuspendLayout();
        this.SuspendLayout();
        // 
        // k_key
        // 
        k_key.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        k_key.Location = new System.Drawing.Point(89, 101);
        k_key.Name = "k_key";
        k_key.Size = new System.Drawing.Size(359, 19);
        k_key.TabIndex = 3;
        com_4.SetToolTip(k_key, "Edit the text of the value.");
        // 
        // label_caption
        // 
        label_caption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        label_caption.BackColor = System.Drawing.SystemColors.InfoText;
        label_caption.ForeColor = System.Drawing.SystemColors.Control;
        label_caption.Location = new System.Drawing.Point(-1, -1);
        label_caption.Name = "label_caption";
        label_caption.Size = new System.Drawing.Size(494, 23);
        label_caption.TabIndex = 0;
        label_caption.Text = "_caption";
        label_caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // btn_seamask
        // 
        btn_seamask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        btn_seamask.Location = new System.Drawing.Point(454, 99);
        btn_seamask.Name = "btn_seamask";
        btn_seamask.Size = new System.Drawing.Size(24, 23);
        btn_seamask.TabIndex = 4;
        btn_seamask.Text = "*";
        com_4.SetToolTip(btn_seamask, "Hide.");
        btn_seamask.UseVisualStyleBackColor = true;
        btn_seamask.Click += new System.EventHandler(btn_seamask_Click);
        // 
        // btn_px
        // 
        btn_px.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        btn_px.Location = new System.Drawing.Point(180, 136);
        btn_px.Name = "btn_px";
        btn_px.Size = new System.Drawing.Size(75, 23);
        btn_px.TabIndex = 9;
        btn_px.Text = "_Default";
        com_4.SetToolTip(btn_px, "Default value.");
        btn_px.UseVisualStyleBackColor = true;
        btn_px.Click += new System.EventHandler(btn_px_Click);
        // 
        // btn_won
        // 
        btn_won.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        btn_won.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        btn_won.Location = new System.Drawing.Point(255, 136);
        btn_won.Name = "btn_won";
        btn_won.Size = new System.Drawing.Size(75, 23);
        btn_won.TabIndex = 8;
        btn_won.Text = "_Cancel";
        com_4.SetToolTip(btn_won, "Cancels any changes and reverts back to what the value was.");
        btn_won.Click += new System.EventHandler(btn_won_Click);
        // 
        // btn_created
        // 
        btn_created.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        btn_created.Location = new System.Drawing.Point(405, 136);
        btn_created.Name = "btn_created";
        btn_created.Size = new System.Drawing.Size(75, 23);
        btn_created.TabIndex = 6;
        btn_created.Text = "&OK";
        com_4.SetToolTip(btn_created, "Accepts the changes and sets them in the registry.");
        btn_created.Click += new System.EventHandler(btn_created_Click);
        // 
        // label_key
        // 
        label_key.AutoSize = true;
        label_key.Location = new System.Drawing.Point(10, 104);
        label_key.Name = "label_key";
        label_key.Size = new System.Drawing.Size(73, 12);
        label_key.TabIndex = 2;
        label_key.Text = "_value";
        // 
        // ptr
        // 
        ptr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        ptr.AutoSize = true;
        ptr.Location = new System.Drawing.Point(12, 140);
        ptr.Name = "ptr";
        ptr.Size = new System.Drawing.Size(149, 16);
        ptr.TabIndex = 5;
        ptr.Text = "Convert;";
        com_4.SetToolTip(ptr, "Filter two colors left and right.");
        ptr.UseVisualStyleBackColor = true;
        ptr.Visible = false;
        // 
        // auto_size
        // 
        auto_size.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        auto_size.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        auto_size.Location = new System.Drawing.Point(12, 34);
        auto_size.Name = "auto_size";
        auto_size.Size = new System.Drawing.Size(468, 57);
        auto_size.TabIndex = 1;
        auto_size.UseMnemonic = false;
        // 
        // last_color
        // 
        last_color.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        last_color.Location = new System.Drawing.Point(330, 136);
        last_color.Name = "last_color";
        last_color.Size = new System.Drawing.Size(75, 23);
        last_color.TabIndex = 7;
        last_color.Text = "_Same";
        com_4.SetToolTip(last_color, "Copy the old value into the new value.");
        last_color.Click += new System.EventHandler(last_color_Click);
        // 
        // name_condition
        // 
        name_condition.AutoSize = true;
        name_condition.Location = new System.Drawing.Point(17, 40);
        name_condition.Name = "name_condition";
        name_condition.Size = new System.Drawing.Size(385, 16);
        name_condition.TabIndex = 1;
        name_condition.TabStop = true;
        name_condition.Text = "_binary";
        com_4.SetToolTip(name_condition, "Platform independent. Stored as hexadecimal.");
        name_condition.UseVisualStyleBackColor = true;
        // 
        // tab_mask
        // 
        tab_mask.AutoSize = true;
        tab_mask.Location = new System.Drawing.Point(17, 18);
        tab_mask.Name = "tab_mask";
        tab_mask.Size = new System.Drawing.Size(140, 16);
        tab_mask.TabIndex = 0;
        tab_mask.TabStop = true;
        tab_mask.Text = "_string";
        com_4.SetToolTip(tab_mask, "Output string.");
        tab_mask.UseVisualStyleBackColor = true;
        // 
        // left_sum
        // 
        left_sum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        left_sum.Controls.Add(name_condition);
        left_sum.Controls.Add(tab_mask);
        left_sum.Location = new System.Drawing.Point(12, 132);
        left_sum.Name = "left_sum";
        left_sum.Size = new System.Drawing.Size(468, 0);
        left_sum.TabIndex = 12;
        left_sum.TabStop = false;
        left_sum.Text = "Value Type";
        left_sum.Visible = false;
        // 
        // PasswordPromptForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(492, 167);
        this.Controls.Add(last_color);
        this.Controls.Add(left_sum);
        this.Controls.Add(auto_size);
        this.Controls.Add(ptr);
        this.Controls.Add(label_key);
        this.Controls.Add(btn_px);
        this.Controls.Add(btn_won);
        this.Controls.Add(btn_created);
        this.Controls.Add(btn_seamask);
        this.Controls.Add(label_caption);
        this.Controls.Add(k_key);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "o";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Activated += new System.EventHandler(PasswordPromptForm_Activated);
        this.Deactivate += new System.EventHandler(PasswordPromptForm_Deactivate);
        this.Load += new System.EventHandler(PasswordPromptForm_Load);
        this.Shown += new System.EventHandler(PasswordPromptForm_Shown);
        left_sum.ResumeLayout(false);
        left_sum.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox k_key;
    private System.Windows.Forms.Label label_caption;
    private System.Windows.Forms.Button btn_seamask;
    private System.Windows.Forms.Button btn_px;
    private System.Windows.Forms.Button btn_won;
    private System.Windows.Forms.Button btn_created;
    private System.Windows.Forms.Label label_key;
    private System.Windows.Forms.CheckBox ptr;
    private System.Windows.Forms.Label auto_size;
    private System.Windows.Forms.ToolTip com_4;
    private System.Windows.Forms.GroupBox left_sum;
    private System.Windows.Forms.RadioButton name_condition;
    private System.Windows.Forms.RadioButton tab_mask;
    private System.Windows.Forms.Button last_color;
}
