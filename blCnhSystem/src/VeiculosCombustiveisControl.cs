/*
 * Loads and validates VeiculosCombustiveis records and decides whether one may be deleted.
 * ParseSingleRowDataTable maps rows to objects. GetByDescricao finds a stored record with the same
 * description, and PopulaValidacoes uses it to reject duplicates. isValidDelete uses
 * VeiculosControl to see whether any vehicle still refers to the record before allowing removal.
 */
namespace blCnhSystem
{
    using dbCnhSystem;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Util;

    public class VeiculosCombustiveisControl : BLBase.ControlMaster
    {
        private dbVeiculosCombustiveis db = new dbVeiculosCombustiveis();

        public VeiculosCombustiveisControl()
        { }

        public List<VeiculosCombustiveis> GetVeiculosCombustiveis()
        {
            List<VeiculosCombustiveis> retorno = new List<VeiculosCombustiveis>();

            DataTable dt = dbVeiculosCombustiveis.dbGetVeiculosCombustiveis();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosCombustiveis bus = new VeiculosCombustiveis();
                bus = (VeiculosCombustiveis)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }
        /// <summary>
        /// Takes the first row if several match. With no match it returns a new object with ID 0
        /// rather than null, and the duplicate check relies on that ID.
        /// </summary>
        public VeiculosCombustiveis GetByDescricao(string descricao)
        {
            VeiculosCombustiveis obj = new VeiculosCombustiveis();
            DataTable dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
            {
                obj = (VeiculosCombustiveis)ParseSingleRowDataTable(dt.Rows[0]);
            }
            else
            {
                obj = new VeiculosCombustiveis(); ;
            }
            return obj;
        }

        public override BLBase.busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                VeiculosCombustiveis objBus = new VeiculosCombustiveis()
                {
                    IDVeiculosCombustiveis = Util.ParseInt(dr["id_veiculos_combustiveis"]),
                    Descricao = Util.ParseString(dr["descricao"])
                };

                return objBus;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosCombustiveis);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbVeiculosCombustiveis();
        }

        public override BLBase.busMaster getById(object[] args)
        {
            throw new System.NotImplementedException();
        }

        public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<BLBase.VerificacacaoReativacao>();
        }

        /// <summary>
        /// A null or empty description is reported and the method stops there, so no lookup runs.
        /// </summary>
        public override void PopulaValidacoes(BLBase.busMaster obj)
        {
            obj.Validacoes = new List<BLBase.Validacao>();

            VeiculosCombustiveis objBus = (VeiculosCombustiveis)obj;

            string erroObrigatorio = "Campo obrigatório";
            if (string.IsNullOrEmpty(objBus.Descricao))
            {
                obj.Validacoes.Add(new BLBase.Validacao("Descricao", erroObrigatorio));
                return;
            }

            // Flags a duplicate only when the match is a stored record (ID not 0) whose ID differs
            // from the object's PK. Example: saving a new record (PK 0) with a description held by
            // ID 3 is rejected, while re-saving ID 3 unchanged is accepted.
            var itemDescricao = GetByDescricao(objBus.Descricao);
            int itemId = itemDescricao.IDVeiculosCombustiveis;
            if (itemDescricao != null && itemId != 0 && obj.GetPK() != itemId)
            {
                obj.Validacoes.Add(new BLBase.Validacao("Descricao", "Combustível já cadastrado"));
            }  
        }

        /// <summary>
        /// Refused while any vehicle has this record's PK as its fuel id. The bool returned is
        /// whether the message is still empty.
        /// </summary>
        public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            VeiculosControl veiculosControl = new VeiculosControl();
            List<Veiculos> veiculos = veiculosControl.GetVeiculosByIdVeiculosCombustiveis(obj.GetPK());
            if (veiculos.Count > 0)
            {
                Mensagem = "Impossível excluir, o combustível está sendo utilizado";
            }

            return Mensagem == string.Empty;
        }

    }
}
