/*
 * Lists, looks up, validates and guards deletion of catalogued maintenance items through
 * dbVeiculosManutCad. It reads rows into VeiculosManutCad through ParseSingleRowDataTable. It
 * keeps descriptions unique and asks VeiculosManutxItensControl whether any maintenance still uses
 * an item before allowing deletion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public class VeiculosManutCadControl : ControlMaster
    {
        /// <summary>
        /// Used by GetByDescricao. SetTipoObjDB gives the base class its own instance.
        /// </summary>
        private dbVeiculosManutCad db = new dbVeiculosManutCad();

        public VeiculosManutCadControl()
            : base()
        {

        }

        public List<VeiculosManutCad> GetVeiculosManutCad()
        {
            List<VeiculosManutCad> retorno = new List<VeiculosManutCad>();

            VeiculosManutCad item;
            DataTable dt = dbVeiculosManutCad.dbGetVeiculosManutCad();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new VeiculosManutCad();
                item = (VeiculosManutCad)ParseSingleRowDataTable(dt.Rows[i]);

                retorno.Add(item);
            }
            return retorno;
        }

        /// <summary>
        /// Returns the raw DataTable for one vehicle id, without parsing it into business objects.
        /// </summary>
        public DataTable GetVeiculosManutCadListaItens(int id_veiculos)
        {
            return dbVeiculosManutCad.dbGetVeiculosManutCadListaItens(id_veiculos);
        }

        /// <summary>
        /// Gives a blank item with key 0 when nothing matches, and the first row when several
        /// match, so callers need no null check.
        /// </summary>
        public VeiculosManutCad GetByDescricao(string descricao)
        {
            var tagRetorno = new VeiculosManutCad();
            var dt = db.dbGetByDescricao(descricao);
            if (dt.Rows.Count > 0)
                tagRetorno = (VeiculosManutCad)ParseSingleRowDataTable(dt.Rows[0]);
            return tagRetorno;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr == null) return null;
            // The key column name is written in upper case here, unlike the other columns.
            return new VeiculosManutCad
            {
                IDVeiculosManutencoesItens = Util.Util.ParseInt(dr["ID_VEICULOS_MANUTENCOES_ITENS"]),
                Descricao = Util.Util.ParseString(dr["descricao"]),
            };
        }


        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosManutCad);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbVeiculosManutCad();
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
        /// Follows the same rule as the manufacturer check. An empty description is required. A
        /// match is a duplicate only when its key is non-zero and differs from this item's key, so
        /// re-saving an existing item passes.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            VeiculosManutCad m = (VeiculosManutCad)obj;
            var campoObrigatorio = "Campo obrigatório";

            if (string.IsNullOrEmpty(m.Descricao))
            {
                obj.Validacoes.Add(new Validacao("Descricao", campoObrigatorio));
            }
            else
            {
                int id = GetByDescricao(m.Descricao).IDVeiculosManutencoesItens;
                if (id != 0 && obj.GetPK() != id)
                {
                    obj.Validacoes.Add(new Validacao("Descricao", "Manutenção já cadastrado"));
                }
            }
        }

        /// <summary>
        /// Looks up link rows by this item's key. Any link row blocks deletion, and the method
        /// returns false with the message set.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            var manutxitens = new VeiculosManutxItensControl();
            if (manutxitens.GetVeiculosManutxItensByIdVeiManutItens(obj.GetPK()).Count > 0)
            {
                Mensagem = "Impossível excluir, este item de manutenção está sendo utilizado.";
            }
            return Mensagem == string.Empty;
        }
    }
}
