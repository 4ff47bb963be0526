/*
 * Manages payment groupings of process items. Reads load rows through dbProcessosItensAgrupamento
 * and turn each DataRow into a ProcessosItensAgrupamento with ParseSingleRowDataTable. write saves
 * the grouping through the base class first, because GravaItens and the title loop both stamp the
 * new primary key onto child records. It then syncs the grouping's items, writes its titles and,
 * depending on per-user parameters, produces a receipt. GetRpt and GetRptTermica build Crystal
 * Reports receipts: they point every connection at the database read from BancoDeDados, then fill
 * formula fields through AtribuiParametro.
 */
using System;
using BLBase;
using System.Data;
using System.Data.Common;
using dbCnhSystem;
using Util;
using MenuBase;
using blCnhSystem;
using PrintCnhSystem;
using System.Collections.Generic;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using BlModuloFinanceiro;
using System.Linq;


namespace blCnhSystem
{
    public class ProcessosItensAgrupamentoControl : ControlMaster
    {

        /// <summary>
        /// Receipt generator used by write for the thermal route. It stays null when the
        /// parameterless constructor is used, and write then falls through to the report-based
        /// branches.
        /// </summary>
        private IRelRecibo IRelRecibo;
        /// <summary>
        /// Holds the viewer window opened by write for a receipt; each title that reaches the
        /// preview branch replaces it with a new viewer.
        /// </summary>
        private RptViewer _rptVw;

        /// <summary>
        /// Leaves IRelRecibo null, so write can never take the IRelRecibo.GeraRecibo branch for
        /// instances built this way.
        /// </summary>
        public ProcessosItensAgrupamentoControl()
        {
        }

        public ProcessosItensAgrupamentoControl(IRelRecibo IRelRecibo)
        {
            this.IRelRecibo = IRelRecibo;
        }

        /// <summary>
        /// Loads every grouping row and maps each one through ParseSingleRowDataTable. An empty
        /// table yields an empty list, never null.
        /// </summary>
        public List<ProcessosItensAgrupamento> GetProcessosItensAgrupamento()
        {
            List<ProcessosItensAgrupamento> objs = new List<ProcessosItensAgrupamento>();

            DataTable dt = dbProcessosItensAgrupamento.dbGetProcessosItensAgrupamento();


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ProcessosItensAgrupamento obj = new ProcessosItensAgrupamento();
                obj = (ProcessosItensAgrupamento)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Returns true when no grouping references the payment condition. When at least one does,
        /// it returns false and Mensagem holds a single line ending in CR LF. With no matching
        /// rows, Mensagem stays empty.
        /// </summary>
        public bool CondPagLivre(int IdCondPag, out string Mensagem)
        {
            Mensagem = string.Empty;
            DataTable dt = dbProcessosItensAgrupamento.dbGetProcessosItensAgrupamentoByIdCondPag(IdCondPag);
            if (dt.Rows.Count > 0)
                Mensagem += "Existem processos relacionados a esta condição de pagamento.\r\n";

            return dt.Rows.Count == 0;
        }

        /// <summary>
        /// Same check as CondPagLivre, but against the payment form id, with its own message text.
        /// </summary>
        public bool FormPagLivre(int IdFormPag, out string Mensagem)
        {
            Mensagem = string.Empty;
            DataTable dt = dbProcessosItensAgrupamento.dbGetProcessosItensAgrupamentoByIdFormPag(IdFormPag);
            if (dt.Rows.Count > 0)
                Mensagem += "Existem processos relacionados a esta forma de pagamento.\r\n";

            return dt.Rows.Count == 0;
        }

        /// <summary>
        /// Returns the same rows as GetProcessosItensAgrupamentoByIdProcessoList, but in a
        /// BindingList, which raises list-change notifications when items are added or removed.
        /// </summary>
        public BindingList<ProcessosItensAgrupamento> GetProcessosItensAgrupamentoByIdProcesso(int IdProcesso)
        {
            BindingList<ProcessosItensAgrupamento> objs = new BindingList<ProcessosItensAgrupamento>();

            DataTable dt = dbProcessosItensAgrupamento.dbGetProcessosItensAgrupamentoByIdProcesso(IdProcesso);


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ProcessosItensAgrupamento obj = new ProcessosItensAgrupamento();
                obj = (ProcessosItensAgrupamento)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Plain List variant of the lookup by process id. Each row is mapped through
        /// ParseSingleRowDataTable in table order.
        /// </summary>
        public List<ProcessosItensAgrupamento> GetProcessosItensAgrupamentoByIdProcessoList(int IdProcesso)
        {
            List<ProcessosItensAgrupamento> objs = new List<ProcessosItensAgrupamento>();

            DataTable dt = dbProcessosItensAgrupamento.dbGetProcessosItensAgrupamentoByIdProcesso(IdProcesso);


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ProcessosItensAgrupamento obj = new ProcessosItensAgrupamento();
                obj = (ProcessosItensAgrupamento)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Only the first row returned for the process and date is used. When nothing matches, a
        /// new empty ProcessosItensAgrupamento is returned instead of null, so callers must inspect
        /// its ids to detect "not found".
        /// </summary>
        public ProcessosItensAgrupamento GetProcessosItensAgrupamentoByIdProcessoData(int IdProcesso, DateTime Data)
        {
            DataTable dt = dbProcessosItensAgrupamento.dbGetProcessosItensAgrupamentoByIdProcessoData(IdProcesso, Data);
            if (dt.Rows.Count > 0)
            {
                return (ProcessosItensAgrupamento)ParseSingleRowDataTable(dt.Rows[0]);
            }

            return new ProcessosItensAgrupamento();
        }

        /// <summary>
        /// Maps one row to a grouping. Column juro_mes feeds JurosMes and valor_total feeds
        /// ValorTotalBanco, and FlagAlteracao starts false on every object built here. A null row
        /// returns null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {

                return new ProcessosItensAgrupamento()
                {
                    IDProcessosItensAgrupamento = Util.Util.ParseInt(dr["id_processos_itens_agrupamento"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDFormaPagamento = Util.Util.ParseInt(dr["id_forma_pagamento"]),
                    IDCondicaoPagamento = Util.Util.ParseInt(dr["id_condicao_pagamento"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    TipoDesconto = Util.Util.ParseString(dr["tipo_desconto"]),
                    Desconto = Util.Util.ParseDouble(dr["desconto"]),
                    JurosMes = Util.Util.ParseDouble(dr["juro_mes"]),
                    ValorTotalBanco = Util.Util.ParseDouble(dr["valor_total"]),
                    FlagAlteracao = false,
                    Entrada = Util.Util.ParseDouble(dr["entrada"]),
                    DescForma = Util.Util.ParseString(dr["descricao_forma"]),
                    DescCond = Util.Util.ParseString(dr["descricao_cond"])
                };
            }
            return null;
        }

        /// <summary>
        /// Sets the base-class TipoBean member to this controller's bean type.
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(ProcessosItensAgrupamento);
        }

        /// <summary>
        /// Sets the base-class objDB member to a new data-access object for groupings.
        /// </summary>
        public override void SetTipoObjDB()
        {
            objDB = new dbProcessosItensAgrupamento();
        }

        /// <summary>
        /// Supplies no reactivation checks: the list is always empty.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
        /// <summary>
        /// Rebuilds Validacoes from scratch, so errors from a previous call do not carry over. A
        /// zero id means the field was not filled.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();

            string msgObrigatoriedade = "Campo obrigatório";

            ProcessosItensAgrupamento og = (ProcessosItensAgrupamento)obj;

            // Both checks run independently, so a grouping missing both ids gets two entries,
            // keyed FormaPagto and CondPag, each with the same message.
            if (og.IDFormaPagamento == 0)
            {
                obj.Validacoes.Add(new Validacao("FormaPagto", msgObrigatoriedade));
            }
            if (og.IDCondicaoPagamento == 0) {
                obj.Validacoes.Add(new Validacao("CondPag", msgObrigatoriedade));
            }
        }

        /// <summary>
        /// Never sets a message, so every delete request passes this check and returns true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;


            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Saves the grouping, its items and its titles, then may print receipts. The return value
        /// is the grouping's primary key; zero or less means the base write did not produce a key,
        /// and the items and titles are skipped.
        /// </summary>
        public override int write(busMaster obj)
        {
            // The three flags are read once per call from user-scoped parameters. Receipts need
            // IMPRIMIR_RECIBO_AUTOMATICO equal to "S". TIPO_IMPRESSAO_RECIBO chooses the route:
            // "P" sets the thermal flag, "T" the A4 flag, and any other value leaves both false.
            bool flagImprimeRecibo = Util.Util.ParseString(new ParametrosControl().GetByChave("IMPRIMIR_RECIBO_AUTOMATICO", VariaveisSistema.IdUsuarios).Valor) == "S";

            bool flagImprimeTermica = Util.Util.ParseString(new ParametrosControl().GetByChave("TIPO_IMPRESSAO_RECIBO", VariaveisSistema.IdUsuarios).Valor) == "P";

            bool flagImprimeA4 = Util.Util.ParseString(new ParametrosControl().GetByChave("TIPO_IMPRESSAO_RECIBO", VariaveisSistema.IdUsuarios).Valor) == "T";


            // base.write returns the key, which is stored on obj before anything else reads GetPK.
            obj.SetPK(base.write(obj));

            if (obj.GetPK() > 0)
            {

                // Items are synced before titles, using the key just stored.
                GravaItens((ProcessosItensAgrupamento)obj);


                TitulosControl ctrlTitulos = new TitulosControl();
                // One timestamp is taken for the whole loop, so every title lacking a due date
                // (DateTime.MinValue) gets the same value.
                DateTime DtAtual = BLBase.Functions.GetDataHoraAtual();
                foreach (Titulos tit in ((ProcessosItensAgrupamento)obj).titAgr)
                {
                    if (tit.DataVencimento == DateTime.MinValue)
                        tit.DataVencimento = DtAtual;

                    // Links the title back to this grouping through the origin id and the "prc"
                    // origin key.
                    tit.IdOrigem = obj.GetPK();
                    tit.ChaveOrigem = "prc";
                    // Only new titles (key 0) draw a fresh number from GetProxNum(0); existing
                    // titles keep theirs.
                    tit.Numero = tit.GetPK() == 0 ? ctrlTitulos.GetProxNum(0) : tit.Numero;
                    // A title with zero or negative ValorDocumento is not written, but the loop
                    // still goes on to reload it and evaluate the receipt condition.
                    if (tit.ValorDocumento > 0)
                        ctrlTitulos.write(tit);


                    // The title and its settlement are re-read from the database after writing.
                    // The thermal receipt takes its date and paid value from these copies, not
                    // from the in-memory title.
                    Titulos objFin = (Titulos)new TitulosControl().getById(tit.IDTitulos);
                    TitulosBaixa objBaixa = new TitulosBaixaControl().GetByIdTitulo(objFin.IDTitulos);

                    //Imprimir Recibo
                    if (tit.Situacao == 'P' && tit.Baixa.IDTitulosBaixa == 0 && flagImprimeRecibo)
                    {
                        // The enclosing condition holds only for a title in situation 'P' whose
                        // in-memory Baixa has id 0 while auto-printing is on. The thermal route
                        // also needs an injected IRelRecibo. For example, with "P" set but
                        // IRelRecibo null, the else branch runs, flagImprimeA4 is false, and the
                        // preview window opens.
                        if (flagImprimeTermica && IRelRecibo != null)
                        {
                            Agentes agObj = (Agentes)new AgentesControl().getById(objFin.IDAgentes);
                            // The CNPJ/CPF is stripped of '.', '/' and '-', so
                            // "12.345.678/0001-90" becomes "12345678000190". The description pads
                            // the title key to six digits: key 42 gives "Título 000042".
                            IRelRecibo.GeraRecibo(new UsuariosControl().GetUsuariosById(VariaveisSistema.IdUsuarios), objBaixa.Data, objFin.ValorPago, "Título " + objFin.GetPK().ToString().PadLeft(6, '0'), agObj.CNPJCPF.Replace(".", "").Replace("/", "").Replace("-", ""), 2, tit.IdOrigem, tit.ChaveOrigem);
                        }
                        else
                        {
                            // With "T", GetRptTermica prints straight to the printer. The document
                            // it returns is not kept here.
                            if (flagImprimeA4)
                            {
                                GetRptTermica(tit);
                            }
                            else
                            {
                                // Otherwise, the GetRpt document opens in a viewer. Show does not
                                // block, so the loop moves on to the next title while the window
                                // stays open.
                                _rptVw = new RptViewer(GetRpt(tit));
                                _rptVw.Text = "Visualização de Recibo";
                                _rptVw.Show();
                            }
                        }
                    }

                }

            }

            return obj.GetPK();
        }

        /// <summary>
        /// Builds the RelRecibo_Termica receipt for one title. It rebinds the main report, its
        /// subreports and their subreports to the configured database, fills the formula fields,
        /// prints, and returns the document.
        /// </summary>
        public ReportDocument GetRptTermica(Titulos tit)
        {
            ReportDocument _rptDoc = new ManutTitulos.RelRecibo_Termica();
            ConnectionInfo ci = new ConnectionInfo();

            // get loads the connection settings. Each value is trimmed before use, so stray spaces
            // in the stored settings do not reach the driver.
            BancoDeDados banco = new BancoDeDados();
            banco.get();


            ci.ServerName = banco.SERVIDOR.Trim();
            ci.DatabaseName = banco.CAMINHO.Trim();
            ci.UserID = banco.USUARIO.Trim();
            ci.Password = banco.SENHA.Trim();

            TableLogOnInfos logoninfos = new TableLogOnInfos();

            // Seta a coneção do report para a mesa da conexão central
            foreach (IConnectionInfo cnInfo in _rptDoc.DataSourceConnections)
            {
                // Each main-report connection gets server, database and credentials, plus logon
                // properties that build an ODBC connection string from the same server and
                // database with UseDSNProperties set to false.
                cnInfo.SetConnection(ci.ServerName, ci.DatabaseName, ci.UserID, ci.Password);
                cnInfo.SetLogon(ci.UserID, ci.Password);

                NameValuePairs2 nv = new NameValuePairs2();
                nv.Add(new NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ci.ServerName + ";Database=" + ci.DatabaseName + ""));
                nv.Add(new NameValuePair2("Database", ci.DatabaseName));
                nv.Add(new NameValuePair2("Server", ci.ServerName));
                nv.Add(new NameValuePair2("UseDSNProperties", "false"));
                cnInfo.SetLogonProperties(nv);
            }

            // Seta a coneção do report para a mesa da conexão central
            foreach (ReportDocument rd in _rptDoc.Subreports)
            {
                // First pass: every direct subreport connection receives the same settings as the
                // main report.
                foreach (CrystalDecisions.Shared.IConnectionInfo cnInfo in rd.DataSourceConnections)
                {
                    cnInfo.SetConnection(ci.ServerName, ci.DatabaseName, ci.UserID, ci.Password);
                    cnInfo.SetLogon(ci.UserID, ci.Password);

                    NameValuePairs2 nv = new NameValuePairs2();
                    nv.Add(new NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ci.ServerName + ";Database=" + ci.DatabaseName + ""));
                    nv.Add(new NameValuePair2("Database", ci.DatabaseName));
                    nv.Add(new NameValuePair2("Server", ci.ServerName));
                    nv.Add(new NameValuePair2("UseDSNProperties", "false"));
                    cnInfo.SetLogonProperties(nv);
                }
            }

            // Applies the credentials to the whole document after the per-connection settings are
            // in place.
            _rptDoc.SetDatabaseLogon(ci.UserID, ci.Password, ci.ServerName, ci.DatabaseName);

            // Each main-report table gets a TableLogOnInfo carrying the same ConnectionInfo.
            foreach (Table tb in _rptDoc.Database.Tables)
            {
                TableLogOnInfo Obvara_crTableLogOn = new TableLogOnInfo();
                Obvara_crTableLogOn.ConnectionInfo = ci;
                Obvara_crTableLogOn.TableName = tb.LogOnInfo.TableName;
                Obvara_crTableLogOn.ReportName = _rptDoc.Name;
                logoninfos.Add(Obvara_crTableLogOn);
                tb.ApplyLogOnInfo(Obvara_crTableLogOn);
                // This subreport block sits inside the table loop, so it runs once per main table.
                // With three main tables, each subreport is reconfigured three times; with no main
                // tables, subreports keep only the first-pass settings.
                foreach (ReportDocument rd in _rptDoc.Subreports)
                {
                    rd.SetDatabaseLogon(ci.UserID, ci.Password, ci.ServerName, ci.DatabaseName);
                    foreach (CrystalDecisions.Shared.IConnectionInfo cnInfo in rd.DataSourceConnections)
                    {
                        cnInfo.SetConnection(ci.ServerName, ci.DatabaseName, ci.UserID, ci.Password);
                        cnInfo.SetLogon(ci.UserID, ci.Password);

                        NameValuePairs2 nv = new NameValuePairs2();
                        nv.Add(new NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ci.ServerName + ";Database=" + ci.DatabaseName + ""));
                        nv.Add(new NameValuePair2("Database", ci.DatabaseName));
                        nv.Add(new NameValuePair2("Server", ci.ServerName));
                        nv.Add(new NameValuePair2("UseDSNProperties", "false"));
                        cnInfo.SetLogonProperties(nv);
                    }

                    // Reaches one more nesting level: connections of subreports inside each
                    // subreport, cast from object to ReportDocument.
                    foreach (object subRpt in rd.Subreports)
                    {
                        foreach (CrystalDecisions.Shared.IConnectionInfo cnInfo in ((ReportDocument)subRpt).DataSourceConnections)
                        {
                            cnInfo.SetConnection(ci.ServerName, ci.DatabaseName, ci.UserID, ci.Password);
                            cnInfo.SetLogon(ci.UserID, ci.Password);

                            NameValuePairs2 nv = new NameValuePairs2();
                            nv.Add(new NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ci.ServerName + ";Database=" + ci.DatabaseName + ""));
                            nv.Add(new NameValuePair2("Database", ci.DatabaseName));
                            nv.Add(new NameValuePair2("Server", ci.ServerName));
                            nv.Add(new NameValuePair2("UseDSNProperties", "false"));
                            cnInfo.SetLogonProperties(nv);
                        }

                    }

                    foreach (Table tb2 in rd.Database.Tables)
                    {
                        TableLogOnInfo Obvara_crTableLogOn2 = new TableLogOnInfo();
                        Obvara_crTableLogOn2.ConnectionInfo = ci;
                        Obvara_crTableLogOn2.TableName = tb2.LogOnInfo.TableName;
                        // Subreport tables are tagged with the main report's name, not the
                        // subreport's.
                        Obvara_crTableLogOn2.ReportName = _rptDoc.Name;
                        logoninfos.Add(Obvara_crTableLogOn2);
                        tb2.ApplyLogOnInfo(Obvara_crTableLogOn2);
                    }
                }
            }

            // Loads the records the receipt shows: the title's agent, the payment form from
            // tit.Baixa, and the operator in VariaveisSistema.idOperador.
            Agentes obj = (Agentes)new AgentesControl().getById(tit.IDAgentes);
            FormasPagamento fornPag = (FormasPagamento)new FormasPagamentoControl().getById(tit.Baixa.IdFormasPagamento);
            Operadores opBaixa = (Operadores)new OperadoresControl().getById(VariaveisSistema.idOperador);

            AtribuiParametro("operador_baixa", opBaixa.NOME, _rptDoc);
            AtribuiParametro("forma_pagamento", fornPag.Descricao, _rptDoc);
            AtribuiParametro("descricao", "título: " + tit.Numero, _rptDoc);
            // The paid value is formatted with the current culture's currency pattern, and the
            // settlement date as day/month/year.
            AtribuiParametro("valor", string.Format("{0:C}", tit.ValorPago), _rptDoc);
            AtribuiParametro("id_usuario", tit.IDUsuarios.ToString(), _rptDoc);
            AtribuiParametro("clientes", obj.NOME, _rptDoc);
            AtribuiParametro("Data", tit.Baixa.Data.ToString("dd/MM/yyyy"), _rptDoc);

            // imprimindo relatorio em duplicata
            _rptDoc.PrintToPrinter(1, true, 1, 1);
            // Each call prints one collated copy of page 1 only.
            _rptDoc.PrintToPrinter(1, true, 1, 1);

            return _rptDoc;
        }

        /// <summary>
        /// Builds the RelReciboNew receipt with the same connection setup and formula values as
        /// GetRptTermica, but does not print. write passes the result to a viewer.
        /// </summary>
        public ReportDocument GetRpt(Titulos tit)
        {
            ReportDocument _rptDoc = new ManutTitulos.RelReciboNew();
            ConnectionInfo ci = new ConnectionInfo();

            BancoDeDados banco = new BancoDeDados();
            banco.get();


            ci.ServerName = banco.SERVIDOR.Trim();
            ci.DatabaseName = banco.CAMINHO.Trim();
            ci.UserID = banco.USUARIO.Trim();
            ci.Password = banco.SENHA.Trim();

            TableLogOnInfos logoninfos = new TableLogOnInfos();

            // Seta a coneção do report para a mesa da conexão central
            foreach (IConnectionInfo cnInfo in _rptDoc.DataSourceConnections)
            {
                cnInfo.SetConnection(ci.ServerName, ci.DatabaseName, ci.UserID, ci.Password);
                cnInfo.SetLogon(ci.UserID, ci.Password);

                NameValuePairs2 nv = new NameValuePairs2();
                nv.Add(new NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ci.ServerName + ";Database=" + ci.DatabaseName + ""));
                nv.Add(new NameValuePair2("Database", ci.DatabaseName));
                nv.Add(new NameValuePair2("Server", ci.ServerName));
                nv.Add(new NameValuePair2("UseDSNProperties", "false"));
                cnInfo.SetLogonProperties(nv);
            }

            // Seta a coneção do report para a mesa da conexão central
            foreach (ReportDocument rd in _rptDoc.Subreports)
            {
                foreach (CrystalDecisions.Shared.IConnectionInfo cnInfo in rd.DataSourceConnections)
                {
                    cnInfo.SetConnection(ci.ServerName, ci.DatabaseName, ci.UserID, ci.Password);
                    cnInfo.SetLogon(ci.UserID, ci.Password);

                    NameValuePairs2 nv = new NameValuePairs2();
                    nv.Add(new NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ci.ServerName + ";Database=" + ci.DatabaseName + ""));
                    nv.Add(new NameValuePair2("Database", ci.DatabaseName));
                    nv.Add(new NameValuePair2("Server", ci.ServerName));
                    nv.Add(new NameValuePair2("UseDSNProperties", "false"));
                    cnInfo.SetLogonProperties(nv);
                }
            }

            _rptDoc.SetDatabaseLogon(ci.UserID, ci.Password, ci.ServerName, ci.DatabaseName);

            foreach (Table tb in _rptDoc.Database.Tables)
            {
                TableLogOnInfo Obvara_crTableLogOn = new TableLogOnInfo();
                Obvara_crTableLogOn.ConnectionInfo = ci;
                Obvara_crTableLogOn.TableName = tb.LogOnInfo.TableName;
                Obvara_crTableLogOn.ReportName = _rptDoc.Name;
                logoninfos.Add(Obvara_crTableLogOn);
                tb.ApplyLogOnInfo(Obvara_crTableLogOn);
                // As in GetRptTermica, the subreport setup runs once per main-report table.
                foreach (ReportDocument rd in _rptDoc.Subreports)
                {
                    rd.SetDatabaseLogon(ci.UserID, ci.Password, ci.ServerName, ci.DatabaseName);
                    foreach (CrystalDecisions.Shared.IConnectionInfo cnInfo in rd.DataSourceConnections)
                    {
                        cnInfo.SetConnection(ci.ServerName, ci.DatabaseName, ci.UserID, ci.Password);
                        cnInfo.SetLogon(ci.UserID, ci.Password);

                        NameValuePairs2 nv = new NameValuePairs2();
                        nv.Add(new NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ci.ServerName + ";Database=" + ci.DatabaseName + ""));
                        nv.Add(new NameValuePair2("Database", ci.DatabaseName));
                        nv.Add(new NameValuePair2("Server", ci.ServerName));
                        nv.Add(new NameValuePair2("UseDSNProperties", "false"));
                        cnInfo.SetLogonProperties(nv);
                    }

                    foreach (object subRpt in rd.Subreports)
                    {
                        foreach (CrystalDecisions.Shared.IConnectionInfo cnInfo in ((ReportDocument)subRpt).DataSourceConnections)
                        {
                            cnInfo.SetConnection(ci.ServerName, ci.DatabaseName, ci.UserID, ci.Password);
                            cnInfo.SetLogon(ci.UserID, ci.Password);

                            NameValuePairs2 nv = new NameValuePairs2();
                            nv.Add(new NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ci.ServerName + ";Database=" + ci.DatabaseName + ""));
                            nv.Add(new NameValuePair2("Database", ci.DatabaseName));
                            nv.Add(new NameValuePair2("Server", ci.ServerName));
                            nv.Add(new NameValuePair2("UseDSNProperties", "false"));
                            cnInfo.SetLogonProperties(nv);
                        }

                    }

                    foreach (Table tb2 in rd.Database.Tables)
                    {
                        TableLogOnInfo Obvara_crTableLogOn2 = new TableLogOnInfo();
                        Obvara_crTableLogOn2.ConnectionInfo = ci;
                        Obvara_crTableLogOn2.TableName = tb2.LogOnInfo.TableName;
                        Obvara_crTableLogOn2.ReportName = _rptDoc.Name;
                        logoninfos.Add(Obvara_crTableLogOn2);
                        tb2.ApplyLogOnInfo(Obvara_crTableLogOn2);
                    }
                }
            }

            // Same lookups as in GetRptTermica: agent, payment form of the settlement, and current
            // operator.
            Agentes obj = (Agentes)new AgentesControl().getById(tit.IDAgentes);
            FormasPagamento fornPag = (FormasPagamento)new FormasPagamentoControl().getById(tit.Baixa.IdFormasPagamento);
            Operadores opBaixa = (Operadores)new OperadoresControl().getById(VariaveisSistema.idOperador);

            AtribuiParametro("operador_baixa", opBaixa.NOME, _rptDoc);
            AtribuiParametro("forma_pagamento", fornPag.Descricao, _rptDoc);
            AtribuiParametro("descricao", "título: " + tit.Numero, _rptDoc);
            AtribuiParametro("valor", string.Format("{0:C}", tit.ValorPago), _rptDoc);
            AtribuiParametro("id_usuario", tit.IDUsuarios.ToString(), _rptDoc);
            AtribuiParametro("clientes", obj.NOME, _rptDoc);
            AtribuiParametro("Data", tit.Baixa.Data.ToString("dd/MM/yyyy"), _rptDoc);

            return _rptDoc;
        }

        /// <summary>
        /// Sets a formula field's text in a form that matches its value type. The raw value is
        /// written first and then overwritten by the branch that fits the type. Any type not listed
        /// keeps the raw text.
        /// </summary>
        protected void AtribuiParametro(string Parametro, string Valor, ReportDocument _rptDoc)
        {
            _rptDoc.DataDefinition.FormulaFields[Parametro].Text = Valor;
            // Date fields still receive a full DateTime(...) call built from the parsed value,
            // including hour, minute and second.
            if (_rptDoc.DataDefinition.FormulaFields[Parametro].ValueType == FieldValueType.DateField)
            {
                DateTime Data = Util.Util.ParseDateTime(Valor);
                // The parsed value becomes "year,month,day,hour,minute,second" with no zero
                // padding, wrapped as "DateTime ( ...)".
                Valor = Data.Year.ToString() +
                    "," + Data.Month.ToString() +
                    "," + Data.Day.ToString() +
                    "," + Data.Hour.ToString() +
                    "," + Data.Minute.ToString() +
                    "," + Data.Second.ToString();
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = "DateTime ( " + Valor + ")";
            }
            else if (_rptDoc.DataDefinition.FormulaFields[Parametro].ValueType == FieldValueType.TimeField)
            {
                // Time fields swap colons for commas, so "14:30:00" becomes "Time(14,30,00)".
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = "Time(" + Valor.Replace(":", ",") + ")";
            }
            else if (_rptDoc.DataDefinition.FormulaFields[Parametro].ValueType == FieldValueType.DateTimeField)
            {
                DateTime Data = Util.Util.ParseDateTime(Valor);
                Valor = Data.Year.ToString() +
                    "," + Data.Month.ToString() +
                    "," + Data.Day.ToString() +
                    "," + Data.Hour.ToString() +
                    "," + Data.Minute.ToString() +
                    "," + Data.Second.ToString();
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = "DateTime ( " + Valor + ")";
            }
            else if (_rptDoc.DataDefinition.FormulaFields[Parametro].ValueType == FieldValueType.StringField)
            {
                // String fields are wrapped in double quotes, so "título: 15" becomes "\"título:
                // 15\"".
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = "\"" + Valor + "\"";
            }
            else
            {
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = Valor;
            }
        }

        /// <summary>
        /// Syncs the grouping's in-memory items with those stored under its key, matching by
        /// IDItens. New or changed items are written, and stored items no longer present are
        /// deleted.
        /// </summary>
        public void GravaItens(ProcessosItensAgrupamento obj)
        {
            ProcessosItensControl ctrl = new ProcessosItensControl();

            List<ProcessosItens> ItensDb = ctrl.GetProcessosItensByIdAgrupamento(obj.GetPK());

            // upd holds items whose IDItens is not stored, plus stored ones flagged FlagAlteracao.
            // With stored {1,2,3} and memory {2 changed, 3 unchanged, new item}, upd is {new item,
            // 2}, and 3 is skipped.
            IEnumerable<ProcessosItens> upd = obj.Itens.Where(it => !ItensDb.Select(db => db.IDItens).Contains(it.IDItens)).Union(obj.Itens.Where(it => ItensDb.Select(db => db.IDItens).Contains(it.IDItens) && it.FlagAlteracao));
            // del holds stored items absent from memory; in the example above, item 1. Both
            // queries are lazy LINQ and are evaluated only when their foreach loops run.
            IEnumerable<ProcessosItens> del = ItensDb.Where(db => !obj.Itens.Select(it => it.IDItens).Contains(db.IDItens));

            foreach (ProcessosItens it in upd)
            {
                // Every written item is stamped with the grouping key and its process id before
                // saving.
                it.IDProcessosItensAgrupamento = obj.GetPK();
                it.IdProcessos = obj.IDProcessos;
                ctrl.write(it);
            }

            string Mensagem;
            foreach (ProcessosItens it in del)
            {
                // The message from each delete is discarded; only the call itself matters here.
                ctrl.delete(it, out Mensagem);
            }
        }
    }
}
