/*
 * Search setup for tipos de documentos with every detail written as a literal:
 * TiposDocumentoControl, TiposDocumento objects, key id_tipos_documentos on tipos_documentos_tbl,
 * a single descricao column, 20 rows per page and the Desc restriction. The inactivation field is
 * an empty string.
 */
namespace blCnhSystem
{
    using System;
    using BLBase;
    using ListaPesquisas;
    using dbCnhSystem;

    public class ConfigPesqTipoDocumento : IConfiguracaoPesquisa
    {
        public BLBase.ControlMaster GetControl()
        {
            return new TiposDocumentoControl();
        }

        public string GetFieldInativacao()
        {
            return String.Empty;
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[] { new CamposDataGrid("Descrição", "descricao", "string") };
        }

        public string GetNomePk()
        {
            return "id_tipos_documentos";
        }

        public string GetNomeTabela()
        {
            return "tipos_documentos_tbl";
        }

        public BLBase.busMaster GetObj()
        {
            return new TiposDocumento();
        }

        public int GetRegistroPorPagina()
        {
            // Page size of 20, the same as the item search.
            return 20;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de tipos de documentos";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.Desc;
        }
    }
}
