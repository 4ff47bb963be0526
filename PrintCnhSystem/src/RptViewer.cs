/*
 * Shows a Crystal Reports document in a maximized viewer form after pointing every data source of
 * the report and its subreports at the server, database and account read from the BancoDeDados
 * settings. The constructor does all of the logon setup and then hands the report to the viewer.
 * The Load handler refreshes the viewer so it fetches data, and closing the form closes the
 * report. While the form holds the report, ExportToDisk can also write it to a file.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
 
 
using MenuBase;

namespace PrintCnhSystem
{
    public partial class RptViewer : Form
    {
        #region Atributos
        /// <summary>
        /// Report passed to the constructor; ExportToDisk reads it and the FormClosed handler
        /// closes it.
        /// </summary>
        private CrystalDecisions.CrystalReports.Engine.ReportDocument _rpt;
        #endregion

        #region Funções
        public RptViewer(CrystalDecisions.CrystalReports.Engine.ReportDocument _rpt)
        {
            InitializeComponent();
            // InitializeComponent has already created crVr, so a null report fails only after the
            // form's controls exist.
            if (_rpt == null)
            {
                throw new InvalidArgumentException("_rpt", EngineExceptionErrorID.InvalidArgument);
            }
            else
            {
                this._rpt = _rpt;

                // One ConnectionInfo is built here and reused by every connection, table and
                // subreport step below.
                ConnectionInfo cnInfo = new ConnectionInfo();
                BancoDeDados dadosConf = new BancoDeDados();
                dadosConf.get();

                // The settings are read only after get() is called, and each value is trimmed; a
                // null setting would throw NullReferenceException at its Trim call.
                cnInfo.ServerName = dadosConf.SERVIDOR.Trim();
                cnInfo.DatabaseName = dadosConf.CAMINHO.Trim();
                cnInfo.UserID = dadosConf.USUARIO.Trim();
                cnInfo.Password = dadosConf.SENHA.Trim();

                TableLogOnInfos tableLogOnInfos = new TableLogOnInfos();
                TableLogOnInfo tableLogOnInfo;
                
               
                // Each main-report connection gets the same target three ways: SetConnection,
                // SetLogon, and a property bag whose connection string is built from those values,
                // e.g. server S, database D, user U and password P give
                // Server=S;Database=D;User=U;Password=P;Option=3 after the driver part.
                foreach (IConnectionInfo ci in _rpt.DataSourceConnections)
                {
                    ci.SetConnection(cnInfo.ServerName, cnInfo.DatabaseName,
                             cnInfo.UserID, cnInfo.Password);
                    ci.SetLogon(cnInfo.UserID, cnInfo.Password);
                    NameValuePairs2 logonProps = new NameValuePairs2();
                    logonProps.Add(new NameValuePair2("Connection String" , "Driver={MySQL ODBC 5.1 Driver};Server=" + cnInfo.ServerName + ";Database=" + cnInfo.DatabaseName + string.Format(";User={0};Password={1};Option=3;", cnInfo.UserID, cnInfo.Password)));
                    logonProps.Add(new NameValuePair2("Database",cnInfo.DatabaseName));
                    logonProps.Add(new NameValuePair2("Server",cnInfo.ServerName));
                    logonProps.Add(new NameValuePair2("User",cnInfo.UserID));
                    logonProps.Add(new NameValuePair2("Password",cnInfo.Password));
                    logonProps.Add(new NameValuePair2("UseDSNProperties","true"));
                    ci.SetLogonProperties(logonProps);
                }

                

                //SUB REPORTS
                foreach (object sbR in _rpt.Subreports)
                {
                    // Each subreport item is cast to ReportDocument; an item of another type would
                    // throw InvalidCastException.
                    foreach (IConnectionInfo ci in ((CrystalDecisions.CrystalReports.Engine.ReportDocument)sbR).DataSourceConnections)
                    {
                        
                        ci.SetConnection(cnInfo.ServerName, cnInfo.DatabaseName,
                                 cnInfo.UserID, cnInfo.Password);
                        ci.SetLogon(cnInfo.UserID, cnInfo.Password);
                        NameValuePairs2 logonProps = new NameValuePairs2();
                        logonProps.Add(new NameValuePair2("Connection String" , "Driver={MySQL ODBC 5.1 Driver};Server=" + cnInfo.ServerName + ";Database=" + cnInfo.DatabaseName + string.Format(";User={0};Password={1};Option=3;", cnInfo.UserID, cnInfo.Password)));
                        logonProps.Add(new NameValuePair2("Database",cnInfo.DatabaseName));
                        logonProps.Add(new NameValuePair2("Server",cnInfo.ServerName));
                        logonProps.Add(new NameValuePair2("User",cnInfo.UserID));
                        logonProps.Add(new NameValuePair2("Password",cnInfo.Password));
                        logonProps.Add(new NameValuePair2("UseDSNProperties","true"));
                        ci.SetLogonProperties(logonProps);
                    }
                }
                // After the per-connection settings, the same credentials are applied to the main
                // report as a whole.
                _rpt.SetDatabaseLogon(cnInfo.UserID, cnInfo.Password, cnInfo.ServerName, cnInfo.DatabaseName);

                // Each main table gets a new TableLogOnInfo holding cnInfo and its own table name.
                // The table applies it, and a copy is also collected for the viewer.
                foreach (Table myTable in _rpt.Database.Tables)
                {
                    tableLogOnInfo = new TableLogOnInfo();
                    tableLogOnInfo.ConnectionInfo = cnInfo;
                    tableLogOnInfo.TableName = myTable.LogOnInfo.TableName;
                    tableLogOnInfo.ReportName = _rpt.Name;
                    tableLogOnInfos.Add(tableLogOnInfo);
                    myTable.ApplyLogOnInfo(tableLogOnInfo);
                   

                    //SUB REPORTS
                    foreach (ReportDocument rptSub in _rpt.Subreports)
                    {
                        // This subreport pass sits inside the main table loop. With N main tables,
                        // every subreport is reconfigured N times and its table infos are added N
                        // times to tableLogOnInfos. With zero main tables, this pass does not run.
                        rptSub.SetDatabaseLogon(cnInfo.UserID, cnInfo.Password, cnInfo.ServerName, cnInfo.DatabaseName);
                        foreach (IConnectionInfo ci in rptSub.DataSourceConnections)
                        {
                            ci.SetConnection(cnInfo.ServerName, cnInfo.DatabaseName,
                                 cnInfo.UserID, cnInfo.Password);
                            ci.SetLogon(cnInfo.UserID, cnInfo.Password);
                            NameValuePairs2 logonProps = new NameValuePairs2();
                            logonProps.Add(new NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + cnInfo.ServerName + ";Database=" + cnInfo.DatabaseName + string.Format(";User={0};Password={1};Option=3;", cnInfo.UserID, cnInfo.Password)));
                            logonProps.Add(new NameValuePair2("Database", cnInfo.DatabaseName));
                            logonProps.Add(new NameValuePair2("Server", cnInfo.ServerName));
                            logonProps.Add(new NameValuePair2("User", cnInfo.UserID));
                            logonProps.Add(new NameValuePair2("Password", cnInfo.Password));
                            logonProps.Add(new NameValuePair2("UseDSNProperties", "true"));
                            ci.SetLogonProperties(logonProps);
                        }

                        foreach (Table tbSR in rptSub.Database.Tables)
                        {
                            TableLogOnInfo tbi = new TableLogOnInfo();
                            tbi.ConnectionInfo = cnInfo;
                            tbi.TableName = tbSR.LogOnInfo.TableName;
                            tbi.ReportName = _rpt.Name;
                            tableLogOnInfos.Add(tbi);
                            tbSR.ApplyLogOnInfo(tbi);
                           
                        }
                    }
                }

                // The viewer receives the collected logon infos before its ReportSource is set.
                // The tables themselves already carry the same info from ApplyLogOnInfo.
                this.crVr.LogOnInfo = tableLogOnInfos;
                this.crVr.ReportSource = _rpt;
            }
        }

        /// <summary>
        /// Binds one DataSet to a report and then recurses into each subreport, depth-first, so
        /// every nested level gets the same data; the report gets the data before its subreports.
        /// </summary>
        private void SetDBLogonForReport(DataSet Ds, ReportDocument rpt)
        {
            rpt.SetDataSource(Ds);
            foreach (ReportDocument sListRpt in rpt.Subreports)
            {
                SetDBLogonForReport(Ds, sListRpt);
            }
        }

        private void RptViewer_Load(object sender, EventArgs e)
        {
            // Refreshing on Load makes the viewer query the data with the logon settings applied
            // in the constructor.
            crVr.RefreshReport();
        }

        /// <summary>
        /// Fills the report's ExportOptions with a disk destination holding fileName and
        /// PDF/RTF/Word format options, then exports by passing the same format and file name
        /// directly to the report.
        /// </summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            ExportOptions CrExportOptions;

            DiskFileDestinationOptions CrDiskFileDestinationOptions = new DiskFileDestinationOptions();
            PdfRtfWordFormatOptions CrFormatTypeOptions = new PdfRtfWordFormatOptions();

            CrDiskFileDestinationOptions.DiskFileName = fileName;
            CrExportOptions = _rpt.ExportOptions;

            {
                CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                CrExportOptions.ExportFormatType = formatType;
                CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
                CrExportOptions.FormatOptions = CrFormatTypeOptions;
            }

            _rpt.ExportToDisk(formatType, fileName);
        }

        private void RptViewer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Once the form closes, _rpt is still referenced but closed.
            _rpt.Close();
        }
        #endregion
    }
}
