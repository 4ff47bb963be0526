/*
 * Lists and validates vehicle manufacturers through dbVeiculosFabricantes. It checks that
 * descriptions are unique, and it refuses deletion while any vehicle model points to the
 * manufacturer. ParseSingleRowDataTable turns each DataRow into a VeiculosFabricantes. Both
 * GetVeiculosFabricantes and GetByDescricao go through it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;
using blCnhSystem;

namespace blCnhSystem
{
    public class VeiculosFabricantesControl : ControlMaster
    {
        /// <summary>
        /// This instance field serves GetByDescricao. SetTipoObjDB creates a separate
        /// dbVeiculosFabricantes for the base class.
        /// </summary>
        private dbVeiculosFabricantes db = new dbVeiculosFabricantes();

        public VeiculosFabricantesControl()
            : base()
        {

        }
        public List<VeiculosFabricantes> GetVeiculosFabricantes()
        {
            List<VeiculosFabricantes> retorno = new List<VeiculosFabricantes>();

            VeiculosFabricantes item;
            DataTable dt = dbVeiculosFabricantes.dbGetVeiculosFabricantes();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new VeiculosFabricantes();
                item = (VeiculosFabricantes)ParseSingleRowDataTable(dt.Rows[i]);

                retorno.Add(item);
            }
            return retorno;
        }

        /// <summary>
        /// Returns a blank manufacturer with key 0 when no row matches, and never null. When
        /// several rows match, only the first is used.
        /// </summary>
        public VeiculosFabricantes GetByDescricao(string descricao)
        {
            var tagRetorno = new VeiculosFabricantes();
            var dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
                tagRetorno = (VeiculosFabricantes)ParseSingleRowDataTable(dt.Rows[0]);
            return tagRetorno;
        }

        /// <summary>
        /// A null row gives null. Otherwise both columns are read by name through the Util parsers.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr == null) return null;
            return new VeiculosFabricantes
            {
                IDVeiculosFabricantes = Util.Util.ParseInt(dr["id_veiculos_fabricantes"]),
                Descricao = Util.Util.ParseString(dr["descricao"]),
            };
        }
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosFabricantes);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbVeiculosFabricantes();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// A null or empty description is reported as required. Otherwise, the record is a
        /// duplicate when another stored record has the same description.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            VeiculosFabricantes m = (VeiculosFabricantes)obj;
            var campoObrigatorio = "Campo obrigatório";

            if (string.IsNullOrEmpty(m.Descricao))
            {
                obj.Validacoes.Add(new Validacao("Descricao", campoObrigatorio));
            }
            else
            {
                int id = GetByDescricao(m.Descricao).IDVeiculosFabricantes;
                // A found key of 0 means no match. A found key equal to this record's own key
                // means it is being edited, which is allowed. For example, a new record with key 0
                // against an existing record with key 5 fails. Saving record 5 itself passes.
                if (id != 0 && obj.GetPK() != id)
                {
                    obj.Validacoes.Add(new Validacao("Descricao", "Fabricante já cadastrado"));
                }
            }
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            var modelos = new VeiculosModelosControl();
            // Counts the models linked by this manufacturer's key. Any count above zero sets the
            // message, and a set message makes the method return false.
            if (modelos.GetVeiculosModelosByFabricantes(obj.GetPK()).Count > 0)
            {
                Mensagem = "Impossível excluir, esse fabricantes está sendo utilizado";
            }

            return Mensagem == string.Empty;

        }
    }
}
