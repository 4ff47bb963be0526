/*
 * Controls the process editing form by wiring the form's controls to handlers, applying special
 * permissions and optionally loading a given Processo at construction. Changing a stage routes to
 * an AcertaSit* method picked by the sender's name. Document grid actions follow one pattern:
 * update the selected ProcessosDocumentos, put it back in the bound list, set _AlteracaoEspecial,
 * then call CarregaObjeto and AcertaSitDocs. Detran requests (operations 1010, 2000 and 1000)
 * disable the editor panel, show a loading overlay and pass bgWorkDetran an array holding the XML
 * operations, a write delegate and a typed read delegate. Double-clicking a lesson grid opens the
 * lesson map for the row's id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using blCnhSystem;
using UtilCNHSystem;
using UtilCNHSystem.Enums;
using BLBase;
using BaseForm;
using Dialogos;
using NorviTro;
using MapaAulasNovo;
using Clientes;
using blCnhSystem.OperacoesXML;
using Processos.Integracoes;

namespace Processos
{
    public partial class frmProcessosControl : CadControlMaster
    {
        private ProcessoControl pControl = new ProcessoControl();
        private ProcessosArtefatosControl paControl = new ProcessosArtefatosControl();
        private ClientesControl cliControl = new ClientesControl();
        private ServicosControl serControl = new ServicosControl();
        
        /// <summary>
        /// Category currently applied to the form.
        /// </summary>
        private CategoriasCNH categoriaAtual;
        private UtilCNHSystem.ItemEtapa LastEtapa;
        private bool IniciarComDados;
        private dlgInfItens dlgInf;
        private dlgAdicaoItensControl dlgAddItCtl;
        private bool Validou;
        private bool InfItensOpen;
        private bool Carregando;
        private dlgTaxaControl dlgTxtControl;
        private dlgExamesControl dlgExControl;
        private dlgComplemento2000Control dlgComp2000Ctl;
        private dlgInclusaoCandidatoControl dlgInclusaoCandidtoCtl;
        private dlgDAEControl dlgDae;
        private TabPage tbTeorica;
        private TabPage tbPratica;
        /// <summary>
        /// Set elsewhere in the class when a distrato is generated.
        /// </summary>
        private bool gerou_distrato;
        /// <summary>
        /// True when the "Cancelar Título" permission is granted or absent from the permission
        /// list. Stays false when the form has no permission list at all.
        /// </summary>
        private bool cancelar_titulo;
        /// <summary>
        /// True when the "Baixar Título" permission is granted or absent from the list. Stays false
        /// when there is no permission list.
        /// </summary>
        private bool baixar_titulo;
        private int id_motivo_cancelamento;
        /// <summary>
        /// Stage items and tab pages keyed by string, shared by the class's stage and tab handling.
        /// </summary>
        private List<UtilCNHSystem.ItemEtapa> etapas = new List<UtilCNHSystem.ItemEtapa>();
        private Dictionary<string,TabPage> tabs = new Dictionary<string, TabPage>();
        private string codigo_artefato = "";
        /// <summary>
        /// Daytime and night workload texts per category plus simulator. They start empty, not
        /// null, so string operations on them are valid before they are filled.
        /// </summary>
        private string CargaHorariaDiurnaA = "";
        private string CargaHorariaDiurnaB = "";
        private string CargaHorariaDiurnaC = "";
        private string CargaHorariaDiurnaD = "";
        private string CargaHorariaDiurnaE = "";
        private string CargaHorariaDiurnaSimulador = "";
        private string CargaHorariaNoturnaA = "";
        private string CargaHorariaNoturnaB = "";
        private string CargaHorariaNoturnaC = "";
        private string CargaHorariaNoturnaD = "";
        private string CargaHorariaNoturnaE = "";
        private string CargaHorariaNoturnaSimulador = "";

        #region Inicialização
        /// <summary>
        /// Proc is used only when IniciarComDados is true. If it is left null in that case, obj
        /// becomes null before IniciaComDados runs.
        /// </summary>
        public frmProcessosControl(BaseForm.frmCadastroBaseNew frm, BLBase.busMaster obj, BLBase.ControlMaster objControl
            , int RegistrosPorPagina, BLBase.CamposDataGrid[] CamposGrid, BLBase.TiposCompQuery tpQueryAdicional
            , string FieldInativacao, string nomeEntidade, bool IniciarComDados, Processo Proc = null)
            : base(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade)
        {
            // frm must really be a frmProcessos or this cast throws InvalidCastException. Every
            // later line reaches controls through frmP, so it has to be set first.
            frmP = (frmProcessos)frm;
            frmP.Size = new System.Drawing.Size(942, 519);
            #region Configurações CMBCATEGORIAS

            // Categories are both shown and selected by their Categoria property.
            frmP.cmbCategoria.Combo.ValueMember = "Categoria";
            frmP.cmbCategoria.Combo.DisplayMember = "Categoria";

            // Pages are taken by position, so the designer order matters: index 0 must be the
            // theory page and index 1 the practical page.
            tbTeorica  =  frmP.tabAulaTeoricaPratica.TabPages[0];
            tbPratica = frmP.tabAulaTeoricaPratica.TabPages[1];


            frmP.cmbTipoProcesso.Combo.DisplayMember = "Value";
            frmP.cmbTipoProcesso.Combo.ValueMember = "Key";
            // The enum is bound as key/value pairs, showing Value and selecting by Key. Setting
            // SelectedIndex to 0 picks the first entry and would throw if the list were empty.
            frmP.cmbTipoProcesso.Combo.DataSource = Util.EnumHelper.ToList(typeof(TipoProcesso));
            frmP.cmbTipoProcesso.Combo.SelectedIndex = 0;

            #endregion
            // All five category grids and the simulator grid share one handler, which takes the
            // grid from the sender. The theory grid gets its own handler because it opens a
            // different map query.
            frmP.dgvAulasPraticasA.CellDoubleClick += new DataGridViewCellEventHandler(dgvAulasPraticas_CellDoubleClick);
            frmP.dgvAulasPraticasB.CellDoubleClick += new DataGridViewCellEventHandler(dgvAulasPraticas_CellDoubleClick);
            frmP.dgvAulasPraticasC.CellDoubleClick += new DataGridViewCellEventHandler(dgvAulasPraticas_CellDoubleClick);
            frmP.dgvAulasPraticasD.CellDoubleClick += new DataGridViewCellEventHandler(dgvAulasPraticas_CellDoubleClick);
            frmP.dgvAulasPraticasE.CellDoubleClick += new DataGridViewCellEventHandler(dgvAulasPraticas_CellDoubleClick);
            frmP.dgvSimulador.CellDoubleClick += new DataGridViewCellEventHandler(dgvAulasPraticas_CellDoubleClick);
            frmP.dgvAulasTeoricas.CellDoubleClick += new DataGridViewCellEventHandler(dgvAulasTeoricas_CellDoubleClick);

            #region Inscrição dos eventos do form
            this.frmP.btnConfiguracoes.Click += new EventHandler(btnConfiguracoes_Click);

            this.frmP.btnNovoItem.Click += new EventHandler(btnNovoItem_Click);
            this.frmP.btnEditaItem.Click += new EventHandler(btnEditaItem_Click);
            this.frmP.btnDeletaItem.Click += new EventHandler(btnDeletaItem_Click);

            this.frmP.mskCHAdicionalPratica.Validated += new EventHandler(mskCHAdicionalPratica_Validated); 
            this.frmP.mskCHAdicionalTeorica.Validated += new EventHandler(mskCHAdicionalTeorica_Validated);

            this.frmP.mskCHAdicionalPratica.txtChanged += new EventHandler(mskCHAdicionalPratica_txtChanged);
            this.frmP.mskCHAdicionalTeorica.txtChanged += new EventHandler(mskCHAdicionalTeorica_txtChanged);

            this.frmP.btnCancelarProcesso.Click += new EventHandler(btnCancelarProcesso_Click);
            this.frmP.btnReativarProcesso.Click += new EventHandler(btnReativarProcesso_Click);

            frmP.dgvDistrato.SelectionChanged += new EventHandler(dgvDistrato_SelectionChanged);
            // With AutoGenerateColumns off, only the columns defined in the designer appear when a
            // DataSource is bound.
            frmP.dgvDistrato.AutoGenerateColumns = false;
            frmP.dgvContratos.AutoGenerateColumns = false;
            frmP.dgvExames.AutoGenerateColumns = false;
            frmP.dgvTaxas.AutoGenerateColumns = false;

            Processo processo = (Processo)obj;
            // Uses a CancelEventHandler, so btnSalvar_PreviewClick can stop the save before it
            // happens.
            frmP.btnSalvar.PreviewClick += new System.ComponentModel.CancelEventHandler(btnSalvar_PreviewClick);
            frmP.tabCertificado.Enter += new EventHandler(tabCertificado_Enter);
            this.frmP.btnConsultarExames.Click += new EventHandler(btnConsultarExames_Click);
            this.frmP.btnIncluirCandidato.Click += new EventHandler(btnIncluirCandidato_Click);
            this.frmP.btnCertificadoDetran.Click += new EventHandler(btnCertificadoDetran_Click);
            this.frmP.btnVisualizarCliente.Click += new EventHandler(btnVisualizarCliente_Click);
            this.frmP.btnAddTaxa.Click += new EventHandler(btnAddTaxa_Click);
            this.frmP.btnRemoverTaxa.Click += new EventHandler(btnRemoverTaxa_Click);
            this.frmP.btnLadv.Click += new EventHandler(btnLadv_Click);

            this.frmP.btnEmitirDAE.Click += new EventHandler(btnEmitirDAE_Click);

            this.frmP.btnMostraInfItens.Click += new EventHandler(btnMostraInfItens_Click);

            frmP.txtObservacoes.TextChanged += new EventHandler(txtObservacoes_TextChanged);

            frmP.tabAulaTeoricaPratica.SelectedIndexChanged += new EventHandler(tabAulaTeoricaPratica_SelectedIndexChanged);

            frmP.dgvDocumentos.CurrentCellDirtyStateChanged += new EventHandler(dgvDocumentos_CurrentCellDirtyStateChanged);
            frmP.dgvDocumentos.CellValueChanged += new DataGridViewCellEventHandler(dgvDocumentos_CellValueChanged);
            frmP.dgvDocumentos.AutoGenerateColumns = false;
            frmP.dgvAulasPraticasA.AutoGenerateColumns = false;

            // Both grids call AcertaCorItensAgrupamentos on every cell paint, so it runs once per
            // painted cell, not once per repaint.
            frmP.dgvDados.CellPainting += new DataGridViewCellPaintingEventHandler(dgvDados_CellPainting);
            frmP.dtgItAgrRes.CellPainting += new DataGridViewCellPaintingEventHandler(dgvDados_CellPainting);

            // A permission missing from the list (or no list) yields a default pair with a null
            // Key, which is treated as allowed.
            KeyValuePair<string, bool> chAdicional = (this.frmP.PermissoesEspeciais ?? new List<KeyValuePair<string, bool>>()).FirstOrDefault(p => p.Key == "Carga Horária Adicional");
            frmP.mskCHAdicionalPratica.Enabled = frmP.mskCHAdicionalTeorica.Enabled = (chAdicional.Value || chAdicional.Key == null);

            // Without a permission list, the tax buttons keep their designer state and both title
            // flags stay false. The workload fields above treat a missing list as allowed instead.
            if (this.frmP.PermissoesEspeciais != null)
            {
                KeyValuePair<string, bool> addremtax = this.frmP.PermissoesEspeciais.FirstOrDefault(p => p.Key == "Desabilitar adição e remoção de taxas");
                // This permission works the other way round: a true value disables adding and
                // removing taxes. A false value or an absent entry (null Key) leaves both buttons
                // enabled.
                frmP.btnAddTaxa.Enabled = frmP.btnRemoverTaxa.Enabled = !addremtax.Value || addremtax.Key == null;

                KeyValuePair<string, bool> cancTit = this.frmP.PermissoesEspeciais.FirstOrDefault(p => p.Key == "Cancelar Título");
                this.cancelar_titulo = cancTit.Value || cancTit.Key == null;

                KeyValuePair<string, bool> baxTit = this.frmP.PermissoesEspeciais.FirstOrDefault(p => p.Key == "Baixar Título");
                this.baixar_titulo = baxTit.Value || baxTit.Key == null;
            }

            #region Configurações tabControl(Aulas)
            //evento que dispara quando uma etapa é alterada(selecionada)
            frmP.etapaDocumentos.AtualChanged += new EventHandler(etapaDocumentos_AtualChanged);
            #endregion

            #endregion

            // Inicializacao runs before the three state flags are reset to false, so those resets
            // win over anything it sets on them.
            Inicializacao();
            Validou = false;
            InfItensOpen = false;
            Carregando = false;
            this.IniciarComDados = IniciarComDados;
            if (IniciarComDados)
            {
                // clear runs before the supplied Proc is put into obj, and IniciaComDados runs
                // only after that assignment.
                this.clear(true, true);
                this.obj = Proc;
                IniciaComDados();
            }
        }

        /// <summary>
        /// sender must be an ItemEtapa or the cast throws. Names are compared in order and the
        /// first match decides. A name that matches no stage does nothing.
        /// </summary>
        void etapaDocumentos_AtualChanged(object sender, EventArgs e)
        {
            if (((UtilCNHSystem.ItemEtapa)sender).Name == frmP.etapaDocumentos.Name) AcertaSitDocs();
            else if (((UtilCNHSystem.ItemEtapa)sender).Name == frmP.etapaAulas.Name) AcertaSitAulas();
            else if (((UtilCNHSystem.ItemEtapa)sender).Name == frmP.etapaConclusao.Name) AcertaSitCertificado();
            else if (((UtilCNHSystem.ItemEtapa)sender).Name == frmP.etapaContrato.Name) AcertaSitContrato();
            else if (((UtilCNHSystem.ItemEtapa)sender).Name == frmP.etapaExames.Name) AcertaSitExames();
            else if (((UtilCNHSystem.ItemEtapa)sender).Name == frmP.etapaServico.Name) AcertaSitServico();
            else if (((UtilCNHSystem.ItemEtapa)sender).Name == frmP.etapaTaxas.Name) AcertaSitTaxas();
        }
        #endregion

        #region Métodos de Botões

        private void dgvAulasTeoricas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.AbrirMapaAulasNovoTeoricoByRowIndex((DataGridView)sender, e.RowIndex);
        }
        private void dgvAulasPraticas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.AbrirMapaAulasNovoPraticoByRowIndex((DataGridView)sender, e.RowIndex);
        }

        /// <summary>
        /// Returns early on the header row (index -1), on a null first cell, or when that cell does
        /// not parse to a non-zero id. For example, "abc" leaves idAula at 0 and nothing opens.
        /// </summary>
        private void AbrirMapaAulasNovoPraticoByRowIndex(DataGridView dgv, int rowIndex)
        {              
            if (rowIndex < 0 || dgv[0, rowIndex].Value == null) return;
            int idAula = 0;
            int.TryParse(dgv[0, rowIndex].Value.ToString(), out idAula);
            if (idAula == 0) return;
            // The first column holds the lesson id, which is used to look up the practical lesson
            // map shown in the modal form.
            frmMapaAulasNovo frmMapa = new frmMapaAulasNovo(true,(busMaster)new MapasAulasPraticoControl().GetMapasAulasPraticoByIdAulas(idAula));
            frmMapa.parametro = "Prático";
            frmMapa.ShowDialog();
            // After the modal map closes, the cached lessons are cleared and reloaded so edits
            // made in the map appear in the grids. The theory variant below does not reload.
            this.processoAtual._AulasProcesso = null;
            this.CarregaAulasProcesso();
        }
        private void AbrirMapaAulasNovoTeoricoByRowIndex(DataGridView dgv, int rowIndex)
        {
            if (rowIndex < 0 || dgv[0, rowIndex].Value == null) return;
            int idAula = 0;
            int.TryParse(dgv[0, rowIndex].Value.ToString(), out idAula);
            if (idAula == 0) return;

            frmMapaAulasNovo frmMapa = new frmMapaAulasNovo(true,(busMaster)new MapasAulasControl().GetMapasAulasTeoricoByIdAulas(idAula));
            frmMapa.parametro = "Teórico";
            frmMapa.ShowDialog();
        }
        
        private void txtObservacoes_TextChanged(object sender, EventArgs e)
        {
            // Moves the caret to the end and scrolls there on each change, so the latest text
            // stays visible.
            frmP.txtObservacoes.SelectionStart = frmP.txtObservacoes.Text.Length;
            frmP.txtObservacoes.ScrollToCaret();
        }

        private void btnConfiguracoes_Click(object sender, EventArgs e)
        {
            dlgParametros dlg = new dlgParametros();
            // When the form has a parent form, the dialog is placed 450 px left of the mouse
            // pointer. Otherwise it keeps its default start position. Show is modeless, so the
            // form stays usable.
            if (Util.LayoutHelper.GetParentForm(frm) != null)
            {
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.SetDesktopLocation(Cursor.Position.X - 450, Cursor.Position.Y);
            }
            dlg.BackColor = frm.BackColor;
            dlg.Show();
        }
        #endregion

        #region Métodos de eventos
        void dgvDados_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            this.AcertaCorItensAgrupamentos();
        }

        /// <summary>
        /// Recomputes the process situation from GetSituacao and redraws the screen from the
        /// updated object.
        /// </summary>
        private void btnReativarProcesso_Click(object sender, EventArgs e)
        {
            ((Processo)obj).SitProcEnum = GetSituacao();
            CarregaTela();
        }

        /// <summary>
        /// On a right-click with a selected row, "unmark delivery" shows only when DataEntrega is
        /// set (DateTime.MinValue means not delivered), and "save" shows only when there is
        /// non-empty content. The menu opens only if at least one of them applies.
        /// </summary>
        private void dgvDocumentos_MouseClick(object sender, MouseEventArgs e)
        {
            if (frmP.dgvDocumentos.SelectedRows.Count > 0 && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The selected row index is used directly as the list index, so row order must
                // match list order.
                ProcessosDocumentos pDoc = ((BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource)[frmP.dgvDocumentos.SelectedRows[0].Index];
                frmP.cmnDocumentos.Items["tlsDesmarcarEntrega"].Visible = (pDoc.DataEntrega != DateTime.MinValue);
                frmP.cmnDocumentos.Items["tlsSalvDoc"].Visible = (pDoc.Conteudo != null && pDoc.Conteudo.Length != 0);

                if (pDoc.DataEntrega != DateTime.MinValue || (pDoc.Conteudo != null && pDoc.Conteudo.Length != 0))
                    frmP.cmnDocumentos.Show(frmP.dgvDocumentos, e.Location);
                frmP.dgvDocumentos.CancelEdit();
            }
        }

        /// <summary>
        /// Acts only when the selected document has a delivery date. It clears the date and
        /// content, flags the item as changed and rebinds the grid to a new list copy with the item
        /// at the same index.
        /// </summary>
        private void tlsDesmarcarEntrega_Click(object sender, EventArgs e)
        {
            if (frmP.dgvDocumentos.SelectedRows.Count > 0)
            {
                int idx = frmP.dgvDocumentos.SelectedRows[0].Index;
                if (((BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource)[idx].DataEntrega != DateTime.MinValue)
                {
                    BindingList<ProcessosDocumentos> BL = new BindingList<ProcessosDocumentos>();
                    foreach (ProcessosDocumentos PDd in (BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource)
                    {
                        BL.Add(PDd);
                    }

                    ProcessosDocumentos PD = BL[idx];
                    PD.Alterou = true;
                    PD.DataEntrega = DateTime.MinValue;
                    PD.Conteudo = null;
                    BL.RemoveAt(idx);
                    BL.Insert(idx, PD);
                    frmP.dgvDocumentos.DataSource = BL;
                    // Flags a change that ordinary field edits do not cover before CarregaObjeto
                    // copies the screen into the object. AcertaSitDocs then updates the documents
                    // stage.
                    _AlteracaoEspecial = true;
                    this.CarregaObjeto();
                    this.AcertaSitDocs();
                }
            }
            frmP.dgvDocumentos.CancelEdit();

        }

        /// <summary>
        /// Opens a document with the program registered for its extension. When content is not
        /// loaded, the record is fetched again by IDProcessosDocumentos. Nothing opens if content
        /// is still null.
        /// </summary>
        private void dgvDocumentos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (frmP.dgvDocumentos.SelectedRows.Count > 0 && e.RowIndex >= 0)
            {
                ProcessosDocumentos pDoc = new ProcessosDocumentos();

                #region Tenta
                try
                {
                    pDoc = ((BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource)[frmP.dgvDocumentos.SelectedRows[0].Index];
                    if (pDoc.Conteudo == null)
                        pDoc = (ProcessosDocumentos)(new ProcessosArtefatosControl()).getById(pDoc.IDProcessosDocumentos);
                    if (pDoc.Conteudo != null)
                    {
                        // Every document is written to the same file "t.<extension>" next to the
                        // executable. Opening a second file of the same type while the first is
                        // still held open raises the IOException handled below.
                        string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "t."+ pDoc.Extensao);
                        OperacoesIO.CriarArquivoBin(path, pDoc.Conteudo);
                        System.Diagnostics.Process.Start(path);
                        frmP.dgvDocumentos.CancelEdit();
                    }
                }
                #endregion
                #region CatchIOException
                catch (System.IO.IOException)
                {
                    DialogosCl.Show("O arquivo já está aberto.","Atenção",frm.BackColor,TpDialogo.Ok,frm);
                }
                #endregion
                #region CatchWin32Exception
                catch (System.ComponentModel.Win32Exception)
                {
                    // Process.Start raises Win32Exception when no program is associated with the
                    // extension.
                    DialogosCl.Show(string.Format("Não foi encontrado um editor para esse tipo de arquivo(.{0}), instale o editor adequado para visualizar o arquivo.", pDoc.Extensao), "Atenção", frm.BackColor, TpDialogo.Ok,frm);
                }
                #endregion
                catch
                {
                    DialogosCl.Show("Não foi possível abrir o arquivo.", "Atenção", frm.BackColor, TpDialogo.Ok, frm);
                }
            }
        }

        private void dgvDocumentos_SelectionChanged(object sender, EventArgs e)
        {
            // Attaching and marking as delivered both need a selected row.
            frmP.btnAnexarDocumentos.Enabled = frmP.btnMarcarComoEntregue.Enabled = frmP.dgvDocumentos.SelectedRows.Count > 0;
        }

        /// <summary>
        /// On OK, MostraDlgAnexarDocumento returns the edited document through pDoc, which replaces
        /// the item at the same index. Then the same post-change steps as the other document
        /// actions run.
        /// </summary>
        private void btnAnexarDocumentos_Click(object sender, EventArgs e)
        {
            if (frmP.dgvDocumentos.SelectedRows.Count > 0)
            {
                BindingList<ProcessosDocumentos> BL = (BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource;
                int idx = frmP.dgvDocumentos.SelectedRows[0].Index;

                ProcessosDocumentos pDoc;
                if (this.MostraDlgAnexarDocumento("Incluindo", BL[idx], out pDoc) == DialogResult.OK)
                {
                    pDoc.Alterou = true;
                    BL.RemoveAt(idx);
                    BL.Insert(idx, pDoc);
                    // BL is the same instance as the current DataSource, so setting null first
                    // makes the grid rebind and show the replaced item.
                    frmP.dgvDocumentos.DataSource = null;
                    frmP.dgvDocumentos.DataSource = BL;
                    _AlteracaoEspecial = true;
                    this.CarregaObjeto();
                    this.AcertaSitDocs();
                }
                frmP.dgvDocumentos.CancelEdit();
            }
        }

        /// <summary>
        /// Stamps the selected document's delivery date with Functions.GetDataHoraAtual and rebinds
        /// the grid to a copied list with the item at the same index.
        /// </summary>
        private void btnMarcarComoEntregue_Click(object sender, EventArgs e)
        {
            if (frmP.dgvDocumentos.SelectedRows.Count > 0)
            {
                BindingList<ProcessosDocumentos> BL = new BindingList<ProcessosDocumentos>();
                foreach (ProcessosDocumentos PD in (BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource)
                {
                    BL.Add(PD);
                }

                int idx = frmP.dgvDocumentos.SelectedRows[0].Index;

                ProcessosDocumentos pDoc = BL[idx];
                pDoc.Alterou = true;
                pDoc.DataEntrega = Functions.GetDataHoraAtual();

                BL.RemoveAt(idx);
                BL.Insert(idx, pDoc);
                frmP.dgvDocumentos.DataSource = BL;
                _AlteracaoEspecial = true;
                this.CarregaObjeto();
                this.AcertaSitDocs();
                frmP.dgvDocumentos.CancelEdit();
            }
        }

        /// <summary>
        /// Expects a selected row and a bound list, as when opened from the documents context menu.
        /// The name is pre-filled with "*.&lt;extension&gt;", and the raw Conteudo bytes are
        /// written to the chosen path.
        /// </summary>
        private void tlsSalvDoc_Click(object sender, EventArgs e)
        {
            SaveFileDialog SFD = new SaveFileDialog();
            ProcessosDocumentos PD = ((BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource)[frmP.dgvDocumentos.SelectedRows[0].Index];
            SFD.FileName = "*." + PD.Extensao;
            if (SFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                OperacoesIO.CriarArquivoBin(SFD.FileName, PD.Conteudo);
            }

        }
        private void btnLadv_Click(object sender, EventArgs e)
        {
            EnviarLadv("S");
        }

        /// <summary>
        /// Strips dots and dashes from the CPF, so "123.456.789-01" becomes "12345678901".
        /// Confirmation is "S" when sent from the button. The worker receives the list,
        /// XmlControl.Write and Read typed for Retorno1010, in that order.
        /// </summary>
        private void EnviarLadv(string confirmacao)
        {
            // The editor panel is disabled and a loading overlay shown before the background call
            // starts.
            frm.pnlEditor.Enabled = false;
            ldgDetran = Loading.ShowLoading(frmP.pnlEditor, LoadingType.Waffle);
            List<Xmlzavel> lxml = new List<Xmlzavel>();
            lxml.Add(new Operacao1010 { CPFCandidato = frmP.txtCPF.Text.Replace("-", "").Replace(".", ""), Confirmacao = confirmacao });
            XmlControl xc = new XmlControl();
            bgWorkDetran.RunWorkerAsync(new object[] { lxml, new del_write<Xmlzavel>(xc.Write), new del_Read<Xmlzavel>(xc.Read<Retorno1010>) });//CHAMADA DA THREAD
        }

        /// <summary>
        /// Collects certificate details in a dialog and sends them as operation 2000. The dialog's
        /// object is read back before the cancel check, and on cancel only a message is shown.
        /// </summary>
        private void btnCertificadoDetran_Click(object sender, EventArgs e)
        {
            Comp2000 NovImp = new Comp2000();
            dlgComp2000Ctl = new dlgComplemento2000Control("Complementos da emissão de certificados", NovImp, (new Comp2000Control()), "Preenchendo", frm.BackColor, (new dlgComplementoOperacao2000()), processoAtual);
            System.Windows.Forms.DialogResult result = dlgComp2000Ctl.ShowDlg(frm);

            NovImp = (Comp2000)dlgComp2000Ctl.Obj;

            if (result == DialogResult.Cancel)
            {
                DialogosCl.Show("Cancelado pelo usuário.", "Atenção", frm.BackColor, TpDialogo.Ok, frm);
                return;
            }

            List<Xmlzavel> lxml = new List<Xmlzavel>();
            // UfCFC is fixed to "MG", and the CPF is taken from the client's Inscricao as stored.
            // TipoCertificado must have a value or .Value throws. Format "g" sends the enum name,
            // or the number when the value is undefined.
            Operacao2000 op = new Operacao2000
            {
                UfCFC = "MG",
                CpfCandidato = processoAtual.Cliente.Inscricao,
                CodDirEnsino = NovImp.CodDirEnsino,
                CodInstrutor = NovImp.CodInstrutor,
                DtEmissao = NovImp.DtEmissao,
                NumLivro = NovImp.NumLivro,
                NumFolha = NovImp.NumFolha,
                TipoCertificado = NovImp.TipoCertificado.Value.ToString("g"),
                NumCertificado = NovImp.NumeroCerficicado
            };
            lxml.Add(op);
            frm.pnlEditor.Enabled = false;
            ldgDetran = Loading.ShowLoading(frmP.pnlEditor, LoadingType.Waffle);
            blCnhSystem.OperacoesXML.XmlControl xc = new blCnhSystem.OperacoesXML.XmlControl();
            // Same worker argument layout as the other Detran calls, here with the reader typed
            // for Retorno2000.
            bgWorkDetran.RunWorkerAsync(new object[] { lxml, new del_write<Xmlzavel>(xc.Write), new del_Read<Xmlzavel>(xc.Read<Retorno2000>) });//CHAMADA DA THREAD
        }

        private void btnIncluirCandidato_Click(object sender, EventArgs e)
        {
            // The dialog gets a new empty Processo and ProcessoControl together with the current
            // process. Its result is not checked here.
            dlgInclusaoCandidtoCtl = new dlgInclusaoCandidatoControl("Inclusão de candidato no Detran", new Processo(), new ProcessoControl(), "Preenchendo", frm.BackColor, new dlgInclusaoCandidato(), processoAtual);
            dlgInclusaoCandidtoCtl.ShowDlg();
        }

        /// <summary>
        /// Sends operation 1000 with the CPF digits only. The loading overlay is shown on
        /// frm.pnlEditor before the panel is disabled, and then the same worker layout is used with
        /// Retorno1000.
        /// </summary>
        private void btnConsultarExames_Click(object sender, EventArgs e)
        {
            ldgDetran = Loading.ShowLoading(frm.pnlEditor, LoadingType.Waffle);
            frm.pnlEditor.Enabled = false;
            List<Xmlzavel> lxml = new List<Xmlzavel>();
            XmlControl xc = new XmlControl();
            lxml.Add(new Operacao1000Envio { Cpf = frmP.txtCPF.Text.Replace("-", "").Replace(".", "") });
            bgWorkDetran.RunWorkerAsync(new object[] { lxml, new del_write<Xmlzavel>(xc.Write), new del_Read<Xmlzavel>(xc.Read<Retorno1000>) });//CHAMADA DA THREAD
        }

        #endregion
    }
}
