/*
 * Configures the title search. Unlike the other configurations it has no db object: the view name,
 * key name and inactivation field are literal strings. Each row shows number, display type, two
 * dates and the related agent's name, six rows per page, with PESQ_STRING as its restriction type.
 */
using System;
using ListaPesquisas;
using NorviTro;
using BLBase;
using dbModuloFinanceiro;



namespace BlModuloFinanceiro.ConfigPesqs
{
    public class ConfigPesqTit : IConfiguracaoPesquisa
    {
        #region imp

        #region implementações
        public ControlMaster GetControl()
        {
            return new TitulosControl();
        }

        public string GetFieldInativacao()
        {
            // Returned directly, with no db lookup behind it.
            return "";
        }

        public CamposDataGrid[] GetFields()
        {
            // The two date columns are typed DateTime, while the other three are text.
            return new CamposDataGrid[] 
            { 
                new CamposDataGrid("Número","numero","string"),
                new CamposDataGrid("Tipo","tipo_exib","string"),
                new CamposDataGrid("Data Emissão","data_emissao","DateTime"),
                new CamposDataGrid("Data Vencimento","data_vencimento","DateTime"),
                new CamposDataGrid("Agente relacionado","nome","string")
            };
        }

        public string GetNomePk()
        {
            return "id_titulos";
        }

        public string GetNomeTabela()
        {
            // The grid reads titulos_grid_vw, while GetObj returns a Titulos, so the key
            // id_titulos must name the same record in both.
            return "titulos_grid_vw";
        }

        public busMaster GetObj()
        {
            return new Titulos();
        }

        public int GetRegistroPorPagina()
        {
            // Six rows per page, the smallest page among these configurations.
            return 6;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de títulos";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.PESQ_STRING;
        }
        #endregion

        #endregion
    }
}
