/*
 * Drives the lesson-voucher report screen in one of two modes: avulso, where the user types a
 * quantity, and nominal, where counts come from the chosen student's lessons. Changes to the mode,
 * student, category or quantity rebuild the preview grid's MontaQueryValeAula. A search sets the
 * Pesquisando flag so that the grid's BeforeRefresh copies the current filters into that query.
 * Layout settings are stored per user and per mode, loaded into the form on start and on mode
 * change, and saved when the voucher generator window opens. Printing goes through the base report
 * class (ChangeRpt picks the Crystal report, CarregaParametros fills it) or through GetRptTermica.
 * GetRptTermica sets the database logon itself and prints directly, and both paths can advance a
 * stored booklet-number counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PrintCnhSystem;
using blCnhSystem;
using Util;
using UtilCNHSystem;
using UtilCNHSystem.Enums;
using BLBase;
using BaseForm;
using RelRecibo;

namespace RelValeAula
{
    /// <summary>
    /// Specialises RelatorioControlMaster by overriding ChangeRpt, CarregaParametros,
    /// CarregaOrdenacoes and GetQtdPreview; all control access goes through frmEsp, the same form
    /// cast to frmRelValeAula.
    /// </summary>
    public class RelValeAulasControl : RelatorioControlMaster
    {
        /// <summary>
        /// Typed view of the form passed to the constructor; the cast there throws
        /// InvalidCastException if that form is not a frmRelValeAula.
        /// </summary>
        private frmRelValeAula frmEsp;
        /// <summary>
        /// Attaches the validation errors collected by ConfiguracoesValeAulaControl to the form's
        /// fields in btnVisualizarNew_Click.
        /// </summary>
        private VisualErrorManager GerenciadorErros = new VisualErrorManager();
        /// <summary>
        /// True only while btnConsultar_Click runs its search; grVisualizacao_BeforeRefresh copies
        /// the filters into the query only when it is set.
        /// </summary>
        private bool Pesquisando;
        /// <summary>
        /// Controller used to validate, reload and save layout settings; it is created after the
        /// first CarregaConfiguracoesValeAula call, which builds its own instance.
        /// </summary>
        ConfiguracoesValeAulaControl ConfigAulasCtl;

        public RelValeAulasControl(frmRelatorioBase frm, string TextoTela, CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc, string NomeEntidade = "") :
            base(frm, TextoTela, rptDoc, NomeEntidade)
        {
            frmEsp = (frmRelValeAula)frm;
            
            // DisplayMember and ValueMember are set before DataSource so each entry shows its
            // Value and SelectedValue returns its Key, which is the category string passed to
            // queries and reports.
            frmEsp.cmbCategoria.Combo.DisplayMember = "Value";
            frmEsp.cmbCategoria.Combo.ValueMember = "Key";
            frmEsp.cmbCategoria.Combo.DataSource = EnumHelper.ToList(typeof(CategoriasCNHIndividuais));

            frmEsp.chkResumido.CheckedChanged +=  new EventHandler(chkResumido_CheckedChanged);
            frmEsp.btnConsultar.Click += new EventHandler(btnConsultar_Click);
            // Both radio buttons share this handler, so a mode switch raises it once for the
            // button being cleared and once for the one being checked; rdbNominal also gets
            // rdbNominal_CheckedChanged below.
            frmEsp.rdbAvulso.CheckedChanged += new EventHandler(rdbAvulso_CheckedChanged);
            frmEsp.rdbNominal.CheckedChanged += new EventHandler(rdbAvulso_CheckedChanged);
            frmEsp.grVisualizacao.BeforeRefresh += new EventHandler(grVisualizacao_BeforeRefresh);
            // The student picker searches clients through ConfigPesqCliente.
            frmEsp.ldrAluno.ConfigPesquisa = new ConfigPesqCliente();
            frmEsp.rdbNominal.CheckedChanged += new EventHandler(rdbNominal_CheckedChanged);
            frmEsp.ldrAluno.ObjChanged += new EventHandler(ldrAluno_ObjChanged);
            frmEsp.btnVisualizarNew.Click += new EventHandler(btnVisualizarNew_Click);
            frmEsp.btnInfTamFolha.Click += new EventHandler(btnInfTamFolha_Click);
            frmEsp.btnInfMargens.Click += new EventHandler(btnInfMargens_Click);
            frmEsp.btnInfLayout.Click += new EventHandler(btnInfLayout_Click);
            frmEsp.btnImprimirTermica.Click += new EventHandler(btnImprimirTermica_Click);
            frmEsp.mskQuantidade.txtChanged += new EventHandler(mskQuantidade_txtChanged);
            frmEsp.chkAulasRealizadas.CheckedChanged += new EventHandler(chkAulasRealizadas_CheckedChanged);
            frmEsp.cmbCategoria.Combo.SelectedIndexChanged += new EventHandler(Combo_SelectedIndexChanged);
            // Fills the layout fields for whichever mode is selected when the form opens.
            CarregaConfiguracoesValeAula();
            ConfigAulasCtl = new ConfiguracoesValeAulaControl();
            // The thermal print button is shown and enabled in both modes.
            frmEsp.btnImprimirTermica.Enabled = true;
            frmEsp.btnImprimirTermica.Visible = true;

        }

        /// <summary>
        /// Switching between realized and pending lessons discards the grid query: a fresh
        /// MontaQueryValeAula for the current mode, id_usuario back to 0 and the quantity cleared,
        /// then the grid is reconfigured and its fields refreshed; filters come back only with the
        /// next search.
        /// </summary>
        private void chkAulasRealizadas_CheckedChanged(object sender, EventArgs e)
        {
            frmEsp.grVisualizacao.id_usuario = 0;
            frmEsp.grVisualizacao.MQuery = new blCnhSystem.MontaQuerys.MontaQueryValeAula(frmEsp.rdbAvulso.Checked);
            frmEsp.mskQuantidade.Clear();
            ((blCnhSystem.MontaQuerys.MontaQueryValeAula)frmEsp.grVisualizacao.MQuery).ImplementaConfiguracoes(ref frmEsp.grVisualizacao);
            frmEsp.grVisualizacao.RefreshFields();
        }

        /// <summary>
        /// A quantity edit resets the grid query the same way but sets Qtd to 0 and leaves the
        /// typed text in place, so the new number reaches the query only when a search copies it in
        /// BeforeRefresh.
        /// </summary>
        private void mskQuantidade_txtChanged(object sender, EventArgs e)
        {
            frmEsp.grVisualizacao.id_usuario = 0;
            frmEsp.grVisualizacao.MQuery = new blCnhSystem.MontaQuerys.MontaQueryValeAula(frmEsp.rdbAvulso.Checked);
            ((blCnhSystem.MontaQuerys.MontaQueryValeAula)frmEsp.grVisualizacao.MQuery).Qtd = 0;
            ((blCnhSystem.MontaQuerys.MontaQueryValeAula)frmEsp.grVisualizacao.MQuery).ImplementaConfiguracoes(ref frmEsp.grVisualizacao);
            frmEsp.grVisualizacao.RefreshFields();
        }

        /// <summary>
        /// Thermal printing skips the validation and layout save done by btnVisualizarNew_Click and
        /// prints at once.
        /// </summary>
        private void btnImprimirTermica_Click(object sender, EventArgs e)
        {
            GetRptTermica();
        }

        /// <summary>
        /// Checked: the margin group is locked and the base preview button is shown; unchecked:
        /// margins are editable and btnVisualizarNew replaces it, so only one preview path is
        /// offered at a time.
        /// </summary>
        void chkResumido_CheckedChanged(object sender, EventArgs e)
        {
            if (frmEsp.chkResumido.Checked)
            {
                frmEsp.grpMargin.Enabled = false;
                frmEsp.btnVisualizar.Visible = true;
                frmEsp.btnVisualizarNew.Visible = false;
            }
            else
            {
                frmEsp.grpMargin.Enabled = true;
                frmEsp.btnVisualizar.Visible = false;
                frmEsp.btnVisualizarNew.Visible = true;
            }
        }

        /// <summary>
        /// Builds the layout from the form and validates it, and in nominal mode also requires a
        /// student. On failure, errors are attached to the fields; otherwise it searches, saves the
        /// layout and opens frmGeraValeAula maximized.
        /// </summary>
        void btnVisualizarNew_Click(object sender, EventArgs e)
        {
            // Starts from the stored layout for this user and mode, overwritten with the form's
            // current values.
            ConfiguracoesValeAula blValida = GetObjetoCarregado();
            ConfigAulasCtl.PopulaValidacoes(blValida);
            // Validation failures and a missing student in nominal mode share this branch;
            // AtribuiErros runs in both cases, and the student field gets its own marker only when
            // it is the empty one.
            if ((blValida.Validacoes.Count > 0) || (frmEsp.ldrAluno.Codigo == 0 && frmEsp.rdbNominal.Checked))
            {
                GerenciadorErros.AtribuiErros(this.frmEsp, ConfigAulasCtl, blValida);
                if (frmEsp.ldrAluno.Codigo == 0 && frmEsp.rdbNominal.Checked)
                {
                    frmEsp.ldrAluno.SetaErro(true, "Campo obrigatório");
                    return;
                }
            }
            else
            {
                // Clears any earlier missing-student marker before searching.
                frmEsp.ldrAluno.SetaErro(false, String.Empty);
                frmEsp.grVisualizacao.Pesquisar();
                AtualizaEnable();
                // The layout is saved only after passing validation, so the next
                // CarregaConfiguracoesValeAula for this user and mode loads these values.
                ConfigAulasCtl.write(blValida);
                blCnhSystem.MontaQuerys.MontaQueryValeAula MontaQuery = (blCnhSystem.MontaQuerys.MontaQueryValeAula)frmEsp.grVisualizacao.MQuery;
                // A COUNT version of the grid query gives the number of matching records, used as
                // the voucher count in nominal mode.
                BLBase.ListaBuscaPesq listQ = new BLBase.ListaBuscaPesq(frmEsp.grVisualizacao.MQuery);
                listQ.ChangeMontaQuery(TiposCompQuery.COUNT);
                int qtde = listQ.GetQtdRegistros(MontaQuery.GetDb().GetTableName(),
                                         MontaQuery.GetQtdPag(),
                                         MenuBase.VariaveisSistema.IdSistemas,
                                         MenuBase.VariaveisSistema.IdUsuarios, String.Empty);
                // Quantity is the typed number in avulso mode and the COUNT result in nominal
                // mode. The font index becomes a scale via FatorFonte, and the mode is passed as
                // "AV" or "NM". The header flag is true only for the stored "S", and a category is
                // passed only when an entry past the first is selected.
                frmGeraValeAula tst = new frmGeraValeAula(frmEsp.rdbAvulso.Checked ? 
                                                                                Util.Util.ParseInt(frmEsp.mskQuantidade.Text) 
                                                                                : qtde,
                                                          frmEsp._id_usuario,
                                                          blValida.QtdeItensLinha,
                                                          blValida.EspacoHorizontal,
                                                          blValida.Altura,
                                                          blValida.Largura,
                                                          blValida.MargemEsquerda,
                                                          blValida.MargemDireita,
                                                          blValida.MargemInferior,
                                                          blValida.MargemSuperior,
                                                          this.FatorFonte(blValida.TamanhoFonte),
                                                          blValida.EspacoVertical,
                                                          frmEsp.rdbAvulso.Checked ? "AV" : "NM",
                                                          frmEsp.ldrAluno.Codigo,
                                                          blValida.ImprimeCabecalho == "S",
                                                          frmEsp.chkAulasRealizadas.Checked,
                                                          frmEsp.cmbCategoria.Combo.SelectedIndex > 0 ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : string.Empty,
                                                          frmEsp.ldrAluno.Descricao);
                // The generator window is shown non-modally, so this screen stays usable while it
                // is open.
                tst.WindowState = FormWindowState.Maximized;
                tst.Show();
            }
        }

        /// <summary>
        /// Choosing another student resets the grid query as in chkAulasRealizadas_CheckedChanged,
        /// returns the category to the first entry and then reloads the lesson count into the now
        /// empty quantity field.
        /// </summary>
        void ldrAluno_ObjChanged(object sender, EventArgs e)
        {
            frmEsp.grVisualizacao.id_usuario = 0;
            frmEsp.grVisualizacao.MQuery = new blCnhSystem.MontaQuerys.MontaQueryValeAula(frmEsp.rdbAvulso.Checked);
            frmEsp.mskQuantidade.Clear();
            ((blCnhSystem.MontaQuerys.MontaQueryValeAula)frmEsp.grVisualizacao.MQuery).ImplementaConfiguracoes(ref frmEsp.grVisualizacao);
            frmEsp.grVisualizacao.RefreshFields();
            // Setting index 0 raises Combo_SelectedIndexChanged only if the index actually
            // changes, so CarregaQtdAulas can run twice here; the explicit call below covers the
            // case where it was already 0.
            frmEsp.cmbCategoria.Combo.SelectedIndex = 0;
            CarregaQtdAulas();
        }

        /// <summary>
        /// A category change recomputes the lesson count for the chosen student.
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregaQtdAulas();
        }

        /// <summary>
        /// Fills the quantity only in nominal mode with a student chosen (Codigo &gt; 0); otherwise
        /// the field is left untouched. The first category entry is turned into an empty string,
        /// meaning no category filter. For example, if the chosen lookup returns 20, the field
        /// shows "20".
        /// </summary>
        private void CarregaQtdAulas()
        {
            if (frmEsp.rdbNominal.Checked && frmEsp.ldrAluno.Codigo > 0)
            {
                int qtd;
                // With the box checked the count comes from TotalAulasByIdClientes, otherwise from
                // TotalAulasNaoRealizadasByIdClientes, both with the same student and category.
                if (frmEsp.chkAulasRealizadas.Checked)
                {
                    qtd = new AulasAlunosControl().TotalAulasByIdClientes(frmEsp.ldrAluno.Codigo, 
                                                                          frmEsp.cmbCategoria.Combo.SelectedIndex > 0 ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : string.Empty);
                }
                else
                {
                    qtd = new AulasAlunosControl().TotalAulasNaoRealizadasByIdClientes(frmEsp.ldrAluno.Codigo,
                                                                                       frmEsp.cmbCategoria.Combo.SelectedIndex > 0 ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : string.Empty);
                }
                frmEsp.mskQuantidade.Text = qtd.ToString();
            }
        }

        /// <summary>
        /// Marks the student picker as required only in nominal mode; btnConsultar_Click and
        /// btnVisualizarNew_Click still check Codigo themselves.
        /// </summary>
        void rdbNominal_CheckedChanged(object sender, EventArgs e)
        {
            if (frmEsp.rdbNominal.Checked)
            {
                frmEsp.ldrAluno.Obrigatorio = true;
            }
            else
            {
                frmEsp.ldrAluno.Obrigatorio = false;
            }
        }

        /// <summary>
        /// Pushes the current user, student, quantity, realized flag and category into the grid's
        /// MontaQueryValeAula just before a refresh, but only during btnConsultar_Click; other
        /// refreshes keep what the last reset left, such as id_usuario 0.
        /// </summary>
        void grVisualizacao_BeforeRefresh(object sender, EventArgs e)
        {
            if (Pesquisando)
            {
                blCnhSystem.MontaQuerys.MontaQueryValeAula MontaQuery = (blCnhSystem.MontaQuerys.MontaQueryValeAula)frmEsp.grVisualizacao.MQuery;
                frmEsp.grVisualizacao.id_usuario = frmEsp._id_usuario;
                MontaQuery.id_clientes = frmEsp.ldrAluno.Codigo;
                MontaQuery.Qtd = Util.Util.ParseInt(frmEsp.mskQuantidade.Text);
                // The realized-lessons filter applies only in nominal mode even if the box stayed
                // checked, since in avulso mode the box is just disabled.
                MontaQuery.AulasRealizadas = frmEsp.chkAulasRealizadas.Checked && frmEsp.rdbNominal.Checked;
                MontaQuery.Categoria = frmEsp.cmbCategoria.Combo.SelectedIndex > 0 ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : string.Empty;
            }
        }

        /// <summary>
        /// Runs for both radio buttons. The realized, resumido and category options follow
        /// rdbNominal, and the quantity field is editable only in avulso mode. The student is
        /// cleared, the grid query is reset for the new mode and that mode's layout is reloaded.
        /// </summary>
        void rdbAvulso_CheckedChanged(object sender, EventArgs e)
        {
            frmEsp.chkAulasRealizadas.Enabled = frmEsp.rdbNominal.Checked;
            frmEsp.chkResumido.Enabled = frmEsp.rdbNominal.Checked;
            frmEsp.lblCategoria.Visible =  frmEsp.cmbCategoria.Visible = frmEsp.rdbNominal.Checked;
            if (!frmEsp.rdbNominal.Checked)
            {
                // Leaving nominal mode drops any category so it is not carried into avulso queries
                // or reports.
                frmEsp.cmbCategoria.Combo.SelectedIndex = 0;
            }
            frmEsp.mskQuantidade.Enabled = frmEsp.rdbAvulso.Checked;
            frmEsp.grVisualizacao.id_usuario = 0;
            frmEsp.grVisualizacao.MQuery = new blCnhSystem.MontaQuerys.MontaQueryValeAula(frmEsp.rdbAvulso.Checked);
            frmEsp.mskQuantidade.Clear();
            frmEsp.ldrAluno.Clear();
            ((blCnhSystem.MontaQuerys.MontaQueryValeAula)frmEsp.grVisualizacao.MQuery).ImplementaConfiguracoes(ref frmEsp.grVisualizacao);
            frmEsp.grVisualizacao.RefreshFields();
            // Layouts are stored per mode ('A' or 'N'), so the fields are replaced by the ones
            // saved for the mode now selected.
            CarregaConfiguracoesValeAula();
        }

        /// <summary>
        /// Search entry point: Pesquisando is set for the duration so BeforeRefresh pushes the
        /// filters into the query, and is cleared again after either branch.
        /// </summary>
        void btnConsultar_Click(object sender, EventArgs e)
        {
            Pesquisando = true;

            // Avulso mode needs no student; nominal mode needs a Codigo other than 0.
            if ((frmEsp.ldrAluno.Codigo != 0 && frmEsp.rdbNominal.Checked)
                || frmEsp.rdbAvulso.Checked)
            {
                frmEsp.ldrAluno.SetaErro(false, string.Empty);
                frmEsp.grVisualizacao.Pesquisar();
                AtualizaEnable();
                // The new preview button is enabled only with print permission and at least one
                // grid row, as counted by GetQtdPreview.
                frmEsp.btnVisualizarNew.Enabled = frm._Imprimir && GetQtdPreview() > 0;
            }
            else
            {
                frmEsp.ldrAluno.SetaErro(true, "Campo obrigatório");
            }
            Pesquisando = false;
        }


        /// <summary>
        /// Opens a non-modal dlgInformacao with the "Layout" key, placed manually over the report
        /// form by LayoutHelper.CentralizeOnControl.
        /// </summary>
        void btnInfLayout_Click(object sender, EventArgs e)
        {
            dlgInformacao dlg = new dlgInformacao("Layout");
            dlg.StartPosition = FormStartPosition.Manual;
            LayoutHelper.CentralizeOnControl(this.frm, dlg);
            dlg.Show();
        }

        /// <summary>
        /// Same as btnInfLayout_Click with the "Margens" key.
        /// </summary>
        void btnInfMargens_Click(object sender, EventArgs e)
        {
            dlgInformacao dlg = new dlgInformacao("Margens");
            dlg.StartPosition = FormStartPosition.Manual;
            LayoutHelper.CentralizeOnControl(this.frm, dlg);
            dlg.Show();
        }

        /// <summary>
        /// Same as btnInfLayout_Click with the "Folha" key.
        /// </summary>
        void btnInfTamFolha_Click(object sender, EventArgs e)
        {
            dlgInformacao dlg = new dlgInformacao("Folha");
            dlg.StartPosition = FormStartPosition.Manual;
            LayoutHelper.CentralizeOnControl(this.frm, dlg);
            dlg.Show();
        }

        /// <summary>
        /// Maps the stored font-size index to the scale passed to frmGeraValeAula: 0 gives 1.3, 1
        /// gives 1.0, 2 gives 0.7, and any other value falls back to 1.0.
        /// </summary>
        private float FatorFonte(int TamanhoFonte)
        {
            if (TamanhoFonte == 0)
            {
                return 1.3f;
            }
            if (TamanhoFonte == 1)
            {
                return 1f;
            }
            if (TamanhoFonte == 2)
            {
                return 0.7f;
            }
            return 1f;
        }

        /// <summary>
        /// Chooses the Crystal report from the mode and the resumido and thermal boxes. Avulso mode
        /// wins regardless of the boxes. In nominal mode, resumido plus thermal gives the resumido
        /// thermal layout, resumido alone the resumido layout and thermal alone the thermal one.
        /// With neither box, or with no radio checked, the full student layout is used. Example:
        /// nominal, resumido checked, thermal unchecked gives RelValeAulaAlunoResumido.
        /// </summary>
        protected override void ChangeRpt()
        {
            if (frmEsp.rdbAvulso.Checked)
            {
                _rptDoc = new RelValeAulaAvulso();
            }
            else if (frmEsp.rdbNominal.Checked && frmEsp.chkResumido.Checked && !frmEsp.chkTermica.Checked)
            {
                _rptDoc = new RelValeAulaAlunoResumido();
            }
            else if (frmEsp.rdbNominal.Checked && frmEsp.chkResumido.Checked && frmEsp.chkTermica.Checked)
            {
                _rptDoc = new RelValeAulaAlunoResumidoTermica();
            }
            else if (frmEsp.rdbNominal.Checked && !frmEsp.chkResumido.Checked && frmEsp.chkTermica.Checked)
            {
                _rptDoc = new RelValeAulaAlunoTermica();
            }
            else
            {
                _rptDoc = new RelValeAulaAluno();
            }
        }

        /// <summary>
        /// Fills the report parameters for the base class. The lesson total and LADV date are
        /// looked up for the selected student in both modes, but only the nominal branch passes
        /// them on.
        /// </summary>
        protected override void CarregaParametros()
        {
            int qtd = new AulasAlunosControl().TotalAulasByIdClientes(frmEsp.ldrAluno.Codigo,
                                                                      frmEsp.cmbCategoria.Combo.SelectedIndex > 0 ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : string.Empty);
            string dt_ladv = new ProcessoControl().GetDtLadvByCliente(frmEsp.ldrAluno.Codigo);
            if (frmEsp.rdbNominal.Checked)
            {
                // Booklet numbering: among the stored values of the NUMERO_CARNE_VALE_AULA
                // parameter, the one with the latest DataBase not after the current date and time
                // is incremented and written back before the report is filled. Each nominal call
                // therefore uses a new number. Max throws InvalidOperationException when no value
                // has a DataBase up to now.
                Parametros parametro = new ParametrosControl().GetByChave("NUMERO_CARNE_VALE_AULA", MenuBase.VariaveisSistema.IdUsuarios);
                ParametrosValoresControl ctlValores = new ParametrosValoresControl();
                List<ParametrosValores> lstValores = ctlValores.GetParametrosValoresByIdParametro(parametro.IDParametros);
                DateTime dt = lstValores.Where(p => p.DataBase <= BLBase.Functions.GetDataHoraAtual())
                                        .Select(p => p.DataBase).Max();
                ParametrosValores valObj = lstValores.First(p => p.DataBase == dt);
                valObj.Valor = (Util.Util.ParseInt(valObj.Valor) + 1).ToString();
                ctlValores.write(valObj);

                AtribuiParametro("id_clientes", frmEsp.ldrAluno.Codigo.ToString());
                AtribuiParametro("qtdade_aulas", qtd.ToString());
                AtribuiParametro("dt_ladv", dt_ladv);
                // The incremented number is zero-padded to five characters: a stored "41" becomes
                // "42" and is shown as "00042"; numbers already five digits or longer pass
                // unchanged.
                AtribuiParametro("NrCarne", valObj.Valor.PadLeft(5, '0'));
                AtribuiParametro("id_usuario", frmEsp._id_usuario.ToString());
                // Realized lessons go in as "1" or "0" and the category as the selected key or an
                // empty string, the same values used for the grid filter.
                AtribuiParametro("realizada", frmEsp.chkAulasRealizadas.Checked ? "1" : "0");
                AtribuiParametro("categoria", frmEsp.cmbCategoria.Combo.SelectedIndex > 0 ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : "");
            }
            else
            {
                // Avulso reports get the typed quantity as text and the name of the client whose
                // Codigo is in the picker.
                AtribuiParametro("qtd", frmEsp.mskQuantidade.Text);
                AtribuiParametro("id_usuario", frmEsp._id_usuario.ToString());
                AtribuiParametro("nome_aluno", ((Clientes)new ClientesControl().getById(frmEsp.ldrAluno.Codigo)).Nome);
            }

            // The margin fields are handed to the base class as integers through Util.ParseInt.
            MarginTop = Util.Util.ParseInt(frmEsp.txtTop.Text);
            MarginRight = Util.Util.ParseInt(frmEsp.txtDireita.Text);
            MarginLeft = Util.Util.ParseInt(frmEsp.txtEsquerda.Text);
            MarginBot = Util.Util.ParseInt(frmEsp.txtBot.Text);
        }

        /// <summary>
        /// No sort options are added for these reports.
        /// </summary>
        protected override void CarregaOrdenacoes()
        {

        }

        /// <summary>
        /// The preview count is the number of grid rows after the last search; btnConsultar_Click
        /// uses it to enable btnVisualizarNew.
        /// </summary>
        protected override int GetQtdPreview()
        {
            return frmEsp.grVisualizacao.QtdRegistros;
        }

        /// <summary>
        /// Loads the saved layout for the form's user and the current mode ('A' for avulso, 'N'
        /// otherwise) and writes it into the fields. One font toggle is pressed for sizes 0 to 2;
        /// any other stored size leaves all three released.
        /// </summary>
        private void CarregaConfiguracoesValeAula()
        {
            ConfiguracoesValeAula blValida = new ConfiguracoesValeAulaControl()
                                              .dbGetByIDUsuariosTipo(frmEsp._id_usuario,
                                                                    frmEsp.rdbAvulso.Checked ? 'A' : 'N');
            frmEsp.txtTop.Text = blValida.MargemSuperior.ToString();
            frmEsp.txtBot.Text = blValida.MargemInferior.ToString();
            frmEsp.txtDireita.Text = blValida.MargemDireita.ToString();
            frmEsp.txtEsquerda.Text = blValida.MargemEsquerda.ToString();
            frmEsp.mskItensLinha.Text = blValida.QtdeItensLinha.ToString();
            frmEsp.mskEspacoHorizontal.Text = blValida.EspacoHorizontal.ToString();
            frmEsp.mskEspacoVertical.Text = blValida.EspacoVertical.ToString();
            frmEsp.mskLarguraFolha.Text = blValida.Largura.ToString();
            frmEsp.mskAlturaFolha.Text = blValida.Altura.ToString();
            frmEsp.tgbA0.Pressed = blValida.TamanhoFonte == 0;
            frmEsp.tgbA1.Pressed = blValida.TamanhoFonte == 1;
            frmEsp.tgbA2.Pressed = blValida.TamanhoFonte == 2;
            frmEsp.chkImprimeCabecalho.Checked = blValida.ImprimeCabecalho == "S";
        }

        /// <summary>
        /// Reverse of CarregaConfiguracoesValeAula: loads the stored record for the same user and
        /// mode, so members not on the form keep their saved values, then overwrites it with the
        /// form's values. The record's IDUsuarios comes from the base form's _id_usuario, while the
        /// lookup uses frmEsp._id_usuario.
        /// </summary>
        private ConfiguracoesValeAula GetObjetoCarregado()
        {
            char tipo = frmEsp.rdbAvulso.Checked ? 'A' : 'N';
            ConfiguracoesValeAula blValida = ConfigAulasCtl.dbGetByIDUsuariosTipo(frmEsp._id_usuario, tipo);
            blValida.IDUsuarios = frm._id_usuario;
            blValida.MargemSuperior = Util.Util.ParseFloat(frmEsp.txtTop.Text);
            blValida.MargemInferior = Util.Util.ParseFloat(frmEsp.txtBot.Text);
            blValida.MargemDireita = Util.Util.ParseFloat(frmEsp.txtDireita.Text);
            blValida.MargemEsquerda = Util.Util.ParseFloat(frmEsp.txtEsquerda.Text);
            blValida.QtdeItensLinha = Util.Util.ParseInt(frmEsp.mskItensLinha.Text);
            blValida.EspacoHorizontal = Util.Util.ParseFloat(frmEsp.mskEspacoHorizontal.Text);
            blValida.EspacoVertical = Util.Util.ParseFloat(frmEsp.mskEspacoVertical.Text);
            blValida.Largura = Util.Util.ParseFloat(frmEsp.mskLarguraFolha.Text);
            blValida.Altura = Util.Util.ParseFloat(frmEsp.mskAlturaFolha.Text);
            // The first pressed toggle wins; with none pressed the size defaults to 1, which
            // FatorFonte turns into a scale of 1.0.
            blValida.TamanhoFonte = frmEsp.tgbA0.Pressed ? 0 : frmEsp.tgbA1.Pressed ? 1 : frmEsp.tgbA2.Pressed ? 2 : 1;
            blValida.TpValeAula = tipo;
            blValida.ImprimeCabecalho = frmEsp.chkImprimeCabecalho.Checked ? "S" : "N";
            return blValida;
        }

        /// <summary>
        /// Thermal print path: points the chosen report and its subreports at the database
        /// described by MenuBase.BancoDeDados and advances the booklet counter. It then fills the
        /// formula fields for the mode and prints with zero margins, without preview or validation.
        /// </summary>
        public void GetRptTermica()
        {
            // The resumido thermal report is the default; avulso mode switches to
            // RelValeAulaAvulso.
            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new RelValeAulaAlunoResumidoTermica();
            if (frmEsp.rdbAvulso.Checked)
                rpt = new RelValeAulaAvulso();
            CrystalDecisions.Shared.ConnectionInfo ConnectInfo = new CrystalDecisions.Shared.ConnectionInfo();
            // Connection details come from BancoDeDados.get(), and each one is trimmed before use.
            MenuBase.BancoDeDados banco = new MenuBase.BancoDeDados();
            banco.get();
            ConnectInfo.ServerName = banco.SERVIDOR.Trim();
            ConnectInfo.DatabaseName = banco.CAMINHO.Trim();
            ConnectInfo.UserID = banco.USUARIO.Trim();
            ConnectInfo.Password = banco.SENHA.Trim();

            CrystalDecisions.Shared.TableLogOnInfos MyLogOnInfos = new CrystalDecisions.Shared.TableLogOnInfos();
            CrystalDecisions.Shared.TableLogOnInfo MyLogOnInfo;

            // Each connection of the main report gets the server, database and credentials, plus
            // logon properties that make it use an ODBC connection string built from the server
            // and database instead of DSN settings.
            foreach (CrystalDecisions.Shared.IConnectionInfo MyConnectionInfo in rpt.DataSourceConnections)
            {
                MyConnectionInfo.SetConnection(ConnectInfo.ServerName, ConnectInfo.DatabaseName, ConnectInfo.UserID, ConnectInfo.Password);
                MyConnectionInfo.SetLogon(ConnectInfo.UserID, ConnectInfo.Password);

                CrystalDecisions.Shared.NameValuePairs2 nvp2_c = new CrystalDecisions.Shared.NameValuePairs2();
                nvp2_c.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ConnectInfo.ServerName + ";Database=" + ConnectInfo.DatabaseName));
                nvp2_c.Add(new CrystalDecisions.Shared.NameValuePair2("Database", ConnectInfo.DatabaseName));
                nvp2_c.Add(new CrystalDecisions.Shared.NameValuePair2("Server", ConnectInfo.ServerName));
                nvp2_c.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                MyConnectionInfo.SetLogonProperties(nvp2_c);
            }
            // First-level subreports get the same connection settings.
            foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subRep in rpt.Subreports)
            {
                foreach (CrystalDecisions.Shared.IConnectionInfo MyConnectionInfo in subRep.DataSourceConnections)
                {
                    MyConnectionInfo.SetConnection(ConnectInfo.ServerName, ConnectInfo.DatabaseName, ConnectInfo.UserID, ConnectInfo.Password);
                    MyConnectionInfo.SetLogon(ConnectInfo.UserID, ConnectInfo.Password);

                    CrystalDecisions.Shared.NameValuePairs2 nvp2_sr = new CrystalDecisions.Shared.NameValuePairs2();
                    nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ConnectInfo.ServerName + ";Database=" + ConnectInfo.DatabaseName));
                    nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("Database", ConnectInfo.DatabaseName));
                    nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("Server", ConnectInfo.ServerName));
                    nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                    MyConnectionInfo.SetLogonProperties(nvp2_sr);
                }
            }
            rpt.SetDatabaseLogon(ConnectInfo.UserID, ConnectInfo.Password,
                                                     ConnectInfo.ServerName, ConnectInfo.DatabaseName);

            // For each table of the main report a TableLogOnInfo with the same connection is
            // applied. Inside this loop each subreport, its nested subreports and its tables are
            // configured again, so the subreport work repeats once per main-report table.
            foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in rpt.Database.Tables)
            {

                MyLogOnInfo = new CrystalDecisions.Shared.TableLogOnInfo();
                MyLogOnInfo.ConnectionInfo = ConnectInfo;
                MyLogOnInfo.TableName = CrTable.LogOnInfo.TableName;
                MyLogOnInfo.ReportName = rpt.Name;

                MyLogOnInfos.Add(MyLogOnInfo);

                CrTable.ApplyLogOnInfo(MyLogOnInfo);

                foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subRep in rpt.Subreports)
                {
                    subRep.SetDatabaseLogon(ConnectInfo.UserID, ConnectInfo.Password,
                        ConnectInfo.ServerName, ConnectInfo.DatabaseName);

                    foreach (CrystalDecisions.Shared.IConnectionInfo MyConnectionInfo in subRep.DataSourceConnections)
                    {
                        MyConnectionInfo.SetConnection(ConnectInfo.ServerName, ConnectInfo.DatabaseName, ConnectInfo.UserID, ConnectInfo.Password);
                        MyConnectionInfo.SetLogon(ConnectInfo.UserID, ConnectInfo.Password);

                        CrystalDecisions.Shared.NameValuePairs2 nvp2_sr = new CrystalDecisions.Shared.NameValuePairs2();
                        nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ConnectInfo.ServerName + ";Database=" + ConnectInfo.DatabaseName));
                        nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("Database", ConnectInfo.DatabaseName));
                        nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("Server", ConnectInfo.ServerName));
                        nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                        MyConnectionInfo.SetLogonProperties(nvp2_sr);
                    }

                    // Second-level subreports get their connections set here; their tables are not
                    // given a TableLogOnInfo.
                    foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subRepInd in subRep.Subreports)
                    {
                        foreach (CrystalDecisions.Shared.IConnectionInfo MyConnectionInfo in subRepInd.DataSourceConnections)
                        {
                            MyConnectionInfo.SetConnection(ConnectInfo.ServerName, ConnectInfo.DatabaseName, ConnectInfo.UserID, ConnectInfo.Password);
                            MyConnectionInfo.SetLogon(ConnectInfo.UserID, ConnectInfo.Password);

                            CrystalDecisions.Shared.NameValuePairs2 nvp2_sr = new CrystalDecisions.Shared.NameValuePairs2();
                            nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("Connection String", "Driver={MySQL ODBC 5.1 Driver};Server=" + ConnectInfo.ServerName + ";Database=" + ConnectInfo.DatabaseName));
                            nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("Database", ConnectInfo.DatabaseName));
                            nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("Server", ConnectInfo.ServerName));
                            nvp2_sr.Add(new CrystalDecisions.Shared.NameValuePair2("UseDSNProperties", "false"));
                            MyConnectionInfo.SetLogonProperties(nvp2_sr);
                        }
                    }
                    foreach (CrystalDecisions.CrystalReports.Engine.Table CrTableInd in subRep.Database.Tables)
                    {
                        // Subreport tables are logged on with the main report's name as
                        // ReportName.
                        CrystalDecisions.Shared.TableLogOnInfo local = new CrystalDecisions.Shared.TableLogOnInfo();
                        local.ConnectionInfo = ConnectInfo;
                        local.TableName = CrTableInd.LogOnInfo.TableName;
                        local.ReportName = rpt.Name;

                        MyLogOnInfos.Add(local);

                        CrTableInd.ApplyLogOnInfo(local);
                    }
                }
            }
            // The booklet counter is advanced as in CarregaParametros, here in both modes and
            // without passing the new number to the report.
            Parametros parametro = new ParametrosControl().GetByChave("NUMERO_CARNE_VALE_AULA", MenuBase.VariaveisSistema.IdUsuarios);
            ParametrosValoresControl ctlValores = new ParametrosValoresControl();
            List<ParametrosValores> lstValores = ctlValores.GetParametrosValoresByIdParametro(parametro.IDParametros);
            DateTime dt = lstValores.Where(p => p.DataBase <= BLBase.Functions.GetDataHoraAtual())
                                    .Select(p => p.DataBase).Max();
            ParametrosValores valObj = lstValores.First(p => p.DataBase == dt);
            valObj.Valor = Util.Util.ParseInt(valObj.Valor) + 1+ "";
            ctlValores.write(valObj);
            int qtde = new AulasAlunosControl().TotalAulasByIdClientes(frmEsp.ldrAluno.Codigo,
                                                                      frmEsp.cmbCategoria.Combo.SelectedIndex > 0 ? frmEsp.cmbCategoria.Combo.SelectedValue.ToString() : string.Empty);
            string dt_ladv = new ProcessoControl().GetDtLadvByCliente(frmEsp.ldrAluno.Codigo);
            if (frmEsp.rdbAvulso.Checked)
            {
                // Formula fields take Crystal formula text, so the name is wrapped in double
                // quotes to become a string literal, while the user id and quantity are written as
                // plain text.
                rpt.DataDefinition.FormulaFields["nome"].Text = "\"" + frmEsp.ldrAluno.Descricao.Trim() + "\"";
                rpt.DataDefinition.FormulaFields["id_usuario"].Text = frmEsp._id_usuario.ToString();
                rpt.DataDefinition.FormulaFields["qtd"].Text = frmEsp.mskQuantidade.Text;
            }
            else
            {
                rpt.DataDefinition.FormulaFields["id_clientes"].Text = frmEsp.ldrAluno.Codigo.ToString();
                rpt.DataDefinition.FormulaFields["realizada"].Text = frmEsp.chkAulasRealizadas.Checked ? "1" : "0";
                // The category becomes the selected key wrapped in single quotes, or the empty
                // literal '' when the first entry is selected.
                rpt.DataDefinition.FormulaFields["categoria"].Text = frmEsp.cmbCategoria.Combo.SelectedIndex > 0 ? string.Format("'{0}'", frmEsp.cmbCategoria.Combo.SelectedValue.ToString()) : "''";
            }

            // All four page margins are set to zero before printing.
            CrystalDecisions.Shared.PageMargins pm = rpt.PrintOptions.PageMargins;
            pm.bottomMargin = 0;
            pm.leftMargin = 0;
            pm.rightMargin = 0;
            pm.topMargin = 0;
            rpt.PrintOptions.ApplyPageMargins(pm);
            // Prints one copy, not collated; start and end page 0 ask Crystal for all pages.
            rpt.PrintToPrinter(1, false, 0, 0);
        }

        /// <summary>
        /// Writes a value into a named formula field as Crystal formula text, picking the syntax
        /// from the field's ValueType. For example, a time field given "14:30:00" becomes
        /// Time(14,30,00), and a string field given abc becomes "abc".
        /// </summary>
        public void AtribuiParametro(string Parametro, string Valor, CrystalDecisions.CrystalReports.Engine.ReportDocument _rptDoc)
        {
            // The raw value is written first; the branches below replace it with a typed literal,
            // and the final else writes it again unchanged.
            _rptDoc.DataDefinition.FormulaFields[Parametro].Text = Valor;

            //Verificando qual é o tipo do dado do parâmetro
            if (_rptDoc.DataDefinition.FormulaFields[Parametro].ValueType == CrystalDecisions.Shared.FieldValueType.DateField)
            {
                //Setando o valor do parâmetro
                //Convertendo para DateTime para trabalharmos em cima dela.
                DateTime tmp = Util.Util.ParseDateTime(Valor);

                //Para enviar a data e hora,temos que dividi-la em partes. E assim atribuir cada parte em posição diferente,nesse caso, atribui o nó todo em uma única posição.
                Valor = tmp.Year + "," + tmp.Month + "," + tmp.Day + "," + tmp.Hour + "," + tmp.Minute + "," + tmp.Second;

                // Date fields become DateTime( year,month,day,hour,minute,second) built from
                // Util.ParseDateTime, so the time parts are included even for a date-only field.
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = "DateTime ( " + Valor + ")";
            }
            else if (_rptDoc.DataDefinition.FormulaFields[Parametro].ValueType == CrystalDecisions.Shared.FieldValueType.TimeField)
            {
                //Setando o valor do parâmetro
                //Nesse caso convertemos os dois pontos (:) que indica horas, por vírgulas que indica hora,minuto e segundo no caso do CrystalReports. Essa linha é como um replace.
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = "Time(" + Valor.Replace(":", ",") + ")";
            }
            else if (_rptDoc.DataDefinition.FormulaFields[Parametro].ValueType == CrystalDecisions.Shared.FieldValueType.DateTimeField)
            {
                //Setando o valor do parâmetro
                //Convertendo para DateTime para trabalharmos em cima dela.
                DateTime tmp = Util.Util.ParseDateTime(Valor);

                //Para enviar a data e hora,temos que dividi-la em partes. E assim atribuir cada parte em posição diferente,nesse caso, atribui o nó todo em uma única posição.
                Valor = tmp.Year + "," + tmp.Month + "," + tmp.Day + "," + tmp.Hour + "," + tmp.Minute + "," + tmp.Second;

                // Date-time fields use the same conversion as the date branch.
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = "DateTime ( " + Valor + ")";
            }
            else if (_rptDoc.DataDefinition.FormulaFields[Parametro].ValueType == CrystalDecisions.Shared.FieldValueType.StringField)
            {
                //Setando o parâmetro.
                //Nesse caso temos que colocar aspas antes e depois do conteúdo do parâmetro que é texto
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = "\"" + Valor + "\"";
            }
            else
            {
                // Other types, such as numbers or booleans, keep the raw text.
                _rptDoc.DataDefinition.FormulaFields[Parametro].Text = Valor;
            }
        }

    }
}
