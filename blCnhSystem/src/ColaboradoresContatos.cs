/*
 * Represents one contact entry of a collaborator: contact type, value, phone subtype, principal
 * flag and inclusion time. Besides the busMaster key and value list, it implements Serializavel:
 * serializar writes six fields to a byte array and deserializar reads them back in the same order.
 * ValorAdicional and Principal are not part of that byte form, so a round trip leaves them at
 * whatever the receiving instance already held.
 */
namespace blCnhSystem
{
    using System;
    using BLBase;
    using Serializacao.io;
    using Serializacao;

    public class ColaboradoresContatos : busMaster,Serializavel
    {
        public ColaboradoresContatos() {
            this.IDColaboradoresContatos = 0;
            this.IDColaboradores = 0;
            this.IDUsuarios = 0;
            this.Valor = "";
            this.Principal = string.Empty;
            // SL is the default subtype, which strValorAdicional reports as an empty string.
            this.ValorAdicional = TipoTelefone.SL;
        }

        #region Propriedades

        public int IDColaboradoresContatos { get; set; }
        public int IDColaboradores { get; set; }
        public int IDUsuarios { get; set; }
        public TiposContato Tipo { get; set; }
        public TipoTelefone ValorAdicional { get; set; }
        /// <summary>
        /// Text form of ValorAdicional: SL gives an empty string, and any other member gives its
        /// own enum name.
        /// </summary>
        public string strValorAdicional 
        {
            get
            {
                if (ValorAdicional == TipoTelefone.SL)
                    return string.Empty;
                else
                    return ValorAdicional.ToString();
            }
            
        }
        public string Valor { get; set; }
        public string Principal { get; set; }
        public DateTime DataHoraInclusao { get; set; }

        #endregion

        #region Métodos
        public String getNomeClasse() { return "ColaboradoresContatos"; }


        /// <summary>
        /// Layout: three ints (contact id, collaborator id, user id), then three UTF strings: the
        /// Tipo name, Valor, and the inclusion date as text from Util.ParseDateString.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream baos = new ByteArrayOutputStream();	
	        DataOutputStream daos = new DataOutputStream(baos);
	
		        daos.writeInt(this.IDColaboradoresContatos);
		        daos.writeInt(this.IDColaboradores);
                daos.writeInt(this.IDUsuarios);
                // Tipo goes out as its enum name, so renaming a TiposContato member leaves bytes
                // written before the rename unreadable.
                daos.writeUTF(this.Tipo.ToString());
                daos.writeUTF(this.Valor);
                daos.writeUTF(Util.Util.ParseDateString(this.DataHoraInclusao));
		     
		
		        return baos.toByteArray();
        }

        /// <summary>
        /// Reads the fields in the order serializar wrote them; it fills this instance and returns
        /// it instead of creating a new one.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
	
		        this.IDColaboradoresContatos = dis.readInt();
                this.IDColaboradores = dis.readInt();
                this.IDUsuarios = dis.readInt();
                // Case-insensitive parse; a name that matches no TiposContato member makes
                // Enum.Parse throw.
                this.Tipo = (TiposContato)Enum.Parse(typeof(TiposContato), dis.readUTF(), true);
                this.Valor = dis.readUTF();
                this.DataHoraInclusao = Util.Util.ParseDateTime(dis.readUTF());
		   
		
	        return this;
        }

        public override int GetPK()
        {
            return this.IDColaboradoresContatos;
        }

        public override void SetPK(int Valor)
        {
            this.IDColaboradoresContatos = Valor;
        }

        /// <summary>
        /// Eight values; the phone subtype goes in as text from strValorAdicional, so SL is stored
        /// as an empty string, not as the enum.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]
            {
                this.IDColaboradoresContatos, 
                this.IDColaboradores,
                this.IDUsuarios,
                this.Tipo,
                this.Valor,
                this.strValorAdicional,
                this.Principal,
                this.DataHoraInclusao
             };
        }


        #endregion
    }
}
