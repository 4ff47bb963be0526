/*
 * Serves a report over the view vw_rel_orcamentos_enviados_impressos. The IDBClass read, write and
 * delete members throw NotSupportedException, so only the naming members and dbMontaQuery do work.
 */
using System;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
	public class dbOrcamentosRel : dbBase.IDBClass
	{
		public string GetFieldExclusao()
		{
			return string.Empty;
		}

        public string GetPkName()
        {
            return "id_orcamentos";
        }

		public string GetTableName()
		{
			return "vw_rel_orcamentos_enviados_impressos";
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

		/// <summary>
		/// Builds a filter fragment without the WHERE keyword: it starts with the user id and
		/// appends each optional condition with "and". A zero id or DateTime.MinValue skips its
		/// condition. Date bounds compare DATE(data_criacao_orcamento) inclusively. Only the flag
		/// pairs S/N and N/S filter on data_efetivacao_processo. For user 3, client 0, service 7,
		/// flags S and N, enviados N and no dates, the result is " id_usuarios=3 and id_servicos=7
		/// and data_efetivacao_processo IS NOT NULL ".
		/// </summary>
		public string dbMontaQuery(int id_usuarios, int id_clientes, string enviados, string efetivados, string nao_efetivados, DateTime data_inicio, DateTime data_fim, int id_servico)
		{
			string strSql = string.Format(" id_usuarios={0}", id_usuarios);

			if (id_clientes!=0)
			{
				strSql += string.Format(" and id_clientes={0}", id_clientes);
			}
			if (id_servico != 0)
			{
				strSql += string.Format(" and id_servicos={0}", id_servico);
			}

			if (efetivados == "S" && nao_efetivados=="N")
			{
				strSql += string.Format(" and data_efetivacao_processo IS NOT NULL ");
			}

			if (efetivados=="N" && nao_efetivados=="S")
			{
				strSql += string.Format(" and data_efetivacao_processo IS NULL ");
			}

			if (enviados == "S")
			{
				strSql += string.Format(" and data_orcamento IS NOT NULL ");
			}

			if (data_inicio!=DateTime.MinValue)
			{
				strSql += string.Format(" and DATE(data_criacao_orcamento) >='{0}'", data_inicio.ToString("yyyy-MM-dd"));
			}

			if (data_fim != DateTime.MinValue)
			{
				strSql += string.Format(" and DATE(data_criacao_orcamento) <='{0}'", data_fim.ToString("yyyy-MM-dd"));
			}

			return strSql;
		}
	}
}
