/*
 * Keeps a register of backup files in registro_backup_tbl: file name and backup time. Reads and
 * deletes format their values straight into the SQL text, while writes bind parameters through
 * dbWriteSinc, which inserts or updates by key. dbGetDataUltimoBackup returns the backup times
 * from newest to oldest.
 */
using System;
using System.Data;
using System.Text;
using dbBase;
using Util;

namespace dbCnhSystem
{
	public class dbRegistroBackup:IDBClass
	{
		static string _tabela = "registro_backup_tbl";
		public DataTable dbGetByID(int id)
		{
    		DataTable tbl = new DataTable();
    		// Example: id 2 gives "select * from registro_backup_tbl WHERE id_registro_backup=2".
    		tbl = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" WHERE id_registro_backup={0}",id));
    		return tbl;
		}
		public static DataTable dbGetRegistroBackup()
		{
    		DataTable tbl = new DataTable();
    		tbl = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
    		return tbl;
		}
		/// <summary>
		/// Retorna a data do ultimo backup
		/// </summary>
		/// <returns>Datatable com uma coluna, ordenada da data mais recente para a mais antiga</returns>
		public static DataTable dbGetDataUltimoBackup()
		{
			DataTable tbl = new DataTable();
			// Row 0 is the latest backup time. An empty table means no backup has been registered,
			// so check the row count before reading row 0.
			tbl = SingleConnect.ExecuteQueryLivre("select data_backup from " + _tabela + " order by data_backup desc ");
			return tbl;
		}
		public void dbDelete(int id_registro_backup)
		{
			// The key is formatted into the SQL text, and the row is removed physically.
			SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_registro_backup = {0}",id_registro_backup), true);
		}
		
		/// <summary>
		/// Args holds the key, the file name as a string and the time as a boxed DateTime. Acao 'X'
		/// lets the key decide between insert and update.
		/// </summary>
		public int dbWrite(object[] Args)
		{
			var _ID_REGISTRO_BACKUP = (int)Args[0];
			var _NOME_ARQUIVO = (string)Args[1];
			var _DATA_BACKUP = (DateTime)Args[2];
			
			return dbWriteSinc(_ID_REGISTRO_BACKUP,_NOME_ARQUIVO,_DATA_BACKUP,'X');
			
		}
		
		public int dbWriteSinc(int ID_REGISTRO_BACKUP,string NOME_ARQUIVO,DateTime DATA_BACKUP,char Acao)
		{
			StringBuilder sbInsertUpdate;
			// Key 0, or Acao 'I', takes a key from dbUtil.GetUltId and inserts; any other key
			// updates that row.
			if (ID_REGISTRO_BACKUP == 0 || Acao=='I')
			{
				ID_REGISTRO_BACKUP = dbUtil.GetUltId(_tabela,"id_registro_backup");
				sbInsertUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_registro_backup, nome_arquivo, data_backup)");
				sbInsertUpdate.Append("VALUES (@id_registro_backup, @nome_arquivo, @data_backup)");
				
			} else {
				sbInsertUpdate = new StringBuilder("UPDATE " + _tabela + " SET nome_arquivo =  @nome_arquivo, data_backup =  @data_backup");
				sbInsertUpdate.Append(" WHERE id_registro_backup = @id_registro_backup");
			}
			var _cmd = dbUtil.GetMyCommand(sbInsertUpdate.ToString().ToLower());
			{
 				_cmd.ChangeCommandType(CommandType.Text);
 				_cmd.AddParameter("@id_registro_backup",MyDbTypes.Int,ID_REGISTRO_BACKUP);
 				_cmd.AddParameter("@nome_arquivo",MyDbTypes.NVarChar,NOME_ARQUIVO);
 				_cmd.AddParameter("@data_backup",MyDbTypes.DateTime,DATA_BACKUP);
 				SingleConnect.ExecuteCMDLivre(_cmd.GetCommand(),true);				
			}
			// Returns the fetched key after an insert, or the caller's key after an update.
			return ID_REGISTRO_BACKUP;
		}
		
		public void dbAtualizaDtSinc(int id_registro_backup)
		{
			// Sets data_sincronizacao to the server time for the given key.
			SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_registro_backup = {0}", id_registro_backup),true);
		}
		
		public string GetFieldExclusao()
		{
			return String.Empty;
		}
		
		public string GetPkName()
		{
			return "id_registro_backup";
		}
		
		public string GetTableName()
		{
			return _tabela;
		}
		
		public void dbDelete(int id, DateTime dtExclusao)
		{
			dbDelete(id);
		}
	}
}
