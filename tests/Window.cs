using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;
using KontrollCenter.PluginInterface;
using Plugin.UI.Alias;
using Plugin.UI.RemoteSetup;
using Plugin.UI.RemotingSetup;

namespace Plugin.UI.Chair.Tests
{
    /// <summary>
    /// Each test starts in an empty working directory with Produktion active, and
    /// closes its windows afterwards; what the Alias plug-in printed is kept in AliasOutput.
    /// </summary>
    public abstract class Window : IDisposable
    {
        /// <summary>
        /// A fresh folder for each test, so that the RemotingSettings.&lt;system&gt;.xml files one
        /// test writes never reach another.
        /// </summary>
        readonly string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Kept so that Dispose can restore it. The folder can't be deleted while it is still the
        /// working directory.
        /// </summary>
        readonly string startDirectory = Environment.CurrentDirectory;
        readonly TextWriter startOut = Console.Out;
        protected readonly StringWriter AliasOutput = new StringWriter();

        protected Window()
        {
            Directory.CreateDirectory(directory);
            // The settings classes read and write relative file names, so this decides where every
            // file lands.
            Environment.CurrentDirectory = directory;
            Console.SetOut(AliasOutput);
            // The active system is static and outlives a test. Setting it also reloads the
            // settings from the new, empty folder, so each test starts with no settings file.
            RemotingSettingClientManagement.SetAktivtSystem(RemotingSettings.System.Produktion, RemotingSettings.DelSystem.General);
        }

        public void Dispose()
        {
            // Copied first, because disposing a form removes it from OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Console.SetOut(startOut);
            Environment.CurrentDirectory = startDirectory;
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// Starts the plug-in as the host does and returns its window.
        /// </summary>
        protected static RemoteServerSetup Start()
        {
            PluginHost host = new PluginHost();
            host.PluginServices.Register(new AliasUI());
            Main plugin = new Main();
            plugin.Host = host;
            plugin.Initialize();
            // Last is the window that this call opened.
            return Application.OpenForms.OfType<RemoteServerSetup>().Last();
        }

        protected static T Get<T>(object owner, string field)
        {
            // Private fields are included, since a form's controls are private fields. A name that
            // isn't declared on the runtime type gives a null field and fails here.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        protected static void Click(object owner, string button)
        {
            // PerformClick raises Click only when the button can be selected, so a disabled or
            // hidden button is skipped without error.
            Get<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// Writes the active system's settings: one cluster for each (name, version, servers).
        /// </summary>
        protected static void Given(params string[][] clusters)
        {
            // Appends to the settings already loaded. {"A", "1.*", "alfa"} gives a General cluster
            // with machine name and hostheader "*", which Stored shows as "A 1.*: alfa".
            RemotingSettings settings = RemotingSettingClientManagement.CurrentLoadedRemoteSettings;
            foreach (string[] cluster in clusters)
            {
                RemoteServerSettings setting = new RemoteServerSettings();
                setting.DependentBinPath = new RemotingSettings.RemotingVersion(cluster[1], "*", "*", RemotingSettings.DelSystem.General);
                setting.DependentBinPath.Name = cluster[0];
                setting.RemoteServers = cluster.Skip(2).Select(s => new RemoteServer { Server = s }).ToArray();
                settings.RemoteServerSettingsList.Add(setting);
            }
            settings.Save();
        }

        /// <summary>
        /// The clusters in the active system's file, as "name version: server, server".
        /// </summary>
        protected static string[] Stored()
        {
            // Reloaded so that the result comes from the file, not from the list the window may
            // have changed in memory.
            RemotingSettingClientManagement.ReloadConfiguration();
            return RemotingSettingClientManagement.CurrentLoadedRemoteSettings.RemoteServerSettingsList
                .Select(s => s.DependentBinPath + ": " + string.Join(", ", s.RemoteServers.Select(r => r.Server))).ToArray();
        }

        /// <summary>
        /// The servers that the window's editor shows.
        /// </summary>
        protected static string[] Shown(RemoteServerSetup window)
        {
            return Get<RemoteServerEditor>(window, "remoteServerEditor1").GetData().Select(s => s.Server).ToArray();
        }
    }

    /// <summary>
    /// Answers the dialogs that open (MessageBox, ShowDialog) in turn from a WinForms timer, and
    /// keeps their texts; a dialog beyond the answers given is cancelled, so that no test hangs.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public static readonly Action<Form> Ok = dialog => dialog.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Yes = dialog => dialog.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = dialog => dialog.DialogResult = DialogResult.No;
        static readonly Action<Form> Cancel = dialog => dialog.DialogResult = DialogResult.Cancel;

        readonly Queue<Action<Form>> answers;
        readonly List<Form> answered = new List<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, and it goes on ticking inside the modal
        /// loop of MessageBox or ShowDialog.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        public readonly List<string> Texts = new List<string>();
        Exception error;

        public Dialogs(params Action<Form>[] answers)
        {
            this.answers = new Queue<Action<Form>>(answers);
            timer.Tick += delegate
            {
                // The newest open modal form is the innermost dialog. The answered list stops a
                // dialog being answered twice while its answer is still queued.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (dialog == null)
                    return;
                answered.Add(dialog);
                FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // A form with a private msgbox_text field gives that text. Any other dialog gives
                // its title, as with "Klusterkonfiguration".
                Texts.Add(message == null ? dialog.Text : (string)message.GetValue(dialog));
                Action<Form> answer = this.answers.Count > 0 ? this.answers.Dequeue() : Cancel;
                // Answered from the message queue, so that the timer goes on answering the dialogs that this answer opens.
                dialog.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        answer(dialog);
                    }
                    catch (Exception e)
                    {
                        error = e;
                        // A failed answer still closes the dialog, so the modal loop returns. The
                        // error is thrown from Dispose.
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                });
            };
            timer.Start();
        }

        /// <summary>
        /// Stops answering; an answer that failed fails the test here.
        /// </summary>
        public void Dispose()
        {
            // Stopped first, so that no tick answers anything after this point.
            timer.Dispose();
            if (error != null)
                throw new InvalidOperationException("An answer to a dialog failed", error);
        }
    }
}
