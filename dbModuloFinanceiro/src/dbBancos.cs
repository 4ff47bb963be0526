/*
 * Maintains bank records in bancos_tbl: it reads by id, optionally restricted to one user, lists
 * all banks, and inserts or updates through dbWrite and dbWriteSinc. No exclusion column is used
 * for banks, so GetFieldExclusao returns an empty string and both dbDelete overloads remove the
 * row outright. dbdsGetBancos fills a DataSet from rel_bancos_vw for one bank or for all of them.
 */
using System;
using System.Data;
using dbBase;

namespace dbModuloFinanceiro
{
    public class dbBancos : IDBClass
	{
		private static string _tabela = "bancos_tbl";	
		
		#region MembrosIDBClass
        #region IDBClass Members

        /// <summary>
        /// Has no user filter; dbGetByIDUsuario adds one.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            return dbBase.SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_bancos={0}"
                                                           ,id));
        }

        public DataTable dbGetByIDUsuario(int id, int id_usuario)
        {
            DataTable dt = new DataTable();
            return dbBase.SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_bancos={0} and id_usuarios={1}"
                                                           ,id, id_usuario));
        }

        /// <summary>
        /// Returns all banks of every user with no filter.
        /// </summary>
        public static DataTable dbGetBancos()
        {
            DataTable dt = new DataTable();
            return dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        /// <summary>
        /// Physical delete, since banks have no soft-delete stamp.
        /// </summary>
        public void dbDelete(int id_bancos)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_bancos = {0}"
                                                    ,id_bancos),true);
        }

        /// <summary>
        /// Args holds 0 id, 1 user id, 2 name and 3 code. The first two must be boxed ints and the
        /// last two strings or null, or the casts throw.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_BANCOS = ((int)Args[0]);
            int ID_USUARIOS = ((int)Args[1]);
            string NOME = ((string)Args[2]);
            string CODIGO = ((string)Args[3]);

            return dbWriteSinc(ID_BANCOS, ID_USUARIOS, NOME, CODIGO, 'X');
        }

        #endregion

        /// <summary>
        /// A zero id or Acao 'I' inserts under the next id from GetUltId. Any other id updates that
        /// row. The return value is the id used.
        /// </summary>
        public int dbWriteSinc(int ID_BANCOS, int ID_USUARIOS, string NOME, string CODIGO, char Acao)
        {
            System.Text.StringBuilder sql;

            if (ID_BANCOS == 0 || Acao == 'I')
            {
                ID_BANCOS = dbBase.dbUtil.GetUltId(_tabela, "id_bancos");
                sql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_bancos, id_usuarios, nome, codigo)");
                sql.Append("VALUES (@id_bancos, @id_usuarios, @nome, @codigo)");
            }
            else
            {
                sql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, nome =  @nome, codigo =  @codigo");
                sql.Append(" WHERE id_bancos = @id_bancos");
            }

            dbBase.IMyCommand cmd = dbBase.dbUtil.GetMyCommand(sql.ToString().ToLower());
            cmd.ChangeCommandType(System.Data.CommandType.Text);
            cmd.AddParameter("@id_bancos", dbBase.MyDbTypes.Integer, ID_BANCOS);
            cmd.AddParameter("@id_usuarios", dbBase.MyDbTypes.Integer, ID_USUARIOS);
            cmd.AddParameter("@nome", dbBase.MyDbTypes.Char, NOME);
            cmd.AddParameter("@codigo", dbBase.MyDbTypes.Char, CODIGO);

            dbBase.SingleConnect.ExecuteCMDLivre(cmd.GetCommand(),true);
            return ID_BANCOS;
        }

        /// <summary>
        /// Stamps data_sincronizacao for one bank.
        /// </summary>
        public void dbAtualizaDtSinc(int id_bancos)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_bancos = {0}"
                                                    ,id_bancos),true);
        }
        #region IDBClass Members


        /// <summary>
        /// Delegates to the physical delete, consistent with the empty GetFieldExclusao.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {	
        	dbDelete(id);
        }

        /// <summary>
        /// cod 0 makes "{0} =0" true and loads every bank; any other value loads only that bank.
        /// Example: cod 7 renders (id_bancos =7 or 7 =0).
        /// </summary>
        public static void dbdsGetBancos(DataSet Ds, int cod)
        {
            dbBase.SingleConnect.dsExecuteQueryLivre(string.Format(@"select * from rel_bancos_vw where " +
                                                                " (id_bancos ={0} or {0} =0)"
                                                         ,cod), Ds, "rel_bancos_vw");
        }

        /// <summary>
        /// Empty, because no exclusion column is used for banks.
        /// </summary>
        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_bancos";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        #endregion
        #endregion
	}
}
