/*
 * Drives the automatic lesson-scheduling form. The constructor binds the combos, lookups, radio
 * buttons, check boxes and buttons to handlers. The user builds a list of weekly availability
 * periods in the grid, then the generate button copies every field into a fresh
 * `MarcacaoAutomatica`, validates it and checks the student's pending issues. It then runs grade
 * generation on a `BackgroundWorker` and shows the resulting lessons in `dlgGradeAula`. The shared
 * `obj` field carries that object from the click handler to the completion handler, and the
 * remaining-credits label is recomputed whenever the lesson type or category changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using NorviTro;
using Util;
using blCnhSystem;
using Dialogos;
using MarcacaoAutomatica;
using UtilCNHSystem;
using System.ComponentModel;

namespace MarcacaoAutomatica
{
    public class frmMarcacaoAutomaticaControl : VisualErrorManager
    {
        #region     Atributos e Construtores

        /// <summary>
        /// Hides the base class member of the same name with the typed form, whose controls this
        /// controller reads and writes.
        /// </summary>
        private new frmMarcacaoAutomatica frm;
        /// <summary>
        /// Kept as a field so that choosing a student can set `IdClientes` on it, which restricts
        /// the process lookup to that student's processes.
        /// </summary>
        private ConfigPesqProcesso cfgProcesso;
        /// <summary>
        /// Rebuilt by `CarregaObjeto` on every generate click, passed to the worker as its argument
        /// and handed to `dlgGradeAula` when the run finishes.
        /// </summary>
        private blCnhSystem.MarcacaoAutomatica obj;
        private MarcacaoAutomaticaControl objControl;
        private ctlNotificacao Notf;
        /// <summary>
        /// Loading indicator shown before the worker starts; the completion handler hides it on
        /// both the error and the success path.
        /// </summary>
        private Loading ldn;
        private BackgroundWorker bgWork;

        public frmMarcacaoAutomaticaControl(frmMarcacaoAutomatica frm)
        {
            this.frm = frm;

            frm.cmbFrequencia.Combo.DisplayMember = "Value";
            frm.cmbFrequencia.Combo.ValueMember = "Key";
            // Bound to a key/value list built from the enum, with `ValueMember` "Key", so
            // `SelectedValue` can be cast back to `DiasDaSemana` when a period is added.
            frm.cmbFrequencia.Combo.DataSource = EnumHelper.ToList(typeof(DiasDaSemana));

            frm.cmbCategoria.Combo.DisplayMember = "Value";
            frm.cmbCategoria.Combo.ValueMember = "Key";
            frm.cmbCategoria.Combo.DataSource = EnumHelper.ToList(typeof(UtilCNHSystem.Enums.CategoriasCNHIndividuais));
            // Stays disabled until a process is chosen; `ldrProcesso_ObjChanged` switches it on
            // and off.
            frm.cmbCategoria.Enabled = false;
            // A category change re-reads the process to decide which lesson-type radios appear,
            // and then refreshes the credits.
            frm.cmbCategoria.Combo.SelectedValueChanged += new EventHandler(Combo_SelectedValueChanged);

            // Keeps the grid to its designer columns when it is bound to the `LinhaGridHorarios`
            // list.
            frm.dtgHorarios.AutoGenerateColumns = false;

            objControl = new MarcacaoAutomaticaControl();
            
            frm.ldrAluno.setIdUsuario(frm._id_usuario);
            frm.ldrAluno.setIdPrograma(frm.id_programa);
            frm.ldrVeiculoPreferencial.setIdUsuario(frm._id_usuario);
            frm.ldrVeiculoPreferencial.setIdPrograma(frm.id_programa);
            frm.ldrInstrutorPreferencial.setIdUsuario(frm._id_usuario);
            frm.ldrInstrutorPreferencial.setIdPrograma(frm.id_programa);
            frm.ldrProcesso.setIdUsuario(frm._id_usuario);
            frm.ldrProcesso.setIdPrograma(frm.id_programa);

            frm.ldrAluno.ConfigPesquisa = new ConfigPesqCliente();
            frm.ldrVeiculoPreferencial.ConfigPesquisa = new ConfigPesqVeiculos();
            frm.ldrInstrutorPreferencial.ConfigPesquisa = new ConfigPesqColaborador();
            // Starts with client 0; the process lookup is disabled until a student is chosen in
            // `ldrAluno_ObjChanged`.
            cfgProcesso = new ConfigPesqProcesso(0);
            frm.ldrProcesso.Enabled = false;
            frm.ldrProcesso.ConfigPesquisa = cfgProcesso;

            frm.ldrAluno.ObjChanged += new EventHandler(ldrAluno_ObjChanged);
            frm.ldrProcesso.ObjChanged += new EventHandler(ldrProcesso_ObjChanged);

            // All three lesson-type radios share one handler, so any change of type re-evaluates
            // the preferred-resource lookups and the credits.
            frm.rdbPratica.CheckedChanged += new EventHandler(rdbPratica_CheckedChanged);
            frm.rdbTeoricaPratica.CheckedChanged += new EventHandler(rdbPratica_CheckedChanged);
            frm.rdbTeorica.CheckedChanged += new EventHandler(rdbPratica_CheckedChanged);



            frm.btnGerarGradeDeAulas.Click += new EventHandler(btnGerarGradeDeAulas_Click);
            frm.btnAddCargaHoraria.Click += new EventHandler(btnAddCargaHoraria_Click);
            frm.btnRemoveCargaHoraria.Click += new EventHandler(btnRemoveCargaHoraria_Click);
            frm.btnInformacaoFrequencia.Click += new EventHandler(btnInformacaoFrequencia_Click);
            // The three consecutive-lesson check boxes are made mutually exclusive through their
            // `Click` handlers; setting `Checked` in code does not raise `Click`, so the handlers
            // do not call each other.
            frm.chkAulasDuplas.Click += new EventHandler(chkAulasDuplas_Click);
            frm.chkAulasTriplas.Click += new EventHandler(chkAulasTriplas_Click);
            frm.chkAulasDuplasTriplas.Click += new EventHandler(chkAulasDuplasTriplas_Click);

            Notf = new ctlNotificacao();
            frm.Controls.Add(Notf);
            // One worker is reused for every run; the form stays disabled while it is busy, which
            // keeps a second `RunWorkerAsync` from being requested during a run.
            bgWork = new BackgroundWorker();
            bgWork.DoWork += new DoWorkEventHandler(bgWork_DoWork);
            bgWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWork_RunWorkerCompleted);

        }

        /// <summary>
        /// Each of these three handlers clears the other two boxes, so at most one option is left
        /// checked; `CarregaObjeto` maps that option to "D", "T" or "DT".
        /// </summary>
        private void chkAulasDuplasTriplas_Click(object sender, EventArgs e)
        {
            frm.chkAulasDuplas.Checked = frm.chkAulasTriplas.Checked = false;
        }

        private void chkAulasTriplas_Click(object sender, EventArgs e)
        {
            frm.chkAulasDuplas.Checked = frm.chkAulasDuplasTriplas.Checked = false;
        }

        private void chkAulasDuplas_Click(object sender, EventArgs e)
        {
            frm.chkAulasTriplas.Checked = frm.chkAulasDuplasTriplas.Checked = false;
        }

        private void Combo_SelectedValueChanged(object sender, EventArgs e)
        {
            // The lesson-type group is shown only when a process is selected; the process's
            // `TpProc` decides the radios: P shows practical, T shows theory, TP shows all three.
            frm.grpTipoAula.Visible = frm.ldrProcesso.Codigo > 0;
            ProcessoControl prc = new ProcessoControl();

            if (frm.grpTipoAula.Visible)
            {
                Processo p = (Processo)prc.getById(frm.ldrProcesso.Codigo);
                frm.rdbPratica.Visible = p.TpProc == TipoProcesso.P || p.TpProc == TipoProcesso.TP;
                frm.rdbTeorica.Visible = p.TpProc == TipoProcesso.T || p.TpProc == TipoProcesso.TP;
                frm.rdbTeoricaPratica.Visible = p.TpProc == TipoProcesso.TP;

                // Checks the first visible radio in the flow panel's order, so a type is always
                // selected after visibility changes; that check raises
                // `rdbPratica_CheckedChanged`.
                foreach (Control c in frm.flwTp.Controls)
                {
                    if (c.Visible && c is RadioButton)
                    {
                        ((RadioButton)c).Checked = true;
                        break;
                    }
                }
            }

            // Runs even with no process selected, in which case `CarregaCreditos` sets the label
            // to 0.
            CarregaCreditos();
        }

        void btnInformacaoFrequencia_Click(object sender, EventArgs e)
        {
            dlgInformacaoFrequenciaMarcacao dlg = new dlgInformacaoFrequenciaMarcacao();
            dlg.StartPosition = FormStartPosition.Manual;
            LayoutHelper.CentralizeOnControl(frm, dlg);
            dlg.ShowDialog();
        }

        private void bgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a worker exception the loading indicator is hidden and the form re-enabled before
            // the message, because the success path below is skipped.
            if (e.Error != null)
            {
                if (ldn != null)
                    Loading.HideLoading(ldn);
                frm.Enabled = true;
                DialogosCl.Show(e.Error.Message, "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                return;
            }
            // The result is the two-element array built in `GeraCargaHoraria`: index 0 is the
            // lesson list and index 1 the message text.
            object[] aux = (object[])e.Result;
            List<LinhaGridAulasAluno> result = (List<LinhaGridAulasAluno>)aux[0];
            string mensagem = (string)aux[1];

            // A non-empty message is shown even when lessons were generated, so the user may see a
            // notice and then the grade dialog.
            if (mensagem != string.Empty)
            {
                DialogosCl.Show(mensagem, "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
            }

            if (ldn != null)
                Loading.HideLoading(ldn);

            frm.Enabled = true;

            // The grade dialog opens only when at least one lesson was produced; an empty list
            // ends the run after any message.
            if (result.Count > 0)
            {
                dlgGradeAula dlg = new dlgGradeAula(result, obj);
                dlg.StartPosition = FormStartPosition.Manual;
                LayoutHelper.CentralizeOnControl(frm, dlg);
                dlg.BackColor = frm.BackColor;
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on a worker thread; `GeraCargaHoraria` uses only the argument object, not form
        /// controls.
        /// </summary>
        private void bgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            GeraCargaHoraria(e);            
        }
        #endregion

        #region Validações
        /// <summary>
        /// Returns true when generation must stop. A blocking issue shows a message and returns at
        /// once. Non-blocking issues are collected into one list; confirming that list with OK
        /// returns false. Without special permissions both flags stay true, so financial and credit
        /// problems are only warnings.
        /// </summary>
        private bool AlunoPossuiPendencias()
        {
            bool bloq_financeiro = true;
            bool bloq_sem_credito = true;
            if (frm.PermissoesEspeciais != null && frm.PermissoesEspeciais.Count > 0)
            {
                bloq_financeiro = frm.PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula com Pendência Financeira").Value;
                bloq_sem_credito = frm.PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula sem Crédito de Aula").Value;
            }

            bool is_warning = false;
            string msg = String.Format("O aluno {0} possui as seguintes pendências, deseja continuar?", frm.ldrAluno.Descricao);
            string lista = String.Empty;

            ClientesControl cliCtrl = new ClientesControl();
            // Any row returned means financial pendencies; whether this warns or blocks depends on
            // the financial permission flag.
            if (cliCtrl.GetVerificaFinanceiro(frm.ldrAluno.Codigo).Rows.Count > 0)
            {
                if (bloq_financeiro)
                {
                    lista += "\r\n     - Pendências financeiras.";
                    is_warning = true;
                }
                else
                {
                    DialogosCl.Show("Impossível incluir. O aluno possui pendências financeiras.", "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                    return true;                   
                }
            }

            // Any row returned here adds the missing-LADV warning, whatever the permission flags.
            if (cliCtrl.GetVerificaPossuiLadv(frm.ldrAluno.Codigo, frm.ldrProcesso.Codigo).Rows.Count > 0)
            {
                lista += "\r\n     - Não possui LADV.";
                is_warning = true;
            }

            if (frm.rdbTeorica.Checked || frm.rdbTeoricaPratica.Checked)
            {
                int creditos_comprados = (new ProcessoControl()).GetQtdAulasCompradasTeorico(frm.ldrAluno.Codigo, frm.ldrProcesso.Codigo);
                int aulas_marcadas = (new MapasAlunosControl()).GetNumeroAulasByClienteUsuario(frm.ldrAluno.Codigo, MenuBase.VariaveisSistema.IdUsuarios, frm.ldrProcesso.Codigo, 0);
                if (creditos_comprados == 0)
                {
                    if (bloq_sem_credito)
                    {
                        lista += "\r\n     - Não possui aulas teóricas compradas.";
                        is_warning = true;
                    }
                    else
                    {
                        DialogosCl.Show("Impossível incluir. O aluno não possui aulas teóricas compradas.", "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                        return true;
                    }
                }
                // Bought credits that are used up count as exceeded: 10 bought with 10 scheduled
                // warns or blocks, while 10 bought with 9 scheduled passes.
                if (creditos_comprados > 0 && creditos_comprados <= aulas_marcadas)
                {
                    if (bloq_sem_credito)
                    {
                        lista += "\r\n     - Ultrapassou o número de aulas teóricas compradas.";
                        is_warning = true;
                    }
                    else
                    {
                        DialogosCl.Show("Impossível incluir. O aluno ultrapassou o número de aulas teóricas compradas.", "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                        return true;
                    }
                }
            }

            if (frm.rdbPratica.Checked || frm.rdbTeoricaPratica.Checked)
            {
                // The practical count is filtered by the selected category, so changing the
                // category can change this result.
                int creditos_comprados = (new ProcessoControl()).GetQtdAulasCompradasPratico(frm.ldrAluno.Codigo, "N", frm.ldrProcesso.Codigo, frm.cmbCategoria.Combo.SelectedValue.ToString());
                int aulas_marcadas = (new MapasAlunosPraticoControl()).GetNumeroAulasByClienteUsuario(frm.ldrAluno.Codigo, MenuBase.VariaveisSistema.IdUsuarios, frm.ldrProcesso.Codigo, "N", 0);

                if (creditos_comprados == 0)
                {
                    if (bloq_sem_credito)
                    {
                        lista += "\r\n     - Não possui aulas práticas compradas.";
                        is_warning = true;
                    }
                    else
                    {
                        DialogosCl.Show("Impossível incluir. O aluno não possui aulas práticas compradas.", "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                        return true;
                    }
                }

                if (creditos_comprados > 0 && creditos_comprados <= aulas_marcadas)
                {
                    if (bloq_sem_credito)
                    {
                        lista += "\r\n     - Ultrapassou o número de aulas práticas compradas.";
                        is_warning = true;
                    }
                    else
                    {
                        DialogosCl.Show("Impossível incluir. O aluno ultrapassou o número de aulas práticas compradas.", "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                        return true;
                    }
                }
            }

            // A process without generated contracts only adds a warning and never blocks.
            if (frm.ldrProcesso.Codigo != 0)
            {
                Processo p = (Processo)(new ProcessoControl()).getById(frm.ldrProcesso.Codigo);
                if (p.ContratosProcesso.Count == 0)
                {
                    lista += "\r\n     - O Contrato não foi gerado para esse processo.";
                    is_warning = true;
                } 
            }
                       

            if (is_warning)
            {
                dlgPendenciasAluno dlg = new dlgPendenciasAluno(msg, lista);
                dlg.BackColor = frm.BackColor;
                // OK clears the flag so generation continues; closing the dialog any other way
                // keeps it true and aborts.
                if (dlg.ShowDialog() == DialogResult.OK)         
                     is_warning = false;     
            }

            return is_warning;
        }
        #endregion

        #region     Metodos

        /// <summary>
        /// Calls the scheduling routine with two null arguments and receives the lessons through
        /// the out parameter. The returned string and the list are packed in the order the
        /// completion handler reads them.
        /// </summary>
        private void GeraCargaHoraria(DoWorkEventArgs e)
        {
            blCnhSystem.MarcacaoAutomatica objAux = (blCnhSystem.MarcacaoAutomatica)e.Argument;
            List<LinhaGridAulasAluno> list;
            string result = objControl.GerarGradeAula(objAux, null, null, out list);
            e.Result = new object[] { list, result };
        }

        private void btnGerarGradeDeAulas_Click(object sender, EventArgs e)
        {
            CarregaObjeto();
            LimpaErros(frm);
            objControl.PopulaValidacoes(obj);

            // Two failure cases. An empty availability grid shows a message, mentioning required
            // fields only when validations also exist. Validation errors mark the fields and raise
            // the invalid notification. In both cases the worker is not started.
            if (obj.Validacoes.Count > 0 || GetlstGridHorarios().Count == 0)
            {
                if (GetlstGridHorarios().Count == 0)
                {
                    DialogosCl.Show("É necessário informar a disponibilidade do aluno"
                              + (obj.Validacoes.Count > 0 ? ".\r\nE preencher os campos obrigatórios" : string.Empty),
                              "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
                }

                if (obj.Validacoes.Count > 0)
                {
                    AtribuiErros(frm, new MarcacaoAutomaticaControl(), obj);
                    Notf.ShowNtf(TipoNotificacao.Invalid);
                    return;
                }
            }
            else
            {
                // The pendency check runs on the UI thread, since it may open dialogs, and before
                // the form is disabled.
                if (AlunoPossuiPendencias())
                    return;
                
                ldn = Loading.ShowLoading(frm.groupBox1, LoadingType.Spinner16x16);
                // Disabling the form prevents edits and repeat clicks during the run;
                // `bgWork_RunWorkerCompleted` re-enables it.
                frm.Enabled = false;
                bgWork.RunWorkerAsync(obj);
            }

        }

        private void CarregaObjeto()
        {
            // Builds a new object from the current field values. `TpProcesso` is TP if the
            // combined radio is checked, else T if theory is checked, otherwise P.
            // `AulasConsecutivas` is empty when no consecutive option is checked, and
            // `lstDisponibilidade` is the same list instance bound to the grid.
            obj = new blCnhSystem.MarcacaoAutomatica()
            {
                DataFin = Util.Util.ParseDateTime(frm.mskDtFinal.Text),
                DataInicio = Util.Util.ParseDateTime(frm.mskDtInicio.Text),
                IdClientes = frm.ldrAluno.Codigo,
                IdInstrutorPreferencial = frm.ldrInstrutorPreferencial.Codigo,
                IdVeiculoPreferencial = frm.ldrVeiculoPreferencial.Codigo,
                IdProcessos = frm.ldrProcesso.Codigo,
                TpProcesso = frm.rdbTeoricaPratica.Checked ? TipoProcesso.TP : frm.rdbTeorica.Checked ? TipoProcesso.T : TipoProcesso.P,
                lstDisponibilidade = GetlstGridHorarios(),
                SomenteInstrutorInformado = frm.chkSomenteInstrutor.Checked,
                SomenteVeiculoInformado = frm.chkSomenteVeiculo.Checked,
                AulasConsecutivas = frm.chkAulasDuplas.Checked ? "D" : frm.chkAulasTriplas.Checked ? "T" : frm.chkAulasDuplasTriplas.Checked ? "DT" : "",
                Categoria = frm.cmbCategoria.Combo.SelectedValue.ToString()
            };
        }

        void rdbPratica_CheckedChanged(object sender, EventArgs e)
        {
            // Preferred instructor and vehicle apply only to practical lessons; choosing
            // theory-only disables and clears both lookups.
            frm.ldrInstrutorPreferencial.Enabled = frm.ldrVeiculoPreferencial.Enabled = frm.rdbPratica.Checked || frm.rdbTeoricaPratica.Checked;

            if (frm.rdbTeorica.Checked)
            {
                frm.ldrInstrutorPreferencial.Clear();
                frm.ldrVeiculoPreferencial.Clear();
            }

            CarregaCreditos();
        }

        /// <summary>
        /// Shows remaining credits as bought minus already scheduled, per type, each clamped at 0
        /// and summed only for the selected types. For example, 20 theory bought with 5 scheduled
        /// gives 15, and 10 practical bought with 12 scheduled gives 0, so theory-and-practice
        /// shows 15.
        /// </summary>
        private void CarregaCreditos()
        {         
            if(frm.ldrProcesso.Codigo == 0 || frm.ldrAluno.Codigo == 0)
            {
                frm.lblCreditosAulas.Text = "0";
                return;               
            }

            int com = (new ProcessoControl()).GetQtdAulasCompradasTeorico(frm.ldrAluno.Codigo, frm.ldrProcesso.Codigo) - (new MapasAlunosControl()).GetNumeroAulasByClienteUsuario(frm.ldrAluno.Codigo, MenuBase.VariaveisSistema.IdUsuarios, frm.ldrProcesso.Codigo, 0);

            int comp = (new ProcessoControl()).GetQtdAulasCompradasPratico(frm.ldrAluno.Codigo, "N", frm.ldrProcesso.Codigo, frm.cmbCategoria.Combo.SelectedValue.ToString()) - (new MapasAlunosPraticoControl()).GetNumeroAulasByClienteUsuario(frm.ldrAluno.Codigo, MenuBase.VariaveisSistema.IdUsuarios, frm.ldrProcesso.Codigo, "N", 0);
            if (com < 0) com = 0;
            if (comp < 0) comp = 0;

            frm.lblCreditosAulas.Text = ((frm.rdbTeorica.Checked || frm.rdbTeoricaPratica.Checked ? com : 0) + (frm.rdbPratica.Checked || frm.rdbTeoricaPratica.Checked ? comp : 0)).ToString();
        }

        void ldrProcesso_ObjChanged(object sender, EventArgs e)
        {
            // Clearing the process disables the category and resets it to its first item.
            frm.cmbCategoria.Enabled = frm.ldrProcesso.Codigo != 0;

            if (!frm.cmbCategoria.Enabled)
                frm.cmbCategoria.Combo.SelectedIndex = 0;
        }

        void ldrAluno_ObjChanged(object sender, EventArgs e)
        {
            // The process search is scoped to the chosen student; a student code of 0 disables the
            // process lookup, makes it optional and clears it.
            cfgProcesso.IdClientes = frm.ldrAluno.Codigo;

            frm.ldrProcesso.Obrigatorio = frm.ldrProcesso.Enabled = cfgProcesso.IdClientes != 0;

            if (!frm.ldrProcesso.Enabled)
                frm.ldrProcesso.Clear();
        }

        void btnRemoveCargaHoraria_Click(object sender, EventArgs e)
        {
            // Removes the selected row from the bound list by its index, then rebinds through null
            // so the grid redraws from the modified list.
            if (frm.dtgHorarios.SelectedRows.Count > 0 && DialogosCl.Show("Deseja realmente excluir?", "Atenção", frm.BackColor, TpDialogo.AtencaoSimNao, frm) == DialogResult.Yes)
            {
                List<LinhaGridHorarios> ls = GetlstGridHorarios();
                ls.RemoveAt(frm.dtgHorarios.SelectedRows[0].Index);
                frm.dtgHorarios.DataSource = null;
                frm.dtgHorarios.DataSource = ls;
            } 
        }

        /// <summary>
        /// Returns the bound list itself, so callers that change it change the grid's source; when
        /// nothing is bound, the new empty list is not attached to the grid.
        /// </summary>
        public List<LinhaGridHorarios> GetlstGridHorarios()
        {
            if(frm.dtgHorarios.DataSource == null)
                return new List<LinhaGridHorarios>();

            return (List<LinhaGridHorarios>)frm.dtgHorarios.DataSource;    
        }

        void btnAddCargaHoraria_Click(object sender, EventArgs e)
        {
            List<LinhaGridHorarios> ls = GetlstGridHorarios();
            string message = string.Empty;

            // Spaces are stripped before validating, while the time conversions below use the raw
            // masked text.
            if (!LinhaGridHorarios.VerificaHoraValida(frm.mskInicio.Text.Replace(" ", string.Empty)))
                message = "Hora início inválida.\r\n";
            if (!LinhaGridHorarios.VerificaHoraValida(frm.mskFinal.Text.Replace(" ", string.Empty)))
                message += "Hora término inválida.\r\n";
            // An unset frequency, or the `DiasDaSemana.S` value, is rejected; all three errors are
            // collected before any is shown.
            if (frm.cmbFrequencia.Combo.SelectedValue == null || (DiasDaSemana)frm.cmbFrequencia.Combo.SelectedValue == DiasDaSemana.S)
                message += "Frequência inválida.\r\n";

            if (message == string.Empty)
            {
                // Equal or inverted times are rejected, so 08:00 to 08:00 fails.
                // `VerificaPeriodoValido` must return true for the new period to be added to the
                // same weekday.
                if (LinhaGridHorarios.StringToTimeSpan(frm.mskInicio.Text) >= LinhaGridHorarios.StringToTimeSpan(frm.mskFinal.Text))
                    message = "A hora início deve ser menor que a hora término.";
                else if (LinhaGridHorarios.VerificaPeriodoValido(frm.mskInicio.Text, frm.mskFinal.Text, ls, (DiasDaSemana)frm.cmbFrequencia.Combo.SelectedValue))
                {
                    ls.Add(new LinhaGridHorarios(frm.mskInicio.Text, frm.mskFinal.Text, (DiasDaSemana)frm.cmbFrequencia.Combo.SelectedValue));
                    frm.dtgHorarios.DataSource = null;
                    // Sorts by weekday order and then by start time, and binds the new sorted list
                    // so later removals by row index match the displayed order.
                    ls = ls.OrderBy(p => UtilCNHSystem.Tratamentos.AtribuiValorDiaSemana(p.Frequencia)).ThenBy(p => p.HoraInicioTs).ToList();
                    frm.dtgHorarios.DataSource = ls;
                    frm.mskInicio.Clear();
                    frm.mskFinal.Clear();
                    // Resets the inputs and returns focus to the frequency combo so the next
                    // period can be entered.
                    frm.cmbFrequencia.Combo.SelectedIndex = 0;
                    frm.cmbFrequencia.Focus();
                }
                else
                {
                    message = "A data início e/ou a data término estão compreendidas em outro período na mesma frequência.";
                }
            }

            if (message != string.Empty)
            {
                // Every error is prefixed with the same header and shown in one dialog.
                message = "Impossível incluir o período.\r\n" + message;
                DialogosCl.Show(message, "Atenção", frm.BackColor, TpDialogo.Informacao, frm);
            }
        }


        #endregion
    }
}
