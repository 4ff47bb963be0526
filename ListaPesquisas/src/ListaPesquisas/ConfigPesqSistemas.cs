/*
 * Supplies the systems search settings: the sistemas_vw view keyed by id_sistemas, Sistemas with
 * SistemasControl, seven rows per page, and descricao and versao columns. Every method returns a
 * constant or a newly built object, with no shared state.
 */
namespace ListaPesquisas
{
    using BLBase;
    using MenuBase;

    public class ConfigPesqSistemas : IConfiguracaoPesquisa
    {
        public busMaster GetObj()
        {
            // A new Sistemas is built on each call.
            return (busMaster)new Sistemas();
        }
        public ControlMaster GetControl()
        {
            return (ControlMaster)new SistemasControl();
        }
        public string GetTituloPesquisa()
        {
            return "Pesquisa de sistemas";
        }

        public string GetNomeTabela()
        {
            return "sistemas_vw";
        }

        public string GetNomePk()
        {
            return "id_sistemas";
        }

        public string GetFieldInativacao()
        {
            return "data_hora_exclusao";
        }

        /// <summary>
        /// Asks for records not logically inactivated, with respect to the data_hora_exclusao field
        /// that GetFieldInativacao names.
        /// </summary>
        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.NaoInativadosLogicamente;
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public CamposDataGrid[] GetFields()
        {
            return (new CamposDataGrid[]{
                new  CamposDataGrid("Descrição", "descricao", "string"),
                new  CamposDataGrid("Versão", "versao", "string")
            });
        }



    }//fim da classe ConfigPesqSistemas
}// fim do namespace ListaPesquisas
