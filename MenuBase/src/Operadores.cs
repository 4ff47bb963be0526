/*
 * Holds one operator record (name, inscription, user and password strings, photo, system, group
 * and user ids, and three dates) and connects it to two contracts. busMaster uses GetPK, SetPK,
 * GetValues and GetDescription, while Serializavel uses serializar and deserializar, which must
 * read and write the same fields in the same order. The inscription type is stored as a digit and
 * shown as a letter through its property. Online is worked out from Logado and the time since
 * UltimoSinal.
 */
using System;
using BLBase;
using CsLibImag;
using System.Drawing;
using Serializacao;
using Serializacao.io;
using Util;

namespace MenuBase
{
    public class Operadores : busMaster, Serializavel
    {
        #region AutoProperties

        
        private int id_operadores;
        /// <summary>
        /// The strings start empty rather than null, so a fresh instance already has a value for
        /// every writeUTF in serializar and an empty description.
        /// </summary>
        private string nome = string.Empty, inscricao = string.Empty, usuario = string.Empty, senha = string.Empty;
        /// <summary>
        /// tipo_inscricao starts as a space, which the getter returns unchanged because it is not
        /// one of the four digit codes.
        /// </summary>
        private char tipo_inscricao = ' ', desenvolvedor = 'N';
        private Image foto;
        /// <summary>
        /// Until they are set, the DateTime fields hold DateTime.MinValue, and that value is what
        /// gets serialized.
        /// </summary>
        private DateTime data_hora_exclusao;
        private int id_sistemas;
        private int id_grupos_operadores;
        private int id_usuarios;
        private DateTime data_ultima_alteracao;
        private DateTime data_sincronizacao;

        public virtual int ID_OPERADORES
        {
            get { return id_operadores; }
            set { id_operadores = value; }
        }

        public virtual string NOME
        {
            get { return nome; }
            set { nome = value; }
        }

        public virtual string INSCRICAO
        {
            get { return inscricao; }
            set { inscricao = value; }
        }

        [Util.Annotations.IsComparable(false)]
        public string UsuarioFormatado { get; set; }

        /// <summary>
        /// For a round trip, setting 'J' stores '2' and reading gives 'J' again. Both serializar
        /// and GetValues use the stored digit, not the letter.
        /// </summary>
        public virtual char TIPO_INSCRICAO
        {
            // Stored as a digit code '1'-'4' but exposed as a letter: '1' is shown as 'F', '2' as
            // 'J', '3' as 'R', '4' as 'I'. Other values pass through unchanged.
            get
            {
                if (tipo_inscricao == '1') return 'F';
                else if (tipo_inscricao == '2') return 'J';
                else if (tipo_inscricao == '3') return 'R';
                else if (tipo_inscricao == '4') return 'I';
                else return tipo_inscricao;
            }
            set
            {
                // Letters are matched case-insensitively and stored as their digit, so setting 'j'
                // stores '2'. Other characters are stored as given.
                if (value.ToString().ToUpper() == "F") tipo_inscricao = '1';
                else if (value.ToString().ToUpper() == "J") tipo_inscricao = '2';
                else if (value.ToString().ToUpper() == "R") tipo_inscricao = '3';
                else if (value.ToString().ToUpper() == "I") tipo_inscricao = '4';
                else tipo_inscricao = value;
            }
        }

        public virtual string USUARIO
        {
            get { return usuario; }
            set { usuario = value; }
        }

        public virtual string SENHA
        {
            get { return senha; }
            set { senha = value; }
        }

        /// <summary>
        /// The constructor sets this to "N". Online upper-cases it before comparing with "S", so a
        /// lowercase "s" also counts.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public string Logado { get; set; }

        public string Confirmacao { get; set; }

        [Util.Annotations.IsComparable(false)]
        public virtual Image FOTO
        {
            get { return foto; }
            set { foto = value; }
        }

        [Util.Annotations.IsComparable(false)]
        public virtual DateTime DATA_HORA_EXCLUSAO
        {
            get { return data_hora_exclusao; }
            set { data_hora_exclusao = value; }
        }

        public virtual int ID_SISTEMAS
        {
            get { return this.id_sistemas; }
            set { this.id_sistemas = value; }
        }

        public virtual char DESENVOLVEDOR
        {
            get { return this.desenvolvedor; }
            set { this.desenvolvedor = value; }
        }

        public virtual int ID_GRUPOS_OPERADORES
        {
            get { return id_grupos_operadores; }
            set { id_grupos_operadores = value; }
        }

        public virtual int ID_USUARIOS
        {
            get { return id_usuarios; }
            set { id_usuarios = value; }
        }

        [Util.Annotations.IsComparable(false)]
        public virtual DateTime DATA_ULTIMA_ALTERACAO
        {
            get { return data_ultima_alteracao; }
            set { data_ultima_alteracao = value; }

        }

        [Util.Annotations.IsComparable(false)]
        public virtual DateTime DATA_SINCRONIZACAO
        {
            get { return data_sincronizacao; }
            set { data_sincronizacao = value; }
        }

        [Util.Annotations.IsComparable(false)]
        public DateTime UltimoSinal { get; set; }

        /// <summary>
        /// Online is true only when both tests pass. For example, a last signal at 10:00:00 checked
        /// at 10:00:15 gives 15 seconds and counts as online, but checked at 10:00:21 it does not.
        /// A UltimoSinal that was never set is MinValue, so the gap is huge and the result is
        /// false. A signal time later than the current time gives a negative gap, which passes the
        /// test.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public Boolean Online { get { return BLBase.Functions.GetDataHoraAtual().Subtract(this.UltimoSinal).TotalSeconds <= 20 && this.Logado.ToUpper() == "S"; } }

        [Util.Annotations.IsComparable(false)]
        public Boolean IsOperPadrao { get; set; }

        /// <summary>
        /// The "Acessa sistema" box of the operators' screen; no column of the data layer keeps it.
        /// </summary>
        [Util.Annotations.IsComparable(false)]
        public Boolean AcessaSistema { get; set; }

        


        #endregion

        /// <summary>
        /// Sets the defaults for values that are not part of the serialized stream. A new operator
        /// is not logged in, not a developer, not the default operator, and allowed to access the
        /// system.
        /// </summary>
        public Operadores()
        {
            Confirmacao = string.Empty;
            Logado = "N";
            this.DESENVOLVEDOR = 'N';
            IsOperPadrao = false;
            AcessaSistema = true;
        }

        #region Métodos Serializavel Members

        /// <summary>
        /// Returns a fixed name for the serialization layer, so renaming the class does not change
        /// this value.
        /// </summary>
        public string getNomeClasse()
        {
            return "Operadores";
        }

        /// <summary>
        /// Field order is the wire format, mirrored exactly by deserializar. The photo is sent as a
        /// JPEG at quality 100, prefixed by its length. No photo gives length 0, so the reader
        /// still stays aligned.
        /// </summary>
        public byte[] serializar()
        {
            // All writes go into an in-memory buffer, and toByteArray at the end returns
            // everything written.
            ByteArrayOutputStream _bos = new ByteArrayOutputStream();
            DataOutputStream _dataOutput = new DataOutputStream(_bos);

            _dataOutput.writeInt(this.id_operadores);
            _dataOutput.writeUTF(this.nome);
            _dataOutput.writeUTF(this.inscricao);
            _dataOutput.writeChar(this.tipo_inscricao);
            _dataOutput.writeUTF(this.usuario);
            _dataOutput.writeUTF(this.senha);
            // The photo is re-encoded on every call, so the bytes depend on ImgMngr's encoder and
            // not on how the image was first loaded.
            byte[] imagem = ImgMngr.ParseByteArrayJpg(this.foto, 100);
            if (imagem == null)
                imagem = new byte[] { };
            _dataOutput.writeInt(imagem.Length);
            _dataOutput.write(imagem, 0, imagem.Length);
            // The deletion date uses plain ToString, while the other dates use ParseDateString,
            // and all three are read back with ParseDateTime.
            _dataOutput.writeUTF(this.data_hora_exclusao.ToString());
            _dataOutput.writeInt(this.id_sistemas);
            _dataOutput.writeChar(this.desenvolvedor);
            _dataOutput.writeInt(this.id_grupos_operadores);
            _dataOutput.writeInt(this.id_usuarios);
            _dataOutput.writeUTF(data_ultima_alteracao.ParseDateString());
            _dataOutput.writeUTF(data_sincronizacao.ParseDateString());

            return _bos.toByteArray();
        }

        /// <summary>
        /// Fills this same instance and returns it, so new Operadores().deserializar(bytes) works
        /// as a one-line factory. Fields outside the stream, such as Logado, UltimoSinal,
        /// IsOperPadrao and AcessaSistema, keep whatever values they already had.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream _bis = new ByteArrayInputStream(_dados);
            DataInputStream _dataInput = new DataInputStream(_bis);

            this.id_operadores = _dataInput.readInt();
            this.nome = _dataInput.readUTF();
            this.inscricao = _dataInput.readUTF();
            // The value read back is the stored digit, so it goes straight into the field and
            // skips the property's letter mapping.
            this.tipo_inscricao = _dataInput.readChar();
            this.usuario = _dataInput.readUTF();
            this.senha = _dataInput.readUTF();
            // The length prefix written by serializar says how many image bytes to consume before
            // the next field.
            int tamImg = _dataInput.readInt();
            byte[] imagem = new byte[tamImg];
            _dataInput.read(imagem, 0, tamImg);
            this.foto = ImgMngr.ParseImage(imagem);
            // All three dates go through ParseDateTime even though they were written in two
            // different formats.
            this.data_hora_exclusao = _dataInput.readUTF().ParseDateTime();
            this.id_sistemas = _dataInput.readInt();
            this.desenvolvedor = _dataInput.readChar();
            this.id_grupos_operadores = _dataInput.readInt();
            this.id_usuarios = _dataInput.readInt();
            this.data_ultima_alteracao = _dataInput.readUTF().ParseDateTime();
            this.data_sincronizacao = _dataInput.readUTF().ParseDateTime();
            return this;
        }
        #endregion

        #region overrides

        /// <summary>
        /// The primary key is id_operadores, the same field serializar writes first.
        /// </summary>
        public override int GetPK()
        {
            return this.id_operadores;
        }

        /// <summary>
        /// Changes only the key field and leaves every other field as it was.
        /// </summary>
        public override void SetPK(int Valor)
        {
            this.id_operadores = Valor;
        }

        public override object[] GetValues()
        {
            // The photo is stored as JPEG at quality 80 here, lower than the 100 used for
            // serialization. Dates and the flags marked IsComparable(false) are not included.
            return new object[] { id_operadores, nome, inscricao, tipo_inscricao, usuario, senha,CsLibImag.ImgMngr.ParseByteArrayJpg(foto,80), id_sistemas, 
	                   desenvolvedor, id_grupos_operadores, id_usuarios };
        }

        /// <summary>
        /// The record is described by its name alone, so two operators with the same name get the
        /// same description.
        /// </summary>
        public override string GetDescription()
        {
            return this.nome;
        }

        #endregion


    }
}
