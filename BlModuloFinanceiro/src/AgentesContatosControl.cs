/*
 * Loads agent contacts from the data layer as AgentesContatos objects and prepares them for
 * saving. Both list methods fetch a DataTable and pass each row to ParseSingleRowDataTable, which
 * formats phone values for display. write removes that formatting again. When the contact is
 * marked as main, write first clears the agent's other main flags and then hands the object to the
 * base write. SetTipoBean and SetTipoObjDB tie the generic base control to this entity and to its
 * data-access object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UtilFinanceiro;
using BLBase;
using ListaPesquisas;
using System.Windows.Forms;
using BlModuloFinanceiro;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro
{
    public class AgentesContatosControl : ControlMaster
    {
        public AgentesContatosControl() {}

        public List<AgentesContatos> GetAgentesContatos()
        {
            List<AgentesContatos> list = new List<AgentesContatos>();
            DataTable dt = dbAgentesContatos.dbGetAgentesContatos();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                AgentesContatos type = new AgentesContatos();
                // The instance created on the line above is replaced by the parsed one.
                type = (AgentesContatos)ParseSingleRowDataTable(dt.Rows[i]);
                list.Add(type);
            }
            return list;
        }

        public List<AgentesContatos> GetAgentesContatosGetByIdAgentes(int IdAgentes)
        {
            List<AgentesContatos> list = new List<AgentesContatos>();
            DataTable dt = dbAgentesContatos.dbGetByIDAgentes(IdAgentes);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                AgentesContatos type = new AgentesContatos();
                type = (AgentesContatos)ParseSingleRowDataTable(dt.Rows[i]);
                list.Add(type);
            }
            return list;
        }

        public void LimpaPrincipal(int idAgentes)
        {
            new dbAgentesContatos().dbLimpaPrincipais(idAgentes);
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                TipoTelefone tpTel;
                // tipo is parsed by name, ignoring case; unrecognised text throws
                // ArgumentException.
                AgentesContatos obj = new AgentesContatos()
                {
                    IDAgentesContatos = Util.Util.ParseInt(dr["id_agentes_contatos"]),
                    IDAgentes = Util.Util.ParseInt(dr["id_agentes"]),
                    Tipo = (TiposContato)Enum.Parse(typeof(TiposContato), dr["tipo"].ToString(), true),
                    Valor = Util.Util.ParseString(dr["valor"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    DataHoraExclusao = Util.Util.ParseDateTime(dr["data_hora_exclusao"]),
                    Principal = Util.Util.ParseString(dr["principal"])
                };

                // When valor_adicional is empty or is not a TipoTelefone name, it falls back to
                // SL, which strValorAdicional turns into an empty string.
                if (Enum.TryParse(Util.Util.ParseString(dr["valor_adicional"]), out tpTel))
                    obj.ValorAdicional = tpTel;
                else
                    obj.ValorAdicional = TipoTelefone.SL;

                // Phone values read from the database are formatted for display; write strips
                // spaces, dots, parentheses and dashes before saving, so both directions must stay
                // in step.
                if (obj.Tipo.ToString() == "TL")
                    obj.Valor = Formatacoes.FormataTelefone(obj.Valor);

                return obj;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(AgentesContatos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbModuloFinanceiro.dbAgentesContatos();
        }

        public override BLBase.busMaster getById(object[] args)
        {
            // args[0] must be a boxed int, or the cast throws InvalidCastException; the id is then
            // passed to the getById(int) overload.
            int id = (int)args[0];
            return getById(id);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // Mensagem is never filled, so this always returns true and every delete is allowed.
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

        public override int write(busMaster obj)
        {
            var objAgentecontato = (AgentesContatos)obj;

            // Example: "(11) 9876-5432" is saved as "1198765432". Emails pass through unchanged.
            if (objAgentecontato.Tipo == TiposContato.TL)
                objAgentecontato.Valor = objAgentecontato.Valor.Replace(" ", "").Replace(".", "").Replace("(", "").Replace(")", "").Replace("-", "");

            // LimpaPrincipal runs before base.write, so the agent's existing main contacts are
            // cleared before this one is stored with "S". If base.write then fails, this method
            // does not undo the clearing.
            if (((AgentesContatos)obj).Principal == "S")
                LimpaPrincipal(((AgentesContatos)obj).IDAgentes);

            return base.write(obj);
        }
    }
}
