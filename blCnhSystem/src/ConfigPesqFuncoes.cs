/*
 * Search setup for funções: FuncoesControl, Funcoes objects, a single descricao column, 9 rows per
 * page and the Name restriction. The key, the table and the inactivation field are all read from a
 * private dbFuncoes instance rather than written as literals.
 */
namespace blCnhSystem
{
    using BLBase;
    using dbCnhSystem;

    public class ConfigPesqFuncoes : ListaPesquisas.IConfiguracaoPesquisa
    {
        private dbCnhSystem.dbFuncoes db;
        public ConfigPesqFuncoes()
        {
            db = new dbCnhSystem.dbFuncoes();
        }

        public BLBase.ControlMaster GetControl()
        {
            return new FuncoesControl();
        }

        public string GetFieldInativacao()
        {
            // The inactivation column comes from dbFuncoes.GetFieldExclusao instead of a literal.
            return db.GetFieldExclusao();
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[]
                { 
                    new CamposDataGrid("Descrição", "descricao", "string")
                };
        }

        public string GetNomePk()
        {
            return db.GetPkName();
        }

        public string GetNomeTabela()
        {
            return db.GetTableName();
        }

        public BLBase.busMaster GetObj()
        {
            return new Funcoes();
        }

        public int GetRegistroPorPagina()
        {
            // Page size of 9 rows.
            return 9;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de funções";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.Name;
        }
    }
}
