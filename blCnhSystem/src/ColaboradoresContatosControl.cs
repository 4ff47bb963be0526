/*
 * Loads collaborator contacts from dbCnhSystem.dbColaboradoresContatos rows and saves them through
 * the ControlMaster base with extra rules. On read, ParseSingleRowDataTable maps each row, falls
 * back to SL for unknown phone subtypes and formats TL values with CnhSystemUtil.FormataTelefone.
 * On write the steps run the other way: phone punctuation is stripped, the collaborator's other
 * principal flags are cleared when the contact is marked principal, and only then does base.write
 * get the object. PopulaValidacoes requires a non-empty Valor.
 */
namespace blCnhSystem
{
    using System;
    using System.Collections.Generic;
    using BLBase;

    public class ColaboradoresContatosControl : ControlMaster
    {
        #region Construtor
        public ColaboradoresContatosControl()
        {
        }

        #endregion

        #region Métodos

        public List<ColaboradoresContatos> GetColaboradoresContatos()
        {
            List<ColaboradoresContatos> lstColaboradoresContatos = new List<ColaboradoresContatos>();
            // Every row of the unfiltered query becomes a bean, in row order; no rows gives an
            // empty list.
            System.Data.DataTable dt = dbCnhSystem.dbColaboradoresContatos.dbGetColaboradoresContatos();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ColaboradoresContatos objColaboradoresContatos = new ColaboradoresContatos();
                objColaboradoresContatos = (ColaboradoresContatos)ParseSingleRowDataTable(dt.Rows[i]);
                lstColaboradoresContatos.Add(objColaboradoresContatos);
            }

            return lstColaboradoresContatos;
        }

        /// <summary>
        /// Delegates to dbLimpaPrincipais for the given collaborator id; write calls it before
        /// saving a contact flagged as principal.
        /// </summary>
        public void LimpaPrincipal(int idColaborador)
        {
            new dbCnhSystem.dbColaboradoresContatos().dbLimpaPrincipais(idColaborador);
        }

        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                TipoTelefone tpTel;
                ColaboradoresContatos objColaboradoresContatos = new ColaboradoresContatos()
                {
                    IDColaboradoresContatos = Util.Util.ParseInt(dr["id_colaboradores_contatos"]),
                    IDColaboradores = Util.Util.ParseInt(dr["id_colaboradores"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    Tipo = (TiposContato)Enum.Parse(typeof(TiposContato), dr["tipo"].ToString(), true),
                    Valor = Util.Util.ParseString(dr["valor"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    Principal = Util.Util.ParseString(dr["principal"])


                };

                // Anything that is not a TipoTelefone name, including empty text, falls back to
                // SL; this overload is case-sensitive, and Enum.TryParse also accepts numeric
                // text.
                if (Enum.TryParse<TipoTelefone>(Util.Util.ParseString(dr["valor_adicional"]), out tpTel))
                    objColaboradoresContatos.ValorAdicional = tpTel;
                else
                    objColaboradoresContatos.ValorAdicional = TipoTelefone.SL;



                // Compares the enum's name, so this is the same test as Tipo == TiposContato.TL
                // used in write.
                if (objColaboradoresContatos.Tipo.ToString() == "TL")
                {
                    // Only phone values are reformatted on read, so a loaded TL value carries
                    // display formatting that write strips again.
                    objColaboradoresContatos.Valor = CnhSystemUtil.FormataTelefone(objColaboradoresContatos.Valor);
                }

                return objColaboradoresContatos;
            }

            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(ColaboradoresContatos);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbCnhSystem.dbColaboradoresContatos();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            // Only Valor is checked: null or empty adds one error against the valor field.
            if (string.IsNullOrEmpty(((ColaboradoresContatos)obj).Valor))
                obj.Validacoes.Add(new Validacao("valor", "Campo obrigatório"));

        }


        public List<ColaboradoresContatos> GetByIdColaborador(int id_colaboradores)
        {
            List<ColaboradoresContatos> lstColaboradoresContatos = new List<ColaboradoresContatos>();
            // Rows for one collaborator id, mapped through the same parser, so phone values come
            // back formatted.
            System.Data.DataTable dt = dbCnhSystem.dbColaboradoresContatos.dbGetcolaboradoresByIdColaboradores(id_colaboradores);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ColaboradoresContatos objColaboradoresContatos = new ColaboradoresContatos();
                objColaboradoresContatos = (ColaboradoresContatos)ParseSingleRowDataTable(dt.Rows[i]);
                lstColaboradoresContatos.Add(objColaboradoresContatos);
            }

            return lstColaboradoresContatos;
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // Deletion always passes, with an empty message.
            Mensagem = string.Empty;
            return true;

        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            // No reactivation checks; an empty list, not null.
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Mutates the passed object before saving, so the caller sees the stripped value
        /// afterwards.
        /// </summary>
        public override int write(BLBase.busMaster obj)
        {
            ColaboradoresContatos colContato = (ColaboradoresContatos)obj;

            if (colContato.Tipo == TiposContato.TL) { 
                // Example: "(11) 9876-5432" loses the space, parentheses and dash and becomes
                // "1198765432"; dots are removed too. Valor must be non-null here, or Replace
                // throws NullReferenceException.
                colContato.Valor = colContato.Valor.Replace(" ", "");
                colContato.Valor = colContato.Valor.Replace(".", "");
                colContato.Valor = colContato.Valor.Replace("(", "");
                colContato.Valor = colContato.Valor.Replace(")", "");
                colContato.Valor = colContato.Valor.Replace("-", "");
            }

            // Only the exact value "S" triggers the clear, and the clear runs before base.write,
            // ahead of saving this contact.
            if (((ColaboradoresContatos)obj).Principal == "S")
                LimpaPrincipal(((ColaboradoresContatos)obj).IDColaboradores);


            return base.write(obj);
        }
        #endregion

    }
}
