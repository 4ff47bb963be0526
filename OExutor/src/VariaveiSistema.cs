/*
 * Holds process-wide settings: the connection string, the scripts path and the current version.
 * Assigning the connection string also saves it through a dbSet marked MySql.
 */
using dbBase;

namespace OExutor
{
    public static class VariaveiSistema
    {
        /// <summary>
        /// Variável Global, ela informa a ConnectionString de Conexão
        /// </summary>
        private static string _ConnectionString;
        public static string ConnectionString
        {
            get { return _ConnectionString; }
            set
            {
                dbSet ds = new dbSet();
                ds.DbUtilizado = "MySql";
                ds.ConnectionString = value;
                ds.Save();
                _ConnectionString = value;
            }
        }

        public static string PathScripts { get; set; }

        public static string VersaoAtual { get; set; }

        public static int VersaoAtualInt
        {
            get
            {
                int vi = 0;
                // Dots are removed before parsing, so 1.2.3 gives 123, and a value that cannot be
                // parsed gives 0.
                int.TryParse(VersaoAtual.Replace(".", ""), out vi);
                return vi;
            }
        }
    }
}
