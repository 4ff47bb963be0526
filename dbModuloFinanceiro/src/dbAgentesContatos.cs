/*
 * Stores an agent's contacts in agentes_contatos_tbl, each with a type, a value, an optional extra
 * value and a principal flag. dbWrite unpacks a positional array into dbWriteSinc, which inserts
 * under a fresh id or updates by id through a parameterized command. There are two delete paths:
 * dbDelete(int) removes the row, while the IDBClass overload only stamps data_hora_exclusao, and
 * the id and per-agent reads then skip that row.
 */
using System;
using System.Data;
using dbBase;

namespace dbModuloFinanceiro
{
    public class dbAgentesContatos : IDBClass
	{
		private static string _tabela = "agentes_contatos_tbl";
		
		#region MembrosIDBClass
        #region IDBClass Members

        /// <summary>
        /// Returns an empty table for a contact that has been soft-deleted.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            return dbBase.SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_agentes_contatos={0} and data_hora_exclusao is null "
                                                           ,id));
        }

        /// <summary>
        /// Returns an agent's non-deleted contacts with no ordering. dbGetAgentesByIdAgentes
        /// returns the same rows sorted by principal.
        /// </summary>
        public static DataTable dbGetByIDAgentes(int idAgentes)
        {
            DataTable dt = new DataTable();
            return dbBase.SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_agentes={0} and data_hora_exclusao is null "
                                                           ,idAgentes));
        }

        /// <summary>
        /// Returns every row for all agents, including soft-deleted ones.
        /// </summary>
        public static DataTable dbGetAgentesContatos()
        {
            DataTable dt = new DataTable();
            return dbBase.SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        /// <summary>
        /// Physically removes the row, whereas the two-argument overload below only stamps it.
        /// </summary>
        public void dbDelete(int id_agentes_contatos)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_agentes_contatos = {0}"
                                                    ,id_agentes_contatos),true);
        }

        /// <summary>
        /// Sets principal to 'N' on every contact of the agent, including soft-deleted ones.
        /// </summary>
        public void dbLimpaPrincipais(int id_agentes)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set principal = 'N' where id_agentes = {0}"
                                                    ,id_agentes),true);
        }

        /// <summary>
        /// Args[2] goes through ToString, so the type may be passed as a char or a string. Slots 4
        /// and 5 must hold boxed DateTime values, since unboxing a null or any other type throws.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_AGENTES_CONTATOS = ((int)Args[0]);
            int ID_AGENTES = ((int)Args[1]);
            string TIPO = Args[2].ToString();
            string VALOR = ((string)Args[3]);
            DateTime DATA_HORA_INCLUSAO = ((DateTime)Args[4]);
            DateTime DATA_HORA_EXCLUSAO = ((DateTime)Args[5]);
            string ValorAdicional = ((string)Args[6]);
            string Principal = ((string)Args[7]);

            return dbWriteSinc(ID_AGENTES_CONTATOS, ID_AGENTES, TIPO, VALOR, DATA_HORA_INCLUSAO, DATA_HORA_EXCLUSAO, 'X', ValorAdicional, Principal);
        }

        #endregion

        /// <summary>
        /// Acao 'I' or a zero id inserts under a new id from GetUltId and ignores any passed id;
        /// otherwise the row with that id is updated. The return value is the id written.
        /// </summary>
        public int dbWriteSinc(int ID_AGENTES_CONTATOS, int ID_AGENTES, string TIPO, string VALOR, DateTime DATA_HORA_INCLUSAO, DateTime DATA_HORA_EXCLUSAO, char Acao, string ValorAdicional, string Principal)
        {
            System.Text.StringBuilder sql;

            if (ID_AGENTES_CONTATOS == 0 || Acao == 'I')
            {
                ID_AGENTES_CONTATOS = dbBase.dbUtil.GetUltId(_tabela, "id_agentes_contatos");
                sql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_agentes_contatos, id_agentes, tipo, valor, data_hora_inclusao, data_hora_exclusao, valor_adicional, principal)");
                sql.Append("VALUES (@id_agentes_contatos, @id_agentes, @tipo, @valor, @data_hora_inclusao, @data_hora_exclusao,@valor_adicional, @principal)");
            }
            else
            {
                sql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_agentes =  @id_agentes, tipo =  @tipo, valor =  @valor, data_hora_inclusao =  @data_hora_inclusao, data_hora_exclusao =  @data_hora_exclusao, valor_adicional = @valor_adicional, principal = @principal");
                sql.Append(" WHERE id_agentes_contatos = @id_agentes_contatos");
            }

            dbBase.IMyCommand cmd = dbBase.dbUtil.GetMyCommand(sql.ToString().ToLower());
            cmd.ChangeCommandType(System.Data.CommandType.Text);
            cmd.AddParameter("@id_agentes_contatos", dbBase.MyDbTypes.Integer, ID_AGENTES_CONTATOS);
            cmd.AddParameter("@id_agentes", dbBase.MyDbTypes.Integer, ID_AGENTES);
            cmd.AddParameter("@tipo", dbBase.MyDbTypes.Char, TIPO);
            cmd.AddParameter("@valor", dbBase.MyDbTypes.Char, VALOR);
            cmd.AddParameter("@data_hora_inclusao", dbBase.MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            // DATA_HORA_EXCLUSAO here, and ValorAdicional on the next line, pass through
            // Util.PreparaNull before binding. The other values are bound as given.
            cmd.AddParameter("@data_hora_exclusao", dbBase.MyDbTypes.DateTime, Util.Util.PreparaNull(DATA_HORA_EXCLUSAO));
            cmd.AddParameter("@valor_adicional", dbBase.MyDbTypes.Char, Util.Util.PreparaNull(ValorAdicional));
            cmd.AddParameter("@principal", dbBase.MyDbTypes.VarChar, Principal);

            dbBase.SingleConnect.ExecuteCMDLivre(cmd.GetCommand(),true);
            return ID_AGENTES_CONTATOS;
        }

        /// <summary>
        /// Stamps data_sincronizacao for one contact, whether or not it is soft-deleted.
        /// </summary>
        public void dbAtualizaDtSinc(int id_agentes_contatos)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_agentes_contatos = {0}"
                                                    ,id_agentes_contatos),true);
        }

        #region IDBClass Members

        /// <summary>
        /// Uses the same filter as dbGetByIDAgentes but sorts by principal in descending order.
        /// </summary>
        public static System.Data.DataTable dbGetAgentesByIdAgentes(int id_agentes)
        {
            DataTable dt = new DataTable();
       
            string sql = @"select 
                          *
                          from agentes_contatos_tbl" + 
                       string.Format(" where  id_agentes={0} AND data_hora_exclusao IS NULL order by principal desc"
                                            , id_agentes);

            return dbBase.SingleConnect.ExecuteQueryLivre(sql);
        }

        #endregion

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_agentes_contatos";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        #endregion
        #region IDBClass Members


        /// <summary>
        /// Soft delete built from GetTableName, GetFieldExclusao and GetPkName. The stamp written
        /// is the database's current_timestamp.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update {0} set {1} = current_timestamp where {2} = {3}"
                                                    ,GetTableName(),this.GetFieldExclusao(),this.GetPkName(), id),true);
        }

        #endregion
        #endregion
	}
}
