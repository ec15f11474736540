// Stand-in for the maker's typed DataSet Cydemex.CydemexPS.Server.Rekryt.TDS.AnsokanSchema:
// an empty DataSet, as RemoteServerSetup only creates it.
namespace Cydemex.CydemexPS.Server.Rekryt.TDS
{
    using System.Data;

    public class AnsokanSchema : DataSet
    {
    }
}
