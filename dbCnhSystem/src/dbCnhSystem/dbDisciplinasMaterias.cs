/*
 * Maintains disciplinas_materias_tbl, where each row links a discipline to a materia and stores
 * the carga_horaria of that link. Queries return rows by link id, by materia, by a discipline and
 * materia pair, or as materias joined with their hours for one discipline. Deletes work by link id
 * or by discipline; dbDisciplinas.dbDelete uses the second. dbWrite unpacks four ints and defers
 * to dbWriteSinc, which inserts or updates and returns the id it used.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using Util;
using System.Data;
using System.Data.OleDb;
using dbModuloFinanceiro;

namespace dbCnhSystem
{
    public class dbDisciplinasMaterias : IDBClass
    {
        private static string _tabela = "disciplinas_materias_tbl";

        public System.Data.DataTable dbGetByID(int id)
        {
            DataTable dt = new System.Data.DataTable();
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_disciplinas_materias={0}", id));
            return dt;
        }

        public static System.Data.DataTable dbGetDisciplinasMaterias()
        {
            DataTable dt = new System.Data.DataTable();
            return SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);
        }

        public static System.Data.DataTable dbGetDisciplinasMateriasByIdMaterias(int idDisciplinas)
        {
            DataTable dt = new System.Data.DataTable();
            // The filter is on id_materias, even though the argument is named idDisciplinas.
            return SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela + String.Format(@" where id_materias={0}", idDisciplinas));
        }

        public static System.Data.DataTable dbGetByDisciplinasMaterias(int idDisciplinas, int idMaterias)
        {
            DataTable dt = new System.Data.DataTable();
            // Returns every link row for the pair. An empty table means the pair is not linked
            // yet.
            return SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela + String.Format(@" where id_disciplinas={0} and id_materias={1}", idDisciplinas, idMaterias));
        }

        public static System.Data.DataTable dbGetMateriasByDisciplinas(int id_disciplina)
        {
            DataTable dt = new System.Data.DataTable();
            // carga_horaria comes from the link row, not from materias_tbl, so the same materia
            // can show different hours in different disciplines. The inner join drops link rows
            // whose materia has no match in materias_tbl.
            return SingleConnect.ExecuteQueryLivre(String.Format(@"SELECT 
	                            materias_tbl.id_materias,materias_tbl.descricao,disciplinas_materias_tbl.carga_horaria 
                            FROM disciplinas_materias_tbl
	                            INNER JOIN materias_tbl ON materias_tbl.id_materias=disciplinas_materias_tbl.id_materias
		                            WHERE disciplinas_materias_tbl.id_disciplinas={0}", id_disciplina));
        }

        public void dbDelete(int id_disciplinas_materias)
        {
            SingleConnect.ExecuteCMDLivre(string.Format(@"delete from " + _tabela + " where id_disciplinas_materias = {0}", id_disciplinas_materias), true);
        }

        /// <summary>
        /// Removes every link of one discipline in a single statement. dbDisciplinas.dbDelete calls
        /// it before deleting the discipline.
        /// </summary>
        public void dbDeleteByIdDisciplinas(int id_disciplinas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format(@"delete from " + _tabela + " where id_disciplinas = {0}", id_disciplinas), true);
        }

        public int dbWrite(Object[] Args)
        {
            // Args positions: 0 link id, 1 discipline id, 2 materia id, 3 hours. All four must be
            // boxed ints.
            int ID_DISCIPLINAS_MATERIAS = (int)Args[0];
            int ID_DISCIPLINAS = (int)Args[1];
            int ID_MATERIAS = (int)Args[2];
            int CARGA_HORARIA = (int)Args[3];

            return dbWriteSinc(ID_DISCIPLINAS_MATERIAS, ID_DISCIPLINAS, ID_MATERIAS, CARGA_HORARIA, 'X');
        }

        /// <summary>
        /// No existing pair is looked up first, so two calls with id 0 for the same discipline and
        /// materia leave two link rows; dbGetByDisciplinasMaterias can be used to check beforehand.
        /// Example: id 12 with 'X' updates row 12, while id 0 or Acao 'I' inserts under a new id
        /// from GetUltId.
        /// </summary>
        public int dbWriteSinc(int ID_DISCIPLINAS_MATERIAS, int ID_DISCIPLINAS, int ID_MATERIAS, int CARGA_HORARIA, char Acao)
        {
            StringBuilder strUpdate;
            if (ID_DISCIPLINAS_MATERIAS == 0 || Acao == 'I')
            {
                // Usa o MáximoID + 1
                ID_DISCIPLINAS_MATERIAS = dbUtil.GetUltId(_tabela, "id_disciplinas_materias");
                strUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_disciplinas_materias, id_disciplinas, id_materias, carga_horaria)");
                strUpdate.Append("VALUES (@id_disciplinas_materias, @id_disciplinas, @id_materias, @carga_horaria)");
            }
            else
            {
                strUpdate = new StringBuilder("UPDATE " + _tabela + " SET id_disciplinas =  @id_disciplinas, id_materias =  @id_materias, carga_horaria =  @carga_horaria");
                strUpdate.Append(" WHERE id_disciplinas_materias = @id_disciplinas_materias");
            }

            // Lowercasing happens before parameters are added, so the placeholder names stay in
            // step with the names bound below.
            IMyCommand cmd = dbUtil.GetMyCommand(strUpdate.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_disciplinas_materias", MyDbTypes.Int, ID_DISCIPLINAS_MATERIAS);
            cmd.AddParameter("@id_disciplinas", MyDbTypes.Int, ID_DISCIPLINAS);
            cmd.AddParameter("@id_materias", MyDbTypes.Int, ID_MATERIAS);
            cmd.AddParameter("@carga_horaria", MyDbTypes.Int, CARGA_HORARIA);

            var strSQL = cmd.GetCommand();
            SingleConnect.ExecuteCMDLivre(strSQL, true);

            return ID_DISCIPLINAS_MATERIAS;
        }

        public void dbAtualizaDtSinc(int id_disciplinas_materias)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_disciplinas_materias = {0}", id_disciplinas_materias), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_disciplinas_materias";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// The date is ignored, and the row is deleted by id.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
    }
}
