/*
 * Loads and saves client contacts. ParseSingleRowDataTable parses the contact type. It falls back
 * to SL when valor_adicional is not a TipoTelefone and formats phone numbers for display. write
 * reverses the display form: phone values lose spaces, dots, parentheses and dashes. When the
 * contact is marked principal, the client's other principals are cleared before the base save.
 * GetContatoRelevante picks one contact of a given type for a client: the first principal one, or
 * else the most recently included one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public class ResponsavelContatosControl : ControlMaster
    {
        public ResponsavelContatosControl() : base() { }

        public List<ResponsavelContatos> GetResponsavelContatos()
        {
            List<ResponsavelContatos> lstResponsavelContatos = new List<ResponsavelContatos>();
            DataTable dbResponsavelContatos = dbCnhSystem.dbResponsavelContatos.dbGetResponsavelContatos();
            for (int i = 0; i < dbResponsavelContatos.Rows.Count; i++)
            {
                ResponsavelContatos ResponsavelContatos = new ResponsavelContatos();
                ResponsavelContatos = (ResponsavelContatos)ParseSingleRowDataTable(dbResponsavelContatos.Rows[i]);

                lstResponsavelContatos.Add(ResponsavelContatos);
            }
            return lstResponsavelContatos;
        }

        /// <summary>
        /// Asks the data layer to clear the principal mark of every contact of the client.
        /// </summary>
        public void LimpaPrincipal(int idCliente)
        {
            new dbResponsavelContatos().dbLimpaPrincipais(idCliente);
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // The initial value is only a placeholder, because TryParse overwrites it.
                var tpTelAd = new TipoTelefone();
                // The tipo column is parsed case-insensitively and throws ArgumentException when
                // it names no TiposContato member.
                var rCtt = new ResponsavelContatos()
                {
                    IDResponsavelContatos    = Util.Util.ParseInt(dr["id_responsavel_contatos"]),
                    IDClientes               = Util.Util.ParseInt(dr["id_clientes"]),
                    IDUsuarios               = Util.Util.ParseInt(dr["id_usuarios"]),
                    Tipo                     = (TiposContato)Enum.Parse(typeof(TiposContato), dr["tipo"].ToString(), true),
                    Valor                    = Util.Util.ParseString(dr["valor"]),
                    DataHoraInclusao         = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    Principal                = Util.Util.ParseString(dr["principal"])
                };
                // TryParse is case-sensitive here and also accepts numeric text. Anything it
                // rejects, such as an empty string, becomes SL.
                if (Enum.TryParse(Util.Util.ParseString(dr["valor_adicional"]), out tpTelAd))
                {
                    rCtt.ValorAdicional = tpTelAd;
                }
                else
                {
                    rCtt.ValorAdicional = TipoTelefone.SL;
                }
                // Only phone contacts are reformatted for display. write strips this formatting
                // again before saving.
                if (rCtt.Tipo.ToString() == "TL") 
                {
                    rCtt.Valor = CnhSystemUtil.FormataTelefone(rCtt.Valor);
                }
                return rCtt;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(ResponsavelContatos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbResponsavelContatos();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns a blank contact instead of null when the client has none of this type.
        /// </summary>
        public ResponsavelContatos GetContatoRelevante(int IdClientes, string Tipo)
        {
            var lstResponsavelContatos = new List<ResponsavelContatos>();
            var dbContatos = dbCnhSystem.dbResponsavelContatos.dbGetContatoRelevante(IdClientes, Tipo);
            if (dbContatos.Rows.Count == 0) { return new ResponsavelContatos(); }
            for (var i = 0; i < dbContatos.Rows.Count; i++)
            {
                var ResponsavelContatos = new ResponsavelContatos();
                ResponsavelContatos = (ResponsavelContatos) ParseSingleRowDataTable(dbContatos.Rows[i]);

                lstResponsavelContatos.Add(ResponsavelContatos);
            }
            // When there is no principal, the newest DataHoraInclusao wins. For example, with
            // dates 1 May, 3 May and 3 May, the first 3 May contact in row order is returned.
            if (lstResponsavelContatos.Any(p => p.Principal == "S"))
                return lstResponsavelContatos.First(p => p.Principal == "S");
            else
                return lstResponsavelContatos.First(p => p.DataHoraInclusao == lstResponsavelContatos.Max(k => k.DataHoraInclusao));
        }

        /// <summary>
        /// Only Valor is required, and it is checked as null or empty under the key "valor".
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new System.Collections.Generic.List<BLBase.Validacao>();
            if (String.IsNullOrEmpty(((ResponsavelContatos)obj).Valor))
                obj.Validacoes.Add(new Validacao("valor", "Campo obrigatório"));

        }

        /// <summary>
        /// Returns all contacts of one client of every type, or an empty list when there are none.
        /// </summary>
        public List<ResponsavelContatos> GetByIdCliente(int id_clientes)
        {
            List<ResponsavelContatos> lstResponsavelContatos = new List<ResponsavelContatos>();
            DataTable dbResponsavelContatos = dbCnhSystem.dbResponsavelContatos.dbGetResponsavelContatosByIdClientes(id_clientes);
            for (int i = 0; i < dbResponsavelContatos.Rows.Count; i++)
            {
                var ResponsavelContatos = new ResponsavelContatos();
                ResponsavelContatos = (ResponsavelContatos)ParseSingleRowDataTable(dbResponsavelContatos.Rows[i]);
                lstResponsavelContatos.Add(ResponsavelContatos);
            }
            return lstResponsavelContatos;
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// The phone cleanup changes the caller's object. For example, "(11) 9876-5432" is saved as
        /// "1198765432". Valor must not be null for a phone contact, because Replace is called on
        /// it.
        /// </summary>
        public override int write(busMaster obj)
        {
            var rob = (ResponsavelContatos)obj;
            if (rob.Tipo == TiposContato.TL)
            {
                rob.Valor = rob.Valor.Replace(" ", "").Replace(".", "").Replace("(", "").Replace(")", "").Replace("-", "");
            }
            // The client's principal marks are cleared before base.write, so the contact saved
            // next is the one left holding "S".
            if (((ResponsavelContatos)obj).Principal == "S")
            {
                LimpaPrincipal(((ResponsavelContatos)obj).IDClientes);
            }
            return base.write(obj);
        }

    }
}
