/*
 * Loads equipment rows through dbEquipamentos and maps each one to an Equipamentos object. It
 * requires a description on save and refuses deletion while SalasEquipamentosControl reports rooms
 * linked to the equipment.
 */
namespace blCnhSystem
{
    using System.Collections.Generic;
    using System.Data;
    using BLBase;
    using dbCnhSystem;

    public class EquipamentosControl : ControlMaster
    {
        private dbEquipamentos db = new dbEquipamentos();

        public EquipamentosControl() : base()
        {
        }

        public List<Equipamentos> GetEquipamentos() {
            List<Equipamentos> lista = new List<Equipamentos>();
            // A placeholder with ID 0 comes first, so the list has one more item than the table
            // has rows and index 0 is never a stored record.
            lista.Add(new Equipamentos { Descricao = "Selecione..." });
            DataTable dt = dbEquipamentos.dbGetRegistros();
            for (int i = 0; i < dt.Rows.Count; i++) {
                Equipamentos temp = new Equipamentos();
                temp = (Equipamentos)this.ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(temp);
            }
            return lista;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new Equipamentos
                {
                    ID = Util.Util.ParseInt(dr["id_equipamentos"]),
                    Descricao = Util.Util.ParseString(dr["descricao"])
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(Equipamentos);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbEquipamentos();
        }

        public Equipamentos Get(int id)
        {
            Equipamentos retorno = new Equipamentos();
            DataTable dt = this.db.dbGetByID(id);
            // Expects the id to exist; an empty result makes Rows[0] throw.
            return (Equipamentos)this.ParseSingleRowDataTable(dt.Rows[0]);
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            Equipamentos equipamentos = (Equipamentos)obj;
            // Replaces any earlier results before checking, so only a null or empty description is
            // reported.
            obj.Validacoes = new List<Validacao>();
            if (string.IsNullOrEmpty(equipamentos.Descricao))
            {
                equipamentos.Validacoes.Add(new Validacao("Descricao", "Campo obrigatório"));
            }
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // Any link found for this equipment key blocks deletion and sets the message;
            // otherwise the message stays empty.
            if (new SalasEquipamentosControl().GetSalasEquipamentosByIdSalasEquipamentos(obj.GetPK()).Count > 0)
            {
                Mensagem = "Impossível excluir.\r\nExistem salas relacionadas a este equipamento!";
                return false;
            }
            return true;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
    }
}
