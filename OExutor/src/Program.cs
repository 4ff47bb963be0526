/*
 * Reads the connection string and scripts folder from the command-line arguments into global
 * settings, then opens the execution form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace OExutor
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string strConnectionString = string.Empty;
            string strPath = string.Empty;
            if (args != null)
            {
                // Matching uses Contains and Replace, so the prefix may appear anywhere in an
                // argument. For example, Path=C:\s gives C:\s. A later matching argument
                // overwrites an earlier one.
                foreach (string str in args)
                    if (str.Contains("Con="))
                        strConnectionString = str.Replace("Con=", "").Trim();
                    else if (str.Contains("Path="))
                        strPath = str.Replace("Path=", "").Trim();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Setting ConnectionString also saves it through dbSet, even when it is empty.
            VariaveiSistema.ConnectionString = strConnectionString;
            VariaveiSistema.PathScripts = strPath;            
            Application.Run(new frmExecucao());
        }
    }
}
