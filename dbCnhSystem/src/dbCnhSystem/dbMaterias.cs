/*
 * Reads and writes rows of materias_tbl, each holding a description and a carga_horaria, through
 * SingleConnect, and implements IDBClass by forwarding to its own static and instance methods.
 * dbWriteSinc chooses INSERT or UPDATE and binds values as parameters, with a fresh id from
 * dbUtil.GetUltId on insert. GetOrderByDesc builds a generic select over any table and column
 * list, returning rows after a given key in key order.
 */
using System;
using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
    public class dbMaterias : IDBClass
    {
        private static string _tabela = "materias_tbl";

        #region Métodos DataBase Class

        public static DataTable GetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                        string.Format("select * from " + _tabela + " WHERE id_materias={0}", id
                        ));
            return dt;
        }

        /// <summary>
        /// Each field is lower-cased, cast to char(200) and aliased to its own name. When id is not
        /// empty, only rows whose key is greater than that quoted value are kept, so passing the
        /// last key returned continues from there. A null id still adds the filter, comparing with
        /// ''. WHERE 1=1 lets the optional AND clause attach.
        /// </summary>
        public static DataTable GetOrderByDesc(string Table, string FieldPK, string[] Fields, int qtdRegistros, string id)
        {
            DataTable dt = new DataTable();
            string strSql = "select ";

            int i = 0;
            foreach (string field in Fields)
            {
                if (i != 0)
                    strSql += ",";
                strSql += "cast(" + field.ToLower() + " as char(200)) as " + field.ToLower();
                i++;
            }
            strSql += " from {0}";
            strSql += " WHERE 1=1 ";
            if (id != "")
                strSql += " AND " + FieldPK + " > '" + (id == null ? null : id.Replace("'", "''")) + "'";
            strSql += " order by {0}." + FieldPK + " asc";
            // The {0} placeholders survive AdaptaQueryTopN and are filled with the lower-cased
            // table name only afterwards; FieldPK itself is not lower-cased. Fields {"ID","Nome"}
            // give "cast(id as char(200)) as id,cast(nome as char(200)) as nome".
            strSql = dbUtil.AdaptaQueryTopN(strSql, qtdRegistros);
            strSql = string.Format(strSql, Table.ToLower());
            dt = SingleConnect.ExecuteQueryLivre(strSql);
            return dt;
        }

        public static DataTable dbGetMaterias()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }

        public void dbDelete(int id_materias)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_materias = {0}", id_materias), true);
        }

        public int dbWrite(object[] Args)
        {
            int ID_MATERIAS = (int)Args[0];
            string DESCRICAO = (string)Args[1];
            int CARGA_HORARIA = (int)Args[2];

            return dbWriteSinc(ID_MATERIAS, DESCRICAO, CARGA_HORARIA, 'X');
        }

        /// <summary>
        /// On insert the id always comes from dbUtil.GetUltId, even with Acao 'I' and a nonzero id;
        /// otherwise the row with that id gets its description and carga_horaria rewritten.
        /// </summary>
        public int dbWriteSinc(int ID_MATERIAS, string DESCRICAO, int CARGA_HORARIA, char Acao)
        {
            System.Text.StringBuilder sql;

            if (ID_MATERIAS == 0 || Acao == 'I')
            {
                ID_MATERIAS = dbBase.dbUtil.GetUltId(_tabela, "id_materias");
                sql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_materias, descricao, carga_horaria)");
                sql.Append("VALUES (@id_materias, @descricao, @carga_horaria)");
            }
            else
            {
                sql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET  descricao =  @descricao, carga_horaria =  @carga_horaria");
                sql.Append(" WHERE id_materias = @id_materias");
            }

            IMyCommand DatabaseCommand = dbUtil.GetMyCommand(sql.ToString().ToLower());
            DatabaseCommand.ChangeCommandType(System.Data.CommandType.Text);

            DatabaseCommand.AddParameter("@id_materias", MyDbTypes.Int, ID_MATERIAS);
            DatabaseCommand.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            DatabaseCommand.AddParameter("@carga_horaria", MyDbTypes.Int, CARGA_HORARIA);

            SingleConnect.ExecuteCMDLivre(DatabaseCommand.GetCommand(), true);

            return ID_MATERIAS;
        }

        public void dbAtualizaDtSinc(int id_materias)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_materias = {0}", id_materias), true);
        }

        #endregion Métodos DataBase Class


        #region IDBClass Members


        /// <summary>
        /// The exclusion date is not stored; the row is deleted outright.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        public DataTable dbGetByID(int id)
        {
            return GetByID(id);
        }

        public string GetPkName()
        {
            return "id_materias";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion
    }
}
