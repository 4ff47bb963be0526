/*
 * Reads and writes rows of processos_complementares_tbl, which hold renach, cnh, category, date
 * and observation fields tied to a process. Queries are built as text and run through
 * SingleConnect. dbWrite unboxes a positional array and forwards it to dbWriteSinc, which inserts
 * or updates and returns the row id from a trailing select. Deletion uses the inherited
 * dbPreparedDelete, and the dated overload ignores its date.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
using Util;
namespace dbCnhSystem
{
	public class dbProcessosComplementares : dbProcLogable, IDBClass
	{
		static string _tabela = "processos_complementares_tbl";

		public DataTable dbGetByID(int id) 
		{
			DataTable query = new DataTable();
			// There is no exclusion filter, so any row with that key is returned.
			string comandoSQL = string.Format("select * from " + _tabela + " WHERE id_processos_complementares={0}", id);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosComplementares()
		{
			DataTable query = new DataTable();
			string comandoSQL = "select * from " + _tabela;

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosComplementaresByIdProcesso(int IdProcesso)
		{
			DataTable query = new DataTable();
			// Returns every complementary row linked to the process; nothing here limits the
			// result to one row.
			string comandoSQL = "select * from " + _tabela + string.Format(" where id_processos={0}", IdProcesso);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}
		
		public void dbDelete(int id_processos_complementares)
		{
			// The derived key column is id_processos_complementares, which matches GetPkName.
			dbPreparedDelete("criar_cnhsystem_db", _tabela, "id_" + _tabela.Replace("_tbl", ""), id_processos_complementares, "processos_exclusoes_log_tbl");
		}


		/// <summary>
		/// Slots 0 to 10 are unboxed in order, so a wrong boxed type or a null in an int or
		/// DateTime slot throws before anything reaches the database.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			Int32 ID_PROCESSOS_COMPLEMENTARES = (Int32)Args[0];
			Int32 ID_PROCESSOS = (Int32)Args[1];
			Int32 ID_USUARIOS = (Int32)Args[2];
			Int32 ID_CLIENTES = (Int32)Args[3];
			string RENACH = (string)Args[4];
			string CNH = (string)Args[5];
			string CNH_CATEGORIA = (string)Args[6];
			DateTime CNH_VALIDADE = (DateTime)Args[7];
			DateTime CNH_EMISSAO = (DateTime)Args[8];
			string CATEGORIA_PRETENDIDA = (string)Args[9];
			string Observacoes = (string)Args[10];

			
			// 'X' sits between CATEGORIA_PRETENDIDA and Observacoes because dbWriteSinc takes Acao
			// before the observation text. Callers of dbWriteSinc must keep that order.
			return dbWriteSinc(ID_PROCESSOS_COMPLEMENTARES, ID_PROCESSOS, ID_USUARIOS, ID_CLIENTES, RENACH, CNH, CNH_CATEGORIA, CNH_VALIDADE, CNH_EMISSAO, CATEGORIA_PRETENDIDA, 'X', Observacoes);
		}

		public int dbWriteSinc(Int32 ID_PROCESSOS_COMPLEMENTARES, Int32 ID_PROCESSOS, Int32 ID_USUARIOS, Int32 ID_CLIENTES, string RENACH, string CNH, string CNH_CATEGORIA, DateTime CNH_VALIDADE, DateTime CNH_EMISSAO, string CATEGORIA_PRETENDIDA, char Acao, string Observacoes)
		{
			StringBuilder comandoSql;

			// A zero id or Acao 'I' inserts and lets the database assign the key; otherwise the
			// row with the given id is overwritten.
			if (ID_PROCESSOS_COMPLEMENTARES == 0 || Acao == 'I')
			{
				comandoSql = new StringBuilder("INSERT INTO " + _tabela + " ( id_processos, id_usuarios, id_clientes, renach, cnh, cnh_categoria, cnh_validade, cnh_emissao, categoria_pretendida,observacoes,id_operador_ultima_acao)");
				comandoSql.Append("VALUES (@id_processos, @id_usuarios, @id_clientes, @renach, @cnh, @cnh_categoria, @cnh_validade, @cnh_emissao, @categoria_pretendida,@observacoes,@id_operador_ultima_acao); select last_insert_id();");
			}
			else
			{
				comandoSql = new StringBuilder("UPDATE " + _tabela + " SET id_processos =  @id_processos, id_usuarios =  @id_usuarios, id_clientes =  @id_clientes, renach =  @renach, cnh =  @cnh, cnh_categoria =  @cnh_categoria, cnh_validade =  @cnh_validade, cnh_emissao =  @cnh_emissao, categoria_pretendida =  @categoria_pretendida,observacoes=@observacoes,id_operador_ultima_acao=@id_operador_ultima_acao");
				comandoSql.Append(" WHERE id_processos_complementares = @id_processos_complementares; select @id_processos_complementares;");
			}
			// Lowercasing applies to the command text only; the values bound below keep their
			// case.
			var Comando = dbUtil.GetMyCommand(comandoSql.ToString().ToLower());
			Comando.ChangeCommandType(CommandType.Text);
			Comando.AddParameter("@id_processos_complementares", MyDbTypes.Int, ID_PROCESSOS_COMPLEMENTARES);
			Comando.AddParameter("@id_processos", MyDbTypes.Int, ID_PROCESSOS);
			Comando.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
			Comando.AddParameter("@id_clientes", MyDbTypes.Int, ID_CLIENTES);
			// Unlike the certificates class, every text and date field here goes through
			// PreparaNull, and only the ids are bound as given.
			Comando.AddParameter("@renach", MyDbTypes.VarChar, Util.Util.PreparaNull(RENACH));
			Comando.AddParameter("@cnh", MyDbTypes.VarChar, Util.Util.PreparaNull(CNH));
			Comando.AddParameter("@cnh_categoria", MyDbTypes.VarChar, Util.Util.PreparaNull(CNH_CATEGORIA));
			Comando.AddParameter("@cnh_validade", MyDbTypes.DateTime, Util.Util.PreparaNull(CNH_VALIDADE));
			Comando.AddParameter("@cnh_emissao", MyDbTypes.DateTime, Util.Util.PreparaNull(CNH_EMISSAO));
			Comando.AddParameter("@categoria_pretendida", MyDbTypes.VarChar, Util.Util.PreparaNull(CATEGORIA_PRETENDIDA));
			Comando.AddParameter("@observacoes", MyDbTypes.VarChar, Util.Util.PreparaNull(Observacoes));
			Comando.AddParameter("@id_operador_ultima_acao", MyDbTypes.Int, dbVariaveisSistema.idOperador);
			// An insert yields the key from last_insert_id(), and an update echoes the id it was
			// given.
			ID_PROCESSOS_COMPLEMENTARES = Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(Comando.GetCommand(), true));
			return ID_PROCESSOS_COMPLEMENTARES;
		}

		public void dbAtualizaDtSinc(int id_processos_complementares)
		{
			// The sync stamp uses the database's current_timestamp, not a value from this process.
			string comandoSQL = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos_complementares = {0}", id_processos_complementares);
			SingleConnect.ExecuteCMDLivre(comandoSQL, true);
		}
		
		public string GetFieldExclusao()
		{
			return string.Empty;
		}
		
		public string GetPkName()
		{
			return "id_processos_complementares";
		}

		public string GetTableName()
		{
			return _tabela;
		}


		public void dbDelete(int id, DateTime dtExclusao)
		{
			// The date is ignored, and the row goes through dbPreparedDelete like the one-argument
			// form.
			dbDelete(id);
		}
	}

}
