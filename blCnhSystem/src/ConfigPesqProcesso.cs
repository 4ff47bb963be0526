/*
 * Process search limited by a client id. ConfigPesqProcesso holds that id and hands it to a new
 * MontaQueryProcesso on each GetMQueryCustom call. MontaQueryProcesso combines it with the user id
 * it receives to get the query text from dbProcesso.GetMontaQuery. The rest is fixed:
 * ProcessoControl, Processo objects, key id_processos on vi_processos, four columns, 7 rows per
 * page, StartsWithName restriction and data_hora_exclusao as inactivation field.
 */
namespace blCnhSystem
{
    using BLBase;
    using ListaPesquisas;

    public class ConfigPesqProcesso : IConfigPesqCustom
    {
        /// <summary>
        /// Public and settable, and read only when GetMQueryCustom runs, so changing it after
        /// construction changes later queries.
        /// </summary>
        public int IdClientes { get; set; }
        public ConfigPesqProcesso(int IdClientes)
        {
            this.IdClientes = IdClientes;
        }

        public BLBase.ControlMaster GetControl()
        {
            return new ProcessoControl();
        }

        public string GetFieldInativacao()
        {
            return "data_hora_exclusao";
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            // tp_processo_formatado is shown under the Tipo processo header.
            return new CamposDataGrid[]
                { 
                    new CamposDataGrid("Nome", "nome", "string"),
                    new CamposDataGrid("Número", "numero_processo", "string"),
                    new CamposDataGrid("Tipo processo", "tp_processo_formatado", "string"),
                    new CamposDataGrid("Serviço", "servico", "string")
                };
        }

        public string GetNomePk()
        {
            return "id_processos";
        }

        public string GetNomeTabela()
        {
            return "vi_processos";
        }

        public BLBase.busMaster GetObj()
        {
            return new Processo();
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de processos";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.StartsWithName;
        }

        public IMontaQuery GetMQueryCustom()
        {
            return new MontaQueryProcesso(IdClientes);
        }
    }

    public class MontaQueryProcesso : IMontaQuery
    {
        private int _IdClientes;
        public MontaQueryProcesso(int IdClientes)
        {
            _IdClientes = IdClientes;
        }

        /// <summary>
        /// id_programa is ignored; the user id passed in and the stored client id decide the query.
        /// </summary>
        public string MontaQuery(int id_programa, int id_usuario)
        {
            return dbCnhSystem.dbProcesso.GetMontaQuery(id_usuario,_IdClientes);
        }
    }
}
