using System.Collections.Generic;
using BLBase;
using Serializacao;
using Serializacao.io;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Classe de mapeamento do objeto "Contas"
    /// </summary>
    public class Contas : busMaster, Serializavel
    {

        /// <summary>
        /// Campo mapeador "Id_Contas" da tabela "CEG.CONTAS"
        /// </summary>
        public int IDContas { get; set; }

        /// <summary>
        /// Campo mapeador "Id_Usuarios" da tabela "MENU.USUARIOS"
        /// </summary>
        public int IDUsuarios { get; set; }

        /// <summary>
        /// Campo mapeador "Id_Bancos" da tabela "CEG.BANCOS"
        /// </summary>
        public int IDBancos { get; set; }

        /// <summary>
        /// Campo mapeador "Numero" da tabela "CEG.CONTAS"
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Campo mapeador "Descricao" da tabela "CEG.CONTAS"
        /// </summary>
        public string Descricao { get; set; }

        /// <summary>
        /// Campo mapeador "BaseNossoNumero" da tabela "CEG.CONTAS"
        /// </summary>
        public int BaseNossoNumero { get; set; }

        /// <summary>
        /// Campo mapeador "BaseSequenciaRemessa" da tabela "CEG.CONTAS"
        /// </summary>
        public int BaseSequenciaRemessa { get; set; }

        /// <summary>
        /// Campo mapeador "Agencia" da tabela "CEG.CONTAS"
        /// </summary>
        public string Agencia { get; set; }

        /// <summary>
        /// Campo mapeador "carteira" da tabela "CEG.Contas_Carteiras"
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public List<ContasCarteiras> lstCarteiras { get; set; }

        /// <summary>
        /// Campo mapeador "digito_agencia" da tabela "ceg.contas"
        /// </summary>
        public int DigitoAgencia { get; set; }

        /// <summary>
        /// Campo mapeador "Digito_conta" da tabela "ceg.contas".
        /// </summary>
        public int DigitoConta { get; set; }

        /// <summary>
        /// Campo mapeador "Gerente_Nome" da tabela "CEG.CONTAS"
        /// </summary>
        public string Gerente_Nome { get; set; }

        /// <summary>
        /// Campo mapeador "Endereco" da tabela "CEG.CONTAS"
        /// </summary>
        public string Endereco { get; set; }

        /// <summary>
        /// Campo mapeador "Complemento" da tabela "CEG.CONTAS"
        /// </summary>
        public string Complemento { get; set; }

        /// <summary>
        /// Campo mapeador "Cep" da tabela "CEG.CONTAS"
        /// </summary>
        public string Cep { get; set; }

        /// <summary>
        /// Campo mapeador "Telefone" da tabela "CEG.CONTAS"
        /// </summary>
        public string Telefone { get; set; }

        /// <summary>
        /// Campo mapeador "Id_Municipios" da tabela "MENU.MUNICIPIOS"
        /// </summary>
        public int Id_Municipios { get; set; }

        /// <summary>
        /// Campo mapeador "Bairro" da tabela "CEG.CONTAS"
        /// </summary>
        public string Bairro { get; set; }

        /// <summary>
        /// Campo mapeador "Numero_Endereco" da tabela "CEG.CONTAS"
        /// </summary>
        public string Numero_Endereco { get; set; }

        /// <summary>
        /// Campo mapeador "Instrucoes1" da tabela "CEG.CONTAS"
        /// </summary>
        public string Instrucoes1 { get; set; }

        /// <summary>
        /// Campo mapeador "Instrucoes2" da tabela "CEG.CONTAS"
        /// </summary>
        public string Instrucoes2 { get; set; }

        /// <summary>
        /// Campo mapeador "Instrucoes3" da tabela "CEG.CONTAS"
        /// </summary>
        public string Instrucoes3 { get; set; }

        /// <summary>
        /// Campo mapeador "TipodaConta" da tabela "CEG.Contas"
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public char TipodaConta { get; set; }

        /// <summary>
        /// Campo mapeador "SaldoInicial" da tabela "CEG.CONTAS"
        /// </summary>
        public double SaldoInicial { get; set; }


        /// <summary>
        /// Inicializa campos default de Contas
        /// </summary>
        public Contas()
        {
            IDContas = 0;
            IDUsuarios = 0;
            IDBancos = 0;
            Numero = "";
            Descricao = "";
            Agencia = "";
            Gerente_Nome = "";
            Endereco = "";
            Complemento = "";
            Cep = "";
            Telefone = "";
            Id_Municipios = 0;
            Bairro = "";
            Numero_Endereco = "";
            DigitoAgencia = 0;
            DigitoConta = 0;
            Instrucoes1 = "";
            Instrucoes2 = "";
            Instrucoes3 = "";
            lstCarteiras = new List<ContasCarteiras>();
        }

        public string getNomeClasse()
        {
            return "Contas";
        }

        public byte[] serializar()
        {

            ByteArrayOutputStream boas = new ByteArrayOutputStream();
            DataOutputStream dos = new DataOutputStream(boas);
            dos.writeInt(IDContas);
            dos.writeInt(IDUsuarios);
            dos.writeInt(IDBancos);
            dos.writeUTF(Numero);
            dos.writeUTF(Descricao);
            dos.writeInt(BaseNossoNumero);
            dos.writeUTF(Agencia);
            dos.writeUTF(Gerente_Nome);
            dos.writeUTF(Endereco);
            dos.writeUTF(Complemento);
            dos.writeUTF(Cep);
            dos.writeUTF(Telefone);
            dos.writeInt(Id_Municipios);
            dos.writeUTF(Bairro);
            dos.writeUTF(Numero_Endereco);
            dos.writeChar(TipodaConta);
            dos.writeDouble(SaldoInicial);
            dos.writeInt(DigitoAgencia);
            dos.writeInt(DigitoConta);
            dos.writeUTF(Instrucoes1);
            dos.writeUTF(Instrucoes2);
            dos.writeUTF(Instrucoes3);
            dos.writeInt(BaseSequenciaRemessa);
            return boas.toByteArray();
        }

        public Serializavel deserializar(byte[] _dados)
        {

            DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
            IDContas = dis.readInt();
            IDUsuarios = dis.readInt();
            IDBancos = dis.readInt();
            Numero = dis.readUTF();
            Descricao = dis.readUTF();
            BaseNossoNumero = dis.readInt();
            Agencia = dis.readUTF();
            Gerente_Nome = dis.readUTF();
            Endereco = dis.readUTF();
            Complemento = dis.readUTF();
            Cep = dis.readUTF();
            Telefone = dis.readUTF();
            Id_Municipios = dis.readInt();
            Bairro = dis.readUTF();
            Numero_Endereco = dis.readUTF();
            TipodaConta = dis.readChar();
            SaldoInicial = dis.readDouble();
            DigitoAgencia = dis.readInt();
            DigitoConta = dis.readInt();
            Instrucoes1 = dis.readUTF();
            Instrucoes2 = dis.readUTF();
            Instrucoes3 = dis.readUTF();
            BaseSequenciaRemessa = dis.readInt();
            return this;
        }

        public override string GetDescription()
        {
            return this.Descricao;
        }

        public override int GetPK()
        {
            return IDContas;
        }

        public override void SetPK(int Valor)
        {
            this.IDContas = Valor;
        }

        /// <summary>
        /// Método responsável por retornar o array de obejtos
        /// </summary>
        /// <returns>array</returns>
        public override object[] GetValues()
        {
            return new object[] 
            {
                IDContas,IDUsuarios,IDBancos,
                Numero,Descricao,BaseNossoNumero,
                Agencia,Gerente_Nome,Endereco,
                Complemento,Cep,Telefone,
                Id_Municipios,Bairro,Numero_Endereco,TipodaConta,SaldoInicial,
                DigitoAgencia,DigitoConta,
                Instrucoes1,Instrucoes2,Instrucoes3,BaseSequenciaRemessa 

            };
        }
    }
}
