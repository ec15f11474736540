/*
 * Edits one RemotingSettings.RemotingVersion entry (name, system, host header, machine name,
 * version pattern and priority) in a fixed-size dialog. The constructor clones the entry it is
 * given twice: one copy is the working entry that every handler edits, the other is a backup that
 * Cancel restores and that the priority check compares against. Text, combo and checkbox handlers
 * write into the working entry, and UpdateSelectedItems pushes it back into the controls. A
 * version is read from a server dll in a folder the user picks, then trimmed to a wildcard pattern
 * by the Major/Minor/Build/Revision checkboxes. Save validates the fields and, for a new entry,
 * asks before keeping a duplicate; the caller then reads GetSelectedDependentBinPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;
using System.Diagnostics;
using System.Linq;

namespace Plugin.UI.RemotingSetup
{
    public partial class VersionSelector : Form
    {
        /// <summary>
        /// File names looked for in a chosen folder; the cluster file is tried first and the
        /// factory file only if it is absent.
        /// </summary>
        const string AgdaClusterFile = "Agda.AgdaPS.Server.AgdaServer.dll";
        const string AgdaServerFactoryFile = "Agda.AgdaPS.ServerFactory.dll";

        Main myOwnerPlugin;
        /// <summary>
        /// Working entry that every handler writes into and that GetSelectedDependentBinPath
        /// returns.
        /// </summary>
        RemotingSettings.RemotingVersion selectedDependentBinPath;
        /// <summary>
        /// Backup of the entry as passed in. Cancel restores it, and PriorityIsValid treats its
        /// priority as already owned by this entry.
        /// </summary>
        RemotingSettings.RemotingVersion selectedClusterBackup;
        /// <summary>
        /// Parsed file version of the chosen dll; null until one is read, and Versiontext only
        /// rebuilds the pattern while it is set.
        /// </summary>
        Version selectedVersion;

        /// <summary>
        /// Delegates to the main constructor with no entry, so the dialog starts from a new empty
        /// RemotingVersion.
        /// </summary>
        VersionSelector(Main m_OwnerPlugin)
            : this(m_OwnerPlugin, null)
        {
            myOwnerPlugin = m_OwnerPlugin;
        }

        /// <summary>
        /// Start folders for the folder browser; the first existing one is used.
        /// </summary>
        string[] path = new string[] {Path.Combine( Application.StartupPath, "Dependencies\\Agda"),Application.StartupPath};

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="remotingVersion">The remote settings.</param>
        public VersionSelector(Main m_OwnerPlugin, RemotingSettings.RemotingVersion remotingVersion)
        {
            InitializeComponent();               //Standard

            // Minimum and maximum are both pinned to the designer size, so the dialog cannot be
            // resized.
            this.MaximumSize = new System.Drawing.Size(this.Width, this.Height);
            this.MinimumSize = new System.Drawing.Size(this.Width, this.Height);

            buCancel.DialogResult = DialogResult.Cancel;
            // The part checkboxes stay disabled until a version has been read from a dll, because
            // they only trim that version.
            EnableVersionGroupbox(false);
            // Must run before the working entry exists; FillSystem detaches the combo handler for
            // exactly that reason.
            FillSystem();

            myOwnerPlugin = m_OwnerPlugin;

            if (remotingVersion == null) remotingVersion = new RemotingSettings.RemotingVersion();
            // Two separate Clone results: the first is edited, the second is kept untouched as the
            // backup.
            selectedDependentBinPath = remotingVersion.Clone();
            selectedClusterBackup = remotingVersion.Clone();
            UpdateSelectedItems();
            // UpdateSelectedItems has just enabled Save and disabled New, so these lines restore
            // the opening state: Save stays off until something is edited.
            buNew.Enabled = true;
            buSave.Enabled = false;
            buCancel.Enabled = true;
        }

        /// <summary>
        /// Fills the system combobox with items.
        /// </summary>
        void FillSystem()
        {
            // Binding the DataSource selects the first enum value and would raise the handler
            // while selectedDependentBinPath is still null during construction; the handler is
            // detached around the binding to avoid that.
            cbSystem.SelectedIndexChanged -= cbSystem_SelectedIndexChanged;
            cbSystem.DataSource = Enum.GetValues(typeof(RemotingSettings.DelSystem));
            cbSystem.SelectedIndexChanged += cbSystem_SelectedIndexChanged;
        }

        /// <summary>
        /// Lets the user choose a folder and returns the file version of a known
        /// server file in it, or null.
        /// </summary>
        /// <returns>
        /// String a string with version number (e.g. 2.10.11.135) or null.
        /// </returns>
        string ChooseFolder()
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            // Preselects the first start folder that exists: the Dependencies\Agda folder under
            // the application, otherwise the application folder itself.
            foreach(string mypath in path)
                if (Directory.Exists(mypath))
                {
                    folderBrowserDialog.SelectedPath = mypath;
                    break;
                }

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Remembers the chosen folder so the browser opens there the next time.
                path = new string[] { folderBrowserDialog.SelectedPath };
                // looking for known files
                if (File.Exists(Path.Combine(folderBrowserDialog.SelectedPath, AgdaClusterFile)))
                {
                    return CorrectFileAndGetVersion(Path.Combine(folderBrowserDialog.SelectedPath, AgdaClusterFile));
                }
                if (File.Exists(Path.Combine(folderBrowserDialog.SelectedPath, AgdaServerFactoryFile)))
                {
                    return CorrectFileAndGetVersion(Path.Combine(folderBrowserDialog.SelectedPath, AgdaServerFactoryFile));
                }
            }
            // Reached when the browser is cancelled or the folder holds neither known file.
            return null;

        }
        /// <summary>
        /// Returns the file version of the given file if it is accepted.
        /// </summary>
        /// <returns>
        /// String a string with version (e.g. 2.10.11.135) or null.
        /// </returns>
        string CorrectFileAndGetVersion(string filename)
        {
            if(CorrectFile(filename))
            {
                var info = FileVersionInfo.GetVersionInfo(filename);
                return info.FileVersion;
            }
            return null;
        }

        /// <summary>
        /// Read by the caller after the dialog closes; after Cancel it is the restored backup.
        /// </summary>
        internal RemotingSettings.RemotingVersion GetSelectedDependentBinPath
        {
            get { return selectedDependentBinPath; }
        }

         /// <summary>
         /// Set by New and cleared by Cancel; only while it is true does Save look for an existing
         /// entry with the same settings.
         /// </summary>
         bool newVersion;

        /// <summary>
        /// Gets or sets a value indicating whether [new version].
        /// </summary>
        /// <value><c>true</c> if [new version]; otherwise, <c>false</c>.</value>
        internal bool NewVersion
        {
            get { return newVersion; }
            set { newVersion = value; }
        }

        /// <summary>
        /// Checks whether the file may be used; every file is accepted.
        /// </summary>
        /// <param name="path">full path to a file to check</param>
        /// <returns></returns>
        public bool CorrectFile(string path)
        {
            return true;
        }

        /// <summary>
        /// Builds the version text from the selected parts.
        /// </summary>
        /// <returns></returns>
        public string Versiontext
        {
            get
            {
                // Without a parsed version the stored Version is returned unchanged, so hand-typed
                // text survives.
                if (selectedVersion != null)
                {
                    if (cbMajor.Checked)
                    {
                        selectedDependentBinPath.Version = selectedVersion.Major.ToString();
                    }
                    else
                    {
                        selectedDependentBinPath.Version = "*";
                        return selectedDependentBinPath.Version;
                    }

                    if (cbMinor.Checked)
                    {
                        selectedDependentBinPath.Version = selectedDependentBinPath.Version + "." + selectedVersion.Minor;
                    }
                    else
                    {
                        selectedDependentBinPath.Version = selectedDependentBinPath.Version + ".*";
                        return selectedDependentBinPath.Version;
                    }
                    if (cbBuild.Checked)
                    {
                        selectedDependentBinPath.Version = selectedDependentBinPath.Version + "." + selectedVersion.Build;
                    }
                    else
                    {
                        selectedDependentBinPath.Version = selectedDependentBinPath.Version + ".*";
                        return selectedDependentBinPath.Version;
                    }
                    if (cbRevision.Checked)
                    {
                        selectedDependentBinPath.Version = selectedDependentBinPath.Version + "." + selectedVersion.Revision;
                    }
                    else
                    {
                        selectedDependentBinPath.Version = selectedDependentBinPath.Version + ".*";                        
                    }
                }return selectedDependentBinPath.Version;   
            }
        }

        /// <summary>
        /// cbSystem's Event handler.
        /// </summary>
        private void cbSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem holds an enum value because the combo is bound to Enum.GetValues.
            selectedDependentBinPath.System = (RemotingSettings.DelSystem)cbSystem.SelectedItem;
            UpdateSelectedItems();

        }

        /// <summary>
        /// tbInformation's Event handler.
        /// </summary>
        private void tbInformationNamn_TextChanged(object sender, EventArgs e)
        {
            selectedDependentBinPath.Name = tbInformationNamn.Text;
            UpdateSelectedItems();
        }
        /// <summary>
        /// tbHostheader's Event handler.
        /// </summary>
        private void tbHostheader_TextChanged(object sender, EventArgs e)
        {
            selectedDependentBinPath.Hostheader = tbHostheader.Text;
            UpdateSelectedItems();
        }
        /// <summary>
        /// tbMachineName's Event handler.
        /// </summary>
        private void tbMaskinnamn_TextChanged(object sender, EventArgs e)
        {
            selectedDependentBinPath.MachineName = tbMaskinnamn.Text;
            UpdateSelectedItems();
        }

        /// <summary>
        /// tbVersion's Event handler.
        /// </summary>
        private void tbVersionnummer_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys pressed with Alt, Ctrl or Shift are ignored, so shortcuts such as Ctrl+C do not
            // overwrite the version.
            if (e.Alt || e.Control || e.Shift) return;
            // Typed text is stored literally as the version, and the part checkboxes are turned
            // off because the text no longer comes from the parsed dll version.
            selectedDependentBinPath.Version = tbVersion.Text;
            UpdateSelectedItems();
            EnableVersionGroupbox(false);
        }

        /// <summary>
        /// tbPriority's Event handler.
        /// </summary>
        private void tbPriority_TextChanged(object sender, EventArgs e)
        {
            // An empty or non-numeric priority is stored as int.MaxValue (see PriorityInt), which
            // Save then rejects.
            selectedDependentBinPath.Priority = PriorityInt();
            UpdateSelectedItems();
        }

        /// <summary>
        /// Enables the version groupbox.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        void EnableVersionGroupbox(bool value)
        {
            cbMajor.Enabled = value;
            cbMinor.Enabled = value;
            cbRevision.Enabled = value;
            cbBuild.Enabled = value;
            // When enabling, each part is only made usable if the parts above it are checked, so
            // Build needs Major and Minor.
            if (value)
            {
                cbMinor.Enabled = cbMajor.Checked;
                cbBuild.Enabled = cbMajor.Checked && cbMinor.Checked;
                cbRevision.Enabled = cbMajor.Checked && cbMinor.Checked && cbRevision.Checked;
                
            }
        }
        /// <summary>
        /// cbMajor's Event handler.
        /// </summary>
        private void majorHasChanged(object sender, EventArgs e)
        {
            cbMinor.Enabled = cbMajor.Checked;
            cbBuild.Enabled = cbMajor.Checked && cbMinor.Checked;
            cbRevision.Enabled = cbMajor.Checked && cbMinor.Checked && cbRevision.Checked;
            cbMinor.Checked = false;
            cbRevision.Checked = false;
            cbBuild.Checked = false;
            // The Versiontext getter already stores the pattern; the text box is refreshed from
            // it. Setting tbVersion.Text raises no handler here, because the version box only
            // reacts to KeyUp.
            selectedDependentBinPath.Version = Versiontext;
            tbVersion.Text = Versiontext;
        }
        /// <summary>
        /// cbMinor's Event handler.
        /// </summary>
        private void minorHasChanged(object sender, EventArgs e)
        {
            cbBuild.Enabled = cbMajor.Checked && cbMinor.Checked;
            cbRevision.Enabled = cbMajor.Checked && cbMinor.Checked && cbRevision.Checked;
            cbRevision.Checked = false;
            cbBuild.Checked = false;
            selectedDependentBinPath.Version = Versiontext;
            tbVersion.Text = Versiontext;
        }
        /// <summary>
        /// cbBuild's Event handler.
        /// </summary>
        private void buildHasChanged(object sender, EventArgs e)
        {
            cbRevision.Enabled = cbMajor.Checked && cbMinor.Checked && cbBuild.Checked;
            cbRevision.Checked = false;
            selectedDependentBinPath.Version = Versiontext;
            tbVersion.Text = Versiontext;

        }
        /// <summary>
        /// cbRevision's Event handler.
        /// </summary>
        private void revisionHasChanged(object sender, EventArgs e)
        {
            selectedDependentBinPath.Version = Versiontext;
            tbVersion.Text=Versiontext;
        }

        /// <summary>
        /// buSave's Event handler.
        /// Validates the input and decides if the given setting already exist.
        /// Asks for verification.
        /// Sets the DialogResult accordingly.
        /// </summary>
        private void buSave_Click(object sender, EventArgs e)
        {
            // An empty name only shows a message; the dialog stays open because the form's
            // DialogResult is never set on this path.
            if (tbInformationNamn.Text.Equals(string.Empty))
            {
                MessageBox.Show("Måste namnsättas");
                return;
            }
            if(!PriorityIsValid() )
            {
                // Both the button's and the form's DialogResult are reset to None, because a
                // button with a non-None DialogResult sets the form's result when clicked, and a
                // form shown with ShowDialog closes when its DialogResult becomes non-None.
                buSave.DialogResult = DialogResult.None;
                DialogResult = DialogResult.None;
                return;
            }
            if (!RegularExpressionIsValid(tbHostheader.Text, "Felaktigt reguljärtuttryck i hostheader."))
            {
                buSave.DialogResult = DialogResult.None;
                DialogResult = DialogResult.None;
                return;
            }
            if (!RegularExpressionIsValid(tbMaskinnamn.Text, "Felaktigt reguljärtuttryck i maskinnamn."))
            {
                buSave.DialogResult = DialogResult.None;
                DialogResult = DialogResult.None;
                return;
            }
            #region choice
            if (NewVersion)
            {
                var clusters = RemotingSettingClientManagement.GetDependentBinPaths();
                // A duplicate is matched on Version, System, MachineName and Hostheader only; Name
                // and Priority are not compared.
                var allreadyExist = clusters.Where(b => b.Version.Equals(GetSelectedDependentBinPath.Version) &&
                    b.System.Equals(GetSelectedDependentBinPath.System) &&
                    b.MachineName.Equals(GetSelectedDependentBinPath.MachineName) &&
                    b.Hostheader.Equals(GetSelectedDependentBinPath.Hostheader));
                if (allreadyExist.Count() > 0)
                {
                    if (DialogResult.Yes == MessageBox.Show("Det nyuppsatta klustret har samma inställningar som ett tidigare, är det avsiktligt tryck Ja för att spara.", "Dubbla klusterinställningar", MessageBoxButtons.YesNo))
                    {
                        buSave.DialogResult = DialogResult.OK;
                        this.DialogResult = DialogResult.OK;
                        return;

                    }
                    else
                    {
                        buSave.DialogResult = DialogResult.None;
                        DialogResult = DialogResult.None;
                        return;

                    }
                }
            }
            #endregion choice

            buSave.DialogResult = DialogResult.OK;
            this.DialogResult = DialogResult.OK;
        }
        bool PriorityIsValid()
        {
            bool returnvalue = true;
            // Only a changed priority is checked, so keeping the priority the entry was opened
            // with always passes. Both messages can appear: an unparsable value that also matches
            // an entry stored at int.MaxValue gives both.
            var enteredPriority = PriorityInt();
            {
                if (enteredPriority != selectedClusterBackup.Priority)
                {
                    var clusters = RemotingSettingClientManagement.GetDependentBinPaths();
                    var allreadyExist = clusters.Where(b => b.Priority==enteredPriority).Take(1);
                    if (allreadyExist.Count() > 0)
                    {
                        MessageBox.Show("Angiven prioritet finns redan.");
                        returnvalue=false;
                    }
                    if (enteredPriority == int.MaxValue)
                    {
                        MessageBox.Show("Angiven prioritet är inte giltig.");
                        returnvalue = false;
                    }
                }
            }
            return returnvalue;
        }
        int PriorityInt()
        {
            // int.MaxValue marks no usable priority. An empty text, a non-number such as abc, or a
            // value outside the int range all end here; 7 gives 7.
            int priorityInt = int.MaxValue;
            try
            {
                if (!tbPriority.Text.Equals(string.Empty))
                {
                    priorityInt = int.Parse(tbPriority.Text);
                }
            }
            catch (Exception)
            {
            }
            return priorityInt;
        }

        bool RegularExpressionIsValid(string regularExpressionToValidate, string ContentToDisplayIfNotValid)
        {
            // A lone * is accepted as a wildcard even though it does not parse as a regular
            // expression on its own. An empty string does parse, so it passes.
            if (regularExpressionToValidate.Equals("*"))
            {
                return true;
            }
            try
            {
                // The Regex object is built only to test that the pattern parses; an
                // ArgumentException from a bad pattern lands in the catch below.
                new Regex(regularExpressionToValidate);
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(ContentToDisplayIfNotValid);
            }
            return false;
        }

        /// <summary>
        /// buNewVersion's Event handler.
        /// </summary>
        private void buNewVersion_Click(object sender, EventArgs e)
        {
            string version = ChooseFolder();
            if (version != null)
            {
                selectedDependentBinPath.Version = version;
                selectedVersion = new Version(version);
                tbVersion.Text = Versiontext;
                EnableVersionGroupbox(true);
            }
            else
            {
                // Clearing the parsed version makes Versiontext return the stored version
                // unchanged; the checkboxes keep whatever enabled state they had.
                selectedVersion = null;
            }            
        }

        /// <summary>
        /// add new item to selected data.
        /// </summary>
        private void buNyttVersionsnummer_Click(object sender, EventArgs e)
        {
            NewVersion = true;
            // The selection change raises the combo handler, which writes into the entry being
            // replaced on the next line. The new entry's own system is then pushed back into the
            // combo by UpdateSelectedItems.
            cbSystem.SelectedIndex = 0;
            selectedDependentBinPath = new RemotingSettings.RemotingVersion();
            // GetHighestAvailablePriority keeps a priority that is neither 0 nor int.MaxValue;
            // otherwise it picks one past the highest existing priority.
            selectedDependentBinPath.Priority = GetHighestAvailablePriority();
            UpdateSelectedItems();
            EnableVersionGroupbox(false);

            buNew.Enabled = false;
            buCancel.Enabled = true;
            buSave.Enabled = true;

        }

        /// <summary>
        /// Updates the selected data.
        /// </summary>
        void UpdateSelectedItems()
        {
            // Each assignment can raise the change handlers above, which write back into the
            // working entry and call this method again. This method also always enables Save and
            // Cancel and disables New, so any edit makes Save available.
            tbInformationNamn.Text = selectedDependentBinPath.Name;
            tbHostheader.Text = selectedDependentBinPath.Hostheader;
            tbMaskinnamn.Text = selectedDependentBinPath.MachineName;
            tbVersion.Text = selectedDependentBinPath.Version;
            tbPriority.Text = selectedDependentBinPath.Priority.ToString();
            cbSystem.SelectedItem = selectedDependentBinPath.System;
            buNew.Enabled = false;
            buCancel.Enabled = true;
            buSave.Enabled = true;

        }

        /// <summary>
        /// buCancel's Event handler.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            // Afterwards both fields refer to the same object, so later edits also change the
            // backup that the priority check and a later Cancel use.
            selectedDependentBinPath = selectedClusterBackup;
            UpdateSelectedItems();
            NewVersion = false;
            buNew.Enabled = true;
            buSave.Enabled = false;
            buCancel.Enabled = false;

        }

        int GetHighestAvailablePriority()
        {
            var clusters = RemotingSettingClientManagement.GetDependentBinPaths();
            List<int> priorities = new List<int>();
            // Entries stored with int.MaxValue (no priority) are skipped, and each remaining
            // priority is offered plus one. For existing priorities 1, 3 and int.MaxValue, the
            // candidates are 2 and 4, and 4 is returned.
            priorities.AddRange(clusters.Where(b => !(b.Priority == int.MaxValue)).Select(b => b.Priority + 1));
            // A priority already set to a real value is returned as is, so the button only
            // proposes a new value when the field is empty, invalid or 0.
            if (selectedDependentBinPath.Priority != 0 && selectedDependentBinPath.Priority != int.MaxValue)
            {
                return selectedDependentBinPath.Priority;
            }
            // With no prioritised entries at all, the first priority handed out is 1.
            if (priorities.Count == 0)
                return 1;
            return priorities.Max();

        }

        /// <summary>
        /// tbPriority gets the highest priority.
        /// </summary>
        private void buHighestAvailablePriority_Click(object sender, EventArgs e)
        {
            
           selectedDependentBinPath.Priority = GetHighestAvailablePriority();
           // Writing the text raises tbPriority_TextChanged, which parses the same number back
           // into the working entry.
           tbPriority.Text = selectedDependentBinPath.Priority.ToString();   
        }
    }
}
