/*
 * Holds one client contact and converts it to and from a byte stream and to an ordered array of
 * values. serializar writes the fields in a fixed order, and deserializar reads them back in that
 * same order into this instance and returns it. ValorAdicional and Principal are not in the
 * stream, so they keep their current values after deserializar.
 */
using System;
using BLBase;
using Util;

namespace blCnhSystem
{
    public class ClientesContatos : busMaster, Serializacao.Serializavel
    {
        public int IDClientesContatos { get; set; }
        public int IDClientes { get; set; }
        public int IDUsuarios { get; set; }
        public TiposContato Tipo { get; set; }
        public TipoTelefone ValorAdicional { get; set; }
        /// <summary>
        /// Yields empty text for the SL value and the enum name otherwise, so SL contacts carry no
        /// extra label.
        /// </summary>
        public string strValorAdicional 
        {
            get
            {
                if (ValorAdicional == TipoTelefone.SL)
                {
                    return string.Empty;
                }
                else
                {
                    return ValorAdicional.ToString();
                }
            }
        }
        public string Valor { get; set; }
        public string Principal { get; set; }
        public DateTime DataHoraInclusao { get; set; }

        /// <summary>
        /// Gives a blank contact: zero ids, empty Valor and Principal, and SL as the extra type.
        /// Tipo keeps its enum default.
        /// </summary>
        public ClientesContatos()
        {
            this.IDClientesContatos = 0;
            this.IDClientes = 0;
            this.IDUsuarios = 0;
            this.Valor = "";
            this.Principal = string.Empty;
            this.ValorAdicional = TipoTelefone.SL;
        }

        public string getNomeClasse()
        {
            return "ClientesContatos";
        }

        public byte[] serializar()
        {
            Serializacao.io.ByteArrayOutputStream objSaida = new Serializacao.io.ByteArrayOutputStream();
            Serializacao.io.DataOutputStream dadosOut = new
                Serializacao.io.DataOutputStream(objSaida);
            dadosOut.writeInt(this.IDClientesContatos);
            dadosOut.writeInt(this.IDClientes);
            dadosOut.writeInt(this.IDUsuarios);
            // Tipo is written here as its name, and deserializar reads it back in the same
            // position, before Valor.
            dadosOut.writeUTF(this.Tipo.ToString());
            dadosOut.writeUTF(this.Valor);
            // The date travels as the string from ParseDateString, and deserializar parses that
            // string back with ParseDateTime.
            dadosOut.writeUTF(Util.Util.ParseDateString(this.DataHoraInclusao));
            return objSaida.toByteArray();
        }

        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            Serializacao.io.DataInputStream objEntrada = new Serializacao.io.DataInputStream(
                new Serializacao.io.ByteArrayInputStream(_dados));
            this.IDClientesContatos = objEntrada.readInt();
            this.IDClientes = objEntrada.readInt();
            this.IDUsuarios = objEntrada.readInt();
            // Enum.Parse throws if the text names no TiposContato value.
            this.Tipo = (TiposContato)Enum.Parse(typeof(TiposContato), objEntrada.readUTF());
            this.Valor = objEntrada.readUTF();
            this.DataHoraInclusao = Util.Util.ParseDateTime(objEntrada.readUTF());

            return this;
        }

        /// <summary>
        /// The primary key is IDClientesContatos.
        /// </summary>
        public override int GetPK()
        {
            return this.IDClientesContatos;
        }

        public override void SetPK(int Valor)
        {
            this.IDClientesContatos = Valor;
        }
        
        public override object[] GetValues()
        {
            
            // The sixth entry is the text from strValorAdicional rather than the enum, so SL is
            // stored as empty text.
            return new object[] { IDClientesContatos, IDClientes, IDUsuarios, Tipo, Valor, strValorAdicional, Principal, DataHoraInclusao };
        }
    }
}
