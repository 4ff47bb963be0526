using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace OExutor
{
    public static class IOOperations
    {
        /// <summary>
        /// Método que retorna todos os arquivos de um determinado diretório e retorna uma lista de arquivos.
        /// </summary>
        /// <param name="Diretorio"></param>
        /// <returns></returns>
        public static List<String> GetArquivosDiretorio(string Diretorio)
        {
            // Returns full paths, non-recursive.
            return Directory.GetFiles(Diretorio).ToList<string>();
        }

        /// <summary>
        /// Método que retorno todos os arquivos de um determinado diretório e uma extensão.
        /// </summary>
        /// <param name="Diretorio"></param>
        /// <param name="Extension"></param>
        /// <returns></returns>
        public static List<string> GetArquivosDiretorioByExtension(string Diretorio,string Extension)
        {
            // Extension is given without the dot, e.g. "sql" becomes "*.sql". Windows pattern
            // matching can also match longer extensions that start with the same letters.
            // Ordered by name, as NTFS lists them, so scripts run in the order of their names.
            return Directory.GetFiles(Diretorio, "*."+Extension).OrderBy(p => p).ToList<string>();
        }

        /// <summary>
        /// Método que realiza a leitura de um determinado arquivo
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static string ReadFile(string Path)
        {
            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing.
            FileStream fs = new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            StreamReader sr = new StreamReader(fs);
            string Texto = sr.ReadToEnd();
            sr.Close();
            fs.Close();
            return Texto;
        }
    }
}
