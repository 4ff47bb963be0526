/*
 * Holds proxy settings in memory and moves them to and from the ProxySet.Default settings store.
 * Get reloads the store and copies its values in, decrypting the user name and password with AES.
 * Write encrypts those two, copies all values out and saves the store. The constructor starts with
 * empty strings, port 0 and the proxy turned off.
 */
using System;

using System.Windows.Forms;

using System.Net.NetworkInformation;

namespace BLBase
{
    public class ProxyConfig
    {
        
        public ProxyConfig()
        {
            Dominio = Servidor = Usuario = Senha = string.Empty;
                Porta = 0;
                UtilizaProxy = false;
        }

        public string Usuario { get; set; }
        public string Senha {get; set; }       
        public string Servidor { get; set; }
        public int Porta { get; set; }
        public string Dominio { get; set; }
        public bool UtilizaProxy { get; set; }
        public void Get()
        {
            // Reload discards any unsaved in-memory changes to the store, so Get reads the
            // persisted values.
            ProxySet.Default.Reload();

            Dominio = ProxySet.Default.Dominio;
            Porta = ProxySet.Default.Porta;

            // Blank stored credentials are not decrypted, so the property keeps its earlier value,
            // which is empty after construction.
            if (!(string.IsNullOrEmpty(ProxySet.Default.Usuario)))
            {
                Usuario = Util.AES.Decrypt(ProxySet.Default.Usuario, "AES_KEY_HERE_16B", Util.AES.AESCryptographyLevel.Int128);
            }
            if (!(string.IsNullOrEmpty(ProxySet.Default.Senha)))
            {
                Senha = Util.AES.Decrypt(ProxySet.Default.Senha, "AES_KEY_HERE_16B", Util.AES.AESCryptographyLevel.Int128);
            }
            Servidor = ProxySet.Default.Servidor;
            Dominio = ProxySet.Default.Dominio;
            UtilizaProxy = ProxySet.Default.UtilizaProxy;
        }
        public void Write()
        {
            ProxySet.Default.Dominio = Dominio;
            ProxySet.Default.Porta = Porta;
            // Unlike Get, Write encrypts the credentials even when they are blank.
            ProxySet.Default.Usuario = Util.AES.Encrypt(Usuario, "AES_KEY_HERE_16B", Util.AES.AESCryptographyLevel.Int128);
            ProxySet.Default.Senha = Util.AES.Encrypt(Senha, "AES_KEY_HERE_16B", Util.AES.AESCryptographyLevel.Int128);
            ProxySet.Default.Servidor = Servidor;
            ProxySet.Default.UtilizaProxy = UtilizaProxy;
            ProxySet.Default.Save();
        }
    }
}
