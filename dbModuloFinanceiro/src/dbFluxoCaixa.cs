/*
 * Reads cash-flow rows from the fluxo_caixa_vw view, always restricted to one id_usuarios.
 * Subclasses can shape the select list and a trailing GROUP BY/ORDER BY clause through the
 * protected Fields and Group strings, which dbGetByID and dbGetFluxoCaixa splice into their SQL.
 * The period search ignores both and selects every column, with optional filters switched off by
 * DateTime.MinValue or 0 and their values bound as parameters.
 */
using System;
using System.Linq;
using Util;
using dbBase;
using System.Data;

namespace dbModuloFinanceiro
{
    public class dbFluxoCaixa
    {
        private string _tabela = "fluxo_caixa_vw";

        /// <summary>
        /// Select-list text spliced into queries; in dbGetByID a null or empty value means all
        /// columns.
        /// </summary>
        protected string Fields;
        /// <summary>
        /// Text appended after the WHERE clause, such as a GROUP BY; a null value concatenates as
        /// an empty string.
        /// </summary>
        protected string Group;

        protected virtual void SetaFields()
        {
        }

        protected virtual void SetaGroup()
        {
            this.Group = string.Empty;
        }

        public dbFluxoCaixa()
        {
        }

        #region Funções de Aquisição de dados de Fluxo de Caixa

        public DataTable dbGetByID(int id, int id_usuario)
        {
            DataTable dt = new DataTable();
            // Fields is concatenated directly into the select list; when it is null or empty all
            // columns are selected. The row is filtered by id and user.
            dt =
                SingleConnect.ExecuteQueryLivre(String.Format("select " + (string.IsNullOrEmpty(Fields) ? "*" : Fields) + " from " + _tabela + " WHERE id_usuarios = {0} and id_fluxo_caixa_vw = {1} ",id_usuario, id) + " " +  this.Group);
            return dt;
        }

        /// <summary>
        /// Group is appended after the user filter, so it must be a clause that may follow WHERE,
        /// such as "group by ... order by ...".
        /// </summary>
        public DataTable dbGetFluxoCaixa(int id_usuarios)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select " + Fields + " from " + _tabela + string.Format(" where id_usuarios = {0} ", id_usuarios) + " " +  this.Group);

            return dt; 
        }

        //busca o fluxo de caixa
        public DataTable dbGetFluxoCaixaByPeriodoCaixaCategoria(DateTime DtIni, DateTime DtFin, DateTime dtInicioBaixa, DateTime dtFimBaixa, int id_caixa, int id_usuarios, int id_agentes)
        {

            // Every filter below is optional: a DateTime.MinValue date or a 0 id leaves its clause
            // out. DtIni and DtFin bound the data column, dtInicioBaixa and dtFimBaixa bound
            // data_baixa, and id_caixa is compared with id_operadores. Example: only DtIni set and
            // id_usuarios 5 gives "where id_usuarios = 5  and data >=@data_baixa_ini".
            string strSql = "select * from " + _tabela + string.Format(" where id_usuarios = {0} ", id_usuarios);
            //DateTime DtIni puramente responsavel pelo intervalo do extrato da conta
            if (DtIni != DateTime.MinValue)
            {
                strSql += " and data >=@data_baixa_ini";
            }
            if (DtFin != DateTime.MinValue)
            {
                strSql += " and data<=@data_baixa_fin";
            }
            if (dtInicioBaixa != DateTime.MinValue)
            {
                strSql += " and data_baixa >=@data_baixa_inicio";
            }
            if (dtFimBaixa != DateTime.MinValue)
            {
                strSql += " and data_baixa<=@data_baixa_fim";
            }
            if (id_caixa != 0)
            {
                strSql += " and id_operadores=@id_caixa";
            }
            if (id_agentes != 0)
            {
                strSql += " and id_agentes=@id_agentes";
            }
            IMyCommand myCmd = dbUtil.GetMyCommand(strSql);
            myCmd.ChangeCommandType(CommandType.Text);

            // Each parameter is added under exactly the same condition as its placeholder above;
            // change both blocks together so no placeholder lacks a value and no value lacks a
            // placeholder.
            if (DtIni != DateTime.MinValue)
            {
                myCmd.AddParameter("@data_baixa_ini", MyDbTypes.DataHora, DtIni);
            }
            if (DtFin != DateTime.MinValue)
            {
                myCmd.AddParameter("@data_baixa_fin", MyDbTypes.DataHora, DtFin);
            }
            if (dtInicioBaixa != DateTime.MinValue)
            {
                myCmd.AddParameter("@data_baixa_inicio", MyDbTypes.DataHora, dtInicioBaixa);
            }
            if (dtFimBaixa != DateTime.MinValue)
            {
                myCmd.AddParameter("@data_baixa_fim", MyDbTypes.DataHora, dtFimBaixa);
            }
            if (id_caixa != 0)
            {
                myCmd.AddParameter("@id_caixa", MyDbTypes.Int32, id_caixa);
            }
            if (id_agentes != 0)
            {
                myCmd.AddParameter("@id_agentes", MyDbTypes.Int32, id_agentes);
            }
            // Fields and Group play no part here, so the result has the view's full column set,
            // one row per matching record.
            return SingleConnect.ExecuteQueryLivre(myCmd.GetCommand());

        }

        #endregion
    }
    //fim da Fluxo
}
