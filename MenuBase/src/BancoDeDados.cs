/*
 * Holds the database connection settings (server, user, password, path and port) and moves them
 * between the fields and the connection string stored in dbSet. It builds a MySql-style or
 * Firebird-style connection string from the fields, following dbSet.Default.DbUtilizado, and uses
 * it to test the connection or to run a Firebird backup. A caller normally fills the fields with
 * get or through the properties, then calls TestarConexao, ConexaoValida or write. CriarBackup
 * collects the backup service's messages in retornobackup through ServiceOutput.
 */
using System;
using BLBase;
using dbBase;
using FirebirdSql.Data.Services;
using System.Windows.Forms;

namespace MenuBase
{
    public class BancoDeDados
    {
        private String Servidor;
        private String Usuario;
        private String Senha;
        private String Caminho;
        private String Porta;
        /// <summary>
        /// Collects every service message produced by CriarBackup. Only the RETORNOBACKUP setter
        /// resets it, so consecutive backups keep appending to the same text.
        /// </summary>
        private String retornobackup = String.Empty;

        /// <summary>
        /// Fields start empty rather than null, so the builders drop the password and port parts
        /// until a value is set.
        /// </summary>
        public BancoDeDados()
        {
            Servidor = String.Empty;
            Usuario = String.Empty;
            Senha = String.Empty;
            Caminho = String.Empty;
            Porta = String.Empty;
        }

        /// <summary>
        ///  Lê os dados da connection string salva no arquivo
        /// </summary>
        public void get()
        {
            dbSet dbSetting = new dbSet();

            String[] conexao = dbSetting.ConnectionString.Split(';');

            String linha, valor;

            // Pieces without '=' are skipped. Keys are matched case-sensitively, so an unknown or
            // differently cased key falls to default and leaves its field unchanged.
            foreach (String item in conexao)
            {

                if (item.IndexOf('=') != -1)
                {
                    // Only the key is trimmed; the value is everything after the first '=' and
                    // keeps any spaces. For "Port=3050" the '=' is at 4 and the length is 9, so
                    // Substring(5, 4) gives "3050". "Password=a=b" gives "a=b".
                    linha = item.Substring(0, item.IndexOf('=')).Trim();
                    valor = item.Substring(item.IndexOf('=') + 1, item.Length - 1 - item.IndexOf('='));

                    switch (linha)
                    {
                        case "Server":
                            Servidor = valor;
                            break;

                        // The MySql names (Uid, Pwd) and the Firebird names (User, Password) fill
                        // the same fields, so either form written by write can be read back here.
                        case "User":
                        case "Uid":
                            Usuario = valor;
                            break;

                        case "Password":
                        case "Pwd":
                            Senha = valor;
                            break;

                        case "Database":
                            Caminho = valor;
                            break;

                        case "Port":
                            Porta = valor;
                            break;

                        default:
                            break;
                    }

                }

            }
        }

        /// <summary>
        ///  Escreve um novo link de conexao no arquivo
        /// </summary>
        public void write()
        {

            dbSet dbSetting = new dbSet();

            String[] conexao = dbSetting.ConnectionString.Split(';');

            String linha = String.Empty;


            // The stored string is rebuilt from the fields in the syntax of the configured
            // database. For any other DbUtilizado value it is saved unchanged. Port is written
            // only in the MySql form, and the password or port part is left out when it is empty.
            if (dbSet.Default.DbUtilizado == "MySql")
            {
                dbSetting.ConnectionString = "Server = " + Servidor +
                    "; Database = " + Caminho +
                    "; Uid = " + Usuario +
                    (Senha != String.Empty ? "; Pwd = " + Senha : String.Empty) +
                    (Porta != String.Empty ? "; Port = " + Porta : String.Empty);
            }
            else if (dbSet.Default.DbUtilizado == "FireBird")
            {
                dbSetting.ConnectionString = "Server=" + Servidor +
                    ";User=" + Usuario +
                    (Senha != String.Empty ? ";Password=" + Senha : String.Empty) +
                    ";Database=" + Caminho +
                    ";Charset=UTF8";
            }

            // Until this call the new string exists only in dbSetting.
            dbSetting.Save();
        }

        /// <summary>
        /// Testa a conexão com os parâmetros digitados
        /// </summary>
        public void TestarConexao()
        {
            // Shows whatever text SingleConnect.testConnect returns. When DbUtilizado is neither
            // MySql nor FireBird, no test runs and an empty message box appears.
            String mensagem = String.Empty;

            if (dbSet.Default.DbUtilizado == "MySql")
            {
                mensagem = SingleConnect.testConnect("Server = " + Servidor +
                    "; Database = " + Caminho +
                    "; Uid = " + Usuario +
                    (Senha != String.Empty ? "; Pwd = " + Senha : String.Empty) +
                    (Porta != String.Empty ? "; Port = " + Porta : String.Empty));
            }
            else if (dbSet.Default.DbUtilizado == "FireBird")
            {
                mensagem = SingleConnect.testConnect("Server=" + Servidor +
                    ";User=" + Usuario +
                    (Senha != String.Empty ? ";Password=" + Senha : String.Empty) +
                    ";Database=" + Caminho +
                    ";Charset=UTF8");
            }
            MessageBox.Show(mensagem);
        }

        /// <summary>
        /// Testa a conexão do banco de dados
        /// </summary>
        /// <returns></returns>
        public bool ConexaoValida()
        {
            String mensagem = String.Empty;

            if (dbSet.Default.DbUtilizado == "MySql")
            {
                mensagem = SingleConnect.testConnect("Server = " + Servidor +
                    "; Database = " + Caminho +
                    "; Uid = " + Usuario +
                    (Senha != String.Empty ? "; Pwd = " + Senha : String.Empty) +
                    (Porta != String.Empty ? "; Port = " + Porta : String.Empty));
            }
            else if (dbSet.Default.DbUtilizado == "FireBird")
            {
                mensagem = SingleConnect.testConnect("Server=" + Servidor +
                    ";User=" + Usuario +
                    (Senha != String.Empty ? ";Password=" + Senha : String.Empty) +
                    ";Database=" + Caminho +
                    ";Charset=UTF8");
            }
            // Success is recognized only by this exact text from testConnect. Any other text,
            // including the empty string left when no test ran, yields false.
            if (mensagem == "Conectado com sucesso")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Backs up the database at Caminho into CaminhoBackup, always with the Firebird connection
        /// string whatever DbUtilizado says. Verbose is on, so each output line of Execute reaches
        /// ServiceOutput and is appended to retornobackup.
        /// </summary>
        public void CriarBackup(string CaminhoBackup)
        {
            FirebirdSql.Data.Services.FbBackup objecFbBackup = new FbBackup();
            objecFbBackup.ConnectionString = "Server=" + Servidor +
                    ";User=" + Usuario +
                    (Senha != String.Empty ? ";Password=" + Senha : String.Empty) +
                    ";Database=" + Caminho +
                    ";Charset=UTF8";

            // 2048 is passed as the size of the backup file.
            FbBackupFile backupFile1 = new FbBackupFile(CaminhoBackup, 2048);
            objecFbBackup.BackupFiles.Add(backupFile1);
            objecFbBackup.Verbose = true;
            // IgnoreLimbo makes the backup skip transactions left in limbo instead of stopping on
            // them.
            objecFbBackup.Options = FbBackupFlags.IgnoreLimbo;
            objecFbBackup.ServiceOutput += ServiceOutput;
            objecFbBackup.Execute();
        }

        /// <summary>
        /// Messages are joined with no separator between them.
        /// </summary>
        public void ServiceOutput(object sender, ServiceOutputEventArgs e)
        {
            retornobackup += e.Message;
        }

        public String SERVIDOR
        {
            get { return this.Servidor; }
            set { this.Servidor = value; }
        }

        public String USUARIO
        {
            get { return this.Usuario; }
            set { this.Usuario = value; }
        }

        public String SENHA
        {
            get { return this.Senha; }
            set { this.Senha = value; }
        }

        public String CAMINHO
        {
            get { return this.Caminho; }
            set { this.Caminho = value; }
        }

        public String PORTA
        {
            get { return this.Porta; }
            set { this.Porta = value; }
        }

        public string RETORNOBACKUP
        {
            get { return this.retornobackup; }
            set { this.retornobackup = value; }
        }
    }
}
