using System;
using System.Text;
using dbBase;
using System.Data;
using Util;

namespace dbCnhSystem
{
    /// <summary>
    /// Data access for veiculos_manutxitens_tbl, which links a maintenance record to a maintenance
    /// item. Records are removed physically.
    /// </summary>
    public class dbVeiculosManutxItens : IDBClass
    {
		private static string _tabela = "veiculos_manutxitens_tbl";
	
		#region IDBClass Members

		public DataTable dbGetByID(int id)
		{
			DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos_manutxitens={0}", id));
			return dt;
		}

        public static DataTable dbGetVeiculosManutxItens()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);
            return dt;
        }

        /// <summary>
        /// This filters on id_veiculos_manutencoes_itens, the item side of the link, not on the
        /// maintenance record.
        /// </summary>
        public static DataTable dbGetVeiculosManutxItensByIdManutencaoVeiculosItens(int IdManutencaoVeiculosItens)
        {
            DataTable dt = new DataTable();
             dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela
                                                    + String.Format(@" where id_veiculos_manutencoes_itens={0}", IdManutencaoVeiculosItens));
            return dt;
        }
        
		//outros métodos abaixo

		/// <summary>
		/// Deleta o registro que tenha o mesmo id
		/// </summary>;
        public void dbDelete(int id_veiculos_manutxitens)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_veiculos_manutxitens = {0}",
                id_veiculos_manutxitens), true);
        }

        /// <summary>
        /// Despite the parameter name, this matches on id_veiculos_manutencoes. It removes every
        /// link belonging to one maintenance record.
        /// </summary>
        public static void dbDeletebyIdManutencoes(int id_veiculos_manutxitens)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_veiculos_manutencoes = {0}", id_veiculos_manutxitens), true);
        }
        

		/// <summary>
		/// Insere/Atualiza os dados na base
		/// </summary>
        public int dbWrite(object[] Args)
        {
            // Expected order is link id, then maintenance id, then item id, all as boxed int.
            int ID_VEICULOS_MANUTXITENS = (int)Args[0];
            int ID_VEICULOS_MANUTENCOES = (int)Args[1];
            int ID_VEICULOS_MANUTENCOES_ITENS = (int)Args[2];
    
			return dbWriteSinc(
                ID_VEICULOS_MANUTXITENS,
                ID_VEICULOS_MANUTENCOES,
                ID_VEICULOS_MANUTENCOES_ITENS,
				'X');
		}

		/// <summary>
		/// Insere/Atualiza os dados na base para sincronizacao (envia a data de sincronizacao e o estado do registro - [I]ncluido ou [A]terado)
		/// </summary>
        public int dbWriteSinc(
                                int ID_VEICULOS_MANUTXITENS,
                                int ID_VEICULOS_MANUTENCOES,
                                int ID_VEICULOS_MANUTENCOES_ITENS,
                                char Acao)
		{
			StringBuilder sbSQL;
            // An id of 0 or action 'I' inserts under a new id from GetUltId, and any id passed in
            // is replaced.
            if (ID_VEICULOS_MANUTXITENS == 0 || Acao == 'I')
			{
                ID_VEICULOS_MANUTXITENS = dbUtil.GetUltId(_tabela, "id_veiculos_manutxitens");
                sbSQL = new StringBuilder(String.Concat("INSERT INTO ", _tabela, " (id_veiculos_manutxitens, id_veiculos_manutencoes, id_veiculos_manutencoes_itens)"));
                sbSQL.Append("VALUES (@id_veiculos_manutxitens, @id_veiculos_manutencoes, @id_veiculos_manutencoes_itens)");
			}
			else
			{
				sbSQL = new StringBuilder(String.Concat("UPDATE ", _tabela, " SET id_veiculos_manutencoes =  @id_veiculos_manutencoes, id_veiculos_manutencoes_itens =  @id_veiculos_manutencoes_itens"));
                sbSQL.Append(" WHERE id_veiculos_manutxitens = @id_veiculos_manutxitens");
			}
			IMyCommand cmd = dbUtil.GetMyCommand(sbSQL.ToString().ToLower());
			cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_veiculos_manutxitens", MyDbTypes.Int, ID_VEICULOS_MANUTXITENS);
            // Both foreign keys go through PreparaNull. The primary key is sent as given.
            cmd.AddParameter("@id_veiculos_manutencoes", MyDbTypes.Int, Util.Util.PreparaNull(ID_VEICULOS_MANUTENCOES));
            cmd.AddParameter("@id_veiculos_manutencoes_itens", MyDbTypes.Int, Util.Util.PreparaNull(ID_VEICULOS_MANUTENCOES_ITENS));

			var scm = cmd.GetCommand();

			SingleConnect.ExecuteCMDLivre(scm, true);

            // On insert this is the newly fetched id. On update it is the caller's id.
            return ID_VEICULOS_MANUTXITENS;
		}


		/// <summary>
		/// Atualiza a data da última sincronização do registro do id informado
		/// </summary>
		/// <param name="id_veiculos_manutxitens"></param>
        public void dbAtualizaDtSinc(int id_veiculos_manutxitens)
		{
			SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_manutxitens = {0}", id_veiculos_manutxitens), true);
		}

		/// <summary>
		/// Retorna o nome do campo que indica se o cadastro foi excluído ou não. No caso de 
		/// não existir o campo para controle de exclusão, deverá ser apagado o registro do banco.
		/// Retorna String.Empty caso para a tabela não exista um campo de controle de exclusão (flag de excluído)
		/// Exemplo: return "flgExcluido"
		/// </summary>
		/// <returns></returns>
		public string GetFieldExclusao()
		{
			return String.Empty;
		}

		/// <summary>
		/// Retorna o nome do campo PK de um registro
		/// </summary>
		/// <returns></returns>
		public string GetPkName()
		{
			return "id_veiculos_manutxitens";
		}

		/// <summary>
		/// Retorna o nome da tabela que é controlada por esta classe
		/// </summary>
		/// <returns></returns>
		public string GetTableName()
		{
			return _tabela;
		}

		/// <summary>
		/// Deleta o registro que tenha o mesmo id, gravando a data de exclusao
		/// </summary>
		/// <param name="id"></param>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			// dtExclusao is ignored, and the row is always deleted.
			this.dbDelete(id);
		}


		#endregion
	}
}
