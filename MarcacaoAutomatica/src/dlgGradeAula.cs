/*
 * Shows a list of suggested lesson rows in a grid, lets the user tick rows to drop or regenerate
 * them, and finally writes every remaining row as a student booking in a theoretical or practical
 * map. The list bound to the grid is the shared state: each button reads it through
 * GetlstGridAulas, and CarregaGrid or a header sort replaces it. Regeneration adds the ticked rows
 * to lstExcluirGeral and runs bgWork, which calls GerarGradeAula with the unticked rows and every
 * exclusion so far, then rebinds the result. Marking runs bgWork2, which counts rows it could not
 * write, and the form closes afterwards. The form stays disabled, with a loading indicator shown,
 * from the click until the worker's completed handler runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using blCnhSystem;
using NorviTro;
using Util;
using Dialogos;
using BLBase;
using MenuBase;

namespace MarcacaoAutomatica
{
    public partial class dlgGradeAula : BaseForm.frmBaseSemRibbon
    {
        /// <summary>
        /// Rows passed in by the caller; bound to the grid when the form loads.
        /// </summary>
        List<LinhaGridAulasAluno> lstOriginal = null;
        MarcacaoAutomaticaControl ojbControl = null;
        /// <summary>
        /// Scheduling context; supplies IdClientes and IdProcessos for every booking written and is
        /// passed to GerarGradeAula.
        /// </summary>
        blCnhSystem.MarcacaoAutomatica obj = null;
        /// <summary>
        /// Loading indicator handle, assigned when a worker starts and hidden in that worker's
        /// completed handler; it is null until the first worker starts.
        /// </summary>
        Loading ldn = null;

        /// <summary>
        /// Collects every row ticked for exclusion or regeneration during the dialog's life. It is
        /// never cleared and not deduplicated, so each regeneration also receives all earlier
        /// exclusions, and a row ticked twice appears twice.
        /// </summary>
        List<LinhaGridAulasAluno> lstExcluirGeral = null;

        /// <summary>
        /// bgWork regenerates the ticked rows and bgWork2 writes the bookings; each has its own
        /// DoWork and RunWorkerCompleted pair, wired in the constructor.
        /// </summary>
        BackgroundWorker bgWork;
        BackgroundWorker bgWork2;

        public dlgGradeAula(List<LinhaGridAulasAluno> lst, blCnhSystem.MarcacaoAutomatica obj)
        {
            // Designer controls must exist before the grid and the workers below are configured.
            InitializeComponent();

            // Without this the grid would add a column for each property; only the designer
            // columns are shown, bound through their DataPropertyName.
            dtgAulasSugeridas.AutoGenerateColumns = false;

            lstOriginal = lst;
            ojbControl = new blCnhSystem.MarcacaoAutomaticaControl();

            this.obj = obj;


            lstExcluirGeral = new List<LinhaGridAulasAluno>();
            bgWork = new BackgroundWorker();
            bgWork2 = new BackgroundWorker();

            bgWork.DoWork +=new DoWorkEventHandler(bgWork_DoWork);
            bgWork.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(bgWork_RunWorkerCompleted);

            bgWork2.DoWork += new DoWorkEventHandler(bgWork2_DoWork);
            bgWork2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWork2_RunWorkerCompleted);

            // Each value is read by key for the current user and parsed to int, and each call
            // creates a new ParametrosControl. Capacidade is the student limit checked for
            // practical maps in bgWork2_DoWork.
            ID_ITENS_AULA_PRATICA = Util.Util.ParseInt(new ParametrosControl().GetValorByChave("ID_ITENS_AULA_PRATICA", VariaveisSistema.IdUsuarios));
            ID_ITENS_AULA_PRATICA_ONIBUS = Util.Util.ParseInt(new ParametrosControl().GetValorByChave("ID_ITENS_AULA_PRATICA_ONIBUS", VariaveisSistema.IdUsuarios));
            ID_ITENS_AULA_PRATICA_AUTOMOVEL = Util.Util.ParseInt(new ParametrosControl().GetValorByChave("ID_ITENS_AULA_PRATICA_AUTOMOVEL", VariaveisSistema.IdUsuarios));
            ID_ITENS_AULA_PRATICA_MOTO = Util.Util.ParseInt(new ParametrosControl().GetValorByChave("ID_ITENS_AULA_PRATICA_MOTO", VariaveisSistema.IdUsuarios));
            ID_ITENS_AULA_PRATICA_CAMINHAO = Util.Util.ParseInt(new ParametrosControl().GetValorByChave("ID_ITENS_AULA_PRATICA_CAMINHAO", VariaveisSistema.IdUsuarios));
            ID_ITENS_AULA_TEORICA = Util.Util.ParseInt(new ParametrosControl().GetValorByChave("ID_ITENS_AULA_TEORICA", VariaveisSistema.IdUsuarios));
            ID_ITENS_CURSO_LEGISLACAO = Util.Util.ParseInt(new ParametrosControl().GetValorByChave("ID_ITENS_CURSO_LEGISLACAO", VariaveisSistema.IdUsuarios));
            Capacidade = Util.Util.ParseInt(new ParametrosControl().GetValorByChave("CAPACIDADE_MAPA_AULA_PRATICA", VariaveisSistema.IdUsuarios));
        }

        #region Métodos

        /// <summary>
        /// O background workre encerrou as alocações das aulas do aluno
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWork2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The indicator is hidden and the form re-enabled before any message, so the dialog
            // box is not shown over a disabled form.
            if (ldn != null)
            {
                Loading.HideLoading(ldn);
            }

            Enabled = true;

            if (e.Error != null)
            {
                // On error nothing is reported as marked and the form stays open.
                DialogosCl.Show(e.Error.Message, "Atenção", this.BackColor, TpDialogo.Informacao, this);
                return;
            }

            // The int that bgWork2_DoWork stored; the cast is only reached when there was no
            // error.
            int emptyCount = (int)e.Result;

            // Example: 5 rows where 2 maps were already full gives emptyCount 2, so the warning is
            // shown instead of the success message.
            if (emptyCount > 0)
            {
                DialogosCl.Show("Nem todos os mapas do foram gerados." + "\r\n" + "Efetue a marcação automática novamente para preencher esses horários.", "Atenção", this.BackColor, TpDialogo.Informacao, this);
            }
            else
            {
                DialogosCl.Show("Todos os horários do aluno foram marcados corretamente.", "Sucesso", this.BackColor, TpDialogo.Informacao, this);
            }
            // Closes after both partial and full success, but not after an error, which returned
            // above.
            this.Close();
        }

        /// <summary>
        /// Aloca as aulas no aluno teórico ou prático
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWork2_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sorting by IdMapa groups rows of the same map, so the cached map lookups below
            // reload only when the id changes; ids 7, 7, 9 cause two loads instead of three.
            List<LinhaGridAulasAluno> lst = ((List<LinhaGridAulasAluno>)e.Argument).OrderBy(p => p.IdMapa).ToList<LinhaGridAulasAluno>();
            blCnhSystem.Mapas map = null;
            blCnhSystem.MapasControl control = new blCnhSystem.MapasControl();

            MapasAlunos objMapasAlunos;

            MapasAlunosControl mapControl = new MapasAlunosControl();
            int emptyCount = 0;

            MapasPratico objMapsPrat = null;
            MapasPraticoControl objMapsContrl = new MapasPraticoControl();

            MapasAlunosPratico objMapsAlunosPrat;
            MapasAlunosPraticoControl mapAlunosPratControl = new MapasAlunosPraticoControl();

            // One timestamp is shared by every booking written in this run.
            DateTime dtHoje = Functions.GetDataHoraAtual();

            foreach (LinhaGridAulasAluno dt in lst)
            {
                // Rows with Tipo "T" go to MapasAlunos; any other Tipo value is handled by the
                // practical branch.
                if (dt.Tipo == "T")
                {
                    // Reuses the previous map while consecutive rows share its id.
                    if (map == null || map.IDMapas != dt.IdMapa)
                    {
                        map = (blCnhSystem.Mapas)control.getById(dt.IdMapa);
                    }

                    // The room's vacancy count comes from the freshly loaded map, but the current
                    // student count comes from the row's own Mapa. Example: 20 vacancies and 20
                    // students means the row is skipped and counted as not written.
                    if (map.Sala.QuantidadeVagas <= dt.Mapa.mpAlunos.Count)
                    {
                        emptyCount++;
                        continue;
                    }

                    objMapasAlunos = new MapasAlunos()
                    {
                        IDClientes = obj.IdClientes,
                        IDDisciplinas = dt.Mapa.Disciplina.IDDisciplinas,
                        DataHoraInclusao = dtHoje,
                        IDMapas = dt.Mapa.IDMapas,
                        IDMapasAlunos = 0,
                        IDMapasAulas = dt.Mapa.IDMapasAulas,
                        IDMaterias = 0,
                        IDOperadores = VariaveisSistema.idOperador,
                        IDOperadoresInclusao = VariaveisSistema.idOperador,
                        IDProcessos = obj.IdProcessos,
                        IDUsuarios = VariaveisSistema.IdUsuarios
                    };

                    // A write result of 0 is counted as a booking that was not made; the loop
                    // continues with the next row.
                    if (mapControl.write(objMapasAlunos) == 0)
                    {
                        emptyCount++;
                    }
                }
                else
                {
                    // Reloads the practical map only when the id differs from the one cached for
                    // the previous practical row.
                    if (objMapsPrat == null || objMapsPrat.IDMapasPratico != dt.IdMapa)
                    {
                        objMapsPrat = (blCnhSystem.MapasPratico)objMapsContrl.getById(dt.IdMapa);
                    }

                    // Verifica capacidade do mapa
                    if (Capacidade <= dt.MapaPratico.mpAlunos.Count)
                    {
                        emptyCount++;
                        continue;
                    }

                    // Vehicle and practical lesson ids come from the row's MapaPratico, and the
                    // map id from the row itself.
                    objMapsAlunosPrat = new MapasAlunosPratico()
                    {
                        IDClientes = obj.IdClientes,
                        IDVeiculos = dt.MapaPratico.IDVeiculos,
                        DataHoraInclusao = dtHoje,
                        IDMapasPratico = dt.IdMapa,
                        IDMapasAulasPratico = dt.MapaPratico.IDMapasAulasPratico,
                        IDMapasAlunosPratico = 0,
                        IDOperadores = VariaveisSistema.idOperador,
                        IDOperadoresInclusao = VariaveisSistema.idOperador,
                        IDProcessos = obj.IdProcessos,
                        IDUsuarios = VariaveisSistema.IdUsuarios
                    };

                    // As in the theoretical branch, a result of 0 is counted as not written.
                    if (mapAlunosPratControl.write(objMapsAlunosPrat) == 0)
                    {
                        emptyCount++;
                    }
                }
            }

            // Total of rows skipped for capacity plus rows whose write returned 0; read by
            // bgWork2_RunWorkerCompleted.
            e.Result = emptyCount;
        }

        /// <summary>
        /// Background worker após gerar possíveis conflitos da grade para ser corrigidos pelo usuário
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the grid keeps its current rows; only the indicator and the form state are
            // restored.
            if (e.Error != null)
            {
                if (ldn != null)
                {
                    Loading.HideLoading(ldn);
                }

                Enabled = true;
                DialogosCl.Show(e.Error.Message, "Atenção", this.BackColor, TpDialogo.Informacao, this);
                return;
            }

            // Array of the regenerated rows and the previous row count. It is non-null here
            // because the click handler only starts the worker after adding at least one row to
            // lstExcluirGeral. This local hides the obj field.
            object[] obj = (object[])e.Result;

            List<LinhaGridAulasAluno> lst = (List<LinhaGridAulasAluno>)obj[0];
            CarregaGrid(lst);

            // Example: the grid held 10 rows before regeneration and 8 came back, so the user is
            // warned after the grid has already been rebound.
            if (lst.Count < (int)obj[1])
            {
                DialogosCl.Show("Não possível recalcular todas as aulas com as configurações atuais.", "Atenção", this.BackColor, TpDialogo.Informacao, this);
            }

            if (ldn != null)
            {
                Loading.HideLoading(ldn);
            }

            Enabled = true;
        }

        /// <summary>
        /// Re-aloca em conflito as aulas da grade
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            // The element order must match the array built in btnGerarNovamente_Click: all rows,
            // accumulated exclusions, unticked rows, scheduling context.
            object[] args = (object[])e.Argument;

            List<LinhaGridAulasAluno> All = (List<LinhaGridAulasAluno>)args[0];
            // This local hides the field of the same name, but the array element is the field's
            // own list, passed by reference.
            List<LinhaGridAulasAluno> lstExcluirGeral = (List<LinhaGridAulasAluno>)args[1];
            List<LinhaGridAulasAluno> lstLimpa = (List<LinhaGridAulasAluno>)args[2];
            blCnhSystem.MarcacaoAutomatica obj = (blCnhSystem.MarcacaoAutomatica)args[3];

            e.Result = null;

            if (lstExcluirGeral.Count > 0)
            {
                List<LinhaGridAulasAluno> lstResult;
                // Gets the new full row list through the out parameter; the unticked rows and
                // every exclusion so far are the inputs.
                new blCnhSystem.MarcacaoAutomaticaControl().GerarGradeAula(obj, lstLimpa, lstExcluirGeral, out lstResult);

                foreach (LinhaGridAulasAluno l in lstResult)
                {
                    // Clears the ticks so the new rows start unselected in the grid.
                    l.Selecionado = false;
                }

                // The previous row count travels with the result so the completed handler can tell
                // whether any rows were lost.
                e.Result = new object[] { lstResult, All.Count };
            }
        }

        /// <summary>
        /// Método responsável por colocar as listas a serem excluídas na lista únioca global de exclusão
        /// </summary>
        /// <param name="lst">Lista das aulas a serem deletadas</param>
        private void AddlstExcluir(List<LinhaGridAulasAluno> lst)
        {
            // Creates the list on first use if it is null; the constructor normally creates it
            // already.
            if (lstExcluirGeral == null)
            {
                lstExcluirGeral = new List<blCnhSystem.LinhaGridAulasAluno>();
            }

            lstExcluirGeral.AddRange(lst);
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Carrega dados da tela
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dlgGradeAula_Load(object sender, EventArgs e)
        {
            // Binds the rows given to the constructor.
            CarregaGrid(lstOriginal);
        }

        private void btnCancelarAulas_Click(object sender, EventArgs e)
        {
            // Closes without writing any booking.
            this.Close();
        }

        /// <summary>
        /// Recalcula todas as aulas marcadas pelo aluno e apresenta para o usuário ajustar manualmente
        /// os conflitos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGerarNovamente_Click(object sender, EventArgs e)
        {
            // Filtra as aulas sem conflitos
            List<LinhaGridAulasAluno> All = GetlstGridAulas();
            // Ticks come from the Selecionado property, which is bound to the check box column.
            List<LinhaGridAulasAluno> lstExcluir = All.Where(p => p.Selecionado).ToList<LinhaGridAulasAluno>();

            // Runs before the empty check; an empty selection adds nothing.
            AddlstExcluir(lstExcluir);

            List<LinhaGridAulasAluno> lstLimpa = All.Where(p => !p.Selecionado).ToList<LinhaGridAulasAluno>();

            // With nothing ticked no worker starts and the form stays enabled.
            if (lstExcluir.Count > 0)
            {
                this.Enabled = false;
                ldn = Loading.ShowLoading(this, LoadingType.AlterandoAluno);
                this.bgWork.RunWorkerAsync(new object[] { All, lstExcluirGeral, lstLimpa, obj});
            }
            else
            {
                DialogosCl.Show("Nenhuma linha selecionada.", "Atenção", this.BackColor, TpDialogo.Informacao, this);
            }
        }

        /// <summary>
        /// Obtém a lista atual do DataSource do grid
        /// </summary>
        /// <returns></returns>
        public List<LinhaGridAulasAluno> GetlstGridAulas()
        {
            // With nothing bound, callers get an empty list and can filter it safely.
            if (this.dtgAulasSugeridas.DataSource == null)
            {
                return new List<LinhaGridAulasAluno>();
            }

            // The cast holds because CarregaGrid and the header sort both bind a List of this row
            // type.
            return (List<LinhaGridAulasAluno>)this.dtgAulasSugeridas.DataSource;
        }

        /// <summary>
        /// Remove a seleção de aulas do aluno
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Removes ticked rows from the grid without regenerating, and records them in
            // lstExcluirGeral.
            List<LinhaGridAulasAluno> selected = GetlstGridAulas().Where(p => p.Selecionado).ToList<LinhaGridAulasAluno>();

            // Guarda quais estão para excluir para comparar depois
            AddlstExcluir(selected);

            if (selected.Count > 0)
            {
                // A new list, but it holds the same row objects, so the decrements below change
                // the rows that stay bound.
                List<LinhaGridAulasAluno> All = GetlstGridAulas().Where(p => !p.Selecionado).ToList<LinhaGridAulasAluno>();
                
                foreach (LinhaGridAulasAluno it in selected)
                {
                    // For each removed row, subtracts its QtdAulas from AulasRealizadas of the
                    // matching kept rows. For Tipo "T" these are rows of the same
                    // IDDisciplinas_New with a different IDMapasAulas that start later. Later
                    // means a later date, or the same date with a later start; colons are
                    // stripped, so "08:30" compares as 830. Example: removing a 2-lesson row on
                    // day 10 at 08:00 changes a same-discipline row at 10:00 from 6 to 4. For Tipo
                    // "P", every kept row of that Tipo with a different IDMapasAulasPratico is
                    // decremented, whatever its date.
                    All.Where(p => ((it.Tipo == "T" && p.Mapa.Disciplina.IDDisciplinas_New == it.Mapa.Disciplina.IDDisciplinas_New) || (it.Tipo == "P")) && ((p.Data.Date > it.Data.Date || (p.Data.Date == it.Data.Date) && (Util.Util.ParseInt(p.HoraInicio.Replace(":", string.Empty)) > Util.Util.ParseInt(it.HoraInicio.Replace(":", string.Empty)))) && (it.Tipo == "T" && p.Mapa.IDMapasAulas != it.Mapa.IDMapasAulas)) || it.Tipo == "P" && p.MapaPratico.IDMapasAulasPratico != it.MapaPratico.IDMapasAulasPratico && p.Tipo == it.Tipo).ToList<LinhaGridAulasAluno>().ForEach(x => x.AulasRealizadas -= it.QtdAulas);
                }

                // Binding only the unticked rows drops the ticked ones from the grid; nothing is
                // written to storage here.
                CarregaGrid(All);
            }
            else
            {
                DialogosCl.Show("Nenhuma linha selecionada.", "Atenção", this.BackColor, TpDialogo.Informacao, this);
            }
        }

        /// <summary>
        /// Carrega os dados no Grid
        /// </summary>
        /// <param name="lst"></param>
        private void CarregaGrid(List<LinhaGridAulasAluno> lst)
        {
            // Default order is by date, then by discipline or vehicle description.
            lst = lst.OrderBy(p => p.Data).ThenBy(p => p.DesDiciplinaCarro).ToList<LinhaGridAulasAluno>();
            BindingList<LinhaGridAulasAluno> newList = new BindingList<LinhaGridAulasAluno>();
            foreach ( LinhaGridAulasAluno l in lst )
            {
                newList.Add(l);
            }

            // Clearing DataSource first drops the grid's current binding before the new list is
            // attached.
            dtgAulasSugeridas.DataSource = null;
            dtgAulasSugeridas.DataSource = lst;
        }

        /// <summary>
        /// Marca as aulas do aluno na grade de aulas faltantes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMarcarAulas_Click(object sender, EventArgs e)
        {
            // Every row in the grid is written, ticked or not.
            List<LinhaGridAulasAluno> lst = GetlstGridAulas();

            // An empty grid starts no worker and shows no message.
            if (lst.Count > 0)
            {
                this.ldn = Loading.ShowLoading(this, LoadingType.GerandoMapaGrade);
                this.Enabled = false;
                // The form stays disabled until bgWork2_RunWorkerCompleted re-enables it.
                this.bgWork2.RunWorkerAsync(lst);
            }
        }

        #region Controle de ordenação de colunas

        /// <summary>
        /// Last sorted column index and direction: clicking the same column again reverses the
        /// direction, and a different column starts ascending.
        /// </summary>
        int ClIndex = -1;
        private bool Ascending = true;
        private void dtgAulasSugeridas_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex -1 means the click was on the header row.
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

                // Each branch below builds a new sorted list; the bound list is not sorted in
                // place.
                List<LinhaGridAulasAluno> alc = (List<LinhaGridAulasAluno>)dtgAulasSugeridas.DataSource;

                // Indices follow the designer's column order, 1 Data through 8 AulaFaltantes.
                // Clicking column 0 matches no branch, so the list is rebound unchanged, though
                // the direction still toggles.
                if (e.ColumnIndex == 1)
                {
                    if (Ascending)
                    {
                        alc = alc.OrderBy( p => p.Data).ToList<LinhaGridAulasAluno>();
                    }
                    else
                    {
                        alc = alc.OrderByDescending(p => p.Data).ToList<LinhaGridAulasAluno>();
                    }                    
                }
                else if (e.ColumnIndex == 2)
                {
                    if (Ascending)
                    {
                        alc = alc.OrderBy(p => p.SalaVeiculo).ToList<LinhaGridAulasAluno>();
                    }
                    else
                    {
                        alc = alc.OrderByDescending(p => p.SalaVeiculo).ToList<LinhaGridAulasAluno>();
                    }                    
                }               
                else if (e.ColumnIndex == 3)
                {
                    if (Ascending)
                    {
                        // Start and end times are ordered as text, so this matches time order only
                        // while all values have the same width.
                        alc = alc.OrderBy(p => p.HoraInicio).ToList<LinhaGridAulasAluno>();
                    }
                    else
                    {
                        alc = alc.OrderByDescending(p => p.HoraInicio).ToList<LinhaGridAulasAluno>();
                    }                    
                }
                else if (e.ColumnIndex == 4)
                {
                    if (Ascending)
                    {
                        alc = alc.OrderBy(p => p.HoraFim).ToList<LinhaGridAulasAluno>();
                    }
                    else
                    {
                        alc = alc.OrderByDescending(p => p.HoraFim).ToList<LinhaGridAulasAluno>();
                    }                                        
                }
                else if (e.ColumnIndex == 5)
                {
                    if (Ascending)
                    {
                        alc = alc.OrderBy(p => p.DesDiciplinaCarro).ToList<LinhaGridAulasAluno>();
                    }
                    else
                    {
                        alc = alc.OrderByDescending(p => p.DesDiciplinaCarro).ToList<LinhaGridAulasAluno>();
                    }
                }
                else if (e.ColumnIndex == 6)
                {
                    if (Ascending)
                    {
                        alc = alc.OrderBy(p => p.AulasRealizadas).ToList<LinhaGridAulasAluno>();
                    }
                    else
                    {
                        alc = alc.OrderByDescending(p => p.AulasRealizadas).ToList<LinhaGridAulasAluno>();
                    }
                }
                else if (e.ColumnIndex == 7)
                {
                    if (Ascending)
                    {
                        alc = alc.OrderBy(p => p.AulasNecessarias).ToList<LinhaGridAulasAluno>();
                    }
                    else
                    {
                        alc = alc.OrderByDescending(p => p.AulasNecessarias).ToList<LinhaGridAulasAluno>();
                    }
                }
                else if (e.ColumnIndex == 8)
                {
                    if (Ascending)
                    {
                        alc = alc.OrderBy(p => p.AulaFaltantes).ToList<LinhaGridAulasAluno>();
                    }
                    else
                    {
                        alc = alc.OrderByDescending(p => p.AulaFaltantes).ToList<LinhaGridAulasAluno>();
                    }
                }

                // Clearing first forces the grid to rebind to the sorted list.
                dtgAulasSugeridas.DataSource = null;
                dtgAulasSugeridas.DataSource = alc;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Item ids read from parameters in the constructor; they stay 0 until then.
        /// </summary>
        private int ID_ITENS_AULA_PRATICA = 0;
        private int ID_ITENS_AULA_PRATICA_ONIBUS = 0;
        private int ID_ITENS_AULA_PRATICA_AUTOMOVEL = 0;
        private int ID_ITENS_AULA_PRATICA_MOTO = 0;
        private int ID_ITENS_AULA_PRATICA_CAMINHAO = 0;
        private int ID_ITENS_AULA_TEORICA = 0;
        private int ID_ITENS_CURSO_LEGISLACAO = 0;

        /// <summary>
        /// Student limit for a practical map: a row whose map already has this many students or
        /// more is skipped when bookings are written.
        /// </summary>
        private int Capacidade = 0;
    }
}
