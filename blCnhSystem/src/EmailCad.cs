/*
 * Represents a stored e-mail sending account as a busMaster entity that can also be written to and
 * read from a byte stream. Static helpers wrap AES2 with the class key and pass text through UTF-8
 * on the way in and out. serializar and deserializar move the fields in one fixed order, with Util
 * converting the dates to strings. GetValues lists the fields in its own order, and of the three
 * it is the only one that includes Senha.
 */
using System;
using System.Text;
using BLBase;
using Util.Annotations;
using Serializacao;
using Serializacao.io;
using Util;

namespace blCnhSystem
{
    public class EmailCad : busMaster, Serializavel
    {
        private const string Pwd = "PLACEHOLDER_KEY!"; // A 16 characters key ( 128 bits ).

        public int IDEmail { get; set; }

        public string Email { get; set; }
      
        public string Usuario { get; set; }

        [IsComparable(false)]
        public byte[] Senha { get; set; }
      
        public string NomeEnvio { get; set; }
      
        public string SmtpServidor { get; set; }
      
        public int Porta { get; set; }

        [IsComparable(false)]
        public int IDUsuarios { get; set; }


        [IsComparable(false)]
        public DateTime DataHoraInclusao { get; set; }
      
        public int IDOperadoresInclusao { get; set; }

        [IsComparable(false)]
        public DateTime DataHoraExclusao { get; set; }
      
        public int IDOperadoresExclusao { get; set; }

        [IsComparable(false)]
        public char SSL { get; set; }

        /// <summary>
        /// Senha, DataHoraInclusao and DataHoraExclusao are not set here, so they start as null and
        /// DateTime.MinValue. SSL starts as a space.
        /// </summary>
        public EmailCad() : base()
        {
            IDEmail = 0;
            Email = "";
            Usuario = "";
            SSL = ' ';
            NomeEnvio = "";
            SmtpServidor = "";
            Porta = 0;
            IDUsuarios = 0;
            IDOperadoresInclusao = 0;
            IDOperadoresExclusao = 0;
        }


        /// <summary>
        /// Encrypts the UTF-8 bytes of valor, then decodes the cipher bytes as UTF-8, so the result
        /// is a string rather than a byte array.
        /// </summary>
        public static string GetByteEncrypt(string valor)
        {
            byte[] ret = AES2.Encrypt(GetByte(valor), Pwd, AESCryptographyLevel.B128);
            return GetString(ret);
        }

        /// <summary>
        /// Turns the text back into bytes with UTF-8 before decrypting. An empty string returns
        /// empty without calling AES2, and a null string throws at the Length check.
        /// </summary>
        public static string GetStringDecrypt(string arr)
        {
            if (arr.Length == 0)
                return string.Empty;

            byte[] ret = AES2.Decrypt(GetByte(arr), Pwd, AESCryptographyLevel.B128);
            return GetString(ret);
        }
        public static byte[] GetByte(string valor)
        {
            return Encoding.UTF8.GetBytes(valor);
        }

        public static string GetString(byte[] Valor)
        {
            return Encoding.UTF8.GetString(Valor);
        }

        #region Acesso aos campos

        public string getNomeClasse()
        {
            return "EmailCad";
        }

        /// <summary>
        /// The write order is the id, four strings, two ints, the inclusion date, an int, the
        /// exclusion date, an int, and finally SSL as a char. deserializar reads in the same
        /// sequence, so both must change together. Senha is not written.
        /// </summary>
        public byte[] serializar()
        {
            ByteArrayOutputStream byteArrayOut;
            DataOutputStream dataOutputStream;
            byteArrayOut = new ByteArrayOutputStream();
            dataOutputStream = new DataOutputStream(byteArrayOut);

            dataOutputStream.writeInt(IDEmail);
            dataOutputStream.writeUTF(Email);
            dataOutputStream.writeUTF(Usuario);
            dataOutputStream.writeUTF(NomeEnvio);
            dataOutputStream.writeUTF(SmtpServidor);
            dataOutputStream.writeInt(Porta);
            dataOutputStream.writeInt(IDUsuarios);
            dataOutputStream.writeUTF(Util.Util.ParseDateString(DataHoraInclusao));
            dataOutputStream.writeInt(IDOperadoresInclusao);
            dataOutputStream.writeUTF(Util.Util.ParseDateString(DataHoraExclusao));
            dataOutputStream.writeInt(IDOperadoresExclusao);
            dataOutputStream.writeChar(SSL);

            return byteArrayOut.toByteArray();
        }


        /// <summary>
        /// Fills this instance from the stream and returns it. A byte array in another layout would
        /// misalign every field after the first difference.
        /// </summary>
        public Serializavel deserializar(byte[] _dados)
        {
            ByteArrayInputStream byteArrayIn;
            DataInputStream dataInputStream;
            byteArrayIn = new ByteArrayInputStream(_dados);
            dataInputStream = new DataInputStream(byteArrayIn);

            IDEmail = dataInputStream.readInt();
            Email = dataInputStream.readUTF();
            Usuario = dataInputStream.readUTF();
            NomeEnvio = dataInputStream.readUTF();
            SmtpServidor = dataInputStream.readUTF();
            Porta = dataInputStream.readInt();
            IDUsuarios = dataInputStream.readInt();
            DataHoraInclusao = Util.Util.ParseDateTime(dataInputStream.readUTF());
            IDOperadoresInclusao = dataInputStream.readInt();
            DataHoraExclusao = Util.Util.ParseDateTime(dataInputStream.readUTF());
            IDOperadoresExclusao = dataInputStream.readInt();
            SSL = dataInputStream.readChar();

            return this;
        }
        #endregion

        #region buisMaster
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDEmail;
        }

        public override void SetPK(int Valor)
        {
            IDEmail = Valor;
        }

        /// <summary>
        /// The positions here are the id, Email, Usuario, Senha, NomeEnvio, SmtpServidor, Porta,
        /// IDUsuarios, the inclusion pair, the exclusion pair and SSL. This differs from the stream
        /// order because Senha sits fourth.
        /// </summary>
        public override object[] GetValues()
        {
            object[] oRetorno ={
                    IDEmail,
                    Email,
                    Usuario,
                    Senha,
                    NomeEnvio,
                    SmtpServidor,
                    Porta,
                    IDUsuarios,
                    DataHoraInclusao,
                    IDOperadoresInclusao,
                    DataHoraExclusao,
                    IDOperadoresExclusao,
                    SSL,

                };
            return oRetorno;
        }

        #endregion

    }
}
