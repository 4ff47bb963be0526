/*
 * Event handlers of the process form's controller for the exams, lessons, fees, cancellation,
 * documents and DAE parts of the screen. Most handlers read the BindingList behind a grid on frmP,
 * change a copy of it, bind the copy back, and then call the shared refresh helpers (CarregaObjeto
 * and the AcertaSit methods). They also set _AlteracaoEspecial so the edit counts as a pending
 * change. Lesson selection fetches the client's free lessons, drops those already in any grid and
 * splits the dialog's choice across the category grids. It then rebuilds the per-discipline theory
 * summary. Fee edits are blocked when the linked title is paid or the service still requires the
 * fee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using BaseForm;
using blCnhSystem;
using UtilCNHSystem;
using Util;
using PrintCnhSystem;
using ManutTitulos;
using BLBase;
using MapaAulasNovo;
using MenuDinamico;
using ProjectControlsCnhSystem;
using Dialogos;

using Mensagens;
using Integracao;

namespace Processos
{
    public partial class frmProcessosControl : BaseForm.CadControlMaster
    {
        /// <summary>
        /// Adds an exam. The dialog gets an empty exam, a snapshot of the grid rows and index -1.
        /// The new exam is accepted only if the exam it depends on is approved. The grid is then
        /// rebuilt in sorted order.
        /// </summary>
        private void btnIncluirExame_Click(object sender, EventArgs e)
        {
            if (PodeIniciarEtapa("Exames"))
            {
                ProcessosExames exame;
                List<ProcessosExames> lst = new List<ProcessosExames>();
                // Snapshot of the grid's rows, so the grid stays unchanged if the dialog is
                // cancelled or the dependency check fails; the cast requires the grid to be bound
                // to a BindingList of ProcessosExames.
                lst.AddRange((BindingList<ProcessosExames>)frmP.dgvExames.DataSource);
                if (MostraDlgExame("Incluindo", new ProcessosExames(), out exame, lst, -1) == DialogResult.OK)
                {
                    // Checks the dependency against the grid rows, including unsaved ones, not
                    // against the database.
                    if (!PossuiExameDependenteAprovado(lst, exame))
                    {
                        DialogosCl.Show(string.Format("Não foi possível inserir o exame.\r\nO exame '{0}' precisa estar aprovado.",
                            exame.ItemObj.ItemDependenteDescricao),
                            "Atenção", this.frm.BackColor, TpDialogo.Erro, this.frm);
                        return;
                    }

                    lst.Add(exame);
                    // Sort key groups exams by item, then by attempt: item 3 attempt 2 gives
                    // 300002 and item 4 attempt 1 gives 400001. This ordering holds only while
                    // Tentativa stays below 100000 and IDItens * 100000 fits in an int.
                    lst = lst.OrderBy<ProcessosExames, int>(p => p.IDItens * 100000 + p.Tentativa).ToList<ProcessosExames>();
                    BindingList<ProcessosExames> novaLst = new BindingList<ProcessosExames>();
                    foreach (ProcessosExames e1 in lst)
                    {
                        novaLst.Add(e1);
                    }
                    // A new BindingList is bound instead of adding to the old one, so the grid
                    // rebinds to the sorted order.
                    frmP.dgvExames.DataSource = novaLst;
                    CarregaObjeto();
                    AcertaSitExames();
                    // Set last, after the refresh helpers, so the form treats the exam list as
                    // changed.
                    _AlteracaoEspecial = true;
                }
            }
        }

        /// <summary>
        /// True when the exam has no dependent item (IdItensDependente 0) or when any row in the
        /// given list has that dependent item with Situacao "A". Example: the exam depends on item
        /// 12, and the list holds item 12 with "A", so the result is true; with only "R" rows for
        /// item 12 it is false.
        /// </summary>
        private bool PossuiExameDependenteAprovado(List<ProcessosExames> Nlst, ProcessosExames exameIncluindo)
        {
            //Caso o exame NÃO possua item dependente
            if (exameIncluindo.ItemObj.IdItensDependente == 0)
            {
                return true;
            }
            //Caso possua algum exame dependente APROVADO 
            else if (Nlst.Count(p => p.IDItens == exameIncluindo.ItemObj.IdItensDependente
                 && p.Situacao == "A") > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Same rule as the list overload, but approval is looked up in the database by process ID
        /// and dependent item, so rows not yet saved are not seen.
        /// </summary>
        private bool PossuiExameDependenteAprovado(ProcessosExames exameIncluindo)
        {
            //Caso o exame NÃO possua item dependente
            if (exameIncluindo.ItemObj.IdItensDependente == 0)
            {
                return true;
            }
            //Caso possua algum exame dependente APROVADO
            ProcessosExamesControl bl = new ProcessosExamesControl();
            List<ProcessosExames> result = bl.GetProcessosExamesAprovadosByIdItens(exameIncluindo.IDProcessos, exameIncluindo.ItemObj.IdItensDependente);
            if (result.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Lets the user pick released lessons of the process client that are not yet attached. The
        /// selection is appended to the theory, category A to E and simulator grids.
        /// </summary>
        private void btnUtilizarAula_Click(object sender, EventArgs e)
        {
            TipoProcesso tp = ParseEnumTpCheck();
            // For a process of both kinds (TP) the lesson type is passed as a single space instead
            // of the type name.
            string tpVeic = tp == TipoProcesso.TP ? " " : tp.ToString();

            AulasAlunosControl BlAAC = new AulasAlunosControl();
            // Fetches the client's released lessons filtered by the type string built above.
            List<AulasAlunos> lst = BlAAC.GetAulasAlunosLiberadasByIdClientesTp(processoAtual.Cliente.GetPK(), tpVeic);

            // Collects every lesson already shown in the seven lesson grids; each grid must be
            // bound to a BindingList of AulasAlunos.
            List<AulasAlunos> lstDesconsidera = new List<AulasAlunos>();
            lstDesconsidera.AddRange((BindingList<AulasAlunos>)frmP.dgvAulasTeoricas.DataSource);
            lstDesconsidera.AddRange((BindingList<AulasAlunos>)frmP.dgvAulasPraticasA.DataSource);
            lstDesconsidera.AddRange((BindingList<AulasAlunos>)frmP.dgvAulasPraticasB.DataSource);
            lstDesconsidera.AddRange((BindingList<AulasAlunos>)frmP.dgvAulasPraticasC.DataSource);
            lstDesconsidera.AddRange((BindingList<AulasAlunos>)frmP.dgvAulasPraticasD.DataSource);
            lstDesconsidera.AddRange((BindingList<AulasAlunos>)frmP.dgvAulasPraticasE.DataSource);
            lstDesconsidera.AddRange((BindingList<AulasAlunos>)frmP.dgvSimulador.DataSource);

            // Keeps only lessons whose IDAulasAlunos appears in no grid. Example: released ids 4,
            // 5 and 9 with 5 already in the simulator grid leave 4 and 9.
            lst = lst.Where(p => !lstDesconsidera.Select(db => db.IDAulasAlunos).Contains(p.IDAulasAlunos)).ToList();

            if (lst.Count == 0)
            {
                DialogosCl.Show("Não existem aulas do aluno disponíveis para utilização.", "Atenção", this.frm.BackColor, TpDialogo.Erro, this.frm);
                return;
            }
            // The same filtered list is passed twice, once as practical rows and once as theory
            // rows; the dialog returns its picks in lstRetPratica and lstRetTeorica.
            dlgAulas dlg = new dlgAulas(tpVeic, LinhaGridAulasPraticas.fromAulasAlunos(lst), this.frm, LinhaGridAulasTeoricas.fromAulasAlunos(lst));
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                BindingList<AulasAlunos> novaLstPraticaA = new BindingList<AulasAlunos>();
                BindingList<AulasAlunos> novaLstPraticaB = new BindingList<AulasAlunos>();
                BindingList<AulasAlunos> novaLstPraticaC = new BindingList<AulasAlunos>();
                BindingList<AulasAlunos> novaLstPraticaD = new BindingList<AulasAlunos>();
                BindingList<AulasAlunos> novaLstPraticaE = new BindingList<AulasAlunos>();
                BindingList<AulasAlunos> novaLstSimulador = new BindingList<AulasAlunos>();

                // Each grid gets a new list holding its old rows followed by the matching picks,
                // then the new list is bound.
                foreach (AulasAlunos a in (BindingList<AulasAlunos>)frmP.dgvAulasPraticasA.DataSource)
                {
                    novaLstPraticaA.Add(a);
                }
                foreach (AulasAlunos a in dlg.lstRetPratica.Where(a => a.CategoriaVeiculo == "A"))
                {
                    novaLstPraticaA.Add(a);
                }

                frmP.dgvAulasPraticasA.DataSource = novaLstPraticaA;


                foreach (AulasAlunos a in (BindingList<AulasAlunos>)frmP.dgvAulasPraticasB.DataSource)
                {
                    novaLstPraticaB.Add(a);
                }
                // Category B is split by the Simulador flag: B lessons marked "S" go to the
                // simulator grid below, and all other B lessons go here.
                foreach (AulasAlunos a in dlg.lstRetPratica.Where(a => a.CategoriaVeiculo == "B" && !a.Simulador.Equals("S")))
                {
                    novaLstPraticaB.Add(a);
                }

                frmP.dgvAulasPraticasB.DataSource = novaLstPraticaB;

                foreach (AulasAlunos a in (BindingList<AulasAlunos>)frmP.dgvSimulador.DataSource)
                {
                    novaLstSimulador.Add(a);
                }
                foreach (AulasAlunos a in dlg.lstRetPratica.Where(a => a.CategoriaVeiculo == "B" && a.Simulador.Equals("S")))
                {
                    novaLstSimulador.Add(a);
                }

                frmP.dgvSimulador.DataSource = novaLstSimulador;

                foreach (AulasAlunos a in (BindingList<AulasAlunos>)frmP.dgvAulasPraticasC.DataSource)
                {
                    novaLstPraticaC.Add(a);
                }
                // A practical pick whose category is not A to E is added to no grid.
                foreach (AulasAlunos a in dlg.lstRetPratica.Where(a => a.CategoriaVeiculo == "C"))
                {
                    novaLstPraticaC.Add(a);
                }

                frmP.dgvAulasPraticasC.DataSource = novaLstPraticaC;

                foreach (AulasAlunos a in (BindingList<AulasAlunos>)frmP.dgvAulasPraticasD.DataSource)
                {
                    novaLstPraticaD.Add(a);
                }
                foreach (AulasAlunos a in dlg.lstRetPratica.Where(a => a.CategoriaVeiculo == "D"))
                {
                    novaLstPraticaD.Add(a);
                }

                frmP.dgvAulasPraticasD.DataSource = novaLstPraticaD;

                foreach (AulasAlunos a in (BindingList<AulasAlunos>)frmP.dgvAulasPraticasE.DataSource)
                {
                    novaLstPraticaE.Add(a);
                }
                foreach (AulasAlunos a in dlg.lstRetPratica.Where(a => a.CategoriaVeiculo == "E"))
                {
                    novaLstPraticaE.Add(a);
                }

                frmP.dgvAulasPraticasE.DataSource = novaLstPraticaE;

                BindingList<AulasAlunos> novaLstTeorica = new BindingList<AulasAlunos>();


                foreach (AulasAlunos a in (BindingList<AulasAlunos>)frmP.dgvAulasTeoricas.DataSource)
                {
                    novaLstTeorica.Add(a);
                }
                // Theory picks are appended without any category filter.
                foreach (AulasAlunos a in dlg.lstRetTeorica)
                {
                    novaLstTeorica.Add(a);
                }

                frmP.dgvAulasTeoricas.DataSource = novaLstTeorica;
                // The summary is built from copies made with FromOther, so it does not share
                // objects with the theory grid.
                BindingList<AulasAlunos> novaLstTotal = new BindingList<AulasAlunos>();
                foreach (AulasAlunos a in novaLstTeorica)
                {
                    AulasAlunos DBtemp = new AulasAlunos();
                    DBtemp.FromOther(a);
                    novaLstTotal.Add(DBtemp);
                }
                CarregaAulasResumo(novaLstTotal);
                _AlteracaoEspecial = true;
                // Flag is set before AcertaSitAulas, as in the other handlers that change grids.
                AcertaSitAulas();

            }
        }
        /// <summary>
        /// Returns the list bound to the per-module grid, creating and binding an empty one the
        /// first time, so callers never get null.
        /// </summary>
        private BindingList<AulasResumo> GetSourcedgvAulaPorModulo()
        {
            if (frmP.dgvAulasPorModulo.DataSource == null)
            {
                BindingList<AulasResumo> ret = new BindingList<AulasResumo>();
                frmP.dgvAulasPorModulo.DataSource = ret;
                return ret;
            }
            else
            {
                return (BindingList<AulasResumo>)frmP.dgvAulasPorModulo.DataSource;
            }
        }
        /// <summary>
        /// Rebuilds the per-discipline summary in place. Only lessons of Tipo 'T' count; they are
        /// grouped by IDDisciplinas and their CargaHoraria summed as hours done. The planned hours
        /// come from the discipline record, loaded once per group. Example: two lessons of
        /// discipline 5 with 2 and 3 hours give one row with 5 done.
        /// </summary>
        private void CarregaAulasResumo(BindingList<AulasAlunos> lst)
        {

            AulasResumo dbAulasRes = null;
            BindingList<AulasResumo> source = this.GetSourcedgvAulaPorModulo();

            // Cleared first, so repeated calls do not duplicate rows; the same list stays bound to
            // the grid.
            source.Clear();
            var query =
                from linq_lst in lst
                where linq_lst.Tipo == 'T'
                group linq_lst by linq_lst.IDDisciplinas into d
                select d;

            foreach (IGrouping<int, AulasAlunos> grupo in query)
            {
                int soma = grupo.Sum(sum => sum.CargaHoraria);

                dbAulasRes = new AulasResumo();
                // Description is taken from the first lesson of the group.
                dbAulasRes.Descricao = grupo.First().Descricao;
                dbAulasRes.CargaHoraria = ((Disciplinas)(new DisciplinasControl("")).getById(grupo.First().IDDisciplinas)).CargaHoraria; 
                dbAulasRes.CargaHorariaRealizada = soma; 
                source.Add(dbAulasRes);

            }

        }
        private void tabAulas_Enter(object sender, EventArgs e)
        {
            // Entering the lessons tab reruns the vehicle type handler so the tabs match the
            // current type.
            this.tp_CheckedChanged(sender, e);
        }

        private void tabCertificado_Enter(object sender, EventArgs e)
        {
            // Certificates are reloaded before their state is adjusted.
            CarregaCertificados();
            this.AcertaSitCertificado();
        }

        /// <summary>
        /// Cancels the process after the user confirms in the cancellation dialog.
        /// </summary>
        private void btnCancelarProcesso_Click(object sender, EventArgs e)
        {

            dlgCancelamento dlg = new dlgCancelamento();
            dlg.id_processo = this.processoAtual.IDProcesso;
            if (dlg.ShowDialog() == DialogResult.Yes)
            {
                id_motivo_cancelamento = dlg.id_motivo_cancelamento;

                // The termination document must be generated first; if gerou_distrato stays false,
                // nothing is deleted.
                this.GerarDistrato();

                if (!gerou_distrato)
                {
                    return;
                }

                ProcessoControl BLP = new ProcessoControl();
                // Deletes titles of the process itself, then of each item grouping (also "PRC"),
                // then of each fee ("PRT").
                BLP.DeleteTitulosByIdProcesso(this.processoAtual.IDProcesso, "PRC");

                // Fees are read before any deletion, so every fee's titles are included.
                List<ProcessosTaxas> lstTaxas = (new ProcessosTaxasControl()).GetProcessosTaxasByIdProcessos(this.processoAtual.IDProcesso);

                foreach (ProcessosItensAgrupamento pIA in new ProcessosItensAgrupamentoControl().GetProcessosItensAgrupamentoByIdProcessoList(this.processoAtual.IDProcesso))
                {
                    BLP.DeleteTitulosByIdProcesso(pIA.IDProcessosItensAgrupamento, "PRC");
                }

                foreach (ProcessosTaxas pT in lstTaxas)
                {
                    BLP.DeleteTitulosByIdProcesso(pT.IDProcessosTaxas, "PRT");
                }
            }
        }

        private void dgvDocumentos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ((BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource).ResetBindings();
            if (!Carregando)
            {
                this._AlteracaoEspecial = true;
            }
        }

        private void dgvDocumentos_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the cell edit as soon as it is dirty, so CellValueChanged fires on each edit
            // rather than only when the cell is left.
            frmP.dgvDocumentos.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void tabAulaTeoricaPratica_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TabCount is checked first, so SelectedTab is not read when there are no tabs; the
            // button is enabled only for an enabled tab.
            frmP.btnUtilizarAula.Enabled = frmP.tabAulaTeoricaPratica.TabCount > 0 && frmP.tabAulaTeoricaPratica.SelectedTab.Enabled;
        }

        private void btnMostraInfItens_Click(object sender, EventArgs e)
        {
            this.ValidaItem(true);
        }

        private void mskCHAdicionalTeorica_txtChanged(object sender, EventArgs e)
        {
            // Shows the extra theory hours per lesson, or "0 hrs/Aula" when GetCgTeoricaReal
            // returns zero.
            frmP.lblValCHRelTeo.Text = this.GetCgTeoricaReal() != TimeSpan.Zero ? this.GetCgTeoricaReal().FormataTempoEmTextoAbreviado() + "/Aula" : "0 hrs/Aula";
        }

        private void mskCHAdicionalPratica_txtChanged(object sender, EventArgs e)
        {
        }

        private void mskCHAdicionalTeorica_Validated(object sender, EventArgs e)
        {
            // Left-pads with zeros to the mask length. Example: a mask of length 5 and text "130"
            // give "00130".
            frmP.mskCHAdicionalTeorica.Text = frmP.mskCHAdicionalTeorica.Text.PadLeft(frmP.mskCHAdicionalTeorica.Mascara.Length, '0');
        }

        private void mskCHAdicionalPratica_Validated(object sender, EventArgs e)
        {
            frmP.mskCHAdicionalPratica.Text = frmP.mskCHAdicionalPratica.Text.PadLeft(frmP.mskCHAdicionalPratica.Mascara.Length, '0');
        }

        private void btnEmitirDAE_Click(object sender, EventArgs e)
        {
            // An ID of 0 means the process was never saved, so no DAE can be issued for it.
            if (processoAtual.IDProcesso == 0)
            {
                DialogosCl.Show("É necessário salvar o processo para a emissão da DAE.", "Atenção", this.frm.BackColor, TpDialogo.Erro, this.frm); 
                return;
            }

            dlgDae = new dlgDAEControl("Emitir DAE", processoAtual, new dlgDAEControl.RetornoDAEControl(), "Incluindo", this.frm.BackColor,
                new dlgDAE(), processoAtual.Cliente, processoAtual.CategoriaPretendida, this.frm);

            // The dialog's Obj is replaced with a new RetornoDAE before the dialog is shown.
            dlgDae.Obj = new dlgDAEControl.RetornoDAE();

            DialogResult dr = dlgDae.ShowDlg(this.frm);
            if (dr == DialogResult.Cancel)
            {

                DialogosCl.Show("Cancelado pelo usuário.", "Atenção", this.frm.BackColor, TpDialogo.Erro, this.frm);
                return;
            }

            // Shown for any result other than Cancel.
            DialogosCl.Show("PDF aberto no navegador, caso queira, faça o download do PDF e adicione nos documentos do processo.", "Atenção", this.frm.BackColor, TpDialogo.Erro, this.frm);
        }

        /// <summary>
        /// Removes the selected fee. This is allowed only when it has no title or its title's
        /// Situacao is not 'P'. It is also refused while the service still requires it.
        /// </summary>
        private void btnRemoverTaxa_Click(object sender, EventArgs e)
        {
            if (frmP.dgvTaxas.SelectedRows.Count > 0)
            {
                BindingList<ProcessosTaxas> lst = (BindingList<ProcessosTaxas>)frmP.dgvTaxas.DataSource;
                ProcessosTaxas ProcTx = lst[frmP.dgvTaxas.SelectedRows[0].Index];
                if (ProcTx.TituloIntegracao.GetPK() == 0 || ProcTx.TituloIntegracao.Situacao != 'P')
                {


                    // The fee item type id is read from parameter ID_TIPO_ITENS_TAXA and used to
                    // load the service's fee items.
                    List<ServicosItens> srvItens = new ServicosItensControl().GetServicosItensByIdServicoTpDoc(this.processoAtual.IdServico, Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_TAXA", this.frm._id_usuario).Valor));

                    int Qtd_Obg = srvItens.Where(a => a.IDItem == ProcTx.IDItens).Select(a => a.Quantidade).Sum();
                    int Qtd_Taxas = lst.Where(u => u.IDItens == ProcTx.IDItens).Select(u => u.IDItens).Count();

                    // Blocks removal while the grid holds no more fees of that item than the
                    // service requires. Example: the service requires 2 of item 7; with 2 in the
                    // grid removal is refused, and with 3 it is allowed.
                    if (srvItens.Any(p => p.IDItem == ProcTx.IDItens) && Qtd_Obg >= Qtd_Taxas)
                    {
                        DialogosCl.Show("Impossível excluir.\r\nA taxa é obrigatória no serviço.", "Atenção", this.frmP.BackColor, TpDialogo.Erro, this.frmP);
                        return;
                    }

                    if (MostrarMensagens.ConfirmacaoExclusao(frm.BackColor, frm) == DialogResult.Yes)
                    {
                        // Removed directly from the bound list, not from a copy.
                        lst.Remove(ProcTx);
                        this._AlteracaoEspecial = true;
                        this.AcertaSitTaxas();
                    }
                }
                else
                {
                    DialogosCl.Show("Impossível excluir.\r\nA taxa foi paga no financeiro.", "Atenção", this.frmP.BackColor, TpDialogo.Erro, this.frmP);
                }

            }
        }

        /// <summary>
        /// Adds a fee prefilled with the client and process IDs. The dialog gets the current fee
        /// rows, and the result is appended to a copy that is then bound.
        /// </summary>
        private void btnAddTaxa_Click(object sender, EventArgs e)
        {
            if (PodeIniciarEtapa("Taxas"))
            {
                BindingList<ProcessosTaxas> lstTemp = new BindingList<ProcessosTaxas>();
                foreach (ProcessosTaxas tx in (BindingList<ProcessosTaxas>)frmP.dgvTaxas.DataSource)
                {
                    lstTemp.Add(tx);
                }

                ProcessosTaxas dbTx = new ProcessosTaxas();
                dbTx.IDClientes = this.processoAtual.Cliente.IDClientes;
                dbTx.IDProcessos = this.processoAtual.GetPK();
                ProcessosTaxas dbTxRet;

                if (MostraEntregaTaxa("Incluindo", dbTx, out dbTxRet, true, ((BindingList<ProcessosTaxas>)frmP.dgvTaxas.DataSource).ToList<ProcessosTaxas>()) == DialogResult.OK)
                {
                    // Alterou marks the row as changed.
                    dbTxRet.Alterou = true;
                    lstTemp.Add(dbTxRet);
                    frmP.dgvTaxas.DataSource = lstTemp;
                    this.CarregaObjeto();
                    this.AcertaSitTaxas();
                    this._AlteracaoEspecial = true;
                }
            }
        }

        /// <summary>
        /// Edits the selected fee under the same paid-title rule as removal, then puts the result
        /// back at the same index.
        /// </summary>
        private void btnEntregarTaxa_Click(object sender, EventArgs e)
        {
            if (frmP.dgvTaxas.SelectedRows.Count > 0)
            {
                int Index = frmP.dgvTaxas.SelectedRows[0].Index;
                BindingList<ProcessosTaxas> lstTemp = new BindingList<ProcessosTaxas>();
                BindingList<ProcessosTaxas> lst = (BindingList<ProcessosTaxas>)frmP.dgvTaxas.DataSource;
                ProcessosTaxas ProcTax = lst[Index];
                if (ProcTax.TituloIntegracao.GetPK() == 0 || ProcTax.TituloIntegracao.Situacao != 'P')
                {

                    foreach (ProcessosTaxas tx in lst)
                    {
                        lstTemp.Add(tx);
                    }

                    List<ServicosItens> srvItens = new ServicosItensControl().GetServicosItensByIdServicoTpDoc(this.processoAtual.IdServico, Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_TAXA", this.frm._id_usuario).Valor));

                    ProcessosTaxas dbTxRet;
                    // The fourth argument is true only when the fee's item is not among the
                    // service's fee items.
                    if (MostraEntregaTaxa("Editando", ProcTax, out dbTxRet, !srvItens.Any(p => p.IDItem == ProcTax.IDItens), null) == DialogResult.OK)
                    {
                        dbTxRet.Alterou = true;
                        // The edited fee replaces the old one at the same position in the copy, so
                        // the grid order is kept.
                        lstTemp.RemoveAt(Index);
                        lstTemp.Insert(Index, dbTxRet);
                        frmP.dgvTaxas.DataSource = lstTemp;
                        this.CarregaObjeto();
                        this.AcertaSitTaxas();
                        this._AlteracaoEspecial = true;
                    }
                }
                else
                {
                    DialogosCl.Show("Impossível editar.\r\nA taxa foi paga no financeiro.", "Atenção", this.frmP.BackColor, TpDialogo.Erro, this.frmP);
                }
            }
        }

        /// <summary>
        /// Opens the client form with the caller's program, user, operator and colour, but only for
        /// a saved client.
        /// </summary>
        private void btnVisualizarCliente_Click(object sender, EventArgs e)
        {
            if (processoAtual.Cliente.GetPK() != 0)
            {
                Clientes.frmClientes frm = new Clientes.frmClientes(processoAtual.Cliente);
                frm.id_programa = this.frm.id_programa;
                frm._id_usuario = this.frm._id_usuario;
                frm._id_oper_logado = this.frm._id_oper_logado;
                frm.BackColor = this.frm.BackColor;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();

                // Reloads the client from the database after the form closes, so changes made
                // there appear in the name field.
                frmP.ldrNome.SetaValor(new ClientesControl().getById(processoAtual.Cliente.GetPK()));
            }
        }

        //fim classe
    }
}
