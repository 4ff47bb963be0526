/*
 * Defines the bank-movement entity and its controller. A MovimentoBancario holds user, account,
 * bank and cost-centre ids, a launch date and a movement date, a one-character type, a history
 * text and a double amount. It serializes these in a fixed order and writes the dates as strings.
 * The controller maps query rows to entities, lists all movements or those of one cost centre or
 * account, and looks one up by its first argument. Its validation adds no errors, and it allows
 * every delete.
 */
using System;
using System.Collections.Generic;
using Serializacao;
using Serializacao.io;
using BLBase;
using dbModuloFinanceiro;
using Util;
using System.Data;

namespace BlModuloFinanceiro
{
    public class MovimentoBancario : busMaster, Serializavel
    {
        #region get/set
        public int IDMovimentoBancario { get; set; }
        public int IDUsuarios { get; set; }
        public int IDContas { get; set; }
        public int IDBancos { get; set; }
        public int IDCentroCusto { get; set; }
        public DateTime DataLancamento { get; set; }
        public char Tipo { get; set; }
        public string Historico { get; set; }
        public Double Valor { get; set; }
        public DateTime DataMovimento { get; set; }

        #endregion

        /// <summary>
        /// Only the ids and Historico are set explicitly. Both dates stay at DateTime's default,
        /// Tipo at '\0' and Valor at 0.
        /// </summary>
        public MovimentoBancario()
        {
            this.IDMovimentoBancario = 0;
            this.IDUsuarios = 0;
            this.IDContas = 0;
            this.IDBancos = 0;
            this.IDCentroCusto = 0;
            this.Historico = "";
        }

        #region implements Serializavel Members

        public string getNomeClasse()
        {
            return "MovimentoBancario";
        }


        /// <summary>
        /// The field order here must match deserializar exactly. Dates are written as strings from
        /// Util.Util.ParseDateString and read back through Util.Util.ParseDateTime, so the two
        /// conversions must agree on one format for a date to survive the round trip.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream bo = new ByteArrayOutputStream();
            DataOutputStream d = new DataOutputStream(bo);

            d.writeInt(this.IDMovimentoBancario);
            d.writeInt(this.IDUsuarios);
            d.writeInt(this.IDContas);
            d.writeInt(this.IDBancos);
            d.writeInt(this.IDCentroCusto);
            d.writeUTF(Util.Util.ParseDateString(this.DataLancamento));
            d.writeChar(this.Tipo);
            d.writeUTF(this.Historico);
            d.writeDouble(this.Valor);
            d.writeUTF(Util.Util.ParseDateString(this.DataMovimento));

            return bo.toByteArray();
        }


        /// <summary>
        /// Overwrites this instance's fields from a stream written by serializar and returns the
        /// same instance.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream bi = new ByteArrayInputStream(_dados);
            DataInputStream d = new DataInputStream(bi);

            this.IDMovimentoBancario = d.readInt();
            this.IDUsuarios = d.readInt();
            this.IDContas = d.readInt();
            this.IDBancos = d.readInt();
            this.IDCentroCusto = d.readInt();
            this.DataLancamento = Util.Util.ParseDateTime(d.readUTF());
            this.Tipo = d.readChar();
            this.Historico = d.readUTF();
            this.Valor = d.readDouble();
            this.DataMovimento = Util.Util.ParseDateTime(d.readUTF());

            return this;
        }
        #endregion

        #region busMaster Members

        /// <summary>
        /// DateTime.ToString uses the current culture, so the layout varies by machine. A movement
        /// date that was never set prints as DateTime.MinValue.
        /// </summary>
        public override string GetDescription()
        {
            return this.DataMovimento.ToString();
        }

        public override int GetPK()
        {
            return this.IDMovimentoBancario;
        }

        public override void SetPK(int Valor)
        {
            this.IDMovimentoBancario = Valor;
        }

        public override object[] GetValues()
        {
            return new object[] {this.IDMovimentoBancario,
            this.IDUsuarios,
            this.IDContas,
            this.IDBancos,
            this.IDCentroCusto,
            this.DataLancamento,
            this.Tipo,
            this.Historico,
            this.Valor,
            this.DataMovimento};
        }
        #endregion
    }

    public class MovimentoBancarioControl : ControlMaster
    {
        public MovimentoBancarioControl()
            : base()
        {

        }

        /// <summary>
        /// Maps every row of the movement query in table order. A query with no rows gives an empty
        /// list.
        /// </summary>
        public List<MovimentoBancario> GetMovimentoBancario()
        {
            List<MovimentoBancario> list = new List<MovimentoBancario>();

            DataTable dt = dbMovimentoBancario.dbGetMovimentoBancario();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                MovimentoBancario obj = new MovimentoBancario();
                obj = (MovimentoBancario)this.ParseSingleRowDataTable(dt.Rows[i]);

                list.Add(obj);
            }

            return list;
        }

        /// <summary>
        /// Uses the same row mapping, applied only to the rows the database layer returns for one
        /// cost-centre id.
        /// </summary>
        public List<MovimentoBancario> GetMovimentoBancarioByIdCentroCusto(Int32 IdCentroCusto)
        {
            List<MovimentoBancario> list = new List<MovimentoBancario>();

            DataTable dt = dbMovimentoBancario.dbGetMovimentoBancarioByIdCentroCusto(IdCentroCusto);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MovimentoBancario obj = new MovimentoBancario();
                obj = (MovimentoBancario)this.ParseSingleRowDataTable(dt.Rows[i]);

                list.Add(obj);
            }

            return list;
        }


        /// <summary>
        /// Uses the same row mapping, applied only to the rows returned for one account id.
        /// </summary>
        public List<MovimentoBancario> GetMovimentoBancarioByIdContas(Int32 IdContas)
        {
            List<MovimentoBancario> list = new List<MovimentoBancario>();

            DataTable dt = dbMovimentoBancario.dbGetMovimentoBancarioByIdContas(IdContas);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MovimentoBancario obj = new MovimentoBancario();
                obj = (MovimentoBancario)this.ParseSingleRowDataTable(dt.Rows[i]);

                list.Add(obj);
            }

            return list;
        }


        #region Members

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row yields null rather than an empty movement.
            if (dr == null)
                return null;
            else
            {
                // Columns are read by name, so a result missing any of these ten columns throws
                // here. The amount is parsed as a double and can carry floating-point rounding.
                MovimentoBancario cMovimentoBancario = new MovimentoBancario
                {
                    IDMovimentoBancario = Util.Util.ParseInt(dr["id_movimento_bancario"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDContas = Util.Util.ParseInt(dr["id_contas"]),
                    IDBancos = Util.Util.ParseInt(dr["id_bancos"]),
                    IDCentroCusto = Util.Util.ParseInt(dr["id_centro_custo"]),
                    DataLancamento = Util.Util.ParseDateTime(dr["data_lancamento"]),
                    Tipo = Util.Util.ParseChar(dr["tipo"]),
                    Historico = Util.Util.ParseString(dr["historico"]),
                    Valor = Util.Util.ParseDouble(dr["valor"]),
                    DataMovimento = Util.Util.ParseDateTime(dr["data_movimento"])
                };
                return cMovimentoBancario;
            }
        }

        //
        // Resumo:
        //     Seta a propriedade TipoBean do ControlMaster. Esta propriedade  deve ser sempre o tipo do objeto a ser cadastrado.
        public override void SetTipoBean()
        {
            base.TipoBean = typeof(MovimentoBancario);
        }

        //
        // Resumo:
        //     Seta a propriedade pbjDB do ControlMaster. Esta  propriedade deve ser sempre do tipo de objeto do SGBD que gerenciar da persistência  da classe.
        public override void SetTipoObjDB()
        {
            objDB = new dbMovimentoBancario();
        }

        public override busMaster getById(object[] args)
        {
            // Uses only args[0], unboxed to int and passed to the single-int getById overload. If
            // that element is not a boxed int, the unboxing cast throws.
            return getById((int)args[0]);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            // Movements have no reactivation checks.
            return new List<VerificacacaoReativacao>();
        }
        #endregion

        #region Validacoes

        public override void PopulaValidacoes(busMaster obj)
        {
            // Resets the list and adds nothing, so every movement passes validation.
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // Mensagem is always empty, so the method returns true and deletion is never blocked.
            Mensagem = string.Empty;
            return (Mensagem == string.Empty);
        }
        #endregion
    }
}
