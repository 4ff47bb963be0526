/*
 * Holds one user record: name, registration type and number, login, password, domain, linked
 * system id, timestamps, logo, address fields and CFC fields. TIPO_INSCRICAO stores digit codes
 * while exposing letters. serializar and deserializar cover the identity, credential, system and
 * date fields in a fixed binary layout; address, CFC, logo and Confirmacao are not part of it.
 * GetValues builds a twenty-slot array for the busMaster layer and re-encodes the logo as JPEG at
 * falling quality until it is under 1,000,000 bytes.
 */
namespace MenuBase
{
    using BLBase;
    using CsLibImag;
    using Serializacao.io;
    using System;
    using System.Drawing;
    using Util;

    public class Usuarios : busMaster, Serializacao.Serializavel
    {
        private string nome = string.Empty;

        /// <summary>
        /// Holds the digit code '1' to '4' once a recognized letter is set, or any other char
        /// exactly as given; a blank space by default.
        /// </summary>
        private char tipo_inscricao = ' ';

        private string inscricao = string.Empty;

        private string usuario = string.Empty;

        private string senha = string.Empty;

        private string dominio = string.Empty;

        private int id_usuarios;

        public int ID_USUARIOS
        {
            get
            {
                return this.id_usuarios;
            }
            set
            {
                this.id_usuarios = value;
            }
        }

        public string NOME
        {
            get
            {
                return this.nome;
            }
            set
            {
                this.nome = value;
            }
        }

        /// <summary>
        /// Maps stored digits to shown letters: '1' F, '2' J, '3' R, '4' I. Any other stored char
        /// is returned unchanged, so the default blank reads back as a blank.
        /// </summary>
        public virtual char TIPO_INSCRICAO
        {
            get
            {
                if (this.tipo_inscricao == '1')
                {
                    return 'F';
                }
                if (this.tipo_inscricao == '2')
                {
                    return 'J';
                }
                if (this.tipo_inscricao == '3')
                {
                    return 'R';
                }
                if (this.tipo_inscricao == '4')
                {
                    return 'I';
                }
                return this.tipo_inscricao;
            }
            // Letters are matched case-insensitively through ToUpper, so setting 'f' stores '1'
            // and the getter then gives 'F'. Other chars are stored as given: setting '2' directly
            // also reads back as 'J', while 'x' is stored and read as 'x'.
            set
            {
                if (value.ToString().ToUpper() == "F")
                {
                    this.tipo_inscricao = '1';
                    return;
                }
                if (value.ToString().ToUpper() == "J")
                {
                    this.tipo_inscricao = '2';
                    return;
                }
                if (value.ToString().ToUpper() == "R")
                {
                    this.tipo_inscricao = '3';
                    return;
                }
                if (value.ToString().ToUpper() == "I")
                {
                    this.tipo_inscricao = '4';
                    return;
                }
                this.tipo_inscricao = value;
            }
        }

        public string INSCRICAO
        {
            get
            {
                return this.inscricao;
            }
            set
            {
                this.inscricao = value;
            }
        }

        public string USUARIO
        {
            get
            {
                return this.usuario;
            }
            set
            {
                this.usuario = value;
            }
        }

        public string SENHA
        {
            get
            {
                return this.senha;
            }
            set
            {
                this.senha = value;
            }
        }

        public string DOMINIO
        {
            get
            {
                return this.dominio;
            }
            set
            {
                this.dominio = value;
            }
        }

        private DateTime data_ultima_alteracao;

        private DateTime data_sincronizacao;

        [global::Util.Annotations.IsComparable(false)]
        public virtual DateTime DATA_ULTIMA_ALTERACAO
        {
            get
            {
                return this.data_ultima_alteracao;
            }
            set
            {
                this.data_ultima_alteracao = value;
            }
        }

        [global::Util.Annotations.IsComparable(false)]
        public virtual DateTime DATA_SINCRONIZACAO
        {
            get
            {
                return this.data_sincronizacao;
            }
            // The setter is internal. Outside this assembly, the sync date is set only through the
            // Usuarios(DateTime) constructor or deserializar.
            internal set
            {
                this.data_sincronizacao = value;
            }
        }

        private DateTime data_hora_exclusao;

        [global::Util.Annotations.IsComparable(false)]
        public virtual DateTime DATA_HORA_EXCLUSAO
        {
            get
            {
                return this.data_hora_exclusao;
            }
            set
            {
                this.data_hora_exclusao = value;
            }
        }

        /// <summary>
        /// Links the user to a Sistemas record by id. It is backed by id_sistema, which serializar
        /// writes right after the domain.
        /// </summary>
        public int ID_SISTEMAS
        {
            get
            {
                return this.id_sistema;
            }
            set
            {
                this.id_sistema = value;
            }
        }

        private int id_sistema;

        private Image logotipo;

        [global::Util.Annotations.IsComparable(false)]
        public Image Logotipo
        {
            get
            {
                return this.logotipo;
            }
            set
            {
                this.logotipo = value;
            }
        }

        #region TABELA MUNICIPIOS

        private string endereco = string.Empty;

        private string numero = string.Empty;

        private string bairro = string.Empty;

        private string cep = string.Empty;

        private string uf = string.Empty;

        private string telefone = String.Empty;

        public string ENDERECO
        {
            get
            {
                return this.endereco;
            }
            set
            {
                this.endereco = value;
            }
        }

        public string NUMERO
        {
            get
            {
                return this.numero;
            }
            set
            {
                this.numero = value;
            }
        }

        public string BAIRRO
        {
            get
            {
                return this.bairro;
            }
            set
            {
                this.bairro = value;
            }
        }

        public string CEP
        {
            get
            {
                return this.cep;
            }
            set
            {
                this.cep = value;
            }
        }

        public string UF
        {
            get
            {
                return this.uf;
            }
            set
            {
                this.uf = value;
            }
        }

        public string TELEFONE
        {
            get
            {
                return this.telefone;
            }
            set
            {
                this.telefone = value;
            }
        }

        private int id_municipios;

        public int ID_MUNICIPIOS
        {
            get
            {
                return this.id_municipios;
            }
            set
            {
                this.id_municipios = value;
            }
        }

        #endregion

        #region CFC

        private string numero_credenciamento = "";

        private string codigo_cfc = "";

        private string filial_cfc = "";

        /// <summary>
        /// Starts empty from the constructor and is written by neither serializar nor GetValues.
        /// </summary>
        [global::Util.Annotations.IsComparable(false)]
        public string Confirmacao { get; set; }

        public string NumeroCredenciamento
        {
            get
            {
                return numero_credenciamento;
            }
            set
            {
                numero_credenciamento = value;
            }
        }

        public string CodigoCFC
        {
            get
            {
                return codigo_cfc;
            }
            set
            {
                codigo_cfc = value;
            }
        }

        public string FilialCFC
        {
            get
            {
                return filial_cfc;
            }
            set
            {
                filial_cfc = value;
            }
        }

        #endregion

        public Usuarios()
        {
            this.Confirmacao = string.Empty;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so Confirmacao is initialized, then sets the
        /// sync date.
        /// </summary>
        public Usuarios(DateTime DtSinc) : this()
        {
            data_sincronizacao = DtSinc;
        }

        public string getNomeClasse()
        {
            return "Usuarios";
        }

        /// <summary>
        /// Layout: int id, UTF name, and the registration type as a char holding the stored digit
        /// code. Then UTF registration number, user, password and domain, an int system id, and the
        /// last-change, sync and exclusion dates as UTF strings. deserializar reads in this exact
        /// order, so any change here must be mirrored there.
        /// </summary>
        public byte[] serializar()
        {
            var byteArrayOutputStream = new ByteArrayOutputStream();
            var dataOutputStream = new DataOutputStream(byteArrayOutputStream);
            dataOutputStream.writeInt(id_usuarios);
            dataOutputStream.writeUTF(nome);
            dataOutputStream.writeChar(tipo_inscricao);
            dataOutputStream.writeUTF(inscricao);
            dataOutputStream.writeUTF(usuario);
            dataOutputStream.writeUTF(senha);
            dataOutputStream.writeUTF(dominio);
            dataOutputStream.writeInt(id_sistema);
            dataOutputStream.writeUTF(Util.ParseDateString(data_ultima_alteracao));
            dataOutputStream.writeUTF(Util.ParseDateString(data_sincronizacao));
            dataOutputStream.writeUTF(Util.ParseDateString(data_hora_exclusao));
            return byteArrayOutputStream.toByteArray();
        }

        public Serializacao.Serializavel deserializar(byte[] _dados)
        {
            var byteArrayInputStream = new ByteArrayInputStream(_dados);
            var dataInputStream = new DataInputStream(byteArrayInputStream);
            id_usuarios = dataInputStream.readInt();
            nome = dataInputStream.readUTF();
            // readChar restores the raw digit code straight into the field, bypassing the
            // TIPO_INSCRICAO setter, so no letter mapping runs.
            tipo_inscricao = dataInputStream.readChar();
            inscricao = dataInputStream.readUTF();
            usuario = dataInputStream.readUTF();
            senha = dataInputStream.readUTF();
            dominio = dataInputStream.readUTF();
            id_sistema = dataInputStream.readInt();
            data_ultima_alteracao = Util.ParseDateTime(dataInputStream.readUTF());
            data_sincronizacao = Util.ParseDateTime(dataInputStream.readUTF());
            data_hora_exclusao = Util.ParseDateTime(dataInputStream.readUTF());
            return this;
        }

        public override int GetPK()
        {
            return ID_USUARIOS;
        }

        public override void SetPK(int Valor)
        {
            ID_USUARIOS = Valor;
        }

        /// <summary>
        /// Slots 0 to 19: id, name, stored registration code, registration number, user, password,
        /// domain, system id, logo bytes, sync date, address, number, district, postal code, state,
        /// phone, municipality id, CFC code, CFC branch, accreditation number. The last-change and
        /// exclusion dates do not appear.
        /// </summary>
        public override object[] GetValues()
        {
            object[] array = new object[20];
            array[0] = this.ID_USUARIOS;
            array[1] = this.NOME;
            // Uses the field, not the property, so the digit code goes out rather than the letter.
            array[2] = this.tipo_inscricao;
            array[3] = this.INSCRICAO;
            array[4] = this.USUARIO;
            array[5] = this.SENHA;
            array[6] = this.DOMINIO;
            array[7] = this.ID_SISTEMAS;
            // JPEG quality starts at 91. num2 is the encoded size in bytes; it stays 0 when there
            // is no logo, so the loop below is skipped.
            int num = 91;
            int num2 = 0;
            if (this.logotipo != null)
            {
                num2 =
                    ImgMngr.ParseByteArrayJpg(this.logotipo, (long)num)
                           .Length;
            }
            // Lowers quality by 10 per pass while the encoding is 1,000,000 bytes or more: 91, 81,
            // 71 and so on down to 11, then 1, since 11 is above 10. For example, a logo of
            // 1,200,000 bytes at 91 and 800,000 at 81 stops at 81.
            while (num2 >= 1000000)
            {
                if (num > 10)
                {
                    num -= 10;
                }
                else
                {
                    num = 1;
                }
                num2 = ImgMngr.ParseByteArrayJpg(this.logotipo, (long)num).Length;
            }
            // Encodes once more at the chosen quality, so the stored bytes match the size last
            // measured.
            array[8] = ImgMngr.ParseByteArrayJpg(this.logotipo, (long)num);
            array[9] = this.data_sincronizacao;
            array[10] = this.ENDERECO;
            array[11] = this.NUMERO;
            array[12] = this.BAIRRO;
            array[13] = this.CEP;
            array[14] = this.UF;
            array[15] = this.TELEFONE;
            array[16] = this.ID_MUNICIPIOS;
            array[17] = this.CodigoCFC;
            array[18] = this.FilialCFC;
            array[19] = this.NumeroCredenciamento;
            return array;
        }

        public override string GetDescription()
        {
            return nome;
        }
    }
}
