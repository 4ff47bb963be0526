/*
 * Reads and deletes link rows between maintenance entries and catalogued items through
 * dbVeiculosManutxItens. VeiculosManutCadControl uses GetVeiculosManutxItensByIdVeiManutItens to
 * decide whether an item can be deleted. deletebyid clears the links of one maintenance entry. Its
 * validations are empty, and its delete check always allows deletion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public class VeiculosManutxItensControl : ControlMaster
    {

        public VeiculosManutxItensControl()
            : base()
        {

        }

        /// <summary>
        /// Parses every row of the full link table, in order, into a list that may be empty.
        /// </summary>
        public List<VeiculosManutxItens> GetVeiculosManutxItens()
        {
            List<VeiculosManutxItens> retorno = new List<VeiculosManutxItens>();

            VeiculosManutxItens item;
            DataTable dt = dbVeiculosManutxItens.dbGetVeiculosManutxItens();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new VeiculosManutxItens();
                item = (VeiculosManutxItens)ParseSingleRowDataTable(dt.Rows[i]);

                retorno.Add(item);
            }
            return retorno;
        }

        /// <summary>
        /// Returns every link that points to the given catalogued item. An empty list means the
        /// item is unused.
        /// </summary>
        public List<VeiculosManutxItens> GetVeiculosManutxItensByIdVeiManutItens(int IdVeiculosManutencoesItens)
        {
            List<VeiculosManutxItens> retorno = new List<VeiculosManutxItens>();

            VeiculosManutxItens item;
            DataTable dt = dbVeiculosManutxItens.dbGetVeiculosManutxItensByIdManutencaoVeiculosItens(IdVeiculosManutencoesItens);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new VeiculosManutxItens();
                item = (VeiculosManutxItens)ParseSingleRowDataTable(dt.Rows[i]);

                retorno.Add(item);
            }
            return retorno;
        }

        /// <summary>
        /// Maps the three key columns by name. A null row gives null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr == null) return null;
            return new VeiculosManutxItens
            {
                IDVeiculosManutxitens = Util.Util.ParseInt(dr["id_veiculos_manutxitens"]),
                IDVeiculosManutencoes = Util.Util.ParseInt(dr["id_veiculos_manutencoes"]),
                IDVeiculosManutencoesItens = Util.Util.ParseInt(dr["id_veiculos_manutencoes_itens"]),
            };
        }
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosManutxItens);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbVeiculosManutxItens();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The argument is a maintenance entry's key, not a link key, so every link row of that
        /// entry is passed to the database delete at once.
        /// </summary>
        public static void deletebyid(int id_veiculos_manutencoes)
        {
            dbVeiculosManutxItens.dbDeletebyIdManutencoes(id_veiculos_manutencoes);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Only resets the list, so any link record passes validation.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }


        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
}
