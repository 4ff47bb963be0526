/*
 * Reads discipline rows from dbDisciplinas into Disciplinas objects and enforces the rules for
 * saving and deleting them. Each list method fetches a DataTable and maps every row through
 * ParseSingleRowDataTable, except the per-process query, which uses ParseRowProcesso. A
 * column-name suffix given at construction lets the shared parser read rows whose columns carry
 * that suffix. Validation checks the required fields and, for a saved record, blocks a workload
 * change while classes of the discipline are open. Deletion is refused while MapasAulasControl or
 * AulaAvulsaControl reports classes for it.
 */
namespace blCnhSystem
{
    using System.Collections.Generic;
    using System.Data;
    using BLBase;
    using dbCnhSystem;
    using MenuBase;

    public class DisciplinasControl : ControlMaster
    {
        private dbDisciplinas db = new dbDisciplinas();

        /// <summary>
        /// Appended to every column name in ParseSingleRowDataTable; with the default empty value,
        /// plain names such as "descricao" are read.
        /// </summary>
        private string SulfixoTerceirizado;

        public DisciplinasControl(string SulfixoTerceirizado = "")
        {
            this.SulfixoTerceirizado = SulfixoTerceirizado;
        }

        /// <summary>
        /// Retorna lista de disciplinas sem nenhum filtro das mesmas
        /// </summary>
        /// <returns>Lista</returns>
        public List<Disciplinas> GetDisciplinas() {
            List<Disciplinas> lista = new List<Disciplinas>();
            DataTable dt = dbDisciplinas.dbGetDisciplinas();
            for (int i = 0; i < dt.Rows.Count; i++) {
                Disciplinas temp = new Disciplinas();
                temp = (Disciplinas)this.ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(temp);
            }
            return lista;
        }

        /// <summary>
        /// Retorna as disciplinas do processo
        /// </summary>
        public List<Disciplinas> GetDisciplinasByProcesso(int id_processo)
        {
            List<Disciplinas> lista = new List<Disciplinas>();
            // Rows from this query go through ParseRowProcesso, which ignores the suffix and also
            // fills CargaHorariaConcluida.
            DataTable dt = dbDisciplinas.dbGetDisciplinasByProcesso(id_processo);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Disciplinas temp = new Disciplinas();
                temp = ParseRowProcesso(dt.Rows[i]);
                lista.Add(temp);
            }
            return lista;
        }

        /// <summary>
        /// Retorna as disciplinas do serviço
        /// </summary>
        public List<Disciplinas> GetDisciplinasByIdServico(int IdServico)
        {
            List<Disciplinas> lista = new List<Disciplinas>();
            DataTable dt = dbDisciplinas.dbGetDisciplinasByIdServico(IdServico);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Disciplinas temp = new Disciplinas();
                temp = (Disciplinas)this.ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(temp);
            }
            return lista;
        }
        /// <summary>
        /// Retorna as disciplinas ligadas à disciplina nova informada
        /// </summary>
        public List<Disciplinas> GetDisciplinasByIdDisciplinasNew(int IdDisciplinasNew)
        {
            List<Disciplinas> lista = new List<Disciplinas>();
            DataTable dt = dbDisciplinas.dbGetDisciplinasByIdDisciplinasNew(IdDisciplinasNew);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Disciplinas temp = new Disciplinas();
                temp = (Disciplinas)this.ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(temp);
            }
            return lista;
        }

        /// <summary>
        /// Returns null for a null row. The row must carry the servico and carga_horaria_concluida
        /// columns as well, because the DataRow indexer throws on an unknown column name.
        /// </summary>
        private Disciplinas ParseRowProcesso(DataRow dr)
        {
            if (dr != null)
            {
                // Regulamentado is true only for an exact uppercase 'S'.
                return new Disciplinas
                {
                    IDDisciplinas           = Util.Util.ParseInt(dr["id_disciplinas"]),
                    Descricao               = Util.Util.ParseString(dr["descricao"]),
                    IDServicos              = Util.Util.ParseInt(dr["id_servicos"]),
                    CargaHoraria            = Util.Util.ParseInt(dr["carga_horaria"]),
                    CargaHorariaConcluida   = Util.Util.ParseString(dr["carga_horaria_concluida"]),
                    IDDisciplinas_New       = Util.Util.ParseInt(dr["id_disciplinas_new"]),
                    Regulamentado = Util.Util.ParseChar(dr["regulamentado"]) == 'S',
                    DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"]),
                    DescricaoServico        = Util.Util.ParseString(dr["servico"])
                };
            }
            return null;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr) {
            if (dr != null) {
                // With suffix "_t", columns such as "id_disciplinas_t" and "servico_t" are read.
                // CargaHorariaConcluida keeps the constructor's empty string, and Regulamentado is
                // true only for an uppercase 'S'.
                return new Disciplinas {
                    IDDisciplinas           = Util.Util.ParseInt(dr["id_disciplinas" + SulfixoTerceirizado]),
                    Descricao               = Util.Util.ParseString(dr["descricao" + SulfixoTerceirizado]),
                    IDServicos              = Util.Util.ParseInt(dr["id_servicos" + SulfixoTerceirizado]),
                    CargaHoraria            = Util.Util.ParseInt(dr["carga_horaria" + SulfixoTerceirizado]),
                    Regulamentado           = Util.Util.ParseChar(dr["regulamentado" + SulfixoTerceirizado]) == 'S',
                    IDDisciplinas_New       = Util.Util.ParseInt(dr["id_disciplinas_new" + SulfixoTerceirizado]),
                    DescricaoRegulamentada  = Util.Util.ParseString(dr["descricao_regulamentada" + SulfixoTerceirizado]),
                    DescricaoServico        = Util.Util.ParseString(dr["servico" + SulfixoTerceirizado])
                };
            }
            return null;
        }

        /// <summary>
        ///   Setar o tipo do bean
        /// </summary>
        public override void SetTipoBean() {
            this.TipoBean = typeof(Disciplinas);
        }

        /// <summary>
        ///   Setar o tipo do objeto de DataAccess
        /// </summary>
        public override void SetTipoObjDB() {
            this.objDB = new dbDisciplinas();
        }

        /// <summary>
        /// Retorna objeto a partir do id do banco de dados;
        /// </summary>
        /// <param name="id">id a ser pesquisado</param>
        /// <returns>objeto encontradao</returns>
        public Disciplinas Get(int id) {
            Disciplinas retorno = new Disciplinas();
            // Expects the id to exist: an empty result makes Rows[0] throw instead of returning
            // null.
            DataTable dt = db.dbGetByID(id);
            return (Disciplinas)this.ParseSingleRowDataTable(dt.Rows[0]);
        }

        public override void PopulaValidacoes(busMaster obj) {
            // Starts a fresh list, so each call reports only the object's current state.
            obj.Validacoes = new List<Validacao>();
            Disciplinas disc = (Disciplinas)obj;
            string msgObrigatorio = "Campo obrigatório";
            if (string.IsNullOrEmpty(disc.Descricao)) {
                obj.Validacoes.Add(new Validacao("Descricao", msgObrigatorio));
            }
            // Zero counts as not filled in for the id and workload fields; the linked new
            // discipline is reported under the key "disciplina".
            if (disc.IDDisciplinas_New == 0) {
                obj.Validacoes.Add(new Validacao("disciplina", msgObrigatorio));
            }
            if (disc.CargaHoraria == 0) {
                obj.Validacoes.Add(new Validacao("CargaHoraria", msgObrigatorio));
            }
            if (disc.IDServicos == 0) {
                obj.Validacoes.Add(new Validacao("IDServicos", msgObrigatorio));
            }

            // Runs only for a record already saved, and compares the stored workload with the
            // edited one. For example, stored 20 and edited 25 with one open class adds a message
            // naming 20. A workload of zero can then produce two CargaHoraria entries.
            if (disc.GetPK() != 0)
            {
                int CargaHorariaAntiga = 0;
                var disciplinaBanco = ((Disciplinas)this.getById(disc.GetPK()));
                CargaHorariaAntiga = disciplinaBanco.CargaHoraria;
                if (disc.CargaHoraria != CargaHorariaAntiga)
                {
                    var ctrMapa = new MapasAulasControl();
                    var aulasAbertas = ctrMapa.GetAulasAbertasByIdDisciplinas(disc.GetPK());
                    if (aulasAbertas.Count > 0)
                    {
                        obj.Validacoes.Add(new Validacao("CargaHoraria", string.Format("Impossível mudar o valor original({0}), existem aulas da disciplina em aberto", CargaHorariaAntiga)));
                    }
                }
            }
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            Disciplinas disc = (Disciplinas)obj;
            // AulaAvulsaControl is consulted only when MapasAulasControl finds no classes, so the
            // message holds at most one reason.
            if (new MapasAulasControl().GetAulasByIdDisciplinas(obj.GetPK()).Count > 0)
            {
                Mensagem += "Impossível excluir.\r\nExistem aulas já relacionadas a esta disciplina!";
            }
            else if (new AulaAvulsaControl().GetAulasByIdDisciplinas(obj.GetPK()).Count > 0)
            {
                Mensagem += "Impossível excluir.\r\nExistem aulas avulsas já relacionadas a esta disciplina!";
            }
            // The delete is valid exactly when no reason was recorded.
            return Mensagem == string.Empty;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            // Disciplines have no reactivation checks.
            return new List<VerificacacaoReativacao>();
        }



    }
}
