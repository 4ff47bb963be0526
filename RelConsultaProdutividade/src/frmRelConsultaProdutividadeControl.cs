/*
 * Runs a productivity query screen in two stages, each sending an XML request over a socket
 * connection and parsing the XML reply. The references button starts a background worker that
 * fetches the office, month and year lists. Its completed handler then refills the three combo
 * boxes, with a "Selecione..." placeholder as item 0. The productivity button checks those
 * selections on the UI thread and hands them to a second worker, whose completed handler builds
 * the grid columns from the reply's header list and adds one row per body entry. For the report,
 * the grid rows are stored under this machine's host name, and the first six column headers are
 * passed as parameters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CrystalDecisions.CrystalReports.Engine;
using PrintCnhSystem;
using System.ComponentModel;
using System.Windows.Forms;
using blCnhSystem.OperacoesXML;
using blCnhSystem;
using NorviTro;
using MenuBase;
using System.Net;

namespace RelConsultaProdutividade
{
    public class frmRelConsultaProdutividadeControl : RelatorioControlMaster
    {
        /// <summary>
        /// The form given to the base constructor, cast to the concrete type so its specific
        /// combos, grid and buttons can be reached.
        /// </summary>
        frmRelConsultaProdutividade frmEsp;
        BackgroundWorker bgWorkDetranReferencias;
        BackgroundWorker bgWorkDetran;
        /// <summary>
        /// Replaced on every button click by the overlay that ShowLoading returns, so each
        /// completed handler hides the overlay shown for its own run.
        /// </summary>
        Loading ldgDetranReferencias;
        Loading ldgDetran;
        /// <summary>
        /// Rebuilt in each completed handler with every occurrence from the reply, although only
        /// the last occurrence drives the screen.
        /// </summary>
        List<Retorno1020> lst;
        List<Retorno1020_1> lst_1;
        /// <summary>
        /// Holds the office list currently bound to cboCiretran after references load, placeholder
        /// first.
        /// </summary>
        List<Retorno1020_1.Ciretran> lstCiretran;

        /// <summary>
        /// Wires both buttons and both workers, then binds placeholder-only lists so each combo
        /// starts with exactly one item, which is the state ValidaReferencias treats as references
        /// not yet loaded.
        /// </summary>
        public frmRelConsultaProdutividadeControl(PrintCnhSystem.frmRelatorioBase frm, String TextoTela, ReportDocument rptDoc)
             : base(frm, TextoTela, rptDoc, "Visualização de Consultas de Produtividade")
        {
            this.frmEsp = (frmRelConsultaProdutividade)frm;
            
            this.frmEsp.btnConsultarReferencias.Click += new EventHandler(btnConsultarReferencias_Click);
            this.frmEsp.btnConsultarProdutividade.Click += new EventHandler(btnConsultarProdutividade_Click);
            this.bgWorkDetranReferencias = new BackgroundWorker();
            this.ldgDetranReferencias = new Loading(LoadingType.Espera);
            this.bgWorkDetranReferencias.DoWork += new DoWorkEventHandler(bgWorkDetranReferencias_DoWork);
            this.bgWorkDetranReferencias.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkDetranReferencias_RunWorkerCompleted);
            this.bgWorkDetran = new BackgroundWorker();
            this.ldgDetran = new Loading(LoadingType.Espera);
            this.bgWorkDetran.DoWork += new DoWorkEventHandler(bgWorkDetran_DoWork);
            this.bgWorkDetran.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkDetran_RunWorkerCompleted);

            List<String> lstTemp = new List<string>();
            lstTemp.Add("Selecione...");

            // This local list, not the field of the same name, is bound here; the field is first
            // assigned when the reference reply arrives.
            List<Retorno1020_1.Ciretran> lstCiretran = new List<Retorno1020_1.Ciretran>();
            lstCiretran.Add(new Retorno1020_1.Ciretran { CiretranDescricao = "Selecione..." });

            // With these members the combo shows each office's description and SelectedValue
            // yields its CiretranCodigo, which the productivity request sends.
            frmEsp.cboCiretran.Combo.DisplayMember = "CiretranDescricao";
            frmEsp.cboCiretran.Combo.ValueMember = "CiretranCodigo";
            frmEsp.cboCiretran.Combo.DataSource = lstCiretran;

            frmEsp.cboMes.Combo.DisplayMember = "Descricao";
            frmEsp.cboMes.Combo.ValueMember = "IDExamesLocal";
            // Month and year start bound to the same one-item list; the reference handler later
            // gives each its own list.
            frmEsp.cboMes.Combo.DataSource = lstTemp;

            frmEsp.cboAno.Combo.DisplayMember = "Descricao";
            frmEsp.cboAno.Combo.ValueMember = "IDExamesLocal";
            frmEsp.cboAno.Combo.DataSource = lstTemp;

            frmEsp.cboCiretran.Focus(); 
        }

        /// <summary>
        /// Completed handler for the reference lookup; an exception thrown in DoWork arrives here
        /// as e.Error and is shown before returning, without reading e.Result.
        /// </summary>
        void bgWorkDetranReferencias_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Dialogos.DialogosCl.Show(e.Error.Message, "Atenção", frm.BackColor,
                    Dialogos.TpDialogo.Alerta, frm);
                frmEsp.groupBox1.Enabled = true;
                ldgDetranReferencias.Hide();
                return;
            }

            // Both DoWork paths set a two-element array: the parsed record or null, then the
            // message.
            object[] ret = (object[])e.Result;

            Retorno1020_1 retPrincipal = null;
            String msg = "";

            lst_1 = new List<Retorno1020_1>();

            // A null record, from no reply or a parse failure, leaves the combos unchanged and
            // shows no message; only the group box and overlay are reset below.
            if (ret[0] != null)
            {
                // Every occurrence is kept in lst_1, but retPrincipal ends as the last one; if
                // Ocorrencias is empty it stays null and nothing on screen changes.
                foreach (Retorno1020_1 aux in ((Retorno1020_1)ret[0]).Ocorrencias)
                {
                    retPrincipal = aux;
                    this.lst_1.Add(retPrincipal);
                }

                if (retPrincipal != null)
                {
                    // The message is the last array element, index 1 for the two-element result.
                    msg = (string)ret[ret.Length - 1];

                    // Placeholder first, then the reply's offices, so the item count exceeds 1
                    // only when the reply brings at least one office.
                    lstCiretran = new List<Retorno1020_1.Ciretran>();
                    lstCiretran.Add(new Retorno1020_1.Ciretran { CiretranDescricao = "Selecione..." });
                    lstCiretran.AddRange(retPrincipal._ciretran);

                    frmEsp.cboCiretran.Combo.DataSource = lstCiretran;

                    List<String> lstTemp = new List<string>();
                    lstTemp.Add("Selecione...");
                    lstTemp.AddRange(retPrincipal.Meses);

                    frmEsp.cboMes.Combo.DataSource = lstTemp;

                    List<String> lstTemp2 = new List<string>();
                    lstTemp2.Add("Selecione...");
                    lstTemp2.AddRange(retPrincipal.Anos);

                    frmEsp.cboAno.Combo.DataSource = lstTemp2;

                    // An empty message is treated as success; otherwise the connection message or
                    // the not-found text is shown instead.
                    if (msg == string.Empty)
                    {
                        Dialogos.DialogosCl.Show("Operação concluída com sucesso.", "Atenção", frm.BackColor,
                            Dialogos.TpDialogo.Alerta, frm);
                    }
                    else
                    {
                        Dialogos.DialogosCl.Show(msg, "Atenção", frm.BackColor,
                            Dialogos.TpDialogo.Alerta, frm);
                    }
                }
            }

            // Reached on every non-error path, so the form is usable again whether or not data
            // arrived.
            frmEsp.groupBox1.Enabled = true;
            ldgDetranReferencias.Hide();
        }

        /// <summary>
        /// Runs off the UI thread and reads no controls: it sends a fixed request with search key
        /// "1" and single-space filters, then parses the reply as Retorno1020_1.
        /// </summary>
        void bgWorkDetranReferencias_DoWork(object sender, DoWorkEventArgs e)
        {
            List<Operacao1020_1Envio> lstEnvio = new List<Operacao1020_1Envio>();

            XmlControl ctrl = new XmlControl();

            lstEnvio.Add(
                new Operacao1020_1Envio
                {
                    Chave_Pesquisa = "1",
                    Cep = " ",
                    Ciretran = " ",
                    Mes = " ",
                    Ano = " "
                });

            // Serializes the one-item request list into the XML text that is sent as UTF-8 bytes.
            String strXmlEnvio = ctrl.Write(lstEnvio, "usuario@exemplo", "<SENHA>");

            bool respondido;
            String msgRetorno;

            // The host comes from the IP_SND_DETRAN parameter for the current user; respondido
            // says whether a reply arrived, and msgRetorno carries the connection's message either
            // way.
            byte[] bRetorno =
            ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(strXmlEnvio), out respondido, out msgRetorno, new ParametrosControl().GetByChave("IP_SND_DETRAN", VariaveisSistema.IdUsuarios).Valor, "3334");

            if (respondido)
            {
                String strRetorno = Encoding.UTF8.GetString(bRetorno);

                // Removes every NUL character from the decoded text so zero bytes in the received
                // buffer do not reach the XML reader.
                strRetorno = strRetorno.Replace("\0", "");

                Retorno ret;
                Retorno1020_1 reg = null;

                try
                {
                    // The NAOACHOU status replaces the message with the not-found text while
                    // keeping whatever record Read returned.
                    reg = ctrl.Read<Retorno1020_1>(strRetorno, out ret);

                    if (ret == Retorno.NAOACHOU)
                        msgRetorno = "Não foram encontrada informações de exames para o aluno";
                }
                catch
                {
                    // Any exception while parsing becomes a null record with "Erro na leitura", so
                    // the completed handler never sees a parse exception in e.Error.
                    reg = null;
                    ret = Retorno.E999;

                    msgRetorno = "Erro na leitura";
                }

                e.Result = new object[] { reg, msgRetorno };
            }
            else
            {
                e.Result = new object[] { null, msgRetorno };
            }
            AtualizaEnable();
        }

        void btnConsultarReferencias_Click(object sender, EventArgs e)
        {
            // The overlay instance is stored so bgWorkDetranReferencias_RunWorkerCompleted can
            // hide it.
            ldgDetranReferencias = Loading.ShowLoading(frmEsp.groupBox1, LoadingType.Espera);
            bgWorkDetranReferencias.RunWorkerAsync();
        }

        void btnConsultarProdutividade_Click(object sender, EventArgs e)
        {
            ldgDetran = Loading.ShowLoading(frmEsp.groupBox1, LoadingType.Espera);
            // The selected office's CiretranCodigo as text, or "" when nothing is selected.
            string strCiretran = frmEsp.cboCiretran.Combo.SelectedValue != null ? frmEsp.cboCiretran.Combo.SelectedValue.ToString() : "";
            string msgValidacao;
            // Validation runs before the worker starts, and both its result and its message are
            // passed along even when invalid.
            bool valido = ValidaReferencias(out msgValidacao);
            // The office code, month, year and validation result are read here on the UI thread
            // and passed in.
            bgWorkDetran.RunWorkerAsync(new object[] { strCiretran, frmEsp.cboMes.Combo.Text, frmEsp.cboAno.Combo.Text, valido, msgValidacao });
        }

        /// <summary>
        /// Completed handler for the productivity query; like the reference handler, it reports a
        /// DoWork exception and returns early.
        /// </summary>
        void bgWorkDetran_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Dialogos.DialogosCl.Show(e.Error.Message, "Atenção", frm.BackColor,
                    Dialogos.TpDialogo.Alerta, frm);
                frmEsp.groupBox1.Enabled = true;
                ldgDetran.Hide();
                return;
            }

            object[] ret = (object[])e.Result;

            Retorno1020 retPrincipal = null;
            String msg = "";
            int colCount;
            String[] dataArray;

            lst = new List<Retorno1020>();
            List<string> lstAux = new List<string>();

            if (ret[0] != null)
            {
                // Columns and data source are cleared only when a record arrived; with a null
                // record the previous grid stays as it was.
                frmEsp.dgvConsultas.DataSource = null;
                frmEsp.dgvConsultas.Columns.Clear();

                // Same last-occurrence rule as the reference handler: rows come only from the
                // final occurrence's header and body.
                foreach (Retorno1020 aux in ((Retorno1020)ret[0]).Ocorrencias)
                {
                    retPrincipal = aux;
                    this.lst.Add(retPrincipal);
                }

                if (retPrincipal != null)
                {
                    foreach (String aux in retPrincipal.Cabecalho)
                    {
                        // One column per header text, named "cln" plus the header; the column
                        // count therefore equals the header count.
                        frmEsp.dgvConsultas.Columns.Add("cln" + aux.ToString(), aux.ToString());
                    }

                    colCount = frmEsp.dgvConsultas.Columns.Count;
                    // One array sized to the column count is filled for each body entry in turn;
                    // only the first colCount values of each entry are used, so with 6 headers a
                    // 7-value entry loses its last value and a 5-value entry throws
                    // ArgumentOutOfRangeException.
                    dataArray = new String[colCount];

                    foreach (Retorno1020.CorpoClass aux2 in retPrincipal._corpo)
                    {
                        lstAux = aux2.Corpo;

                        for (int i = 0; i < colCount; i++)
                        {
                            dataArray[i] = lstAux[i].ToString();
                        }

                        frmEsp.dgvConsultas.Rows.Add(dataArray);
                    }

                    msg = (string)ret[ret.Length - 1];

                    // Fixed widths are set only when at least six columns exist, matching the six
                    // columns the report reads.
                    if (frmEsp.dgvConsultas.Columns.Count >= 6)
                    {
                        frmEsp.dgvConsultas.Columns[0].Width = 110;
                        frmEsp.dgvConsultas.Columns[1].Width = 60;
                        frmEsp.dgvConsultas.Columns[2].Width = 90;
                        frmEsp.dgvConsultas.Columns[3].Width = 85;
                        frmEsp.dgvConsultas.Columns[4].Width = 90;
                        frmEsp.dgvConsultas.Columns[5].Width = 60;
                    }

                    // Viewing the report is enabled only when at least one body row was added and
                    // at least six columns came back.
                    if (frmEsp.dgvConsultas.Rows.Count > 0 && frmEsp.dgvConsultas.Columns.Count >= 6)
                    {
                        frmEsp.btnVisualizar.Enabled = true;
                    }
                    else
                    {
                        frmEsp.btnVisualizar.Enabled = false;
                    }

                    if (msg == string.Empty)
                    {
                        Dialogos.DialogosCl.Show("Operação concluída com sucesso.", "Atenção", frm.BackColor,
                            Dialogos.TpDialogo.Alerta, frm);
                    }
                    else
                    {
                        Dialogos.DialogosCl.Show(msg, "Atenção", frm.BackColor,
                            Dialogos.TpDialogo.Alerta, frm);
                    }
                }
            }
            else
            {
                // With no record, only a non-empty message is shown, such as the validation text
                // from ValidaReferencias or "Erro na leitura".
                msg = (string)ret[ret.Length - 1];

                if (msg != string.Empty)
                {
                    Dialogos.DialogosCl.Show(msg, "Atenção", frm.BackColor,
                        Dialogos.TpDialogo.Alerta, frm);
                }
            }

            frmEsp.groupBox1.Enabled = true;
            ldgDetran.Hide();
        }

        private void TrataConsultas(Retorno1020 ret)
        {
            BindingList<ConsultaProdutividade> test = new BindingList<ConsultaProdutividade>();

            BindingList<ConsultaProdutividade> teste2 = (BindingList<ConsultaProdutividade>)(frmEsp.dgvConsultas.DataSource ?? new BindingList<ConsultaProdutividade>());

            foreach (ConsultaProdutividade o in teste2)
            {
                test.Add(o);
            }

            frmEsp.dgvConsultas.DataSource = ret;
        }

        /// <summary>
        /// args holds, in order: office code, month text, year text, the validation flag and the
        /// validation message.
        /// </summary>
        void bgWorkDetran_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            // Starts as the validation message; when the request is sent, Comunica's out parameter
            // overwrites it with the connection's message.
            string msgRetorno = (string)args[4];
            // Validation runs on the UI thread before the worker starts. Its message goes into the
            // result, so the completed handler can show it with a null record.
            if ((bool)args[3])
            {
                List<Operacao1020Envio> lstEnvio = new List<Operacao1020Envio>();

                XmlControl ctrl = new XmlControl();

                // Search key "2" with the chosen office code and the month and year exactly as the
                // combos display them.
                lstEnvio.Add(
                    new Operacao1020Envio
                    {
                        Chave_Pesquisa = "2",
                        Cep = " ",
                        Ciretran = (string)args[0],
                        Mes = (string)args[1],
                        Ano = (string)args[2]
                    });

                String strXmlEnvio = ctrl.Write(lstEnvio, "usuario@exemplo", "<SENHA>");

                bool respondido;

                byte[] bRetorno =
                ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(strXmlEnvio), out respondido, out msgRetorno, new ParametrosControl().GetByChave("IP_SND_DETRAN", VariaveisSistema.IdUsuarios).Valor, "3334");

                if (respondido)
                {
                    String strRetorno = Encoding.UTF8.GetString(bRetorno);

                    strRetorno = strRetorno.Replace("\0", "");

                    Retorno ret;
                    Retorno1020 reg = null;

                    try
                    {
                        reg = ctrl.Read<Retorno1020>(strRetorno, out ret);

                        if (ret == Retorno.NAOACHOU)
                            msgRetorno = "Não foram encontrada informações de exames para o aluno";
                    }
                    catch
                    {
                        reg = null;
                        ret = Retorno.E999;

                        msgRetorno = "Erro na leitura";
                    }

                    e.Result = new object[] { reg, msgRetorno };
                }
                else
                {
                    e.Result = new object[] { null, msgRetorno };
                }
            }
            else
            {
                // Invalid selections skip the socket call entirely and return a null record with
                // the validation message.
                e.Result = new object[] { null, msgRetorno };
            }
        }

        /// <summary>
        /// Checks two things in order: each combo holds more than its placeholder, then none still
        /// shows "Selecione...". Before references load, every count is 1 and the reference-query
        /// prompt is returned; after loading, choosing an office but leaving the month on
        /// "Selecione..." returns "Informe os dados corretamente!".
        /// </summary>
        private bool ValidaReferencias(out String Mensagem)
        {
            if (frmEsp.cboCiretran.Combo.Items.Count > 1 && frmEsp.cboMes.Combo.Items.Count > 1 && frmEsp.cboAno.Combo.Items.Count > 1)
            {
                if (frmEsp.cboCiretran.Combo.Text != "Selecione..." && frmEsp.cboMes.Combo.Text != "Selecione..." && frmEsp.cboAno.Combo.Text != "Selecione...")
                {
                    Mensagem = "";
                    return true;
                }
                else
                {
                    Mensagem = "Informe os dados corretamente!";
                    return false;
                }
            }
            else
            {
                Mensagem = "É necessário realizar a \"Consulta de Referências\".";
                return false;
            }
        }


        /// <summary>
        /// Fills the report table first, then sets the report name, this host name and the headers
        /// of columns 0 to 5, the same six columns whose presence enables btnVisualizar.
        /// </summary>
        protected override void CarregaParametros()
        {
            this.PopulaTabela();
            this.AtribuiParametro("RPT", "RelConsultaProdutividade");
            // The host name is the same value PopulaTabela writes in each row's Ip, which ties the
            // parameters to this machine's rows.
            this.AtribuiParametro("ip", Dns.GetHostName());
            this.AtribuiParametro("coluna1", frmEsp.dgvConsultas.Columns[0].HeaderText.ToString());
            this.AtribuiParametro("coluna2", frmEsp.dgvConsultas.Columns[1].HeaderText.ToString());
            this.AtribuiParametro("coluna3", frmEsp.dgvConsultas.Columns[2].HeaderText.ToString());
            this.AtribuiParametro("coluna4", frmEsp.dgvConsultas.Columns[3].HeaderText.ToString());
            this.AtribuiParametro("coluna5", frmEsp.dgvConsultas.Columns[4].HeaderText.ToString());
            this.AtribuiParametro("coluna6", frmEsp.dgvConsultas.Columns[5].HeaderText.ToString());



        }

        /// <summary>
        /// Rewrites this machine's report rows from the grid, mapping cells 0 to 5 in order to
        /// name, total questions, correct count and percent, then error count and percent; a null
        /// cell value throws on ToString.
        /// </summary>
        private void PopulaTabela()
        {
             ConsultaProdutividadeControl consultaProdutividadeControl = new ConsultaProdutividadeControl();
             // Deleting first makes each report run replace, rather than add to, the rows
             // previously stored for this host.
             consultaProdutividadeControl.deleteByIp(Dns.GetHostName());

             if (frmEsp.dgvConsultas.Rows.Count > 0)
             {
                 ConsultaProdutividade aux = null;
                 foreach (DataGridViewRow row in frmEsp.dgvConsultas.Rows)
                 {
                     aux = new ConsultaProdutividade();
                     aux.IDConsultaProdutividade = 0;
                     aux.Ip = Dns.GetHostName();
                     aux.Nome = row.Cells[0].Value.ToString();
                     aux.TotalQuestoes = row.Cells[1].Value.ToString();
                     aux.QuantidadeAcertos = row.Cells[2].Value.ToString();
                     aux.PorcentualAcertos = row.Cells[3].Value.ToString();
                     aux.QuantidadeErros = row.Cells[4].Value.ToString();
                     aux.PorcentualErros = row.Cells[5].Value.ToString();
                     consultaProdutividadeControl.write(aux);
                 }
             }
         }

        /// <summary>
        /// No sort orders are registered for this report.
        /// </summary>
        protected override void CarregaOrdenacoes()
        {
        }

        /// <summary>
        /// The preview count is the number of rows currently in the grid.
        /// </summary>
        protected override int GetQtdPreview()
        {
            return frmEsp.dgvConsultas.Rows.Count;
        }
    }
}
