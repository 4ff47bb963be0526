/*
 * Keeps SMTP account settings encrypted in memory. Each string property setter runs the value
 * through UTF-8 and AES2 with the Pwd key and stores the resulting bytes, and each getter decrypts
 * them back to text. The EncryptX setters load bytes that are already encrypted, without
 * encrypting them again. Dados exposes the stored ciphertext bytes, not plain text, under
 * lowercase keys.
 */
using System.Collections;
using System.Text;
using Util;
using System.Windows.Forms;

namespace blCnhSystem
{
    public class Email
    {
        private const string Pwd = "PLACEHOLDER_KEY!"; // A 16 characters key ( 128 bits ).
        private string path_system = Application.StartupPath + "\\";

        /// <summary>
        /// Assigns every property through its setter, so all six backing arrays are filled before
        /// any getter reads them.
        /// </summary>
        public Email()
        {
            Host = string.Empty;
            Porta = string.Empty;
            Senha = string.Empty;
            Usuario = string.Empty;
            Nome = string.Empty;
            UserSmtp = string.Empty;
        }

        public string Host
        {
            get { return GetStringDecrypt(_Host); }
            set { _Host = GetByteEncrypt(value); }
        }

        public string Porta
        {
            get { return GetStringDecrypt(_Porta); }
            set { _Porta = GetByteEncrypt(value); }
        }

        public string Senha
        {
            get { return GetStringDecrypt(_Senha); }
            set { _Senha = GetByteEncrypt(value); }
        }

        public string Usuario
        {
            get { return GetStringDecrypt(_Usuario); }
            set { _Usuario = GetByteEncrypt(value); }
        }

        public string Nome
        {
            get { return GetStringDecrypt(_Nome); }
            set { _Nome = GetByteEncrypt(value); }
        }

        public string UserSmtp
        {
            get { return GetStringDecrypt(_UserSmtp); }
            set { _UserSmtp = GetByteEncrypt(value); }
        }

        /// <summary>
        /// A new Hashtable is built on each read, so changes to it do not reach this object. The
        /// byte arrays inside are the same instances as the fields.
        /// </summary>
        public Hashtable Dados
        {
            get
            {
                Hashtable ht = new Hashtable();
                ht.Add("host", _Host);
                ht.Add("porta", _Porta);
                ht.Add("senha", _Senha);
                ht.Add("usuario", _Usuario);
                ht.Add("nome", _Nome);
                ht.Add("user_smtp", _UserSmtp);

                return ht;
            }
        }

        /// <summary>
        /// Write-only. The bytes go straight to the field, so they must already be encrypted with
        /// the same key and level, or the matching getter cannot decrypt them.
        /// </summary>
        public byte[] EncryptHost
        {
            set { _Host = value; }
        }

        public byte[] EncryptPorta
        {
            set { _Porta = value; }
        }

        public byte[] EncryptSenha
        {
            set { _Senha = value; }
        }

        public byte[] EncryptUsuario
        {
            set { _Usuario = value; }
        }
        public byte[] EncryptNome
        {
            set { _Nome = value; }
        }
        public byte[] EncryptUserSmtp
        {
            set { _UserSmtp = value; }
        }

        public byte[] GetByteEncrypt(string valor)
        {
            byte[] ret = AES2.Encrypt(GetByte(valor), Pwd, AESCryptographyLevel.B128);
            return ret;
        }

        /// <summary>
        /// An empty array returns an empty string at once, without calling AES2.
        /// </summary>
        public string GetStringDecrypt(byte[] arr)
        {
            if (arr.Length == 0)
                return string.Empty;

            byte[] ret = AES2.Decrypt(arr, Pwd, AESCryptographyLevel.B128);
            return GetString(ret);
        }
        public byte[] GetByte(string valor)
        {
            return Encoding.UTF8.GetBytes(valor);
        }

       
        public string GetString(byte[] Valor)
        {
            return Encoding.UTF8.GetString(Valor);
        }

        byte[] _Host;
        byte[] _Porta;
        byte[] _Senha;
        byte[] _Usuario;
        byte[] _Nome;
        byte[] _UserSmtp;
    }
}
