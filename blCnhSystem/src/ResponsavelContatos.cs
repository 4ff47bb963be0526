/*
 * Holds one contact of a client, such as a phone, and turns it into both a database value list and
 * a byte stream. serializar writes the three ids, the type name, the value and the inclusion date.
 * deserializar reads those same six fields back in the same order into the current instance.
 * ValorAdicional and Principal are not part of the byte form. TipoTelefone.SL means no phone
 * subtype and is stored as an empty string.
 */
using System;
using BLBase;
using Serializacao;
using Serializacao.io;
using Util;

namespace blCnhSystem
{
   public class ResponsavelContatos : busMaster, Serializavel
   {
      public int IDResponsavelContatos { get; set; }
      public int IDClientes { get; set; }
      public int IDUsuarios { get; set; }
      public TiposContato Tipo { get; set; }
      public TipoTelefone ValorAdicional { get; set; }  
      public string strValorAdicional 
      { 
          // SL becomes an empty string. Any other subtype becomes its enum member name.
          get { return ValorAdicional == TipoTelefone.SL ? "" : ValorAdicional.ToString(); }
      }
      
      public string Valor { get; set; }
      /// <summary>
      /// ResponsavelContatosControl treats "S" here as the client's main contact.
      /// </summary>
      public string Principal { get; set; }
      public DateTime DataHoraInclusao { get; set; }

      /// <summary>
      /// Tipo keeps its enum default and DataHoraInclusao keeps DateTime.MinValue.
      /// </summary>
      public ResponsavelContatos()
      {
         IDResponsavelContatos = 0;
         IDClientes = 0;
         IDUsuarios = 0;
         Valor = "";
         Principal = "";
         ValorAdicional = TipoTelefone.SL;
      }

      public string getNomeClasse()
      {
         return "ResponsavelContatos";
      }

        public byte[] serializar()
        {
            var dados = new ByteArrayOutputStream();
            var dos = new DataOutputStream(dados);

            dos.writeInt(IDResponsavelContatos);
            dos.writeInt(IDClientes);
            dos.writeInt(IDUsuarios);
            // The type goes out as its member name. deserializar parses it back
            // case-insensitively.
            dos.writeUTF(Tipo.ToString());
            dos.writeUTF(Valor);
            // The date travels as text and is turned back into a DateTime by Util.ParseDateTime on
            // reading.
            dos.writeUTF(Util.Util.ParseDateString(DataHoraInclusao));

            return dados.toByteArray();
        }

        /// <summary>
        /// Reads must follow serializar's exact order. Enum.Parse throws when the stored type name
        /// is not a TiposContato member.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            var dados = new DataInputStream(new ByteArrayInputStream(_dados));

            IDResponsavelContatos = dados.readInt();
            IDClientes = dados.readInt();
            IDUsuarios = dados.readInt();
            Tipo = (TiposContato)Enum.Parse(typeof(TiposContato), dados.readUTF(), true);
            Valor = dados.readUTF();
            DataHoraInclusao = Util.Util.ParseDateTime(dados.readUTF());

            return this;
        }

      public override string GetDescription()
      {
         throw new NotImplementedException();
      }

      public override int GetPK()
      {
         return IDResponsavelContatos;
      }

      public override void SetPK(int Valor)
      {
         IDResponsavelContatos = Valor;
      }

      /// <summary>
      /// Tipo is passed as the enum value, and the subtype is passed through strValorAdicional, so
      /// SL is written as an empty string.
      /// </summary>
      public override object[] GetValues()
      {
         return new object[] {
                            IDResponsavelContatos
                          , IDClientes
                          , IDUsuarios
                          , Tipo
                          , Valor
                          , strValorAdicional
                          , Principal
                          , DataHoraInclusao
                          };
      }
   }
}
