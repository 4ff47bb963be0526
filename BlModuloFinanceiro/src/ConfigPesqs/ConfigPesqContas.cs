/*
 * Configures the account search. Its table, key and inactivation field come from a dbContas
 * instance made in the constructor. It shows agency, number, description and bank name, seven rows
 * per page, and returns NENHUM as its restriction type.
 */
using ListaPesquisas;
using dbModuloFinanceiro;
using NorviTro;
using BLBase;

namespace BlModuloFinanceiro.ConfigPesqs
{
    public class ConfigPesqContas : IConfiguracaoPesquisa
    {
        #region vars 
        /// <summary>
        /// Set once in the constructor and read by the three name lookups.
        /// </summary>
        private dbContas db;
        #endregion
        #region implementação
        public ConfigPesqContas()
        {
            this.db = new dbContas();
        }

        public ControlMaster GetControl()
        {
            return new ContasControl();
        }

        public string GetFieldInativacao()
        {
            return this.db.GetFieldExclusao();
        }

        public CamposDataGrid[] GetFields()
        {
            // Column order here is the order shown in the grid. nome_banco is read by name, so the
            // table dbContas names must carry it alongside the account's own fields.
            return new CamposDataGrid[] { 
                new CamposDataGrid("Agência", "agencia", "string")
                ,new CamposDataGrid("Número", "numero", "string")
                ,new CamposDataGrid("Descrição", "descricao", "string")
                ,new CamposDataGrid("Banco", "nome_banco", "string")            
            };
        }

        public string GetNomePk()
        {
            return this.db.GetPkName();
        }

        public string GetNomeTabela()
        {
            return this.db.GetTableName();
        }

        public busMaster GetObj()
        {
            // A fresh Contas is returned on each call, so callers never share one business object.
            return new Contas();
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de Contas";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.NENHUM;
        }
        #endregion
    }
}
