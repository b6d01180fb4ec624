// Stands in for Crystal Reports' CrystalDecisions.Shared (not served): the logon, connection and export option
// holders the code fills in before ReportDocument.Export.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public interface IParameterField
    {
    }

    public class RequestContext
    {
    }

    public enum ConnectionInfoType
    {
        CRQE,
        SQL
    }

    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public DbConnectionAttributes Attributes { get; set; }
        public ConnectionInfoType Type { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; }
    }

    public class DbConnectionAttributes
    {
        public List<NameValuePair2> Collection { get; } = new List<NameValuePair2>();
    }

    public class NameValuePair2
    {
        public NameValuePair2(object name, object val)
        {
            Name = name;
            Value = val;
        }

        public object Name { get; }
        public object Value { get; }
    }

    public enum ExportDestinationType
    {
        DiskFile
    }

    /// <summary>
    /// Only PDF is defined here; the Crystal Reports enum also has other formats, such as Word and
    /// Excel.
    /// </summary>
    public enum ExportFormatType
    {
        PortableDocFormat
    }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object DestinationOptions { get; set; }
        public object FormatOptions { get; set; }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class PdfRtfWordFormatOptions
    {
    }
}
