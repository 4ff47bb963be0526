/*
 * Loads DisciplinasMaterias rows through the static dbCnhSystem.dbDisciplinasMaterias queries.
 * ParseSingleRowDataTable maps the four columns by name to turn each DataRow into an entity. The
 * list methods loop over every row, while GetByDisciplinaMateria keeps only the first match and
 * falls back to a blank entity. GetMateriasByDisciplinas differs: it returns Materias and borrows
 * MateriasControl's parser for the rows. The overrides wire this control to its entity type and
 * data object, add no validations and never block a delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;

namespace blCnhSystem
{
    public class DisciplinasMateriasControl : ControlMaster
    {

        public DisciplinasMateriasControl() : base() { }

        #region Metodos Inicialização
        /// <summary>
        /// Returns one entity per row of the full query. An empty table gives an empty list, never
        /// null.
        /// </summary>
        public List<DisciplinasMaterias> GetDisciplinasMaterias()
        {
            List<DisciplinasMaterias> lRetorno = new List<DisciplinasMaterias>();
            DataTable dtConsulta = dbCnhSystem.dbDisciplinasMaterias.dbGetDisciplinasMaterias();

            for (int i = 0; i < dtConsulta.Rows.Count; i++)
            {
                DisciplinasMaterias objRetorno = new DisciplinasMaterias();
                objRetorno = (DisciplinasMaterias)ParseSingleRowDataTable(dtConsulta.Rows[i]);

                lRetorno.Add(objRetorno);
            }
            return lRetorno;
        }

        /// <summary>
        /// Uses the same row-by-row mapping as GetDisciplinasMaterias, but only for the links of
        /// the given matéria id.
        /// </summary>
        public List<DisciplinasMaterias> GetDisciplinasMateriasByIdMateria(int idMaterias)
        {
            List<DisciplinasMaterias> lRetorno = new List<DisciplinasMaterias>();
            DataTable dtConsulta = dbCnhSystem.dbDisciplinasMaterias.dbGetDisciplinasMateriasByIdMaterias(idMaterias);

            for (int i = 0; i < dtConsulta.Rows.Count; i++)
            {
                DisciplinasMaterias objRetorno = new DisciplinasMaterias();
                objRetorno = (DisciplinasMaterias)ParseSingleRowDataTable(dtConsulta.Rows[i]);

                lRetorno.Add(objRetorno);
            }
            return lRetorno;
        }

        /// <summary>
        /// These rows are parsed as Materias, so a MateriasControl instance does the parsing
        /// instead of this control's own parser, which expects the link columns.
        /// </summary>
        public List<Materias> GetMateriasByDisciplinas(int idDisciplinas)
        {
            List<Materias> lRetorno = new List<Materias>();
            DataTable dtConsulta = dbCnhSystem.dbDisciplinasMaterias.dbGetMateriasByDisciplinas(idDisciplinas);

            Materias objRetorno;
            MateriasControl mControl = new MateriasControl();
            for (int i = 0; i < dtConsulta.Rows.Count; i++)
            {
                objRetorno = (Materias)mControl.ParseSingleRowDataTable(dtConsulta.Rows[i]);
                lRetorno.Add(objRetorno);
            }
            return lRetorno;
        }
        /// <summary>
        /// Looks up the link for a pair of ids. When no row matches, the caller gets a new entity
        /// whose ids are all 0, so callers should test GetPK() == 0 rather than null. Rows after
        /// the first are ignored.
        /// </summary>
        public DisciplinasMaterias GetByDisciplinaMateria(int idDisciplinas, int idMaterias)
        {
            DataTable dtConsulta = dbCnhSystem.dbDisciplinasMaterias.dbGetByDisciplinasMaterias(idDisciplinas, idMaterias);
            DisciplinasMaterias lRetorno = new DisciplinasMaterias();

            if (dtConsulta.Rows.Count > 0)
            {
                lRetorno = (DisciplinasMaterias)this.ParseSingleRowDataTable(dtConsulta.Rows[0]);
            }

            return lRetorno;
        }

        #endregion

        #region Sobrescritas Classe Master

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            busMaster objRetorno = null;

            if (dr != null)
            {
                objRetorno = new DisciplinasMaterias
                {
                    IDDisciplinasMaterias = Util.Util.ParseInt(dr["id_disciplinas_materias"]),
                    IDDisciplinas = Util.Util.ParseInt(dr["id_disciplinas"]),
                    IDMaterias = Util.Util.ParseInt(dr["id_materias"]),
                    CargaHoraria = Util.Util.ParseInt(dr["carga_horaria"]),

                };
            }

            return objRetorno;
        }

        public override void SetTipoBean()
        {
            base.TipoBean = typeof(DisciplinasMaterias);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbDisciplinasMaterias();
        }


        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// No rule is checked here. The message stays empty, so the result is always true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
        #endregion

    }
}
