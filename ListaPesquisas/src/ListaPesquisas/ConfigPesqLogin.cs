/*
 * Supplies the operator search settings: every method returns a fixed value or a new object,
 * pairing the operadores_vw view and its id_operadores key with an Operadores business object, an
 * OperadoresControl, seven rows per page and three grid columns. No state is kept between calls.
 */
namespace ListaPesquisas
{
    using MenuBase;
    using BLBase;

    public class ConfigPesqLogin: IConfiguracaoPesquisa
    {

        /// <summary>
        /// A new Operadores is built on each call, so callers never share one instance.
        /// </summary>
        public busMaster GetObj()
        {
            return (busMaster)new Operadores();
        }
        public ControlMaster GetControl()
        {
            return (ControlMaster)new OperadoresControl();
        }
        public string GetTituloPesquisa()
        {
            return "Pesquisa de operadores";
        }
        public string GetNomeTabela()
        {
            return "operadores_vw";
        }

        public string GetNomePk()
        {
            return "id_operadores"; 
        }

        public string GetFieldInativacao()
        {
            return "data_hora_exclusao"; 
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.Todos; 
        }

        public int GetRegistroPorPagina()
        {
            return 7; 
        }

        public CamposDataGrid[] GetFields()
        {
            // The fields read are the formatted usuario_formatado and inscricao_formatada, not the
            // raw usuario and inscricao that ConfigPesqUsuarios lists.
            return (new CamposDataGrid[]{
                new  CamposDataGrid("Usuário", "usuario_formatado", "string"),
                new  CamposDataGrid("Nome", "nome", "string"),
                new CamposDataGrid("Inscrição", "inscricao_formatada", "string")
            });
        }



    }//fim da classe ConfigPesqLogin
}// fim do namespace ListaPesquisas
