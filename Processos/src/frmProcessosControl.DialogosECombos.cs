/*
 * Keeps the process editor's screen in step with the current process. It shows or hides the theory
 * and practice class tabs and fills their workload labels, opens the fee and exam dialogs, and
 * lists the certificates. It writes a termination document to a Word file and reacts to the
 * service, category and client pickers. Choosing a service is the main path: the documents, fees
 * and exams grids are rebuilt by merging what they already hold with what the service brings, the
 * certificates are reloaded, and, for a saved process not being loaded, each stage status is
 * recomputed. AcertaSitAulas reads both processoAtual and the service combo, so it expects the
 * service to be set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using Dialogos;
using UtilCNHSystem.Enums;
using blCnhSystem;
using Util;
using ManutTitulos;
using System.Diagnostics;
using System.Data;
using RelRecibo;
using UtilCNHSystem;
using PrintCnhSystem;
using Elegant.Ui;
using ListaPesquisas;
using CsLibImag;
using System.IO;
using MenuDinamico;
using Integracao;
using Clientes;

namespace Processos {
    public partial class frmProcessosControl : BaseForm.CadControlMaster {

        private void AcertaSitAulas()
        {
            #region Aulas Praticas e Teoricas
            // A process of type S skips the whole section, so tabs, labels and the lessons stage
            // keep whatever state they already had.
            if (processoAtual.TpProc != TipoProcesso.S)
            {
                // TP keeps both tabs, while T and P each remove the other one; tabs are matched by
                // Name through ExistsTab and RemoveTab, not by reference.
                if (processoAtual.TpProc == TipoProcesso.TP)
                {
                    frmP.lblTeoricoPratico.Text = "Teórico/Prático";
                    if (!ExistsTab(tbTeorica))
                        frmP.tabAulaTeoricaPratica.TabPages.Add(tbTeorica);
                    if (!ExistsTab(tbPratica))
                        frmP.tabAulaTeoricaPratica.TabPages.Add(tbPratica);
                    // A tab control whose pages were just added may have no selected page; picking
                    // the first one keeps the panel from showing empty.
                    if (frmP.tabAulaTeoricaPratica.SelectedTab == null)
                        frmP.tabAulaTeoricaPratica.SelectedTab = frmP.tabAulaTeoricaPratica.TabPages[0];
                }
                else if (processoAtual.TpProc == TipoProcesso.T)
                {
                    if (ExistsTab(tbPratica))
                        RemoveTab(tbPratica);
                    if (!ExistsTab(tbTeorica))
                        frmP.tabAulaTeoricaPratica.TabPages.Add(tbTeorica);
                    if (frmP.tabAulaTeoricaPratica.SelectedTab == null)
                        frmP.tabAulaTeoricaPratica.SelectedTab = frmP.tabAulaTeoricaPratica.TabPages[0];
                    frmP.lblTeoricoPratico.Text = "Teórico";

                }
                else if (processoAtual.TpProc == TipoProcesso.P)
                {
                    if (ExistsTab(tbTeorica))
                        RemoveTab(tbTeorica);
                    if (!ExistsTab(tbPratica))
                        frmP.tabAulaTeoricaPratica.TabPages.Add(tbPratica);
                    if (frmP.tabAulaTeoricaPratica.SelectedTab == null)
                        frmP.tabAulaTeoricaPratica.SelectedTab = frmP.tabAulaTeoricaPratica.TabPages[0];
                    frmP.lblTeoricoPratico.Text = "Prático";
                }
                
                // Shown for every type other than S; if TpProc matched none of the three branches
                // above, the label text is left as it was.
                frmP.lblTeoricoPratico.Visible = true;

                // Null when no service is chosen; the check below guards the only use of s.
                Servicos s = (Servicos)frmP.cmbServico.Combo.SelectedValue;
                // Realized workloads are read before the minimum ones are loaded; the second
                // argument picks day (D) or night (N) and the third picks the simulator rows,
                // which are counted under category B.
                TimeSpan tsCHTeo = GetCgTeoricaReal();
                int iCHPratDiurA = GetCgPraticaRealInt("A", "D", "N");
                int iCHPratDiurB = GetCgPraticaRealInt("B", "D", "N");
                int iCHPratDiurC = GetCgPraticaRealInt("C", "D", "N");
                int iCHPratDiurD = GetCgPraticaRealInt("D", "D", "N");
                int iCHPratDiurE = GetCgPraticaRealInt("E", "D", "N");
                int iCHPratDiurS = GetCgPraticaRealInt("B", "D", "S");
                int iCHPratNotuA = GetCgPraticaRealInt("A", "N", "N");
                int iCHPratNotuB = GetCgPraticaRealInt("B", "N", "N");
                int iCHPratNotuC = GetCgPraticaRealInt("C", "N", "N");
                int iCHPratNotuD = GetCgPraticaRealInt("D", "N", "N");
                int iCHPratNotuE = GetCgPraticaRealInt("E", "N", "N");
                int iCHPratNotuS = GetCgPraticaRealInt("B", "N", "S");

                ParametrosControl ctrlParam = new ParametrosControl();
                if ((Servicos)frmP.cmbServico.Combo.SelectedValue != null)
                {
                    // The service's fractional-hour theory load is turned into a TimeSpan so it
                    // can be shown as abbreviated text followed by "/Aula".
                    TimeSpan _tsTeorica = UtilCNHSystem.Tratamentos.HoraFracionadaToTimeSpam(s.CargaHorariaTeorica);
                    frmP.lblValCargaHorariaTeorica.Text = Formatacoes.FormataTempoEmTextoAbreviado(_tsTeorica) + "/Aula";

                }
                DataTable dt = new DataTable();
                // A process not saved yet has no row to find its service by: the chosen one's.
                dt = processoAtual.IDProcesso == 0 ? new ProcessoControl().GetCargaHorariaByIdServico(GetIdServico(), MenuBase.VariaveisSistema.IdUsuarios)
                    : new ProcessoControl().GetCargaHorariaByIdProcesso(processoAtual.IDProcesso);

                // Each row is routed by category; a later row of the same category overwrites an
                // earlier one, and a category with no row keeps whatever value its field already
                // held.
                foreach (DataRow r in dt.Rows)
                {
                    if (r["cnh_categoria"].ToString() == "A")
                    {
                        this.CargaHorariaDiurnaA = r["qtd_minima_diurna"].ToString();
                        this.CargaHorariaNoturnaA = r["qtd_minima_noturna"].ToString();
                    }
                    // Category B is split by the simulador column: only the exact text "S" goes to
                    // the simulator fields, any other value, empty included, goes to plain B.
                    if (r["cnh_categoria"].ToString() == "B" && !r["simulador"].ToString().Equals("S"))
                    {
                        this.CargaHorariaDiurnaB = r["qtd_minima_diurna"].ToString();
                        this.CargaHorariaNoturnaB = r["qtd_minima_noturna"].ToString();
                    }
                    if (r["cnh_categoria"].ToString() == "B" && r["simulador"].ToString().Equals("S"))
                    {
                        this.CargaHorariaDiurnaSimulador = r["qtd_minima_diurna"].ToString();
                        this.CargaHorariaNoturnaSimulador = r["qtd_minima_noturna"].ToString();
                    }
                    if (r["cnh_categoria"].ToString() == "C")
                    {
                        this.CargaHorariaDiurnaC = r["qtd_minima_diurna"].ToString();
                        this.CargaHorariaNoturnaC = r["qtd_minima_noturna"].ToString();
                    }
                    if (r["cnh_categoria"].ToString() == "D")
                    {
                        this.CargaHorariaDiurnaD = r["qtd_minima_diurna"].ToString();
                        this.CargaHorariaNoturnaD = r["qtd_minima_noturna"].ToString();
                    }
                    if (r["cnh_categoria"].ToString() == "E")
                    {
                        this.CargaHorariaDiurnaE = r["qtd_minima_diurna"].ToString();
                        this.CargaHorariaNoturnaE = r["qtd_minima_noturna"].ToString();
                    }
                }
                
                // Only an empty string shows "0 diurna"; any other text is shown as is, so "10"
                // becomes "10 diurna(s) " and a stored "0" becomes "0 diurna(s) ".
                frmP.lblValCargaHorariaPratica.Text = CargaHorariaDiurnaA != "" ? CargaHorariaDiurnaA + " diurna(s) " : "0 diurna";
                frmP.lblCargaHorariaDiurnaB.Text = CargaHorariaDiurnaB != "" ? CargaHorariaDiurnaB + " diurna(s) " : "0 diurna";
                frmP.lblCargaHorariaDiurnaC.Text = CargaHorariaDiurnaC != "" ? CargaHorariaDiurnaC + " diurna(s) " : "0 diurna";
                frmP.lblCargaHorariaDiurnaD.Text = CargaHorariaDiurnaD != "" ? CargaHorariaDiurnaD + " diurna(s) " : "0 diurna";
                frmP.lblCargaHorariaDiurnaE.Text = CargaHorariaDiurnaE != "" ? CargaHorariaDiurnaE + " diurna(s) " : "0 diurna";
                frmP.lblCargaHorariaDiurnaSimulador.Text = CargaHorariaDiurnaSimulador != "" ? CargaHorariaDiurnaSimulador + " diurna(s) " : "0 diurna";

                frmP.lblCargaHorariaNoturnaA.Text = CargaHorariaNoturnaA != "" ? CargaHorariaNoturnaA + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaNoturnaB.Text = CargaHorariaNoturnaB != "" ? CargaHorariaNoturnaB + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaNoturnaC.Text = CargaHorariaNoturnaC != "" ? CargaHorariaNoturnaC + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaNoturnaD.Text = CargaHorariaNoturnaD != "" ? CargaHorariaNoturnaD + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaNoturnaE.Text = CargaHorariaNoturnaE != "" ? CargaHorariaNoturnaE + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaNoturnaSimulador.Text = CargaHorariaNoturnaSimulador != "" ? CargaHorariaNoturnaSimulador + " noturna(s)" : "0 noturna";

                // Realized counts are integers, so zero is the empty case here: 3 gives "3
                // diurna(s)" and 0 gives "0 diurna".
                frmP.lblValCHRealPrat.Text = iCHPratDiurA != 0 ? iCHPratDiurA.ToString() + " diurna(s)" : "0 diurna";
                frmP.lblCargaHorariaRealizadaB.Text = iCHPratDiurB != 0 ? iCHPratDiurB.ToString() + " diurna(s)" : "0 diurna";
                frmP.lblCargaHorariaRealizadaC.Text = iCHPratDiurC != 0 ? iCHPratDiurC.ToString() + " diurna(s)" : "0 diurna";
                frmP.lblCargaHorariaRealizadaD.Text = iCHPratDiurD != 0 ? iCHPratDiurD.ToString() + " diurna(s)" : "0 diurna";
                frmP.lblCargaHorariaRealizadaE.Text = iCHPratDiurE != 0 ? iCHPratDiurE.ToString() + " diurna(s)" : "0 diurna";
                frmP.lblCargaHorariaRealizadaSimuladorDiurna.Text = iCHPratDiurS != 0 ? iCHPratDiurS.ToString() + " diurna(s)" : "0 diurna";

                frmP.lblCargaHorariaRealizadaNoturnaA.Text = iCHPratNotuA != 0 ? iCHPratNotuA.ToString() + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaRealizadaNoturnaB.Text = iCHPratNotuB != 0 ? iCHPratNotuB.ToString() + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaRealizadaNoturnaC.Text = iCHPratNotuC != 0 ? iCHPratNotuC.ToString() + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaRealizadaNoturnaD.Text = iCHPratNotuD != 0 ? iCHPratNotuD.ToString() + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaRealizadaNoturnaE.Text = iCHPratNotuE != 0 ? iCHPratNotuE.ToString() + " noturna(s)" : "0 noturna";
                frmP.lblCargaHorariaRealizadaSimuladorNoturna.Text = iCHPratNotuS != 0 ? iCHPratNotuS.ToString() + " noturna(s)" : "0 noturna";

                // A zero TimeSpan shows a bare "0" without the "/Aula" suffix.
                frmP.lblValCHRelTeo.Text = tsCHTeo != TimeSpan.Zero ? Formatacoes.FormataTempoEmTextoAbreviado(tsCHTeo) + "/Aula" : "0";

                // The stage status uses ParseEnumTpCheck rather than TpProc; any type other than P
                // or T, TP included, needs both practical and theory loads complete to be marked
                // done.
                TipoProcesso _tp = ParseEnumTpCheck();
                if (_tp == TipoProcesso.P)
                    frmP.etapaAulas.Situacao = CargaPraticaConcluida() ? ItemEtapa.SituacaoEtapa.Concluido : ItemEtapa.SituacaoEtapa.Iniciado;
                else if (_tp == TipoProcesso.T)
                    frmP.etapaAulas.Situacao = CargaTeoricaConcluida() ? ItemEtapa.SituacaoEtapa.Concluido : ItemEtapa.SituacaoEtapa.Iniciado;
                else
                    frmP.etapaAulas.Situacao = CargaPraticaConcluida() && CargaTeoricaConcluida() ? ItemEtapa.SituacaoEtapa.Concluido : ItemEtapa.SituacaoEtapa.Iniciado;
            }
            #endregion
        }

        /// <summary>
        /// Removes each page whose Name matches; TabCount is read again on every pass, so the bound
        /// shrinks as pages are removed.
        /// </summary>
        private void RemoveTab(TabPage tp)
        {
            for (int x = 0; x < frmP.tabAulaTeoricaPratica.TabCount; x++)
            {
                if (frmP.tabAulaTeoricaPratica.TabPages[x].Name == tp.Name)
                    frmP.tabAulaTeoricaPratica.TabPages.RemoveAt(x);
            }
        }
        /// <summary>
        /// Matching is by Name, so a different TabPage object carrying the same Name counts as
        /// present.
        /// </summary>
        private bool ExistsTab(TabPage tp)
        {
            foreach (TabPage item in frmP.tabAulaTeoricaPratica.TabPages)
            {
                if (item.Name == tp.Name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds a new fee dialog on every call and keeps it in dlgTxtControl; the emit-DAE button
        /// handler is passed so the dialog can trigger it. ObjOut is set from the dialog's object
        /// whatever the result, so callers must check the returned DialogResult before trusting it.
        /// </summary>
        private DialogResult MostraEntregaTaxa(string Acao, ProcessosTaxas ObjSend, out ProcessosTaxas ObjOut, bool AlteraTaxa, List<ProcessosTaxas> lstTaxas = null)
        {
            dlgTxtControl = new dlgTaxaControl(
            "Taxa",
            new ProcessosTaxas(),
            new ProcessosTaxasControl(),
            "Editando",
             this.frm.BackColor,
            new dlgTaxa(),
        frm._id_usuario,
            frmP.ldrNome.Codigo,
            obj.GetPK(),
            frm._id_oper_logado,
            new EventHandler(btnEmitirDAE_Click)
            );

            // The dialog gets a new object filled by FromOther from ObjSend, not ObjSend itself,
            // so the caller sees the edited object only through ObjOut.
            ProcessosTaxas _obj = new ProcessosTaxas();
            _obj.FromOther(ObjSend);
            dlgTxtControl.Obj = _obj;
            dlgTxtControl.Acao = Acao;
            dlgTxtControl.IdProcesso = obj.GetPK();
            dlgTxtControl.IdUsuarios = frm._id_usuario;
            dlgTxtControl.IdClientes = frmP.ldrNome.Codigo;
            dlgTxtControl.AlteraTaxa = AlteraTaxa;
            // May be null, since lstTaxas defaults to null when the caller gives no list.
            dlgTxtControl.lstTaxas = lstTaxas;

            // The dialog is shown with the main form as owner, and the call waits until it closes.
            DialogResult _retorno = dlgTxtControl.ShowDlg(this.frm);
            ObjOut = (ProcessosTaxas)dlgTxtControl.Obj;
            return _retorno;
        }

        /// <summary>
        /// Same shape as MostraEntregaTaxa for exams: ObjOut is always assigned, so the returned
        /// DialogResult decides whether it is used.
        /// </summary>
        private DialogResult MostraDlgExame(string Acao, ProcessosExames ObjSend, out ProcessosExames ObjOut, List<ProcessosExames> ProEx, int Tentativa)
        {

            // The empty list and -1 given to the constructor are followed by the caller's exam
            // list and attempt number, set as properties below.
            dlgExControl = new dlgExamesControl(
               "Exame",
               new ProcessosExames(),
               new ProcessosExamesControl(),
               "Incluindo",
               this.frm.BackColor,
               new dlgExames(),
               new List<ProcessosExames>(),
               obj.GetPK(),
               -1
               );

            ProcessosExames _obj = new ProcessosExames();
            _obj.FromOther(ObjSend);
            dlgExControl.Obj = _obj;
            dlgExControl.Acao = Acao;
            dlgExControl.lstEx = ProEx;
            dlgExControl.IdProcessos = obj.GetPK();
            dlgExControl.Tentativa = Tentativa;

            DialogResult _retorno = dlgExControl.ShowDlg(this.frm);
            ObjOut = (ProcessosExames)dlgExControl.Obj;
            return _retorno;
        }

        /// <summary>
        /// The panel is cleared first so repeated calls do not stack status controls.
        /// </summary>
        private void CarregaCertificados()
        {
            frmP.flwCertificados.Controls.Clear();

            // Only the exact text "N" yields the single no-certificate placeholder; any other
            // value goes on to the type checks.
            if (processoAtual.Servico.EmiteCertificado == "N")
            {
                var _ctlCad = new StatusCertificado() { SitCertificado = SituacaoCertificado.SemCertificado, NomeCertificado = string.Empty, NumeroCertificado = string.Empty };
                frmP.flwCertificados.Controls.Add(_ctlCad);
                return;
            }

            // P adds the practical entry, T the theory entry, TP both with practical first; any
            // other type leaves the panel empty.
            TipoProcesso _te = ParseEnumTpCheck();
            ProcessosCertificadosControl objControl = new ProcessosCertificadosControl();
            if (_te == TipoProcesso.P || _te == TipoProcesso.TP)
            {
                ProcessosCertificados proCert_P = objControl.GetProcessosCertificadosByIdProcessoTipo(obj.GetPK(), "P");
                var _ctlCert = new StatusCertificado();
                // A certificate with a key above zero counts as printed, gets the click handler
                // and is attached to the control; otherwise it shows as pending with no
                // certificate and no handler.
                _ctlCert.SitCertificado = proCert_P.GetPK() > 0 ? SituacaoCertificado.Impresso : SituacaoCertificado.Pendente;
                _ctlCert.NomeCertificado = "Prático";
                _ctlCert.NumeroCertificado = proCert_P.Numero;
                if (proCert_P.GetPK() > 0)
                    _ctlCert.StatusCert_Clik += new EventHandler(ctl_StatusCert_Clik);
                _ctlCert.Certificado = proCert_P.GetPK() > 0 ? proCert_P : null;
                frmP.flwCertificados.Controls.Add(_ctlCert);
                // The flow break puts each certificate on its own row.
                frmP.flwCertificados.SetFlowBreak(_ctlCert, true);
            }

            if (_te == TipoProcesso.T || _te == TipoProcesso.TP)
            {
                ProcessosCertificados proCert_T = objControl.GetProcessosCertificadosByIdProcessoTipo(obj.GetPK(), "T");
                var _ctlCert = new StatusCertificado();
                _ctlCert.SitCertificado = proCert_T.GetPK() > 0 ? SituacaoCertificado.Impresso : SituacaoCertificado.Pendente;
                _ctlCert.NomeCertificado = "Teórico";
                _ctlCert.NumeroCertificado = proCert_T.Numero;
                if (proCert_T.GetPK() > 0)
                    _ctlCert.StatusCert_Clik += new EventHandler(ctl_StatusCert_Clik);
                _ctlCert.Certificado = proCert_T.GetPK() > 0 ? proCert_T : null;
                frmP.flwCertificados.Controls.Add(_ctlCert);
                frmP.flwCertificados.SetFlowBreak(_ctlCert, true);
            }
        }

        private void GerarDistrato()
        {
            SaveFileDialog _s = new SaveFileDialog();
            _s.FileName = "Distrato - {0}.doc";
            // The placeholder in the default name is filled with the client's name after
            // blTratamentos.RemoveAccents.
            _s.FileName = String.Format(_s.FileName, blTratamentos.RemoveAccents(processoAtual.Cliente.Nome));
            _s.DefaultExt = "doc";
            _s.Filter = "Documento do Word (*.doc)|*.doc";
            _s.FilterIndex = 1;
            DialogResult res = _s.ShowDialog(frmP);
            if (res == DialogResult.OK)
            {
                try
                {
                    // The artifact is recorded only if the file exists after PreencheWord, so a
                    // run that writes nothing adds no grid row.
                    PreencheWord(_s.FileName, 2);
                    if (File.Exists(_s.FileName))
                    {
                        ProcessosArtefatos art = CreateProcessoArtefatoDistrato(_s.FileName, 1);
                        // Opens the saved file with the program the system associates with .doc
                        // files.
                        Process.Start(_s.FileName);
                        // The grid is rebound to a new list with the new artifact first; the cast
                        // expects the grid to already hold a BindingList of ProcessosArtefatos.
                        BindingList<ProcessosArtefatos> Bind = new BindingList<ProcessosArtefatos>();
                        foreach (ProcessosArtefatos pd in (BindingList<ProcessosArtefatos>)frmP.dgvDistrato.DataSource)
                        {
                            Bind.Add(pd);
                        }
                        Bind.Insert(0, art);
                        frmP.dgvDistrato.DataSource = Bind;
                        // Both flags are set only after the file exists; every failure path below
                        // sets gerou_distrato back to false.
                        _AlteracaoEspecial = true;
                        gerou_distrato = true;
                    }
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    gerou_distrato = false;
                    // The missing-template case is told apart by the exact text of the COM error
                    // message, so it depends on the wording Word reports.
                    if (ex.Message == "Esse arquivo não pôde ser encontrado.")
                        DialogosCl.Show("Não existe um modelo de distrato padrão, favor verificar.", "Atenção", this.frm.BackColor, Dialogos.TpDialogo.Atencao, frm);
                    else
                        DialogosCl.Show("Não foi possível gerar o distrato.\r\nVerifique se a versão correta do editor Microsoft Word está instalada.", "Atenção", this.frm.BackColor, Dialogos.TpDialogo.Atencao, frm);
                }
                catch (Exception exc)
                {
                    gerou_distrato = false;
                    // A file still open elsewhere is detected by a fragment of Word's message; any
                    // other error shows its message with its exception type.
                    if (exc.Message.Contains("O Word não pode salvar este arquivo porque"))
                        DialogosCl.Show("O Word não pode salvar este arquivo porque ele está aberto em outro local.", "Atenção", this.frm.BackColor, Dialogos.TpDialogo.Atencao, frm);
                    else
                    {
                        dlgErroGenerico dlg = new dlgErroGenerico(exc.Message + "Tipo excessão: " + exc.GetType().ToString());
                        LayoutHelper.CentralizeOnControl(frm, dlg);
                        dlg.ShowDialog();
                    }
                }
            }
        }

        private void ComboCategoria_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index, for example while the list is being rebound, means no choice, so
            // the handler leaves the category unchanged.
            if (frmP.cmbCategoria.Combo.SelectedIndex < 0)
                return;
            // The selected value's text is parsed into the enum; the label is hidden for Nenhum
            // and otherwise shows the enum name.
            categoriaAtual = EnumsCNHSystemHelper.StringToEnum<CategoriasCNH>(frmP.cmbCategoria.Combo.SelectedValue.ToString());
            frmP.lblCategoria.Visible = categoriaAtual != CategoriasCNH.Nenhum;
            frmP.lblCategoria.Text = categoriaAtual.ToString();
        }
        private void ComboServico_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frmP.cmbServico.Combo.SelectedIndex < 0)
                return;
            // The chosen service is stored on processoAtual before anything else, since the grid
            // loaders and stage checks below read it.
            processoAtual.Servico = (Servicos)frmP.cmbServico.Combo.SelectedItem;
            // The category picker is shown only when the service has more than one category.
            frmP.cmbCategoria.Visible = frmP.lblCategoriaPret.Visible = processoAtual.Servico.CategoriasDoServico.Count > 1;
            List<ServicosCategorias> catList = new List<ServicosCategorias>();
            catList.AddRange(processoAtual.Servico.CategoriasDoServico);
            // The "Selecione..." entry at index 0 shifts the real categories to index 1 onward.
            catList.Insert(0, new ServicosCategorias() { Categoria = "Selecione..." });
            frmP.cmbCategoria.Combo.DataSource = catList;
            // With exactly one category it is selected at once, which raises the category handler
            // and sets categoriaAtual without user input.
            if (processoAtual.Servico.CategoriasDoServico.Count == 1)
                frmP.cmbCategoria.Combo.SelectedIndex = 1;
            frmP.lblServico.Visible = true;
            // Long descriptions are cut to 30 characters: a 45-character one shows its first 30,
            // while one of 30 or fewer is shown whole.
            frmP.lblServico.Text = processoAtual.Servico.Descricao.Length >= 30 ? processoAtual.Servico.Descricao.Substring(0, 30) : processoAtual.Servico.Descricao;

            BindingList<ProcessosDocumentos> pdListCom = new BindingList<ProcessosDocumentos>();
            // The rows now on the grid are passed to the loader together with the service and
            // process ids, and the grid is then rebound to what it returns.
            foreach (ProcessosDocumentos pd in (BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource)
            {
                pdListCom.Add(pd);
            }
            BindingList<ProcessosDocumentos> pdList = new BindingList<ProcessosDocumentos>();
            foreach (ProcessosDocumentos pd in ((ProcessoControl)objControl).GetProcessoDocumentosByServico(processoAtual.Servico.GetPK(), obj.GetPK(), pdListCom))
            {
                pdList.Add(pd);
            }
            // Clearing DataSource first makes the grid drop its old binding before the new list is
            // set.
            frmP.dgvDocumentos.DataSource = null;
            frmP.dgvDocumentos.DataSource = pdList;

            //Taxas
            List<ProcessosTaxas> ptList = new List<ProcessosTaxas>();
            ptList.AddRange((BindingList<ProcessosTaxas>)frmP.dgvTaxas.DataSource);
            BindingList<ProcessosTaxas> ptListIns = new BindingList<ProcessosTaxas>();
            foreach (ProcessosTaxas pt in ((ProcessoControl)objControl).GetProcessoTaxasByServico(processoAtual.Servico.GetPK(), obj.GetPK(), ptList))
            {
                ptListIns.Add(pt);
            }

            //       lista do banco                lista do objeto
            foreach (var item in processoAtual.TaxasProcessos)
            {
                // Fees on the process object are appended unless a row with the same non-zero id
                // is already listed; fees with id 0 never match, so they are always appended.
                // Example: object fees 5 and 0 against a list holding 5 gives 5 skipped and 0
                // added.
                if (ptListIns.Where(r => (r.IDProcessosTaxas == item.IDProcessosTaxas && r.IDProcessosTaxas != 0)).Count() == 0)
                    ptListIns.Add(item);
            }

            frmP.dgvTaxas.DataSource = null;
            frmP.dgvTaxas.DataSource = ptListIns;

            //Exames
            List<ProcessosExames> pdList1 = new List<ProcessosExames>();
            // The current exams are copied before the grid's DataSource is cleared on the next
            // line, since the loader needs them.
            pdList1.AddRange((BindingList<ProcessosExames>)frmP.dgvExames.DataSource);
            frmP.dgvExames.DataSource = null;
            BindingList<ProcessosExames> pdList2 = new BindingList<ProcessosExames>();
            foreach (ProcessosExames pd in ((ProcessoControl)objControl).GetProcessoExamesByServico(processoAtual.Servico.GetPK(), obj.GetPK(), pdList1))
            {
                pdList2.Add(pd);
            }
            frmP.dgvExames.DataSource = pdList2;

            //Certificados
            CarregaCertificados();

            // While Carregando is true the object is not refreshed and no stage status is
            // recomputed; the stage checks also need a saved process with IDProcesso above zero.
            if (!Carregando)
            {
                CarregaObjeto();
                if (processoAtual.IDProcesso > 0)
                {
                    AcertaSitServico();
                    AcertaSitDocs();
                    AcertaSitTaxas();
                    AcertaSitExames();
                    AcertaSitAulas();
                    AcertaSitCertificado();
                }
            }
            // Runs on every service change, including during loading.
            AtualizaEnableBtDetran();
        }
        private void ldrNome_ObjChanged(object sender, EventArgs e)
        {
            int idClientes = frmP.ldrNome.Codigo;

            // The duplicate warning applies only to a new process, with primary key 0.
            if (obj.GetPK() == 0)
            {
                List<Processo> listproc = ((ProcessoControl)objControl).GetProcessosByClienteList(idClientes);
                if (listproc.Count > 0)
                {
                    if (listproc.Count == 1)
                    {
                        // One existing process is named by its number padded to six digits, so 42
                        // shows as "000042"; several get a general warning.
                        if (DialogosCl.Show("O processo de número " + listproc[0].IDProcesso.ToString().PadLeft(6, '0') + " já está vinculado a este aluno.\nDeseja continuar ?", "Atenção", this.frm.BackColor, Dialogos.TpDialogo.Pergunta, frm) == DialogResult.No)
                        {
                            // Declining clears the editor, closes it and stops, so the client is
                            // not loaded into the process.
                            clear(true, true);
                            frmP.btnFecharEditor.PerformClick();
                            return;
                        }
                    }
                    else
                        if (DialogosCl.Show("Já existem outros processos vinculados a este aluno. Deseja continuar ?", "Atenção", this.frm.BackColor, Dialogos.TpDialogo.Pergunta, frm) == DialogResult.No)
                        {
                            clear(true, true);
                            frmP.btnFecharEditor.PerformClick();
                            return;
                        }
                }
            }

            // The client is fetched again only when the picker's code differs from the one already
            // on the process.
            if (processoAtual.Cliente.IDClientes != frmP.ldrNome.Codigo)
                processoAtual.Cliente = cliControl.Get(idClientes);
            frmP.txtCPF.Text = processoAtual.Cliente.Inscricao;
            frmP.lblNome.Visible = true;
            frmP.lblNome.Text = processoAtual.Cliente.Nome;
            // The data stage is done once a client code above zero is chosen.
            frmP.etapaDados.Situacao = idClientes > 0 ? ItemEtapa.SituacaoEtapa.Concluido : ItemEtapa.SituacaoEtapa.Iniciado;

            frmP.btnVisualizarCliente.Enabled = processoAtual.Cliente.GetPK() > 0;
            AtualizaEnableBtDetran();
        }

        #region Eventos de click de etapa e validação do controle principal
        /// <summary>
        /// The sender is expected to be the ItemEtapa that was clicked.
        /// </summary>
        void item_Click(object sender, EventArgs e)
        {
            MudaEtapa((ItemEtapa)sender);
        }
        /// <summary>
        /// The checks run only while Validou is false, fee charging first and then the item check;
        /// later preview clicks skip them while Validou stays true.
        /// </summary>
        internal void btnSalvar_PreviewClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!Validou)
            {
                ValidaTaxasCobranca();
                ValidaItem(false);
                Validou = true;
            }
        }

        #endregion
    }
}
