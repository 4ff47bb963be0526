/*
 * Reads and writes rows of salas_tbl, and implements IDBClass so generic callers can ask for its
 * key column, table name and soft-delete column. Reads return DataTables from
 * SingleConnect.ExecuteQueryLivre. Writes go through dbWriteSinc, which chooses between insert and
 * update and binds the values as command parameters. Deleting a room first removes its rows held
 * by dbMapas and dbSalasEquipamentos, then removes the room itself.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
    public class dbSalas: IDBClass
    {

        private static string _tabela = "salas_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_salas={0}", id));
            return rs;
        }

        /// <summary>
        /// Matches without regard to case by lowering both the column and the argument. Single
        /// quotes are doubled, so "d'agua" is sent as 'd''agua'. A null descricao throws before any
        /// query runs.
        /// </summary>
        public DataTable dbGetByDescricao(string descricao)
        {
            DataTable rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE LOWER(descricao)='{0}'", descricao.ToLower().Replace("'", "''")));
            return rs;
        }

        public static DataTable dbGetSalas()
        {
            DataTable rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return rs;
        }

        /// <summary>
        /// Builds one page of rows for keyset paging. With Fields {"ID","Nome"}, FieldPK "id" and
        /// id "5", the text becomes "select cast(id as char(200)) as id,cast(nome as char(200)) as
        /// nome from {0} WHERE 1=1  AND id &gt; '5' order by {0}.id asc". AdaptaQueryTopN then caps
        /// it at qtdRegistros rows, and string.Format puts the lowercased Table into both {0}
        /// spots.
        /// </summary>
        public static DataTable dbGetSalasDT(string Table, string FieldPK, String[] Fields, int qtdRegistros, string id)
        {
            DataTable rs = new DataTable();

            string strSql = "select ";

            Int16 reg = 0;
            foreach (string field in Fields)
            {
                if (reg != 0)
                { strSql += ","; }

                strSql = strSql + "cast(" + field.ToLower() + " as char(200)) as " + field.ToLower();
                reg++;
            }
            strSql += " from {0}";

            strSql += " WHERE 1=1 ";
            // An empty id gives the first page. A null id is not equal to "", so it still adds a
            // filter that compares the key with ''.
            if (id != "")
            {
                strSql = strSql + " AND " + FieldPK + " > '" + (id ?? "").Replace("'", "''") + "'";
            }
            strSql = strSql + " order by {0}." + FieldPK + " asc"; ;

            string strQry = dbBase.dbUtil.AdaptaQueryTopN(strSql, qtdRegistros);
            strQry = string.Format(strQry, Table.ToLower());
            rs = SingleConnect.ExecuteQueryLivre(strQry);


            return rs;

        }

        /// <summary>
        /// Dependent map rows and equipment rows for the room are removed before the room row, each
        /// as its own command.
        /// </summary>
        public void dbDelete(int id_salas)
        {
            new dbMapas().dbDeleteBySala(id_salas);
            new dbSalasEquipamentos().dbDeleteBySala(id_salas);
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_salas = {0}", id_salas), true);
        }


        public void dbDelete(int id_salas, DateTime data_hora_exclusao)
        {
            new dbMapas().dbDeleteBySala(id_salas);
            new dbSalasEquipamentos().dbDeleteBySala(id_salas);
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_salas = {0}", id_salas), true);
        }


        /// <summary>
        /// Unboxes Args in the order id, user, description, vacancies. A slot holding another boxed
        /// type, such as a long in Args[0], throws InvalidCastException. Passing 'X' leaves the
        /// insert-or-update choice to whether the id is 0.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var ID_SALAS = (int)Args[0];
            var ID_USUARIOS = (int)Args[1];
            var DESCRICAO = (string)Args[2];
            var QUANTIDADE_VAGAS = (int)Args[3];
            return dbWriteSinc(ID_SALAS, ID_USUARIOS, DESCRICAO, QUANTIDADE_VAGAS, 'X');
        }

        /// <summary>
        /// Inserts when ID_SALAS is 0 or Acao is 'I', and otherwise updates the row with that id.
        /// On insert the caller's id is replaced by the value from dbUtil.GetUltId. The id actually
        /// written is returned, so dbWrite([0, 3, "Sala A", 20]) inserts and returns the new key,
        /// while dbWrite([7, ...]) updates row 7 and returns 7.
        /// </summary>
        public int dbWriteSinc(int ID_SALAS, int ID_USUARIOS, string DESCRICAO, int QUANTIDADE_VAGAS, char Acao)
        {
            StringBuilder strSql;
            if (ID_SALAS == 0 || Acao == 'I')
            {
                ID_SALAS = dbBase.dbUtil.GetUltId(_tabela, "id_salas");
                strSql = new StringBuilder("INSERT INTO " + _tabela + " (id_salas, id_usuarios, descricao, quantidade_vagas)");
                strSql.Append("VALUES (@id_salas, @id_usuarios, @descricao, @quantidade_vagas)");
            }
            else
            {
                strSql = new StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, descricao =  @descricao, quantidade_vagas =  @quantidade_vagas");
                strSql.Append(" WHERE id_salas = @id_salas");
            }
            // Lowercasing changes only the SQL text; parameter values such as DESCRICAO keep their
            // case.
            IMyCommand myCmd = dbBase.dbUtil.GetMyCommand(strSql.ToString().ToLower());
            myCmd.ChangeCommandType(CommandType.Text);
            myCmd.AddParameter("@id_salas", MyDbTypes.Int32, ID_SALAS);
            myCmd.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            myCmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            myCmd.AddParameter("@quantidade_vagas", MyDbTypes.Int32, QUANTIDADE_VAGAS);
            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand(), true);
            return ID_SALAS;
        }

        public void dbAtualizaDtSinc(int id_salas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_salas = {0}", id_salas), true);
        }

        /// <summary>
        /// Counts clients per id_mapas_aulas across the room's maps and returns the largest count,
        /// so groups of 3 and 5 clients give 5. With no matching rows, MAX yields one NULL row,
        /// which is passed to Util.ParseInt.
        /// </summary>
        public static int GetMaxAgendamentos(int id_salas)
        {
            string query = @"SELECT MAX(c) FROM
(
	SELECT COUNT(id_clientes) AS c
	FROM mapas_alunos_tbl malunos 
	INNER JOIN mapas_tbl m
		ON malunos.id_mapas = m.id_mapas
	WHERE m.id_salas = " + id_salas + @"
	GROUP BY malunos.id_mapas_aulas
)  as t";
            DataTable rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre(query);
            return Util.Util.ParseInt(rs.Rows[0][0]);
        }

        public string GetPkName()
        {
            return "id_salas";
        }

        public string GetTableName()
        {
            return "salas_tbl";
        }

        /// <summary>
        /// Returns an empty string, so no soft-delete column is reported for this table.
        /// </summary>
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
    }
}
