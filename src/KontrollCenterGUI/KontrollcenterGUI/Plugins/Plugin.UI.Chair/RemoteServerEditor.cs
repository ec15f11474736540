using System;
using System.Linq;
using System.Windows.Forms;
using Cydemex.CydemexPS.Server.Configuration.RemotingSettings;

namespace Plugin.UI.RemotingSetup
{
    /// <summary>
    /// The list of remote servers of the selected cluster.
    /// </summary>
    public partial class RemoteServerEditor : UserControl
    {
        public delegate void NoItemsDelegate();
        public delegate void DataChangedDelegate();

        /// <summary>
        /// Raised when the user has removed the last server.
        /// </summary>
        public event NoItemsDelegate OnNoItems;

        /// <summary>
        /// Raised when the user has added, changed or removed a server.
        /// </summary>
        public event DataChangedDelegate OnDataIsChanged;

        public RemoteServerEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the servers; the list holds copies of their names.
        /// </summary>
        /// <param name="remoteServers">The servers, or null for none.</param>
        public void SetData(RemoteServer[] remoteServers)
        {
            dgvServers.CellValueChanged -= dgvServers_CellValueChanged;
            dgvServers.Rows.Clear();
            if (remoteServers != null)
                foreach (RemoteServer remoteServer in remoteServers)
                    dgvServers.Rows.Add(remoteServer.Server);
            dgvServers.CellValueChanged += dgvServers_CellValueChanged;
        }

        /// <summary>
        /// Gets the servers as they are edited now.
        /// </summary>
        public RemoteServer[] GetData()
        {
            dgvServers.EndEdit();
            return dgvServers.Rows.Cast<DataGridViewRow>()
                .Select(row => new RemoteServer { Server = Convert.ToString(row.Cells[0].Value) }).ToArray();
        }

        /// <summary>
        /// buAdd's Event handler.
        /// </summary>
        private void buAdd_Click(object sender, EventArgs e)
        {
            int index = dgvServers.Rows.Add(string.Empty);
            dgvServers.CurrentCell = dgvServers.Rows[index].Cells[0];
            dgvServers.BeginEdit(true);
            DataIsChanged();
        }

        /// <summary>
        /// buRemove's Event handler.
        /// </summary>
        private void buRemove_Click(object sender, EventArgs e)
        {
            if (dgvServers.CurrentRow == null)
                return;
            dgvServers.Rows.Remove(dgvServers.CurrentRow);
            DataIsChanged();
            if (dgvServers.Rows.Count == 0 && OnNoItems != null)
                OnNoItems();
        }

        /// <summary>
        /// dgvServers' Event handler.
        /// </summary>
        private void dgvServers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataIsChanged();
        }

        void DataIsChanged()
        {
            if (OnDataIsChanged != null)
                OnDataIsChanged();
        }
    }
}
