/*
 * Connects the exam-schedule form to the AgendaExames record held in the inherited obj, so one
 * exam and its list of time slots can be created and edited. The constructor sets up the category
 * and exam-location combos and then subscribes the form events. CarregaTela copies obj onto the
 * screen and fills the time grid from the database. CarregaObjeto builds a new record from the
 * screen and hands it to obj.FromOther. Changes to the grid's rows decide whether the date, type,
 * municipality and location fields stay editable: once a saved slot is present, they are locked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BaseForm;
using BLBase;
using ListaPesquisas;
using blCnhSystem;
using NorviTro;
using System.Data;
using UtilCNHSystem;
using UtilCNHSystem.Enums;
using Util;
using Dialogos;
using MenuBase;
using Mensagens;

namespace AgendaExames
{
    public class frmAgendaExamesControl : CadControlMaster
    {
        #region Campos

        frmAgendaExames frmEsp;
        blCnhSystem.AgendaExames objEsp;
        BindingList<ExamesHorarios> lst; 
        #endregion

        #region Construtores

        public frmAgendaExamesControl(frmCadastroBaseNew frm, busMaster obj, ControlMaster objControl,
                               int RegistrosPorPagina,
                               CamposDataGrid[] CamposGrid,
                               TiposCompQuery tpQueryAdicional,
                               string FieldInativacao,
                               string nomeEntidade,
                               List<CamposRelatorio> Cr, string NomeRelatorio)
            : base(frm, obj, objControl, RegistrosPorPagina,
                   CamposGrid, tpQueryAdicional, FieldInativacao, nomeEntidade, Cr, NomeRelatorio)
        {
            // The base constructor receives the same form as frmCadastroBaseNew, so frm must
            // really be a frmAgendaExames or this cast throws.
            frmEsp = (frmAgendaExames)frm;

            new AgendaExamesControl();

            frmEsp.loaderForeignNewMunicipios.ConfigPesquisa = new ConfigPesqPesqMunicipios();
            frmEsp.cboCategoria.Combo.DisplayMember = "Value";
            frmEsp.cboCategoria.Combo.ValueMember = "Key";
            // The category combo binds to a Key/Value list built from the enum. Elsewhere in this
            // class the value "T" stands for no category.
            frmEsp.cboCategoria.Combo.DataSource = EnumHelper.ToList(typeof(UtilCNHSystem.Enums.CategoriasCNHIndividuais));

            frmEsp.cboLocalExame.Combo.DisplayMember = "Descricao";
            frmEsp.cboLocalExame.Combo.ValueMember = "IDExamesLocal";
            // The location combo starts disabled. It is enabled only when a municipality with a
            // nonzero code is chosen, because its items depend on that municipality.
            frmEsp.cboLocalExame.AtualizaDataSource += AtualizaDataSourceLocalExame;
            frmEsp.cboLocalExame.Enabled = false;

            Inicializacao();
        }
 
        #endregion

        #region Métodos
        private void AtualizaDataSourceLocalExame(object sender, EventArgs e)
        {
            CarregaLocaisExames();
        }

        private void Inicializacao()
        {
            frmEsp.btnNovoHorario.Click += btnNovoHorario_Click;
            frmEsp.btnRemoveHorario.Click += btnRemoveHorario_Click;
            frmEsp.rdbPratico.CheckedChanged += rdbPratico_Checked;
            frmEsp.loaderForeignNewMunicipios.ObjChanged += loaderForeignNewMunicipios_ObjChanged;
            frmEsp.dtgHorarios.Rows.CollectionChanged += dtgHorarios_Rows_CollectionChanged;
        }

        void loaderForeignNewMunicipios_ObjChanged(object sender, EventArgs e)
        {
            // A municipality code of 0 means none is selected. Codigo is parsed from its string
            // form, so a non-numeric value would throw here.
            if (int.Parse(frmEsp.loaderForeignNewMunicipios.Codigo.ToString()) != 0)
            {
                frmEsp.cboLocalExame.Enabled = true;
            }
            else
            {
                frmEsp.cboLocalExame.Enabled = false;
            }
            CarregaLocaisExames();
        }

        private void CarregaLocaisExames()
        {
            List<LocaisExames> lstLocaisExames = new List<LocaisExames>();
            // The placeholder is always the first item, ahead of the locations found for the
            // municipality. It gives the combo an entry for no choice.
            lstLocaisExames.Add(new LocaisExames() { Descricao = "Selecione..." });

            lstLocaisExames.AddRange( new AgendaExamesControl().GetExamesLocalByIdMunicipio(int.Parse(frmEsp.loaderForeignNewMunicipios.Codigo.ToString())));

            frmEsp.cboLocalExame.Combo.DataSource = lstLocaisExames;
        }

        void dtgHorarios_Rows_CollectionChanged(object sender, System.EventArgs e)
        {
            if (frmEsp.dtgHorarios.Rows.Count > 0)
            {
                // A single row with a saved slot id (not null and not "0") locks the exam fields.
                // Rows added on screen carry id "0", so a grid holding only new slots, or no rows
                // at all, leaves the fields editable.
                for (int i = 0; i < frmEsp.dtgHorarios.Rows.Count; i++)
                {
                    // A row whose cells are not filled yet is skipped (Mono raises this change
                    // before Rows.Add sets the values).
                    if (frmEsp.dtgHorarios.Rows[i].Cells["colId_exames_horarios"].Value != null && frmEsp.dtgHorarios.Rows[i].Cells["colId_exames_horarios"].Value.ToString() != "0")
                    {
                        EnableCamposExames(false);
                        return;
                    }
                }
                EnableCamposExames(true);
                return;
            }
            else
            {
                EnableCamposExames(true);
            }
        }

        protected override void CarregaObjeto()
        {
            int ID = obj.GetPK();

            blCnhSystem.AgendaExames objExame = new blCnhSystem.AgendaExames();
            objExame.IDExames = ID;

            // If no location is selected, the id becomes 0.
            objExame.IDLocaisExames = frmEsp.cboLocalExame.Combo.SelectedValue != null ? int.Parse(frmEsp.cboLocalExame.Combo.SelectedValue.ToString()) : 0;
            objExame.IDMunicipiosLocaisExames = frmEsp.loaderForeignNewMunicipios.Codigo;
            objExame.DataExame = Util.Util.ParseDateTime(frmEsp.mskDataExame.Text);
            objExame.TipoExame = frmEsp.rdbTeorico.Checked ? 'T' : 'P';
            objExame.Categoria = frmEsp.cboCategoria.Combo.SelectedValue != null ? frmEsp.cboCategoria.Combo.SelectedValue.ToString() : string.Empty;

            // "T" is the combo's no-category value. It is saved as an empty string.
            if (objExame.Categoria == "T")
                objExame.Categoria = string.Empty;

            List<ExamesHorarios> lstExHorarios = new List<ExamesHorarios>();
            ExamesHorarios objHorario = null;
            // Every grid row must hold numeric ids and a time that can be parsed; an empty or
            // malformed cell makes the parse throw.
            for (int i = 0; i < frmEsp.dtgHorarios.Rows.Count; i++)
            {
                objHorario = new ExamesHorarios();
                objHorario.IDExames = int.Parse(frmEsp.dtgHorarios["colId_exames", i].Value.ToString());
                objHorario.IDExamesHorarios = int.Parse(frmEsp.dtgHorarios["colId_exames_horarios", i].Value.ToString());
                objHorario.HoraExame = DateTime.Parse(frmEsp.dtgHorarios["colHoraExame", i].Value.ToString());
                // The period comes from the hour. Hours 7 to 11 give "M", hours 12 to 17 give "T",
                // and every other hour gives "N". For example, 06:30 becomes "N", 12:00 becomes
                // "T" and 18:00 becomes "N".
                objHorario.Periodo = objHorario.HoraExame.Hour >= 7 && objHorario.HoraExame.Hour < 12 ?
                                             "M" :
                                             (objHorario.HoraExame.Hour >= 12 && objHorario.HoraExame.Hour < 18)?
                                             "T" :
                                             "N";

                lstExHorarios.Add(objHorario);
            }

            objExame.Itens = lstExHorarios;

            obj.FromOther(objExame);
        }

        protected override void CarregaTela()
        {
            objEsp = (blCnhSystem.AgendaExames)obj;
            // An exam that already exists and has slots opens with its fields locked. A new exam,
            // or one without slots, opens editable.
            if (objEsp.IDExames > 0 && objEsp.Itens.Count() > 0)
            {
                EnableCamposExames(false);
            }
            else
            {
                EnableCamposExames(true);
            }
            frmEsp.mskDataExame.Text = objEsp.DataExame.ToString("dd/MM/yyyy");
            frmEsp.rdbTeorico.Checked = objEsp.TipoExame.ToString() == "T";
            frmEsp.rdbPratico.Checked = objEsp.TipoExame.ToString() != "T";

            frmEsp.cboCategoria.Combo.SelectedValue = EnumsCNHSystemHelper.StringToEnum<CategoriasCNHIndividuais>(objEsp.Categoria);
            // A theoretical exam ("T") has no category, so the combo is disabled for it.
            frmEsp.cboCategoria.Combo.Enabled = objEsp.TipoExame.ToString() == "T" ? false : true;
            frmEsp.mskHorarioExame.Clear();

            // The municipality has to be set before the location list is rebuilt, because the list
            // below is loaded using its code.
            frmEsp.loaderForeignNewMunicipios.SetaValor(new MunicipiosControl().getById(objEsp.IDMunicipiosLocaisExames));
            if (int.Parse(frmEsp.loaderForeignNewMunicipios.Codigo.ToString()) != 0)
            {
                frmEsp.cboLocalExame.Enabled = true;
            }
            else
            {
                frmEsp.cboLocalExame.Enabled = false;
            }

            List<LocaisExames> lstLocaisExames = new List<LocaisExames>();
            lstLocaisExames.Add(new LocaisExames() { Descricao = "Selecione..." });

            lstLocaisExames.AddRange(new AgendaExamesControl().GetExamesLocalByIdMunicipio(int.Parse(frmEsp.loaderForeignNewMunicipios.Codigo.ToString())));

            frmEsp.cboLocalExame.Combo.DataSource = lstLocaisExames;

            // The location is selected only after the combo's DataSource is replaced. Selecting it
            // earlier would be lost when the list is swapped.
            frmEsp.cboLocalExame.SetaValor(new LocaisExamesControl().getById(objEsp.IDLocaisExames));

            // Old rows are cleared so the slots of a previously shown exam are not mixed in with
            // those being loaded.
            frmEsp.dtgHorarios.Rows.Clear();
            
            DataTableReader drExames = new AgendaExamesControl().GetHorariosExamesByIdExame(objEsp.IDExames);

            int colCount = drExames.FieldCount;
            // The columns are copied into the grid by position, so the reader's column order must
            // match the grid's column order.
            string[] values = new string[colCount];
            while (drExames.Read())
            {
                for (int i = 0; i < colCount; i++)
                {
                    if (drExames.GetFieldType(i).ToString() == "System.Int32")
                    {
                        values[i] = drExames.GetInt32(i).ToString();
                    }
                    if (drExames.GetFieldType(i).ToString() == "System.Int64")
                    {
                        values[i] = drExames.GetInt64(i).ToString();
                    }
                    if (drExames.GetFieldType(i).ToString() == "System.String")
                    {
                        values[i] = drExames.GetString(i).ToString();
                    }
                    if (drExames.GetFieldType(i).ToString() == "System.DateTime")
                    {
                        values[i] = drExames.GetDateTime(i).ToString();
                    }
                    if (drExames.GetFieldType(i).ToString() == "System.TimeSpan")
                    {
                        // Time-of-day columns are turned into the same short-time text that
                        // btnNovoHorario_Click writes. This keeps the duplicate check, which
                        // parses both kinds of text, comparing like with like.
                        values[i] = DateTime.Parse(drExames.GetValue(i).ToString()).ToShortTimeString();
                    }
                }
                // The category stays required and enabled only for practical exams. Setting it
                // here also covers data loaded while the radio button changed state.
                frmEsp.cboCategoria.Obrigatorio = frmEsp.cboCategoria.Enabled = frmEsp.rdbPratico.Checked;

                frmEsp.dtgHorarios.Rows.Add(values);
            }
            frmEsp.dtgHorarios.Sort(frmEsp.dtgHorarios.Columns["colHoraExame"], ListSortDirection.Ascending);
            // The handler is called directly so the lock state matches the rows just loaded.
            dtgHorarios_Rows_CollectionChanged(null, null);
        }

        private void EnableCamposExames(bool enable)
        {
            frmEsp.pnlTipoExame.Enabled = enable;
            frmEsp.cboLocalExame.Enabled = enable;
            frmEsp.loaderForeignNewMunicipios.Enabled = enable;
            frmEsp.mskDataExame.Enabled = enable;
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.mskDataExame.Focus();
        }

        /// <summary>
        /// The current exam date is carried over into the zeroed record.
        /// </summary>
        protected override void TrataObjetoZerado(BLBase.busMaster objZerado)
        {
            ((blCnhSystem.AgendaExames)objZerado).DataExame = ((blCnhSystem.AgendaExames)obj).DataExame;
        }

        void btnNovoHorario_Click(object sender, EventArgs e)
        {
            // Each check below can clear this flag, and all of the checks run. Several error
            // messages can therefore be shown at once, but the slot is added only if no check
            // failed.
            var horaValida = true;
            blCnhSystem.AgendaExames objExames = (blCnhSystem.AgendaExames)obj;

            ExamesHorarios objExHorarios = new ExamesHorarios();

            DateTime value;
            // If parsing fails, value stays default(DateTime), and the duplicate loop still runs
            // using that default.
            if (!DateTime.TryParse(frmEsp.mskHorarioExame.Text.ToString(), out value))
            {
                frmEsp.mskHorarioExame.SetaErro(true, "Hora inválida");
                frmEsp.mskHorarioExame.Focus();
                horaValida = false;
            }

            for (int i = 0; i < frmEsp.dtgHorarios.Rows.Count; i++)
            {
                // A time already in the grid is rejected silently, with no error message shown.
                if (value == DateTime.Parse(frmEsp.dtgHorarios["colHoraExame", i].Value.ToString()))
                {
                    horaValida = false;
                    break;
                }
            }

            if (frmEsp.rdbPratico.Checked)
            {
                // A practical exam needs a real category. Null, an empty value and the no-category
                // value "T" are all rejected.
                if (frmEsp.cboCategoria.Combo.SelectedValue == null || string.IsNullOrEmpty(frmEsp.cboCategoria.Combo.SelectedValue.ToString()) || frmEsp.cboCategoria.Combo.SelectedValue.ToString() == "T")
                {
                    frmEsp.cboCategoria.SetaErro(true, "Categoria inválida");
                    frmEsp.cboCategoria.Focus();
                    horaValida = false;
                }
            }

            // Looks for an exam with the same date, category, municipality, location and type. A
            // match whose key differs from the record being edited means the exam is a duplicate.
            int idExame = new AgendaExamesControl().GetByDataCategoriaIdMunicipioIdLocalTipo(
                Util.Util.ParseDateTime(frmEsp.mskDataExame.Text),
                frmEsp.cboCategoria.Combo.SelectedValue.ToString(),
                int.Parse(frmEsp.loaderForeignNewMunicipios.Codigo.ToString()),
                frmEsp.cboLocalExame.Combo.SelectedValue != null ? int.Parse(frmEsp.cboLocalExame.Combo.SelectedValue.ToString()) : 0,
                frmEsp.rdbTeorico.Checked ? 'T' : 'P').IDExames;

            if (idExame != 0)
            {
                if (obj.GetPK() != idExame)
                {
                    frmEsp.mskDataExame.SetaErro(true, "Exame já cadastrado");
                    frmEsp.mskDataExame.Focus();
                    horaValida = false;
                }
            }


            if (horaValida)
            {
                objExHorarios.IDExames = objExames.IDExames;
                objExHorarios.HoraExame = DateTime.Parse(frmEsp.mskHorarioExame.Text.ToString());
                // Slot id 0 marks a slot that has not been saved, so adding it does not lock the
                // exam fields.
                objExHorarios.IDExamesHorarios = 0;

                // The list is rebuilt from the grid each time, so it reflects the rows present
                // before the new slot is added.
                lst = new BindingList<ExamesHorarios>();
                ExamesHorarios obj2 = null;

                for (int i = 0; i < frmEsp.dtgHorarios.Rows.Count; i++)
                {
                    obj2 = new ExamesHorarios();
                    obj2.IDExames = int.Parse(frmEsp.dtgHorarios["colId_exames", i].Value.ToString());
                    obj2.IDExamesHorarios = int.Parse(frmEsp.dtgHorarios["colId_exames_horarios", i].Value.ToString());
                    obj2.HoraExame = DateTime.Parse(frmEsp.dtgHorarios["colHoraExame", i].Value.ToString());
                    obj2.Periodo = "";

                    lst.Add(obj2);
                }

                if (!lst.Contains(objExHorarios))
                {
                    var list2 = lst.OrderBy(p => p.HoraExame);

                    // With no category selected, "T" (no category) is written into the row.
                    string categoria = frmEsp.cboCategoria.Combo.SelectedValue != null ? 
                                        frmEsp.cboCategoria.Combo.SelectedValue.ToString() : 
                                        "T";

                    // Values are matched to columns by position: exam id, slot id, short time,
                    // category and "0". This order must match the grid's columns.
                    string[] values = {objExHorarios.IDExames.ToString(),
                                       objExHorarios.IDExamesHorarios.ToString(),
                                       objExHorarios.HoraExame.ToShortTimeString(),
                                       categoria, "0" };


                    frmEsp.dtgHorarios.Rows.Add(values);

                    _AlteracaoEspecial = true;

                    RefreshLists();
                    frmEsp.dtgHorarios.Sort(frmEsp.dtgHorarios.Columns["colHoraExame"], ListSortDirection.Ascending);
                    frmEsp.dtgHorarios.Refresh();
                }
            }
        }

        void btnRemoveHorario_Click(object sender, EventArgs e)
        {
            if (frmEsp.dtgHorarios.SelectedRows.Count > 0)
            {
                // Deletion is confirmed first. The second dialog appears only if booked exams
                // exist in the slot, and declining it cancels the removal.
                if (Mensagens.MostrarMensagens.ConfirmacaoExclusao(frm.BackColor, frm) == DialogResult.Yes)
                {
                    if (new AgendaExamesControl().ExisteExamesMarcados(
                        frmEsp.dtgHorarios.SelectedRows[0].Cells["colId_exames"].Value.ToString(),
                        frmEsp.dtgHorarios.SelectedRows[0].Cells["colId_exames_horarios"].Value.ToString()) &&
                        DialogosCl.Show("Existem exames marcados nesse horário! Deseja realmente excluir? Os exames também serão excluidos!",
                        "Confirmar exclusão", frm.BackColor, TpDialogo.Pergunta, frm) != DialogResult.Yes)
                    {
                        return;
                    }

                    // Only the first selected row is removed.
                    frmEsp.dtgHorarios.Rows.Remove(frmEsp.dtgHorarios.Rows[frmEsp.dtgHorarios.SelectedRows[0].Index]);
                }
            }
        }

        void rdbPratico_Checked(object sender, EventArgs e)
        {
            if (frmEsp.rdbPratico.Checked)
            {
                frmEsp.cboCategoria.Obrigatorio = frmEsp.cboCategoria.Enabled = true;
            }
            else
            {
                // Switching to a theoretical exam disables the category and resets it to the first
                // item.
                frmEsp.cboCategoria.Obrigatorio = frmEsp.cboCategoria.Enabled = false;
                frmEsp.cboCategoria.Combo.SelectedIndex = 0;
            }
        }

        void RefreshLists()
        {
            // The data source is set to null first, which forces a full rebind to the newly built
            // list.
            frmEsp.bsHorarios.DataSource = null;
            frmEsp.bsHorarios.DataSource = lst;
        }

        protected override void clear(bool LimpaCombos, bool LimpaPictureBox)
        {
            // The exam fields are unlocked before clearing, so a blank form is always editable.
            EnableCamposExames(true);
            base.clear(LimpaCombos, LimpaPictureBox);
            frmEsp.dtgHorarios.Rows.Clear();
            // "T" selects the no-category entry. The theoretical handler called below then resets
            // the combo to its first item.
            frmEsp.cboCategoria.Combo.SelectedValue = "T";
            frmEsp.cboLocalExame.Enabled = false;
            frmEsp.rdbTeorico.Checked = true;
            rdbPratico_Checked(null, null);


            // The user's own municipality becomes the default. Its id, 0 if none is found, decides
            // whether the location combo is enabled and which locations are loaded.
            Municipio obj = new MunicipioControl().GetMunicipioByIdUsuario(frmEsp._id_usuario);
            if (obj.IDMunicipios != 0)
            {
                frmEsp.cboLocalExame.Enabled = true;
            }
            else
            {
                frmEsp.cboLocalExame.Enabled = false;
            }

            List<LocaisExames> lstLocaisExames = new List<LocaisExames>();
            lstLocaisExames.Add(new LocaisExames() { Descricao = "Selecione..." });

            lstLocaisExames.AddRange(new AgendaExamesControl().GetExamesLocalByIdMunicipio(obj.IDMunicipios));

            frmEsp.cboLocalExame.Combo.DataSource = lstLocaisExames;

            frmEsp.loaderForeignNewMunicipios.SetaValor(obj);
        } 
        #endregion
    }
}
