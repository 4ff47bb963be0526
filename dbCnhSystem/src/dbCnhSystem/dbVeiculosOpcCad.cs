using System;
using System.Text;
using dbBase;
using System.Data;
using Util;

namespace dbCnhSystem
{
    /// <summary>
    /// Data access for veiculos_opcionais_cadastro_tbl, the catalogue of optional equipment.
    /// Records are removed physically.
    /// </summary>
    public class dbVeiculosOpcCad : IDBClass
    {
		private static string _tabela = "veiculos_opcionais_cadastro_tbl";
	
		#region IDBClass Members

		public DataTable dbGetByID(int id)
		{
			DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos_opcionais_cadastro={0}", id));
			return dt;
		}

        public static DataTable dbGetVeiculosOpcCad()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);
            return dt;
        }

        public DataTable dbGetByDescricao(String descricao)
        {
            DataTable dt = new DataTable();
            // A null description becomes an empty string, and single quotes are doubled so the
            // value stays inside the quoted literal. The comparison is an exact match.
            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela + String.Format(" WHERE descricao='{0}'", (descricao ?? String.Empty).Replace("'", "''")));
            return dt;
        }
        

        public void dbDelete(int id_veiculos_opcionais_cadastro)
        {
            // This removes only the catalogue row. Rows in veiculos_opcionais_tbl that refer to it
            // through id_veiculos_opcionais_cadastro are left untouched.
            SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_veiculos_opcionais_cadastro = {0}",
                id_veiculos_opcionais_cadastro), true);
        }
        

		/// <summary>
		/// Insere/Atualiza os dados na base
		/// </summary>
        public int dbWrite(object[] Args)
        {
            // Expected order is id as a boxed int, then description as a string.
            int ID_VEICULOS_OPCIONAIS_CADASTRO = (int)Args[0];
            string DESCRICAO = (string)Args[1];
    
			return dbWriteSinc(
                ID_VEICULOS_OPCIONAIS_CADASTRO,
                DESCRICAO,
				'X');
		}

		/// <summary>
		/// Insere/Atualiza os dados na base para sincronizacao (envia a data de sincronizacao e o estado do registro - [I]ncluido ou [A]terado)
		/// </summary>
        public int dbWriteSinc(
                                int id_veiculos_opcionais_cadastro,
                                string DESCRICAO,
                                char Acao)
		{
			StringBuilder sbSQL;
            // An id of 0 or action 'I' inserts under a new id from GetUltId, and any id passed in
            // is replaced.
            if (id_veiculos_opcionais_cadastro == 0 || Acao == 'I')
			{
                id_veiculos_opcionais_cadastro = dbUtil.GetUltId(_tabela, "id_veiculos_opcionais_cadastro");
                sbSQL = new StringBuilder(String.Concat("INSERT INTO ", _tabela, " (id_veiculos_opcionais_cadastro, descricao)"));
                sbSQL.Append("VALUES (@id_veiculos_opcionais_cadastro, @descricao)");
			}
			else
			{
                sbSQL = new StringBuilder(String.Concat("UPDATE ", _tabela, " SET descricao =  @descricao"));
                sbSQL.Append(" WHERE id_veiculos_opcionais_cadastro = @id_veiculos_opcionais_cadastro");
			}
			IMyCommand cmd = dbUtil.GetMyCommand(sbSQL.ToString().ToLower());
			cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_veiculos_opcionais_cadastro", MyDbTypes.Int, id_veiculos_opcionais_cadastro);
            cmd.AddParameter("@descricao", MyDbTypes.Char, DESCRICAO);

			var scm = cmd.GetCommand();

			SingleConnect.ExecuteCMDLivre(scm, true);

            // On insert this is the newly fetched id. On update it is the caller's id.
            return id_veiculos_opcionais_cadastro;
		}


		/// <summary>
		/// Atualiza a data da última sincronização do registro do id informado
		/// </summary>
		/// <param name="id_veiculos_opcionais_cadastro"></param>
        public void dbAtualizaDtSinc(int id_veiculos_opcionais_cadastro)
		{
			SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_opcionais_cadastro = {0}", id_veiculos_opcionais_cadastro), true);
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
			return "id_veiculos_opcionais_cadastro";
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
