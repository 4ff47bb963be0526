/*
 * Supplies search-list settings for certificates. It gives PesqCerticadoControl and PesqCerticado
 * as control and entity, the key name from dbPesqCertificado, five display columns, ten rows per
 * page and COINCIDENTE comparison.
 */
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public class ConfigPesqCertificados:ListaPesquisas.IConfiguracaoPesquisa
    {
        private dbPesqCertificado db;

        public ConfigPesqCertificados()
        {
            this.db = new dbPesqCertificado();
        }

        public ControlMaster GetControl()
        {
            return new PesqCerticadoControl();
        }

        /// <summary>
        /// No inactivation field is configured for this search.
        /// </summary>
        public string GetFieldInativacao()
        {
            return string.Empty;
        }

        public CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[]{
            new CamposDataGrid("Nome", "nome_cliente", "string"),
            new CamposDataGrid("CPF", "cpf", "string"),
            new CamposDataGrid("Serviço", "descricao_serv", "string"),
            new CamposDataGrid("Categoria pretendida", "categoria_pretendida", "string"),
            new CamposDataGrid("Número", "numero", "string")
            };
        }

        public string GetNomePk()
        {
            return db.GetPkName();
        }

        public string GetNomeTabela()
        {
            // Unlike the key name, the table name is fixed here instead of coming from
            // dbPesqCertificado, so a renamed view must be changed in this literal.
            return "livro_ata_vw";
        }

        public busMaster GetObj()
        {
            return new PesqCerticado();
        }

        public int GetRegistroPorPagina()
        {
            return 10;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de certificados";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.COINCIDENTE;
        }
    }
}
