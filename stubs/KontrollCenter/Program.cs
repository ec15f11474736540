// Stand-in for the KontrollCenter host program: it registers the Alias plug-in, starts the
// remote-connection plug-in with itself as host and runs until the plug-in's window is closed.
// As the host does, it shows the message of an exception that a window's event lets through.
namespace KontrollCenter
{
    using System;
    using System.Windows.Forms;
    using KontrollCenter.PluginInterface;
    using Plugin.UI.Alias;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
            PluginHost host = new PluginHost();
            host.PluginServices.Register(new AliasUI());
            Plugin.UI.RemotingSetup.Main plugin = new Plugin.UI.RemotingSetup.Main();
            plugin.Host = host;
            plugin.Initialize();
            Application.Run(Application.OpenForms[0]);
        }
    }
}
