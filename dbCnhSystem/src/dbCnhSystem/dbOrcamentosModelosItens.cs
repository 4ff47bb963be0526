/*
 * Reads and writes rows of orcamentos_modelos_itens_tbl, the item lines linked to a row of
 * orcamentos_modelos_tbl by id_orcamentos_modelos. It follows the same pattern as the parent
 * class: dbWrite unpacks a positional array into dbWriteSinc, which inserts or updates by key and
 * returns that key. Deletes are physical. The per-parent query embeds the parent id in the SQL
 * text instead of binding it.
 */
using System;
using System.Data;
using System.Text;
using dbBase;
using Util;

namespace dbCnhSystem
{
	public class dbOrcamentosModelosItens:IDBClass
	{
		static string _tabela = "orcamentos_modelos_itens_tbl";
		
		
		/// <summary>
		/// Returns the item row with this key, or an empty table. The id is bound as a parameter
		/// only.
		/// </summary>
		public DataTable dbGetByID(int id)
		{
    		DataTable tbl = new DataTable();
   			var _cmd = dbUtil.GetMyCommand(String.Format("select * from " + _tabela + " WHERE id_orcamentos_modelos_itens = @id_orcamentos_modelos_itens", id).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_orcamentos_modelos_itens", MyDbTypes.Int, id);
				tbl = SingleConnect.ExecuteQueryLivre(_cmd.GetCommand());
			}

    		return tbl;
		}
		
		/// <summary>
		/// Returns every item row with no filter. ToLower applies to the table name alone, not to
		/// the whole statement.
		/// </summary>
		public static DataTable dbGetOrcamentosModelosItens()
		{
    		DataTable tbl = new DataTable();
   			var _cmd = dbUtil.GetMyCommand("select * from " + _tabela.ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				tbl = SingleConnect.ExecuteQueryLivre(_cmd.GetCommand());
			}

    		return tbl;
		}
		/// <summary>
		/// Example: id_orcamentos_modelos 7 gives "select * from orcamentos_modelos_itens_tbl WHERE
		/// id_orcamentos_modelos=7". The result is empty when the model has no items.
		/// </summary>
		public static DataTable dbGetOrcamentosItensByIdOrcamentosModelos(int id_orcamentos_modelos)
		{
			DataTable tbl = new DataTable();
			tbl = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" WHERE id_orcamentos_modelos={0}", id_orcamentos_modelos));
			return tbl;
		}

		/// <summary>
		/// Physical delete of a single item by its own key, not by parent.
		/// </summary>
		public void dbDelete(int id_orcamentos_modelos_itens)
		{
   			var _cmd = dbUtil.GetMyCommand(String.Format("delete from " + _tabela + " where id_orcamentos_modelos_itens = @id_orcamentos_modelos_itens", id_orcamentos_modelos_itens).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_orcamentos_modelos_itens",MyDbTypes.Int,id_orcamentos_modelos_itens);
				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}

		}
		
		/// <summary>
		/// Args holds 10 values in this order. Args[9], IdPacotesItens, is passed as the last
		/// argument of dbWriteSinc, after Acao, so the array order and the parameter order differ
		/// at the end. Casts throw if a boxed type does not match exactly, such as a double stored
		/// as an int.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			var _IDOrcamentosModelosItens = (int)Args[0];
			var _IDOrcamentosModelos = (int)Args[1];
			var _IDUsuarios = (int)Args[2];
			var _IDPacotes = (int)Args[3];
			var _IDItens = (int)Args[4];
			var _Quantidade = (double)Args[5];
			var _ValorUnitario = (double)Args[6];
			var _ValorTotal = (double)Args[7];
			var _Desconto = (double)Args[8];
			var _IdPacotesItens = (int)Args[9];
			
			return dbWriteSinc(_IDOrcamentosModelosItens,_IDOrcamentosModelos,_IDUsuarios,_IDPacotes,_IDItens,_Quantidade,_ValorUnitario,_ValorTotal,_Desconto,'X',_IdPacotesItens);
			
		}
		
		public int dbWriteSinc(int IDOrcamentosModelosItens,int IDOrcamentosModelos,int IDUsuarios,int IDPacotes,int IDItens,double Quantidade,double ValorUnitario,double ValorTotal,double Desconto,char Acao, int IdPacotesItens)
		{
			StringBuilder sbInsertUpdate;
			// A key of 0, or Acao 'I', takes a new key from dbUtil.GetUltId and inserts. Otherwise
			// the row is updated with that key.
			if (IDOrcamentosModelosItens == 0 || Acao=='I')
			{
				IDOrcamentosModelosItens = dbUtil.GetUltId(_tabela,"id_orcamentos_modelos_itens");
				sbInsertUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_orcamentos_modelos_itens, id_orcamentos_modelos, id_usuarios, id_pacotes, id_itens, quantidade, valor_unitario, valor_total, desconto, id_pacotes_itens)");
				sbInsertUpdate.Append("VALUES (@id_orcamentos_modelos_itens, @id_orcamentos_modelos, @id_usuarios, @id_pacotes, @id_itens, @quantidade, @valor_unitario, @valor_total, @desconto, @id_pacotes_itens)");
				
			} else {
				// The update may move an item to another parent, because id_orcamentos_modelos is
				// one of the columns it rewrites.
				sbInsertUpdate = new StringBuilder("UPDATE " + _tabela + " SET id_orcamentos_modelos =  @id_orcamentos_modelos, id_usuarios =  @id_usuarios, id_pacotes =  @id_pacotes, id_itens =  @id_itens, quantidade =  @quantidade, valor_unitario =  @valor_unitario, valor_total =  @valor_total, desconto =  @desconto, id_pacotes_itens = @id_pacotes_itens");
				sbInsertUpdate.Append(" WHERE id_orcamentos_modelos_itens = @id_orcamentos_modelos_itens");
			}
			var _cmd = dbUtil.GetMyCommand(sbInsertUpdate.ToString().ToLower());
			{
 				_cmd.ChangeCommandType(CommandType.Text);
 				_cmd.AddParameter("@id_orcamentos_modelos_itens",MyDbTypes.Int,IDOrcamentosModelosItens);
 				_cmd.AddParameter("@id_orcamentos_modelos",MyDbTypes.Int,IDOrcamentosModelos);
 				_cmd.AddParameter("@id_usuarios",MyDbTypes.Int,IDUsuarios);
 				// IDPacotes goes through Util.Util.PreparaNull before it is bound; the other ids
 				// are bound as given.
 				_cmd.AddParameter("@id_pacotes",MyDbTypes.Int,Util.Util.PreparaNull(IDPacotes));
 				_cmd.AddParameter("@id_itens",MyDbTypes.Int,IDItens);
 				_cmd.AddParameter("@quantidade",MyDbTypes.Double,Quantidade);
 				_cmd.AddParameter("@valor_unitario",MyDbTypes.Double,ValorUnitario);
 				_cmd.AddParameter("@valor_total",MyDbTypes.Double,ValorTotal);
 				_cmd.AddParameter("@desconto",MyDbTypes.Double,Desconto);
 				_cmd.AddParameter("@id_pacotes_itens",MyDbTypes.Int, IdPacotesItens);
 				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}

			// Returns the fetched key after an insert, or the caller's key after an update.
			return IDOrcamentosModelosItens;
		}
		
		/// <summary>
		/// Stamps data_sincronizacao with the server time for one item row.
		/// </summary>
		public void dbAtualizaDtSinc(int IDOrcamentosModelosItens)
		{
   			var _cmd = dbUtil.GetMyCommand(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_orcamentos_modelos_itens = @id_orcamentos_modelos_itens", IDOrcamentosModelosItens).ToString().ToLower());
			{
				_cmd.ChangeCommandType(CommandType.Text);
				_cmd.AddParameter("id_orcamentos_modelos_itens", MyDbTypes.Int, IDOrcamentosModelosItens);
				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(), true);
			}
		}
		
		public string GetFieldExclusao()
		{
			return String.Empty;
		}
		
		public string GetPkName()
		{
			return "id_orcamentos_modelos_itens";
		}
		
		public string GetTableName()
		{
			return _tabela;
		}
		
		/// <summary>
		/// The exclusion time is ignored; the row is deleted as in dbDelete(int).
		/// </summary>
		public void dbDelete(int id, DateTime dtExclusao)
		{
			dbDelete(id);
		}
	}
}
