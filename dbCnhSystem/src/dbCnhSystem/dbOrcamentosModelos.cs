/*
 * Reads and writes rows of orcamentos_modelos_tbl through the IDBClass contract. Each statement is
 * built as text, lowercased, wrapped by dbUtil.GetMyCommand and run through SingleConnect, with
 * row values bound as parameters. dbWrite unpacks a positional object array and hands it to
 * dbWriteSinc, which chooses between insert and update from the key and returns the key it wrote.
 * Deletes remove the row itself, and dbAtualizaDtSinc stamps data_sincronizacao on a row that
 * already exists.
 */
using System;
using System.Data;
using System.Text;
using dbBase;
using Util;

namespace dbCnhSystem
{
	public class dbOrcamentosModelos:IDBClass
	{
		static string _tabela = "orcamentos_modelos_tbl";
		
		
		public DataTable dbGetByID(int id)
		{
    		DataTable tbl = new DataTable();
   			var _cmd = dbUtil.GetMyCommand(String.Format("select * from " + _tabela + " WHERE id_orcamentos_modelos = @id_orcamentos_modelos", id).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_orcamentos_modelos", MyDbTypes.Int, id);
				tbl = SingleConnect.ExecuteQueryLivre(_cmd.GetCommand());
			}

    		return tbl;
		}
		
		/// <summary>
		/// Lists only rows whose data_hora_exclusao is null. Rows removed by dbDelete are not
		/// filtered here; they are gone from the table.
		/// </summary>
		public static DataTable dbGetOrcamentosModelos()
		{
    		DataTable tbl = new DataTable();
   			var _cmd = dbUtil.GetMyCommand(("select * from " + _tabela + " where data_hora_exclusao is null").ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				tbl = SingleConnect.ExecuteQueryLivre(_cmd.GetCommand());
			}

    		return tbl;
		}

		/// <summary>
		/// Deletes by key; a key that matches nothing affects no rows.
		/// </summary>
		public void dbDelete(int id_orcamentos_modelos)
		{
   			var _cmd = dbUtil.GetMyCommand(String.Format("delete from " + _tabela + " where id_orcamentos_modelos = @id_orcamentos_modelos", id_orcamentos_modelos).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_orcamentos_modelos",MyDbTypes.Int,id_orcamentos_modelos);
				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}

		}
		
		/// <summary>
		/// Args must hold 14 boxed values in this order and of these exact types. A wrong type
		/// throws InvalidCastException, and a shorter array throws IndexOutOfRangeException. With
		/// Acao 'X' the key alone decides: Args[0] of 0 inserts, and any other value updates that
		/// row.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			var _IDOrcamentosModelos = (int)Args[0];
			var _IDOperadores = (int)Args[1];
			var _IDUsuarios = (int)Args[2];
			var _IDServicos = (int)Args[3];
			var _DataOrcamento = (DateTime)Args[4];
			var _Valor = (double)Args[5];
			var _Descricao = (string)Args[6];
			var _CategoriaPretendida = (string)Args[7];
			var _IDFormasPagamento = (int)Args[8];
			var _IDCondicoesPagamento = (int)Args[9];
			var _JurosMes = (double)Args[10];
			var _TipoDesconto = (string)Args[11];
			var _Desconto = (double)Args[12];
			var _Entrada = (double)Args[13];
			
			return dbWriteSinc(_IDOrcamentosModelos,_IDOperadores,_IDUsuarios,_IDServicos,_DataOrcamento,_Valor,_Descricao,_CategoriaPretendida,_IDFormasPagamento,_IDCondicoesPagamento,_JurosMes,_TipoDesconto,_Desconto,_Entrada,'X');
			
		}
		
		public int dbWriteSinc(int IDOrcamentosModelos,int IDOperadores,int IDUsuarios,int IDServicos,DateTime DataOrcamento,double Valor,string Descricao,string CategoriaPretendida,int IDFormasPagamento,int IDCondicoesPagamento,double JurosMes,string TipoDesconto,double Desconto,double Entrada,char Acao)
		{
			StringBuilder sbInsertUpdate;
			// Example: an id of 0 takes a new key from dbUtil.GetUltId and inserts with it. An id
			// of 5 with Acao 'X' updates row 5. Acao 'I' forces an insert even with a nonzero id
			// and replaces that id with the fetched one.
			if (IDOrcamentosModelos == 0 || Acao=='I')
			{
				IDOrcamentosModelos = dbUtil.GetUltId(_tabela,"id_orcamentos_modelos");
				sbInsertUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_orcamentos_modelos, id_operadores, id_usuarios, id_servicos, data_orcamento, valor, descricao, categoria_pretendida, id_formas_pagamento, id_condicoes_pagamento, juros_mes, tipo_desconto, desconto, entrada)");
				sbInsertUpdate.Append("VALUES (@id_orcamentos_modelos, @id_operadores, @id_usuarios, @id_servicos, @data_orcamento, @valor, @descricao, @categoria_pretendida, @id_formas_pagamento, @id_condicoes_pagamento, @juros_mes, @tipo_desconto, @desconto, @entrada)");
				
			} else {
				// The update rewrites every column except the key, so callers must supply current
				// values for the fields they mean to keep.
				sbInsertUpdate = new StringBuilder("UPDATE " + _tabela + " SET id_operadores =  @id_operadores, id_usuarios =  @id_usuarios, id_servicos =  @id_servicos, data_orcamento =  @data_orcamento, valor =  @valor, descricao =  @descricao, categoria_pretendida =  @categoria_pretendida, id_formas_pagamento =  @id_formas_pagamento, id_condicoes_pagamento =  @id_condicoes_pagamento, juros_mes =  @juros_mes, tipo_desconto =  @tipo_desconto, desconto =  @desconto, entrada =  @entrada");
				sbInsertUpdate.Append(" WHERE id_orcamentos_modelos = @id_orcamentos_modelos");
			}
			// Lowercasing changes only the SQL text and the parameter names; bound values such as
			// descricao keep their case.
			var _cmd = dbUtil.GetMyCommand(sbInsertUpdate.ToString().ToLower());
			{
 				_cmd.ChangeCommandType(CommandType.Text);
 				_cmd.AddParameter("@id_orcamentos_modelos",MyDbTypes.Int,IDOrcamentosModelos);
 				_cmd.AddParameter("@id_operadores",MyDbTypes.Int,IDOperadores);
 				_cmd.AddParameter("@id_usuarios",MyDbTypes.Int,IDUsuarios);
 				_cmd.AddParameter("@id_servicos",MyDbTypes.Int,IDServicos);
 				_cmd.AddParameter("@data_orcamento",MyDbTypes.DateTime,DataOrcamento);
 				_cmd.AddParameter("@valor",MyDbTypes.Double,Valor);
 				_cmd.AddParameter("@descricao",MyDbTypes.NVarChar,Descricao);
 				_cmd.AddParameter("@categoria_pretendida",MyDbTypes.NVarChar,CategoriaPretendida);
 				_cmd.AddParameter("@id_formas_pagamento",MyDbTypes.Int,IDFormasPagamento);
 				_cmd.AddParameter("@id_condicoes_pagamento",MyDbTypes.Int,IDCondicoesPagamento);
 				_cmd.AddParameter("@juros_mes",MyDbTypes.Double,JurosMes);
 				_cmd.AddParameter("@tipo_desconto",MyDbTypes.Char,TipoDesconto);
 				_cmd.AddParameter("@desconto",MyDbTypes.Double,Desconto);
 				_cmd.AddParameter("@entrada",MyDbTypes.Double,Entrada);
 				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}

			// Returns the key actually written: the fetched key after an insert, or the caller's
			// key after an update.
			return IDOrcamentosModelos;
		}
		
		/// <summary>
		/// Sets data_sincronizacao to the server's current_timestamp for one existing row.
		/// </summary>
		public void dbAtualizaDtSinc(int IDOrcamentosModelos)
		{
   			var _cmd = dbUtil.GetMyCommand(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_orcamentos_modelos = @id_orcamentos_modelos", IDOrcamentosModelos).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_orcamentos_modelos", MyDbTypes.Int, IDOrcamentosModelos);
				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}
		}
		
		public string GetFieldExclusao()
		{
			return String.Empty;
		}
		
		public string GetPkName()
		{
			return "id_orcamentos_modelos";
		}
		
		public string GetTableName()
		{
			return _tabela;
		}
		
		/// <summary>
		/// dtExclusao is not stored; this overload runs the same physical delete as dbDelete(int).
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			dbDelete(id);
		}
	}
}
