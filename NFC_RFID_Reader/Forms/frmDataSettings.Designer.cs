namespace NFC_RFID_Reader
{
    partial class frmDataSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cboTerminator = new System.Windows.Forms.ComboBox();
            this.cboPrefix = new System.Windows.Forms.ComboBox();
            this.cbUseTerminatingChar = new System.Windows.Forms.CheckBox();
            this.cbUsePrefix = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(268, 154);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(160, 154);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cboTerminator
            // 
            this.cboTerminator.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::NFC_RFID_Reader.Properties.Settings.Default, "UseTerminatingChar", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.cboTerminator.Enabled = global::NFC_RFID_Reader.Properties.Settings.Default.UseTerminatingChar;
            this.cboTerminator.FormattingEnabled = true;
            this.cboTerminator.Items.AddRange(new object[] {
            "ETX",
            "EOT",
            "TAB",
            "LF",
            "CR",
            "None"});
            this.cboTerminator.Location = new System.Drawing.Point(192, 41);
            this.cboTerminator.Name = "cboTerminator";
            this.cboTerminator.Size = new System.Drawing.Size(130, 24);
            this.cboTerminator.TabIndex = 17;
            // 
            // cboPrefix
            // 
            this.cboPrefix.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", global::NFC_RFID_Reader.Properties.Settings.Default, "UsePrefixChar", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.cboPrefix.Enabled = global::NFC_RFID_Reader.Properties.Settings.Default.UsePrefixChar;
            this.cboPrefix.FormattingEnabled = true;
            this.cboPrefix.Items.AddRange(new object[] {
            "SOH",
            "STX",
            "TAB",
            "LF",
            "CR",
            "None"});
            this.cboPrefix.Location = new System.Drawing.Point(13, 41);
            this.cboPrefix.Name = "cboPrefix";
            this.cboPrefix.Size = new System.Drawing.Size(130, 24);
            this.cboPrefix.TabIndex = 16;
            // 
            // cbUseTerminatingChar
            // 
            this.cbUseTerminatingChar.AutoSize = true;
            this.cbUseTerminatingChar.Checked = global::NFC_RFID_Reader.Properties.Settings.Default.UseTerminatingChar;
            this.cbUseTerminatingChar.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::NFC_RFID_Reader.Properties.Settings.Default, "UseTerminatingChar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbUseTerminatingChar.Location = new System.Drawing.Point(192, 12);
            this.cbUseTerminatingChar.Name = "cbUseTerminatingChar";
            this.cbUseTerminatingChar.Size = new System.Drawing.Size(171, 21);
            this.cbUseTerminatingChar.TabIndex = 15;
            this.cbUseTerminatingChar.Text = "Terminating Character";
            this.cbUseTerminatingChar.UseVisualStyleBackColor = true;
            // 
            // cbUsePrefix
            // 
            this.cbUsePrefix.AutoSize = true;
            this.cbUsePrefix.Checked = global::NFC_RFID_Reader.Properties.Settings.Default.UsePrefixChar;
            this.cbUsePrefix.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::NFC_RFID_Reader.Properties.Settings.Default, "UsePrefixChar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbUsePrefix.Location = new System.Drawing.Point(13, 13);
            this.cbUsePrefix.Name = "cbUsePrefix";
            this.cbUsePrefix.Size = new System.Drawing.Size(131, 21);
            this.cbUsePrefix.TabIndex = 14;
            this.cbUsePrefix.Text = "Prefix Character";
            this.cbUsePrefix.UseVisualStyleBackColor = true;
            // 
            // frmDataSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 189);
            this.Controls.Add(this.cboTerminator);
            this.Controls.Add(this.cboPrefix);
            this.Controls.Add(this.cbUseTerminatingChar);
            this.Controls.Add(this.cbUsePrefix);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDataSettings";
            this.Text = "Format Output Data";
            this.Load += new System.EventHandler(this.frmDataSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox cbUsePrefix;
        private System.Windows.Forms.CheckBox cbUseTerminatingChar;
        private System.Windows.Forms.ComboBox cboPrefix;
        private System.Windows.Forms.ComboBox cboTerminator;
    }
}
