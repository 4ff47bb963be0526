/*
 * Schedules a run of lesson slots for one map over a date range and attaches a chosen group of
 * students to every slot. The run is theoretical when the type is "T", tied to a discipline, and
 * practical otherwise, tied to a vehicle. The constructor wires the form's events and fetches the
 * candidate students. CarregaTela fills the day combos, and the user then sets start day, span,
 * start time and lesson count, from which the end time is derived. Students are dragged from the
 * candidate grid into the selected grid. CarregaObjeto then builds one entry per day into the
 * public lists, and a small static helper grows a rectangle by a border width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using BaseForm;
using System.Windows.Forms;
using System.Drawing;
using UtilCNHSystem;
using blCnhSystem;
using MenuBase;
using Dialogos;
using Util;
using ControleVeiculos;

namespace MapaAulasNovo
{
    /// <summary>
    /// Entidade only types the entity list and the preselected entity handed to the constructor;
    /// the entity combo binds to them.
    /// </summary>
    public class dlgAddHorarioMapaControl<Entidade> : dlgControlMaster where Entidade : busMaster, new()
    {

        /// <summary>
        /// The base form cast to the concrete dialog; every control read or written here is reached
        /// through it.
        /// </summary>
        private dlgAddHorarioMapa frmEsp;
        /// <summary>
        /// One label per day, in the form "weekday - dd/MM/yyyy", where index i is the start date
        /// plus i days; CarregaObjeto turns combo indexes back into dates with that rule.
        /// </summary>
        private string[] DiasDaSemana;
        private string[] _FiltrosAluno;
        /// <summary>
        /// Unfiltered result of the last student query; text filtering always starts from it, so
        /// clearing the filter text brings every student back.
        /// </summary>
        private List<Clientes> _lstClientesOriginal;
        private int _idMapa;
        /// <summary>
        /// _DtAtualPerformance is stamped as the inclusion time on every student link built in
        /// CarregaObjeto.
        /// </summary>
        private DateTime _dtInicial, _dtFinal, _DtAtualPerformance;
        /// <summary>
        /// Minutes per lesson, used both to derive the end time and to count lessons.
        /// </summary>
        private int _TempoAula;
        private string _tipo;
        /// <summary>
        /// CarregaObjeto fills lstMapasAulas only for type "T" and lstMapasAulasPratico only
        /// otherwise; the other list is left empty.
        /// </summary>
        public List<MapasAulas> lstMapasAulas { get; private set; }
        public List<MapasAulasPratico> lstMapasAulasPratico { get; private set; }

        private Entidade Entid;
        private dlgFiltrosAlunoTeorico dlgFiltroAlunos;

        public dlgAddHorarioMapaControl(string NomeEntidade, busMaster obj, ControlMaster Control, string Acao, Color BackColor, dlgBase frm, DateTime dtInicial, DateTime dtFinal,
                   List<Colaboradores> lstColaboradores, List<Entidade> lstEntidade, Entidade EntidadeSelecionada, double TempoAula, DateTime DtAtualPerformance, int idMapa, string tipo)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
            // frm must really be a dlgAddHorarioMapa, or this cast throws InvalidCastException.
            frmEsp = (dlgAddHorarioMapa)(object)frm;
            dlgFiltroAlunos = new dlgFiltrosAlunoTeorico();
            dlgFiltroAlunos.StartPosition = FormStartPosition.Manual;
            _tipo = tipo;

            // The candidate grid is bound only when the form loads, using the list fetched further
            // down in this constructor.
            frmEsp.Load += frmEsp_Load;
            _idMapa = idMapa;
            // ToShortDateString followed by Parse drops the time of day, so the day arithmetic
            // below counts whole days; CarregaDatas must run before CarregaTela reads
            // DiasDaSemana.
            CarregaDatas(DateTime.Parse(dtInicial.ToShortDateString()), DateTime.Parse(dtFinal.ToShortDateString()));
            _dtInicial = DateTime.Parse(dtInicial.ToShortDateString());
            _dtFinal = DateTime.Parse(dtFinal.ToShortDateString());
            _DtAtualPerformance = DtAtualPerformance;
            // Convert.ToInt32 rounds the double, and zero falls back to 50; for example 45.0 gives
            // 45 and 0 gives 50.
            _TempoAula = Convert.ToInt32(TempoAula) == 0 ? 50 : Convert.ToInt32(TempoAula);
            frmEsp.cmbInstrutor.Combo.DataSource = lstColaboradores;
            // When an entity is preselected, the combo is locked and CarregaTela selects that
            // entity in it.
            frmEsp.cmbEntidade.Enabled = EntidadeSelecionada == null;
            frmEsp.cmbEntidade.Combo.DataSource = lstEntidade;
            Entid = EntidadeSelecionada;

            frmEsp.lblEntidade.Text = (_tipo == "T" ? "Disciplina" : "Veículos");

            frmEsp.cmbDataInicial.Combo.SelectedValueChanged += new EventHandler(Combo_SelectedValueChanged);
            frmEsp.mskHoraInício.Leave += new EventHandler(mskHoraInício_Leave);
            frmEsp.cmbQtdadeAula.Combo.SelectedIndexChanged += new EventHandler(Combo_SelectedIndexChanged);
            frmEsp.txtFiltroAluno.txtChanged += new EventHandler(txtFiltroAluno_txtChanged);

            frmEsp.dtgClientes.AutoGenerateColumns = false;
            frmEsp.dtgClientesSelecionados.AutoGenerateColumns = false;

            // Pressing the mouse on the candidate grid starts a drag of its selected rows.
            frmEsp.dtgClientes.CellMouseDown += SingleSelectGridCellMouseDown;

            frmEsp.dtgClientesSelecionados.DragEnter += dtgClientesSelecionados_DragEnter;
            frmEsp.dtgClientesSelecionados.DragDrop += dtgClientesSelecionados_DragDrop;
            frmEsp.dtgClientesSelecionados.CellDoubleClick += dtgClientesSelecionados_CellDoubleClick;

            // The query uses the flags currently held by the filter dialog's configuration.
            _lstClientesOriginal = GetClientList();
            frmEsp.cmbQtdadeAula.Combo.DisplayMember = "Value";
            frmEsp.cmbQtdadeAula.Combo.ValueMember = "Key";
            frmEsp.cmbQtdadeAula.Combo.DataSource = EnumHelper.ToList(typeof(UtilCNHSystem.Enums.QuantidadeAulas));
            frmEsp.cmbQtdadeAula.Combo.SelectedIndex = 0;
            frmEsp.btnMaisFiltros.Click += new EventHandler(btnMaisFiltros_Click);


        }

        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculaHoraFinal();
        }

        private void dtgClientesSelecionados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            object obj = frmEsp.dtgClientesSelecionados.Rows[e.RowIndex].DataBoundItem;

            if (obj is Clientes)
            {
                List<Clientes> lstClientes = (List<Clientes>)frmEsp.dtgClientesSelecionados.DataSource;
                lstClientes.Remove((Clientes)obj);
                frmEsp.dtgClientesSelecionados.DataSource = null;
                frmEsp.dtgClientesSelecionados.DataSource = lstClientes;
            }
        }

        private void dtgClientesSelecionados_DragDrop(object sender, DragEventArgs e)
        {
            // The payload is read under its first format; SingleSelectGridCellMouseDown supplies a
            // List<Clientes>.
            object obj = e.Data.GetData(e.Data.GetFormats()[0]);

            if (obj is List<Clientes>)
            {
                // The list already bound is extended in place, so students dropped earlier stay
                // selected.
                List<Clientes> lstClientes = frmEsp.dtgClientesSelecionados.DataSource == null ? new List<Clientes>() : (List<Clientes>)frmEsp.dtgClientesSelecionados.DataSource;

                foreach (Clientes cli in (List<Clientes>)obj)
                {
                    // Students are matched by IDClientes, so dropping the same student twice adds
                    // them once and does not ask GetProcesso again.
                    if (!lstClientes.Any(p => p.IDClientes == cli.IDClientes))
                    {
                        // The process is chosen at drop time, and a dialog may open if the student
                        // has several open processes.
                        cli.IdProcesso = GetProcesso(cli.IDClientes);
                        lstClientes.Add(cli);
                    }
                }

                // The grid is set to null before the same list is rebound, which makes it show the
                // changed contents.
                frmEsp.dtgClientesSelecionados.DataSource = null;
                frmEsp.dtgClientesSelecionados.DataSource = lstClientes;
            }
        }

        /// <summary>
        /// Returns 0 when the client has no open process, the PK of the only one when there is one,
        /// and the one chosen in a dialog when there are several; cancelling that dialog leaves 0.
        /// </summary>
        public int GetProcesso(int idCliente)
        {
            int idProcesso = 0;
            List<Processo> lstProcesso = new ProcessoControl().GetProcessosAbertosByClienteList(idCliente);

            if (lstProcesso.Count == 0)
                return idProcesso;

            if (lstProcesso.Count > 1)
            {
                dlgProcessosAlunos resProc = new dlgProcessosAlunos(idCliente);
                resProc.StartPosition = FormStartPosition.CenterScreen;
                if (resProc.ShowDialog() == DialogResult.OK)
                    idProcesso = resProc.ReturnIdProcesso;
            }
            else
                idProcesso = lstProcesso[0].GetPK();

            return idProcesso;

        }

        private void dtgClientesSelecionados_DragEnter(object sender, DragEventArgs e)
        {
            // Student lists show the copy cursor; any other payload shows move, and DragDrop
            // ignores it.
            if (e.Data.GetData(e.Data.GetFormats()[0]) is List<Clientes>)
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.Move;
        }

        private List<Clientes> GetClientList()
        {
            // The same filter flags feed both queries; only the query chosen by the type differs.
            MapasConfiguracoes config = dlgFiltroAlunos.MapConfig;
            List<Clientes> lstClientes;
            if (_tipo == "T")
            {
                lstClientes = new ClientesControl().GetClientesFiltrosMapaTeorico(config.FAlunosCargaHorariaFaltante, config.FAlunosComProcessoAtivo, config.FAlunosComContrato, config.FAlunosDataInicioProc);
            }
            else
            {
                lstClientes = new ClientesControl().GetClientesFiltrosMapaPratico(config.FAlunosCargaHorariaFaltante, config.FAlunosComProcessoAtivo, config.FAlunosComContrato, config.FAlunosDataInicioProc);
            }
            return lstClientes;
        }

        private void frmEsp_Load(object sender, EventArgs e)
        {
            frmEsp.dtgClientes.DataSource = _lstClientesOriginal;
        }

        private void mskHoraInício_Leave(object sender, EventArgs e)
        {
            CalculaHoraFinal();
        }

        private void chkAulaDupla_CheckedChanged(object sender, EventArgs e)
        {
            CalculaHoraFinal();
        }

        private void Combo_SelectedValueChanged(object sender, EventArgs e)
        {

            // The end combo lists days from the chosen start day to the end of the range, so its
            // index is an offset from the start day. For example, in a 7-day range with start
            // index 2 it holds 5 days, and end index 1 means day 3.
            frmEsp.cmbDataFinal.Combo.Items.Clear();
            frmEsp.cmbDataFinal.Combo.Items.AddRange(DiasDaSemana.Skip(frmEsp.cmbDataInicial.Combo.SelectedIndex).ToArray());

            // Index 0 makes the run end on the start day.
            frmEsp.cmbDataFinal.Combo.SelectedIndex = 0;
        }

        private void CalculaHoraFinal()
        {
            // Acts only once the mask holds a full "HH:mm" value of five characters.
            if (frmEsp.mskHoraInício.Text.Length == 5)
            {
                TimeSpan hora;
                if (!TimeSpan.TryParse(frmEsp.mskHoraInício.Text, out hora))
                {
                    DialogosCl.Show("Informe uma hora válida.", "Atenção", Color.LightGray, TpDialogo.Erro);
                    frmEsp.mskHoraFim.Text = "";
                    return;
                }
                var index = frmEsp.cmbQtdadeAula.Combo.SelectedIndex;
                // The end time is the start time plus the combo index times the lesson length;
                // 08:00 with index 2 and 50 minutes gives 09:40. The hh format keeps only the hour
                // part, so 23:00 plus 100 minutes shows 00:40.
                frmEsp.mskHoraFim.Text = hora.Add(new TimeSpan(0, _TempoAula * index, 0)).ToString(@"hh\:mm");
            }
        }

        /// <summary>
        /// Builds the labels once; the count is the whole-day difference, so the end date itself is
        /// left out, and Monday through the next Monday gives 7 entries, Monday to Sunday.
        /// </summary>
        private void CarregaDatas(DateTime dtInicial, DateTime dtFinal)
        {
            if (DiasDaSemana == null)
            {
                DiasDaSemana = new string[Convert.ToInt32((dtFinal - dtInicial).TotalDays)];
                for (int i = 0; i < DiasDaSemana.Length; i++)
                {
                    DateTime data = dtInicial.AddDays(i);
                    DiasDaSemana[i] = (data.ToString("dddd") + " - " + data.ToString("dd/MM/yyyy"));
                }
            }
        }

        private void CarregaCombos()
        {
            frmEsp.cmbDataFinal.Combo.Items.Clear();
            frmEsp.cmbDataFinal.Combo.Items.AddRange(DiasDaSemana);
            // Both combos try to select today; IndexOf returns -1 when today lies outside the
            // range, which leaves no selection. When the start selection changes,
            // Combo_SelectedValueChanged rebuilds the end combo from the start day.
            frmEsp.cmbDataFinal.Combo.SelectedIndex = frmEsp.cmbDataFinal.Combo.Items.IndexOf(DateTime.Now.ToString("dddd") + " - " + DateTime.Now.ToString("dd/MM/yyyy"));
            frmEsp.cmbDataInicial.Combo.Items.Clear();
            frmEsp.cmbDataInicial.Combo.Items.AddRange(DiasDaSemana);
            frmEsp.cmbDataInicial.Combo.SelectedIndex = frmEsp.cmbDataInicial.Combo.Items.IndexOf(DateTime.Now.ToString("dddd") + " - " + DateTime.Now.ToString("dd/MM/yyyy"));
        }

        /// <summary>
        /// Builds a HorariosMapaAula header from the form, then one lesson entry per day from the
        /// start day to the end day, using the same combo-index arithmetic for both.
        /// </summary>
        protected override void CarregaObjeto()
        {
            lstMapasAulas = new List<MapasAulas>();
            lstMapasAulasPratico = new List<MapasAulasPratico>();

            obj = new HorariosMapaAula();
            if (_tipo == "T")
            {
                ((HorariosMapaAula)obj).Disciplina = (Disciplinas)frmEsp.cmbEntidade.Combo.SelectedItem;
            }
            else
            {
                ((HorariosMapaAula)obj).Veiculo = (Veiculos)frmEsp.cmbEntidade.Combo.SelectedItem;
            }
            ((HorariosMapaAula)obj).Tipo = _tipo;
            ((HorariosMapaAula)obj).DataInicio = _dtInicial.AddDays(frmEsp.cmbDataInicial.Combo.SelectedIndex);
            ((HorariosMapaAula)obj).DataFim = _dtInicial.AddDays(frmEsp.cmbDataFinal.Combo.SelectedIndex + frmEsp.cmbDataInicial.Combo.SelectedIndex);
            ((HorariosMapaAula)obj).HoraInicio = frmEsp.mskHoraInício.Text;
            ((HorariosMapaAula)obj).HoraFim = frmEsp.mskHoraFim.Text;
            ((HorariosMapaAula)obj).Instrutor = (Colaboradores)frmEsp.cmbInstrutor.Combo.SelectedItem;

            // The loop includes both ends; start index 1 with end index 2 covers days 1, 2 and 3,
            // giving three entries.
            for (DateTime dt = _dtInicial.AddDays(frmEsp.cmbDataInicial.Combo.SelectedIndex); dt <= _dtInicial.AddDays(frmEsp.cmbDataFinal.Combo.SelectedIndex + frmEsp.cmbDataInicial.Combo.SelectedIndex); dt = dt.AddDays(1))
            {
                if (_tipo == "T")
                {
                    MapasAulas map = new MapasAulas();
                    map.Data = dt;
                    map.Disciplina = (Disciplinas)frmEsp.cmbEntidade.Combo.SelectedItem;
                    map.HoraInicio = frmEsp.mskHoraInício.Text;
                    map.HoraFim = frmEsp.mskHoraFim.Text;
                    map.Instrutor = (Colaboradores)frmEsp.cmbInstrutor.Combo.SelectedItem;
                    map.IDUsuarios = VariaveisSistema.IdUsuarios;
                    map.IDMapas = _idMapa;
                    // The lesson count comes from the two time strings through Calcular_Qtd_Aulas.
                    map.QtdAulas = Calcular_Qtd_Aulas(map.HoraInicio,map.HoraFim);
                    // Data is reassigned as the day plus the entry's HoraInicioTs, so it carries
                    // both the date and the start time.
                    map.Data = dt.Add(map.HoraInicioTs);

                    // Every selected row becomes a new student link in every day's entry; the
                    // links share the same Clientes instances.
                    foreach (DataGridViewRow row in frmEsp.dtgClientesSelecionados.Rows)
                    {
                        map.mpAlunos.Add(new MapasAlunos()
                        {
                            Cliente = (Clientes)row.DataBoundItem,
                            IDProcessos = ((Clientes)row.DataBoundItem).IdProcesso,
                            DataHoraInclusao = _DtAtualPerformance,
                            IDOperadores = VariaveisSistema.idOperador,
                            IDOperadoresInclusao = VariaveisSistema.idOperador,
                            IDUsuarios = VariaveisSistema.IdUsuarios,
                            IDMapas = _idMapa
                        });
                    }

                    lstMapasAulas.Add(map);
                }
                else
                {
                    // Mirrors the theoretical branch, but keys the entry and its student links by
                    // IDMapasPratico and uses the vehicle.
                    MapasAulasPratico map = new MapasAulasPratico();
                    map.Data = dt;
                    map.Veiculo = (Veiculos)frmEsp.cmbEntidade.Combo.SelectedItem;
                    map.HoraInicio = frmEsp.mskHoraInício.Text;
                    map.HoraFim = frmEsp.mskHoraFim.Text;
                    map.Instrutor = (Colaboradores)frmEsp.cmbInstrutor.Combo.SelectedItem;
                    map.IDUsuarios = VariaveisSistema.IdUsuarios;
                    map.IDMapasPratico = _idMapa;
                    map.QtdAulas = Calcular_Qtd_Aulas(map.HoraInicio, map.HoraFim);
                    map.Data = dt.Add(map.HoraInicioTs);


                    foreach (DataGridViewRow row in frmEsp.dtgClientesSelecionados.Rows)
                    {
                        map.mpAlunos.Add(new MapasAlunosPratico()
                        {
                            Cliente = (Clientes)row.DataBoundItem,
                            IDProcessos = ((Clientes)row.DataBoundItem).IdProcesso,
                            DataHoraInclusao = _DtAtualPerformance,
                            IDOperadores = VariaveisSistema.idOperador,
                            IDOperadoresInclusao = VariaveisSistema.idOperador,
                            IDUsuarios = VariaveisSistema.IdUsuarios,
                            
                            IDMapasPratico = _idMapa
                        });
                    }

                    lstMapasAulasPratico.Add(map);
                }
            }
        }

        /// <summary>
        /// Counts lessons as the minutes between the two times divided by the lesson length and
        /// rounded up; with 50-minute lessons, 08:00 to 09:40 gives 2 and 08:00 to 09:00 gives 1.2,
        /// rounded up to 2. Returns 1 when either string is not five characters.
        /// </summary>
        private int Calcular_Qtd_Aulas(string HoraInicial, string HoraFinal)
        {
            if (HoraInicial.Length == 5 && HoraFinal.Length == 5)
            {
                TimeSpan spInicial = new TimeSpan(Util.Util.ParseInt(HoraInicial.Substring(0, 2)), Util.Util.ParseInt(HoraInicial.Substring(3, 2)), 0);
                TimeSpan spFinal = new TimeSpan(Util.Util.ParseInt(HoraFinal.Substring(0, 2)), Util.Util.ParseInt(HoraFinal.Substring(3, 2)), 0);
       
               return (int)Math.Ceiling(double.Parse(spFinal.Subtract(spInicial).TotalMinutes.ToString()) / double.Parse (_TempoAula.ToString()));                
            }
            return 1;
        }

        protected override void CarregaTela()
        {
            CarregaCombos();

            _FiltrosAluno = new string[] { "Nome", "CPF" };
            frmEsp.cmbFiltrarAlunoPor.Combo.Items.AddRange(_FiltrosAluno);
            frmEsp.cmbFiltrarAlunoPor.Combo.SelectedItem = _FiltrosAluno[0];

            // The preselected entity is found with IndexOf, so it must equal an item of the bound
            // list; otherwise the index is -1 and nothing is selected.
            frmEsp.cmbEntidade.Combo.SelectedIndex = (Entid != null ? frmEsp.cmbEntidade.Combo.Items.IndexOf(Entid) : 0);
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            frmEsp.cmbDataInicial.Focus();
        }

        protected void FiltraAlunosText()
        {
            // The mode is compared with the array entries set in CarregaTela, so CarregaTela must
            // run before any filtering.
            string filtro = frmEsp.cmbFiltrarAlunoPor.Combo.SelectedItem.ToString();
            if (filtro == _FiltrosAluno[0]) //Nome
            {
                // The name match ignores case by upper-casing both sides; empty filter text
                // rebinds the full cached list.
                frmEsp.dtgClientes.DataSource = (frmEsp.txtFiltroAluno.Text != string.Empty ? _lstClientesOriginal.Where(p => p.Nome.ToUpper().Contains(frmEsp.txtFiltroAluno.Text.ToUpper())).ToList() : _lstClientesOriginal);
            }
            else if (filtro == _FiltrosAluno[1])//CPF
            {
                // Dots and dashes are removed from the typed text before it is compared with
                // Inscricao as stored.
                frmEsp.dtgClientes.DataSource = (frmEsp.txtFiltroAluno.Text != string.Empty ? _lstClientesOriginal.Where(p => p.Inscricao.Contains(frmEsp.txtFiltroAluno.Text.Replace("-","").Replace(".",""))).ToList() : _lstClientesOriginal);
            }
        }

        private void txtFiltroAluno_txtChanged(object sender, EventArgs e)
        {
            FiltraAlunosText();
        }

        private void SingleSelectGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Collects every selected row, not just the clicked one, into the list that the
            // selected grid's drag handlers expect.
            DataGridView gridView = (DataGridView)sender;

            if (gridView.SelectedRows.Count > 0)
            {
                List<Clientes> lstCli = new List<Clientes>();
                foreach (DataGridViewRow row in gridView.SelectedRows)
                {
                    lstCli.Add((Clientes)row.DataBoundItem);
                }
                // DoDragDrop does not return until the drop or cancel finishes.
                frmEsp.DoDragDrop(lstCli, DragDropEffects.Copy);
            }
        }

        private void btnMaisFiltros_Click(object sender, EventArgs e)
        {
            // Places the filter dialog at the screen position of the button's top-left corner.
            Point onScreen = new Point(0, 0);
            Point location = frmEsp.btnMaisFiltros.PointToScreen(onScreen);
            dlgFiltroAlunos.Left = location.X;
            dlgFiltroAlunos.Top = location.Y;

            dlgFiltroAlunos.BackColor = frmEsp.BackColor;
            dlgFiltroAlunos.ShowDialog();

            // The students are queried again only when the dialog reports a change, and the
            // current text filter is then applied to the new list.
            if (dlgFiltroAlunos.Alterou)
            {
                _lstClientesOriginal = GetClientList();
                frmEsp.dtgClientes.DataSource = _lstClientesOriginal;
                FiltraAlunosText();
            }
        }
    }


    /// <summary>
    /// Rectangle helpers that enlarge an area so that a border of the given width is centred on its
    /// edge.
    /// </summary>
    public static class IncluirCsLibImage
    {
        /// <summary>
        /// Moves the corner back by half the border and widens each side by the full border;
        /// (10,10,100,50) with border 4 becomes (8,8,104,54).
        /// </summary>
        public static RectangleF GetBorder(Rectangle Area, int BorderSize)
        {
            return new RectangleF((float)Area.X - (float)BorderSize / 2, (float)Area.Y - (float)BorderSize / 2, Area.Width + BorderSize, Area.Height + BorderSize);
        }

        /// <summary>
        /// Same calculation as the Rectangle overload, for a RectangleF area.
        /// </summary>
        public static RectangleF GetBorder(RectangleF Area, int BorderSize)
        {
            return new RectangleF((float)Area.X - (float)BorderSize / 2, (float)Area.Y - (float)BorderSize / 2, Area.Width + BorderSize, Area.Height + BorderSize);
        }
    }

}
