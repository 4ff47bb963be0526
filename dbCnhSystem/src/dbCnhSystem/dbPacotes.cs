/*
 * Manages pacotes in pacotes_tbl with soft deletion. Deleting a pacote removes its item and
 * checklist rows and stamps data_hora_exclusao. Every read here filters on that column IS NULL
 * through GetFieldExclusao. Some reads also require at least one row in pacotes_itens_tbl and a
 * data_validade that is absent or not yet past, optionally narrowed to one service. dbWrite
 * unpacks eight positional args into dbWriteSinc, which inserts under a GetUltId key when the key
 * is zero or the action is 'I', and otherwise updates by id_pacotes.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
	public class dbPacotes : IDBClass
	{
		private static string _tabela = "pacotes_tbl";

		public DataTable dbGetByID(int id)
		{
			DataTable dtPacotes = new DataTable();

			string strSql = string.Format("select * from "+_tabela+" WHERE "+GetFieldExclusao()+" IS NULL and id_pacotes={0}",id);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		/// <summary>
		/// retorna os pacotes pertencentes a um servico
		/// </summary>
		public DataTable dbGetByIdServico(int idServico)
		{
			DataTable dtPacotes = new DataTable();

			// Columns are qualified with the table name because servicos_tbl, joined on
			// id_servicos, also has that column, and an unqualified reference would be ambiguous.
			// Only pacotes whose id_servicos exists in servicos_tbl come back, with the service's
			// columns alongside.
			string strSql = string.Format("select * from "+_tabela+" inner join servicos_tbl serv on serv.id_servicos = "+_tabela+".id_servicos "+
                                            " WHERE "+_tabela+"."+GetFieldExclusao()+" IS NULL and "+_tabela+".id_servicos={0} ",idServico);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public DataTable dbGetPacotes()
		{
			DataTable dtPacotes = new DataTable();

			string strSql = "select * from " + _tabela + " WHERE "+GetFieldExclusao()+" IS NULL ";
			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		public DataTable dbGetPacotesComItens()
		{
			DataTable dtPacotes = new DataTable();

			// The EXISTS keeps only pacotes with at least one item row. COALESCE treats a null
			// data_validade as the current time, so a pacote without a validity date never
			// expires, while one whose date has passed is dropped. The embedded line breaks and
			// tabs only lay out the SQL text.
			string strSql = "select * from " + _tabela + " WHERE "+GetFieldExclusao()+" IS NULL "+
                            " and EXISTS(SELECT "+
			                                    "\r\n\t\t\t\t                                                            * "+
			                                    "\r\n\t\t\t                                                            FROM pacotes_itens_tbl pct_item " +
			                                    "\r\n\t\t\t\t                                                            WHERE pct_item.id_pacotes=pacotes_tbl.id_pacotes)"+
                                                                		"\r\n\t\t\t            AND COALESCE(data_validade,CURRENT_TIMESTAMP)>=CURRENT_TIMESTAMP";
			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		/// <summary>
		/// como cada pacote tem somente um serviço
		/// e as consultas podem filtrar pelo serviço
		/// primeiramente pega o servio, com isso somente os pacotes desse serviço serao retornados.
		/// </summary>
		public DataTable dbGetPacotesComItensByIdServicos(int IdServico)
		{
			DataTable dtPacotes = new DataTable();

			// {0} is filled by string.Format after the text is assembled, so any literal brace
			// added to this SQL would have to be doubled.
			string strSql = "select * from " + _tabela + " WHERE "+GetFieldExclusao()+" IS NULL "+
                            " and EXISTS(SELECT "+
		                                    "\r\n\t\t\t\t                                                * "+
		                                    "\r\n\t\t\t                                                FROM pacotes_itens_tbl pct_item " +
		                                    "\r\n\t\t\t\t                                                WHERE pct_item.id_pacotes=pacotes_tbl.id_pacotes)"+
			                                	"\r\n\t\t\t\t\t\t\tAND COALESCE(data_validade,CURRENT_TIMESTAMP)>=CURRENT_TIMESTAMP" +
			                                	"\r\n\t\t\t\t\t\t\tand pacotes_tbl.id_servicos={0}";

            strSql = string.Format(strSql, IdServico);

			return SingleConnect.ExecuteQueryLivre(strSql);
		}

		/// <summary>
		/// Children go first: item rows are removed through dbPacotesItens and checklist rows
		/// through dbPacotesCheckList. The pacote itself is then only stamped with
		/// data_hora_exclusao, so its row stays but drops out of every read in this class.
		/// </summary>
		public void dbDelete(int id_pacotes)
		{
			dbPacotesItens pctItem = new dbPacotesItens();
			pctItem.dbDeleteByIdPacotes(id_pacotes);

			dbPacotesCheckList.dbDeleteByIdPacotes(id_pacotes);

			string strSQL = string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_pacotes = {0}",
				id_pacotes);

			SingleConnect.ExecuteCMDLivre(strSQL, true);
		}

		/// <summary>
		/// Args must hold exact boxed types, including a decimal at Args[4], a char at Args[5] and
		/// DateTime values at Args[6] and Args[7]. A double or string in those slots throws
		/// InvalidCastException.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			int ID_PACOTES = (int)Args[0];
			int ID_USUARIOS = (int)Args[1];
			int ID_SERVICOS = (int)Args[2];
			string DESCRICAO = (string)Args[3];
			decimal DESCONTO = (decimal)Args[4];
			char SITUACAO = (char)Args[5];
			DateTime DATA_HORA_CADASTRO = (DateTime)Args[6];
            DateTime DataValidade = (DateTime)Args[7];
			return dbWriteSinc(ID_PACOTES, ID_USUARIOS, ID_SERVICOS, DESCRICAO, DESCONTO, SITUACAO, DATA_HORA_CADASTRO, 'X',DataValidade);
		}

		/// <summary>
		/// On insert, data_hora_cadastro comes from the database clock, so DATA_HORA_CADASTRO is
		/// not bound. An update leaves that column and data_hora_exclusao as they are. DataValidade
		/// passes through Util.Util.PreparaNull before binding.
		/// </summary>
		public int dbWriteSinc(int ID_PACOTES, int ID_USUARIOS, int ID_SERVICOS, string DESCRICAO, decimal DESCONTO, char SITUACAO, DateTime DATA_HORA_CADASTRO, char Acao, DateTime DataValidade)
		{
			StringBuilder strSql;
			if (ID_PACOTES == 0 || Acao == 'I')
			{
				ID_PACOTES = dbUtil.GetUltId(_tabela, "id_pacotes");

				strSql = new StringBuilder("INSERT INTO "+_tabela+" (id_pacotes, id_usuarios, id_servicos, descricao, desconto, situacao, data_hora_cadastro,data_validade)");
				strSql.Append("VALUES (@id_pacotes, @id_usuarios, @id_servicos, @descricao, @desconto, @situacao, current_timestamp,@data_validade)");

			}
			else
			{
				strSql = new StringBuilder("UPDATE "+_tabela+" SET id_usuarios =  @id_usuarios, id_servicos =  @id_servicos, descricao =  @descricao, desconto =  @desconto, situacao =  @situacao,data_validade=@data_validade ");
				strSql.Append(" WHERE id_pacotes = @id_pacotes");
			}

			IMyCommand icmd = dbUtil.GetMyCommand(strSql.ToString().ToLower());

			icmd.ChangeCommandType(CommandType.Text);

			icmd.AddParameter("@id_pacotes", MyDbTypes.Int, ID_PACOTES);
			icmd.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
			icmd.AddParameter("@id_servicos", MyDbTypes.Int, ID_SERVICOS);
			icmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
			icmd.AddParameter("@desconto", MyDbTypes.Double, DESCONTO);
			icmd.AddParameter("@situacao", MyDbTypes.Char, SITUACAO);
            icmd.AddParameter("@data_validade", MyDbTypes.Date, Util.Util.PreparaNull(DataValidade));

			SingleConnect.ExecuteCMDLivre(icmd.GetCommand(), true);
			
			return ID_PACOTES;
		}

		public void dbAtualizaDtSinc(int id_pacotes)
		{
			string strSql = string.Format("update "+_tabela+" set data_sincronizacao = current_timestamp where id_pacotes = {0}", id_pacotes);
			SingleConnect.ExecuteCMDLivre(strSql, true);
		}

		public string GetPkName()
		{
			return "id_pacotes";
		}

		public string GetFieldExclusao()
		{
			return "data_hora_exclusao";
		}

		/// <summary>
		/// Returns the view name vi_pacotes_servicos rather than _tabela, so callers that use
		/// GetTableName address a different object from the statements in this class.
		/// </summary>
		public string GetTableName()
		{
			return "vi_pacotes_servicos";
		}

        /// <summary>
        /// dtExclusao is not passed on; the soft delete in dbDelete(int) stamps the database's
        /// current timestamp instead.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }
    }
}
