/*
 * Defines the payment-location entity LocaisBaixa and its controller. The entity holds user,
 * account and bank ids, a description, one-character type and cash flags, and the regulated flag,
 * and it writes itself to and reads itself from a byte stream with the fields in a fixed order.
 * The controller maps query rows to entities, lists all locations or those of one account, looks
 * one up by two of its arguments, and checks required fields. Before a delete it refuses any
 * location that settled titles still reference or that is set as the default location in the
 * process or vehicle parameters.
 */
using System;
using System.Collections.Generic;
using Serializacao;
using Serializacao.io;
using Util;
using BLBase;
using dbModuloFinanceiro;
using System.Data;
using MenuBase;

namespace BlModuloFinanceiro
{
    public class LocaisBaixa : Regulamentavel, Serializavel
    {
        #region get/set
        public int IDLocaisBaixa { get; set; }
        public int IDUsuarios { get; set; }
        public int IDContas { get; set; }
        public int IDBancos { get; set; }
        public string Descricao { get; set; }
        public string DescricaoRegulamentada { get; set; }
        public char Tipo { get; set; }
        public char Caixa { get; set; }
        #endregion

        /// <summary>
        /// A new instance starts with zero ids, empty descriptions, Tipo 'D' and Caixa 'N'. Because
        /// Tipo is not '\0', a fresh object passes the Tipo check in PopulaValidacoes unless Tipo
        /// is later cleared.
        /// </summary>
        public LocaisBaixa()
        {
            this.IDLocaisBaixa = 0;
            this.IDUsuarios = 0;
            this.IDContas = 0;
            this.IDBancos = 0;
            this.Descricao = "";
            this.DescricaoRegulamentada = string.Empty;
            this.Tipo = 'D';
            this.Caixa = 'N';
        }

        #region Propriedades Específicas Regulamentado

        //
        // Resumo:
        //     Campo do banco que salva se objeto é regulamentado ou não
        public override string FieldRegName
        {
            get { return "regulamentado"; }
        }

        //
        // Resumo:
        //     Indica se o objeto foi regulamentado
        public override bool Regulamentado { get; set; }
        #endregion

        #region implements Serializavel Members

        public string getNomeClasse()
        {
            return "LocaisBaixa";
        }


        /// <summary>
        /// Writes the four ids, then Descricao, Tipo, Caixa and Regulamentado. deserializar reads
        /// them back in exactly this order, so adding or reordering a field means changing both
        /// methods together.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream bo = new ByteArrayOutputStream();
            DataOutputStream d = new DataOutputStream(bo);

            d.writeInt(this.IDLocaisBaixa);
            d.writeInt(this.IDUsuarios);
            d.writeInt(this.IDContas);
            d.writeInt(this.IDBancos);
            d.writeUTF(Descricao);
            d.writeChar(Tipo);
            d.writeChar(Caixa);
            d.writeBoolean(Regulamentado);

            return bo.toByteArray();
        }


        /// <summary>
        /// Fills this same instance in place from bytes produced by serializar and returns it; it
        /// does not create a new object.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream bi = new ByteArrayInputStream(_dados);
            DataInputStream d = new DataInputStream(bi);

            this.IDLocaisBaixa = d.readInt();
            this.IDUsuarios = d.readInt();
            this.IDContas = d.readInt();
            this.IDBancos = d.readInt();
            this.Descricao = d.readUTF();
            this.Tipo = d.readChar();
            this.Caixa = d.readChar();
            this.Regulamentado = d.readBoolean();

            return this;
        }
        #endregion

        #region busMaster Members

        public override string GetDescription()
        {
            return this.Descricao;
        }

        public override int GetPK()
        {
            return this.IDLocaisBaixa;
        }

        public override void SetPK(int Valor)
        {
            this.IDLocaisBaixa = Valor;
        }

        public override object[] GetValues()
        {
            return new object[] {this.IDLocaisBaixa,
            this.IDUsuarios,
            this.IDContas,
            this.IDBancos,
            this.Descricao,
            this.Tipo,
            this.Caixa,
            this.DescricaoRegulamentada};
        }
        #endregion
    }

    public class LocaisBaixaControl : ControlMaster
    {
        public LocaisBaixaControl()
            : base()
        {

        }

        /// <summary>
        /// Maps every row of the location query through ParseSingleRowDataTable and keeps the
        /// DataTable's row order. An empty table gives an empty list, not null.
        /// </summary>
        public List<LocaisBaixa> GetLocaisBaixa()
        {
            List<LocaisBaixa> list = new List<LocaisBaixa>();

            DataTable dt = dbLocaisBaixa.dbGetLocaisBaixa();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                LocaisBaixa obj = new LocaisBaixa();
                obj = (LocaisBaixa)this.ParseSingleRowDataTable(dt.Rows[i]);

                list.Add(obj);
            }

            return list;
        }

        /// <summary>
        /// Uses the same row mapping as GetLocaisBaixa, applied only to the rows the database layer
        /// returns for one account id.
        /// </summary>
        public List<LocaisBaixa> GetLocaisBaixaByIdContas(Int32 IdContas)
        {
            List<LocaisBaixa> list = new List<LocaisBaixa>();

            DataTable dt = dbLocaisBaixa.dbGetLocaisBaixaByIdContas(IdContas);
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                LocaisBaixa obj = new LocaisBaixa();
                obj = (LocaisBaixa)this.ParseSingleRowDataTable(dt.Rows[i]);

                list.Add(obj);
            }

            return list;
        }

        #region Members

        //
        // Resumo:
        //     Transforma um Datarow em uma instância da classe <T>
        //
        // Parâmetros:
        //   dr:
        //     Registro que será passado para a classe
        //
        // Retorna:
        //     Retorna uma instância da classe <T> com os dados do Datarow
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row yields null rather than an empty LocaisBaixa.
            if (dr == null)
                return null;
            else
            {
                // Each column is read by name, so a DataRow without any of these eight columns
                // throws here. Every value passes through a Util.Util parser before it is
                // assigned.
                LocaisBaixa cLocaisBaixa = new LocaisBaixa
                {
                    IDLocaisBaixa = Util.Util.ParseInt(dr["id_locais_baixa"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDContas = Util.Util.ParseInt(dr["id_contas"]),
                    IDBancos = Util.Util.ParseInt(dr["id_bancos"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Tipo = Util.Util.ParseChar(dr["tipo"]),
                    Caixa = Util.Util.ParseChar(dr["caixa"]),
                    DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"])
                };
                return cLocaisBaixa;
            }
        }

        //
        // Resumo:
        //     Seta a propriedade TipoBean do ControlMaster. Esta propriedade  deve ser sempre o tipo do objeto a ser cadastrado.
        public override void SetTipoBean()
        {
            base.TipoBean = typeof(LocaisBaixa);
        }

        //
        // Resumo:
        //     Seta a propriedade pbjDB do ControlMaster. Esta  propriedade deve ser sempre do tipo de objeto do SGBD que gerenciar da persistência  da classe.
        public override void SetTipoObjDB()
        {
            objDB = new dbLocaisBaixa();
        }

        //
        // Resumo:
        //     Busca um objeto na base de dados de acordo com o conjunto de parâmetros passado
        public override busMaster getById(object[] args)
        {
            // Uses only the first and third elements of args, each cast to int and passed in that
            // order to dbGetByIDusuario. args must therefore have at least three elements, and the
            // second is ignored.
            DataTable dt = ((dbLocaisBaixa)this.objDB).dbGetByIDusuario((int)args[0], (int)args[2]);
            if (dt.Rows.Count > 0)
                return this.ParseSingleRowDataTable(dt.Rows[0]);
            // When no row matches, the method returns a default LocaisBaixa with PK 0 instead of
            // null, so a missing location shows up as GetPK() returning 0.
            return new LocaisBaixa();
        }

        //
        // Resumo:
        //     Busca os bancos passando um determinado codigo 
        public void DsGetBancosCod(DataSet Ds, int cod)
        {
            // Fills the caller's DataSet through the database layer instead of returning a list.
            dbLocaisBaixa.dbdsGetLocaisBaixa(Ds, cod);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            // Locations have no reactivation checks, so the list is empty.
            return new List<VerificacacaoReativacao>();
        }
        #endregion

        #region Validacoes

        public override void PopulaValidacoes(busMaster obj)
        {
            LocaisBaixa Item = (LocaisBaixa)obj;

            // The list is replaced on every call, so results from an earlier validation never
            // carry over.
            Item.Validacoes = new List<Validacao>();

            // Only an exact empty string is flagged. A null Descricao does not equal string.Empty
            // and passes this check.
            if (Item.Descricao == string.Empty)
            {
                Item.Validacoes.Add(new Validacao("Descricao", "Campo obrigatório"));
            }
            // Convert.ToChar(0) is '\0', so only a Tipo set to that character is reported, under
            // the key TipoLocal.
            if (Item.Tipo == Convert.ToChar(0))
            {
                Item.Validacoes.Add(new Validacao("TipoLocal", "Campo obrigatório"));
            }
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            // Reasons are appended instead of returning early, so one message lists every blocking
            // reason.
            if (new TitulosBaixaControl().GetTitulosBaixaByIdLocalDeBaixa(obj.GetPK()).Count > 0)
            {
                Mensagem = "Exitem títulos com este local de baixa." + "\r\n";
            }

            // Both default-location parameters are read for the current user and parsed to int. A
            // parsed value of 0 is treated as unset, and that comparison is skipped.
            Int32 IdLocalBaixaProcesso = Util.Util.ParseInt(VariaveisFinanceiro.GetValorParametro("LOCAL_BAIXA_PADRAO_PROC", VariaveisSistema.IdUsuarios));
            if ((IdLocalBaixaProcesso != 0) && (obj.GetPK() == IdLocalBaixaProcesso))
            {
                Mensagem += "Utilizada no parâmetro: Local de baixa padrão processo." + "\r\n";
            }
            Int32 IdLocalBaixaVeiculos = Util.Util.ParseInt(VariaveisFinanceiro.GetValorParametro("LOCAL_BAIXA_PADRAO_VEI", VariaveisSistema.IdUsuarios));
            if ((IdLocalBaixaVeiculos != 0) && (obj.GetPK() == IdLocalBaixaVeiculos))
            {
                Mensagem += "Utilizada no parâmetro: Local de baixa padrão veículos." + "\r\n";
            }

            // Example: a location used by titles that is also the process default produces
            // "Impossível excluir." followed by both reasons, each ending in CRLF, and the method
            // returns false.
            if (Mensagem != string.Empty)
            {
                Mensagem = "Impossível excluir." + "\r\n" + Mensagem;
            }

            return Mensagem == string.Empty;
        }
        #endregion
    }
}
