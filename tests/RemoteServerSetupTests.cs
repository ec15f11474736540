/*
 * Drives the remote-connection setup window through its controls as a user would, then checks what
 * it shows, which message texts it raises and what it stores. Each test opens a window with Start,
 * sometimes after Given has stored clusters, and reaches controls by name with Get and Click.
 * Stored gives one string per cluster as "cluster: servers", where the cluster part is
 * RemotingVersion.ToString, that is Name and Version trimmed. Message boxes are answered in order
 * inside a Dialogs scope, which also records their texts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;
using Plugin.UI.RemotingSetup;
using Xunit;

namespace Plugin.UI.Chair.Tests
{
    /// <summary>
    /// Start, Get, Click, Given, Stored and Shown are called unqualified, so they are inherited
    /// from Window, as in VersionSelectorTests.
    /// </summary>
    public class RemoteServerSetupTests : Window
    {
        /// <summary>
        /// With nothing stored, the window only offers activation: the server editor is hidden and
        /// no cluster can be added yet.
        /// </summary>
        [Fact]
        public void Start_WithNoSettings_OpensTheWindowReadyToActivate()
        {
            var window = Start();

            Assert.Equal("Uppsättning fjärranslutning", window.Text);
            Assert.Equal(new Size(16, 16), window.Icon.Size);
            Assert.Equal("Produktion", Get<ComboBox>(window, "comboBoxAktivtSystem").Text);
            Assert.False(Get<Control>(window, "remoteServerEditor1").Visible);
            Assert.True(Get<Button>(window, "buttonActivateRemoting").Enabled);
            Assert.False(Get<Button>(window, "buttonNewDependendentBinPath").Enabled);
        }

        [Fact]
        public void Activate_StoresTheGeneralClusterWithLocalhost()
        {
            var window = Start();

            Click(window, "buttonActivateRemoting");

            // The default cluster has Version * and an empty Name, so ToString trims " *" to "*";
            // its one server is localhost.
            Assert.Equal(new[] { "*: localhost" }, Stored());
            Assert.Equal("*", Get<ComboBox>(window, "comboBoxDependentBinPath").Text);
            Assert.Equal(new[] { "localhost" }, Shown(window));
            Assert.False(Get<Button>(window, "buttonSave").Enabled);
            // AliasUI writes its call to standard output and formats the bool as False, so this
            // shows activation asked the Alias plug-in to reload.
            Assert.Contains("AliasUI.ReloadConnectionManager(False)", AliasOutput.ToString());
        }

        [Fact]
        public void Save_StoresTheChangedAndAddedServers()
        {
            var window = Start();
            Click(window, "buttonActivateRemoting");
            // Clearing drops activation's reload message, so the later Contains check passes only
            // on one written by Save.
            AliasOutput.GetStringBuilder().Clear();

            Edit(window, 0, "127.0.0.1");
            // buAdd appends an empty row and starts editing it, so the new server is row 1.
            Click(Get<RemoteServerEditor>(window, "remoteServerEditor1"), "buAdd");
            Edit(window, 1, "localhost");

            Assert.True(Get<Button>(window, "buttonSave").Enabled);
            Assert.True(Get<Button>(window, "buttonAbort").Enabled);
            Assert.False(Get<ComboBox>(window, "comboBoxAktivtSystem").Enabled);
            Click(window, "buttonSave");
            // A cluster's servers are joined with ", " in row order: the edited row 0, then the
            // added row 1.
            Assert.Equal(new[] { "*: 127.0.0.1, localhost" }, Stored());
            Assert.Contains("AliasUI.ReloadConnectionManager(False)", AliasOutput.ToString());
            Assert.False(Get<Button>(window, "buttonSave").Enabled);
            Assert.False(Get<Button>(window, "buttonAbort").Enabled);
        }

        [Fact]
        public void Save_WithNoClusterSelected_StoresTheGeneralServersShown()
        {
            // As the expected strings show, each array is Name, Version, then servers; these two
            // clusters read "A" and "*".
            Given(new[] { "A", "", "alfa" }, new[] { "", "*", "localhost" });
            var window = Start();
            Assert.Equal(-1, Get<ComboBox>(window, "comboBoxDependentBinPath").SelectedIndex);
            // The stored result shows that row 0 here belongs to the "*" cluster: saving replaces
            // its localhost and leaves A's alfa as it was.
            Edit(window, 0, "127.0.0.1");

            Click(window, "buttonSave");

            Assert.Equal(new[] { "A: alfa", "*: 127.0.0.1" }, Stored());
        }

        [Fact]
        public void Save_WithAServerThatIsNotAHostName_ThrowsAndStoresNothing()
        {
            var window = Start();
            Click(window, "buttonActivateRemoting");
            Edit(window, 0, "bad host!");

            // Assert.Throws matches the exact type, so the window must throw a plain Exception,
            // not a subclass.
            var error = Assert.Throws<Exception>(() => Click(window, "buttonSave"));

            Assert.Equal("Felaktigt angivet eller så hittades inte servern med angivet namn på nätverket.", error.Message);
            Assert.Equal(new[] { "*: localhost" }, Stored());
        }

        [Fact]
        public void Abort_ShowsTheSavedServersAgain()
        {
            var window = Start();
            Click(window, "buttonActivateRemoting");
            Edit(window, 0, "127.0.0.1");

            Click(window, "buttonAbort");

            Assert.Equal(new[] { "localhost" }, Shown(window));
            Assert.False(Get<Button>(window, "buttonSave").Enabled);
        }

        [Fact]
        public void ChoosingACluster_ShowsItsServers()
        {
            Given(new[] { "A", "1.*", "alfa" }, new[] { "B", "2.*", "beta", "gamma" });
            var window = Start();
            Assert.Equal(new[] { "alfa" }, Shown(window));

            // Setting SelectedIndex in code raises the same change event that a user's choice
            // does.
            Get<ComboBox>(window, "comboBoxDependentBinPath").SelectedIndex = 1;

            Assert.Equal(new[] { "beta", "gamma" }, Shown(window));
        }

        [Fact]
        public void SwitchingToASystemWithSettings_ShowsItsClusters()
        {
            // Given writes the settings of the system made active just before it, so both a Test
            // and a Produktion setting exist when the window opens.
            RemotingSettingClientManagement.SetAktivtSystem(RemotingSettings.System.Test, RemotingSettings.DelSystem.General);
            Given(new[] { "T", "9.*", "test" });
            RemotingSettingClientManagement.SetAktivtSystem(RemotingSettings.System.Produktion, RemotingSettings.DelSystem.General);
            Given(new[] { "P", "1.*", "prod" });
            var window = Start();

            // Index 1 is Test, as the check on AktivtSystem below confirms.
            Get<ComboBox>(window, "comboBoxAktivtSystem").SelectedIndex = 1;

            Assert.Equal(RemotingSettings.System.Test, RemotingSettingClientManagement.AktivtSystem);
            Assert.Equal("T 9.*", Get<ComboBox>(window, "comboBoxDependentBinPath").Text);
            Assert.Equal(new[] { "test" }, Shown(window));
        }

        [Fact]
        public void SwitchingToASystemWithoutSettings_No_GoesBack()
        {
            Given(new[] { "P", "1.*", "prod" });
            var window = Start();

            // Only Produktion has settings, so choosing Test asks whether remoting should be
            // activated for it.
            using (var dialogs = new Dialogs(Dialogs.No))
            {
                Get<ComboBox>(window, "comboBoxAktivtSystem").SelectedIndex = 1;
                Assert.Equal(new[] { "Vill du aktivera fjärranslutning för Test" }, dialogs.Texts);
            }

            Assert.Equal("Produktion", Get<ComboBox>(window, "comboBoxAktivtSystem").Text);
            Assert.Equal(RemotingSettings.System.Produktion, RemotingSettingClientManagement.AktivtSystem);
            // The name follows RemotingSettings' pattern RemotingSettings.<system>.xml.
            Assert.False(File.Exists("RemotingSettings.Test.xml"));
        }

        [Fact]
        public void SwitchingToASystemWithoutSettings_Yes_ActivatesIt()
        {
            Given(new[] { "P", "1.*", "prod" });
            var window = Start();

            using (new Dialogs(Dialogs.Yes))
                Get<ComboBox>(window, "comboBoxAktivtSystem").SelectedIndex = 1;

            // Answering Yes activates Test with the same default cluster that activating
            // Produktion stores.
            Assert.Equal(new[] { "*: localhost" }, Stored());
            Assert.Equal("*", Get<ComboBox>(window, "comboBoxDependentBinPath").Text);
            Assert.Equal(new[] { "localhost" }, Shown(window));
            Assert.False(Get<Button>(window, "buttonActivateRemoting").Enabled);
        }

        [Fact]
        public void RemovingTheLastServerOfOneOfSeveralClusters_RemovesTheCluster()
        {
            Given(new[] { "A", "1.*", "alfa" }, new[] { "B", "2.*", "beta" });
            var window = Start();

            using (var dialogs = new Dialogs(Dialogs.Ok))
            {
                // Cluster A's only server is alfa, so buRemove empties the grid and the editor
                // raises OnNoItems; the whole cluster goes, after one message.
                Click(Get<RemoteServerEditor>(window, "remoteServerEditor1"), "buRemove");
                Assert.Equal(new[] { "Den sista fjärrservern är borttagen. Hela uppsättningen tas därför bort." }, dialogs.Texts);
            }

            Assert.Equal(new[] { "B 2.*: beta" }, Stored());
            Assert.Equal("B 2.*", Get<ComboBox>(window, "comboBoxDependentBinPath").Text);
        }

        [Fact]
        public void RemovingTheLastServerOfTheOnlyCluster_RemovesTheSettings()
        {
            var window = Start();
            Click(window, "buttonActivateRemoting");

            // Removing the only cluster raises a second message, whose text is checked; both are
            // answered Ok.
            using (var dialogs = new Dialogs(Dialogs.Ok, Dialogs.Ok))
            {
                Click(Get<RemoteServerEditor>(window, "remoteServerEditor1"), "buRemove");
                Assert.Equal("Fjärranslutning är inte längre konfigurerat för det aktuella systemet", dialogs.Texts[1]);
            }

            // With no cluster left, the settings file is deleted and the window returns to its
            // unactivated state.
            Assert.False(File.Exists("RemotingSettings.Produktion.xml"));
            Assert.True(Get<Button>(window, "buttonActivateRemoting").Enabled);
            Assert.False(Get<Control>(window, "remoteServerEditor1").Visible);
        }

        [Fact]
        public void RemovingTheLastServerWithNoClusterSelected_RemovesTheGeneralCluster()
        {
            // As in the Save test with these clusters, the editor shows the "*" cluster's servers,
            // so removing its only one drops that cluster and keeps A.
            Given(new[] { "A", "", "alfa" }, new[] { "", "*", "localhost" });
            var window = Start();

            using (new Dialogs(Dialogs.Ok))
                Click(Get<RemoteServerEditor>(window, "remoteServerEditor1"), "buRemove");

            Assert.Equal(new[] { "A: alfa" }, Stored());
        }

        /// <summary>
        /// Types a server name into the given row of the editor, as a user does.
        /// </summary>
        static void Edit(Form window, int row, string server)
        {
            var grid = Get<DataGridView>(Get<RemoteServerEditor>(window, "remoteServerEditor1"), "dgvServers");
            // BeginEdit needs a current cell, so the row's only cell is made current first.
            grid.CurrentCell = grid.Rows[row].Cells[0];
            grid.BeginEdit(true);
            // Text set through the editing control is committed by EndEdit, which raises
            // CellValueChanged; RemoteServerEditor forwards that as OnDataIsChanged.
            grid.EditingControl.Text = server;
            grid.EndEdit();
        }
    }
}
