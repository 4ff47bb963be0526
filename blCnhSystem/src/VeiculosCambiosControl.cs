/*
 * Loads and validates VeiculosCambios records and decides whether one may be deleted.
 * ParseSingleRowDataTable maps rows to objects. GetByDescricao uses it to find a stored record
 * with the same description, and PopulaValidacoes uses that result to reject duplicates.
 * isValidDelete asks VeiculosControl whether any vehicle still refers to the record.
 */
namespace blCnhSystem
{
    using dbCnhSystem;
    using System.Collections.Generic;
    using System.Data;
    using Util;

    public class VeiculosCambiosControl : BLBase.ControlMaster
    {
        private dbVeiculosCambios db = new dbVeiculosCambios();

        public VeiculosCambiosControl()
        { }

        public List<VeiculosCambios> GetVeiculosCambios()
        {
            List<VeiculosCambios> retorno = new List<VeiculosCambios>();

            DataTable dt = dbVeiculosCambios.dbGetVeiculosCambios();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                VeiculosCambios bus = new VeiculosCambios();
                bus = (VeiculosCambios)ParseSingleRowDataTable(dt.Rows[i]);
                retorno.Add(bus);
            }

            return retorno;
        }
        /// <summary>
        /// Takes the first row when several match. When none match it returns a fresh object with
        /// ID 0 rather than null, which is what the duplicate check in PopulaValidacoes tests for.
        /// </summary>
        public VeiculosCambios GetByDescricao(string descricao)
        {
            VeiculosCambios obj = new VeiculosCambios();
            DataTable dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
            {
                obj = (VeiculosCambios)ParseSingleRowDataTable(dt.Rows[0]);
            }
            else
            {
                obj = new VeiculosCambios(); ;
            }
            return obj;
        }

        public override BLBase.busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                VeiculosCambios objBus = new VeiculosCambios()
                {
                    IDVeiculosCambios = Util.ParseInt(dr["id_veiculos_cambios"]),
                    Descricao = Util.ParseString(dr["descricao"]),
                    Regulamentado = Util.ParseChar(dr["regulamentado"])
                };

                return objBus;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosCambios);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbVeiculosCambios();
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
        /// A null or empty description is reported and the method returns at once, so no lookup is
        /// run for an empty value.
        /// </summary>
        public override void PopulaValidacoes(BLBase.busMaster obj)
        {
            obj.Validacoes = new List<BLBase.Validacao>();

            VeiculosCambios objBus = (VeiculosCambios)obj;
           
            string erroObrigatorio = "Campo obrigatório";
            if (string.IsNullOrEmpty(objBus.Descricao))
            {
                obj.Validacoes.Add(new BLBase.Validacao("Descricao", erroObrigatorio));
                return;
            }

            // A match is a duplicate only if it is a stored record (ID not 0) other than the one
            // being saved. For example, a new record with PK 0 whose description already belongs
            // to ID 5 is rejected. Editing ID 5 while keeping its own description passes.
            var itemDescricao = GetByDescricao(objBus.Descricao);
            int itemId = itemDescricao.IDVeiculosCambios;
            if (itemDescricao != null && itemId != 0 && obj.GetPK() != itemId)
            {
                obj.Validacoes.Add(new BLBase.Validacao("Descricao", "Cambio já cadastrado"));
            }
        }

        /// <summary>
        /// The delete is refused with a message when any vehicle uses this record's PK. The
        /// returned bool is just whether the message stayed empty.
        /// </summary>
        public override bool isValidDelete(BLBase.busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            VeiculosControl veiculosControl = new VeiculosControl();
            List<Veiculos> veiculos = veiculosControl.GetVeiculosByIdVeiculosCambios(obj.GetPK());
            if (veiculos.Count > 0)
            {
                Mensagem = "Impossível excluir, esse cambio esta sendo utilizado";
            }

            return Mensagem == string.Empty;
        }
    }
}
