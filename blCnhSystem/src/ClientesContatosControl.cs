/*
 * Loads, chooses and saves client contacts through the dbClientesContatos layer. On reading,
 * ParseSingleRowDataTable maps each row, parsing the contact type and the extra type and
 * formatting telephone values for display. On saving, write strips that formatting back out. For a
 * principal contact, write also calls LimpaPrincipal with the client id before the base write.
 * GetContatoRelevante picks a single contact of a given type for a client from the rows its query
 * returns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BLBase;
using Util;
using dbCnhSystem;
using System.Linq;

namespace blCnhSystem
{
    public class ClientesContatosControl : ControlMaster
    {
        public ClientesContatosControl()
        {

        }

        public List<ClientesContatos> GetClientesContatos()
        {
            List<ClientesContatos> lstClientesContatos = new List<ClientesContatos>();
            DataTable dtClientesContatos = dbClientesContatos.dbGetClientesContatos();

            for (int i = 0; i < dtClientesContatos.Rows.Count; ++i)
            {
                ClientesContatos objClientesContatos = new ClientesContatos();
                objClientesContatos = (ClientesContatos)ParseSingleRowDataTable(dtClientesContatos.Rows[i]);
                lstClientesContatos.Add(objClientesContatos);
            }


            return lstClientesContatos;
        }

        /// <summary>
        /// Called by write before saving a contact marked as principal.
        /// </summary>
        public void LimpaPrincipal(int idCliente)
        {
            new dbClientesContatos().dbLimpaPrincipais(idCliente);
        }

        /// <summary>
        /// Tipo parsing ignores case but throws on text that names no TiposContato value.
        /// valor_adicional is only tried, and it falls back to SL when it does not parse, so an
        /// unknown extra type never throws.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {

            if (dr != null)
            {
                TipoTelefone _tipoTelefone;
                ClientesContatos consultaResult = new ClientesContatos()
                {
                    IDClientesContatos = Util.Util.ParseInt(dr["id_clientes_contatos"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    Tipo = (TiposContato)Enum.Parse(typeof(TiposContato), dr["tipo"].ToString(), true),
                    Valor = Util.Util.ParseString(dr["valor"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    Principal = Util.Util.ParseString(dr["principal"])
                };

                if (Enum.TryParse(Util.Util.ParseString(dr["valor_adicional"]), out _tipoTelefone))
                {
                    consultaResult.ValorAdicional = _tipoTelefone;
                }
                else
                {
                    consultaResult.ValorAdicional = TipoTelefone.SL;
                }

                // Telephone values are formatted on read, the reverse of the character stripping
                // done in write.
                if (consultaResult.Tipo.ToString() == "TL")
                    consultaResult.Valor = CnhSystemUtil.FormataTelefone(consultaResult.Valor);

                return consultaResult;
            }

            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(ClientesContatos);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbClientesContatos();
        }

        /// <summary>
        /// An empty result gives a fresh contact with zero ids and an empty Valor. Otherwise the
        /// first row flagged S wins. If none is flagged, the first row holding the latest
        /// DataHoraInclusao is returned. For example, unflagged rows included on day 1 and day 3
        /// return the day 3 row.
        /// </summary>
        public ClientesContatos GetContatoRelevante(int IdClientes, string Tipo)
        {
            List<ClientesContatos> lstClientesContatos = new List<ClientesContatos>();
            DataTable dtClientesContatos = dbClientesContatos.dbGetContatoRelevante(IdClientes, Tipo);
            if (dtClientesContatos.Rows.Count == 0)
                return new ClientesContatos();

            for (int i = 0; i < dtClientesContatos.Rows.Count; ++i)
            {
                ClientesContatos objClientesContatos = new ClientesContatos();
                objClientesContatos = (ClientesContatos)ParseSingleRowDataTable(dtClientesContatos.Rows[i]);
                lstClientesContatos.Add(objClientesContatos);
            }

            if (lstClientesContatos.Any(p => p.Principal == "S"))
                return lstClientesContatos.First(p => p.Principal == "S");
            else
                return lstClientesContatos.First(p => p.DataHoraInclusao == lstClientesContatos.Max(k => k.DataHoraInclusao));
        }

        /// <summary>
        /// Only Valor is checked. A null or empty value adds one error keyed valor.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            if (string.IsNullOrEmpty(((ClientesContatos)obj).Valor))
            {
                obj.Validacoes.Add(new Validacao("valor", "Campo obrigatório"));
            }
        }

        public List<ClientesContatos> GetByIdCliente(int id_clientes)
        {
            List<ClientesContatos> lstClientesContatos = new List<ClientesContatos>();
            DataTable dtClientesContatos = dbClientesContatos.dbGetClientesByIdClientes(id_clientes);

            for (int i = 0; i < dtClientesContatos.Rows.Count; ++i)
            {
                ClientesContatos objClientesContatos = new ClientesContatos();
                objClientesContatos = (ClientesContatos)ParseSingleRowDataTable(dtClientesContatos.Rows[i]);
                lstClientesContatos.Add(objClientesContatos);
            }


            return lstClientesContatos;
        }

        /// <summary>
        /// Deletes are always allowed, and reactivation has no checks.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return true;
        }

        public override System.Collections.Generic.List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// For telephones, spaces, dots, parentheses and hyphens are removed before saving, so (12)
        /// 3456-7890 is stored as 1234567890.
        /// </summary>
        public override int write(busMaster obj)
        {
            ClientesContatos objContatos = (ClientesContatos)obj;
            if (objContatos.Tipo == TiposContato.TL)
            {
                objContatos.Valor = objContatos.Valor.Replace(" ", "").Replace(".", "").Replace("(", "").Replace(")", "").Replace("-", "");
            }

            // LimpaPrincipal runs with the client id before base.write saves this contact.
            // Whatever it resets therefore applies to the rows as they stood before this save.
            if (((ClientesContatos)obj).Principal == "S")
                LimpaPrincipal(((ClientesContatos)obj).IDClientes);

            return base.write(obj);
        }
    }
}
