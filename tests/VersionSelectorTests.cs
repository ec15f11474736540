/*
 * Drives the cluster dialog that buttonNewDependendentBinPath opens. Configure starts a setup
 * window, activates it if needed, then hands the dialog and each dialog it opens in turn to the
 * next answer, and returns the recorded texts. Answers fill boxes, set check boxes and press
 * buttons by control name. Results are read back from RemotingSettingClientManagement or Stored.
 * TypeVersion and the reflection on the private path field reach behaviour that setting properties
 * alone does not trigger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;
using Plugin.UI.RemoteSetup;
using Xunit;

namespace Plugin.UI.Chair.Tests
{
    public class VersionSelectorTests : Window
    {
        [Fact]
        public void TheFields_SetTheCluster()
        {
            // The dialog opens on the selected cluster, here the default one, so these fields end
            // up in cluster 0.
            Configure(dialog =>
            {
                Get<TextBox>(dialog, "tbInformationNamn").Text = "Kluster";
                Get<ComboBox>(dialog, "cbSystem").SelectedItem = RemotingSettings.DelSystem.Rekryt;
                Get<TextBox>(dialog, "tbHostheader").Text = "web.*";
                Get<TextBox>(dialog, "tbMaskinnamn").Text = "srv1";
                TypeVersion(dialog, "3.1.*");
                Get<TextBox>(dialog, "tbPriority").Text = "5";
                Click(dialog, "buSave");
            });

            var cluster = RemotingSettingClientManagement.GetDependentBinPaths()[0];
            Assert.Equal(new object[] { "Kluster", RemotingSettings.DelSystem.Rekryt, "web.*", "srv1", "3.1.*", 5 },
                new object[] { cluster.Name, cluster.System, cluster.Hostheader, cluster.MachineName, cluster.Version, cluster.Priority });
        }

        [Fact]
        public void DllVersion_IsReadFromTheChosenFolderAndCutByTheBoxes()
        {
            string folder = Path.Combine(Environment.CurrentDirectory, "Agda");
            Directory.CreateDirectory(folder);
            // The expected versions come from the copied test assembly, so it must carry version
            // 2.10.11.135.
            File.Copy(Assembly.GetExecutingAssembly().Location, Path.Combine(folder, "Agda.AgdaPS.Server.AgdaServer.dll"));
            var versions = new List<string>();

            Configure(new Action<Form>(dialog =>
            {
                // path is a private string array of the dialog; pointing it at this folder makes
                // buNewVersion read the copy here.
                dialog.GetType().GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, new[] { folder });
                var version = Get<TextBox>(dialog, "tbVersion");
                // Traced: buNewVersion gives 2.10.*, cbBuild adds 11, cbRevision adds 135, and
                // unchecking then checking cbMajor cuts it back to 2.*.
                Click(dialog, "buNewVersion");
                versions.Add(version.Text);
                Get<CheckBox>(dialog, "cbBuild").Checked = true;
                versions.Add(version.Text);
                Get<CheckBox>(dialog, "cbRevision").Checked = true;
                versions.Add(version.Text);
                Get<CheckBox>(dialog, "cbMajor").Checked = false;
                Get<CheckBox>(dialog, "cbMajor").Checked = true;
                versions.Add(version.Text);
                Get<TextBox>(dialog, "tbInformationNamn").Text = "Kluster";
                Click(dialog, "buSave");
            }), Dialogs.Ok);

            Assert.Equal(new[] { "2.10.*", "2.10.11.*", "2.10.11.135", "2.*" }, versions);
            // The cluster keeps the cut version 2.* with the name Kluster, and its servers stay
            // the default localhost.
            Assert.Equal(new[] { "Kluster 2.*: localhost" }, Stored());
        }

        [Fact]
        public void HighestAvailablePriority_IsOneAboveTheHighestInUse()
        {
            Given(new[] { "A", "1.*", "alfa" }, new[] { "B", "2.*", "beta" });
            // Saving writes the change to the active system's file, so it survives
            // ReloadConfiguration, which rebuilds the settings from that file.
            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.RemoteServerSettingsList[1].DependentBinPath.Priority = 3;
            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Save();
            string priority = null;

            Configure(dialog =>
            {
                Click(dialog, "buHighestAvailablePriority");
                priority = Get<TextBox>(dialog, "tbPriority").Text;
                Click(dialog, "buCancel");
            });

            // A keeps the default priority 0 and B has 3, so the highest in use is 3 and the
            // button offers 4.
            Assert.Equal("4", priority);
        }

        [Fact]
        public void Save_RefusesWhatIsNotValid_AndTheDialogStaysOpen()
        {
            Given(new[] { "A", "1.*", "alfa" }, new[] { "B", "2.*", "beta" });
            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.RemoteServerSettingsList[1].DependentBinPath.Priority = 3;
            RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Save();
            bool closed = false;

            var texts = Configure(dialog =>
            {
                dialog.FormClosing += delegate { closed = true; };
                // Each check types a bad value, presses buSave, then restores a passing value, so
                // the next save fails only on the next field.
                Action<string, string, string> refused = (box, text, valid) =>
                {
                    Get<TextBox>(dialog, box).Text = text;
                    Click(dialog, "buSave");
                    Get<TextBox>(dialog, box).Text = valid;
                };
                refused("tbInformationNamn", "", "A");
                // 3 is refused because B holds it; x is not a number.
                refused("tbPriority", "3", "0");
                refused("tbPriority", "x", "0");
                // A lone "[" opens a character class that is never closed, so it is not a valid
                // regular expression.
                refused("tbHostheader", "[", "*");
                refused("tbMaskinnamn", "[", "*");
                Assert.False(closed);
                Click(dialog, "buCancel");
            });

            // Index 0 holds the dialog's title, so the five refusals follow from index 1.
            Assert.Equal(new[] { "Måste namnsättas", "Angiven prioritet finns redan.", "Angiven prioritet är inte giltig.",
                "Felaktigt reguljärtuttryck i hostheader.", "Felaktigt reguljärtuttryck i maskinnamn." }, texts.GetRange(1, 5));
            Assert.Equal(new[] { "A 1.*: alfa", "B 2.*: beta" }, Stored());
        }

        [Fact]
        public void NewClusterLikeAnExistingOne_IsSavedOnlyWhenConfirmed()
        {
            bool closed = false;
            var texts = Configure(new Action<Form>(dialog =>
            {
                dialog.FormClosing += delegate { closed = true; };
                Click(dialog, "buNew");
                Get<TextBox>(dialog, "tbInformationNamn").Text = "Kopia";
                Get<TextBox>(dialog, "tbHostheader").Text = "*";
                Get<TextBox>(dialog, "tbMaskinnamn").Text = "*";
                // Hostheader, machine name and version * match the default cluster; only the name
                // Kopia differs.
                TypeVersion(dialog, "*");
                // The first save asks for confirmation and gets No, so the dialog stays open; the
                // second gets Yes and saves.
                Click(dialog, "buSave");
                Assert.False(closed);
                Click(dialog, "buSave");
            }), Dialogs.No, Dialogs.Yes);

            Assert.Equal(new[] { "Klusterkonfiguration", "Det nyuppsatta klustret har samma inställningar som ett tidigare, är det avsiktligt tryck Ja för att spara.",
                "Det nyuppsatta klustret har samma inställningar som ett tidigare, är det avsiktligt tryck Ja för att spara." }, texts);
            Assert.Equal(new[] { "*: localhost", "Kopia *: localhost" }, Stored());
        }

        [Fact]
        public void New_AddsAClusterListedLastAndSelected()
        {
            Configure(dialog =>
            {
                Click(dialog, "buNew");
                Get<TextBox>(dialog, "tbInformationNamn").Text = "Nytt";
                TypeVersion(dialog, "4.*");
                Click(dialog, "buSave");
            });
            // Configure does not return the window, so the newest open setup window is taken from
            // Application.OpenForms.
            var window = Application.OpenForms.OfType<RemoteServerSetup>().Last();

            Assert.Equal(new[] { "*: localhost", "Nytt 4.*: localhost" }, Stored());
            Assert.Equal("Nytt 4.*", Get<ComboBox>(window, "comboBoxDependentBinPath").Text);
            Assert.Equal(1, Get<ComboBox>(window, "comboBoxDependentBinPath").SelectedIndex);
        }

        [Fact]
        public void WithNoClusterSelected_OpensEmptyAndStoresTheCluster()
        {
            Given(new[] { "A", "", "alfa" }, new[] { "", "*", "localhost" });
            Configure(dialog =>
            {
                // With no cluster selected the dialog opens empty, and saving adds a third cluster
                // instead of changing A or "*".
                Assert.Equal("", Get<TextBox>(dialog, "tbInformationNamn").Text);
                Get<TextBox>(dialog, "tbInformationNamn").Text = "Nytt";
                TypeVersion(dialog, "4.*");
                Click(dialog, "buSave");
            });

            // Reloading reads the file back, so the check sees what was saved, not the cached
            // settings.
            RemotingSettingClientManagement.ReloadConfiguration();
            Assert.Equal(new[] { "A", "*", "Nytt 4.*" }, RemotingSettingClientManagement.GetDependentBinPaths().Select(c => c.ToString()));
        }

        [Fact]
        public void Cancel_ClosesAndStoresNothing()
        {
            Configure(dialog =>
            {
                Get<TextBox>(dialog, "tbInformationNamn").Text = "Kluster";
                Click(dialog, "buCancel");
            });

            Assert.Equal(new[] { "*: localhost" }, Stored());
        }

        /// <summary>
        /// Opens the cluster dialog from an activated window and answers it, and what it opens, in turn.
        /// </summary>
        static List<string> Configure(params Action<Form>[] answers)
        {
            // Activation is needed only when no settings file exists; Given may already have
            // written one.
            RemoteServerSetup window = Start();
            if (!RemotingSettingClientManagement.CurrentLoadedRemoteSettings.Exists)
                Click(window, "buttonActivateRemoting");
            using (var dialogs = new Dialogs(answers))
            {
                // The dialog and its answers run during this click, so Dialogs must be in scope
                // before it.
                Click(window, "buttonNewDependendentBinPath");
                return dialogs.Texts;
            }
        }

        static void TypeVersion(Form dialog, string version)
        {
            var box = Get<TextBox>(dialog, "tbVersion");
            box.Text = version;
            // Setting Text raises no key event, and OnKeyUp is protected, so reflection raises the
            // key-up that the dialog handles after a typed version.
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Oemcomma) });
        }
    }
}
