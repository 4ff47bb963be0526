/*
 * Moves one process record between the editing screen frmP and its Processo object through the
 * shared processoAtual field. clear puts every step, grid, label and button into the blank
 * new-record state. CarregaTela fills the controls from obj and raises Carregando while it does
 * so. CarregaObjeto reads the controls back into obj and recomputes its situation.
 * TrataObjetoZerado carries the user, situation and process type from the current object onto a
 * reset one.
 */
using System;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using blCnhSystem;
using BlModuloFinanceiro;
using UtilCNHSystem;
using Util;
using System.ComponentModel;
using MenuBase;

namespace Processos
{
    public partial class frmProcessosControl : CadControlMaster
    {
        /// <summary>
        /// Copies IDUsuarios, Situacao and TpProc from the current obj onto the reset object, so
        /// these three values carry over when the object is zeroed.
        /// </summary>
        protected override void TrataObjetoZerado(busMaster objZerado)
        {
            ((Processo)objZerado).IDUsuarios = ((Processo)obj).IDUsuarios;
            ((Processo)objZerado).Situacao = ((Processo)obj).Situacao;
            ((Processo)objZerado).TpProc = ((Processo)obj).TpProc;

            // Reads the stored record with the same primary key and passes it, with obj, to
            // DebugHelper.MyEquals; temp has no other use here.
            Processo temp = (Processo)new ProcessoControl().getById(obj.GetPK());

            DebugHelper.MyEquals(obj, temp);
        }

        /// <summary>
        /// Turns two buttons off before base.clear runs, then resets the rest of the screen to the
        /// blank new-record state.
        /// </summary>
        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            frmP.btnDetran.Enabled = frmP.btnConsultarExames.Enabled = false;
            base.clear(LimpaCombos, LimpaPictureBox);
            frmP.ReturnId = 0;
            // Of the step indicators set here, only etapaResumo is left Pendente; every other step
            // becomes Inativa.
            frmP.etapaAulas.Situacao = ItemEtapa.SituacaoEtapa.Inativa;
            frmP.etapaConclusao.Situacao = ItemEtapa.SituacaoEtapa.Inativa;
            frmP.etapaContrato.Situacao = ItemEtapa.SituacaoEtapa.Inativa;
            frmP.etapaDados.Situacao = ItemEtapa.SituacaoEtapa.Inativa;
            frmP.etapaDocumentos.Situacao = ItemEtapa.SituacaoEtapa.Inativa;
            frmP.etapaResumo.Situacao = ItemEtapa.SituacaoEtapa.Pendente;
            frmP.etapaServico.Situacao = ItemEtapa.SituacaoEtapa.Inativa;
            frmP.etapaTaxas.Situacao = ItemEtapa.SituacaoEtapa.Inativa;
            frmP.etapaExames.Situacao = ItemEtapa.SituacaoEtapa.Inativa;
            frmP.cmbServico.Enabled = true;
            frmP.lblNrProcesso.Visible = false;
            frmP.lblCategoria.Text = "";
            frmP.lblCategoria.Visible = false;
            frmP.btnCancelarProcesso.Enabled = false;
            frmP.lblNome.Text = "";
            frmP.lblNome.Visible = false;
            frmP.lblServico.Text = "";
            frmP.lblServico.Visible = false;
            frmP.ldrNome.Enabled = true;
            // Each grid gets a fresh empty BindingList instead of null, so the later casts to
            // BindingList in CarregaObjeto find a list of the expected type.
            frmP.dgvDados.DataSource = new BindingList<ProcessosItensAgrupamento>();
            // Index -1 leaves no service selected, and CarregaObjeto then leaves Servico
            // unchanged.
            frmP.cmbServico.Combo.SelectedIndex = -1;
            frmP.dgvAulasTeoricas.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasPraticasA.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasPraticasB.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasPraticasC.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasPraticasD.DataSource = new BindingList<AulasAlunos>();
            frmP.dgvAulasPraticasE.DataSource = new BindingList<AulasAlunos> ();
            frmP.dgvAulasPorModulo.DataSource = new BindingList<AulasResumo>();
            frmP.dgvContratos.DataSource = new BindingList<ProcessosArtefatos> ();
            frmP.dgvDistrato.DataSource = new BindingList<ProcessosArtefatos> ();
            frmP.dgvDocumentos.DataSource = new BindingList<ProcessosDocumentos>();
            frmP.dgvTaxas.DataSource = new BindingList<ProcessosTaxas>();
            frmP.dgvExames.DataSource = new BindingList<ProcessosExames> ();
            // AcertaSitAulas runs only after the lesson grids have been emptied.
            AcertaSitAulas();
            frmP.btnAnexarDocumentos.Enabled = false;
            frmP.btnGerarContrato.Enabled = false;
            frmP.btnImprimirContrato.Enabled = false;
            frmP.btnEntregarTaxa.Enabled = false;
            // Validou and InfItensOpen are both reset, so no earlier validation state survives the
            // clear.
            Validou = false;
            InfItensOpen = false;
            frmP.lblVSituacao.Visible = false;
            frmP.cmbCategoria.Enabled = frmP.cmbServico.Enabled = true;
            frmP.cmbTipoProcesso.Enabled = frmP.rdbPratico.Enabled = frmP.rdbTeorico.Enabled = frmP.rdbPraticoTeorico.Enabled = true;
            frmP.btnEmitirCertificado.Enabled = false;
        }

        /// <summary>
        /// Switches to the data step first, then focuses the client picker when it is enabled.
        /// CarregaTela enables it only for a record whose key is 0; otherwise the Renach field gets
        /// focus.
        /// </summary>
        protected override void FocusPrimeiroCampoEditor()
        {
            MudaEtapa(frmP.etapaDados);

            if (frmP.ldrNome.Enabled)
                frmP.ldrNome.Focus();
            else
                frmP.txtRenach.Focus();
        }

        /// <summary>
        /// Reads the screen into processoAtual; it is the reverse of CarregaTela.
        /// </summary>
        protected override void CarregaObjeto()
        {
            processoAtual = (Processo)obj;
            processoAtual.Observacoes = frmP.txtObservacoes.Text;
            // Reloads the logged user's record into the usuario field.
            usuario = (Usuarios)new UsuariosControl().getById(frm._id_usuario);
            processoAtual.Cliente = cliControl.Get(frmP.ldrNome.Codigo);
            processoAtual.IDUsuarios = frm._id_usuario;

            // With no service selected the object keeps whatever Servico it already had.
            if (frmP.cmbServico.Combo.SelectedIndex > -1)
                processoAtual.Servico = (Servicos)frmP.cmbServico.Combo.SelectedItem;

            //itens
            if (frmP.dgvDados.DataSource == null)
                frmP.dgvDados.DataSource = new BindingList<ProcessosItensAgrupamento>();
            // The object is given the grid's bound list itself, after an empty one is bound if the
            // grid had none, so the cast never meets null.
            processoAtual.ItensAgrupamentos = (BindingList<ProcessosItensAgrupamento>)frmP.dgvDados.DataSource;

            if (frmP.dgvTaxas.DataSource == null)
                frmP.dgvTaxas.DataSource = new BindingList<ProcessosTaxas>();
            processoAtual.TaxasProcessos = (BindingList<ProcessosTaxas>)frmP.dgvTaxas.DataSource;

            if (frmP.dgvExames.DataSource == null)
                frmP.dgvExames.DataSource = new BindingList<ProcessosExames>();
            processoAtual.ExamesProcessos = (BindingList<ProcessosExames>)frmP.dgvExames.DataSource;

            if (frmP.dgvContratos.DataSource == null)
                frmP.dgvContratos.DataSource = new BindingList<ProcessosArtefatos>();
            processoAtual.ContratosProcesso = (BindingList<ProcessosArtefatos>)frmP.dgvContratos.DataSource;

            if (frmP.dgvDistrato.DataSource == null)
                frmP.dgvDistrato.DataSource = new BindingList<ProcessosArtefatos>();
            processoAtual.DistratosProcesso = (BindingList<ProcessosArtefatos>)frmP.dgvDistrato.DataSource;

            if (frmP.dgvAulasPraticasA.DataSource == null)
                frmP.dgvAulasPraticasA.DataSource = new BindingList<AulasAlunos>();
            processoAtual.AulasProcesso = (BindingList<AulasAlunos>)frmP.dgvAulasPraticasA.DataSource;

            // The theory and per-module grids get an empty list when unbound. Only the theory rows
            // are read below; the per-module list is never read into the object.
            if (frmP.dgvAulasTeoricas.DataSource == null)
                frmP.dgvAulasTeoricas.DataSource = new BindingList<AulasAlunos>();

            if (frmP.dgvAulasPorModulo.DataSource == null)
                frmP.dgvAulasPorModulo.DataSource = new BindingList<AulasResumo>();

            // The AulasProcesso setter copies the practical-A rows into the process's own list, so
            // these loops add the B to E, simulator and theory rows to that list, not to the A
            // grid's bound list.
            foreach (AulasAlunos aula in (BindingList<AulasAlunos>)frmP.dgvAulasPraticasB.DataSource)
                processoAtual.AulasProcesso.Add(aula);

            foreach (AulasAlunos aula in (BindingList<AulasAlunos>)frmP.dgvAulasPraticasC.DataSource)
                processoAtual.AulasProcesso.Add(aula);

            foreach (AulasAlunos aula in (BindingList<AulasAlunos>)frmP.dgvAulasPraticasD.DataSource)
                processoAtual.AulasProcesso.Add(aula);

            foreach (AulasAlunos aula in (BindingList<AulasAlunos>)frmP.dgvAulasPraticasE.DataSource)
                processoAtual.AulasProcesso.Add(aula);

            foreach (AulasAlunos aula in (BindingList<AulasAlunos>)frmP.dgvSimulador.DataSource)
                processoAtual.AulasProcesso.Add(aula);

            foreach (AulasAlunos aula in (BindingList<AulasAlunos>)frmP.dgvAulasTeoricas.DataSource)
                processoAtual.AulasProcesso.Add(aula);

            processoAtual.IdOperadores = frm._id_oper_logado;
            // The entry at index 0 counts as no choice. With SelectedIndex 0 or no selected value,
            // CategoriaPretendida becomes String.Empty.
            processoAtual.ComplementoProc.CategoriaPretendida = frmP.cmbCategoria.Combo.SelectedValue == null || frmP.cmbCategoria.Combo.SelectedIndex <= 0 ? String.Empty : frmP.cmbCategoria.Combo.SelectedValue.ToString();
            processoAtual.ComplementoProc.Renach = frmP.txtRenach.Text;
            processoAtual.CargaHorariaAdicionalTeorica = Util.Util.ParseInt(frmP.mskCHAdicionalTeorica.Text);
            processoAtual.CargaHorariaAdicionalPratica = Util.Util.ParseInt(frmP.mskCHAdicionalPratica.Text);
            // The process type comes from the checked option through ParseEnumTpCheck, not from
            // cmbTipoProcesso.
            processoAtual.TpProc = this.ParseEnumTpCheck();
            processoAtual.IdAgentesIndicacao = frmP.ldrCFC.Codigo;
            processoAtual.DocumentosProcesso = (BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource;
            processoAtual.IdMotivosCancelamento = id_motivo_cancelamento;
            processoAtual.IdOperadoresVendedor = frmP.ldrVendedor.Codigo;

            //Aulas Adicionais
            processoAtual.ProcAulasAdicionais.ADiurna = Util.Util.ParseInt(frmP.mskCHAdicionalPratica.Text);
            processoAtual.ProcAulasAdicionais.BDiurna = Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaB.Text);
            processoAtual.ProcAulasAdicionais.CDiurna = Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaC.Text);
            processoAtual.ProcAulasAdicionais.DDiurna = Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaD.Text);
            processoAtual.ProcAulasAdicionais.EDiurna = Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaE.Text);
            processoAtual.ProcAulasAdicionais.BSimuladorDiurna = Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaSimulador.Text);
            processoAtual.ProcAulasAdicionais.ANoturna = Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaA.Text);
            processoAtual.ProcAulasAdicionais.BNoturna = Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaB.Text);
            processoAtual.ProcAulasAdicionais.CNoturna = Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaC.Text);
            processoAtual.ProcAulasAdicionais.DNoturna = Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaD.Text);
            processoAtual.ProcAulasAdicionais.ENoturna = Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaE.Text);
            processoAtual.ProcAulasAdicionais.BSimuladorNoturna = Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaSimulador.Text);

            // The attachment, contract and tax buttons are enabled once the object has been filled
            // from the screen.
            frmP.btnAnexarDocumentos.Enabled = true;
            frmP.btnGerarContrato.Enabled = true;
            frmP.btnEntregarTaxa.Enabled = true;

            Validou = false;

            // processo nao esta cancelado, entao deve alterar a situação para o status de aberto
            if (processoAtual.SitProcEnum != SituacaoProcesso.Cancelado)
                processoAtual.SitProcEnum = GetSituacao();
        }

        /// <summary>
        /// Fills the screen from obj. Carregando stays true until nearly the end and Validou is
        /// reset, so the load itself does not count as a validated edit.
        /// </summary>
        protected override void CarregaTela()
        {
            Carregando = true;
            processoAtual = (Processo)obj;
            frmP.ReturnId = obj.GetPK();
            // Name and CPF can be edited only on a new record, where the key is 0.
            frmP.ldrNome.Enabled = frmP.txtCPF.Enabled = obj.GetPK() == 0;
            frmP.txtCPF.Text = processoAtual.Cliente.Inscricao;
            frmP.lblNome.Text = processoAtual.Cliente.Nome;
            // The service label shows at most 30 characters. A 45-character description shows its
            // first 30; a 20-character one shows in full.
            frmP.lblServico.Text = processoAtual.Servico.Descricao.Length >= 30 ? processoAtual.Servico.Descricao.Substring(0, 30) : processoAtual.Servico.Descricao;
            // The number is zero-padded to 10 digits, so key 123 shows as 0000000123. The label
            // stays hidden while the key is 0.
            frmP.lblNrProcesso.Text = obj.GetPK().ToString().PadLeft(10, '0');
            frmP.lblNrProcesso.Visible = obj.GetPK() > 0;

            //Documentos
            frmP.dgvDocumentos.DataSource = null;
            // Each grid below gets a new BindingList filled item by item. The grid's list is then
            // a separate list from the object's collection, and rows added or removed in the grid
            // reach the object only when CarregaObjeto assigns the list back.
            BindingList<ProcessosDocumentos> listDoc = new BindingList<ProcessosDocumentos>();

            foreach (ProcessosDocumentos doc in processoAtual.DocumentosProcesso)
            {
                listDoc.Add(doc);
            }

            frmP.dgvDocumentos.DataSource = listDoc;

            BindingList<ProcessosTaxas> listTaxas = new BindingList<ProcessosTaxas>();
            foreach (ProcessosTaxas tax in processoAtual.TaxasProcessos)
            {
                listTaxas.Add(tax);
            }
            frmP.dgvTaxas.DataSource = listTaxas;

            // These two fields are written again later in this method, padded and then from
            // ADiurna. The values set here do not last.
            frmP.mskCHAdicionalPratica.Text = processoAtual.CargaHorariaAdicionalPratica.ToString();
            frmP.mskCHAdicionalTeorica.Text = processoAtual.CargaHorariaAdicionalTeorica.ToString();

            //Exames
            BindingList<ProcessosExames> listExame = new BindingList <ProcessosExames> ();
            foreach (ProcessosExames exame in processoAtual.ExamesProcessos)
            {
                listExame.Add(exame);
            }
            frmP.dgvExames.DataSource = listExame;

            //Contratos / Distratos
            BindingList<ProcessosArtefatos> listContratos = new BindingList<ProcessosArtefatos>();
            foreach (ProcessosArtefatos proc1 in processoAtual.ContratosProcesso)
            {
                listContratos.Add(proc1);
            }

            BindingList<ProcessosArtefatos> listDistrato = new BindingList<ProcessosArtefatos>();
            foreach (ProcessosArtefatos proc1 in processoAtual.DistratosProcesso)
            {
                listDistrato.Add(proc1);
            }

            frmP.dgvContratos.DataSource = listContratos;
            frmP.dgvDistrato.DataSource = listDistrato;

            //aulas
            this.CarregaAulasProcesso();

            // Setting SelectedValue to the stored type selects that type in the combo.
            frmP.cmbTipoProcesso.Combo.SelectedValue = processoAtual.TpProc;

            // tp_CheckedChanged is called by hand only when the checked option already matches the
            // stored type, where no change of checked state takes place.
            if (this.ParseEnumTpCheck() == processoAtual.TpProc)
                this.tp_CheckedChanged(new object(), EventArgs.Empty);


            // When the combo already shows this service, by primary key,
            // ComboServico_SelectedIndexChanged is called directly before the item is assigned.
            if (frmP.cmbServico.Combo.SelectedItem != null && ((Servicos)frmP.cmbServico.Combo.SelectedItem).GetPK() == processoAtual.Servico.GetPK())
                ComboServico_SelectedIndexChanged(new object(), EventArgs.Empty);

            frmP.cmbServico.Combo.SelectedItem = (Servicos)processoAtual.Servico;

            // Category, type and service can be changed unless the process is Concluido or
            // Inativo.
            frmP.cmbCategoria.Enabled = frmP.cmbTipoProcesso.Enabled = frmP.cmbServico.Enabled = processoAtual.SitProcEnum != SituacaoProcesso.Concluido && processoAtual.SitProcEnum != SituacaoProcesso.Inativo;
            // Reactivation is offered only for a cancelled process.
            frmP.btnReativarProcesso.Enabled = processoAtual.SitProcEnum == SituacaoProcesso.Cancelado;
            frmP.cmbCategoria.Combo.SelectedValue = processoAtual.CategoriaPretendida;

            frmP.txtRenach.Text = processoAtual.Renach;

            frmP.ldrNome.SetaValor(processoAtual.Cliente);
            // The indicating agent and the seller are loaded by their stored ids before being
            // shown in their pickers.
            frmP.ldrCFC.SetaValor(new AgentesControl().getById(processoAtual.IdAgentesIndicacao));
            frmP.ldrVendedor.SetaValor((Operadores)new OperadoresControl().getById(processoAtual.IdOperadoresVendedor));
            frmP.lblTeoricoPratico.Text = EnumHelper.GetDescription(processoAtual.TpProc);
            // Pads the hours to the mask length. With a mask length of 3, a value of 5 becomes
            // 005.
            frmP.mskCHAdicionalTeorica.Text = processoAtual.CargaHorariaAdicionalTeorica.ToString().PadLeft(frmP.mskCHAdicionalTeorica.Mascara.Length, '0');
            frmP.mskCHAdicionalPratica.Text = processoAtual.CargaHorariaAdicionalPratica.ToString().PadLeft(frmP.mskCHAdicionalPratica.Mascara.Length, '0');
            frmP.txtObservacoes.Text = processoAtual.Observacoes;
            ProcessosAulasAdicionais Aula = new ProcessosAulasAdicionais();
            // Aula then refers to the process's own ProcAulasAdicionais object; the instance
            // created above is dropped.
            Aula = processoAtual.ProcAulasAdicionais;
            //Aulas Adicionais
            frmP.mskCHAdicionalPratica.Text = Aula.ADiurna.ToString();
            frmP.txtAulaAdicionalDiurnaB.Text = Aula.BDiurna.ToString();
            frmP.txtAulaAdicionalDiurnaC.Text = Aula.CDiurna.ToString();
            frmP.txtAulaAdicionalDiurnaD.Text = Aula.DDiurna.ToString();
            frmP.txtAulaAdicionalDiurnaE.Text = Aula.EDiurna.ToString();
            frmP.txtAulaAdicionalDiurnaSimulador.Text = Aula.BSimuladorDiurna.ToString();
            frmP.txtAulaAdicionalNoturnaA.Text = Aula.ANoturna.ToString();
            frmP.txtAulaAdicionalNoturnaB.Text = Aula.BNoturna.ToString();
            frmP.txtAulaAdicionalNoturnaC.Text = Aula.CNoturna.ToString();
            frmP.txtAulaAdicionalNoturnaD.Text = Aula.DNoturna.ToString();
            frmP.txtAulaAdicionalNoturnaE.Text = Aula.ENoturna.ToString();
            frmP.txtAulaAdicionalNoturnaSimulador.Text = Aula.BSimuladorNoturna.ToString();


            frmP.lblVSituacao.Text = EnumHelper.GetDescription(processoAtual.SitProcEnum);
            // Red or blue is chosen by comparing the situation's description text with
            // "Cancelado", not the enum value.
            if ((EnumHelper.GetDescription(processoAtual.SitProcEnum)) == "Cancelado")
            {
                frmP.lblVSituacao.ForeColor = System.Drawing.Color.DarkRed;
            }
            else
            {
                frmP.lblVSituacao.ForeColor = System.Drawing.Color.DodgerBlue;
            }

            frmP.lblVSituacao.Visible = true;

            // The items grid gets its own copy of the list, the same way the other grids do above.
            BindingList<ProcessosItensAgrupamento> lista = new BindingList<ProcessosItensAgrupamento>();
            foreach (ProcessosItensAgrupamento aula in processoAtual.ItensAgrupamentos)
            {
                lista.Add(aula);
            }
            frmP.dgvDados.DataSource = lista;

            // Step states are adjusted only after all grids have been filled.
            this.AcertaSitEtapas();
            Validou = false;
            Carregando = false;
            _AlteracaoEspecial = false;
            // Reloads the logged user's record, as CarregaObjeto also does.
            usuario = (Usuarios)new UsuariosControl().getById(frm._id_usuario);

            this.MudaEtapa(frmP.etapaDados);

            // When Situacao is "D", editing is turned off and the cancel and contract buttons are
            // disabled; any other value turns them back on.
            if (processoAtual.Situacao == "D")
            {
                frmP._Alterar = false;
                frmP.btnCancelarProcesso.Enabled = false;
                frmP.btnGerarContrato.Enabled = false;
            }
            else
            {
                frmP._Alterar = true;
                frmP.btnCancelarProcesso.Enabled = true;
                frmP.btnGerarContrato.Enabled = true;
            }

            // The checks after this only switch the cancel button off. It stays enabled only when
            // Situacao is neither "D" nor "C" and the process is not Pendente.
            if (processoAtual.Situacao == "C")
            {
                frmP.btnCancelarProcesso.Enabled = false;
            }

            if (processoAtual.SitProcEnum == SituacaoProcesso.Pendente)
            {
                frmP.btnCancelarProcesso.Enabled = false;
            }
        } 
    }
}
