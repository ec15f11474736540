/*
 * A dockable WinForms window for editing remote server lists, which are stored per cluster version
 * under the selected system in the static RemotingSettingClientManagement. The constructor fills
 * the cluster combo and the system combo. Choosing a system makes it the active system and can
 * offer to turn on remoting for it. Choosing a cluster loads a clone of that cluster's servers
 * into the embedded editor. The editor raises events when its data changes, which unlocks Save and
 * Abort, and when its last server is removed, which deletes that cluster setting or the whole
 * configuration. Each change that is persisted is followed by a request to the AliasUI plugin to
 * reload its connection manager.
 */
namespace Plugin.UI.RemoteSetup
{
    using System;
    using WeifenLuo.WinFormsUI.Docking;
    using Plugin.UI.RemotingSetup;
    using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;
    using Cydemex.CydemexPS.Server.Rekryt.TDS;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Plugin.UI.Alias;
    using Cydemex.CydemexPS.Validation;
    using RemotingVersion = Cydemex.CydemexPS.Server.Configuration.RemotingSettings.RemotingSettings.RemotingVersion;
    
    
    /// <summary>
    ///Die Klasse enthaelt Informationen ueber den RemotingServer
    /// </summary>
    public class RemoteServerSetup : DockContent
    {
        /// <summary>
        /// Gives access to the host's plugin services and is passed to every VersionSelector
        /// dialog.
        /// </summary>
        private Plugin.UI.RemotingSetup.Main ownerPlugin;
      
        private IContainer components = null;
        private RemoteServerEditor remoteServerEditor1;
        private Button buttonSave;
        public ComboBox comboBoxDependentBinPath;
        private Label labelDependentBinPath;
        private Button buttonAbort;
        private Button buttonNewDependendentBinPath;
        private ComboBox comboBoxAktivtSystem;
        private Button buttonActivateRemoting;
        private AnsokanSchema _ansokande;

        /// <summary>
        /// Stays true until the constructor ends, so selection events raised while the combos are
        /// filled take ActivateClientRemoting's reload path without the activation prompt.
        /// </summary>
        private bool starting = true;

        /// <summary>
        /// Det allmänna klustret, som används när inget kluster är valt.
        /// </summary>
        private static RemotingVersion GeneralVersion
        {
            // Builds a new instance on every access, with the first three fields set to "*" and
            // DelSystem.General. It is the fallback key when no cluster entry is selected.
            get { return new RemotingVersion("*", "*", "*", RemotingSettings.DelSystem.General); }
        }

        /// <summary>
        /// Initialisierung der WindowsForm
        /// </summary>
        public RemoteServerSetup(Plugin.UI.RemotingSetup.Main OwnerPlugin)
        {
            this.InitializeComponent();
            this.ownerPlugin = OwnerPlugin;
            FillComboBoxDependentBinPath();
            FillComboBoxAktivtSystem();
            // Activation is offered only when no settings exist for the current system; the
            // cluster button is always the opposite state of the activation button.
            buttonActivateRemoting.Enabled = !RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Exists;
            buttonNewDependendentBinPath.Enabled = !buttonActivateRemoting.Enabled;
            buttonNewDependendentBinPath.Visible = true;
            comboBoxDependentBinPath.Visible = true;
            // Cleared last so that handlers fired by the fills above still see the form as
            // starting.
            starting = false;
        }

        /// <summary>
        /// Adds every value of RemotingSettings.System by name, in enum order. The index of
        /// AktivtSystem becomes the selection; for example, if it is the third value, the index is
        /// 2. If it is not found, the index stays -1. Setting the index can raise
        /// comboBoxAktivtSystem_SelectedIndexChanged.
        /// </summary>
        private void FillComboBoxAktivtSystem()
        {
            int selectedIndex = -1;
            int counter = 0;

            foreach (RemotingSettings.System system in Enum.GetValues(typeof(RemotingSettings.System)))
            {
                comboBoxAktivtSystem.Items.Add(system.ToString());
                if (system == RemotingSettingClientManagement.AktivtSystem)
                {
                    selectedIndex = counter;
                }
                counter++;
            }
            comboBoxAktivtSystem.SelectedIndex = selectedIndex;
        }


        /// <summary>
        /// A null result leaves the combo unchanged. Otherwise the combo is disabled and is
        /// re-enabled and rebound only when the first entry exists and has a non-empty Version. An
        /// array whose first entry has an empty Version therefore keeps the previous data source.
        /// </summary>
        private void FillComboBoxDependentBinPath()
        {
            RemotingVersion[] dependentBinPaths = RemotingSettingClientManagement.GetDependentBinPaths();
            if (dependentBinPaths != null)
            {
                comboBoxDependentBinPath.Enabled = false;
                if (dependentBinPaths.Length > 0 && dependentBinPaths[0] != null && dependentBinPaths[0].Version != string.Empty)
                {
                    comboBoxDependentBinPath.Enabled = true;
                    comboBoxDependentBinPath.DataSource = dependentBinPaths;
                }

                // Selects the first bound entry, or clears the selection when nothing is bound.
                if (comboBoxDependentBinPath.Items.Count > 0)
                    comboBoxDependentBinPath.SelectedIndex = 0;
                else
                    comboBoxDependentBinPath.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Reads the editor rows, checks their host names, stores them under the selected or
        /// general version, then saves and refreshes dependent connections.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            Cydemex.CydemexPS.Server.Configuration.RemotingSettings.RemoteServer[] remoteServer = remoteServerEditor1.GetData();
            if (ValidateRemoteServer(remoteServer))
            {
                // With no cluster selected, the servers are stored under the general version.
                RemotingVersion remotingVersion = GeneralVersion;
                if (comboBoxDependentBinPath.SelectedItem != null)
                {
                    remotingVersion = (RemotingVersion)comboBoxDependentBinPath.SelectedItem;
                }
                RemotingSettingClientManagement.GetRemoteServerSettings(remotingVersion, true).RemoteServers = remoteServer;
                    
                // The whole loaded configuration is saved, not only the settings entry changed
                // above.
                RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Save();
                ReloadConnectionManager();
                // Locks Save and Abort again until the editor reports a new change.
                DisableControls(false);
            }

        }

        /// <summary>
        /// Looks up the AliasUI plugin through the host services. If it is not registered, nothing
        /// is reloaded.
        /// </summary>
        private void ReloadConnectionManager()
        {
            AliasUI aliasUI = (AliasUI)ownerPlugin.Host.PluginServices.GetInstance(typeof(AliasUI));
            if (aliasUI != null)
                aliasUI.ReloadConnectionManager(false);
        }

        /// <summary>
        /// Never returns false. The first host name rejected by HostValidator throws, so Save stops
        /// before anything is stored. An empty array passes.
        /// </summary>
        private bool ValidateRemoteServer(Cydemex.CydemexPS.Server.Configuration.RemotingSettings.RemoteServer[] remoteServer)
        {
            foreach (Cydemex.CydemexPS.Server.Configuration.RemotingSettings.RemoteServer item in remoteServer)
            {
                if (!HostValidator.ValidHostName(item.Server))
                    throw new Exception("Felaktigt angivet eller så hittades inte servern med angivet namn på nätverket.");
            }
            return true;
        }

        /// <summary>
        /// Despite its name, true enables Save and Abort and locks the system combo, while false
        /// does the reverse. This keeps the user from switching systems while there are unsaved
        /// edits.
        /// </summary>
        private void DisableControls(bool enable)
        {
            buttonAbort.Enabled = buttonSave.Enabled = enable;
            comboBoxAktivtSystem.Enabled = !enable;
        }

        private void comboBoxDependentBinPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The second argument is true here as in every other lookup. The result is cloned
            // below, so the editor works on a copy and the stored settings change only through
            // Save.
            RemoteServerSettings aktualRemoteServerSetting = RemotingSettingClientManagement.GetRemoteServerSettings((RemotingVersion)comboBoxDependentBinPath.SelectedItem, true);

            if (aktualRemoteServerSetting != null)
                aktualRemoteServerSetting = aktualRemoteServerSetting.Clone();
            
            // A missing entry or missing server list leads to an activation prompt. Yes opens the
            // version dialog; No clears the system selection.
            if (aktualRemoteServerSetting == null || aktualRemoteServerSetting.RemoteServers == null)
            {
                if (MessageBox.Show(string.Format("Vill du aktivera fjärranslutning för {0}", RemotingSettingClientManagement.AktivtSystem), "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    EditVersion();
                }
                else
                {
                    // A -1 index leaves SelectedItem null, so ActivateClientRemoting does nothing
                    // if this raises its handler.
                    comboBoxAktivtSystem.SelectedIndex = -1;
                }
            }
            else
            {
                remoteServerEditor1.SetData(aktualRemoteServerSetting.RemoteServers);
            }
        }

        /// <summary>
        /// Handles the editor removing its last server: deletes the selected cluster's setting, or
        /// the whole configuration when it is the only setting.
        /// </summary>
        private void OnNoRemoteItems()
        {
            // Captured before the message box and the refill, which can change the selection.
            int lastSelectedIndex = comboBoxDependentBinPath.SelectedIndex;
            object lastSelectedValue = comboBoxDependentBinPath.SelectedItem;

            System.Windows.Forms.MessageBox.Show("Den sista fjärrservern är borttagen. Hela uppsättningen tas därför bort.");

            // With two or more settings, only the entry for the selected version is removed; with
            // no selection, the general version's entry is removed.
            if (RemotingSettingClientManagement.CurrentLoadedRemoteSettings.RemoteServerSettingsList.Count > 1)
            {
                RemoteServerSettings deleteThisSetting = RemotingSettingClientManagement.GetRemoteServerSettings(
                    (RemotingVersion)lastSelectedValue ?? GeneralVersion, true);

                RemotingSettingClientManagement.CurrentLoadedRemoteSettings.RemoteServerSettingsList.Remove(deleteThisSetting);
                RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Save();
                RemotingSettingClientManagement.ReloadConfiguration();
                // The combo is refilled only when an entry had been selected.
                if (lastSelectedIndex != -1)
                    FillComboBoxDependentBinPath();
                DisableControls(false);
                ReloadConnectionManager();
            }
            else
            {
                // The only remaining setting is being removed, so the stored configuration is
                // deleted and the form returns to the not-activated state.
                RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Delete();
                RemotingSettingClientManagement.ReloadConfiguration();
                System.Windows.Forms.MessageBox.Show("Fjärranslutning är inte längre konfigurerat för det aktuella systemet");

                buttonSave.Enabled = false;
                buttonAbort.Enabled = false;
                buttonActivateRemoting.Enabled = true;
                buttonNewDependendentBinPath.Enabled = !buttonActivateRemoting.Enabled;
                remoteServerEditor1.Visible = false;
                FillComboBoxDependentBinPath();

                // Mirrors the activation button, which is enabled just above, so the cluster combo
                // ends up disabled.
                comboBoxDependentBinPath.Enabled = !buttonActivateRemoting.Enabled;
                DisableControls(false);
                comboBoxAktivtSystem.Enabled = true;
                ReloadConnectionManager();
            }
        }

        /// <summary>
        /// Fired by the editor on each change; unlocks Save and Abort and locks the system combo.
        /// </summary>
        private void OnScreenDataChanged()
        {
            this.DisableControls(true);
        }

        /// <summary>
        /// Discards edits by rebinding the combo from the stored settings and restoring the earlier
        /// selection. If the index changes, the selection handler reloads a fresh clone into the
        /// editor.
        /// </summary>
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            int lastSelectedIndex = comboBoxDependentBinPath.SelectedIndex;
            FillComboBoxDependentBinPath();
            DisableControls(false);
            comboBoxDependentBinPath.SelectedIndex = lastSelectedIndex;
        }

        /// <summary>
        /// A disabled combo means no named versions are bound. In that case a version is picked,
        /// matched to an existing setting or added as a new one, saved and selected. Otherwise
        /// EditVersion changes or adds a version for the selected cluster.
        /// </summary>
        private void buttonNewDependendentBinPath_Click(object sender, EventArgs e)
        {
            if (!comboBoxDependentBinPath.Enabled)
            {
                using (VersionSelector versionSelector = new VersionSelector(ownerPlugin, (RemotingVersion)comboBoxDependentBinPath.SelectedItem))
                {
                    if (versionSelector.ShowDialog() == DialogResult.OK)
                    {
                        RemotingVersion dependentBinPath = versionSelector.GetSelectedDependentBinPath;

                        if (dependentBinPath != null)
                        {
                            RemoteServerSettings foundRemoteServerSettings = RemotingSettingClientManagement.GetRemoteServerSettings(dependentBinPath, true);

                            if (foundRemoteServerSettings == null)
                            {
                                foundRemoteServerSettings = new RemoteServerSettings();
                                RemotingSettingClientManagement.CurrentLoadedRemoteSettings.RemoteServerSettingsList.Add(foundRemoteServerSettings);
                            }

                            // Set in both branches, so a reused setting is re-pointed to the
                            // chosen version object.
                            foundRemoteServerSettings.DependentBinPath = dependentBinPath;
                            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Save();

                            FillComboBoxDependentBinPath();
                            // Selects the last entry after rebinding.
                            comboBoxDependentBinPath.SelectedIndex = comboBoxDependentBinPath.Items.Count - 1;
                        }
                    }
                }
            }
            else
            {
                if (EditVersion() == null)
                    return;
                FillComboBoxDependentBinPath();
                comboBoxDependentBinPath.SelectedIndex = comboBoxDependentBinPath.Items.Count - 1;
                ReloadConnectionManager();
            }
        }

        /// <summary>
        /// Opens the dialog at the first of the two standard paths that exists. It returns the
        /// chosen folder only when the user confirms and the folder exists, and null otherwise.
        /// </summary>
        private string GetFolderBrowser()
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            string[] standardPaths = new string[] { @"c:\inetpub", @"d:\inetpub" };

            folderBrowserDialog.ShowNewFolderButton = true;

            foreach (string path in standardPaths)
            {
                if (System.IO.Directory.Exists(path))
                {
                    folderBrowserDialog.SelectedPath = path;
                    break;
                }
            }

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK && System.IO.Directory.Exists(folderBrowserDialog.SelectedPath))
            {
                return folderBrowserDialog.SelectedPath;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the setting whose DependentBinPath equals the selected cluster. When the dialog
        /// reports NewVersion, a default setting is added for the new version; otherwise the found
        /// setting is re-pointed. It returns the found setting's path, which is unchanged in the
        /// new-version branch. It returns null when there is no match or the dialog is cancelled.
        /// </summary>
        private RemotingVersion EditVersion()
        {
            RemoteServerSettings settingsToEditVersion = RemotingSettingClientManagement.CurrentLoadedRemoteSettings.RemoteServerSettingsList.Find(IsSelectedCluster);
            if (settingsToEditVersion != null)
            {
                using (VersionSelector versionSelector = new VersionSelector(ownerPlugin, settingsToEditVersion.DependentBinPath))
                {
                    if (versionSelector.ShowDialog() == DialogResult.OK)
                    {
                        RemotingVersion dependentBinPath = versionSelector.GetSelectedDependentBinPath;

                        if (dependentBinPath != null)
                        {
                            if (versionSelector.NewVersion)
                            {
                                RemoteServerSettings newSettings = RemoteServerSettings.CreateDefaultRemoteServerSettings();
                                newSettings.DependentBinPath = dependentBinPath;
                                RemotingSettingClientManagement.CurrentLoadedRemoteSettings.RemoteServerSettingsList.Add(newSettings);
                            }
                            else
                            {
                                settingsToEditVersion.DependentBinPath = dependentBinPath;
                            }
                            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Save();
                        }
                        return settingsToEditVersion.DependentBinPath;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                return null;
            }
        }

        private void comboBoxAktivtSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            ActivateClientRemoting(false);
        }

        /// <summary>
        /// Parses the selected name back into the enum and makes it the active system with
        /// DelSystem.General. It reloads only when the active system actually changed, while
        /// starting, or when newVersion forces it.
        /// </summary>
        private void ActivateClientRemoting(bool newVersion)
        {
            if (comboBoxAktivtSystem.SelectedItem != null)
            {
                RemotingSettings.System lastAktivtSystem =
                        RemotingSettingClientManagement.AktivtSystem;
                RemotingSettings.System selectedSystem =
                    (RemotingSettings.System)Enum.Parse(typeof(RemotingSettings.System), comboBoxAktivtSystem.SelectedItem.ToString());

                RemotingSettingClientManagement.SetAktivtSystem(selectedSystem, RemotingSettings.DelSystem.General);

                if (lastAktivtSystem != RemotingSettingClientManagement.AktivtSystem || starting || newVersion)
                {
                    // The prompt appears only on a switch made by the user to a system that has no
                    // stored settings.
                    if (!RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Exists && !starting && !newVersion)
                    {
                        if (MessageBox.Show(string.Format("Vill du aktivera fjärranslutning för {0}", RemotingSettingClientManagement.AktivtSystem), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.AppendDefaultRemoteServerSetting();
                            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Save();
                            ReloadConnectionManager();
                        }
                        else
                        {
                            //tillbaka till förra
                            RemotingSettingClientManagement.SetAktivtSystem(lastAktivtSystem, RemotingSettings.DelSystem.General);
                            // Restores the previous active system, then moves the combo to the
                            // next index with wraparound; with three values, index 2 becomes 0.
                            // Changing the index raises this handler again.
                            comboBoxAktivtSystem.SelectedIndex = (comboBoxAktivtSystem.SelectedIndex + 1) % System.Enum.GetNames(typeof(RemotingSettings.System)).Length;
                            return;
                        }
                    }

                    FillComboBoxDependentBinPath();

                    RemoteServerSettings generalRemoteSetting;
                    // With no cluster entry selected, the general version's settings drive the
                    // editor and buttons. If they are absent, the editor is hidden and activation
                    // is offered.
                    if (comboBoxDependentBinPath.SelectedIndex == -1)
                    {
                        generalRemoteSetting = RemotingSettingClientManagement.GetRemoteServerSettings(GeneralVersion, true);
                        if (generalRemoteSetting != null)
                        {
                            remoteServerEditor1.SetData(generalRemoteSetting.RemoteServers);
                            remoteServerEditor1.Visible = true;
                            buttonActivateRemoting.Enabled = false;
                            buttonNewDependendentBinPath.Enabled = !buttonActivateRemoting.Enabled;
                        }
                        else
                        {
                            remoteServerEditor1.Visible = false;
                            buttonActivateRemoting.Enabled = true;
                            buttonNewDependendentBinPath.Enabled = !buttonActivateRemoting.Enabled;
                        }
                    }
                    else
                    {
                        // If the selected cluster has no settings, the editor and buttons keep
                        // their current state.
                        RemoteServerSettings selectedRemoteSetting =
                            RemotingSettingClientManagement.GetRemoteServerSettings((RemotingVersion)comboBoxDependentBinPath.SelectedItem, true);

                        if (selectedRemoteSetting != null)
                        {
                            remoteServerEditor1.SetData(selectedRemoteSetting.RemoteServers);
                            remoteServerEditor1.Visible = true;
                            buttonActivateRemoting.Enabled = false;
                            buttonNewDependendentBinPath.Enabled = !buttonActivateRemoting.Enabled;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends and saves a default setting, then forces a reload with newVersion true. That
        /// skips the system-change check and the activation prompt.
        /// </summary>
        private void buttonActivateRemoting_Click(object sender, EventArgs e)
        {
            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.AppendDefaultRemoteServerSetting();
            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Save();
            ActivateClientRemoting(true);
            ReloadConnectionManager();
        }

        // <summary>
        // Der abschließende Bereinigungsgang für alle verwendeten Ressourcen
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>

        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on an explicit dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // <summary>
        // Erforderliche Methode für die Designerunterstützung.
        // Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemoteServerSetup));
            this.buttonSave = new System.Windows.Forms.Button();
            this.comboBoxDependentBinPath = new System.Windows.Forms.ComboBox();
            this.labelDependentBinPath = new System.Windows.Forms.Label();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.buttonNewDependendentBinPath = new System.Windows.Forms.Button();
            this.comboBoxAktivtSystem = new System.Windows.Forms.ComboBox();
            this.buttonActivateRemoting = new System.Windows.Forms.Button();
            this.remoteServerEditor1 = new Plugin.UI.RemotingSetup.RemoteServerEditor();
            this._ansokande = new Cydemex.CydemexPS.Server.Rekryt.TDS.AnsokanSchema();
            ((System.ComponentModel.ISupportInitialize)(this._ansokande)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(25, 495);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "&Spara";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // comboBoxDependentBinPath
            // 
            this.comboBoxDependentBinPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDependentBinPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDependentBinPath.Location = new System.Drawing.Point(311, 12);
            this.comboBoxDependentBinPath.Name = "comboBoxDependentBinPath";
            this.comboBoxDependentBinPath.Size = new System.Drawing.Size(249, 21);
            this.comboBoxDependentBinPath.TabIndex = 3;
            this.comboBoxDependentBinPath.SelectedIndexChanged += new System.EventHandler(this.comboBoxDependentBinPath_SelectedIndexChanged);
            // 
            // labelDependentBinPath
            // 
            this.labelDependentBinPath.AutoSize = true;
            this.labelDependentBinPath.Location = new System.Drawing.Point(22, 15);
            this.labelDependentBinPath.Name = "labelDependentBinPath";
            this.labelDependentBinPath.Size = new System.Drawing.Size(129, 13);
            this.labelDependentBinPath.TabIndex = 4;
            this.labelDependentBinPath.Text = "Fjärrserveruppsättning för:";
            // 
            // buttonAbort
            // 
            this.buttonAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAbort.Enabled = false;
            this.buttonAbort.Location = new System.Drawing.Point(106, 495);
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Size = new System.Drawing.Size(75, 23);
            this.buttonAbort.TabIndex = 5;
            this.buttonAbort.Text = "A&vbryt";
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // buttonNewDependendentBinPath
            // 
            this.buttonNewDependendentBinPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNewDependendentBinPath.Enabled = false;
            this.buttonNewDependendentBinPath.Location = new System.Drawing.Point(567, 12);
            this.buttonNewDependendentBinPath.Name = "buttonNewDependendentBinPath";
            this.buttonNewDependendentBinPath.Size = new System.Drawing.Size(156, 23);
            this.buttonNewDependendentBinPath.TabIndex = 6;
            this.buttonNewDependendentBinPath.Text = "Klusterkonfiguration...";
            this.buttonNewDependendentBinPath.UseVisualStyleBackColor = true;
            this.buttonNewDependendentBinPath.Click += new System.EventHandler(this.buttonNewDependendentBinPath_Click);
            // 
            // comboBoxAktivtSystem
            // 
            this.comboBoxAktivtSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAktivtSystem.FormattingEnabled = true;
            this.comboBoxAktivtSystem.Location = new System.Drawing.Point(157, 12);
            this.comboBoxAktivtSystem.Name = "comboBoxAktivtSystem";
            this.comboBoxAktivtSystem.Size = new System.Drawing.Size(148, 21);
            this.comboBoxAktivtSystem.TabIndex = 7;
            this.comboBoxAktivtSystem.SelectedIndexChanged += new System.EventHandler(this.comboBoxAktivtSystem_SelectedIndexChanged);
            // 
            // buttonActivateRemoting
            // 
            this.buttonActivateRemoting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonActivateRemoting.Location = new System.Drawing.Point(187, 495);
            this.buttonActivateRemoting.Name = "buttonActivateRemoting";
            this.buttonActivateRemoting.Size = new System.Drawing.Size(156, 23);
            this.buttonActivateRemoting.TabIndex = 8;
            this.buttonActivateRemoting.Text = "&Aktivera fjärranslutning";
            this.buttonActivateRemoting.UseVisualStyleBackColor = true;
            this.buttonActivateRemoting.Click += new System.EventHandler(this.buttonActivateRemoting_Click);
            // 
            // remoteServerEditor1
            // 
            this.remoteServerEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.remoteServerEditor1.Location = new System.Drawing.Point(12, 44);
            this.remoteServerEditor1.Name = "remoteServerEditor1";
            this.remoteServerEditor1.Size = new System.Drawing.Size(711, 432);
            this.remoteServerEditor1.TabIndex = 0;
            this.remoteServerEditor1.OnNoItems += new Plugin.UI.RemotingSetup.RemoteServerEditor.NoItemsDelegate(this.OnNoRemoteItems);
            this.remoteServerEditor1.OnDataIsChanged += new Plugin.UI.RemotingSetup.RemoteServerEditor.DataChangedDelegate(this.OnScreenDataChanged);
            // 
            // _ansokande
            // 
            this._ansokande.DataSetName = "AnsokanSchema";
            this._ansokande.Locale = new System.Globalization.CultureInfo("en-US");
            this._ansokande.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // RemoteServerSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 530);
            this.Controls.Add(this.buttonActivateRemoting);
            this.Controls.Add(this.comboBoxAktivtSystem);
            this.Controls.Add(this.buttonNewDependendentBinPath);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.labelDependentBinPath);
            this.Controls.Add(this.comboBoxDependentBinPath);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.remoteServerEditor1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RemoteServerSetup";
            this.TabText = "Uppsättning fjärranslutning";
            this.Text = "Uppsättning fjärranslutning";
            ((System.ComponentModel.ISupportInitialize)(this._ansokande)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Predicate for List.Find that matches a setting to the cluster currently selected in the
        /// combo, using RemotingVersion equality.
        /// </summary>
        private bool IsSelectedCluster(RemoteServerSettings remoteSetting)
        {
            return remoteSetting.DependentBinPath.Equals(comboBoxDependentBinPath.SelectedItem);
        }
    }
}
