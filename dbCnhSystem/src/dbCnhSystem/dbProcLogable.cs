/*
 * Base class that routes deletes through the stored procedure prepared_delete_sp. It sends the
 * database, table, key column, a row selector, the current operator from
 * dbVariaveisSistema.idOperador, and the log table.
 */
using System;
using dbBase;
using Util;

namespace dbCnhSystem
{
	public class dbProcLogable
	{
		public dbProcLogable()
		{}
		
		public void dbPreparedDelete(string DBName,string TableName,string PKName,int PK,string LogTable)
		{
			// Example: PKName "id_x" and PK 12 give the selector "id_x=12".
			string Arg = String.Format("{0}={1}", PKName, PK);
			SingleConnect.ExecuteCMDLivre(String.Format("call prepared_delete_sp('{0}','{1}','{2}','{3}',{4},'{5}')", DBName, TableName, PKName, Arg,dbVariaveisSistema.idOperador,LogTable),true);
		}
		
		/// <summary>
		/// The caller supplies the whole selector text, such as "id_processos = 4", which lets one
		/// call match several rows.
		/// </summary>
		public void dbPreparedDelete(string DBName,string TableName,string PKName,string arg,string LogTable)
		{
			string Arg = arg;
			SingleConnect.ExecuteCMDLivre(String.Format("call prepared_delete_sp('{0}','{1}','{2}','{3}',{4},'{5}')", DBName, TableName, PKName, Arg,dbVariaveisSistema.idOperador,LogTable),true);
		}
	}
}
