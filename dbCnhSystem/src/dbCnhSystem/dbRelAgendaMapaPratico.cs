/*
 * Adapts the report view vw_rel_agenda_mapa_pratico to IDBClass for reading only: every read,
 * write and delete member throws NotSupportedException. The class's one piece of logic is
 * dbMontaQuery, which builds a filter for the view.
 */
using System;
using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
	public class dbRelAgendaMapaPratico:IDBClass
	{
		public dbRelAgendaMapaPratico()
		{
		}
		
		public string GetFieldExclusao()
		{
			return String.Empty;
		}
		
		public string GetPkName()
		{
			return "id_mapas_aulas_pratico";
		}
		
		public string GetTableName()
		{
			return "vw_rel_agenda_mapa_pratico";
		}
		
		public void dbDelete(int id)
		{
			throw new NotSupportedException();
		}
		
		public void dbDelete(int id, DateTime dtExclusao)
		{
			throw new NotSupportedException();
		}
		
		public DataTable dbGetByID(int id)
		{
			throw new NotSupportedException();
		}
		
		public int dbWrite(object[] Args)
		{
			throw new NotSupportedException();
		}
		
		public string dbMontaQuery(int id_veiculo, int id_instrutor, DateTime data_aula, int id_cliente)
		{
			// Starting from "1=1" lets each filter be appended with " and" whether or not any came
			// before it.
			String _and = "1=1";
			// DateTime.MinValue skips the date filter. Otherwise the date is written as yyyy-MM-dd
			// and matches rows on or after it.
			if (data_aula!=DateTime.MinValue)
			{
				_and = _and + String.Format(" and data >='{0}' ",data_aula.ToString("yyyy-MM-dd"));
			}
			// Ids of 0 or below skip their filter. Example: vehicle 3 with everything else unset
			// returns "1=1 and id_veiculo =3 ".
			if (id_veiculo>0)
			{
				_and = _and + String.Format(" and id_veiculo ={0} ",id_veiculo.ToString());
			}
			if (id_cliente>0)
			{
				_and = _and + String.Format(" and id_clientes ={0} ",id_cliente.ToString());
			}
			if (id_instrutor>0)
			{
				_and = _and + String.Format(" and id_colaboradores ={0} ",id_instrutor.ToString());
			}
			
			return _and;
		}
	}
}
