// Stand-in for the CrystalDecisions report renderer (not served), written from the callers:
// connection/logon holders, export options and small value types.
using System;
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public interface IConnectionInfo
    {
        void SetConnection(string server, string database, string user, string password);
        void SetLogon(string user, string password);
        void SetLogonProperties(NameValuePairs2 properties);
    }

    /// <summary>Logon data; only kept, no connection is made.</summary>
    public class ConnectionInfo : IConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        private NameValuePairs2 logonProperties;

        public void SetConnection(string server, string database, string user, string password)
        {
            ServerName = server;
            DatabaseName = database;
            UserID = user;
            Password = password;
        }

        public void SetLogon(string user, string password)
        {
            UserID = user;
            Password = password;
        }

        public void SetLogonProperties(NameValuePairs2 properties)
        {
            logonProperties = properties;
        }
    }

    public class NameValuePair2
    {
        public NameValuePair2(object name, object value)
        {
            Name = name;
            Value = value;
        }

        public object Name { get; set; }
        public object Value { get; set; }
    }

    public class NameValuePairs2 : List<NameValuePair2> { }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; }
        public string TableName { get; set; }
        public string ReportName { get; set; }
    }

    public class TableLogOnInfos : List<TableLogOnInfo> { }

    public enum ExportDestinationType { DiskFile }

    /// <summary>The stand-in writes the same plain text listing for every format.</summary>
    public enum ExportFormatType { PortableDocFormat }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class PdfRtfWordFormatOptions { }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        /// <summary>A DiskFileDestinationOptions names the file Export() writes.</summary>
        public object DestinationOptions { get; set; }
        public object FormatOptions { get; set; }
    }

    /// <summary>Margins of the printed page; copied out, changed and applied back by the callers.</summary>
    public struct PageMargins
    {
        public int topMargin;
        public int bottomMargin;
        public int leftMargin;
        public int rightMargin;
    }

    /// <summary>
    /// Value type of a formula field. Without a report layout the type of a formula is not known,
    /// so a formula here reports 0, which names none of these.
    /// </summary>
    public enum FieldValueType
    {
        DateField = 1,
        DateTimeField,
        StringField,
        TimeField
    }

    /// <summary>Request handed to a cached report when it builds its cache key.</summary>
    public class RequestContext { }
}
