namespace ListaPesquisas
{
    using BLBase;
    using MenuBase;

    /// <summary>
    /// Search settings for operator profiles, read from the grupos_operadores_vw view; the profile
    /// title differs from the groups naming of the view and key.
    /// </summary>
    public class ConfigPesqGruposOperadores : IConfiguracaoPesquisa
    {
        public string GetNomeTabela()
        {
            return "grupos_operadores_vw";
        }

        public string GetNomePk()
        {
            return "id_grupos_operadores";
        }

        //retorna o nome do campo do banco que armazena a data hora de exclusao
        //de um registro. Isto é, caso queira inativar registro ao inves de
        // excluir-los
        public string GetFieldInativacao()
        {
            return "data_hora_exclusao";
        }

        //retorna o tipo de restricao no trariar os registro em relacao
        // aos campo  GetFieldInativacao. Isto é, pode-se optar por muctrar todos
        //os registro, apenas os inativos ou apenas os nao inativos.
        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.Todos; 
        }

        //retorna a quantidade de regitros de uma pesquisa por pagina.
        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de perfis de operadores";
        }
        public busMaster GetObj()
        {
            // The search creates a fresh business object and edit control on each call, so callers
            // never share instances.
            return (busMaster)new PerfisOperadores();
        }
        public ControlMaster GetControl()
        {
            return (ControlMaster)new PerfisOperadoresControl();
        }


        public CamposDataGrid[] GetFields()
        {
            // Each entry pairs a grid header with a view column and its type; the column names
            // must exist in grupos_operadores_vw.
            return (new CamposDataGrid[]{
                new  CamposDataGrid("Descrição", "descricao", "string")
            });
        }
    }//fim da classe ConfigPesqGruposOperadores
}// fim do namespace  ListaPesquisas
