/*
 * Search setup for modelos: ModelosControl, Modelos objects, a single caminho_modelo column, 7
 * rows per page and the Desc restriction. Key and table are the literals id_modelo and modelo_tbl,
 * and the inactivation field is an empty string.
 */
namespace blCnhSystem
{
    using System;
    using BLBase;

    public class ConfigPesqModelos : ListaPesquisas.IConfiguracaoPesquisa
    {
        public dbCnhSystem.dbModelos db;
        public ConfigPesqModelos()
        {
            db = new dbCnhSystem.dbModelos();
        }

        public BLBase.ControlMaster GetControl()
        {
            return new ModelosControl();
        }

        public string GetFieldInativacao()
        {
            return String.Empty;
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[]
                { 
                    new CamposDataGrid("Caminho Modelo", "caminho_modelo", "string")
                };
        }

        public string GetNomePk()
        {
            // Key and table names here are literals, not read from dbModelos.
            return "id_modelo";
        }

        public string GetNomeTabela()
        {
            return "modelo_tbl";
        }

        public BLBase.busMaster GetObj()
        {
            return new Modelos();
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de modelos";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.Desc;
        }
    }
}
