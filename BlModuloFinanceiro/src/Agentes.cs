/*
 * Holds one agent's identity, address, document, contact and type fields, mostly as plain property
 * wrappers over private fields. serializar writes sixteen values to a byte array in a fixed order:
 * three ints, twelve UTF strings and one char. deserializar reads them back in the same order into
 * the current instance. GetValues returns those same sixteen values as an array, and the busMaster
 * overrides expose NOME as the description and IDAGENTES as the key. Every field that serializar
 * writes also appears in GetValues, so a field added to one is expected in all three methods.
 */
using System;
using System.Collections.Generic;
using BlModuloFinanceiro;
using System.Windows.Forms;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Agent record, a client or a supplier, with its own binary serialization order that matches
    /// GetValues.
    /// </summary>
    public class Agentes : BLBase.busMaster, Serializacao.Serializavel
    {
        /// <summary>
        /// Primary key returned by GetPK and replaced by SetPK; a new record holds 0 until one is
        /// assigned.
        /// </summary>
        private Int32 _ID_AGENTES;
        private Int32 _ID_USUARIOS;
        private String _NOME;
        private String _RAZAO_SOCIAL;
        private String _ENDERECO;
        private String _COMPLEMENTO;
        private String _CEP;
        private String _CNPJ_CPF;
        private String _IE_RG;
        private String _EMAIL;
        /// <summary>
        /// Written with writeChar rather than writeUTF, so deserializar must read it with readChar
        /// at the same position or every later field shifts.
        /// </summary>
        private Char _TIPO;
        private Int32 _ID_MUNICIPIOS;
        private String _bairro;
        private String _numero;
        private String _OBSERVACOES;

        /// <summary>
        /// Strings start as String.Empty rather than null, so a new record has a defined value for
        /// each string that serializar writes.
        /// </summary>
        public Agentes()
        {
            _ID_AGENTES = 0;
            _ID_USUARIOS = 0;
            _NOME = String.Empty;
            _RAZAO_SOCIAL = String.Empty;
            _ENDERECO = String.Empty;
            _COMPLEMENTO = String.Empty;
            _CEP = String.Empty;
            _CNPJ_CPF = String.Empty;
            _IE_RG = String.Empty;
            _EMAIL = String.Empty;
            _ID_MUNICIPIOS = 0;
            _bairro = String.Empty;
            _numero = String.Empty;
            // TIPO is not set here, so it stays '\0', and PopulaValidacoes flags that value as
            // missing.
            TipoAgente = String.Empty;
            _OBSERVACOES = String.Empty;
            Observacoes = String.Empty;
        }

        public Int32 IDAGENTES
        {
            get { return _ID_AGENTES; }
            set { _ID_AGENTES = value; }
        }

        /// <summary>
        /// Excluded from comparison through IsComparable(false).
        /// </summary>
        [Util.Annotations.IsComparable(false)]

        public Int32 IDUSUARIOS
        {
            get { return _ID_USUARIOS; }
            set { _ID_USUARIOS = value; }
        }

        public String NOME
        {
            get { return _NOME; }
            set { _NOME = value; }
        }

        public String RAZAOSOCIAL
        {
            get { return _RAZAO_SOCIAL; }
            set { _RAZAO_SOCIAL = value; }
        }

        public String ENDERECO
        {
            get { return _ENDERECO; }
            set { _ENDERECO = value; }
        }

        public String COMPLEMENTO
        {
            get { return _COMPLEMENTO; }
            set { _COMPLEMENTO = value; }
        }

        public String CEP
        {
            get { return _CEP; }
            set { _CEP = value; }
        }

        public String CNPJCPF
        {
            get { return _CNPJ_CPF; }
            set { _CNPJ_CPF = value; }
        }

        public String IERG
        {
            get { return _IE_RG; }
            set { _IE_RG = value; }
        }

        public String EMAIL
        {
            get { return _EMAIL; }
            set { _EMAIL = value; }
        }

        public Char TIPO
        {
            get { return _TIPO; }
            set { _TIPO = value; }
        }

        public Int32 IDMUNICIPIOS
        {
            get { return _ID_MUNICIPIOS; }
            set { _ID_MUNICIPIOS = value; }
        }

        public String Bairro
        {
            get { return _bairro; }
            set { _bairro = value; }
        }

        public String Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        /// <summary>
        /// Separate from the char TIPO: TIPO is serialized as a char at slot 11, while TipoAgente
        /// is a string near the end of the stream.
        /// </summary>
        public String TipoAgente { get; set; }

        /// <summary>
        /// CFC is neither written by serializar nor returned by GetValues, so it does not survive a
        /// serialize and deserialize round trip.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public Boolean CFC { get; set; }

        [Util.Annotations.IsComparable(false)]
        public String Observacoes { get; set; }
        //********************************************Serialização********************************************

        /// <summary>
        /// Retorna o nome da classe do objeto
        /// </summary>
        /// <returns>Nome da Classe</returns>
        public String getNomeClasse()
        {
            // Fixed literal, so renaming the class does not change the name this method reports.
            return "Agentes";
        }

        /// <summary>
        /// The field order must match deserializar exactly, since the stream carries no field
        /// names. A new field has to be added at the same position in both methods.
        /// </summary>
        public byte[] serializar()
        {
            // Each write appends to baos, and toByteArray at the end returns everything written,
            // in call order.
            Serializacao.io.ByteArrayOutputStream baos = new Serializacao.io.ByteArrayOutputStream();
            Serializacao.io.DataOutputStream _dados = new Serializacao.io.DataOutputStream(baos);

            _dados.writeInt(_ID_AGENTES);
            _dados.writeInt(_ID_USUARIOS);
            _dados.writeUTF(_NOME);
            _dados.writeUTF(_RAZAO_SOCIAL);
            _dados.writeUTF(_ENDERECO);
            _dados.writeUTF(_COMPLEMENTO);
            _dados.writeUTF(_CEP);
            _dados.writeUTF(_CNPJ_CPF);
            _dados.writeUTF(_IE_RG);
            _dados.writeUTF(_EMAIL);
            // Sits between _EMAIL and _ID_MUNICIPIOS; the same position is used in deserializar
            // and GetValues.
            _dados.writeChar(_TIPO);
            _dados.writeInt(_ID_MUNICIPIOS);
            _dados.writeUTF(_bairro);
            _dados.writeUTF(_numero);
            _dados.writeUTF(TipoAgente);
            // writeUTF is handed TipoAgente and Observacoes as they are; the constructor sets
            // both to empty.
            _dados.writeUTF(Observacoes);
            return baos.toByteArray();
        }

        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            // Fields are overwritten on this instance rather than on a new object, so any caller
            // holding this reference sees the loaded values.
            Serializacao.io.DataInputStream dis = new Serializacao.io.DataInputStream(new Serializacao.io.ByteArrayInputStream(_dados));

            _ID_AGENTES = dis.readInt();
            _ID_USUARIOS = dis.readInt();
            _NOME = dis.readUTF();
            _RAZAO_SOCIAL = dis.readUTF();
            _ENDERECO = dis.readUTF();
            _COMPLEMENTO = dis.readUTF();
            _CEP = dis.readUTF();
            _CNPJ_CPF = dis.readUTF();
            _IE_RG = dis.readUTF();
            _EMAIL = dis.readUTF();
            _TIPO = dis.readChar();
            _ID_MUNICIPIOS = dis.readInt();
            _bairro = dis.readUTF();
            _numero = dis.readUTF();
            TipoAgente = dis.readUTF();
            Observacoes = dis.readUTF();

            // Returning this lets a caller chain on the result, and it is the same object the
            // method was called on.
            return this;

        }

        public override String GetDescription()
        {
            // Empty for a freshly built record, since the constructor sets NOME to String.Empty.
            return NOME;
        }

        public override Int32 GetPK()
        {
            return IDAGENTES;
        }

        /// <summary>
        /// The order here follows the serialization order, with TipoAgente and Observacoes last.
        /// </summary>
        public override object[] GetValues()
        {
            // Sixteen entries: indexes 0 to 9 run from _ID_AGENTES to _EMAIL, index 10 is the char
            // _TIPO, 11 is _ID_MUNICIPIOS, 12 and 13 are _bairro and _numero, and 14 and 15 are
            // TipoAgente and Observacoes.
            return new object[] { _ID_AGENTES,_ID_USUARIOS, _NOME,_RAZAO_SOCIAL,_ENDERECO,_COMPLEMENTO,_CEP,_CNPJ_CPF,_IE_RG,_EMAIL,_TIPO,_ID_MUNICIPIOS,_bairro, _numero, TipoAgente, Observacoes};
        }

        public override void SetPK(int Valor)
        {
            this.IDAGENTES = Valor;
        }

        /// <summary>
        /// Contatos is not serialized and not in GetValues, and the constructor leaves it null;
        /// deserializar leaves it unchanged.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public List<AgentesContatos> Contatos { get; set; }
    }
}
