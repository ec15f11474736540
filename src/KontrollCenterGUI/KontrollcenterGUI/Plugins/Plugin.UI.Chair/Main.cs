namespace Plugin.UI.RemotingSetup
{
    using KontrollCenter.PluginInterface;
    using Plugin.UI.RemoteSetup;

    /// <summary>
    /// Insticksprogrammets startklass: värden sätter Host och anropar Initialize.
    /// </summary>
    public class Main
    {
        public PluginHost Host { get; set; }

        /// <summary>
        /// Öppnar fönstret för uppsättning av fjärranslutning.
        /// </summary>
        public void Initialize()
        {
            new RemoteServerSetup(this).Show();
        }
    }
}
