/*
 * Holds one contact of an agent, either a phone or an email, as a record that the base class can
 * persist and that can be written to and read back from a byte array. serializar writes six fields
 * in a fixed order and deserializar reads them back in that same order, returning the same
 * instance. ValorAdicional and Principal are not part of that byte stream, so deserializar leaves
 * them as they were on the instance. GetValues gives the base class the full set of values,
 * including the text form of ValorAdicional.
 */
using System;
using UtilFinanceiro;

namespace BlModuloFinanceiro
{
    public class AgentesContatos : BLBase.busMaster, Serializacao.Serializavel
    {
        public int IDAgentesContatos { get; set; }
        public int IDAgentes { get; set; }
        public string Principal { get; set; }
        public TiposContato Tipo { get; set; }
        public TipoTelefone ValorAdicional { get; set; }

        /// <summary>
        /// Gives an empty string when ValorAdicional is SL and the enum member name otherwise;
        /// GetValues uses this text rather than the enum itself.
        /// </summary>
        public string strValorAdicional
        {
            get
            {
                if (ValorAdicional == TipoTelefone.SL)
                    return string.Empty;
                return ValorAdicional.ToString();
            }
        }

        /// <summary>
        /// Any Tipo other than TL is shown as "Email".
        /// </summary>
        public string TipoFormatado
        {
            get
            {
                if (Tipo == TiposContato.TL)
                    return "Telefone";
                return "Email";
            }
        }

        public string Valor { get; set; }
        public DateTime DataHoraInclusao { get; set; }
        public DateTime DataHoraExclusao { get; set; }

        /// <summary>
        /// Tipo and ValorAdicional keep their enum default and both dates stay at DateTime.MinValue
        /// until they are set.
        /// </summary>
        public AgentesContatos()
        {
            IDAgentesContatos = 0;
            IDAgentes = 0;
            Valor = "";
            Principal = string.Empty;
        }
        //********************************************Serialização********************************************
        public string getNomeClasse()
        {
            return "AgentesContatos";
        }

        public byte[] serializar()
        {
            Serializacao.io.ByteArrayOutputStream baos = new Serializacao.io.ByteArrayOutputStream();
            Serializacao.io.DataOutputStream _dados = new Serializacao.io.DataOutputStream(baos);

            // The write order here must match the read order in deserializar exactly. Tipo is
            // written as its member name and the dates as strings through Util.
            _dados.writeInt(IDAgentesContatos);
            _dados.writeInt(IDAgentes);
            _dados.writeUTF(Valor);
            _dados.writeUTF(Tipo.ToString());
            _dados.writeUTF(Util.Util.ParseDateString(DataHoraInclusao));
            _dados.writeUTF(Util.Util.ParseDateString(DataHoraExclusao));

            return baos.toByteArray();
        }

        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            Serializacao.io.DataInputStream dis = new Serializacao.io.DataInputStream(new Serializacao.io.ByteArrayInputStream(_dados));

            IDAgentesContatos = dis.readInt();
            IDAgentes = dis.readInt();
            Valor = dis.readUTF();
            // Tipo is parsed by name, ignoring case; a name that TiposContato does not define
            // throws ArgumentException.
            Tipo = (TiposContato)Enum.Parse(typeof(TiposContato), dis.readUTF(), true);
            DataHoraInclusao = Util.Util.ParseDateTime(dis.readUTF());
            DataHoraExclusao = Util.Util.ParseDateTime(dis.readUTF());

            return this;
        }

        public override Int32 GetPK()
        {
            return IDAgentesContatos;
        }

        public override void SetPK(int Valor)
        {
            this.IDAgentesContatos = Valor;
        }

        public override object[] GetValues()
        {
            // The order here differs from serializar and also carries strValorAdicional and
            // Principal, which the byte stream leaves out.
            return new object[] { IDAgentesContatos, IDAgentes, Tipo, Valor, DataHoraInclusao, DataHoraExclusao, strValorAdicional, Principal };
        }
    }
}
