/*
 * Maps agent rows to Agentes objects, looks an agent up through a data-access object built for one
 * agent kind, and checks required fields before a save. The Tp character given to the constructor
 * is passed to dbAgentes when SetTipoObjDB runs; the parameterless constructor leaves Tp at '\0'.
 * PopulaValidacoes rebuilds the object's Validacoes list from scratch. It applies a short set of
 * checks when CFC is true and the full address checks otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UtilFinanceiro;
using BLBase;
using ListaPesquisas;
using System.Windows.Forms;
using dbModuloFinanceiro;
using BlModuloFinanceiro;

namespace BlModuloFinanceiro
{
    public class AgentesControl : ControlMaster
    {
        /// <summary>
        /// Agent kind handed to the dbAgentes constructor; it is '\0' when the parameterless
        /// constructor is used.
        /// </summary>
        private char Tp;

        public AgentesControl() { }

        public AgentesControl(char Tp)
        {
            this.Tp = Tp;
            // Called after Tp is assigned, so the data-access object is built with this kind.
            SetTipoObjDB();
        }

        public List <Agentes> GetAgentes()
        {
            List<Agentes> list = new List<Agentes>();
            DataTable dt = dbAgentes.dbGetAgentes();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Agentes type = new Agentes();
                type = (Agentes)ParseSingleRowDataTable(dt.Rows[i]);
                list.Add(type);
            }
            return list;
        }

        
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // Each column is copied to its property; CFC is not read from the row, so it is
                // not set here.
                return new Agentes()
                {
                    IDAGENTES = Util.Util.ParseInt(dr["id_agentes"]),
                    IDUSUARIOS = Util.Util.ParseInt(dr["id_usuarios"]),
                    NOME = Util.Util.ParseString(dr["nome"]),
                    RAZAOSOCIAL = Util.Util.ParseString(dr["razao_social"]),
                    ENDERECO = Util.Util.ParseString(dr["endereco"]),
                    COMPLEMENTO = Util.Util.ParseString(dr["complemento"]),
                    CEP = Util.Util.ParseString(dr["cep"]),
                    CNPJCPF = Util.Util.ParseString(dr["cnpj_cpf"]),
                    IERG = Util.Util.ParseString(dr["ie_rg"]),
                    EMAIL = Util.Util.ParseString(dr["email"]),
                    TIPO = Util.Util.ParseChar(dr["tipo"]),
                    IDMUNICIPIOS = Util.Util.ParseInt(dr["id_municipios"]),
                    Bairro = Util.Util.ParseString(dr["bairro"]),
                    Numero = Util.Util.ParseString(dr["numero"]),
                    TipoAgente = Util.Util.ParseString(dr["tipo_agente"]),
                    Observacoes = Util.Util.ParseString(dr["observacoes"])
                };
            }
            return null;
        }


        public override void SetTipoBean()
        {
            TipoBean = typeof(Agentes);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbModuloFinanceiro.dbAgentes(Tp);
        }

        /// <summary>
        /// Reads args[0] and args[2] as ints, so args needs at least three elements; args[1] is not
        /// used. Only the first matching row is parsed, and an empty Agentes rather than null comes
        /// back when no row matches.
        /// </summary>
        public override BLBase.busMaster getById(object[] args)
        {
            DataTable dt = ((dbModuloFinanceiro.dbAgentes)objDB).dbGetByIDUsuario(((int)args[0]), ((int)args[2]));
            if (dt.Rows.Count > 0)
                return ParseSingleRowDataTable(dt.Rows[0]);

            return new Agentes();
        }

        public void DsGetAgentesCod(DataSet Ds, int cod)
        {
            dbModuloFinanceiro.dbAgentes.dbdsGetAgentes(Ds, cod);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            Agentes cnt = (Agentes)obj;



            // The CFC path requires only the name and, when a document number is filled in, checks
            // that it is a valid CPF or CNPJ; address, TIPO, CEP and municipality are not required
            // here.
            if (cnt.CFC == true)
            {
                if (String.IsNullOrEmpty(cnt.NOME))
                    obj.Validacoes.Add(new Validacao("NomeFantasia", "Campo obrigatório"));

                // The CPF check applies only when TIPO is 'F' and the CNPJ check only when it is
                // 'J', so a filled CNPJCPF with any other TIPO is not checked. Both messages use
                // the "CNPJ" field key.
                if (!String.IsNullOrEmpty(cnt.CNPJCPF) && !Util.Util.ValidaCPF(cnt.CNPJCPF) && cnt.TIPO == 'F')
                {
                    obj.Validacoes.Add(new Validacao("CNPJ", "CPF inválido"));
                }
                if (!String.IsNullOrEmpty(cnt.CNPJCPF) && !Util.Util.ValidaCNPJ(cnt.CNPJCPF) && cnt.TIPO == 'J')
                {
                    obj.Validacoes.Add(new Validacao("CNPJ", "CNPJ inválido"));
                }

            }
            else
            {
            if (String.IsNullOrEmpty(cnt.NOME))
                obj.Validacoes.Add(new Validacao("NomeFantasia", "Campo obrigatório"));

            // '\0' is the char default, meaning no person type was chosen; this message has an
            // empty field key.
            if (cnt.TIPO == '\0')
                obj.Validacoes.Add(new Validacao("", "Campo obrigatório"));

            if (String.IsNullOrEmpty(cnt.ENDERECO))
                obj.Validacoes.Add(new Validacao("Endereco", "Campo obrigatório"));            

            if (!String.IsNullOrEmpty(cnt.CNPJCPF) && !Util.Util.ValidaCNPJ(cnt.CNPJCPF) && (cnt.TIPO == 'J'))
            {
                obj.Validacoes.Add(new Validacao("CNPJ", "CNPJ inválido")); 
            }

            if (!String.IsNullOrEmpty(cnt.CNPJCPF) && !Util.Util.ValidaCPF(cnt.CNPJCPF) && (cnt.TIPO == 'F'))
            {
                obj.Validacoes.Add(new Validacao("CNPJ", "CPF inválido"));
            }

            if (String.IsNullOrEmpty(cnt.CEP))
                obj.Validacoes.Add(new Validacao("cep", "Campo obrigatório"));
            // A missing municipality flags both the municipio and uf keys, since an IDMUNICIPIOS
            // of 0 leaves both unset.
            if (cnt.IDMUNICIPIOS == 0)
            {
                obj.Validacoes.Add(new Validacao("municipio", "Campo obrigatório"));
                obj.Validacoes.Add(new Validacao("uf", "Campo obrigatório"));
            }
            if (String.IsNullOrEmpty(cnt.Numero))
                obj.Validacoes.Add(new Validacao("numero", "Campo obrigatório"));

            if (String.IsNullOrEmpty(cnt.Bairro))
                obj.Validacoes.Add(new Validacao("bairro", "Campo obrigatório"));
            }
        }



        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // Mensagem is never filled, so deletes are always allowed.
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }
    }
}
