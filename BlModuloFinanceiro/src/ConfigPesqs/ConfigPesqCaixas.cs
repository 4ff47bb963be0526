/*
 * Configures a search over the same table and business object as the baixa-locations search,
 * titled as a cash-box search, that shows only the description. It adds a per-user restriction:
 * GetTpRestricao returns PESQ_NONEAND, and GetMQueryCustom returns a MontaQueryCustomCaixa, which
 * asks dbLocaisBaixa for a query built from the user id.
 */
using ListaPesquisas;
using BLBase;
using NorviTro;
using dbModuloFinanceiro;
using BlModuloFinanceiro.MontaQueryCustom;

namespace BlModuloFinanceiro.ConfigPesqs
{
    public class ConfigPesqCaixas : IConfigPesqCustom
    {
        #region vars
        /// <summary>
        /// Same db type as ConfigPesqLocaisBaixa, so both searches share table, key and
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
            return new CamposDataGrid[] { new CamposDataGrid("Descrição", "descricao", "string") };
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
            return "Pesquisa de Caixas";
        }

        public BLBase.TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.PESQ_NONEAND;
        }

        #endregion


        public BLBase.IMontaQuery GetMQueryCustom()
        {
            // A new builder is created on each call. It keeps no state and ignores id_programa.
            return new MontaQueryCustomCaixa();
        }
    }
}
