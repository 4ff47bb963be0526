using System;
using System.Text;
using dbBase;
using System.Data;
using Util;

namespace dbCnhSystem
{
    /// <summary>
    /// Data access for veiculos_opcionais_tbl, which links a vehicle to an entry in the
    /// optional-equipment catalogue. Records are removed physically.
    /// </summary>
    public class dbVeiculosOpcionais : IDBClass
    {
		private static string _tabela = "veiculos_opcionais_tbl";
	
		#region IDBClass Members

		public DataTable dbGetByID(int id)
		{
			DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos_opcionais={0}", id));
			return dt;
		}

        public static DataTable dbGetVeiculosOpcionais()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);
            return dt;
        }

        public static DataTable dbGetByIDVeiculos(int idVeiculos)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos={0}", idVeiculos));
            return dt;
        }

        /// <summary>
        /// This returns the links for one pair of vehicle and catalogue entry. An empty table means
        /// the vehicle does not yet have that item.
        /// </summary>
        public static DataTable dbExisteOpcionalVeiculo(int idVeiculo, int idOpc)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos={0} and "+
                "id_veiculos_opcionais_cadastro={1}", idVeiculo, idOpc));
            return dt;
        }

		//outros métodos abaixo

		/// <summary>
		/// Deleta o registro que tenha o mesmo id
		/// </summary>;
        public void dbDelete(int id_veiculos_opcionais)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_veiculos_opcionais = {0}",
                id_veiculos_opcionais), true);
        }
        

		/// <summary>
		/// Insere/Atualiza os dados na base
		/// </summary>
        public int dbWrite(object[] Args)
        {
            // Expected order is link id, vehicle id, catalogue id, all as boxed int.
            int ID_VEICULOS_OPCIONAIS = (int)Args[0];
            int ID_VEICULOS = (int)Args[1];
            int ID_VEICULOS_OPCIONAIS_CADASTRO = (int)Args[2];
    
			return dbWriteSinc(
                ID_VEICULOS_OPCIONAIS,
                ID_VEICULOS,
                ID_VEICULOS_OPCIONAIS_CADASTRO,
				'X');
		}

		/// <summary>
		/// Insere/Atualiza os dados na base para sincronizacao (envia a data de sincronizacao e o estado do registro - [I]ncluido ou [A]terado)
		/// </summary>
        public int dbWriteSinc(
                                int ID_VEICULOS_OPCIONAIS,
                                int ID_VEICULOS,
                                int ID_VEICULOS_OPCIONAIS_CADASTRO,
                                char Acao)
		{
			StringBuilder sbSQL;
            // An id of 0 or action 'I' inserts under a new id from GetUltId, and any id passed in
            // is replaced. Nothing here stops the same vehicle and item being linked twice.
            if (ID_VEICULOS_OPCIONAIS == 0 || Acao == 'I')
			{
                ID_VEICULOS_OPCIONAIS = dbUtil.GetUltId(_tabela, "id_veiculos_opcionais");
                sbSQL = new StringBuilder(String.Concat("INSERT INTO ", _tabela, " (id_veiculos_opcionais, id_veiculos, id_veiculos_opcionais_cadastro)"));
                sbSQL.Append("VALUES (@id_veiculos_opcionais, @id_veiculos, @id_veiculos_opcionais_cadastro)");
			}
			else
			{
                sbSQL = new StringBuilder(String.Concat("UPDATE ", _tabela, " SET id_veiculos =  @id_veiculos, id_veiculos_opcionais_cadastro =  @id_veiculos_opcionais_cadastro"));
                sbSQL.Append(" WHERE id_veiculos_opcionais = @id_veiculos_opcionais");
			}
			IMyCommand cmd = dbUtil.GetMyCommand(sbSQL.ToString().ToLower());
			cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_veiculos_opcionais", MyDbTypes.Int, ID_VEICULOS_OPCIONAIS);
            // The vehicle and catalogue ids skip PreparaNull and are sent as given.
            cmd.AddParameter("@id_veiculos", MyDbTypes.Int, ID_VEICULOS);
            cmd.AddParameter("@id_veiculos_opcionais_cadastro", MyDbTypes.Int, ID_VEICULOS_OPCIONAIS_CADASTRO);

			var scm = cmd.GetCommand();

			SingleConnect.ExecuteCMDLivre(scm, true);

            return ID_VEICULOS_OPCIONAIS;
		}


		/// <summary>
		/// Atualiza a data da última sincronização do registro do id informado
		/// </summary>
		/// <param name="id_veiculos_opcionais"></param>
        public void dbAtualizaDtSinc(int id_veiculos_opcionais)
		{
			SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_opcionais = {0}", id_veiculos_opcionais), true);
		}

        /// <summary>
        /// This lists every vehicle link to one catalogue entry, for example to check whether the
        /// entry is still in use.
        /// </summary>
        public static DataTable dbGetVeiculosOpcionaisByIdVeiculosOpcCad(int id_veiculos_opcad)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela +
                                                    String.Format(@" where id_veiculos_opcionais_cadastro={0}", id_veiculos_opcad));
            return dt;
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
			return "id_veiculos_opcionais";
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
