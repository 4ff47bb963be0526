/*
 * Search setup for disciplines: DisciplinasControl built with an empty string, Disciplinas
 * objects, descricao and servico columns, 12 rows per page and the Desc restriction. Key and table
 * names come from a dbDisciplinas instance.
 */
namespace blCnhSystem
{
    using System;
    using BLBase;
    using dbCnhSystem;

    public class ConfigPesqDisciplinas : ListaPesquisas.IConfiguracaoPesquisa
    {
        public dbCnhSystem.dbDisciplinas db;
        public ConfigPesqDisciplinas()
        {
            db = new dbDisciplinas();
        }

        public BLBase.ControlMaster GetControl()
        {
            // A new control on each call, given an empty string argument.
            return new DisciplinasControl(String.Empty);
        }

        public string GetFieldInativacao()
        {
            // An empty string as the inactivation field, unlike the client searches, which name
            // data_hora_exclusao.
            return String.Empty;
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[]
                { 
                    new CamposDataGrid("Descrição", "descricao", "string") ,
                    new CamposDataGrid("Serviço", "servico", "string")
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

        public BLBase.busMaster GetObj()
        {
            return new Disciplinas();
        }

        public int GetRegistroPorPagina()
        {
            return 12;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de disciplinas";
        }

        public TiposCompQuery GetTpRestricao()
        {
            // Desc restriction, unlike the name-based client searches.
            return TiposCompQuery.Desc;
        }
    }
}
