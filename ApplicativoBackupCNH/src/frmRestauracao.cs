/*
 * Restores two MySQL databases from .sql dump files the user picks, by piping each file into the
 * mysql command-line client on a background thread. The start button checks both paths, writes the
 * stored server credentials into a second connection record aimed at criar_cnhsystem_db, and
 * refuses to go on while any operator is online. Otherwise the form is disabled, a loading
 * indicator is shown and both paths are handed to the BackgroundWorker. Its DoWork runs Restaurar
 * once per database, and its completion handler reports the collected error text or success and
 * re-enables the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NorviTro;
using Dialogos;
using MenuBase;
namespace ApplicativoBackupCNH
{
    public partial class frmRestauracao : global::System.Windows.Forms.Form
    {
        public frmRestauracao()
        {
            this.InitializeComponent();
        }

        private void btnIniciarRestauracao_Click(global::System.Object sender, global::System.EventArgs e)
        {
            string text = global::System.String.Empty;
            // A path is rejected when it is empty, not an existing file, has an extension other
            // than ".sql" (the comparison is case-sensitive, so "dump.SQL" fails) or equals the
            // other path; the equality test sits in both checks, so two identical paths produce
            // both messages.
            bool flag = global::System.String.IsNullOrEmpty(this.txtPathArqBkpCriarDB.Text) || !global::System.IO.File.Exists(this.txtPathArqBkpCriarDB.Text) || global::System.IO.Path.GetExtension(this.txtPathArqBkpCriarDB.Text) != ".sql" || this.txtPathArqBkpCriarDB.Text == this.txtPathSelectCriarCnhsystemDb.Text;
            if (flag)
            {
                text += "-O caminho do backup do banco criar_db é inválido\r\n";
            }
            bool flag2 = global::System.String.IsNullOrEmpty(this.txtPathSelectCriarCnhsystemDb.Text) || !global::System.IO.File.Exists(this.txtPathSelectCriarCnhsystemDb.Text) || global::System.IO.Path.GetExtension(this.txtPathSelectCriarCnhsystemDb.Text) != ".sql" || this.txtPathArqBkpCriarDB.Text == this.txtPathSelectCriarCnhsystemDb.Text;
            if (flag2)
            {
                text += "-O caminho do backup do banco criar_cnhsystem_db é inválido\r\n";
            }
            // Errors build up in text, so any non-empty value means at least one path failed; the
            // heading is prefixed so the dialog lists each problem under it.
            bool flag3 = text != global::System.String.Empty;
            if (flag3)
            {
                text = "Será necessário resolvel o(s) problema(s) abaixo para iniciar a restauração:\r\n" + text;
                global::Dialogos.DialogosCl.Show(text, "Atenção", this.BackColor, global::Dialogos.TpDialogo.Erro, this);
            }
            // Because the heading was added only when text was non-empty, this test is exactly the
            // opposite of the one above.
            bool flag4 = text == global::System.String.Empty;
            if (flag4)
            {
                // User, password and server are copied from the application's own record, with
                // CAMINHO set to "criar_cnhsystem_db", and write() runs before the online check,
                // so it happens even when the restore is then refused.
                MenuBase.BancoDeDados bancoDeDados = new MenuBase.BancoDeDados();
                ApplicativoBackupCNH.BancoDeDados bancoDeDado = new ApplicativoBackupCNH.BancoDeDados();
                bancoDeDado.get();
                bancoDeDados.USUARIO = bancoDeDado.USUARIO;
                bancoDeDados.SENHA = bancoDeDado.SENHA;
                bancoDeDados.SERVIDOR = bancoDeDado.SERVIDOR;
                bancoDeDados.CAMINHO = "criar_cnhsystem_db";
                bancoDeDados.write();
                // Logins are fetched for the current system id; if any is online the restore is
                // blocked and each online name is appended on its own "- " line.
                global::System.Collections.Generic.List<Operadores> logins = new OperadoresControl().GetLogins(new ConfiguracoesSisControl().Get().IdSistemas);
                bool flag5 = global::System.Linq.Enumerable.Any<Operadores>(logins, (Operadores p) => p.Online);
                if (flag5)
                {
                    string str = "Por favor solicite aos operadores abaixo que se desconectem do sistema antes de iniciar a restauração.";
                    global::System.Collections.Generic.IEnumerable<string> enumerable = global::System.Linq.Enumerable.Select<Operadores, string>(global::System.Linq.Enumerable.Where<Operadores>(logins, (Operadores p) => p.Online), (Operadores p) => p.NOME);
                    foreach (string str2 in enumerable)
                    {
                        str = str + "\r\n- " + str2;
                    }
                    global::Dialogos.DialogosCl.Show(str, "Atenção", this.BackColor, global::Dialogos.TpDialogo.Erro, this);
                }
                else
                {
                    // Disabling the form stops a second click while the worker is busy, since
                    // RunWorkerAsync throws if called again before it finishes; the paths are
                    // passed as an array so the worker thread never reads the text boxes.
                    this.Enabled = false;
                    this.ldg = global::NorviTro.Loading.ShowLoading(this, global::NorviTro.LoadingType.Line);
                    this.bgWork.RunWorkerAsync(new object[]
                    {
                        this.txtPathArqBkpCriarDB.Text,
                        this.txtPathSelectCriarCnhsystemDb.Text
                    });
                }
            }
        }

        private void btnCancelar_Click(global::System.Object sender, global::System.EventArgs e)
        {
            base.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            base.Close();
        }

        private void btnPathSelectCriaDb_Click(global::System.Object sender, global::System.EventArgs e)
        {
            global::System.Windows.Forms.OpenFileDialog openFileDialog = new global::System.Windows.Forms.OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.FileName = "*.sql";
            bool flag = openFileDialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK;
            if (flag)
            {
                this.txtPathArqBkpCriarDB.Text = openFileDialog.FileName;
            }
        }

        private void btnPathSelecCriarCnhsystemDb_Click(global::System.Object sender, global::System.EventArgs e)
        {
            global::System.Windows.Forms.OpenFileDialog openFileDialog = new global::System.Windows.Forms.OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.FileName = "*.sql";
            bool flag = openFileDialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK;
            if (flag)
            {
                this.txtPathSelectCriarCnhsystemDb.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// Runs off the UI thread. Both restores run in order, criar_db first, even if the first
        /// fails. Their stderr outputs are joined without a separator and stripped of line breaks,
        /// so an empty result means neither produced any error output.
        /// </summary>
        private void bgWork_DoWork(global::System.Object sender, global::System.ComponentModel.DoWorkEventArgs e)
        {
            object[] array = (object[])e.Argument;
            string text = (string)array[0];
            string text2 = (string)array[1];
            // Code page 850 is used to decode the mysql client's stderr.
            Encoding encoding = Encoding.GetEncoding(850);
            ApplicativoBackupCNH.BancoDeDados bancoDeDado = new ApplicativoBackupCNH.BancoDeDados();
            bancoDeDado.get();
            string text3 = this.Restaurar(bancoDeDado, "criar_db", text, encoding) + this.Restaurar(bancoDeDado, "criar_cnhsystem_db", text2, encoding);
            text3 = text3.Replace("\n", global::System.String.Empty).Replace("\r", global::System.String.Empty);
            e.Result = new object[]
            {
                text3
            };
        }

        /// <summary>
        /// Starts the client from the "CaminhoMysql" app setting with environment variables
        /// expanded, or "mysql" from PATH, with arguments like -u"root" -h"localhost" criar_db. The
        /// password goes in the MYSQL_PWD environment variable, not on the command line. Returns
        /// stderr text, or the exception message if the file cannot be opened or the process cannot
        /// start.
        /// </summary>
        private string Restaurar(ApplicativoBackupCNH.BancoDeDados bancoDeDado, string banco, string arquivo, Encoding encoding)
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo(global::System.Environment.ExpandEnvironmentVariables(global::System.Configuration.ConfigurationManager.AppSettings["CaminhoMysql"] ?? "mysql"));
            processStartInfo.Arguments = string.Format("-u{1} -h{0} {2}", frmRestauracao.Aspas(bancoDeDado.SERVIDOR.Trim()), frmRestauracao.Aspas(bancoDeDado.USUARIO.Trim()), banco);
            processStartInfo.EnvironmentVariables["MYSQL_PWD"] = bancoDeDado.SENHA.Trim();
            processStartInfo.CreateNoWindow = true;
            processStartInfo.ErrorDialog = false;
            processStartInfo.RedirectStandardError = true;
            processStartInfo.RedirectStandardInput = true;
            processStartInfo.RedirectStandardOutput = false;
            processStartInfo.UseShellExecute = false;
            processStartInfo.StandardErrorEncoding = encoding;
            Process process = new Process();
            process.StartInfo = processStartInfo;
            FileStream arquivoStream;
            try
            {
                // The file is opened before the process starts, so an unreadable file returns
                // without launching mysql.
                arquivoStream = File.OpenRead(arquivo);
            }
            catch (IOException ex)
            {
                return ex.Message;
            }
            try
            {
                process.Start();
            }
            catch (Win32Exception ex)
            {
                // The using block below is never reached on this path, so the stream is released
                // here.
                arquivoStream.Dispose();
                return ex.Message;
            }
            try
            {
                // The using disposes the file; an IOException while copying, such as mysql exiting
                // and closing the pipe, is ignored so stderr can still be read to explain why.
                using (FileStream fileStream = arquivoStream)
                {
                    fileStream.CopyTo(process.StandardInput.BaseStream);
                }
            }
            catch (IOException)
            {
            }
            try
            {
                // Closing stdin sends end-of-file so mysql finishes; this can throw if the pipe is
                // already broken.
                process.StandardInput.Close();
            }
            catch (IOException)
            {
            }
            // Stderr is read to the end before waiting, so the child cannot stall on a full stderr
            // pipe while this thread waits for it to exit.
            string text = process.StandardError.ReadToEnd();
            process.WaitForExit();
            process.Close();
            return text;
        }

        private static string Aspas(string valor)
        {
            // Wraps the value in double quotes and backslash-escapes inner quotes, e.g. my"host
            // becomes "my\"host".
            return "\"" + valor.Replace("\"", "\\\"") + "\"";
        }

        private void bgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives as e.Error; its message stands in for the
            // result so the form is still re-enabled below.
            object[] array = e.Error != null ? new object[] { e.Error.Message } : (object[])e.Result;
            string text = (string)array[0];
            bool flag = text == global::System.String.Empty;
            if (flag)
            {
                DialogosCl.Show("Backup restaurado com sucesso", "Sucesso", this.BackColor, TpDialogo.Erro, this);
            }
            else
            {
                DialogosCl.Show(text, "Atenção", this.BackColor, TpDialogo.Advertencia, this);
            }
            // Reached in both branches, clearing the loading indicator and undoing the disable
            // done before the worker started.
            Loading.HideLoading(this.ldg);
            this.Enabled = true;
        }
    }
}
