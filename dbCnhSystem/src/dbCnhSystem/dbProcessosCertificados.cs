/*
 * Reads and writes rows of processos_certificados_tbl through SingleConnect, building SQL text for
 * queries and a parameterized command for saves. dbWrite unpacks a positional object array and
 * hands it to dbWriteSinc, which chooses INSERT or UPDATE from the id and the action code and
 * returns the row id read back by the same statement. Deletion goes through dbPreparedDelete,
 * inherited from dbProcLogable, with the key column name derived from the table name; the dated
 * dbDelete overload ignores its date. dbAtualizaDtSinc stamps a row with the database clock, and
 * GetFieldExclusao returns empty here because this table has no exclusion column.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using dbBase;
using Util;
namespace dbCnhSystem
{
	public class dbProcessosCertificados : dbProcLogable, IDBClass
	{
		/// <summary>
		/// Every query and command in the class uses this name, and dbDelete derives the key column
		/// from it, so renaming the table changes that column name too.
		/// </summary>
		static string _tabela = "processos_certificados_tbl";

		public DataTable dbGetByID(int id) 
		{
			DataTable query = new DataTable();
			// id is an int, so it is formatted into the text as a plain integer literal; there is
			// no exclusion filter, so the row is returned whatever its state.
			string comandoSQL = string.Format("select * from " + _tabela + " WHERE id_processos_certificados={0}", id);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosCertificados()
		{
			DataTable query = new DataTable();
			string comandoSQL = "select * from " + _tabela;

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosCertificadosByIdProcessosTipos(int IdProcesso, string Tipo)
		{
			DataTable query = new DataTable();
			// A null Tipo becomes an empty string, so the query then matches tipo=''. Backslashes
			// are doubled before quotes, so O'Brien becomes O''Brien and a\b becomes a\\b inside
			// the quoted literal.
			string tipoSeguro = (Tipo ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
			string comandoSQL = "select * from " + _tabela + string.Format(" where id_processos={0} and tipo='{1}'", IdProcesso, tipoSeguro);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public static DataTable dbGetProcessosCertificadosByIdLivrosAta(int idlivrosata)
		{
			DataTable query = new DataTable();
			string comandoSQL = "select * from " + _tabela + string.Format(" where id_livros_ata ={0} ", idlivrosata);

			return SingleConnect.ExecuteQueryLivre(comandoSQL);
		}

		public void dbDelete(int id_processos_certificados)
		{
			// For this table the derived column is "id_" + "processos_certificados" =
			// id_processos_certificados, which matches GetPkName; the other string arguments are
			// passed through unchanged.
			dbPreparedDelete("criar_cnhsystem_db", _tabela, "id_" + _tabela.Replace("_tbl", ""), id_processos_certificados, "processos_exclusoes_log_tbl");
		}


		/// <summary>
		/// Args is read by position 0 to 10 with unboxing casts, so each slot must hold exactly the
		/// listed type. A boxed long in an Int32 slot throws InvalidCastException, and null in an
		/// Int32 or DateTime slot throws NullReferenceException; null strings pass through.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			Int32 ID_PROCESSOS_CERTIFICADOS = (Int32)Args[0];
			Int32 ID_PROCESSOS = (Int32)Args[1];
			Int32 ID_USUARIOS = (Int32)Args[2];
			Int32 ID_CLIENTES = (Int32)Args[3];
			string NUMERO = (string)Args[4];
			string TIPO = (string)Args[5];
			DateTime DATA_CERTIFICADO = (DateTime)Args[6];
			Int32 ID_LIVROS_ATA = (Int32)Args[7];
			string LIVRO_ATA_PAGINA = (string)Args[8];
			Int32 LIVRO_ATA_ITEM = (Int32)Args[9];
			DateTime DATA_HORA_INCLUSAO = (DateTime)Args[10];

			// Passing 'X' means the id alone decides the branch: 0 inserts and any other value
			// updates.
			return dbWriteSinc(ID_PROCESSOS_CERTIFICADOS, ID_PROCESSOS, ID_USUARIOS, ID_CLIENTES, NUMERO, TIPO, DATA_CERTIFICADO, ID_LIVROS_ATA, LIVRO_ATA_PAGINA, LIVRO_ATA_ITEM, DATA_HORA_INCLUSAO, 'X');
		}

		public int dbWriteSinc(Int32 ID_PROCESSOS_CERTIFICADOS, Int32 ID_PROCESSOS, Int32 ID_USUARIOS, Int32 ID_CLIENTES, string NUMERO, string TIPO, DateTime DATA_CERTIFICADO, Int32 ID_LIVROS_ATA, string LIVRO_ATA_PAGINA, Int32 LIVRO_ATA_ITEM, DateTime DATA_HORA_INCLUSAO, char Acao)
		{
			StringBuilder comandoSql;

			// A zero id or Acao 'I' forces an INSERT. With 'I', a nonzero id is not written,
			// because the column list omits id_processos_certificados and the database assigns the
			// key.
			if (ID_PROCESSOS_CERTIFICADOS == 0 || Acao == 'I')
			{
				comandoSql = new StringBuilder("INSERT INTO " + _tabela + " (id_processos, id_usuarios, id_clientes, numero, tipo, data_certificado, id_livros_ata, livro_ata_pagina, livro_ata_item, data_hora_inclusao,id_operador_ultima_acao)");
				// last_insert_id() returns the key the insert just generated, so the scalar read
				// below is the new id.
				comandoSql.Append("VALUES ( @id_processos, @id_usuarios, @id_clientes, @numero, @tipo, @data_certificado, @id_livros_ata, @livro_ata_pagina, @livro_ata_item, @data_hora_inclusao,@id_operador_ultima_acao); select last_insert_id();");
			}
			else
			{
				comandoSql = new StringBuilder("UPDATE " + _tabela + " SET id_processos =  @id_processos, id_usuarios =  @id_usuarios, id_clientes =  @id_clientes, numero =  @numero, tipo =  @tipo, data_certificado =  @data_certificado, id_livros_ata =  @id_livros_ata, livro_ata_pagina =  @livro_ata_pagina, livro_ata_item =  @livro_ata_item, data_hora_inclusao =  @data_hora_inclusao,id_operador_ultima_acao=@id_operador_ultima_acao");
				// The trailing select echoes the given id, so an update returns the value it
				// received even when no row matched the WHERE.
				comandoSql.Append(" WHERE id_processos_certificados = @id_processos_certificados; select @id_processos_certificados;");
			}
			// ToLower changes only the command text. Parameter values are added afterwards and
			// keep their case, and every parameter name is already lowercase, so the placeholders
			// still match.
			var Comando = dbUtil.GetMyCommand(comandoSql.ToString().ToLower());
			Comando.ChangeCommandType(CommandType.Text);
			Comando.AddParameter("@id_processos_certificados", MyDbTypes.Int, ID_PROCESSOS_CERTIFICADOS);
			Comando.AddParameter("@id_processos", MyDbTypes.Int, ID_PROCESSOS);
			Comando.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
			Comando.AddParameter("@id_clientes", MyDbTypes.Int, ID_CLIENTES);
			Comando.AddParameter("@numero", MyDbTypes.VarChar, NUMERO);
			Comando.AddParameter("@tipo", MyDbTypes.VarChar, TIPO);
			Comando.AddParameter("@data_certificado", MyDbTypes.DateTime, DATA_CERTIFICADO);
			Comando.AddParameter("@id_livros_ata", MyDbTypes.Int, ID_LIVROS_ATA);
			// Only the page and the item go through PreparaNull; the other fields are bound
			// exactly as given.
			Comando.AddParameter("@livro_ata_pagina", MyDbTypes.VarChar, Util.Util.PreparaNull(LIVRO_ATA_PAGINA));
			Comando.AddParameter("@livro_ata_item", MyDbTypes.Int, Util.Util.PreparaNull(LIVRO_ATA_ITEM));
			Comando.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
			// The operator is read from shared static state when the call runs, not from the
			// arguments, so the row records whatever dbVariaveisSistema.idOperador holds at that
			// moment.
			Comando.AddParameter("@id_operador_ultima_acao", MyDbTypes.Int, dbVariaveisSistema.idOperador);
			// The single value from the trailing select becomes the result after passing through
			// ParseInt.
			ID_PROCESSOS_CERTIFICADOS = Util.Util.ParseInt(SingleConnect.ExecuteCMDLivreEscalar(Comando.GetCommand(), true));
			return ID_PROCESSOS_CERTIFICADOS;
		}

		public void dbAtualizaDtSinc(int id_processos_certificados)
		{
			// current_timestamp is evaluated by the database, so the stamp follows the server
			// clock rather than this machine's.
			string comandoSQL = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_processos_certificados = {0}", id_processos_certificados);
			SingleConnect.ExecuteCMDLivre(comandoSQL, true);
		}
		
		public string GetFieldExclusao()
		{
			return string.Empty;
		}
		
		public string GetPkName()
		{
			return "id_processos_certificados";
		}

		public string GetTableName()
		{
			return _tabela;
		}


		/// <summary>
		/// dtExclusao is ignored, so the call behaves exactly like dbDelete(id).
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			dbDelete(id);
		}
	}

}
