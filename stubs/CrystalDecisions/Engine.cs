// Stand-in for the CrystalDecisions report renderer (not served), written from the callers.
// A report keeps the data sources and formula texts the code hands it; export, print and the
// viewer write them out as a plain text listing (see ReportDocument.Listagem).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private static int impressoes;

        public ReportDocument()
        {
            DataSourceConnections = new List<IConnectionInfo> { new ConnectionInfo() };
            Subreports = new List<ReportDocument>();
            Database = new Database();
            DataDefinition = new DataDefinition();
            ReportDefinition = new ReportDefinition();
            PrintOptions = new PrintOptions();
            ExportOptions = new ExportOptions();
        }

        public List<IConnectionInfo> DataSourceConnections { get; private set; }
        /// <summary>No layout is loaded, so a report has no subreports.</summary>
        public List<ReportDocument> Subreports { get; private set; }
        public Database Database { get; private set; }
        public DataDefinition DataDefinition { get; private set; }
        public ReportDefinition ReportDefinition { get; private set; }
        public PrintOptions PrintOptions { get; private set; }
        public ExportOptions ExportOptions { get; private set; }

        public string Name
        {
            get { return GetType().Name; }
        }

        public void SetDatabaseLogon(string user, string password, string server, string database)
        {
            foreach (IConnectionInfo ci in DataSourceConnections)
                ci.SetConnection(server, database, user, password);
        }

        /// <summary>
        /// A DataSet gives one table per DataTable, a DataTable one table, any other list one table
        /// named after its item type. A table of the same name is replaced.
        /// </summary>
        public void SetDataSource(object dataSource)
        {
            DataSet ds = dataSource as DataSet;
            if (ds != null)
            {
                foreach (DataTable dt in ds.Tables)
                    Database.Guarda(dt.TableName, dt);
                return;
            }
            DataTable tabela = dataSource as DataTable;
            if (tabela != null)
            {
                Database.Guarda(tabela.TableName, tabela);
                return;
            }
            Type tp = dataSource.GetType();
            Database.Guarda(tp.IsArray ? tp.GetElementType().Name : tp.IsGenericType ? tp.GetGenericArguments()[0].Name : tp.Name, dataSource);
        }

        /// <summary>The data is read when it is set; nothing to reload.</summary>
        public void Refresh() { }

        public void Close() { }

        /// <summary>Writes the listing to the file named by ExportOptions.DestinationOptions.</summary>
        public void Export()
        {
            ExportToDisk(ExportOptions.ExportFormatType, ((DiskFileDestinationOptions)ExportOptions.DestinationOptions).DiskFileName);
        }

        /// <summary>Every format gets the same UTF-8 text listing.</summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllText(fileName, Listagem(), Encoding.UTF8);
        }

        /// <summary>No printer: each call writes the listing to Name-impressao-*.txt in the temp folder.</summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            string arquivo = Path.Combine(Path.GetTempPath(), string.Format("{0}-impressao-{1:yyyyMMdd-HHmmss}-{2}.txt", Name, DateTime.Now, ++impressoes));
            File.WriteAllText(arquivo, Listagem(), Encoding.UTF8);
        }

        /// <summary>
        /// "Relatório: Name", then "Fórmulas:" with one "  name = text" line per formula set,
        /// then per table "Tabela: name", a tab-separated header line and one tab-separated line
        /// per row; subreports follow.
        /// </summary>
        internal string Listagem()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Relatório: " + Name);
            if (DataDefinition.FormulaFields.Itens.Count > 0)
            {
                sb.AppendLine();
                sb.AppendLine("Fórmulas:");
                foreach (FormulaFieldDefinition f in DataDefinition.FormulaFields.Itens)
                    sb.AppendLine("  " + f.Nome + " = " + f.Text);
            }
            foreach (Table t in Database.Tables)
                t.Listagem(sb);
            foreach (ReportDocument sub in Subreports)
                sb.AppendLine().Append(sub.Listagem());
            return sb.ToString();
        }
    }

    /// <summary>Base of the generated report classes; they override the resource names.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }
    }

    public class Database
    {
        public Database()
        {
            Tables = new List<Table>();
        }

        /// <summary>The tables handed to SetDataSource, in the order they came.</summary>
        public List<Table> Tables { get; private set; }

        internal void Guarda(string nome, object dados)
        {
            if (string.IsNullOrEmpty(nome))
                nome = "Tabela";
            Table t = Tables.Find(x => x.nome == nome);
            if (t == null)
            {
                t = new Table(nome);
                Tables.Add(t);
            }
            t.dados = dados;
        }
    }

    public class Table
    {
        internal readonly string nome;
        internal object dados;

        internal Table(string nome)
        {
            this.nome = nome;
            LogOnInfo = new TableLogOnInfo { TableName = nome };
        }

        public TableLogOnInfo LogOnInfo { get; private set; }

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo)
        {
            LogOnInfo = logOnInfo;
        }

        internal void Listagem(StringBuilder sb)
        {
            sb.AppendLine();
            sb.AppendLine("Tabela: " + nome);
            DataTable dt = dados as DataTable;
            if (dt != null)
            {
                sb.AppendLine(string.Join("\t", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in dt.Rows)
                    if (r.RowState != DataRowState.Deleted)
                        sb.AppendLine(string.Join("\t", r.ItemArray.Select(Texto)));
                return;
            }
            PropertyInfo[] props = null;
            foreach (object item in (IEnumerable)dados)
            {
                if (props == null)
                {
                    props = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0).ToArray();
                    sb.AppendLine(string.Join("\t", props.Select(p => p.Name)));
                }
                sb.AppendLine(string.Join("\t", props.Select(p => Texto(p.GetValue(item, null)))));
            }
        }

        private static string Texto(object valor)
        {
            return valor == null || valor == DBNull.Value ? "" : Convert.ToString(valor).Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
        }
    }

    public class DataDefinition
    {
        public DataDefinition()
        {
            FormulaFields = new FormulaFieldDefinitions();
        }

        public FormulaFieldDefinitions FormulaFields { get; private set; }
    }

    /// <summary>No layout declares the formulas, so looking one up by name creates it.</summary>
    public class FormulaFieldDefinitions
    {
        internal readonly List<FormulaFieldDefinition> Itens = new List<FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string nome]
        {
            get
            {
                FormulaFieldDefinition f = Itens.Find(x => x.Nome == nome);
                if (f == null)
                {
                    f = new FormulaFieldDefinition(nome);
                    Itens.Add(f);
                }
                return f;
            }
        }
    }

    public class FormulaFieldDefinition
    {
        internal readonly string Nome;

        internal FormulaFieldDefinition(string nome)
        {
            Nome = nome;
        }

        public string Text { get; set; }

        /// <summary>Unknown without a layout: 0, none of the named types.</summary>
        public FieldValueType ValueType
        {
            get { return 0; }
        }
    }

    public class ReportDefinition
    {
        public ReportDefinition()
        {
            Sections = new Sections();
        }

        public Sections Sections { get; private set; }
    }

    /// <summary>The generated classes read sections by position; a position not yet seen gets a new section.</summary>
    public class Sections
    {
        private readonly List<Section> itens = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (itens.Count <= index)
                    itens.Add(new Section());
                return itens[index];
            }
        }
    }

    public class Section { }

    public class PrintOptions
    {
        public PageMargins PageMargins { get; private set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            PageMargins = margins;
        }
    }

    public enum EngineExceptionErrorID { InvalidArgument }

    public class InvalidArgumentException : ArgumentException
    {
        public InvalidArgumentException(string paramName, EngineExceptionErrorID errorID)
            : base(errorID.ToString(), paramName)
        {
        }
    }
}
