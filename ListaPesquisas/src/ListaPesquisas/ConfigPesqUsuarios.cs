/*
 * Supplies the user search settings: usuarios_vw keyed by id_usuarios, Usuarios with
 * UsuariosControl, seven rows per page and nome, inscricao and usuario columns, each returned as a
 * constant or a new object.
 */
namespace ListaPesquisas
{
    using MenuBase;
    using BLBase;

    public class ConfigPesqUsuarios : IConfiguracaoPesquisa
    {

        public busMaster GetObj()
        {
            return (busMaster)new Usuarios();
        }
        public ControlMaster GetControl()
        {
            return (ControlMaster)new UsuariosControl();
        }
        public string GetTituloPesquisa()
        {
            return "Pesquisa de usuários";
        }
        public string GetNomeTabela()
        {
            return "usuarios_vw";
        }

        public string GetNomePk()
        {
            return "id_usuarios"; 
        }

        public string GetFieldInativacao()
        {
            return "data_hora_exclusao";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.Inativados;
        }

        public int GetRegistroPorPagina()
        {
            return 7; 
        }

        /// <summary>
        /// Reads the raw usuario and inscricao fields, not the formatted ones that ConfigPesqLogin
        /// shows.
        /// </summary>
        public CamposDataGrid[] GetFields()
        {
            return (new CamposDataGrid[]{
                new  CamposDataGrid("Nome", "nome", "string"),
                new  CamposDataGrid("Inscrição", "inscricao", "string"),
                new CamposDataGrid("Usuário", "usuario", "string")
            });
        }



    }//fim da classe ConfigPesqUsuarios
}// fim do namespace ListaPesquisas
