/*
 * Builds read-only dashboard queries over five views: lessons in progress, practical lessons in
 * progress, recent processes, lesson counts per instructor and lesson counts per day. Each static
 * method starts from a base SELECT, appends optional filters and an ORDER BY, and returns the
 * DataTable from SingleConnect.ExecuteQueryLivre. DateTime.MinValue for a bound and 0 for
 * id_usuarios both mean "no filter", so passing all three sentinels returns every row of the view.
 * The class holds no state, so its methods can be called in any order.
 */
using System;
using System.Linq;
using dbBase;
using Util;
using System.Data;
using System.Data.OleDb;
using dbModuloFinanceiro;

namespace dbCnhSystem
{
    public class dbDashBoard
    {
        /// <summary>
        /// Only a user filter exists here, and the WHERE keyword is added together with it. With id
        /// 0 the query is a plain select, newest hora_inicio first.
        /// </summary>
        public static DataTable dbGetAulasAndamento(int id_usuarios)
        {
            DataTable dt = new System.Data.DataTable();

            string strSql = "select * from aulas_andamento_dashboar_vw ";
            if (id_usuarios != 0)
            {
                strSql += String.Format(@" where id_usuarios={0}", id_usuarios);
            }
            strSql += " order by hora_inicio desc";
            dt = SingleConnect.ExecuteQueryLivre(strSql);
            return dt;
        }

        public static DataTable dbGetAulasAndamento(DateTime dtIni, DateTime DtFin, int id_usuarios)
        {
            DataTable dt = new System.Data.DataTable();

            // "where 1=1" lets every optional filter begin with " and", whatever combination of
            // filters is present.
            string strSql = "select * from aulas_andamento_dashboar_vw where 1=1 ";
            if (dtIni != DateTime.MinValue)
            {
                // Casting hora_inicio to date drops the time, so both bounds cover whole days. A
                // lesson at 17:30 on the DtFin day still passes the <= test.
                strSql += String.Format(@" and cast(hora_inicio as date) >= '{0}'", dtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                strSql += String.Format(@" and cast(hora_inicio as date) <= '{0}'", DtFin.ToString("yyyy-MM-dd"));
            }
            if (id_usuarios != 0)
            {
                strSql += String.Format(@" and id_usuarios={0}", id_usuarios);
            }
            strSql += " order by hora_inicio desc";

            dt = SingleConnect.ExecuteQueryLivre(strSql);
            return dt;
        }

        /// <summary>
        /// Same filters and ordering as the two-date dbGetAulasAndamento, run against the
        /// practical-lesson view.
        /// </summary>
        public static DataTable dbGetAulasAndamentoPratica(DateTime dtIni, DateTime DtFin, int id_usuarios)
        {
            DataTable dt = new System.Data.DataTable();

            string strSql = "select * from aulas_andamento_pratica_dashboar_vw where 1=1";
            if (dtIni != DateTime.MinValue)
            {
                strSql += String.Format(@" and cast(hora_inicio as date) >= '{0}'", dtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                strSql += String.Format(@" and cast(hora_inicio as date) <= '{0}'", DtFin.ToString("yyyy-MM-dd"));
            }
            if (id_usuarios != 0)
            {
                strSql += String.Format(@" and id_usuarios={0}", id_usuarios);
            }
            strSql += " order by hora_inicio desc";

            dt =SingleConnect.ExecuteQueryLivre(strSql);
            return dt;
        }

        public static DataTable dbGetUltimosProcessos(DateTime dtIni,DateTime DtFin, int id_usuarios)
        {
            DataTable dt = new System.Data.DataTable();

            string strSql = "select * from processos_dashboard_vw where 1=1 ";
            if (dtIni != DateTime.MinValue)
            {
                // Unlike the lesson queries, data_proc is compared to the date text without a cast
                // to date.
                strSql += String.Format(@" and data_proc >= '{0}'", dtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                strSql += String.Format(@" and data_proc <= '{0}'", DtFin.ToString("yyyy-MM-dd"));
            }
            if (id_usuarios != 0)
            {
                strSql += String.Format(@" and id_usuarios={0}", id_usuarios);
            }
            strSql += " order by data_proc desc";
                
            dt = SingleConnect.ExecuteQueryLivre(strSql);
            return dt;
        }

        public static DataTable dbGetQtdAulasInstrutor(DateTime dtIni, DateTime DtFin, int id_usuarios)
        {
            DataTable dt = new System.Data.DataTable();

            // Filters run before grouping, so Qtd sums only the view rows inside the range and,
            // when given, for the chosen user.
            string strSql = "select Instrutor,sum(Qtd) as Qtd, id_colaboradores from qtd_aulas_instrutor_dashboard_vw where 1=1";
            if (dtIni != DateTime.MinValue)
            {
                // Unlike the other methods, the bounds carry hour and minute on a 24-hour clock,
                // so the time parts of dtIni and DtFin take part in the comparison.
                strSql += String.Format(@" and dt_aula >= '{0}'", dtIni.ToString("yyyy-MM-dd HH:mm"));
            }
            if (DtFin != DateTime.MinValue)
            {
                strSql += String.Format(@" and dt_aula <= '{0}'", DtFin.ToString("yyyy-MM-dd HH:mm"));
            }
            if (id_usuarios != 0)
            {
                strSql += String.Format(@" and id_usuarios={0}", id_usuarios);
            }
            // Rows are grouped by instructor and ordered by each instructor's latest dt_aula.
            strSql += " group by Instrutor, id_colaboradores";
            strSql += " order by max(dt_aula) desc";

            dt = SingleConnect.ExecuteQueryLivre(strSql);
            return dt;
        }

        public static DataTable dbGetQtdAulasDia(DateTime dtIni, DateTime DtFin,int id_usuarios)
        {
            DataTable dt = new System.Data.DataTable();

            // View rows are summed per data and returned oldest day first.
            string strSql = "select data,sum(qtd_aulas) qtd_aulas from qtd_aulas_dia_dashboard_vw where 1=1";
            if (dtIni != DateTime.MinValue)
            {
                strSql += String.Format(@" and data >= '{0}'", dtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                strSql += String.Format(@" and data <= '{0}'", DtFin.ToString("yyyy-MM-dd"));
            }
            if (id_usuarios != 0)
            {
                strSql += String.Format(@" and id_usuarios={0}", id_usuarios);
            }
            strSql += " group by data";
            strSql += " order by data asc";


            dt = SingleConnect.ExecuteQueryLivre(strSql);
            return dt;
        }
    }
}
