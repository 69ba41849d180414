namespace InstallerExpressOrFullVersion
{
    partial class RadioButtonTwoButtonForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadioButtonTwoButtonForm));
            this.radioButtonClassicVersion = new System.Windows.Forms.RadioButton();
            this.radioButtonFullVersion = new System.Windows.Forms.RadioButton();
            this.buttonNext = new System.Windows.Forms.Button();
            this.linkLabelViewOnlineHelp = new System.Windows.Forms.LinkLabel();
            this.labelVersionText = new System.Windows.Forms.Label();
            this.labelServoInstallText = new System.Windows.Forms.Label();
            this.checkBoxServoInstall = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // radioButtonClassicVersion
            // 
            this.radioButtonClassicVersion.AutoSize = true;
            this.radioButtonClassicVersion.Location = new System.Drawing.Point(70, 129);
            this.radioButtonClassicVersion.Name = "radioButtonClassicVersion";
            this.radioButtonClassicVersion.Size = new System.Drawing.Size(96, 17);
            this.radioButtonClassicVersion.TabIndex = 0;
            this.radioButtonClassicVersion.Text = "Classic Version";
            this.radioButtonClassicVersion.UseVisualStyleBackColor = true;
            this.radioButtonClassicVersion.CheckedChanged += new System.EventHandler(this.radioButtonClassicVersion_CheckedChanged);
            // 
            // radioButtonFullVersion
            // 
            this.radioButtonFullVersion.AutoSize = true;
            this.radioButtonFullVersion.Checked = true;
            this.radioButtonFullVersion.Location = new System.Drawing.Point(70, 151);
            this.radioButtonFullVersion.Name = "radioButtonFullVersion";
            this.radioButtonFullVersion.Size = new System.Drawing.Size(160, 17);
            this.radioButtonFullVersion.TabIndex = 1;
            this.radioButtonFullVersion.TabStop = true;
            this.radioButtonFullVersion.Text = "Full Version (Recommended)";
            this.radioButtonFullVersion.UseVisualStyleBackColor = true;
            this.radioButtonFullVersion.CheckedChanged += new System.EventHandler(this.radioButtonFullVersion_CheckedChanged);
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(285, 178);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 23);
            this.buttonNext.TabIndex = 2;
            this.buttonNext.Text = "Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // linkLabelViewOnlineHelp
            // 
            this.linkLabelViewOnlineHelp.AutoSize = true;
            this.linkLabelViewOnlineHelp.Location = new System.Drawing.Point(29, 184);
            this.linkLabelViewOnlineHelp.Name = "linkLabelViewOnlineHelp";
            this.linkLabelViewOnlineHelp.Size = new System.Drawing.Size(88, 13);
            this.linkLabelViewOnlineHelp.TabIndex = 3;
            this.linkLabelViewOnlineHelp.TabStop = true;
            this.linkLabelViewOnlineHelp.Text = "View Online Help";
            this.linkLabelViewOnlineHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelViewOnlineHelp_LinkClicked);
            // 
            // labelVersionText
            // 
            this.labelVersionText.AutoSize = true;
            this.labelVersionText.Location = new System.Drawing.Point(30, 75);
            this.labelVersionText.Name = "labelVersionText";
            this.labelVersionText.Size = new System.Drawing.Size(339, 39);
            this.labelVersionText.TabIndex = 4;
            this.labelVersionText.Text = resources.GetString("labelVersionText.Text");
            // 
            // labelServoInstallText
            // 
            this.labelServoInstallText.AutoSize = true;
            this.labelServoInstallText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelServoInstallText.Location = new System.Drawing.Point(30, 12);
            this.labelServoInstallText.Name = "labelServoInstallText";
            this.labelServoInstallText.Size = new System.Drawing.Size(322, 26);
            this.labelServoInstallText.TabIndex = 5;
            this.labelServoInstallText.Text = "Select whether to include the Lanravan HotWire Servo Interface along\r\nwith the Lanravan" +
                " HotWire Speed Control Interface.";
            this.labelServoInstallText.Visible = false;
            // 
            // checkBoxServoInstall
            // 
            this.checkBoxServoInstall.AutoSize = true;
            this.checkBoxServoInstall.Location = new System.Drawing.Point(70, 46);
            this.checkBoxServoInstall.Name = "checkBoxServoInstall";
            this.checkBoxServoInstall.Size = new System.Drawing.Size(159, 17);
            this.checkBoxServoInstall.TabIndex = 6;
            this.checkBoxServoInstall.Text = "Install Lanravan Servo Interface";
            this.checkBoxServoInstall.UseVisualStyleBackColor = true;
            this.checkBoxServoInstall.Visible = false;
            // 
            // RadioButtonTwoButtonForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 215);
            this.Controls.Add(this.checkBoxServoInstall);
            this.Controls.Add(this.labelServoInstallText);
            this.Controls.Add(this.labelVersionText);
            this.Controls.Add(this.linkLabelViewOnlineHelp);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.radioButtonFullVersion);
            this.Controls.Add(this.radioButtonClassicVersion);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(300, 300);
            this.Name = "RadioButtonTwoButtonForm";
            this.Text = "Lanravan HotWire";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void buttonNext_Click(object sender, System.EventArgs e)
        {
            this.ReplaceFilesIfFullVersion();
            if (this.checkBoxServoInstall.Checked)
            {
                this.runServoInstaller();
            }
            this.Close();

        }



        private System.Windows.Forms.RadioButton radioButtonClassicVersion;
        private System.Windows.Forms.RadioButton radioButtonFullVersion;
        private System.Windows.Forms.Button buttonNext;
        private System.Windows.Forms.LinkLabel linkLabelViewOnlineHelp;
        private System.Windows.Forms.Label labelVersionText;
        private System.Windows.Forms.Label labelServoInstallText;
        private System.Windows.Forms.CheckBox checkBoxServoInstall;
    }
}
