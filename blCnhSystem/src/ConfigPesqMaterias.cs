/*
 * Search setup for matérias with every detail written as a literal: MateriasControl, Materias
 * objects, key id_materias on materias_tbl, descricao and carga_horaria columns, 7 rows per page
 * and the Desc restriction. The inactivation field is only an empty string.
 */
namespace blCnhSystem
{
    using System;
    using BLBase;

    public class ConfigPesqMaterias : ListaPesquisas.IConfiguracaoPesquisa
    {
        public BLBase.ControlMaster GetControl()
        {
            return new MateriasControl();
        }

        public string GetFieldInativacao()
        {
            return String.Empty;
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            // carga_horaria is declared with the string type tag.
            return new CamposDataGrid[]
                { 
                    new CamposDataGrid("Descrição", "descricao", "string"),
                    new CamposDataGrid("Carga horária", "carga_horaria", "string")
                };
        }

        public string GetNomePk()
        {
            return "id_materias";
        }

        public string GetNomeTabela()
        {
            return "materias_tbl";
        }

        public BLBase.busMaster GetObj()
        {
            return new Materias();
        }

        public int GetRegistroPorPagina()
        {
            return 7;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de matérias";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.Desc;
        }
    }
}
