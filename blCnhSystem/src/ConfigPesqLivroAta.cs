/*
 * Search setup for livros ata: LivroAtaControl, LivroAta objects, the numero, quantidade_paginas
 * and quantidade_itens_pagina columns, 7 rows per page and the StartsWithName restriction. The row
 * query comes from MontaQueryLivroAta, while key, table and inactivation field come from a private
 * dbLivroAta instance.
 */
namespace blCnhSystem
{
    using ListaPesquisas;
    using BLBase;
    using blCnhSystem.MontaQuerys;
    using dbCnhSystem;

    public class ConfigPesqLivroAta : IConfigPesqCustom
    {
        private dbLivroAta _db;
        public ConfigPesqLivroAta()
        {
            _db = new dbLivroAta();
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de livros ata vigentes";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.StartsWithName;
        }

        public IMontaQuery GetMQueryCustom()
        {
            // A new MontaQueryLivroAta on each call, built with no arguments, so this class passes
            // no per-search values into the query.
            return new MontaQueryLivroAta();
        }

        public ControlMaster GetControl()
        {
            return new LivroAtaControl();
        }

        public string GetFieldInativacao()
        {
            // The inactivation column comes from dbLivroAta.GetFieldExclusao rather than a
            // literal.
            return _db.GetFieldExclusao();
        }

        public CamposDataGrid[] GetFields()
        {
            // The page counts are declared with the string type tag, like the number column.
            return new CamposDataGrid[]
                { 
                    new CamposDataGrid("Número", "numero", "string"),
                    new CamposDataGrid("Qtd. Pág.","quantidade_paginas", "string"),
                    new CamposDataGrid("Itens por Pág.","quantidade_itens_pagina", "string")
                };
        }

        public string GetNomePk()
        {
            return _db.GetPkName();
        }

        public string GetNomeTabela()
        {
            return _db.GetTableName();
        }

        public busMaster GetObj()
        {
            return new LivroAta();
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }
    }
}
