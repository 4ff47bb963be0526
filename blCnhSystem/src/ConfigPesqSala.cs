/*
 * Supplies the generic search screen with what it needs to search Salas records. Table and key
 * names are read from a dbSalas instance created in the constructor. It shows a single "descricao"
 * column headed "Descrição", twelve rows per page, an equals comparison and a fixed title, and
 * returns new Salas and SalasControl objects. GetFieldInativacao returns an empty string.
 */
using dbCnhSystem;
using BLBase;
using ListaPesquisas;

namespace blCnhSystem
{
    /// <summary>
    /// Classe criada na APPFactory, responsável por capturar informações referente as colunas das tabelas
    /// e chamar a tela de pesquisa generica.
    /// </summary>
    public class ConfigPesqSala : IConfiguracaoPesquisa
    {
        /// <summary>
        /// Created by the constructor; GetNomePk and GetNomeTabela both depend on it being set.
        /// </summary>
        public dbSalas db;
        public ConfigPesqSala()
            : base()
        {
            db = new dbSalas();
        }

        public ControlMaster GetControl()
        {
            return new SalasControl();
        }

        public string GetFieldInativacao()
        {
            return "";
        }

        public CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[]
            {
                new CamposDataGrid("Descrição", "descricao", "string"),
            };
        }

        public string GetNomePk()
        {
            return db.GetPkName();
        }

        public string GetNomeTabela()
        {
            return db.GetTableName();
        }

        public busMaster GetObj()
        {
            return new Salas();
        }

        public int GetRegistroPorPagina()
        {
            return 12;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de salas";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.equals;
        }
    }
}
