namespace Plugin.UI.RemotingSetup
{
    partial class VersionSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionSelector));
            this.buSave = new System.Windows.Forms.Button();
            this.buCancel = new System.Windows.Forms.Button();
            this.gbVersion = new System.Windows.Forms.GroupBox();
            this.tbVersion = new System.Windows.Forms.TextBox();
            this.buNewVersion = new System.Windows.Forms.Button();
            this.cbRevision = new System.Windows.Forms.CheckBox();
            this.cbMinor = new System.Windows.Forms.CheckBox();
            this.cbMajor = new System.Windows.Forms.CheckBox();
            this.cbBuild = new System.Windows.Forms.CheckBox();
            this.gbSystem = new System.Windows.Forms.GroupBox();
            this.cbSystem = new System.Windows.Forms.ComboBox();
            this.buNew = new System.Windows.Forms.Button();
            this.gbMachineName = new System.Windows.Forms.GroupBox();
            this.tbMaskinnamn = new System.Windows.Forms.TextBox();
            this.gbInformation = new System.Windows.Forms.GroupBox();
            this.tbInformationNamn = new System.Windows.Forms.TextBox();
            this.gbHostheader = new System.Windows.Forms.GroupBox();
            this.tbHostheader = new System.Windows.Forms.TextBox();
            this.gbPrioritet = new System.Windows.Forms.GroupBox();
            this.buHighestAvailablePriority = new System.Windows.Forms.Button();
            this.tbPriority = new System.Windows.Forms.TextBox();
            this.gbVersion.SuspendLayout();
            this.gbSystem.SuspendLayout();
            this.gbMachineName.SuspendLayout();
            this.gbInformation.SuspendLayout();
            this.gbHostheader.SuspendLayout();
            this.gbPrioritet.SuspendLayout();
            this.SuspendLayout();
            // 
            // buSave
            // 
            this.buSave.Location = new System.Drawing.Point(254, 440);
            this.buSave.Name = "buSave";
            this.buSave.Size = new System.Drawing.Size(79, 23);
            this.buSave.TabIndex = 7;
            this.buSave.Text = "&Spara";
            this.buSave.UseVisualStyleBackColor = true;
            this.buSave.Click += new System.EventHandler(buSave_Click);
            // 
            // buCancel
            // 
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(339, 440);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(79, 23);
            this.buCancel.TabIndex = 8;
            this.buCancel.Text = "A&vbryt";
            this.buCancel.UseVisualStyleBackColor = true;
            this.buCancel.Click += new System.EventHandler(buCancel_Click);
            // 
            // gbVersion
            // 
            this.gbVersion.Controls.Add(this.tbVersion);
            this.gbVersion.Controls.Add(this.buNewVersion);
            this.gbVersion.Controls.Add(this.cbRevision);
            this.gbVersion.Controls.Add(this.cbMinor);
            this.gbVersion.Controls.Add(this.cbMajor);
            this.gbVersion.Controls.Add(this.cbBuild);
            this.gbVersion.Location = new System.Drawing.Point(12, 236);
            this.gbVersion.Name = "gbVersion";
            this.gbVersion.Size = new System.Drawing.Size(406, 142);
            this.gbVersion.TabIndex = 4;
            this.gbVersion.TabStop = false;
            this.gbVersion.Text = "Version";
            // 
            // tbVersion
            // 
            this.tbVersion.Location = new System.Drawing.Point(6, 109);
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.Size = new System.Drawing.Size(192, 20);
            this.tbVersion.TabIndex = 4;
            this.tbVersion.KeyUp += new System.Windows.Forms.KeyEventHandler(tbVersionnummer_KeyUp);
            // 
            // buNewVersion
            // 
            this.buNewVersion.Location = new System.Drawing.Point(216, 107);
            this.buNewVersion.Name = "buNewVersion";
            this.buNewVersion.Size = new System.Drawing.Size(179, 23);
            this.buNewVersion.TabIndex = 5;
            this.buNewVersion.Text = "Hämta dll versionsnummer";
            this.buNewVersion.UseVisualStyleBackColor = true;
            this.buNewVersion.Click += new System.EventHandler(buNewVersion_Click);
            // 
            // cbRevision
            // 
            this.cbRevision.AutoSize = true;
            this.cbRevision.Location = new System.Drawing.Point(6, 86);
            this.cbRevision.Name = "cbRevision";
            this.cbRevision.Size = new System.Drawing.Size(67, 17);
            this.cbRevision.TabIndex = 3;
            this.cbRevision.Text = "Revision";
            this.cbRevision.UseVisualStyleBackColor = true;
            this.cbRevision.CheckedChanged += new System.EventHandler(revisionHasChanged);
            // 
            // cbMinor
            // 
            this.cbMinor.AutoSize = true;
            this.cbMinor.Checked = true;
            this.cbMinor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMinor.Location = new System.Drawing.Point(6, 40);
            this.cbMinor.Name = "cbMinor";
            this.cbMinor.Size = new System.Drawing.Size(52, 17);
            this.cbMinor.TabIndex = 1;
            this.cbMinor.Text = "Minor";
            this.cbMinor.UseVisualStyleBackColor = true;
            this.cbMinor.CheckedChanged += new System.EventHandler(minorHasChanged);
            // 
            // cbMajor
            // 
            this.cbMajor.AutoSize = true;
            this.cbMajor.Checked = true;
            this.cbMajor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMajor.Location = new System.Drawing.Point(6, 17);
            this.cbMajor.Name = "cbMajor";
            this.cbMajor.Size = new System.Drawing.Size(52, 17);
            this.cbMajor.TabIndex = 0;
            this.cbMajor.Text = "Major";
            this.cbMajor.UseVisualStyleBackColor = true;
            this.cbMajor.CheckedChanged += new System.EventHandler(majorHasChanged);
            // 
            // cbBuild
            // 
            this.cbBuild.AutoSize = true;
            this.cbBuild.Location = new System.Drawing.Point(6, 63);
            this.cbBuild.Name = "cbBuild";
            this.cbBuild.Size = new System.Drawing.Size(49, 17);
            this.cbBuild.TabIndex = 2;
            this.cbBuild.Text = "Build";
            this.cbBuild.UseVisualStyleBackColor = true;
            this.cbBuild.CheckedChanged += new System.EventHandler(buildHasChanged);
            // 
            // gbSystem
            // 
            this.gbSystem.Controls.Add(this.cbSystem);
            this.gbSystem.Location = new System.Drawing.Point(12, 68);
            this.gbSystem.Name = "gbSystem";
            this.gbSystem.Size = new System.Drawing.Size(406, 50);
            this.gbSystem.TabIndex = 1;
            this.gbSystem.TabStop = false;
            this.gbSystem.Text = "System";
            // 
            // cbSystem
            // 
            this.cbSystem.FormattingEnabled = true;
            this.cbSystem.Location = new System.Drawing.Point(6, 19);
            this.cbSystem.Name = "cbSystem";
            this.cbSystem.Size = new System.Drawing.Size(389, 21);
            this.cbSystem.TabIndex = 0;
            this.cbSystem.SelectedIndexChanged += new System.EventHandler(cbSystem_SelectedIndexChanged);
            // 
            // buNew
            // 
            this.buNew.Location = new System.Drawing.Point(169, 440);
            this.buNew.Name = "buNew";
            this.buNew.Size = new System.Drawing.Size(79, 23);
            this.buNew.TabIndex = 6;
            this.buNew.Text = "&Ny";
            this.buNew.UseVisualStyleBackColor = true;
            this.buNew.Click += new System.EventHandler(buNyttVersionsnummer_Click);
            // 
            // gbMachineName
            // 
            this.gbMachineName.Controls.Add(this.tbMaskinnamn);
            this.gbMachineName.Location = new System.Drawing.Point(12, 180);
            this.gbMachineName.Name = "gbMachineName";
            this.gbMachineName.Size = new System.Drawing.Size(406, 50);
            this.gbMachineName.TabIndex = 3;
            this.gbMachineName.TabStop = false;
            this.gbMachineName.Text = "Maskinnamn";
            // 
            // tbMaskinnamn
            // 
            this.tbMaskinnamn.Location = new System.Drawing.Point(6, 19);
            this.tbMaskinnamn.Name = "tbMaskinnamn";
            this.tbMaskinnamn.Size = new System.Drawing.Size(389, 20);
            this.tbMaskinnamn.TabIndex = 0;
            this.tbMaskinnamn.TextChanged += new System.EventHandler(tbMaskinnamn_TextChanged);
            // 
            // gbInformation
            // 
            this.gbInformation.Controls.Add(this.tbInformationNamn);
            this.gbInformation.Location = new System.Drawing.Point(12, 12);
            this.gbInformation.Name = "gbInformation";
            this.gbInformation.Size = new System.Drawing.Size(406, 50);
            this.gbInformation.TabIndex = 0;
            this.gbInformation.TabStop = false;
            this.gbInformation.Text = "Information";
            // 
            // tbInformationNamn
            // 
            this.tbInformationNamn.Location = new System.Drawing.Point(6, 19);
            this.tbInformationNamn.Name = "tbInformationNamn";
            this.tbInformationNamn.Size = new System.Drawing.Size(389, 20);
            this.tbInformationNamn.TabIndex = 0;
            this.tbInformationNamn.TextChanged += new System.EventHandler(tbInformationNamn_TextChanged);
            // 
            // gbHostheader
            // 
            this.gbHostheader.Controls.Add(this.tbHostheader);
            this.gbHostheader.Location = new System.Drawing.Point(12, 124);
            this.gbHostheader.Name = "gbHostheader";
            this.gbHostheader.Size = new System.Drawing.Size(406, 50);
            this.gbHostheader.TabIndex = 2;
            this.gbHostheader.TabStop = false;
            this.gbHostheader.Text = "Hostheader";
            // 
            // tbHostheader
            // 
            this.tbHostheader.Location = new System.Drawing.Point(6, 19);
            this.tbHostheader.Name = "tbHostheader";
            this.tbHostheader.Size = new System.Drawing.Size(389, 20);
            this.tbHostheader.TabIndex = 0;
            this.tbHostheader.TextChanged += new System.EventHandler(tbHostheader_TextChanged);
            // 
            // gbPrioritet
            // 
            this.gbPrioritet.Controls.Add(this.buHighestAvailablePriority);
            this.gbPrioritet.Controls.Add(this.tbPriority);
            this.gbPrioritet.Location = new System.Drawing.Point(12, 384);
            this.gbPrioritet.Name = "gbPrioritet";
            this.gbPrioritet.Size = new System.Drawing.Size(406, 50);
            this.gbPrioritet.TabIndex = 5;
            this.gbPrioritet.TabStop = false;
            this.gbPrioritet.Text = "Prioritet";
            // 
            // buHighestAvailablePriority
            // 
            this.buHighestAvailablePriority.Location = new System.Drawing.Point(128, 17);
            this.buHighestAvailablePriority.Name = "buHighestAvailablePriority";
            this.buHighestAvailablePriority.Size = new System.Drawing.Size(140, 23);
            this.buHighestAvailablePriority.TabIndex = 1;
            this.buHighestAvailablePriority.Text = "Högsta tillgängliga prioritet";
            this.buHighestAvailablePriority.UseVisualStyleBackColor = true;
            this.buHighestAvailablePriority.Click += new System.EventHandler(buHighestAvailablePriority_Click);
            // 
            // tbPriority
            // 
            this.tbPriority.Location = new System.Drawing.Point(6, 19);
            this.tbPriority.Name = "tbPriority";
            this.tbPriority.Size = new System.Drawing.Size(100, 20);
            this.tbPriority.TabIndex = 0;
            this.tbPriority.TextChanged += new System.EventHandler(tbPriority_TextChanged);
            // 
            // VersionSelector
            // 
            this.AcceptButton = this.buSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(430, 470);
            this.Controls.Add(this.gbPrioritet);
            this.Controls.Add(this.gbHostheader);
            this.Controls.Add(this.gbInformation);
            this.Controls.Add(this.gbMachineName);
            this.Controls.Add(this.buNew);
            this.Controls.Add(this.gbSystem);
            this.Controls.Add(this.gbVersion);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buSave);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionSelector";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Klusterkonfiguration";
            this.gbVersion.ResumeLayout(false);
            this.gbVersion.PerformLayout();
            this.gbSystem.ResumeLayout(false);
            this.gbMachineName.ResumeLayout(false);
            this.gbMachineName.PerformLayout();
            this.gbInformation.ResumeLayout(false);
            this.gbInformation.PerformLayout();
            this.gbHostheader.ResumeLayout(false);
            this.gbHostheader.PerformLayout();
            this.gbPrioritet.ResumeLayout(false);
            this.gbPrioritet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buSave;
        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.GroupBox gbVersion;
        private System.Windows.Forms.CheckBox cbRevision;
        private System.Windows.Forms.CheckBox cbMinor;
        private System.Windows.Forms.CheckBox cbMajor;
        private System.Windows.Forms.TextBox tbVersion;
        private System.Windows.Forms.Button buNewVersion;
        private System.Windows.Forms.CheckBox cbBuild;
        private System.Windows.Forms.GroupBox gbSystem;
        private System.Windows.Forms.ComboBox cbSystem;
        private System.Windows.Forms.Button buNew;
        private System.Windows.Forms.GroupBox gbMachineName;
        private System.Windows.Forms.TextBox tbMaskinnamn;
        private System.Windows.Forms.GroupBox gbInformation;
        private System.Windows.Forms.TextBox tbInformationNamn;
        private System.Windows.Forms.GroupBox gbHostheader;
        private System.Windows.Forms.TextBox tbHostheader;
        private System.Windows.Forms.GroupBox gbPrioritet;
        private System.Windows.Forms.Button buHighestAvailablePriority;
        private System.Windows.Forms.TextBox tbPriority;
    }
}
