/*
 * Vehicle search: VeiculosControl built with an empty string, Veiculos objects, placa, marca and
 * modelo columns, 12 rows per page and the StartsWithName restriction. Key and table names come
 * from a dbVeiculos instance, the inactivation field is data_hora_exclusao, and
 * MontaQueryCustomVeiculos builds the row query.
 */
namespace blCnhSystem
{
    using System;
    using BLBase;
    using ListaPesquisas;
    using blCnhSystem.MontaQuerys;
    using dbCnhSystem;

    public class ConfigPesqVeiculos : IConfigPesqCustom
    {
        public dbCnhSystem.dbVeiculos db;
        public ConfigPesqVeiculos()
        {
            db = new dbVeiculos();
        }

        public BLBase.ControlMaster GetControl()
        {
            // A new control per call, given an empty string argument.
            return new VeiculosControl(String.Empty);
        }

        public string GetFieldInativacao()
        {
            return "data_hora_exclusao";
        }

        public BLBase.CamposDataGrid[] GetFields()
        {
            return new CamposDataGrid[]
                { 
                    new CamposDataGrid("Placa", "placa", "string"),
                    new CamposDataGrid("Marca", "marca", "string"),
                    new CamposDataGrid("Modelo", "modelo", "string")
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
            return new Veiculos();
        }

        public int GetRegistroPorPagina()
        {
            return 12;
        }

        public string GetTituloPesquisa()
        {
            return "Pesquisa de veículos";
        }

        public TiposCompQuery GetTpRestricao()
        {
            return TiposCompQuery.StartsWithName;
        }

        public IMontaQuery GetMQueryCustom()
        {
            // A new query builder per call, taking no arguments from this configuration.
            return new MontaQueryCustomVeiculos();
        }
    }
}
