/*
 * Loads collaborator-vehicle records from data tables into ColaboradoresVeiculos objects. Each
 * query method gets a DataTable from a static dbColaboradoresVeiculos method and maps rows through
 * ParseSingleRowDataTable. Every query must therefore return all ten columns that the parser
 * reads. The overrides give ControlMaster the entity type and a dbColaboradoresVeiculos instance,
 * throw from getById, report no validations or reactivation checks, and accept any delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
    public class ColaboradoresVeiculosControl : ControlMaster
    {
        public ColaboradoresVeiculosControl()
        {
           
        }

        /// <summary>
        /// Maps every row of dbGetColaboradoresVeiculos in table order. An empty table gives an
        /// empty list.
        /// </summary>
        public List<ColaboradoresVeiculos> GetColaboradoresVeiculos()
        {
            List<ColaboradoresVeiculos> lstColaboradoresVeiculos = new List<ColaboradoresVeiculos>();
            DataTable dtColaboradoresVeiculos = dbColaboradoresVeiculos.dbGetColaboradoresVeiculos();

            for (int i = 0; i < dtColaboradoresVeiculos.Rows.Count; i++)
            {
                ColaboradoresVeiculos colaboradoresVeiculos = new ColaboradoresVeiculos();
                colaboradoresVeiculos = (ColaboradoresVeiculos)ParseSingleRowDataTable(dtColaboradoresVeiculos.Rows[i]);
                lstColaboradoresVeiculos.Add(colaboradoresVeiculos);
            }
            return lstColaboradoresVeiculos;
        }

        /// <summary>
        /// Uses dbGridColaboradoresVeiculos rather than a dbGet method, so that result set must
        /// also carry the modelos column the parser reads.
        /// </summary>
        public List<ColaboradoresVeiculos> GetColaboradoresVeiculosByIdColaboradores(int IdColaboradores)
        {
            List<ColaboradoresVeiculos> lstColaboradoresVeiculos = new List<ColaboradoresVeiculos>();
            DataTable dtColaboradoresVeiculos = dbColaboradoresVeiculos.dbGridColaboradoresVeiculos(IdColaboradores);

            for (int i = 0; i < dtColaboradoresVeiculos.Rows.Count; i++)
            {
                ColaboradoresVeiculos colaboradoresVeiculos = new ColaboradoresVeiculos();
                colaboradoresVeiculos = (ColaboradoresVeiculos)ParseSingleRowDataTable(dtColaboradoresVeiculos.Rows[i]);
                lstColaboradoresVeiculos.Add(colaboradoresVeiculos);
            }
            return lstColaboradoresVeiculos;
        }

        /// <summary>
        /// When no row matches the plate and collaborator, the result is the blank object from the
        /// constructor, with IDColaboradoresVeiculos 0, not null. When several rows match, only the
        /// first is used.
        /// </summary>
        public ColaboradoresVeiculos getColaboradoresVeiculosByPlaca(string Placa, int IdColaboradores)
        {
            ColaboradoresVeiculos colaboradoresVeiculos = new ColaboradoresVeiculos();
            DataTable dtColaboradoresVeiculos = dbColaboradoresVeiculos.dbGetByPlaca(Placa, IdColaboradores);

            if (dtColaboradoresVeiculos.Rows.Count > 0)
            {
                colaboradoresVeiculos = (ColaboradoresVeiculos)ParseSingleRowDataTable(dtColaboradoresVeiculos.Rows[0]);
            }
            return colaboradoresVeiculos;
        }

        /// <summary>
        /// Reads ten named columns, including modelos, which the entity's serializar and GetValues
        /// leave out. A missing column makes DataRow throw ArgumentException, and a null row gives
        /// null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ColaboradoresVeiculos objColaboradoresVeiculos = new ColaboradoresVeiculos();
                objColaboradoresVeiculos.IDColaboradoresVeiculos = Util.Util.ParseInt(dr["id_colaboradores_veiculos"]);
                objColaboradoresVeiculos.IDColaboradores = Util.Util.ParseInt(dr["id_colaboradores"]);
                objColaboradoresVeiculos.IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]);
                objColaboradoresVeiculos.Placa = Util.Util.ParseString(dr["placa"]);
                objColaboradoresVeiculos.IDOperadoresInclusao = Util.Util.ParseInt(dr["id_operadores_inclusao"]);
                // The inclusion date goes through Util.ParseDateTime, the same helper the entity
                // uses when deserializing.
                objColaboradoresVeiculos.DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]);
                objColaboradoresVeiculos.IDOperadoresExclusao = Util.Util.ParseInt(dr["id_operadores_exclusao"]);
                objColaboradoresVeiculos.IDVeiculosModelos = Util.Util.ParseInt(dr["id_veiculos_modelos"]);
                objColaboradoresVeiculos.Categoria = Util.Util.ParseString(dr["categoria"]);
                objColaboradoresVeiculos.Modelos = Util.Util.ParseString(dr["modelos"]);
                return objColaboradoresVeiculos;
            }
            else
            {
                return null;
            }
        }

        public override void SetTipoBean()
        {
            TipoBean = (typeof(ColaboradoresVeiculos));

        }

        public override void SetTipoObjDB()
        {
            objDB = new dbColaboradoresVeiculos();
        }

        /// <summary>
        /// Throws on every call; the list or plate methods fetch records instead.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Never blocks a delete: Mensagem is set empty, so the comparison always yields true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;

            return Mensagem == String.Empty;
        }


    }
}
