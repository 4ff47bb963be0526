/*
 * Item search whose rows come from a custom query instead of a plain table read. ConfigPesqItem
 * keeps an item type id and an optional document type id and passes both to a new MontaQueryItem
 * on each GetMQueryCustom call. MontaQueryItem then asks dbItens.GetMontaQuery for the query text.
 * Key, table, the single descricao column, 20 rows per page and the StartsWithName restriction are
 * fixed.
 */
namespace blCnhSystem
{
    using System;
    using BLBase;
    using ListaPesquisas;

    public class ConfigPesqItem: IConfigPesqCustom
    {
        private int _IdTipoItem;
        private int _IdTpDoc;

        /// <summary>
        /// With this constructor _IdTpDoc stays at its default 0, and 0 is what reaches the query
        /// builder.
        /// </summary>
        public ConfigPesqItem(int IdTipoItem)
	    {
            _IdTipoItem = IdTipoItem;
	    }

        /// <summary>
        /// Chains to the one-argument constructor, so the item type is set before the document
        /// type.
        /// </summary>
        public ConfigPesqItem(int IdTipoItem, int IdTpDoc) :this(IdTipoItem)
        {
            _IdTpDoc = IdTpDoc;
        }

        public BLBase.ControlMaster GetControl()
        {
            return new ItemControl();
        }

        public string GetFieldInativacao()
        {
            return String.Empty;
        }

        public CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[]
                { 
                    new CamposDataGrid("Descrição", "descricao", "string")
                };
        }

        public string GetNomePk()
        {
            return "id_itens";
        }

        public string GetNomeTabela()
        {
            return "itens_tbl";
        }

        public BLBase.busMaster GetObj()
        {
            return new Item();
        }

        public int GetRegistroPorPagina()
        {
            return 20;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de itens";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.StartsWithName;
        }


        public BLBase.IMontaQuery GetMQueryCustom()
        {
            // A new builder per call, carrying the two ids as they stand at that moment.
            return new MontaQueryItem(_IdTipoItem, _IdTpDoc);
        }
    }

    public class MontaQueryItem: IMontaQuery
    {
        private int _IdTipoItem;
        private int _IdTpDoc;

        public MontaQueryItem(int IdTipoItem, int _IdTpDoc)
        {
            _IdTipoItem = IdTipoItem;
            this._IdTpDoc = _IdTpDoc;
        }

        /// <summary>
        /// id_programa and id_usuario are ignored; the query depends only on the two ids stored at
        /// construction.
        /// </summary>
        public string MontaQuery(int id_programa, int id_usuario)
        {
            return dbCnhSystem.dbItens.GetMontaQuery(_IdTipoItem, _IdTpDoc);
        }
    }
}
