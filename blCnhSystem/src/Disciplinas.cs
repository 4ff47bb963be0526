/*
 * Holds one discipline record that DisciplinasControl fills from database rows. Its Materias list
 * is loaded on demand through DisciplinasMateriasControl and reloaded whenever the primary key
 * changes.
 */
namespace blCnhSystem
{
    using System.Collections.Generic;
    using Util.Annotations;
    using BLBase;
    using dbCnhSystem;

    public class Disciplinas : Regulamentavel
    {
        /// <summary>
        /// Primary key that _MateriasDisciplina was last loaded for; compared with GetPK() to tell
        /// whether the cache is stale.
        /// </summary>
        private int _IdDisciplinaGet;
        private List<Materias> _MateriasDisciplina;

        public Disciplinas()
        {
            this.IDDisciplinas = 0;
            this.Descricao = "";
            this.IDServicos = 0;
            this.CargaHoraria = 0;
            this.IDDisciplinas_New = 0;
            this.CargaHorariaConcluida = "";
            this.Regulamentado = false;
            Descricao = string.Empty;
            this.DescricaoRegulamentada = string.Empty;

            // Goes through the setter, so the cache is non-null while _IdDisciplinaGet is still 0;
            // as long as the key stays 0, the getter returns this empty list without a query.
            this.MateriasDisciplina = new List<Materias>();
        }

        public int IDDisciplinas { get; set; }

        public string Descricao { get; set; }

        public int IDServicos { get; set; }

        public int CargaHoraria { get; set; }

        public int IDDisciplinas_New { get; set; }

        public string CargaHorariaConcluida { get; set; }

        public string DescricaoRegulamentada { get; set; }

        [IsComparable(false)]
        public string DescricaoServico { get; set; }

        private string _DisciplinaServico = "";
        [IsComparable(false)]
        public string DisciplinaServico
        {
            get
            {
                // Builds the text and caches it on the first read while the field is empty. For
                // example, Descricao "A" and DescricaoServico "B" give "A (B)"; later edits are
                // not reflected.
                return (_DisciplinaServico = (_DisciplinaServico == "") ? Descricao + " (" + DescricaoServico + ")" : _DisciplinaServico);
            }
            set { _DisciplinaServico = value; }
        }


        [IsComparable(false)]
        public List<Materias> MateriasDisciplina
        {
            get
            {
                // Reloads when nothing is cached or the key has changed: after SetPK(5), the next
                // read queries materias for 5 and records 5.
                if (_MateriasDisciplina == null || _IdDisciplinaGet != GetPK())
                {
                    _MateriasDisciplina = new DisciplinasMateriasControl().GetMateriasByDisciplinas(GetPK());
                    _IdDisciplinaGet = GetPK();
                }
                return _MateriasDisciplina;
            }
            set { _MateriasDisciplina = value; }
        }

        public string getNomeClasse()
        {
            return "Disciplinas";
        }

        public override string GetDescription()
        {
            // Has no space before the parenthesis, so it gives "A(B)", unlike ToString's "A (B)".
            return Descricao + "(" + DescricaoServico + ")";
        }

        public override int GetPK()
        {
            return this.IDDisciplinas;
        }

        public override void SetPK(int Valor)
        {
            this.IDDisciplinas = Valor;
        }

        public override object[] GetValues()
        {
            // CargaHorariaConcluida, DescricaoServico and Regulamentado are not part of these
            // values.
            return new object[]{
                    this.IDDisciplinas,
                    this.Descricao,
                    this.IDServicos,
                    this.CargaHoraria,
                    this.IDDisciplinas_New,
                    this.DescricaoRegulamentada
            };
        }

        public override string ToString()
        {
            return Descricao + " (" + DescricaoServico + ")";
        }

        [IsComparable(false)]
        public override bool Regulamentado { get; set; }

        public override string FieldRegName
        {
            get { return "regulamentado"; }
        }
    }
}
