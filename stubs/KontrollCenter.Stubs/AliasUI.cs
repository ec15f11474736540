// Stand-in for the Alias plug-in of the KontrollCenter host: it only tells on standard output
// that it was asked to reload its connection manager.
namespace Plugin.UI.Alias
{
    using System;

    public class AliasUI
    {
        public void ReloadConnectionManager(bool reloadAll)
        {
            Console.WriteLine("AliasUI.ReloadConnectionManager({0})", reloadAll);
        }
    }
}
