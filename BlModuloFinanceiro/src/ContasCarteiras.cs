using System;
using BLBase;
using Serializacao.io;
using Serializacao;
using Util;
namespace BlModuloFinanceiro
{
    public class ContasCarteiras : busMaster,  Serializavel 
    {

        public int IDContasCarteira { get; set; }
        public int IDContas { get; set; }
        public string Carteira { get; set; }
        public DateTime DataHoraCadastro { get; set; }
        public int IDUsuariosCadastro { get; set; }
        public int TipoCarteira { get; set; }
        
        /// <summary>
        /// Coluna utilizada no banco de dados BB.
        /// Define qual a conta será adicionada no boleto.
        /// Ex: 3371-8 onde 3371 é a conta beneficiária e 8 é o dígito da conta.
        /// </summary>
        public string Cedente { get; set; }

        /// <summary>
        /// Coluna utilizada no banco de dados BB.
        /// Faz parte do campo carteira para composição de código de barras
        /// Somente para carteira 31: 019, 043 e 498.
        /// </summary>
        public string VariacaoCarteira { get; set; }

        /// <summary>
        /// Coluna utilizada no banco de dados BB.
        /// Data de início do uso da carteira.
        /// </summary>
        public DateTime DataInicio { get; set; }

        /// <summary>
        /// DataHoraCadastro and DataInicio are left at DateTime.MinValue until they are set or
        /// loaded.
        /// </summary>
        public ContasCarteiras()
        {
            this.IDContasCarteira = 0;
            this.IDContas = 0;
            this.Carteira = "";
            this.IDUsuariosCadastro = 0;
            this.TipoCarteira = 0;
            this.Cedente = "";
            this.VariacaoCarteira = "";
        }

        public string getNomeClasse()
        {
            return "ContasCarteiras";
        }


        public byte[] serializar()
        {
            // The field order is the binary layout and must match deserializar exactly. Dates go
            // out as strings through Util.Util.ParseDateString.
            ByteArrayOutputStream boas = new ByteArrayOutputStream();
            DataOutputStream dos = new DataOutputStream(boas);

            dos.writeInt(IDContasCarteira);
            dos.writeInt(IDContas);
            dos.writeUTF(Carteira);
            dos.writeUTF(Util.Util.ParseDateString(DataHoraCadastro));
            dos.writeInt(IDUsuariosCadastro);
            dos.writeInt(TipoCarteira);
            dos.writeUTF(Cedente);
            dos.writeUTF(VariacaoCarteira);
            dos.writeUTF(Util.Util.ParseDateString(DataInicio));

            return boas.toByteArray();
        }

        public Serializavel deserializar(byte[] _dados)
        {
            // Reads back in the exact order serializar writes. Dates are parsed from their string
            // form.
            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));

            IDContasCarteira = dis.readInt();
            IDContas = dis.readInt();
            Carteira = dis.readUTF();
            DataHoraCadastro = Util.Util.ParseDateTime(dis.readUTF());
            IDUsuariosCadastro = dis.readInt();
            TipoCarteira = dis.readInt();
            Cedente = dis.readUTF();
            VariacaoCarteira = dis.readUTF();
            DataInicio = Util.Util.ParseDateTime(dis.readUTF());

            return this;
        }

        public override string GetDescription()
        {
            return this.Carteira;
        }

        public override int GetPK()
        {
            // IDContasCarteira is the key CarteirasComparer uses for hashing.
            return IDContasCarteira;
        }

        public override void SetPK(int Valor)
        {
            this.IDContasCarteira = Valor;
        }

        public override object[] GetValues()
        {
            // The order is positional, so it must be kept if fields are added or moved.
            return new object[] {
                IDContasCarteira,IDContas,Carteira,DataHoraCadastro,IDUsuariosCadastro,TipoCarteira,Cedente,VariacaoCarteira,DataInicio
            };
        }

    }
}
