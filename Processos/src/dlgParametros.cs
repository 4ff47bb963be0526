/*
 * Edits a list of night-time periods (HorariosNoturno) kept as the grid's DataSource, which every
 * handler reads back through GetDtHorarios. On load the grid is filled from
 * HorariosNoturnoControl, sorted by start. The add button validates the four masked fields, builds
 * a period and rebinds a re-sorted copy of the list. Delete removes the selected row's item.
 * Concluido persists the whole list and closes. Nothing is stored until Concluido runs, so
 * cancelling leaves the stored periods as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using blCnhSystem;
using Dialogos;
using Util;

namespace Processos 
{
    public partial class dlgParametros : BaseForm.dlgBase
    {
        NorviTro.ctlNotificacao notf;

        public dlgParametros()
        {
            InitializeComponent();
            // The notification control is created in code and placed inside groupBox1, so its
            // messages appear next to the input fields.
            notf = new NorviTro.ctlNotificacao();
            groupBox1.Controls.Add(notf);
            // Starting with an empty typed list lets GetDtHorarios cast the DataSource even before
            // Load replaces it.
            dgvHorarios.DataSource = new List<HorariosNoturno>();
        }

        private void btnNovoItem_Click(object sender, EventArgs e)
        {
            // Valida returns true when it finds an error, so a true result aborts the add.
            if (Valida())
                return;

            var horario = new HorariosNoturno();
            // The date and the hour text are joined into one string, so DataInicio and DataTermino
            // carry both date and time.
            horario.DataInicio = DateTime.Parse(dtDataInicio.Text + " " + txtHorarioInicio.Text);
            horario.DataTermino = DateTime.Parse(dtDataTermino.Text + " " + txtHorariotermino.Text);
            horario.DataHoraCadastro = DateTime.Now;
            // The creation timestamp and the current user and operator ids are taken at the moment
            // the period is added.
            horario.IDUsuarios = MenuBase.VariaveisSistema.IdUsuarios;
            horario.IDOperadoresInclusao = MenuBase.VariaveisSistema.idOperador;

            var horj = GetDtHorarios();
            horj.Add(horario);
            // DataSource is cleared before the new list is assigned so the grid rebinds instead of
            // keeping the old row set; ToList gives the grid a new list, which later calls read
            // back.
            dgvHorarios.DataSource = null;
            dgvHorarios.DataSource = horj.OrderBy(p => p.DataInicio).ToList();
        }

        private bool Valida()
        {
            // Each of the four field checks runs even after an earlier one fails, so every invalid
            // field gets its own error mark.
            bool erro = false;

            if (Util.Util.ParseDateTime(dtDataInicio.Text) == DateTime.MinValue)
            {
                notf.Texto = "Insira uma valor válido.";
                notf.ShowNtf(NorviTro.TipoNotificacao.Erro);
                dtDataInicio.SetaErro(true, "Insira uma valor válido.");
                erro = true;
            }

            if (Util.Util.ParseDateTime(dtDataTermino.Text) == DateTime.MinValue)
            {
                notf.Texto = "Insira uma valor válido.";
                notf.ShowNtf(NorviTro.TipoNotificacao.Erro);
                dtDataTermino.SetaErro(true, "Insira uma valor válido.");
                erro = true;
            }

            if (!UtilCNHSystem.Validacoes.ValidarHora(txtHorarioInicio.Text))
            {
                notf.Texto = "Insira uma valor válido.";
                notf.ShowNtf(NorviTro.TipoNotificacao.Erro);
                txtHorarioInicio.SetaErro(true, "Insira uma valor válido.");
                erro = true;
            }

            if (!UtilCNHSystem.Validacoes.ValidarHora(txtHorariotermino.Text))
            {
                notf.Texto = "Insira uma valor válido.";
                notf.ShowNtf(NorviTro.TipoNotificacao.Erro);
                txtHorariotermino.SetaErro(true, "Insira uma valor válido.");
                erro = true;
            }

            if (!erro)
            {

                // The date order and overlap checks run only when all four fields parsed. The
                // comparisons use the date fields alone, without the hour fields.
                if (Util.Util.ParseDateTime(dtDataInicio.Text) > Util.Util.ParseDateTime(dtDataTermino.Text))
                {
                    DialogosCl.Show("Data início deve ser menor que a data de término.", "Atenção", this.BackColor, TpDialogo.Erro, this);
                    erro = true;
                    return erro;
                }


                HorariosNoturno h;

                // A conflict is any stored period that contains the new start, contains the new
                // end, or lies strictly inside the new range. For example, with an existing period
                // from day 10 to day 20 and a new one from day 5 to day 25, the first two tests
                // fail and the third matches.
                if ((h = GetDtHorarios().FirstOrDefault(
                    p =>
                    (p.DataInicio <= Util.Util.ParseDateTime(dtDataInicio.Text) &&
                    p.DataTermino >= Util.Util.ParseDateTime(dtDataInicio.Text))
                    ||
                    (p.DataInicio <= Util.Util.ParseDateTime(dtDataTermino.Text) &&
                    p.DataTermino >= Util.Util.ParseDateTime(dtDataTermino.Text))
                    ||
                    ((Util.Util.ParseDateTime(dtDataInicio.Text) < p.DataInicio &&
                    Util.Util.ParseDateTime(dtDataTermino.Text) > p.DataTermino)))) != null)
                {
                    DialogosCl.Show(
                        string.Format("Período conflitante com o período de {0} a {1}",
                                        h.DataInicio.ToString("hh:MM:yyyy"),
                                        h.DataTermino.ToString("hh:MM:yyyy")),
                                        "Atenção",
                                        this.BackColor,
                                        TpDialogo.Erro,
                                        this);
                    erro = true;
                }
            }

            return erro;
        }

        private void dlgParametros_Load(object sender, EventArgs e)
        {
            dgvHorarios.DataSource = null;
            // A fresh HorariosNoturnoControl supplies the stored periods, sorted by start to match
            // the order used after adding.
            dgvHorarios.DataSource = new HorariosNoturnoControl()
                                            .GetHorariosNoturno()
                                            .OrderBy(p => p.DataInicio)
                                            .ToList();
        }

        private void btnDeletaItem_Click(object sender, EventArgs e)
        {
            // With nothing selected or no data source, the click does nothing.
            if (dgvHorarios.DataSource != null &&
                dgvHorarios.SelectedRows.Count > 0)
            {
                var hori = GetDtHorarios();
                // The selected row's bound object is removed from the same list the grid is
                // showing, and the list is then rebound so the row disappears.
                hori.Remove((HorariosNoturno)dgvHorarios.SelectedRows[0].DataBoundItem);
                dgvHorarios.DataSource = null;
                dgvHorarios.DataSource = hori;
            }
        }

        private List<HorariosNoturno> GetDtHorarios()
        {
            // When the DataSource is null a new empty list is returned, but it is not attached to
            // the grid.
            return (List<HorariosNoturno>)dgvHorarios.DataSource ?? new List<HorariosNoturno>();
        }

        private void btnConcluido_Click(object sender, EventArgs e)
        {
            var hroiControle = new HorariosNoturnoControl();
            // The static Delete call runs before any write, then every period in the grid is
            // written one by one.
            global::blCnhSystem.HorariosNoturnoControl.Delete();
            foreach(var hori in GetDtHorarios())
            {
                hroiControle.write(hori);
            }

            Close();

        }

        private void txtHorarioInicio_Leave(object sender, EventArgs e)
        {

        }

        private void txtHorariotermino_Leave(object sender, EventArgs e)
        {

        }

        private void dtDataInicio_Leave(object sender, EventArgs e)
        {

        }

        private void dtDataTermino_Leave(object sender, EventArgs e)
        {

        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            if (dgvHorarios.Rows.Count < 1)
            {
                DialogosCl.Show("Necessário ter pelo menos um período noturno configurado.", "Atenção", this.BackColor, TpDialogo.Erro, this);
                return;
            }
            var aulasControl = new AulasAlunosControl();
            if (DialogosCl.Show("Clicando em SIM será adicionado períodos(diurno ou noturno) em todas aulas que não tem ainda.", "Atenção", this.BackColor, TpDialogo.Pergunta, this) == DialogResult.Yes)
            {
                aulasControl.AtualizarPeriodos();
                DialogosCl.Show("Períodos atualizados.", "Concluído.", this.BackColor, TpDialogo.Erro, this);
            }
        }
    }
}
