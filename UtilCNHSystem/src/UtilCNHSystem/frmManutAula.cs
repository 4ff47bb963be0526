using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using blCnhSystem;
using Dialogos;

namespace UtilCNHSystem
{
    /// <summary>
    /// Abertura e fechamento de uma aula do mapa (teórica ou prática), com a chamada dos alunos.
    /// Sem registro da aula, "Abrir aula" grava a aula (aulas_tbl) e a abertura de cada aluno
    /// marcado presente (aulas_alunos_tbl), com a hora atual. Com a aula aberta, "Fechar aula" grava
    /// o fechamento da aula e dos alunos marcados. Aula já fechada: só mostra. Returns OK after a
    /// write, so the caller re-reads the lesson.
    /// </summary>
    public class frmManutAula : dlgBase
    {
        private readonly char _tipo;
        private readonly MapasAulas _mapaAula;
        private readonly MapasAulasPratico _mapaAulaPratico;
        private readonly List<Clientes> _alunos;
        private readonly List<MapasAlunos> _mapAlunos;
        private readonly List<MapasAlunosPratico> _mapAlunosPratico;
        private readonly DateTime _data;
        private readonly string _horaFim;
        private readonly int _idUsuario;
        private Aulas _aula;
        private List<AulasAlunos> _aulasAlunos = new List<AulasAlunos>();
        private List<Clientes> _alunosGrade = new List<Clientes>();

        internal Label lblAula;
        internal Label lblSituacao;
        internal DataGridView dgvAlunos;

        /// <summary>Aula teórica.</summary>
        public frmManutAula(MapasAulas mapaAula, List<Clientes> alunos, List<MapasAlunos> mapAlunos, DateTime data, string horaFim, int idUsuario)
            : this('T', alunos, data, horaFim, idUsuario)
        {
            _mapaAula = mapaAula;
            _mapAlunos = mapAlunos;
        }

        /// <summary>Aula prática.</summary>
        public frmManutAula(MapasAulasPratico mapaAulaPratico, List<Clientes> alunos, List<MapasAlunosPratico> mapAlunosPratico, DateTime data, string horaFim, int idUsuario)
            : this('P', alunos, data, horaFim, idUsuario)
        {
            _mapaAulaPratico = mapaAulaPratico;
            _mapAlunosPratico = mapAlunosPratico;
        }

        /// <summary>
        /// The public constructors set the map fields only after this runs, so nothing here may
        /// read _mapaAula or _mapaAulaPratico.
        /// </summary>
        private frmManutAula(char tipo, List<Clientes> alunos, DateTime data, string horaFim, int idUsuario)
        {
            _tipo = tipo;
            _alunos = alunos ?? new List<Clientes>();
            _data = data;
            _horaFim = horaFim;
            _idUsuario = idUsuario;

            ClientSize = new Size(470, 296);
            lblAula = new Label { Location = new Point(12, 30), Size = new Size(446, 32) };
            lblSituacao = new Label { Location = new Point(12, 64), Size = new Size(446, 16), Font = new Font(Font, FontStyle.Bold) };
            dgvAlunos = GradeAlunos.Cria(new Point(12, 84), new Size(446, 170), "Presente");
            Controls.Add(lblAula);
            Controls.Add(lblSituacao);
            Controls.Add(dgvAlunos);
            Text = "Aula";
            btnConcluido.Location = new Point(9, 264);
            btnCancelar.Location = new Point(376, 264);
            btnConcluido.Size = new Size(100, 23);
            btnConcluido.Click += btnConcluido_Click;
        }

        private int IdMapaAula
        {
            // Only the map of the lesson's own type is set; the other stays null.
            get { return _tipo == 'T' ? _mapaAula.GetPK() : _mapaAulaPratico.GetPK(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The lesson is read on Load, once the constructors have set the map.
            CarregaAula();
        }

        /// <summary>
        /// Reads the lesson of the map and shows what can be done with it: open (no record), close
        /// (opened, not closed) or nothing (closed).
        /// </summary>
        public void CarregaAula()
        {
            AulasControl actr = new AulasControl();
            // With no record, a new Aulas with IDAulas 0 stands for "not opened".
            _aula = (_tipo == 'T' ? actr.GetAulasByIdMapaAulas(IdMapaAula) : actr.GetAulasByIdMapaAulasPratico(IdMapaAula)) ?? new Aulas();
            // Student records can exist only for a lesson that has been written.
            _aulasAlunos = _aula.IDAulas > 0 ? new AulasAlunosControl().GetAulasAlunosByIdAulasList(_aula.IDAulas) : new List<AulasAlunos>();

            string instrutor = _tipo == 'T' ? _mapaAula.Instrutor.Nome : _mapaAulaPratico.Instrutor.Nome;
            string detalhe = _tipo == 'T'
                ? "Disciplina: " + (_mapaAula.Disciplina == null ? "" : _mapaAula.Disciplina.Descricao)
                : "Veículo: " + _mapaAulaPratico.Placa;
            string inicio = _tipo == 'T' ? _mapaAula.HoraInicio : _mapaAulaPratico.HoraInicio;
            lblAula.Text = string.Format("Aula {0} de {1} das {2} às {3}\r\nInstrutor: {4}   {5}",
                _tipo == 'T' ? "teórica" : "prática", _data.ToShortDateString(), inicio, _horaFim, instrutor, detalhe);

            // Opening lists the present students; closing lists those who opened the lesson.
            _alunosGrade = _aula.IDAulas == 0 ? _alunos
                : _alunos.Where(a => _aulasAlunos.Any(aa => aa.IDClientes == a.IDClientes)).ToList();
            dgvAlunos.Rows.Clear();
            foreach (Clientes aluno in _alunosGrade)
                dgvAlunos.Rows.Add(aluno.Nome, true);

            if (_aula.IDAulas == 0)
            {
                lblAcao.Text = "Abertura da aula";
                lblSituacao.Text = "Aula não aberta.";
                btnConcluido.Text = "Abrir aula";
            }
            else if (_aula.DataHoraFechamento == DateTime.MinValue)
            {
                lblAcao.Text = "Fechamento da aula";
                lblSituacao.Text = "Aula aberta em " + _aula.DataHoraAbertura.ToString("dd/MM/yyyy HH:mm") + ".";
                btnConcluido.Text = "Fechar aula";
            }
            else
            {
                lblAcao.Text = "Aula encerrada";
                lblSituacao.Text = "Aula aberta em " + _aula.DataHoraAbertura.ToString("dd/MM/yyyy HH:mm") +
                    " e fechada em " + _aula.DataHoraFechamento.ToString("dd/MM/yyyy HH:mm") + ".";
                btnConcluido.Text = "Fechar aula";
                // Once the lesson is closed, the button is disabled and the grid is read-only, so
                // nothing more is written.
                btnConcluido.Enabled = false;
                dgvAlunos.ReadOnly = true;
            }
        }

        private void btnConcluido_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox still being edited, so its current value is the one read.
            dgvAlunos.EndEdit();
            // Row i matches _alunosGrade[i] because the rows were added from that list in the same
            // order.
            List<Clientes> presentes = _alunosGrade.Where((a, i) => GradeAlunos.Marcado(dgvAlunos.Rows[i], 1)).ToList();
            if (presentes.Count == 0)
            {
                DialogosCl.Show("Marque ao menos um aluno presente.", "Atenção", BackColor, TpDialogo.Atencao, this);
                return;
            }

            // One timestamp is shared by the lesson and every student record of the same action.
            DateTime agora = CnhSystemUtil.GetDataAtual();
            if (_aula.IDAulas == 0)
                AbreAula(presentes, agora);
            else
                FechaAula(presentes, agora);

            // OK is returned only after a write.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void AbreAula(List<Clientes> presentes, DateTime agora)
        {
            if (_tipo == 'T')
            {
                _aula.IDColaboradoresInstrutor = _mapaAula.Instrutor.GetPK();
                _aula.IDDisciplinas = _mapaAula.Disciplina.GetPK();
                _aula.IDMapas = _mapaAula.IDMapas;
                _aula.IdMapasAulas = _mapaAula.GetPK();
                _aula.IDUsuarios = _mapaAula.IDUsuarios;
                // The room is read from the Mapas record the lesson belongs to.
                _aula.IDSalas = ((Mapas)new MapasControl().getById(_mapaAula.IDMapas)).Sala.GetPK();
                _aula.Placa = string.Empty;
            }
            else
            {
                _aula.IDColaboradoresInstrutor = _mapaAulaPratico.Instrutor.GetPK();
                _aula.IdMapasPratico = _mapaAulaPratico.IDMapasPratico;
                _aula.IdMapasAulasPratico = _mapaAulaPratico.GetPK();
                _aula.IDUsuarios = _mapaAulaPratico.IDUsuarios;
                _aula.IDVeiculos = _mapaAulaPratico.IDVeiculos;
                _aula.Placa = _mapaAulaPratico.Placa;
            }
            _aula.Tipo = _tipo;
            _aula.DataHoraAbertura = agora;
            AulasControl actr = new AulasControl();
            // The key returned by write is stored before the students are written, because each
            // student's IDAulas is taken from it.
            _aula.SetPK(actr.write(_aula));

            // A missing UTILIZA_AULA_AUTOMATICAMENTE counts as "S": the lesson goes to the student's process.
            string utiliza = new ParametrosControl().GetValorByChave("UTILIZA_AULA_AUTOMATICAMENTE", _idUsuario);
            bool vinculaProcesso = string.IsNullOrEmpty(utiliza) || utiliza == "S";
            int qtdAulas = _tipo == 'T' ? _mapaAula.QtdAulas : _mapaAulaPratico.QtdAulas;

            AulasAlunosControl aactr = new AulasAlunosControl();
            foreach (Clientes cli in presentes)
            {
                AulasAlunos aa = new AulasAlunos();
                aa.IDAulas = _aula.GetPK();
                aa.IDClientes = cli.GetPK();
                aa.IDDisciplinas = _aula.IDDisciplinas;
                aa.IDSalas = _aula.IDSalas;
                aa.IDUsuarios = _aula.IDUsuarios;
                aa.IDVeiculos = _aula.IDVeiculos;
                aa.Placa = _aula.Placa;
                aa.Tipo = _aula.Tipo;
                // A map QtdAulas of zero or less counts as one lesson, so 0 gives 1 and 2 gives 2.
                aa.QtdAulas = qtdAulas > 0 ? qtdAulas : 1;
                if (_tipo == 'T')
                {
                    // The caller's list is used when given. Otherwise it is read again for each
                    // student. A student with no map row gets an empty MapasAlunos, so its ids
                    // keep their defaults.
                    MapasAlunos mpa = (_mapAlunos ?? new MapasAlunosControl().GetMapasAlunosByIdMapasAulas(IdMapaAula))
                        .FirstOrDefault(m => m.IDClientes == cli.IDClientes) ?? new MapasAlunos();
                    aa.IDMapasAlunos = mpa.GetPK();
                    aa.IDMaterias = mpa.IDMaterias;
                    // When vinculaProcesso is false, IDProcessos keeps its default.
                    if (vinculaProcesso) aa.IDProcessos = mpa.IDProcessos;
                }
                else
                {
                    MapasAlunosPratico mpap = (_mapAlunosPratico ?? new MapasAlunosPraticoControl().GetMapasAlunosByIdMapasAulas(IdMapaAula))
                        .FirstOrDefault(m => m.IDClientes == cli.IDClientes) ?? new MapasAlunosPratico();
                    aa.IDMapasAlunosPratico = mpap.GetPK();
                    if (vinculaProcesso) aa.IDProcessos = mpap.IDProcessos;
                }
                aa.DataHoraAbertura = agora;
                aactr.write(aa);
            }
        }

        private void FechaAula(List<Clientes> presentes, DateTime agora)
        {
            // The lesson is closed first, then its students.
            _aula.DataHoraFechamento = agora;
            new AulasControl().write(_aula);

            // Students not marked present at the close keep no closing time.
            AulasAlunosControl aactr = new AulasAlunosControl();
            // In close mode the grid lists only students who opened the lesson, so each one marked
            // present has a record here.
            foreach (AulasAlunos aa in _aulasAlunos.Where(aa => presentes.Any(p => p.IDClientes == aa.IDClientes)))
            {
                aa.DataHoraFechamento = agora;
                aactr.write(aa);
            }
        }
    }
}
