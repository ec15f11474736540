// Stand-in for the maker's validation library (Cydemex.CydemexPS.Validation):
// a host name is valid when it is well formed and resolves on the network.
namespace Cydemex.CydemexPS.Validation
{
    using System;
    using System.Net;
    using System.Net.Sockets;

    public static class HostValidator
    {
        public static bool ValidHostName(string hostName)
        {
            if (string.IsNullOrEmpty(hostName) || Uri.CheckHostName(hostName) == UriHostNameType.Unknown)
                return false;
            try
            {
                return Dns.GetHostAddresses(hostName).Length > 0;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
