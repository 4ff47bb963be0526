/*
 * Configures the baixa-locations search over the table named by dbLocaisBaixa, showing
 * description, type and cash box, seven rows per page. Unlike ConfigPesqCaixas, which uses the
 * same table, it returns PESQ_STRING and offers no per-user query builder.
 */
using ListaPesquisas;
using BLBase;
using NorviTro;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro.ConfigPesqs
{
    public class ConfigPesqLocaisBaixa : IConfiguracaoPesquisa
    {
        #region vars
        /// <summary>
        /// The same db type as ConfigPesqCaixas, giving both searches identical table, key and
        /// inactivation field.
        /// </summary>
        private dbLocaisBaixa dbobj = new dbLocaisBaixa();
        #endregion
        #region implementação
        public BLBase.ControlMaster GetControl()
        {
            return new LocaisBaixaControl();
        }

        public string GetFieldInativacao()
        {
            return this.dbobj.GetFieldExclusao();
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            // tipo and caixa are read by name and must be columns of that table.
            return new CamposDataGrid[] { new CamposDataGrid("Descrição", "descricao", "string")
            , new CamposDataGrid("Tipo","tipo","string") 
            , new CamposDataGrid("Caixa","caixa","string") 
            };
        }

        public string GetNomePk()
        {
            return this.dbobj.GetPkName();
        }

        public string GetNomeTabela()
        {
            return this.dbobj.GetTableName();
        }

        public BLBase.busMaster GetObj()
        {
            return new LocaisBaixa();
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de Locais de baixa";
        }

        public BLBase.TiposCompQuery GetTpRestricao()
        {
            // PESQ_STRING here is where this search differs from the cash-box search.
            return TiposCompQuery.PESQ_STRING;
        }

        #endregion
    }
}
