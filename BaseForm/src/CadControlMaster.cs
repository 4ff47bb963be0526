/*
 * Runs a master-record screen that has two panels: a paged grid that lists records and an editor
 * panel for one record. The constructor configures the grid from the control object's table,
 * primary key and column list, wires buttons, keys and grid events to handlers, and starts in grid
 * mode. The shared field obj is the current record. Grid row changes reload it by primary key, the
 * editor fills it from the screen through CarregaObjeto before saving or checking for changes, and
 * clear replaces it with a blank instance. The form's rights flags (_Incluir, _Alterar, _Excluir)
 * and the regulated state decide which buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLBase;
using System.Data;
using Dialogos;
using NorviTro;
using Util;
using System.Linq;
using System.Drawing;
using Mensagens;


namespace BaseForm
{
    public abstract class CadControlMaster : ObjectViewerFormCtl
    {
        /// <summary>
        /// When true, VerificaAlteracao asks to save even if obj equals the stored or blank record.
        /// clear and a successful save reset it to false.
        /// </summary>
        protected bool _AlteracaoEspecial;
        protected frmCadastroBaseNew frm;
        protected ctlNotificacao ctlNotEd;
        protected ctlNotificacao ctlNotGr;
        protected string nomeEntidade;
        /// <summary>
        /// Gate for grpagBase_RegistroAtualMudado: while false, grid row changes do not reload obj.
        /// </summary>
        protected bool ExcutaRegistroAtualMudado;
        protected int RegistrosPorPagina;
        protected CamposDataGrid []CamposGrid;
        protected List<CamposRelatorio> CamposRel;
        protected string FieldInativacao;
        protected TiposCompQuery tpQueryAdicional;
        protected VisualErrorManager VsErrMngr;
        protected ContextMenuStrip MenuContextual { get { return frm.grpagBase.MenuContextual; } }
        /// <summary>
        /// True only when the obj given to the constructor implements Regulamentavel. Every cast of
        /// obj to Regulamentavel in this class is guarded by this flag.
        /// </summary>
        private bool Regulamentado;
        protected string _FiltroRelatorio = "";

        public CadControlMaster(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade)
        {
           if (obj is Regulamentavel) { Regulamentado = true; }
            this.frm = frm;
            this.obj = obj;
            this.objControl = objControl;
            this._AlteracaoEspecial = false;
            this.ctlNotEd = new ctlNotificacao();
            this.ctlNotGr = new ctlNotificacao();
            this.CamposGrid = CamposGrid;
            this.RegistrosPorPagina = RegistrosPorPagina;
            this.FieldInativacao = FieldInativacao;
            this.tpQueryAdicional = tpQueryAdicional;
            this.nomeEntidade = nomeEntidade;
            // Chained constructors run this body first, so CamposRel is still null inside
            // ConfiguracoesIniciais and its report setup is skipped. The longer constructors
            // assign Relatorio after this returns.
            ConfiguracoesIniciais();
            ExcutaRegistroAtualMudado = true;
            ShowGrid();
            // The grid lists the records once the screen shows (its current row becomes obj).
            this.frm.Shown += delegate { this.frm.grpagBase.Pesquisar(); };
            // Closing is cancelled when the editor is open and VerificaAlteracao returns false.
            this.frm.FormClosing += new FormClosingEventHandler(frm_FormClosing);
            // Uses the obj passed in, so a record with PK 0 starts with edit and delete disabled
            // on the toolbar.
            AtualizaPermissoesGrid();
            VsErrMngr = new VisualErrorManager();
            PosicionaLinha();
        }

        public CadControlMaster(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, List<CamposRelatorio> CamposRel, string NomeRelatorio)
            : this(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade)
        {
            this.CamposRel = CamposRel;
            if (CamposRel != null)
            {
                // Replaces any report with one titled NomeRelatorio over the given report columns.
                frm.grpagBase.Relatorio = new RelCadastros(NomeRelatorio, CamposRel, frm.BackColor);
            }
        }

        public CadControlMaster(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl, int RegistrosPorPagina, CamposDataGrid[] CamposGrid, TiposCompQuery tpQueryAdicional, string FieldInativacao, string nomeEntidade, List<CamposRelatorio> CamposRel, string NomeRelatorio, string FiltroRelatorio)
            : this(frm, obj, objControl, RegistrosPorPagina, CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade)
        {
            this._FiltroRelatorio = FiltroRelatorio;
            this.CamposRel = CamposRel;
            if (CamposRel != null)
            {
                // Same as the previous constructor, but the report also receives the filter text.
                frm.grpagBase.Relatorio = new RelCadastros(NomeRelatorio, CamposRel, frm.BackColor, _FiltroRelatorio);
            }
        }

        /// <summary>
        /// Faz as inicializações necessárias para o funcionamento dos métodos nesta classe
        /// </summary>
        private void ConfiguracoesIniciais()
        {
            // A read-only form loses all three rights here, before any button is enabled from
            // them, so every later rights check sees false.
            if (frm._isReadOnly) 
            {
                frm._Excluir = frm._Alterar = frm._Incluir = false;
            }           
            frm.novoTs.Enabled = frm._Incluir;
            frm.excluirts.Enabled = frm._Excluir;
            frm.pnlEditor.Controls.Add(ctlNotEd);
            frm.pnlGrid.Controls.Add(ctlNotGr);
            // The grid queries the control's table and identifies rows by its primary key column.
            // The row-change handler later reads that column.
            frm.grpagBase.Table = objControl.GetTableName();
            frm.grpagBase.FieldPk = objControl.GetPkName();
            frm.grpagBase.RegistrosPorPagina = RegistrosPorPagina;
            frm.grpagBase.TipoRestricaoAdicional = tpQueryAdicional;
            frm.grpagBase.FieldInativacao = FieldInativacao;
            frm.grpagBase.id_programa = frm.id_programa;
            frm.grpagBase.id_usuario = frm._id_usuario;            
            if (CamposRel != null)
            {
                frm.grpagBase.Relatorio = new RelCadastros(nomeEntidade, CamposRel, frm.BackColor);
            }
            frm.KeyPreview = true;
            frm.Text = nomeEntidade;
            foreach (CamposDataGrid cpDg in CamposGrid)
            {
                frm.grpagBase.AddCampoDataGrid(cpDg);
            }
            // Regulated entities get an extra "Regulamentado" column, unless a grid column already
            // maps to FieldRegName.
            if (Regulamentado
                &&!CamposGrid.Any(p=> p.NomeDaColunaNoBanco == ((Regulamentavel)obj).FieldRegName))
            {
                frm.grpagBase.AddCampoDataGrid(new CamposDataGrid("Regulamentado", ((Regulamentavel)obj).FieldRegName, "string"));
            }
            MapeiaEvents();
        }

        /// <summary>
        /// Mapeia os eventos de editor e de grid
        /// </summary>
        private void MapeiaEvents()
        {
            // Called once from ConfiguracoesIniciais, so each handler is subscribed once per
            // controller.
            this.frm.btnFechar.Click += new EventHandler(btnFechar_Click);
            this.frm.novoTs.Click += new EventHandler(novoTs_Click);
            this.frm.btnFecharEditor.Click += new EventHandler(btnFecharEditor_Click);
            this.frm.btnSalvar.Click += new EventHandler(btnSalvar_Click);
            this.frm.btnExcluir.Click += new EventHandler(btnExcluir_Click);
            this.frm.excluirts.Click += new EventHandler(excluirts_Click);
            this.frm.grpagBase.RegistroAtualMudado += new EventHandler(grpagBase_RegistroAtualMudado);
            this.frm.grpagBase.CellDoubleClick += new DataGridViewCellEventHandler(grpagBase_CellDoubleClick);
            this.frm.editarts.Click += new EventHandler(editarts_Click);
            this.frm.KeyDown += new KeyEventHandler(frm_KeyDown);
            this.frm.btnNovo.Click += new EventHandler(btnNovo_Click);
            // The separator line is repositioned after resizing, on load and in the constructor,
            // because it follows the editor buttons' positions.
            this.frm.ResizeEnd += new EventHandler(frm_Resize);
            this.frm.Load += new EventHandler(frm_Load);
        }

        void frm_Load(object sender, EventArgs e)
        {
            PosicionaLinha();
        }

        void frm_Resize(object sender, EventArgs e)
        {
            PosicionaLinha();
        }

        private void FormataAcao(bool Reg)
        {
        }
        #region Métodos de Eventos de botões
        /// <summary>
        /// The toolbar delete passes false, so the grid stays on screen. The editor button passes
        /// true, so a successful delete returns to the grid.
        /// </summary>
        void excluirts_Click(object sender, EventArgs e)
        {
            this.Exclui(false);
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            this.Exclui(true);
        }

        private void btnNovo_Click(object sender, EventArgs e)
        {
            // A new record is started only when VerificaAlteracao lets the user leave the current
            // one (saved, discarded or unchanged).
            if (this.VerificaAlteracao())
            {
                this.clear(true,false);
                FocusPrimeiroCampoEditor();
            }
            
        }

        /// <summary>
        /// CarregaObjeto fills obj from the screen, and valid keeps the PK before saving (0 means a
        /// new record). For example, a new record needs _Incluir and record 15 needs _Alterar;
        /// otherwise the insufficient-privilege message is shown.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            CarregaObjeto();
            int valid = obj.GetPK();
            if ((frm._Alterar&&valid != 0) || (frm._Incluir&&valid == 0))
            {
                string Mensagem;
                // May replace obj with a matching inactive record the user agrees to reactivate.
                // It returns false if the user declines, and then nothing is written.
                bool Reativou = VerificaReativacao(out Mensagem);                
                if (Reativou)
                {
                    // write's return becomes the PK. A PK of 0 afterwards is treated as not saved.
                    obj.SetPK(objControl.write(obj));
                }
                int pk = obj.GetPK();
                if (objControl.isValidExterno(obj) && pk != 0)
                {
                    if (Reativou)
                    {
                        VsErrMngr.LimpaErros(frm);
                        // Reloads from the database by the saved PK, so the screen shows the
                        // stored values.
                        obj.FromOther(objControl.getById(pk));
                        CarregaTela();
                        // After an insert, the delete button follows the reloaded PK and the
                        // delete right.
                        if (valid == 0)
                        {
                            if (obj.GetPK() == 0)
                            {
                                frm.btnExcluir.Enabled = false;
                            }
                            else
                            {
                                frm.btnExcluir.Enabled = frm._Excluir;
                            }
                        }
                        FocusPrimeiroCampoEditor();
                        _AlteracaoEspecial = false;
                        AtualizaOperacaoEditor();
                        ctlNotEd.ShowNtf(TipoNotificacao.AddOk);
                        AtualizaOperacaoEditor();
                        return;
                    }                    
                }
                if (frm.pnlEditor.Visible)
                {
                    // Restores the PK from before the save, so a failed insert stays new (0) and a
                    // failed edit keeps its id, before errors are marked on the screen.
                    obj.SetPK(valid);
                    VsErrMngr.AtribuiErros(frm, objControl, obj);
                    ctlNotEd.ShowNtf(TipoNotificacao.InvalidData);
                }
            }
            else
            {
                MostrarMensagens.PrivilegioInsuficiente(frm.BackColor, frm);
            }
        }
        
        private void btnFecharEditor_Click(object sender, EventArgs e)
        {
            int pk = 0;
            // Voltar(true) leaves the editor only when VerificaAlteracao allows it. If the editor
            // is still visible, the user cancelled and obj is left as is.
            Voltar(true);
            if (frm.pnlEditor.Visible)
            {
                return;
            }
            if (sender != null && frm.grpagBase.bsGrid.Current != null)
            {
                DataRowView bi = (DataRowView)frm.grpagBase.bsGrid.Current;
                // Reads the first column of the grid's current row as the primary key. With a null
                // sender or no current row, getById receives 0.
                pk = int.Parse(bi.Row.ItemArray[0].ToString());
            }
            obj = objControl.getById(pk);
            AtualizaPermissoesGrid();
        }

        private void novoTs_Click(object sender, EventArgs e)
        {
            // Starts a blank record and opens the editor without a change check.
            this.clear(true,false);
            this.ShowEditor();
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            frm.Close();
        }

        private void editarts_Click(object sender, EventArgs e)
        {
            // Reloads by the current PK so the editor shows the stored record, not the copy kept
            // from the grid.
            obj = objControl.getById(obj.GetPK());
            CarregaTela();
            if (Regulamentado)
            {                
                FormataAcao(((Regulamentavel)obj).Regulamentado);
            }
            this.ShowEditor();
            PosicionaLinha();
        }

        private void grpagBase_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click edits only when the edit button is enabled, so the same permission
            // rules apply.
            if (this.frm.editarts.Enabled)
            {
                editarts_Click(sender, e);
            }
        }

        

        /// <summary>
        /// KeyPreview is set, so the form sees keys first. In the editor: F2 saves, F8 deletes, F6
        /// starts a new record, Escape closes the editor. In the grid: F6 new, F8 delete, F5 clears
        /// the filter, F3 edits, Escape closes the form. Each key except F5 and Escape acts only
        /// when its button is enabled.
        /// </summary>
        void frm_KeyDown(object sender, KeyEventArgs e)
        {
            if (frm.pnlEditor.Visible)
            {
                if (e.KeyCode == Keys.F2)
                {
                    if (frm.btnSalvar.Enabled)
                    {
                        btnSalvar_Click(sender, e);
                        return;
                    }
                }
                else if (e.KeyCode == Keys.F8)
                {
                    if (frm.btnExcluir.Enabled)
                    {
                        btnExcluir_Click(sender, e);
                        return;
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    btnFecharEditor_Click(sender, e);
                    return;
                }
                else if (e.KeyCode == Keys.F6 && frm.btnNovo.Enabled)
                {
                    btnNovo_Click(sender, e);
                    return;
                }
            }
            else
            {
                if (e.KeyCode == Keys.F6)
                {
                    if (frm.novoTs.Enabled)
                    {
                        novoTs_Click(sender, e);
                        return;
                    }
                }
                else if (e.KeyCode == Keys.F8)
                {
                    if (frm.excluirts.Enabled)
                    {
                        excluirts_Click(sender, e);
                        return;
                    }
                }
                else if (e.KeyCode == Keys.F5)
                {
                    frm.grpagBase.tlsLimparFiltro_Click(sender, e);
                    return;
                }
                else if (e.KeyCode == Keys.F3)
                {
                    if (frm.editarts.Enabled)
                    {
                        editarts_Click(sender, e);
                        return;
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    btnFechar_Click(sender, e);
                    return;
                }
            }
        }

        void frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is allowed while the grid shows. With the editor open, the result depends on
            // the change check.
            bool result = !this.frm.pnlEditor.Visible;
            result = result ? result : this.VerificaAlteracao();
            e.Cancel = !result;
        }
        #endregion

        #region métodos de grid
        protected virtual void grpagBase_RegistroAtualMudado(object sender, EventArgs e)
        {
            if (this.ExcutaRegistroAtualMudado)
            {
                // Only in grid mode, so a row change never replaces the record being edited.
                if (frm.pnlGrid.Visible)
                {
                    int pk = 0;
                    if (sender != null)
                    {
                        // sender is the DataRowView of the new current row, and its primary key
                        // column picks the record. A null sender loads PK 0.
                        pk = (int)((DataRowView)sender)[frm.grpagBase.FieldPk];
                    }
                    obj = objControl.getById(pk);
                    AtualizaPermissoesGrid();
                }
            }
        }
        #endregion      

        /// <summary>
        /// Places the line panel 7 px above btnNovo and stretches it to the right edge of
        /// btnFecharEditor. For example, btnNovo.Left 10, btnFecharEditor.Left 300 and width 80
        /// give width 370.
        /// </summary>
        private void PosicionaLinha()
        {
            frm.pnlLine.Left = frm.btnNovo.Left;
            frm.pnlLine.Top = frm.btnNovo.Top - 7;
            frm.pnlLine.Width = frm.btnFecharEditor.Left + frm.btnFecharEditor.Size.Width - frm.btnNovo.Left;
        }

        protected bool VerificaReativacao(out string Mensagem)
        {
            Mensagem = string.Empty;
            bool result = true;
            int i = 0;
            // Each check reads a value from obj and looks up inactive records that match it.
            foreach (VerificacacaoReativacao verif in objControl.GetVerificacoesReativacao())
            {
                List<busMaster> registros = verif.GetInativoMethod(verif.Gettervalue(obj));

                // Acts only when the first match is a different record and the editor is open.
                if (registros.Count > 0 && registros[0].GetPK() != obj.GetPK() && frm.pnlEditor.Visible)
                {
                    // The first argument is true only for the last check in the list (i equal to
                    // Count - 1).
                    ReativacaoControler rc = new ReativacaoControler((i == objControl.GetVerificacoesReativacao().Count - 1), verif.cfgReativacao);
                    string msg;
                    if (rc.Reativa(registros[0].GetPK(), out msg, frm._id_usuario, frm.id_programa, frm))
                    {
                        // Accepting makes the inactive record the current one and refreshes the
                        // screen and labels. The accumulated message is returned through Mensagem.
                        obj = registros[0];
                        CarregaTela();
                        AtualizaOperacaoEditor();
                        Mensagem += msg + "\r\n";
                    }
                    else
                    {
                        // Declining returns to the grid without a change prompt, and the whole
                        // method reports false. The remaining checks still run.
                        Voltar(false);
                        result = false;
                    }
                }
                i++;
            }
            return result;
        }

        protected void Voltar(bool Verifica)
        {
            // With Verifica false, the change prompt is skipped. The grid is refreshed before it
            // is shown again.
            if(!Verifica||VerificaAlteracao())
            {
                frm.grpagBase.AtualizaRegistros();
                VsErrMngr.LimpaErros(frm);
                ctlNotEd.Close();
                this.ShowGrid();
            }
        }
        
        private void Exclui(bool SGrid)
        {
            bool erro = false;
            // Default text for every failure. A cancelled confirmation overwrites it, and
            // exceptions are caught and reported with it.
            string msg = "Não foi possível excluir";
            try
            {
                if (MostrarMensagens.ConfirmacaoExclusao(frm.BackColor, frm) == DialogResult.Yes)
                {
                    string mensagem;
                    // On failure, the message from delete is shown in a dialog when it is not
                    // empty, and the notification still shows the default text.
                    if (!objControl.delete(obj, out mensagem))
                    {
                        if (!string.IsNullOrEmpty(mensagem))
                        {
                            DialogosCl.Show(mensagem, "Atenção", frm.BackColor, TpDialogo.Erro, frm);
                        }
                        erro = true;
                    }
                    else
                    {
                        frm.grpagBase.AtualizaRegistros();
                        if (SGrid)
                        {
                            ShowGrid();
                        }
                        // Edit and delete on the toolbar stay enabled only while the refreshed
                        // grid still has rows.
                        frm.editarts.Enabled = frm.excluirts.Enabled = frm.grpagBase.bsGrid.Count > 0;                        
                        erro = false;
                    }
                }
                else
                {
                    msg = "Cancelado pelo usuário";
                    erro = true;
                }
            }
            catch
            {
                erro = true;
            }
            finally
            {
                if (erro)
                {
                    // The notification goes to whichever panel is visible after the operation. A
                    // successful delete with SGrid true therefore reports on the grid.
                    if (frm.pnlGrid.Visible)
                    {
                        ctlNotGr.Texto = msg;
                        ctlNotGr.ShowNtf(TipoNotificacao.ExcErro);
                    }
                    else
                    {
                        ctlNotEd.Texto = msg;
                        ctlNotEd.ShowNtf(TipoNotificacao.ExcErro);
                    }
                }
                else
                {
                    if (frm.pnlGrid.Visible)
                    {
                        ctlNotGr.Texto = "Excluído com sucesso";
                        this.ctlNotGr.ShowNtf(TipoNotificacao.ExcOk);
                    }
                    else
                    {
                        ctlNotEd.Texto = "Excluído com sucesso";
                        this.ctlNotEd.ShowNtf(TipoNotificacao.ExcOk);
                    }
                }
            }
            
        }

        #region Manipulação dos paineis

        private void ShowGrid()
        {
            frm.pnlEditor.Visible = false;
            frm.menu.SendToBack();
            frm.pnlGrid.BringToFront();
            ctlNotEd.Close();
            // Makes the grid panel visible and filling, hides and undocks the editor, and shows
            // the menu.
            frm.pnlGrid.Visible = true;
            frm.pnlEditor.Dock = DockStyle.None;
            frm.pnlGrid.Dock = DockStyle.Fill;
            frm.menu.Visible = true;
            frm.grpagBase.Focus();
        }

        protected void ShowEditor()
        {
            frm.pnlEditor.Visible = true;
            frm.pnlGrid.Visible = false;
            frm.pnlEditor.Dock = DockStyle.Fill;
            frm.pnlGrid.Dock = DockStyle.None;
            ctlNotGr.Close();
            // Enables the editor buttons and label for the current obj before the first field gets
            // focus.
            AtualizaOperacaoEditor();
            frm.menu.Visible = false;
            FocusPrimeiroCampoEditor();

            // Resets the editor's tabs when the form asks for it.
            if (frm.ReiniciarAbas) { LayoutHelper.ReiniciarAbas(frm.pnlEditor); }
        }

        #endregion

        /// <summary>
        /// Returns true when the user may leave the current record. It returns false when the user
        /// cancels, or when saving was chosen and the record stays invalid.
        /// </summary>
        public virtual bool VerificaAlteracao()
        {
            // Without the alter right on an existing record there is nothing the user could save,
            // and the same holds without the include right on a new record. In those cases the
            // method returns true with no prompt.
            if ((!frm._Alterar && obj.GetPK() != 0) || (!frm._Incluir && obj.GetPK() == 0))
            {
                return true;                
            }

            else
            {                
                // A blank instance of obj's runtime type, used as the baseline for a new record.
                // The type needs a parameterless constructor.
                busMaster bsZerado = (busMaster)Activator.CreateInstance(obj.GetType());
                CarregaObjeto();
                // Lets the subclass adjust the blank instance before it is compared with obj.
                TrataObjetoZerado(bsZerado);
                if (obj != null)
                {
                    if (obj.GetPK() != 0)
                    {
                        // An existing record counts as changed when it differs from its stored
                        // copy.
                        busMaster objDb = objControl.getById(obj.GetPK());
                        if (!obj.Equals(objDb)||_AlteracaoEspecial)
                        {
                            // No discards changes (true). Yes saves and returns whether the record
                            // is valid. Any other answer stays on the record (false).
                            DialogResult dr = MostrarMensagens.SalvarAlteracoes(frm.BackColor, frm);
                            if (dr == DialogResult.No)
                            {
                                return true;
                            }
                            else if (dr == DialogResult.Yes)
                            {
                                btnSalvar_Click(new object(), new EventArgs());                               
                                return objControl.isValidExterno(obj);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // A new record counts as changed when it differs from the blank baseline.
                        if (!obj.Equals(bsZerado)||_AlteracaoEspecial)
                        {
                            DialogResult dr = MostrarMensagens.SalvarNovoRegistro(frm.BackColor, frm);
                            if (dr == DialogResult.No)
                            {
                                return true;
                            }
                            else if (dr == DialogResult.Yes)
                            {
                                btnSalvar_Click(new object(), new EventArgs());
                                return objControl.isValidExterno(obj);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    
                }
                else if (!obj.Equals(bsZerado)||_AlteracaoEspecial)
                {
                    DialogResult dr = MostrarMensagens.SalvarNovoRegistro(frm.BackColor, frm);
                    if (dr == DialogResult.No)
                    {
                        return true;
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        btnSalvar_Click(new object(), new EventArgs());
                        return objControl.isValidExterno(obj);
                    }
                    else
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Replaces obj with a blank instance of the same runtime type, then clears editor
        /// controls, loaders and error marks, and resets the buttons.
        /// </summary>
        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            VsErrMngr.LimpaErros(frm);
            obj = (busMaster)Activator.CreateInstance(obj.GetType());
            Util.Util.LimpaRecusivo(frm.pnlEditor, LimpaCombos, LimpaPictureBox);
            AtualizaOperacaoEditor();
            ClearLoaders();
            _AlteracaoEspecial = false;
            FormataAcao(false);
        }

        private void ClearLoaders()
        {
            // Each loader in the form's container is cleared along with the editor fields.
            foreach (ILoaderElementar loader in frm.LoadersContainer)
            {
                loader.Clear();
            }
        }
        
        protected void AtualizaOperacaoEditor()
        {
            // Regulated records are shown as view-only: the label changes and saving needs the
            // administrator flag.
            bool Reg = (Regulamentado && ((Regulamentavel)obj).Regulamentado);
            if (!Reg)
            {
                frm.lblAcao.Text = (obj.GetPK() == 0) ? "Incluindo " + this.nomeEntidade : "Editando " + nomeEntidade;

            }
            else
            {
                frm.lblAcao.Text = "Visualizando " + nomeEntidade + " - Regulamentado(a)";
            } 
            // An existing record needs _Alterar and either no regulation or an administrator. A
            // new record needs only _Incluir.
            frm.btnSalvar.Enabled = ((obj.GetPK() != 0) ? frm._Alterar&&(!Reg||VariaveisDesign.UsuarioAdministrador) : frm._Incluir);
            frm.btnNovo.Enabled = frm._Incluir;
            // Without _Excluir, both branches are false. With it, delete needs a saved record that
            // is not regulated. For example, PK 0 disables delete.
            frm.btnExcluir.Enabled = (frm._Excluir ? obj.GetPK() != 0 && !Reg : frm._Excluir && !Reg);
        }

        protected virtual void SetaMontaQueryCustom(IMontaQuery mQuery)
        {
            // Switches the grid to the custom query and reloads its rows right away.
            frm.grpagBase.MQuery = mQuery;
            frm.grpagBase.TipoRestricaoAdicional = TiposCompQuery.Custom;
            frm.grpagBase.AtualizaRegistros();
        }

        protected void AtualizaPermissoesGrid()
        {
            bool Reg = (Regulamentado && ((Regulamentavel)obj).Regulamentado);
            // Delete on the toolbar needs a saved, unregulated record and the delete right. Edit
            // needs only a saved record, because the editor checks the other rights.
            frm.excluirts.Enabled = (obj.GetPK() != 0 ? frm._Excluir && !Reg : false);
            frm.editarts.Enabled = !(obj.GetPK() == 0);
        }

        /// <summary>
        /// Subclasses adjust the blank instance that VerificaAlteracao compares a new record
        /// against.
        /// </summary>
        protected abstract void TrataObjetoZerado(busMaster objZerado);
             
    }
}
