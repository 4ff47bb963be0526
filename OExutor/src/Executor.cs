using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Data;
using dbBase;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace OExutor
{
    /// <summary>
    /// Classe responsável por todo o tratamento dos arquivos e Scripts.
    /// </summary>
    public class Executor
    {
        public event ExecutedEventHandler ScriptExecuted;
        /// <summary>
        /// Método que realiza a execução dos Scripts.
        /// </summary>
        /// <param name="Mensagem"></param>
        /// <param name="lstScripts"></param>
        /// <returns></returns>
        public Boolean Executar(out string Mensagem, BindingList<ScriptExecutar> lstScripts)
        {
            // Starts at 0/0 so handlers receive a defined object; the same instance is reused and
            // mutated on every raise.
            ExecutedEventArgs ea = new ExecutedEventArgs(0, 0);
            if (this.IsValid(out Mensagem))
            {
                ea.TotalScripts = lstScripts.Count;
                string Scripts;
                int TotalExecutados = 0;
                //Adiciona a coluna e atualiza para 'S'.
                SingleConnect.ExecuteCMDLivreUnhandled("CALL add_column_if_not_exists('criar_db','sistemas_tbl','scripts','VARCHAR(1) NULL');", false);
                SingleConnect.ExecuteCMDLivreUnhandled("UPDATE criar_db.sistemas_tbl SET scripts = 'S';", false);
                foreach (ScriptExecutar ScriptExec in lstScripts)
                {
                    try
                    {
                        // A read failure is caught below, so that script is recorded as failed
                        // without stopping the loop.
                        Scripts = File.ReadAllText(ScriptExec.NomeScript);
                        //Remove todas as ocorrências do delimiter.
                        Scripts = Scripts.Replace("DELIMITER ;", "");
                        // A new connection is opened per script, so one script's session state
                        // does not carry into the next.
                        MySqlConnection cnn = new MySqlConnection(VariaveiSistema.ConnectionString);
                        MySqlScript ExecutorScript = new MySqlScript(cnn, Scripts);
                        // set the delimiter.
                        ExecutorScript.Delimiter = "$$";
                        ExecutorScript.Execute();
                        // Sucesso is only set on success; a failed script keeps whatever Sucesso
                        // held before.
                        ScriptExec.Executado = true;
                        ScriptExec.Sucesso = true;
                        ScriptExec.HoraExecucao = DateTime.Now;
                    }
                    catch (Exception ex)
                    {
                        //Seta a coluna como N para indicar que ocorreu erro na versão do Build.
                        SingleConnect.ExecuteCMDLivreUnhandled("UPDATE criar_db.sistemas_tbl SET scripts = 'N';", false);
                        ScriptExec.Executado = true;
                        ScriptExec.Situacao = ex.Message;
                        ScriptExec.HoraExecucao = DateTime.Now;
                        // Failures go to the daily log file, since the run continues past them.
                        SingleLog.Escrever(String.Format("Erro na execução do script {0} \r\nErro apresentado:{1}\r\n",ScriptExec.NomeScript,ScriptExec.Situacao));
                    }
                    finally 
                    {
                        // Counted in finally so progress reaches the total even when scripts fail.
                        TotalExecutados++;
                        ea.TotalExecutados = TotalExecutados;
                        if (ScriptExecuted != null)
                            ScriptExecuted(this, ea);
                    }
                }

            }

            // True only when validation passed; script failures do not change this result.
            return (Mensagem == String.Empty);
        }

        /// <summary>
        /// Método que carrega todos os Scripts PATH_SCRIPTS
        /// </summary>
        /// <param name="lstScripts"></param>
        public void CarregalstScripts(BindingList<ScriptExecutar> lstScripts)
        {
            //Primeiro captura lista de diretorios maiores que a versão atual
            try
            {
                DirectoryInfo dir = new DirectoryInfo(VariaveiSistema.PathScripts);
                DirectoryInfo[] dirs = dir.GetDirectories();
                // Folder names are compared as integers with dots stripped, e.g. "1.2.10" becomes
                // 1210. A non-numeric name throws and aborts the whole load. Sorting is by name
                // text, not numeric value.
                foreach (DirectoryInfo DirScript in dirs.Where(p => int.Parse(p.Name.Replace(".", "")) > VariaveiSistema.VersaoAtualInt).OrderBy(p => p.Name))
                {
                    foreach (string item in IOOperations.GetArquivosDiretorioByExtension(VariaveiSistema.PathScripts + @"\" + DirScript.Name, "sql"))
                    {
                        // Prevents duplicates when loading is repeated into the same list.
                        if (!lstScripts.Any(p => p.NomeScript == item))
                            lstScripts.Add(new ScriptExecutar(item, false, DirScript.Name));
                    }
                }
            }
            catch (Exception)
            {
                // Any error, including a bad folder name, leaves the list partially filled.
                MessageBox.Show("Erro ao carregar os arquivos da pasta Scripts.");
            }
        }
        /// <summary>
        /// Verifca se o diretorio de scripts é válido se ocorre a conexão e a versão do banco é válida
        /// </summary>
        /// <param name="Mensagem"></param>
        /// <returns></returns>
        public Boolean IsValid(out string Mensagem)
        {
            Mensagem = String.Empty;
            string testConn = String.Empty;

            // A missing directory does not stop the connection check, so both messages can be
            // reported together.
            if (!Directory.Exists(VariaveiSistema.PathScripts))
                Mensagem = "Diretório de scripts inexistente" + Environment.NewLine;

            //Testa a conexão
            testConn = SingleConnect.testConnect(VariaveiSistema.ConnectionString);
            // Success is detected by comparing against this exact text.
            if (testConn != "Conectado com sucesso")
            {
                Mensagem += "Erro ao connectar: " + testConn + Environment.NewLine;
                return false;
            }
            else
            {
                //Captura as informações de versão no banco.
                DataTable dt = SingleConnect.ExecuteQueryLivreUnhandled("SELECT versao FROM criar_db.sistemas_tbl WHERE descricao like '%CNH%' ORDER BY id_sistemas LIMIT 1");
                // Stores the version only when a row is found; otherwise the previous value stays.
                if (dt.Rows.Count > 0)
                    VariaveiSistema.VersaoAtual = dt.Rows[0].ItemArray[0].ToString();
                else
                    Mensagem += "Versão do banco de dados não encontrada" + Environment.NewLine;
            }

            return (Mensagem == String.Empty);
        }
    }
}
