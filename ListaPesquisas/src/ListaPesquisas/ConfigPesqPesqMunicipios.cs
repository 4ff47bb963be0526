/*
 * Supplies the municipality search settings: the municipios_vw view keyed by id_municipios, a
 * Municipios object with its MunicipiosControl, ten rows per page and municipio and uf columns.
 * Each method returns a constant or a fresh object, so the class holds no state.
 */
namespace ListaPesquisas
{
    using MenuBase;
    using BLBase;

    public class ConfigPesqPesqMunicipios: IConfiguracaoPesquisa
    {

        public busMaster GetObj()
        {
            return (busMaster)new Municipios();
        }
        public ControlMaster GetControl()
        {
            return (ControlMaster)new MunicipiosControl();
        }
        public string GetTituloPesquisa()
        {
            return "Pesquisa de municípios";
        }
        public string GetNomeTabela()
        {
            return "municipios_vw";
        }

        public string GetNomePk()
        {
            return "id_municipios"; 
        }
        /// <summary>
        /// Returns an empty name rather than data_hora_exclusao, unlike the other searches here,
        /// while GetTpRestricao still asks for records not logically inactivated.
        /// </summary>
        public string GetFieldInativacao()
        {
            return string.Empty;
        }
        public BLBase.TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.NaoInativadosLogicamente;
        }

        /// <summary>
        /// Ten rows per page, the only search here not set to seven.
        /// </summary>
        public int GetRegistroPorPagina()
        {
            return 10; 
        }

        public CamposDataGrid[] GetFields()
        {
            return (new CamposDataGrid[]{
                new  CamposDataGrid("Município", "municipio", "string"),
                new  CamposDataGrid("UF", "uf", "string")
            });
        }

    }//fim da classe ConfigPesqPesqMunicipios
}// fim do namespace ListaPesquisas
