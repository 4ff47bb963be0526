/*
 * Holds one record of a title's TitulosBaixa entry (ids, a date, five amounts and cheque numbers)
 * and moves it between three forms: a byte array, a database row and the object array that
 * busMaster reads. TitulosBaixa stores the fields and writes or reads them in one fixed order.
 * TitulosBaixaControl gets DataTables from dbTitulosBaixa, turns each row into a TitulosBaixa
 * through ParseSingleRowDataTable, and checks a record before it is saved. PopulaValidacoes
 * rebuilds the record's Validacoes list on every call. Its backdated-date rule depends on a user
 * parameter and on the developer flag of the operator in IDOperador_baixa.
 */
using System;
using System.Collections.Generic;
using Serializacao;
using BLBase;
using Serializacao.io;
using Util;
using Util.Annotations;
using dbModuloFinanceiro;
using MenuBase;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Implements Serializavel through the serializar and deserializar pair, and the busMaster
    /// overrides through GetPK, SetPK and GetValues. IDTitulosBaixa serves as the primary key
    /// throughout.
    /// </summary>
    public class TitulosBaixa : busMaster, Serializavel
    {
        public int IDTitulosBaixa  { get; set; }
        public int IDUsuarios { get; set; }
        public int IDTitulos { get; set; }
        public int IDContas { get; set; }
        public int IDLocaisBaixa { get; set; }
        public int IDAgentes { get; set; }
        public int IDMovimentoBancario { get; set; }
        public DateTime Data { get; set; }
        public Double Valor { get; set; }
        public Double Desconto { get; set; }
        public Double CustoProcessos { get; set; }
        public Double Juros { get; set; }
        public Double CustoBancario { get; set; }
        public int IdFormasPagamento { get; set; }
        /// <summary>
        /// This is the only property with IsComparable(false). PopulaValidacoes also uses it to
        /// look up the operator whose developer flag can lift the backdated-date rule.
        /// </summary>
        [IsComparable(false)]
        public int IDOperador_baixa { get; set; }
        public int AgenciaCheque { get; set; }
        public int ContaCheque { get; set; }
        public int NumeroCheque { get; set; }
        /// <summary>
        /// Data keeps DateTime.MinValue and the amounts keep 0. PopulaValidacoes reports both as
        /// missing until they are set, because it checks Data == MinValue and Valor &lt;= 0.
        /// </summary>
        public TitulosBaixa()
        {
            this.IDTitulosBaixa = 0;
            this.IDUsuarios = 0;
            this.IDTitulos = 0;
            this.IDContas = 0;
            this.IDLocaisBaixa = 0;
            this.IDAgentes = 0;
            this.IDMovimentoBancario = 0;
            this.IDOperador_baixa = 0;
            this.AgenciaCheque = 0;
            this.ContaCheque = 0;
            this.NumeroCheque = 0;
        }
        public string getNomeClasse()
        {
            return "TitulosBaixa";
        }
        /// <summary>
        /// Writes seven ints, the date as a UTF string, five doubles, then five more ints.
        /// deserializar must read in exactly this order, so a field added or moved here must change
        /// there too, or bytes written in the old layout read back shifted.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream byteOut = new ByteArrayOutputStream();
            DataOutputStream outStream = new DataOutputStream(byteOut);
            byte[] buffer = {};

            outStream.writeInt(this.IDTitulosBaixa  );
            outStream.writeInt(this.IDUsuarios);
            outStream.writeInt(this.IDTitulos);
            outStream.writeInt(this.IDContas);
            outStream.writeInt(this.IDLocaisBaixa);
            outStream.writeInt(this.IDAgentes);
            outStream.writeInt(this.IDMovimentoBancario);
            // The date is sent as text, so the round trip works only if Util.Util.ParseDateTime in
            // deserializar accepts what ParseDateString produces.
            outStream.writeUTF(Util.Util.ParseDateString(this.Data));
            outStream.writeDouble(this.Valor);
            outStream.writeDouble(this.Desconto);
            outStream.writeDouble(this.CustoProcessos);
            outStream.writeDouble(this.Juros);
            outStream.writeDouble(this.CustoBancario);
            outStream.writeInt(this.IdFormasPagamento);
            outStream.writeInt(this.IDOperador_baixa);
            outStream.writeInt(this.AgenciaCheque);
            outStream.writeInt(this.ContaCheque);
            outStream.writeInt(this.NumeroCheque);

            return byteOut.toByteArray();
        }
        /// <summary>
        /// Fills this same instance in place and returns it rather than building a new object.
        /// Fields are read in the order serializar wrote them.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream inStream = new DataInputStream(new ByteArrayInputStream(_dados));
            byte[] buffer = { };

            this.IDTitulosBaixa = inStream.readInt();
            this.IDUsuarios = inStream.readInt();
            this.IDTitulos = inStream.readInt();
            this.IDContas = inStream.readInt();
            this.IDLocaisBaixa = inStream.readInt();
            this.IDAgentes = inStream.readInt();
            this.IDMovimentoBancario = inStream.readInt();
            this.Data = Util.Util.ParseDateTime(inStream.readUTF());
            this.Valor = inStream.readDouble();
            this.Desconto = inStream.readDouble();
            this.CustoProcessos = inStream.readDouble();
            this.Juros = inStream.readDouble();
            this.CustoBancario = inStream.readDouble();
            this.IdFormasPagamento = inStream.readInt();
            this.IDOperador_baixa = inStream.readInt();
            this.AgenciaCheque = inStream.readInt();
            this.ContaCheque = inStream.readInt();
            this.NumeroCheque = inStream.readInt();

            return this;
        }
        /// <summary>
        /// Returns an empty description, so there is no readable label for this record.
        /// </summary>
        public override string GetDescription()
        {
            return string.Empty;
        }
        public override int GetPK()
        {
            return this.IDTitulosBaixa;
        }
        public override void SetPK(int Valor)
        {
            this.IDTitulosBaixa = Valor;
        }
        public override Object[] GetValues()
        {
            // Values follow property declaration order, as the binary form does.
            return new Object[] { this.IDTitulosBaixa  ,
                                  this.IDUsuarios ,
                                  this.IDTitulos ,
                                  this.IDContas,
                                  this.IDLocaisBaixa ,
                                  this.IDAgentes ,
                                  this.IDMovimentoBancario ,
                                  this.Data ,
                                  this.Valor ,
                                  this.Desconto ,
                                  this.CustoProcessos ,
                                  this.Juros ,
                                  this.CustoBancario,
                                  this.IdFormasPagamento,
                                  this.IDOperador_baixa,
                                  this.AgenciaCheque,
                                  this.ContaCheque,
                                  this.NumeroCheque
            };
        }
    }

    /// <summary>
    /// The SetTipoBean and SetTipoObjDB overrides tell ControlMaster which bean type and database
    /// object it works with. The list loaders each convert every row of the returned table, so an
    /// empty table gives an empty list, not null.
    /// </summary>
    public class TitulosBaixaControl : ControlMaster
    {
        public TitulosBaixaControl()
            : base()
        {
        }

        /// <summary>
        /// Loads every record through the static dbGetTitulosBaixa. Each row goes through
        /// ParseSingleRowDataTable, so column names must match the ones used there.
        /// </summary>
        public List<TitulosBaixa> GetTitulosBaixa()
        {
            List<TitulosBaixa> lao = new List<TitulosBaixa>();
            System.Data.DataTable dtb;

            dtb = dbTitulosBaixa.dbGetTitulosBaixa();
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                TitulosBaixa bean = new TitulosBaixa();
                bean = (TitulosBaixa)ParseSingleRowDataTable(dtb.Rows[i]);
                lao.Add(bean);
            }
            return lao;
        }

        /// <summary>
        /// Same conversion as GetTitulosBaixa, but limited to rows the database layer returns for
        /// the given IdLocaisBaixa.
        /// </summary>
        public List<TitulosBaixa> GetTitulosBaixaByIdLocalDeBaixa(int IdLocaisBaixa)
        {
            List<TitulosBaixa> lao = new List<TitulosBaixa>();
            System.Data.DataTable dtb;

            dtb = dbTitulosBaixa.dbGetTitulosBaixaByIdLocaisBaixa(IdLocaisBaixa);
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                TitulosBaixa bean = new TitulosBaixa();
                bean = (TitulosBaixa)ParseSingleRowDataTable(dtb.Rows[i]);
                lao.Add(bean);
            }
            return lao;
        }
        
        
        /// <summary>
        /// Reads each column by name, so a query that omits one of these columns makes the DataRow
        /// indexer throw. A null row returns null instead of an empty record.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            TitulosBaixa obj;
            if (dr != null)
            {
                obj = new TitulosBaixa();
                obj.IDTitulosBaixa = Util.Util.ParseInt(dr["id_titulos_baixa"]);
                obj.IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]);
                obj.IDTitulos = Util.Util.ParseInt(dr["id_titulos"]);
                obj.IDContas = Util.Util.ParseInt(dr["id_contas"]);
                obj.IDLocaisBaixa = Util.Util.ParseInt(dr["id_locais_baixa"]);
                obj.IDAgentes = Util.Util.ParseInt(dr["id_agentes"]);
                obj.IDMovimentoBancario = Util.Util.ParseInt(dr["id_movimento_bancario"]);
                obj.Data = Util.Util.ParseDateTime(dr["data"]);
                obj.Valor = Util.Util.ParseDouble(dr["valor"]);
                obj.Desconto = Util.Util.ParseDouble(dr["desconto"]);
                obj.CustoProcessos = Util.Util.ParseDouble(dr["custo_processos"]);
                obj.Juros = Util.Util.ParseDouble(dr["juros"]);
                obj.CustoBancario = Util.Util.ParseDouble(dr["custo_bancario"]);
                obj.IdFormasPagamento = Util.Util.ParseInt(dr["id_formas_pagamento"]);
                obj.IDOperador_baixa = Util.Util.ParseInt(dr["id_operador_baixa"]);
                obj.AgenciaCheque = Util.Util.ParseInt(dr["agencia_cheque"]);
                obj.ContaCheque = Util.Util.ParseInt(dr["conta_cheque"]);
                obj.NumeroCheque = Util.Util.ParseInt(dr["numero_cheque"]);
                return obj;
            }
            return null;
        }
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(TitulosBaixa);
        }
        public override void SetTipoObjDB()
        {
            this.objDB = new dbTitulosBaixa();
        }
        /// <summary>
        /// Expects args[0] to be a boxed int. Any other type fails the cast, and an empty array
        /// fails on the index, before the call goes on to the int overload.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            return getById((int)args[0]);
        }
        /// <summary>
        /// Sets objDB to a fresh dbTitulosBaixa before deleting, so the delete does not depend on
        /// SetTipoObjDB having run.
        /// </summary>
        public void DeleteByID(int id)
        {
            this.objDB = new dbTitulosBaixa();
            this.objDB.dbDelete(id);
        }
        /// <summary>
        /// Uses only the first row when several match. When none match, it returns a blank record
        /// with IDTitulosBaixa 0 instead of null, so callers can test GetPK() == 0.
        /// </summary>
        public TitulosBaixa GetByIdTitulo(int idTitulo)
        {
            dbTitulosBaixa db;
            db = new dbTitulosBaixa();
            System.Data.DataTable dt = db.dbGetByIDTitulo(idTitulo);
            if (dt.Rows.Count > 0)
            {
                return (TitulosBaixa)this.ParseSingleRowDataTable(dt.Rows[0]);
            }
            else
                return new TitulosBaixa();
        }
        /// <summary>
        /// Returns every record the database layer finds for the account, in row order.
        /// </summary>
        public List<TitulosBaixa> GetByIdConta(int IdConta)
        {
            List<TitulosBaixa> lao = new List<TitulosBaixa>();
            dbTitulosBaixa db;
            db = new dbTitulosBaixa();
            System.Data.DataTable dt = db.dbGetByIDConta(IdConta);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                TitulosBaixa bean = new TitulosBaixa();
                bean = (TitulosBaixa)ParseSingleRowDataTable(dt.Rows[i]);
                lao.Add(bean);
            }
            return lao;
        }
        /// <summary>
        /// Returns no reactivation checks for this type.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            List<VerificacacaoReativacao> lao = new List<VerificacacaoReativacao>();

            return lao;
        }
        /// <summary>
        /// The list is replaced, not appended to, so messages from an earlier call are dropped. The
        /// flags below control only the backdated-date check.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            TitulosBaixa bean = (TitulosBaixa)obj;
            bean.Validacoes = new List<Validacao>();
            Boolean flagRetroativa = false;
            Boolean flagDesenvolvedor = false;

            // Only the Date part of this value is compared later, so the time of day never
            // matters.
            DateTime dtHoje = Functions.GetDataHoraAtual();

            // The parameter and the operator are looked up only when GetValorParametro is
            // assigned. Otherwise both flags stay false, and a false flagRetroativa turns the
            // backdated check off.
            if (VariaveisFinanceiro.GetValorParametro != null)
            {
                // Only an exact "S" turns the rule on. A lowercase "s" or any other value leaves
                // it off.
                flagRetroativa = VariaveisFinanceiro.GetValorParametro("TITULO_RETROATIVO_EXCLUSIVO", bean.IDUsuarios) == "S";
                // The operator's DESENVOLVEDOR value is uppercased first, so "s" or "S" marks a
                // developer, and a developer skips the backdated check.
                flagDesenvolvedor = ((Operadores)new OperadoresControl().getById(bean.IDOperador_baixa)).DESENVOLVEDOR.ToString().ToUpper() == "S";
            }
            if (bean.IDUsuarios == 0)
            {
                obj.Validacoes.Add(new Validacao("Usuario", "Campo obrigatório"));
            }
            if (bean.IDTitulos == 0)
            {
                obj.Validacoes.Add(new Validacao("Titulo", "Campo obrigatório"));
            }
            if (bean.IDLocaisBaixa == 0)
            {
                obj.Validacoes.Add(new Validacao("LocalBaixa", "Campo obrigatório"));
            }
            if (bean.IDAgentes == 0)
            {
                obj.Validacoes.Add(new Validacao("Agente", "Campo obrigatório"));
            }
            // An unset date is reported once, as a required field, and then no backdated test
            // runs. For example, with today the 10th, a date of the 9th at 23:59 is rejected
            // because its date part is 9 < 10, while the 10th at 00:00 passes.
            if (bean.Data == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("DataBaixa", "Campo obrigatório"));
            }
            else if (!flagDesenvolvedor)
            {
                // The backdated rule applies only when the parameter is "S" and the operator is
                // not a developer.
                if (flagRetroativa)
                {
                    if (bean.Data.Date < dtHoje.Date)
                    {
                        obj.Validacoes.Add(new Validacao("DataBaixa", "Data de baixa retroativa não permitida"));
                    }
                }
            }

            // Zero or negative values are rejected. Desconto, Juros and the cost fields are not
            // checked at all.
            if (bean.Valor <= 0)
            {
                obj.Validacoes.Add(new Validacao("ValorBaixa", "Campo obrigatório"));
            }
        }
        /// <summary>
        /// Always allows deletion and returns an empty message.
        /// </summary>
        public override Boolean isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;

        }
    }
}
