// Stand-in for DockPanel Suite (WeifenLuo.WinFormsUI.Docking), which is not served here:
// a plain Form with the TabText that RemoteServerSetup sets.
namespace WeifenLuo.WinFormsUI.Docking
{
    using System.Windows.Forms;

    public class DockContent : Form
    {
        public string TabText { get; set; }
    }
}
