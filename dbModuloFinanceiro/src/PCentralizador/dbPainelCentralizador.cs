/*
 * Computes finance-panel figures from lista_titulo_vw, always restricted to the logged-in user's
 * id from MenuBase.VariaveisSistema.IdUsuarios. The four public total methods each pass a fixed
 * title type ('R' or 'P') and status ('P' or 'A') to the private GetTotal. The chart and table
 * methods return DataTables built the same way. Every query is assembled as a format string: the
 * item, payment-form and agent filters are appended only for ids above zero, but all arguments are
 * always passed, so placeholders that were not appended are ignored. Titles with status 'P' are
 * dated by data_baixa, falling back to data_vencimento; other titles are dated by their
 * rescheduled or original due date.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace PCentralizador
{
	public class dbPainelCentralizador
	{
		/// <summary>
		/// Sums type 'R' titles with status 'P', the pair GetDadosTabela labels 'Recebido'.
		/// </summary>
		public decimal GetTotalRecebido(DateTime dtInicio, DateTime dtFinal, int id_itens, int id_formas_pagamento, int id_agentes){
            return this.GetTotal(dtInicio, dtFinal, 'R', 'P', id_itens, id_formas_pagamento, id_agentes);
        }

        /// <summary>
        /// Sums type 'R' titles with status 'A', the pair GetDadosTabela labels 'Receber'.
        /// </summary>
        public decimal GetTotalReceber(DateTime dtInicio, DateTime dtFinal,int id_itens, int id_formas_pagamento, int id_agentes){
            return this.GetTotal(dtInicio, dtFinal, 'R', 'A', id_itens, id_formas_pagamento, id_agentes);
        }

        /// <summary>
        /// Sums type 'P' titles with status 'P', the pair GetDadosTabela labels 'Pago'.
        /// </summary>
        public decimal GetTotalPago(DateTime dtInicio, DateTime dtFinal, int id_itens, int id_formas_pagamento, int id_agentes){
            return this.GetTotal(dtInicio, dtFinal, 'P', 'P', id_itens, id_formas_pagamento, id_agentes);
        }

        /// <summary>
        /// Sums type 'P' titles with status 'A', the pair GetDadosTabela labels 'Pagar'.
        /// </summary>
        public decimal GetTotalPagar(DateTime dtInicio, DateTime dtFinal, int id_itens, int id_formas_pagamento, int id_agentes){
            return this.GetTotal(dtInicio, dtFinal, 'P', 'A', id_itens, id_formas_pagamento, id_agentes);
        }

        /// <summary>
        /// An id of zero or below turns off its filter. A positive id adds an equality test on that
        /// column.
        /// </summary>
        private decimal GetTotal(DateTime dtInicio, DateTime dtFinal, char tipo, char situacao, int id_itens, int id_formas_pagamento, int id_agentes){
            // COALESCE around SUM makes the query return one row holding 0.0 even when no title
            // matches, and the Rows[0] read below depends on that row.
            string sqlJuncao = @"SELECT COALESCE(SUM(valor_pago),0.0) total
	FROM lista_titulo_vw
	WHERE 1=1 ";
            if(id_itens > 0)
                sqlJuncao += "AND id_itens = {5} ";
            if(id_formas_pagamento > 0)
                sqlJuncao += "AND id_formas_pagamento = {6} ";
            if(id_agentes > 0)
                sqlJuncao += "AND id_agentes = {7} ";
            // Only the date part of dtInicio and dtFinal is used, because yyyy-MM-dd drops the
            // time. BETWEEN includes both bounds, so a one-day range passes the same text for {0}
            // and {1}.
            sqlJuncao += "AND CASE WHEN situacao_filtro = 'P' THEN COALESCE(data_baixa,data_vencimento) BETWEEN TIMESTAMP('{0}') AND TIMESTAMP('{1}')" + @"
	ELSE COALESCE(nova_data_vencimento,data_vencimento) BETWEEN TIMESTAMP('{0}') AND TIMESTAMP('{1}') END" + @"
	AND ID_USUARIOS = ('{4}') " + @"
	AND ( tipo_titulo_filtro IN ('{2}') AND situacao_filtro IN ('{3}') )";
            // The placeholders are {0} and {1} for the dates, {2} for type, {3} for status, {4}
            // for the user id, and {5} to {7} for the optional filter ids, matching the fragments
            // appended above.
            var comando = string.Format(sqlJuncao, dtInicio.ToString("yyyy-MM-dd"), dtFinal.ToString("yyyy-MM-dd"), tipo, situacao,MenuBase.VariaveisSistema.IdUsuarios, id_itens, id_formas_pagamento, id_agentes);
            // The single total comes back as text, stored in comando, and is then parsed to
            // decimal.
            comando = dbBase.SingleConnect.ExecuteQueryLivre(comando).Rows[0]["total"].ToString();            
            return decimal.Parse(comando);            
        }

		/// <summary>
		/// Returns one row per effective due date with its summed valor_pago, in ascending order. A
		/// space passed as tipo or situacao makes the ' '='{0}' test true, which turns that filter
		/// off; any other char is compared with the column.
		/// </summary>
		public DataTable GetDadosGrafico(char tipo, char situacao, DateTime inicio, DateTime fim, int id_itens
		                                 , int id_formas_pagamento, int id_agentes)
		{
			DataTable dt = new DataTable();
            string sqlJuncao = "SELECT COALESCE(nova_data_vencimento,data_vencimento) data_vencimento, " + 
                @"
	SUM(COALESCE(valor_pago,0.0)) valor_pago
	FROM lista_titulo_vw" + @"
	WHERE 1=1 ";
            if(id_itens > 0)
                sqlJuncao += "AND id_itens = {5} ";
            if(id_formas_pagamento > 0)
                sqlJuncao += "AND id_formas_pagamento = {6} ";
            if(id_agentes > 0)
                sqlJuncao += "AND id_agentes = {7} ";

            // Here {0} is type, {1} is status, {2} and {3} are the dates and {4} is the user. The
            // date filter uses data_baixa for paid titles, but the grouping uses
            // nova_data_vencimento or data_vencimento, so a paid title is bucketed under its due
            // date.
            sqlJuncao += @"AND (tipo_titulo_filtro = '{0}' or ' '='{0}') AND (situacao_filtro = '{1}' or ' '='{1}')" + @"
AND CASE WHEN situacao_filtro = 'P' THEN COALESCE(data_baixa,data_vencimento) between TIMESTAMP('{2}') AND TIMESTAMP('{3}')" + @"
	else COALESCE(nova_data_vencimento,data_vencimento) BETWEEN TIMESTAMP('{2}') AND TIMESTAMP('{3}') end" + @" AND ID_USUARIOS = ('{4}')" + @"
	GROUP BY COALESCE(nova_data_vencimento,data_vencimento)
ORDER BY COALESCE(nova_data_vencimento,data_vencimento) ASC";

			sqlJuncao = string.Format(sqlJuncao
			                          ,tipo,situacao,inicio.ToString("yyyy-MM-dd")
			                          ,fim.ToString("yyyy-MM-dd"),MenuBase.VariaveisSistema.IdUsuarios, id_itens, id_formas_pagamento, id_agentes);

            return dbBase.SingleConnect.ExecuteQueryLivre(sqlJuncao);
		}

        /// <summary>
        /// Lists individual titles with a readable tipo label. Only the pairs named in tipos are
        /// returned: 'AR' is type R with status A, 'RP' is R/P, 'AP' is P/A and 'PP' is P/P; other
        /// strings are ignored. tipos must not be null, because Contains is called on it.
        /// </summary>
        public DataTable GetDadosTabela(DateTime dtInicio, DateTime dtFim, List<string> tipos, int id_itens, int id_formas_pagamento, int id_agentes)
        {
            DataTable dt = new DataTable();
            // The WHERE clause opens with '1=1 and', and each optional filter ends with AND. The
            // date CASE that follows always completes the last AND.
            string sqlJuncao = @"SELECT COALESCE(nova_data_vencimento,data_vencimento) data_vencimento,data_baixa, nome_agente, 
	tipo_titulo, tipo_titulo_filtro, situacao, situacao_filtro, 
	COALESCE(valor_pago,0.0) valor_pago,
	CASE
		WHEN tipo_titulo_filtro = 'R' AND situacao_filtro = 'P' THEN 'Recebido'
		WHEN tipo_titulo_filtro = 'R' AND situacao_filtro = 'A' THEN 'Receber'
		WHEN tipo_titulo_filtro = 'P' AND situacao_filtro = 'P' THEN 'Pago'
		WHEN tipo_titulo_filtro = 'P' AND situacao_filtro = 'A' THEN 'Pagar' END as tipo, id_titulos
	FROM lista_titulo_vw
	WHERE 1=1 and ";
            if(id_itens > 0)
                sqlJuncao += " id_itens = {5} AND ";
            if(id_formas_pagamento > 0)
                sqlJuncao += " id_formas_pagamento = {6} AND ";
            if(id_agentes > 0)
                sqlJuncao += " id_agentes = {7} AND ";
            // For titles not in status 'P', the date tested is data_baixa first, then the
            // rescheduled and original due dates. This ordering differs from the totals. {3}
            // receives the type group built below.
            sqlJuncao += @"  CASE WHEN situacao_filtro = 'P' THEN COALESCE(data_baixa,data_vencimento) between TIMESTAMP('{0}') AND TIMESTAMP('{1}')
	else COALESCE(data_baixa,nova_data_vencimento,data_vencimento) BETWEEN TIMESTAMP('{0}') AND TIMESTAMP('{1}') end
	AND 
		ID_USUARIOS = ('{2}') {3}";
            // The group starts with FALSE so that each chosen pair can be added with OR. Because
            // AND binds tighter than OR, each pair stays together. An empty tipos list leaves
            // (FALSE), which returns no rows. The {0} prefix lets the same text be formatted with
            // or without a table alias.
            string sqlJuncaoGrafico = @"AND
	(
		FALSE";
            if(tipos.Contains("AR"))
            {
                sqlJuncaoGrafico += @"
			OR
			{0}tipo_titulo_filtro IN ('R') AND {0}situacao_filtro IN ('A')";
            }
            if(tipos.Contains("RP"))
            {
                sqlJuncaoGrafico += @"
			OR
			{0}tipo_titulo_filtro IN ('R') AND {0}situacao_filtro IN ('P')";
            }
            if(tipos.Contains("AP"))
            {
                sqlJuncaoGrafico += @"
			OR
			{0}tipo_titulo_filtro IN ('P') AND {0}situacao_filtro IN ('A')";
            }
            if(tipos.Contains("PP"))
            {
                sqlJuncaoGrafico += @"
			OR
			{0}tipo_titulo_filtro IN ('P') AND {0}situacao_filtro IN ('P')";
                
            }
            // The type group has no closing parenthesis of its own. It is closed here, right after
            // the {3} placeholder.
            sqlJuncao += ")";
            DataTable d;
            // Example: tipos {"AR","PP"} renders AND ( FALSE OR tipo_titulo_filtro IN ('R') AND
            // situacao_filtro IN ('A') OR tipo_titulo_filtro IN ('P') AND situacao_filtro IN
            // ('P')). ORDER BY is appended after formatting and sorts by effective date, then by
            // id_titulos.
            d = dbBase.SingleConnect.ExecuteQueryLivre(string.Format(sqlJuncao,dtInicio.ToString("yyyy-MM-dd"),dtFim.ToString("yyyy-MM-dd"),MenuBase.VariaveisSistema.IdUsuarios, string.Format(sqlJuncaoGrafico,string.Empty),string.Format(sqlJuncaoGrafico, "sub."), id_itens, id_formas_pagamento, id_agentes) + "ORDER BY COALESCE(data_baixa,nova_data_vencimento,data_vencimento),id_titulos ASC");
            return d;
        }

        /// <summary>
        /// Returns the net movement per day for a balance chart, using the same type codes as
        /// GetDadosTabela. Type 'P' titles count negatively and all others positively. Rows are
        /// grouped by the same date the filter tests. Example: a day with 100 in 'R' titles and 40
        /// in 'P' titles gives 60. Each row is that day's net amount, not a running balance.
        /// </summary>
        public DataTable GetSaldoParaGrafico(DateTime dtInicio, DateTime dtFim, List<string> tipos, int id_itens, int id_formas_pagamento, int id_agentes)
        {
            DataTable dt = new DataTable();
            string sqlSaldos = @"SELECT  CASE
		WHEN situacao_filtro = 'P' 
			THEN COALESCE(data_baixa,data_vencimento) 
		ELSE 
			COALESCE(nova_data_vencimento,data_vencimento) 
   END          data_movimento,   
   SUM(CASE "+
@"	WHEN tipo_titulo_filtro='P'
		THEN valor_pago*-1
	ELSE
		valor_pago
   END) valor_movimento  
	FROM lista_titulo_vw
	WHERE 1=1 and ";
            if(id_itens > 0)
                sqlSaldos += " id_itens = {5} AND ";
            if(id_formas_pagamento > 0)
                sqlSaldos += " id_formas_pagamento = {6} AND ";
            if(id_agentes > 0)
                sqlSaldos += " id_agentes = {7} AND ";
            sqlSaldos += @"  CASE WHEN situacao_filtro = 'P' THEN COALESCE(data_baixa,data_vencimento) between TIMESTAMP('{0}') AND TIMESTAMP('{1}')
	else COALESCE(nova_data_vencimento,data_vencimento) BETWEEN TIMESTAMP('{0}') AND TIMESTAMP('{1}') end
	AND 
		ID_USUARIOS = ('{2}') {3}";

            string sqlJuncaoGrafico = @"AND
	(
		FALSE";
            if(tipos.Contains("AR"))
            {
                sqlJuncaoGrafico += @"
			OR
			{0}tipo_titulo_filtro IN ('R') AND {0}situacao_filtro IN ('A')";
            }
            if(tipos.Contains("RP"))
            {
                sqlJuncaoGrafico += @"
			OR
			{0}tipo_titulo_filtro IN ('R') AND {0}situacao_filtro IN ('P')";
            }
            if(tipos.Contains("AP"))
            {
                sqlJuncaoGrafico += @"
			OR
			{0}tipo_titulo_filtro IN ('P') AND {0}situacao_filtro IN ('A')";
            }
            if(tipos.Contains("PP"))
            {
                sqlJuncaoGrafico += @"
			OR
			{0}tipo_titulo_filtro IN ('P') AND {0}situacao_filtro IN ('P')";
                
            }
            // Closes the type group opened in sqlJuncaoGrafico, just as in GetDadosTabela.
            sqlSaldos += ")";
            DataTable d;
            // GROUP BY repeats the whole data_movimento CASE expression, so rows group on exactly
            // the selected date. ORDER BY can then use the alias.
            d = dbBase.SingleConnect.ExecuteQueryLivre(string.Format(sqlSaldos,dtInicio.ToString("yyyy-MM-dd"),dtFim.ToString("yyyy-MM-dd"),
             	   MenuBase.VariaveisSistema.IdUsuarios, 
            string.Format(sqlJuncaoGrafico,string.Empty),
            string.Format(sqlJuncaoGrafico, "sub."), id_itens, id_formas_pagamento, id_agentes)
             	    + @"GROUP BY CASE
							WHEN situacao_filtro = 'P' 
								THEN COALESCE(data_baixa,data_vencimento) 
							ELSE 
								COALESCE(nova_data_vencimento,data_vencimento) 
					   END" + Environment.NewLine
             	    +"ORDER BY data_movimento ASC");
            return d;
        }

	}
}
