/*
 * Produces payable and receivable totals from the fluxo_caixa_diario_vw view for one id_usuarios.
 * The constructor fills the protected Fields and Group through virtual setters, so a subclass
 * override shapes every query. Each query splices Fields into its select list and appends Group
 * last, and the filtered search adds optional date, caixa and cost-center conditions whose values
 * are bound as parameters.
 */
using System;
using System.Linq;
using Util;
using dbBase;
using System.Data;

namespace dbModuloFinanceiro
{
    public class dbFluxoCaixaDiario
    {
        private string _tabela = "fluxo_caixa_diario_vw";

        protected string Fields;
        protected string Group;

        /// <summary>
        /// Builds five sums split by tipo: 'P' rows feed total_pagar and total_pago, 'R' rows feed
        /// total_receber and total_recebido, and saldo is received minus paid. Example: one P row
        /// paid 100 and one R row paid 250 give total_pago 100, total_recebido 250 and saldo 150;
        /// any other tipo adds 0 to every sum.
        /// </summary>
        protected virtual void SetaFields()
        {
            this.Fields = @"SUM(CASE tipo
		            WHEN 'P'
			            THEN valor_documento
		            ELSE
			            0
	            END) total_pagar,
	            SUM(CASE tipo
		            WHEN 'P'
			            THEN valor_pago
		            ELSE
			            0
	            END) total_pago,
	            SUM(CASE tipo
		            WHEN 'R'
			            THEN valor_documento
		            ELSE
			            0
	            END) total_receber,
	            SUM(CASE tipo
		            WHEN 'R'
			            THEN valor_pago
		            ELSE
			            0
	            END) total_recebido,
	            SUM(CASE tipo
		            WHEN 'R'
			            THEN valor_pago
		            ELSE
			            0
	            END) - SUM(CASE tipo
		            WHEN 'P'
			            THEN valor_pago
		            ELSE
			            0
	            END) saldo, descricao as cli_nome";
        }

        protected virtual void SetaGroup()
        {
            this.Group = string.Empty;
        }

        /// <summary>
        /// SetaFields runs before SetaGroup and both are virtual, so a subclass override executes
        /// here, before the subclass's own constructor body; overrides must not rely on subclass
        /// fields set in a constructor.
        /// </summary>
        public dbFluxoCaixaDiario()
        {
            SetaFields();
            SetaGroup();
        }

        #region Funções de Aquisição de dados de Fluxo de Caixa
        /// <summary>
        /// Group is appended after the WHERE clause, so with the detailed subclass the result is
        /// one row per data_baixa.
        /// </summary>
        public DataTable dbGetByID(int id, int id_usuario)
        {
            DataTable dt = new DataTable();
            dt =
                SingleConnect.ExecuteQueryLivre(String.Format("select " + Fields + " from " + _tabela + " WHERE id_fluxo_caixa_vw={0} and id_usuarios={1}", id, id_usuario) + " " +  this.Group);
            return dt;
        }

        public DataTable dbGetFluxoCaixa(int id_usuarios)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select " + Fields + " from " + _tabela + string.Format(" where id_usuarios={0}", id_usuarios) + " " + this.Group);

            return dt;
        }

        //busca o fluxo de caixa
        public DataTable dbGetFluxoCaixaByPeriodoCaixaCategoria(DateTime DtIni, DateTime DtFin, int id_caixa, int id_categoria, int id_usuarios)
        {
            // DateTime.MinValue and 0 switch their filters off. Both dates bound data_baixa,
            // id_caixa matches the id_caixa column and id_categoria matches id_centro_custo.
            string strSql = "select " + Fields + " from " + _tabela + string.Format(" where id_usuarios={0}", id_usuarios);
            //DateTime DtIni puramente responsavel pelo intervalo do extrato da conta
            if (DtIni != DateTime.MinValue)
            {
                strSql += " and data_baixa >=@data_baixa_ini";
            }
            if (DtFin != DateTime.MinValue)
            {
                strSql += " and data_baixa<=@data_baixa_fin";
            }
            if (id_caixa != 0)
            {
                strSql += " and id_caixa=@id_caixa";
            }
            if (id_categoria != 0)
            {
                strSql += " and id_centro_custo=@id_centro_custo";
            }

            // Group goes on only after all filters, because a GROUP BY must follow the complete
            // WHERE clause.
            strSql += " " + Group;

            IMyCommand myCmd = dbUtil.GetMyCommand(strSql);
            myCmd.ChangeCommandType(CommandType.Text);

            // Parameters are added under the same conditions as their placeholders above; keep the
            // two blocks in step.
            if (DtIni != DateTime.MinValue)
            {
                myCmd.AddParameter("@data_baixa_ini", MyDbTypes.DataHora, DtIni);
            }
            if (DtFin != DateTime.MinValue)
            {
                myCmd.AddParameter("@data_baixa_fin", MyDbTypes.DataHora, DtFin);
            }
            if (id_caixa != 0)
            {
                myCmd.AddParameter("@id_caixa", MyDbTypes.Int32, id_caixa);
            }
            if (id_categoria != 0)
            {
                myCmd.AddParameter("@id_centro_custo", MyDbTypes.Int32, id_categoria);
            }

            return SingleConnect.ExecuteQueryLivre(myCmd.GetCommand());
        }

        #endregion
    }
    //fim da Fluxo
}
