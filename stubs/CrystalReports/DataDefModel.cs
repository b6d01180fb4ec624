// Stands in for Crystal Reports' CrystalDecisions.ReportAppServer.DataDefModel (not served): the property bag of
// OLE DB logon properties the code builds for SQL tables.
using System.Collections.Generic;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    public class PropertyBag : Dictionary<string, object>
    {
        public void EnsureCapacity(int capacity)
        {
        }
    }

    public class PropertyBagClass : PropertyBag
    {
    }
}
