/*
 * Shows suggested lesson rows in a grid, lets the user drop rows or send selected rows back for
 * regeneration, and saves the remaining rows on a background worker. The constructor stores the
 * incoming list, and Load binds it through CarregaGrid, which also fills the total and per-day
 * average labels. Header clicks and deletions rebind the grid with new lists, so GetlstGridAulas
 * always returns whatever list is currently bound. "Marcar aulas" disables the form and hands that
 * list to bgWork. DoWork writes each row's maps and collects the rows that failed, then
 * RunWorkerCompleted reports the outcome and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using blCnhSystem;
using BLBase;
using Dialogos;

namespace CriacaoGradeAulas
{
    public partial class dlgGradeAula : frmBaseSemRibbon
    {
        /// <summary>
        /// Holds the rows the caller should regenerate; it is filled only by
        /// btnGerarNovamente_Click, and btnCancelarAulas_Click empties it before closing.
        /// </summary>
        public List<LinhaGridAulasAluno> lstExcluir { get; set; }
        private List<LinhaGridAulasAluno> lst;
        private NorviTro.Loading ldg;
        /// <summary>
        /// Picks the index adjustment in bgWork_DoWork: 'T' uses MapasAlunosControl and 'P' uses
        /// MapasAlunosPraticoControl; any other value skips the adjustment.
        /// </summary>
        private char Tipo;
        /// <summary>
        /// ClIndex is the last header column clicked and Ascending is its direction; clicking the
        /// same column again flips Ascending, and clicking a different column resets it to true.
        /// </summary>
        int ClIndex = -1;
        bool Ascending = true;

        public dlgGradeAula(List<LinhaGridAulasAluno> lst, char Tipo)
        {
            InitializeComponent();
            // Only the designer columns are shown, each bound through its DataPropertyName.
            this.dtgAulasSugeridas.AutoGenerateColumns = false;
            this.lst = lst;
            this.lstExcluir = new List<LinhaGridAulasAluno>();
            this.Tipo = Tipo;
        }

        private void dlgGradeAula_Load(object sender, EventArgs e)
        {
            CarregaGrid(lst);
        }

        private void btnCancelarAulas_Click(object sender, EventArgs e)
        {
            lstExcluir.Clear();
            Close();
        }

        /// <summary>
        /// Casts DataSource back to List, which holds because CarregaGrid and the header sort only
        /// ever bind List instances; because the bound instance itself is returned, checkbox edits
        /// to Selecionado are visible here.
        /// </summary>
        public List<LinhaGridAulasAluno> GetlstGridAulas()
        {
            if (dtgAulasSugeridas.DataSource == null) { return new List<LinhaGridAulasAluno>(); }
            else { return (List<LinhaGridAulasAluno>)dtgAulasSugeridas.DataSource; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            var x = GetlstGridAulas().Where(p => p.Selecionado == true).ToList();
            if (x.Count > 0)
            {
                // Rebinds only the unchecked rows, so checked rows are dropped from the grid
                // without being added to lstExcluir.
                var y = GetlstGridAulas().Where(p => p.Selecionado == false).ToList();
                CarregaGrid(y);
            }
            else
            {
                DialogosCl.Show("Nenhuma linha selecionada.", "Atenção", BackColor, TpDialogo.Aviso, this);
            }
            x.Clear();
        }

        private void CarregaGrid(List<LinhaGridAulasAluno> lst)
        {
            // Reassigning the parameter sorts a new list by Data, then DesDiciplinaCarro, leaving
            // the caller's list order untouched.
            lst = lst.OrderBy(p => p.Data).ThenBy(p => p.DesDiciplinaCarro).ToList();
            BindingList<LinhaGridAulasAluno> ax = new BindingList<LinhaGridAulasAluno>();
            foreach (LinhaGridAulasAluno yy in lst)
            {
                ax.Add(yy);
            }
            // Clearing DataSource first makes the grid release its current binding before the new
            // list is attached.
            dtgAulasSugeridas.DataSource = null;

            dtgAulasSugeridas.DataSource = lst;

            lblVTotalAulas.Text = lst.Count.ToString();
            int dias = lst.GroupBy(p => p.Data).Count();
            // Divides the row count by the number of distinct dates and rounds with Math.Round's
            // default rounding to even; for example, 7 rows over 3 days gives 2, and 5 rows over 2
            // days (2.5) also gives 2. An empty list shows 0 instead of dividing by zero.
            lblvMediaPorDia.Text = (dias > 0 ? (int)Math.Round((Double)lst.Count / dias) : 0).ToString();
        }

        private void dtgAulasSugeridas_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 confirms the click was on the header row.
            if (e.Button == MouseButtons.Left && e.RowIndex == -1)
            {
                if (ClIndex == e.ColumnIndex)
                {
                    Ascending = !Ascending;
                }
                else
                {
                    Ascending = true;
                }

                ClIndex = e.ColumnIndex;
                var bindingList = GetlstGridAulas();
                // Indexes 1 to 5 follow the designer column order: Data, SalaVeiculo, HoraInicio,
                // HoraFim and the hidden DesDiciplinaCarro. Clicking the checkbox column (index 0)
                // keeps the current order but still updates the sort state and rebinds.
                if (e.ColumnIndex == 1)
                {
                    if (Ascending) { bindingList = bindingList.OrderBy(p => p.Data).ToList(); }
                    else { bindingList = bindingList.OrderByDescending(p => p.Data).ToList(); }
                }
                else if (e.ColumnIndex == 2)
                {
                    if (Ascending) { bindingList = bindingList.OrderBy(p => p.SalaVeiculo).ToList(); }
                    else { bindingList = bindingList.OrderByDescending(p => p.SalaVeiculo).ToList(); }
                }
                else if (e.ColumnIndex == 3)
                {
                    if (Ascending) { bindingList = bindingList.OrderBy(p => p.HoraInicio).ToList(); }
                    else { bindingList = bindingList.OrderByDescending(p => p.HoraInicio).ToList(); }
                }
                else if (e.ColumnIndex == 4)
                {
                    if (Ascending) { bindingList = bindingList.OrderBy(p => p.HoraFim).ToList(); }
                    else { bindingList = bindingList.OrderByDescending(p => p.HoraFim).ToList(); }
                }
                else if (e.ColumnIndex == 5)
                {
                    if (Ascending) { bindingList = bindingList.OrderBy(p => p.DesDiciplinaCarro).ToList(); }
                    else { bindingList = bindingList.OrderByDescending(p => p.DesDiciplinaCarro).ToList(); }
                }
                else if (e.ColumnIndex == 6)
                {
                    if (Ascending) { bindingList = bindingList.OrderBy(p => p.AulasRealizadas).ToList(); }
                    else { bindingList = bindingList.OrderByDescending(p => p.AulasRealizadas).ToList(); }
                }
                else if (e.ColumnIndex == 7)
                {
                    if (Ascending) { bindingList = bindingList.OrderBy(p => p.AulasNecessarias).ToList(); }
                    else { bindingList = bindingList.OrderByDescending(p => p.AulasNecessarias).ToList(); }
                }
                else if (e.ColumnIndex == 8)
                {
                    if (Ascending) { bindingList = bindingList.OrderBy(p => p.AulaFaltantes).ToList(); }
                    else { bindingList = bindingList.OrderByDescending(p => p.AulaFaltantes).ToList(); }
                }

                dtgAulasSugeridas.DataSource = null;
                dtgAulasSugeridas.DataSource = bindingList;
            }
        }

        private void btnGerarNovamente_Click(object sender, EventArgs e)
        {
            this.lstExcluir.Clear();
            // A new list of the checked rows replaces lstExcluir; the Retry result tells the
            // caller to regenerate them. If nothing is checked, the list stays empty and the
            // dialog remains open.
            this.lstExcluir = GetlstGridAulas().Where(p => p.Selecionado == true).ToList();

            if (this.lstExcluir.Count > 0)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                this.Close();
            }
            else
            {
                DialogosCl.Show("Nenhuma linha selecionada.", "Atenção", BackColor, TpDialogo.Aviso, this);
            }
        }

        private void btnMarcarAulas_Click(object sender, EventArgs e)
        {
            // The form stays disabled until bgWork_RunWorkerCompleted re-enables it; the list
            // travels wrapped in an object array that DoWork unpacks at index 0.
            ldg = NorviTro.Loading.ShowLoading(this, NorviTro.LoadingType.Progress);
            Enabled = false;
            this.bgWork.RunWorkerAsync(new object[] { this.GetlstGridAulas() });
        }

        private void bgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            List<LinhaGridAulasAluno> LinhasGrid = (List<LinhaGridAulasAluno>)((object[])e.Argument)[0];
            string retorno = string.Empty;
            MapasAulasPraticoControl MapPraticos = new MapasAulasPraticoControl();
            MapasAulasControl Maptericos = new MapasAulasControl();
            int Result = 0;
            List<int> MapasModificados = new List<int>();
            // For each row, writes the theoretical map and then the practical map when present.
            // Result keeps the return value of the last write, and a Result of 0 or a thrown
            // exception adds the row to the failure text.
            foreach (LinhaGridAulasAluno rr in LinhasGrid)
            {
                try
                {
                    if (rr.Mapa != null)
                    {
                        Result = Maptericos.write(rr.Mapa);
                        // Each map ID is recorded once, so AcertaIndicesMapasAulas receives no
                        // duplicates.
                        if (!MapasModificados.Any(p => p == rr.Mapa.IDMapas)) { MapasModificados.Add(rr.Mapa.IDMapas); }
                    }
                    if (rr.MapaPratico != null)
                    {
                        Result = MapPraticos.write(rr.MapaPratico);
                        if (!MapasModificados.Any(p => p == rr.MapaPratico.IDMapasPratico)) { MapasModificados.Add(rr.MapaPratico.IDMapasPratico); }
                    }
                    if (Result == 0)
                    {
                        retorno += string.Format("\r\n- Data:{0} Hora Início:{1} Hora Fim:{2}", rr.Data.ToString("dd/MM/yyyy"), rr.HoraInicio, rr.HoraFim);
                    }
                }
                catch
                {
                    retorno += string.Format("\r\n- Data:{0} Hora Início:{1} Hora Fim:{2}", rr.Data.ToString("dd/MM/yyyy"), rr.HoraInicio, rr.HoraFim);
                }
            }

            // Index adjustment runs only when at least one map was written.
            if (Tipo == 'T' && MapasModificados.Count > 0) { new MapasAlunosControl().AcertaIndicesMapasAulas(MapasModificados.ToArray()); }
            else if (Tipo == 'P' && MapasModificados.Count > 0) { new MapasAlunosPraticoControl().AcertaIndicesMapasAulas(MapasModificados.ToArray()); }

            // An empty string means every row was written successfully.
            e.Result = retorno;
        }

        private void bgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.ldg != null){ NorviTro.Loading.HideLoading(ldg); }
            Enabled = true;
            // An exception that escapes DoWork arrives here; its message is shown and the dialog
            // still closes with OK.
            if (e.Error != null)
            {
                DialogosCl.Show(e.Error.Message, "Atenção", BackColor, TpDialogo.Aviso, this);
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            string retorno = (string)e.Result;
            // A non-empty result lists each failed row by date and times, and the dialog closes
            // with OK whether or not some rows failed.
            if (retorno != String.Empty)
            {
                retorno = string.Format("Hoveram problemas ao criar as aulas abaixo:{0}", retorno);
                retorno += string.Format("\r\nVerifique se o horário não foi ocupado por outro operador durante o processamento.\r\nSe não for o caso entre em contato com o suporte.");
                DialogosCl.Show(retorno, "Atenção", BackColor, TpDialogo.Aviso, this);
            }
            else { DialogosCl.Show("Aulas criadas com sucesso", "Sucesso", BackColor, TpDialogo.Aviso, this); }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
