/*
 * Holds one maintenance entry for a vehicle: four dates, three odometer readings, a description,
 * an amount and period fields. Values enter from database rows through the control's
 * ParseSingleRowDataTable or from bytes through deserializar. They leave through serializar and
 * GetValues, which list the sixteen fields in the same order. DescricaoTipo reads its text through
 * a cached VeiculosManutCad that is fetched once per instance.
 */
using System;
using dbCnhSystem;
using Util;
using Serializacao;
using Serializacao.io;
using BLBase;

namespace blCnhSystem
{
    public class VeiculosManutencoes : busMaster, Serializavel
    {
        public int IDVeiculosManutencoes { get; set; }
        public int IDVeiculosManutxItens { get; set; }
        public int IDVeiculos { get; set; }
        public int IDAgentes { get; set; }
        public DateTime DataCadastro { get; set; }
        public DateTime DataManutencao { get; set; }
        public DateTime DataRealizacao { get; set; }
        public DateTime DataAviso { get; set; }
        public int KmAtual { get; set; }
        public int KmManutencao { get; set; }
        public int KmAferido { get; set; }
        public string Descricao { get; set; }
        public double Valor { get; set; }
        public double PeriodoRealizacao { get; set; }
        public int PeriodoTipo { get; set; }
        public int VeiculosManutencoesTipo { get; set; }

        /// <summary>
        /// Cache for DescricaoTipo. It starts as null and is filled only on first use.
        /// </summary>
        VeiculosManutCad _ManutTipo = null;


        /// <summary>
        /// Fetches the referenced item through a new VeiculosManutCadControl only while the cache
        /// is null. Later reads reuse the cached object.
        /// </summary>
        public string DescricaoTipo
        {
            get
            {
                if (_ManutTipo == null)
                {
                    _ManutTipo = (VeiculosManutCad)new VeiculosManutCadControl().getById(IDVeiculosManutxItens);
                }
                return _ManutTipo.GetDescription();
            }
        }

        /// <summary>
        /// The four dates are not set, so each keeps DateTime.MinValue. The control's validation
        /// relies on this to detect an empty realization date.
        /// </summary>
        public VeiculosManutencoes()
        {
            this.IDVeiculosManutencoes = 0;
            this.IDVeiculosManutxItens = 0;
            this.IDVeiculos = 0;
            this.IDAgentes = 0;
            this.Descricao = "";
            this.PeriodoRealizacao = 0;
            this.PeriodoTipo = 0;
            this.VeiculosManutencoesTipo =0;
        }

        public string getNomeClasse()
        {
            return "VeiculosManutencoes";
        }

        /// <summary>
        /// Writes sixteen fields in a fixed order, with each date passed through
        /// Util.ParseDateString to become a string. deserializar must read the same types in the
        /// same sequence. Changing any position, or swapping an int write for a double write,
        /// misaligns every later field.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream _saida = new ByteArrayOutputStream();
            DataOutputStream _out = new DataOutputStream(_saida);

            _out.writeInt(IDVeiculosManutencoes);
            _out.writeInt(IDVeiculosManutxItens);
            _out.writeInt(IDVeiculos);
            _out.writeInt(IDAgentes);
            _out.writeUTF(Util.Util.ParseDateString(DataCadastro));
            _out.writeUTF(Util.Util.ParseDateString(DataManutencao));
            _out.writeUTF(Util.Util.ParseDateString(DataRealizacao));
            _out.writeUTF(Util.Util.ParseDateString(DataAviso));
            _out.writeInt(KmAtual);
            _out.writeInt(KmManutencao);
            _out.writeInt(KmAferido);
            // Descricao is written as-is. The constructor sets it to an empty string, but a null
            // assigned later goes straight to writeUTF.
            _out.writeUTF(Descricao);
            _out.writeDouble(Valor);
            _out.writeDouble(PeriodoRealizacao);
            _out.writeInt(PeriodoTipo);
            _out.writeInt(VeiculosManutencoesTipo);

            return _saida.toByteArray();
        }

        /// <summary>
        /// Refills this instance and returns it. Each date is read as a string and parsed back with
        /// Util.ParseDateTime. The reads mirror serializar one for one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream _input = new DataInputStream(new ByteArrayInputStream(_dados));

            IDVeiculosManutencoes = _input.readInt();
            IDVeiculosManutxItens = _input.readInt();
            IDVeiculos = _input.readInt();
            IDAgentes = _input.readInt();
            DataCadastro = Util.Util.ParseDateTime(_input.readUTF());
            DataManutencao = Util.Util.ParseDateTime(_input.readUTF());
            DataRealizacao = Util.Util.ParseDateTime(_input.readUTF());
            DataAviso = Util.Util.ParseDateTime(_input.readUTF());
            KmAtual = _input.readInt();
            KmManutencao = _input.readInt();
            KmAferido = _input.readInt();
            Descricao = _input.readUTF();
            Valor = _input.readDouble();
            PeriodoRealizacao = _input.readDouble();
            PeriodoTipo = _input.readInt();
            VeiculosManutencoesTipo = _input.readInt();

            return this;
        }
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return this.IDVeiculosManutencoes;
        }

        /// <summary>
        /// The parameter Valor hides the Valor amount property, so this assignment stores the key,
        /// not the amount.
        /// </summary>
        public override void SetPK(int Valor)
        {
            this.IDVeiculosManutencoes = Valor;
        }

        /// <summary>
        /// The array holds the same sixteen values in the same order as serializar, but the dates
        /// stay DateTime values.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[16] { IDVeiculosManutencoes, IDVeiculosManutxItens, IDVeiculos, IDAgentes, DataCadastro, DataManutencao, DataRealizacao, DataAviso, KmAtual, KmManutencao, KmAferido, Descricao, Valor, PeriodoRealizacao, PeriodoTipo, VeiculosManutencoesTipo };
        }

    }
}
