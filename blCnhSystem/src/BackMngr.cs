/*
 * Backs up the MySQL databases criar_db and criar_cnhsystem_db into .sql files in the target
 * folder, with timestamps in the file names. It starts a command interpreter and writes two
 * mysqldump commands to its standard input. The user name and password come from
 * BancoDeDados.get(). The folder and credentials are rejected if they contain characters that
 * would break the quoted command line. Each dump goes to its file through shell redirection. Only
 * standard error is read back, with two fixed messages and all line breaks removed, and that text
 * is returned.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text;
using MenuBase;
using dbCnhSystem;

namespace blCnhSystem {
    public static class BackMngr {

        /// <summary>
        /// Rotina que realiza o backup.
        /// </summary>
        /// <param name="PathStr">Pasta de destino.</param>
        /// <param name="Sulfixo">Sufixo de data e hora dos arquivos.</param>
        /// <param name="File1">Arquivo de backup do primeiro banco.</param>
        /// <param name="File2">Arquivo de backup do segundo banco.</param>
        /// <returns>retorna vazio ou uma string informando o erro causado</returns>
        public static string RealizaBackup(string PathStr, out string Sulfixo, out string File1, out string File2) {

            // A folder that does not exist throws an exception. Every other failure is returned as
            // a message.
            if (!Directory.Exists(PathStr)) {
                throw new ArgumentException("Caminho inválido");
            }

            // The stamp is day_month_year_hour_minute, made only of digits and underscores, so it
            // is valid in file names.
            Sulfixo = System.DateTime.Now.ToString("dd_MM_yyyy_HH_mm");

            var db = new BancoDeDados();
            db.get();

            if (!db.ConexaoValida()) {
                // Out parameters must be assigned on every return path, so both file names are set
                // to empty before the early return.
                File1 = string.Empty;
                File2 = string.Empty;
                return "Não foi possível recuperar os dados de conexão";
            }

            // A double quote would end a quoted argument early, and cmd.exe expands '%' as a
            // variable reference. Either one would change the command that is actually run.
            if (ContemCaractereInvalido(PathStr) ||
                ContemCaractereInvalido(db.USUARIO) ||
                ContemCaractereInvalido(db.SENHA)) {
                File1 = string.Empty;
                File2 = string.Empty;
                return "Caracteres inválidos no caminho ou nos dados de conexão";
            }

            // The command interpreter (cmd.exe on Windows) is the setting "Interpretador".
            var p = new ProcessStartInfo(ConfigurationManager.AppSettings["Interpretador"] ?? "/bin/sh");
            p.CreateNoWindow = true;
            p.ErrorDialog = false;
            p.RedirectStandardError = true;
            p.RedirectStandardInput = true;
            p.RedirectStandardOutput = false;
            // UseShellExecute must be false to redirect streams. Standard output is not redirected
            // because the dumps go to files through '>'.
            p.UseShellExecute = false;
            p.CreateNoWindow = true;

            // Code page 858 is used both to encode the commands written and to decode the error
            // text read, so accented characters come through the same way in both directions.
            var e = Encoding.GetEncoding(858);
            p.StandardErrorEncoding = e;


            var cmd = new Process();
            cmd.StartInfo = p;
            cmd.Start();

            // Writing through a new StreamWriter over the base stream means the commands are
            // encoded with code page 858, not the process's default input encoding.
            var standardInput = new StreamWriter(cmd.StandardInput.BaseStream, e);

            

            File1 = Path.Combine(PathStr, "criar_db_bkp_" + Sulfixo + ".sql");
            File2 = Path.Combine(PathStr, "criar_cnhsystem_db_bkp_" + Sulfixo + ".sql");

            // mysqldump's path is the setting "CaminhoMysqldump" (by default found on the PATH).
            string mysqldump = ConfigurationManager.AppSettings["CaminhoMysqldump"] ?? "mysqldump";
            // The placeholders are user, password and target file. The password is joined to -p
            // with no space, as mysqldump requires for an inline password, and --routines also
            // dumps stored procedures and functions.
            string exportacao1 = "\"" + mysqldump + "\" " +
                                      "-u \"{0}\" \"-p{1}\" --databases criar_db --routines > \"{2}\"";

            string exportacao2 = "\"" + mysqldump + "\" " +
                                      "-u \"{0}\" \"-p{1}\" --databases criar_cnhsystem_db --routines > \"{2}\"";


            standardInput.WriteLine(string.Format(exportacao1, db.USUARIO.Trim(), db.SENHA.Trim(), File1));

            standardInput.WriteLine(string.Format(exportacao2, db.USUARIO.Trim(), db.SENHA.Trim(), File2));

            // "exit" and Close end the interpreter's input, so ReadToEnd below can reach the end
            // of the stream.
            standardInput.WriteLine(@"exit");
            standardInput.Close();

            // Standard error is read to the end before WaitForExit, so a full stderr buffer cannot
            // block the child while this method waits for it.
            string result = new StreamReader(cmd.StandardError.BaseStream, e)
                            .ReadToEnd()
                            .Replace("Identificador inválido.", "")
                            .Replace("\n", string.Empty)
                            .Replace("\r", string.Empty)
                            .Replace("Identificador invßlido.", "")
                            .Replace("\n", string.Empty)
                            .Replace("\r", string.Empty);


            cmd.WaitForExit();
            cmd.Close();

            // Any remaining stderr text, including mysqldump warnings, makes the result non-empty.
            return result;
        }

        private static bool ContemCaractereInvalido(string valor) {
            return valor != null && valor.IndexOfAny(new[] { '"', '%' }) >= 0;
        }

    }
}
