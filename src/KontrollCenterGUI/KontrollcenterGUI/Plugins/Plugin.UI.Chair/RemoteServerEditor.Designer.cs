namespace Plugin.UI.RemotingSetup
{
    partial class RemoteServerEditor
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvServers = new System.Windows.Forms.DataGridView();
            this.colServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buAdd = new System.Windows.Forms.Button();
            this.buRemove = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvServers)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvServers
            // 
            this.dgvServers.AllowUserToAddRows = false;
            this.dgvServers.AllowUserToDeleteRows = false;
            this.dgvServers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvServers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvServers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colServer});
            this.dgvServers.Location = new System.Drawing.Point(0, 0);
            this.dgvServers.MultiSelect = false;
            this.dgvServers.Name = "dgvServers";
            this.dgvServers.Size = new System.Drawing.Size(711, 400);
            this.dgvServers.TabIndex = 0;
            this.dgvServers.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dgvServers_CellValueChanged);
            // 
            // colServer
            // 
            this.colServer.HeaderText = "Server";
            this.colServer.Name = "colServer";
            // 
            // buAdd
            // 
            this.buAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buAdd.Location = new System.Drawing.Point(0, 406);
            this.buAdd.Name = "buAdd";
            this.buAdd.Size = new System.Drawing.Size(79, 23);
            this.buAdd.TabIndex = 1;
            this.buAdd.Text = "&Lägg till";
            this.buAdd.UseVisualStyleBackColor = true;
            this.buAdd.Click += new System.EventHandler(buAdd_Click);
            // 
            // buRemove
            // 
            this.buRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buRemove.Location = new System.Drawing.Point(85, 406);
            this.buRemove.Name = "buRemove";
            this.buRemove.Size = new System.Drawing.Size(79, 23);
            this.buRemove.TabIndex = 2;
            this.buRemove.Text = "&Ta bort";
            this.buRemove.UseVisualStyleBackColor = true;
            this.buRemove.Click += new System.EventHandler(buRemove_Click);
            // 
            // RemoteServerEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buRemove);
            this.Controls.Add(this.buAdd);
            this.Controls.Add(this.dgvServers);
            this.Name = "RemoteServerEditor";
            this.Size = new System.Drawing.Size(711, 432);
            ((System.ComponentModel.ISupportInitialize)(this.dgvServers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvServers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServer;
        private System.Windows.Forms.Button buAdd;
        private System.Windows.Forms.Button buRemove;
    }
}
