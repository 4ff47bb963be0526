/*
 * Holds a customer quote whose money setters round their input, and whose discount properties are
 * computed from the item list rather than stored. GetValues supplies the ordered values for the
 * database row. serializar and deserializar form a separate binary round trip that carries only
 * part of the fields, so the two must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Serializacao;
using BLBase;
using Serializacao.io;
using Util;
using Util.Annotations;

namespace blCnhSystem
{
    /// <summary>
    /// Customer quote. Money fields are always rounded to 2 decimals when set.
    /// </summary>
    public class Orcamentos : busMaster, Serializavel
    {
        /// <summary>
        /// These backing fields exist so the setters can round. For example, setting Valor to
        /// 10.456 and reading it back gives 10.46.
        /// </summary>
        private double _Valor;
        private double _JuroMes;
        private double _Desconto;
        private double _Entrada;

        public int IDOrcamentos { get; set; }
        public int IDOperadores { get; set; }
        public int IDUsuarios { get; set; }
        public int IDClientes { get; set; }
        public int IDServicos { get; set; }
        public DateTime DataOrcamento { get; set; }
        public Double Valor { get { return _Valor; } set { _Valor = Math.Round(value, 2); } }
        public DateTime DataValidade { get; set; }
        public string Nome { get; set; }
        public string CategoriaPretendida { get; set; }
        public string Email { get; set; }
        public string Cpf { get; set; }
        public DateTime DataNascimento { get; set; }
        public string Contato { get; set; }
        public Int32 IdCondicaoPagamento { get; set; }
        public Int32 IdFormaPagamento { get; set; }
        public Double JurosMes { get { return _JuroMes; } set { _JuroMes = Math.Round(value, 2); } }
        /// <summary>
        /// "R" means Desconto is an absolute amount; any other value treats it as a percentage of
        /// the item totals.
        /// </summary>
        public String TipoDesconto { get; set; }
        /// <summary>
        /// In percentage mode a value of 10 means 10 percent of the item totals, not 10 currency
        /// units.
        /// </summary>
        public Double Desconto
        {
            get
            {
                return _Desconto;
            }
            set
            {
                _Desconto = Math.Round(value, 2);
            }
        }
        [IsComparable(false)]
        public Double DescontoReal
        {
            get
            {
                // Example: items totalling 500 with a 10% discount give 50.
                return (TipoDesconto == "R") ? Desconto :
                    Math.Round(this.lstValItensRes.Sum(p => p.ValorTotal) * (Desconto / 100), 2);
            }
        }
        [IsComparable(false)]
        public Double ValorSemDesconto 
        {
            // Assumes Valor is already net of the discount, so the gross value is rebuilt by
            // adding it back.
            get { return Valor + DescontoReal;  }
        }
        public Double Entrada { get { return _Entrada; } set { _Entrada = Math.Round(value, 2); } }

        /// <summary>
        /// The list starts empty, so DescontoReal in percentage mode sums to 0 instead of failing
        /// on a null list. The date properties are not set here, so they stay at DateTime.MinValue.
        /// </summary>
        public Orcamentos()
        {
            IDOrcamentos = 0;
            IDOperadores = 0;
            IDUsuarios = 0;
            IDClientes = 0;
            IDServicos = 0;
            Nome = "";
            CategoriaPretendida = "";
            Email = "";
            Cpf = "";
            Contato = "";
            this.lstValItensRes = new List<ValoresItensRes>();
            this.JurosMes = 0;
            // Any value other than "R" means percentage mode. "P" is just the starting value.
            this.TipoDesconto = "P";
            this.Desconto = 0;
            this.Entrada = 0;
            this.Observacoes = "";
        }

        [IsComparable(false)]
        public String Servico { get; set; }

        public string getNomeClasse()
        {
            return "Orcamentos";
        }

        /// <summary>
        /// DescontoReal sums ValorTotal over this list whenever TipoDesconto is not "R", so the
        /// list must not be null when it is read in that mode.
        /// </summary>
        [IsComparable(false)]
        public List<ValoresItensRes> lstValItensRes { get; set; }
        
        public int IdOrcamentosModelos { get; set; }
        public String Observacoes { get; set; }

        /// <summary>
        /// Serializes only the ids, dates and personal fields. Payment, discount, observation and
        /// item data are not included, and dates are written as strings.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream byteaOut = new ByteArrayOutputStream();
            DataOutputStream dataOut = new DataOutputStream(byteaOut);

            byte[] buffer = new byte[0];

            // The layout is five 32-bit integers followed by eight UTF strings. Reordering, adding
            // or removing a write here makes existing byte arrays unreadable by deserializar.
            dataOut.writeInt(this.IDOrcamentos);
            dataOut.writeInt(this.IDOperadores);
            dataOut.writeInt(this.IDUsuarios);
            dataOut.writeInt(this.IDClientes);
            dataOut.writeInt(this.IDServicos);
            // Dates travel as text and are turned back into DateTime by Util.Util.ParseDateTime
            // when read.
            dataOut.writeUTF(Util.Util.ParseDateString(this.DataOrcamento));
            dataOut.writeUTF(Util.Util.ParseDateString(this.DataValidade));
            dataOut.writeUTF(this.Nome);
            dataOut.writeUTF(this.CategoriaPretendida);
            dataOut.writeUTF(this.Email);
            dataOut.writeUTF(this.Cpf);
            dataOut.writeUTF(Util.Util.ParseDateString(this.DataNascimento));
            dataOut.writeUTF(this.Contato);
            return byteaOut.toByteArray();
        }

        /// <summary>
        /// Reads the fields in the exact order serializar writes them, and fills this instance in
        /// place.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dataIn = new DataInputStream(new ByteArrayInputStream(_dados));

            byte[] buffer = new byte[0];

            // Any field not in the stream, such as Valor, Desconto or lstValItensRes, keeps
            // whatever value this instance already held.
            this.IDOrcamentos = dataIn.readInt();
            this.IDOperadores = dataIn.readInt();
            this.IDUsuarios = dataIn.readInt();
            this.IDClientes = dataIn.readInt();
            this.IDServicos = dataIn.readInt();
            this.DataOrcamento = Util.Util.ParseDateTime(dataIn.readUTF());
            this.DataValidade = Util.Util.ParseDateTime(dataIn.readUTF());
            this.Nome = dataIn.readUTF();
            this.CategoriaPretendida = dataIn.readUTF();
            this.Email = dataIn.readUTF();
            this.Cpf = dataIn.readUTF();
            this.DataNascimento = Util.Util.ParseDateTime(dataIn.readUTF());
            this.Contato = dataIn.readUTF();

            // The same instance is returned, not a new object, so callers may use either
            // reference.
            return this;
        }

        public override int GetPK()
        {
            return IDOrcamentos;
        }

        /// <summary>
        /// The parameter named Valor hides the Valor property inside this method, so the primary
        /// key is assigned and the quote value is left untouched.
        /// </summary>
        public override void SetPK(int Valor)
        {
            this.IDOrcamentos = Valor;
        }

        public override object[] GetValues()
        {
            // The order must match the data layer's columns. Derived and [IsComparable(false)]
            // fields are left out.
            return new object[] { IDOrcamentos, IDOperadores, IDUsuarios, IDClientes, IDServicos, DataOrcamento, Valor, DataValidade,
                Nome, CategoriaPretendida, Email, Cpf, DataNascimento, Contato, IdCondicaoPagamento, IdFormaPagamento,
                JurosMes, TipoDesconto, Desconto, Entrada, IdOrcamentosModelos, Observacoes};
        }

        /// <summary>
        /// DateTime.ToString uses the current culture, so the text shown for a quote depends on the
        /// machine's regional settings.
        /// </summary>
        public override string ToString()
        {
            return this.DataOrcamento.ToString();
        }
    }
}
