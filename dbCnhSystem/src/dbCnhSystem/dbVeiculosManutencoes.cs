/*
 * Reads and writes rows of veiculos_manutencoes_tbl for the IDBClass contract, through
 * SingleConnect for queries and commands and dbUtil for new keys and command building. Lookups
 * format integer keys into SQL text and return the resulting DataTable. dbWrite unpacks a
 * positional object array and hands it to dbWriteSinc, which picks INSERT or UPDATE, binds every
 * column as a parameter, executes, and returns the row key. Deletion removes linked rows in
 * veiculos_manutxitens_tbl before the row itself, and the dated delete overload reuses that same
 * path.
 */
using System;
using System.Text;
using dbBase;
using System.Data;
using Util;

namespace dbCnhSystem
{
    public class dbVeiculosManutencoes : IDBClass
    {
        /// <summary>
        /// Static and shared by every method here and by GetTableName, so changing it redirects all
        /// statements, including the second delete in dbDelete.
        /// </summary>
        private static string _tabela = "veiculos_manutencoes_tbl";

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            // Because id is an int, formatting yields only digits, e.g. id 7 gives "... WHERE
            // id_veiculos_manutencoes=7"; the DataTable created above is replaced by the query
            // result.
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos_manutencoes={0}", id));
            return dt;
        }

        public static DataTable dbGetVeiculosManutencoes()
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

        public static DataTable dbGetGridByIDVeiculos(int idVeiculos)
        {
            DataTable dt = new DataTable();
            // Runs exactly the same query as dbGetByIDVeiculos.
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos={0}", idVeiculos));
            return dt;
        }

        public static System.Data.DataTable dbExisteManutencaoVeiculo(int idVeiculo, int idManut)
        {
            System.Data.DataTable dt = new DataTable();
            // Matches on both the vehicle and ID_VEICULOS_MANUTXITENS; callers can treat an empty
            // result as no existing link for that pair.
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_veiculos={0} and " +
                "ID_VEICULOS_MANUTXITENS={1}", idVeiculo, idManut));
            return dt;
        }
        

        //outros métodos abaixo

        /// <summary>
        /// Deleta o registro que tenha o mesmo id
        /// </summary>;
        public void dbDelete(int id_veiculos_manutencoes)
        {
            // Both statements travel in one command text, with the child rows in
            // veiculos_manutxitens_tbl deleted first and the parent row second.
            SingleConnect.ExecuteCMDLivre(
                        "delete from veiculos_manutxitens_tbl where id_veiculos_manutencoes = " + id_veiculos_manutencoes + "; " +
                        "delete from " + _tabela + " where id_veiculos_manutencoes = " + id_veiculos_manutencoes
						, true);
        }


        /// <summary>
        /// Insere/Atualiza os dados na base
        /// </summary>
        public int dbWrite(object[] Args)
        {
            // Args must hold 16 values in exactly this order; each cast unboxes, so a boxed value
            // of another type (a long in slot 0, a float in slot 12) throws InvalidCastException,
            // and a shorter array throws IndexOutOfRangeException.
            int ID_VEICULOS_MANUTENCOES = (int)Args[0];
            int ID_VEICULOS_MANUTXITENS = (int)Args[1];
            int ID_VEICULOS = (int)Args[2];
            int ID_AGENTES = (int)Args[3];
            DateTime DATA_CADASTRO = (DateTime)Args[4];
            DateTime DATA_MANUTENCAO = (DateTime)Args[5];
            DateTime DATA_REALIZACAO = (DateTime)Args[6];
            DateTime DATA_AVISO = (DateTime)Args[7];
            int KM_ATUAL = (int)Args[8];
            int KM_MANUTENCAO = (int)Args[9];
            int KM_AFERIDO = (int)Args[10];
            string DESCRICAO = (string)Args[11];
            double VALOR = (double)Args[12];
            double PERIODO_REALIZACAO = (double)Args[13];
            int PERIODO_TIPO = (int)Args[14];
            int VEICULOS_MANUTENCOES_TIPO = (int)Args[15];

            // Passing 'X' means the insert/update choice in dbWriteSinc rests only on whether the
            // id in Args[0] is 0.
            return dbWriteSinc(
                ID_VEICULOS_MANUTENCOES,
                ID_VEICULOS_MANUTXITENS,
                ID_VEICULOS,
                ID_AGENTES,
                DATA_CADASTRO,
                DATA_MANUTENCAO,
                DATA_REALIZACAO,
                DATA_AVISO,
                KM_ATUAL,
                KM_MANUTENCAO,
                KM_AFERIDO,
                DESCRICAO,
                VALOR,
                PERIODO_REALIZACAO,
                PERIODO_TIPO,
				VEICULOS_MANUTENCOES_TIPO,
                'X');
        }

        /// <summary>
        /// Insere/Atualiza os dados na base para sincronizacao (envia a data de sincronizacao e o estado do registro - [I]ncluido ou [A]terado)
		/// </summary>
		public int dbWriteSinc(
                                int ID_VEICULOS_MANUTENCOES,
                                int ID_VEICULOS_MANUTXITENS,
                                int ID_VEICULOS,
                                int ID_AGENTES,
                                DateTime DATA_CADASTRO,
                                DateTime DATA_MANUTENCAO,
                                DateTime DATA_REALIZACAO,
                                DateTime DATA_AVISO,
                                int KM_ATUAL,
                                int KM_MANUTENCAO,
                                int KM_AFERIDO,
                                string DESCRICAO,
                                double VALOR,
                                double PERIODO_REALIZACAO,
                                int PERIODO_TIPO,
								int VEICULOS_MANUTENCOES_TIPO,
								char Acao)
        {
            StringBuilder sbSQL;
            // Examples: id 0 with 'X' inserts; id 15 with 'I' also inserts and discards 15 in
            // favour of a new key; id 15 with 'X' updates the row whose key is 15.
            if (ID_VEICULOS_MANUTENCOES == 0 || Acao == 'I')
            {
                // The generated key overwrites the parameter, so it is what gets bound below and
                // what the method returns.
                ID_VEICULOS_MANUTENCOES = dbUtil.GetUltId(_tabela, "id_veiculos_manutencoes");
                sbSQL = new StringBuilder(String.Concat("INSERT INTO ", _tabela, " (id_veiculos_manutencoes, ID_VEICULOS_MANUTXITENS, id_veiculos, id_agentes, data_cadastro, data_manutencao, data_realizacao, data_aviso, km_atual, km_manutencao, km_aferido, descricao, valor, periodo_realizacao, periodo_tipo, veiculos_manutencoes_tipo)"));
                sbSQL.Append("VALUES (@id_veiculos_manutencoes, @ID_VEICULOS_MANUTXITENS, @id_veiculos, @id_agentes, @data_cadastro, @data_manutencao, @data_realizacao, @data_aviso, @km_atual, @km_manutencao, @km_aferido, @descricao, @valor, @periodo_realizacao, @periodo_tipo, @veiculos_manutencoes_tipo)");
            }
            else
            {
                // Every non-key column is overwritten, so callers must pass the full current
                // record, not only changed fields.
                sbSQL  = new StringBuilder( String.Concat( "UPDATE ", _tabela, " SET ID_VEICULOS_MANUTXITENS =  @ID_VEICULOS_MANUTXITENS, id_veiculos =  @id_veiculos, id_agentes =  @id_agentes, data_cadastro =  @data_cadastro, data_manutencao =  @data_manutencao, data_realizacao =  @data_realizacao, data_aviso =  @data_aviso, km_atual =  @km_atual, km_manutencao =  @km_manutencao, km_aferido =  @km_aferido, descricao =  @descricao, valor =  @valor, periodo_realizacao =  @periodo_realizacao, periodo_tipo =  @periodo_tipo, veiculos_manutencoes_tipo = @veiculos_manutencoes_tipo"));
                sbSQL.Append(" WHERE id_veiculos_manutencoes = @id_veiculos_manutencoes");
            }
            // Lower-casing makes the uppercase placeholder @ID_VEICULOS_MANUTXITENS in the SQL
            // match the lowercase parameter names added below; it would also lower-case any text
            // literal placed in the statement.
            IMyCommand cmd = dbUtil.GetMyCommand(sbSQL.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_veiculos_manutencoes", MyDbTypes.Int, ID_VEICULOS_MANUTENCOES);
            // Only the three foreign-key columns pass through PreparaNull; the kilometre, value
            // and type columns are bound as given.
            cmd.AddParameter("@id_veiculos_manutxitens", MyDbTypes.Int, Util.Util.PreparaNull(ID_VEICULOS_MANUTXITENS));
            cmd.AddParameter("@id_veiculos", MyDbTypes.Int, Util.Util.PreparaNull(ID_VEICULOS));
            cmd.AddParameter("@id_agentes", MyDbTypes.Int, Util.Util.PreparaNull(ID_AGENTES));
            // All four dates are bound as received, with no conversion in this method.
            cmd.AddParameter("@data_cadastro", MyDbTypes.DateTime, DATA_CADASTRO);
            cmd.AddParameter("@data_manutencao", MyDbTypes.DateTime, DATA_MANUTENCAO);
            cmd.AddParameter("@data_realizacao", MyDbTypes.DateTime, DATA_REALIZACAO);
            cmd.AddParameter("@data_aviso", MyDbTypes.DateTime, DATA_AVISO);
            cmd.AddParameter("@km_atual", MyDbTypes.Int, KM_ATUAL);
            cmd.AddParameter("@km_manutencao", MyDbTypes.Int, KM_MANUTENCAO);
            cmd.AddParameter("@km_aferido", MyDbTypes.Int, KM_AFERIDO);
            cmd.AddParameter("@descricao", MyDbTypes.Char, DESCRICAO);
            cmd.AddParameter("@valor", MyDbTypes.Double, VALOR);
            cmd.AddParameter("@periodo_realizacao", MyDbTypes.Double, PERIODO_REALIZACAO);
            cmd.AddParameter("@periodo_tipo", MyDbTypes.Int, PERIODO_TIPO);
			cmd.AddParameter("@veiculos_manutencoes_tipo", MyDbTypes.Int, VEICULOS_MANUTENCOES_TIPO);

            var scm = cmd.GetCommand();

            // The method returns only after this call, so the returned key refers to a row the
            // statement has just inserted or updated.
            SingleConnect.ExecuteCMDLivre(scm, true);

            return ID_VEICULOS_MANUTENCOES;
        }


		/// <summary>
		/// Atualiza a data da última sincronização do registro do id informado
		/// </summary>
		/// <param name="id_veiculos_manutencoes"></param>
		public void dbAtualizaDtSinc(int id_veiculos_manutencoes)
		{
			// The timestamp comes from the database server's clock, not the client's, and the id
			// is formatted as digits like the lookups above.
			SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_veiculos_manutencoes = {0}", id_veiculos_manutencoes), true);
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
			// An empty name here pairs with dbDelete(int, DateTime) performing a physical delete
			// rather than setting a flag.
			return String.Empty;
		}

		/// <summary>
		/// Retorna o nome do campo PK de um registro
		/// </summary>
		/// <returns></returns>
		public string GetPkName()
		{
			// Must stay equal to the key column used in the WHERE clauses and in the GetUltId
			// call.
			return "id_veiculos_manutencoes";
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
			// dtExclusao is not used; the call deletes the row and its linked
			// veiculos_manutxitens_tbl rows exactly as dbDelete(int) does.
			this.dbDelete(id);
		}


		#endregion
	}
}
