/*
 * Loads and validates VeiculosCores records and decides whether one may be deleted.
 * ParseSingleRowDataTable maps rows to objects. GetByDescricao finds an existing record with the
 * same description, which PopulaValidacoes uses to reject duplicates. isValidDelete uses
 * VeiculosControl to check whether any vehicle still refers to the colour record.
 */
namespace blCnhSystem
{
    using dbCnhSystem;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Util;

    public class VeiculosCoresControl : BLBase.ControlMaster
    {
        private dbVeiculosCores db = new dbVeiculosCores();

        public VeiculosCoresControl()
        { }

        public List<VeiculosCores> GetVeiculosCores()
        {
            List<VeiculosCores> retorno = new List<VeiculosCores>();

            DataTable dt = dbVeiculosCores.dbGetVeiculosCores();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosCores bus = new VeiculosCores();
                bus = (VeiculosCores)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }
        /// <summary>
        /// Uses the first row when several match. When none match it returns a new object with ID
        /// 0, never null, and the duplicate check depends on that ID.
        /// </summary>
        public VeiculosCores GetByDescricao(string descricao)
        {
            VeiculosCores obj = new VeiculosCores();
            DataTable dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
            {
                obj = (VeiculosCores)ParseSingleRowDataTable(dt.Rows[0]);
            }
            else
            {
                obj = new VeiculosCores(); ;
            }
            return obj;
        }

        public override BLBase.busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                VeiculosCores objBus = new VeiculosCores()
                {
                    IDVeiculosCores = Util.ParseInt(dr["id_veiculos_cores"]),
                    Descricao = Util.ParseString(dr["descricao"])
                };

                return objBus;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosCores);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbVeiculosCores();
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
        /// A null or empty description is reported and the method returns before any lookup.
        /// </summary>
        public override void PopulaValidacoes(BLBase.busMaster obj)
        {
            obj.Validacoes = new List<BLBase.Validacao>();

            VeiculosCores objBus = (VeiculosCores)obj;
          
            string erroObrigatorio = "Campo obrigatório";
            if (string.IsNullOrEmpty(objBus.Descricao))
            {
                obj.Validacoes.Add(new BLBase.Validacao("Descricao", erroObrigatorio));
                return;
            }

            // A duplicate is a stored match (ID not 0) whose ID differs from the object's PK.
            // Example: a new colour (PK 0) with a description already held by ID 7 is rejected,
            // but editing ID 7 with its own description passes.
            var itemDescricao = GetByDescricao(objBus.Descricao);
            int itemId = itemDescricao.IDVeiculosCores;
            if (itemDescricao != null && itemId != 0 && obj.GetPK() != itemId)
            {
                obj.Validacoes.Add(new BLBase.Validacao("Descricao", "Cor já cadastrada"));
            }
        }

        /// <summary>
        /// Refused with a message while any vehicle uses this colour's PK. The result is whether
        /// the message remained empty.
        /// </summary>
        public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            VeiculosControl veiculosControl = new VeiculosControl();
            List<Veiculos> veiculos = veiculosControl.GetVeiculosByIdVeiculosCores(obj.GetPK());
            if (veiculos.Count > 0)
            {
                Mensagem = "Impossível excluir, esta cor está sendo utilizada";
            }

            return Mensagem == string.Empty;
        }
    }
}
