/*
 * Turns fuel-fill rows from dbVeiculosAbastecimentos into VeiculosAbastecimentos objects and
 * checks them before they are saved through the ControlMaster base. ParseSingleRowDataTable is the
 * one place that maps column names to properties, and GetVeiculosAbastecimentos runs it over every
 * row. SetTipoBean and SetTipoObjDB tell the base which bean type and data object to work with.
 * The other overrides supply the validation and delete rules the base applies.
 */
namespace blCnhSystem
{
    using dbCnhSystem;
    using System;
    using System.Collections.Generic;
    using System.Data;

    public class VeiculosAbastecimentosControl : BLBase.ControlMaster
    {
        public VeiculosAbastecimentosControl()
        { }

        /// <summary>
        /// Returns one object per row of the full table, in row order. An empty table gives an
        /// empty list, not null.
        /// </summary>
        public List<VeiculosAbastecimentos> GetVeiculosAbastecimentos()
        {
            List<VeiculosAbastecimentos> retorno = new List<VeiculosAbastecimentos>();

            DataTable dt = dbVeiculosAbastecimentos.dbGetVeiculosAbastecimentos();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosAbastecimentos bus = new VeiculosAbastecimentos();
                bus = (VeiculosAbastecimentos)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }

        /// <summary>
        /// Maps one row by column name, and the DataRow indexer throws if any listed column is
        /// missing from the row. Returns null only when the row itself is null.
        /// </summary>
        public override BLBase.busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                VeiculosAbastecimentos objBus = new VeiculosAbastecimentos()
                {
                    IDVeiculosAbastecimentos = Util.Util.ParseInt(dr["id_veiculos_abastecimentos"]),
                    KmAbastecimento = Util.Util.ParseInt(dr["km_abastecimento"]),
                    IDVeiculosCombustiveis = Util.Util.ParseInt(dr["id_veiculos_combustiveis"]),
                    QuantidadeLitros = Util.Util.ParseDouble(dr["quantidade_litros"]),
                    ValorLitro = Util.Util.ParseDouble(dr["valor_litro"]),
                    Valor = Util.Util.ParseDouble(dr["valor"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    IDAgentes = Util.Util.ParseInt(dr["id_agentes"]),
                    Data = Util.Util.ParseDateTime(dr["data"])
                };

                return objBus;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosAbastecimentos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbVeiculosAbastecimentos();
        }

        public override BLBase.busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the table unparsed, with whatever columns the data layer selects for that
        /// vehicle, rather than VeiculosAbastecimentos objects.
        /// </summary>
        public DataTable GetGridByIdVeiculos(int idVeiculo)
        {
            return dbVeiculosAbastecimentos.dbGetByIDVeiculos(idVeiculo);
        }

        public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<BLBase.VerificacacaoReativacao>();
        }

        /// <summary>
        /// Every rule runs and adds to a freshly created list, so one call can report several
        /// fields at once, and results from an earlier call are dropped.
        /// </summary>
        public override void PopulaValidacoes(BLBase.busMaster obj)
        {
            string erroObrigatorio = "Campo obrigatório";
            obj.Validacoes = new List<BLBase.Validacao>();

            VeiculosAbastecimentos objBus = (VeiculosAbastecimentos)obj;

            if (objBus.IDAgentes <= 0)
            {
                obj.Validacoes.Add(new BLBase.Validacao("Agente", erroObrigatorio));
            }

            // Written as !(x > 0.0) so that NaN fails too, because NaN > 0.0 is false. Zero and
            // negative amounts also fail. The three amounts are checked separately, and Valor is
            // never compared with QuantidadeLitros times ValorLitro.
            if (!(objBus.QuantidadeLitros > 0.0))
            {
                obj.Validacoes.Add(new BLBase.Validacao("litros", erroObrigatorio));
            }

            if (!(objBus.ValorLitro > 0.0))
            {
                obj.Validacoes.Add(new BLBase.Validacao("valorlitro", erroObrigatorio));
            }

            if (!(objBus.Valor > 0.0))
            {
                obj.Validacoes.Add(new BLBase.Validacao("valor", erroObrigatorio));
            }

            if (objBus.IDVeiculosCombustiveis <= 0)
            {
                obj.Validacoes.Add(new BLBase.Validacao("combustivel", erroObrigatorio));
            }

            // DateTime.MinValue is the default for the type, so a Data that was never set counts
            // as missing.
            if (objBus.Data == DateTime.MinValue)
            {
                obj.Validacoes.Add(new BLBase.Validacao("datamanutencao", erroObrigatorio));
            }
        }

        /// <summary>
        /// Deletes by id straight through the data layer without building an object, so
        /// isValidDelete is not consulted on this path.
        /// </summary>
        public static void DeleteByID(int id_veiculos_abastecimentos)
        {
            dbVeiculosAbastecimentos banco = new dbVeiculosAbastecimentos();
            banco.dbDelete(id_veiculos_abastecimentos);
        }

        /// <summary>
        /// No dependent records are checked, so the message stays empty and the delete is always
        /// reported as allowed.
        /// </summary>
        public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }

    }
}
