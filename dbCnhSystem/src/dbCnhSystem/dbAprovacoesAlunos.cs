/*
 * Runs reporting queries over student-approval views and returns DataTables for a chart, a monthly
 * count table and a list of approved clients. Each method builds its SQL text directly and passes
 * it to SingleConnect.ExecuteQueryLivre. Strings are inserted after going through EscapeSql, and
 * dates are inserted as yyyy-MM-dd literals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dbBase;
using System.Data.Common;
using dbModuloFinanceiro;

namespace dbCnhSystem
{
    public class dbAprovacoesAlunos
    {
        /// <summary>
        /// A situacao of a single space means no status filter. The status clause is appended
        /// before string.Format runs, so only the {0} in the base text is replaced by the escaped
        /// mes. For situacao 'A', the query filters on both data_hora_realizacao and
        /// situacao_filtro = 'A'.
        /// </summary>
        public DataTable GetDadosGrafico(char situacao, string mes)
        {
            DataTable dtRetorno = new DataTable();

            string strSQL = "select * FROM aprovacoes_alunos_por_mes_vw " +
                            " WHERE data_hora_realizacao = '{0}'";

            if (situacao != ' ')
            {
                strSQL = strSQL + " and situacao_filtro = '" + EscapeSql(situacao.ToString()) + "' ";
            }

            strSQL = string.Format(strSQL, EscapeSql(mes));

            dtRetorno = SingleConnect.ExecuteQueryLivre(strSQL);

            return dtRetorno;
        }

        /// <summary>
        /// Counts students per month and status. Months are formatted mm/YYYY, so March 2024
        /// becomes 03/2024. The end bound runs to 23:59:59, so the whole end date is counted. tipos
        /// is not used.
        /// </summary>
        public DataTable GetDadosTabela(DateTime dtInicio, DateTime dtFim, List<string> tipos)
        {
            DataTable dtRetorno = new DataTable();

            // The GROUP BY repeats the same date_format expression used in the select list. Each
            // result row is therefore the count for one month, SITUACAO and SITUACAO_FILTRO
            // combination.
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select count(0) AS `nro_alunos`, "+
                                "date_format(`data_hora_realizacao`,'%m/%Y') AS `data_hora_realizacao`, "+
                                "SITUACAO, SITUACAO_FILTRO " +
                                "FROM "+
                                "aprovacoes_alunos_vw " +
                                " WHERE data_hora_realizacao BETWEEN TIMESTAMP('{0}') AND TIMESTAMP('{1} 23:59:59') "+
                                " GROUP BY date_format(`data_hora_realizacao`,'%m/%Y'), SITUACAO, SITUACAO_FILTRO ",
                dtInicio.ToString("yyyy-MM-dd"), dtFim.ToString("yyyy-MM-dd")));

            return dtRetorno;
        }

        /// <summary>
        /// tipoExame "T" selects theoretical-exam rows, and any other value, null included, selects
        /// practical ones. The range runs from midnight of dataExameIni through 23:59:59 of
        /// dataExameFin. distinct returns each id_clientes once, however many matching exams it
        /// has.
        /// </summary>
        public DataTable dbGetAprovados(string tipoExame, DateTime dataExameIni, DateTime dataExameFin)
        {
            DataTable dtRetorno = new DataTable();

            string strSQL = "select distinct id_clientes FROM aprovacoes_alunos_vw " +
                            " WHERE data_hora_realizacao BETWEEN '{0}' AND '{1} 23:59:59'";

            if (tipoExame == "T")
            {
                strSQL += " and descricao = 'EXAME TEÓRICO' ";
            }
            else
            {
                strSQL += " and descricao = 'EXAME PRÁTICO' ";
            }

            strSQL = string.Format(strSQL, dataExameIni.ToString("yyyy-MM-dd"), dataExameFin.ToString("yyyy-MM-dd"));
                            
            dtRetorno = SingleConnect.ExecuteQueryLivre(strSQL);

            return dtRetorno;

        }

        /// <summary>
        /// Turns null into an empty string, then doubles backslashes, then doubles single quotes.
        /// For example, a'b\c becomes a''b\\c.
        /// </summary>
        private static string EscapeSql(string valor)
        {
            return (valor ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
