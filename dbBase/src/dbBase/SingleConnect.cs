/*
 * Process-wide static entry point to the database: each public method first runs Carregar, which
 * picks the IConnect implementation from the DbUtilizado setting and keeps it in a static field,
 * then forwards its arguments to that one shared instance. Query, command, scalar, DataSet and
 * connection-test calls all go through the same object.
 */
using System.Data;
using System.Data.Common;



namespace dbBase
{
    public static class SingleConnect
    {
        /// <summary>
        /// Null until Carregar recognises the configured database; it is never reset in this class.
        /// </summary>
        private static IConnect Conn;


        public static void Carregar()
        {
            // Loads at most once, so changing DbUtilizado after the first load does not change the
            // chosen back end.
            if (Carregada() == false)
            {
                // The match is exact and case-sensitive, "FireBird" or "MySql"; any other value,
                // e.g. "Firebird", leaves Conn null and the caller's next Conn access throws
                // NullReferenceException.
                switch (dbSet.Default.DbUtilizado)
                {
                    case "FireBird":
                        Conn = new ConnectFirebird();
                        break;
                    case "MySql":
                        Conn = new ConnectMySql();
                        break;
                }
            }
        }


        public static bool Carregada()
        {
            return !(Conn == null);
        }


        /// <summary>
        /// Also triggers loading, so a connection test works before any other call.
        /// </summary>
        public static string testConnect(string Connect)
        {
            Carregar();
            return Conn.testConnect(Connect);
        }


        #region queryChamada
        public static DataTable ExecuteQueryLivre(string strCMD)
        {
            Carregar();
            return Conn.ExecuteQueryLivre(strCMD);
        }


        /// <summary>
        /// FechaCon is passed through to the back end unchanged.
        /// </summary>
        public static DataTable ExecuteQueryLivre(string strCMD, bool FechaCon)
        {
            Carregar();
            return Conn.ExecuteQueryLivre(strCMD,FechaCon);
        }


        public static DataTable ExecuteQueryLivre(DbCommand Cmd)
        {
            Carregar();
            return Conn.ExecuteQueryLivre(Cmd);
        }



        public static DataTable ExecuteQueryLivreUnhandled(string strCMD)
        {
            Carregar();
            return Conn.ExecuteQueryLivreUnhandled(strCMD);
        }


        public static DataTable ExecuteQueryLivreUnhandled(string strCMD, bool FechaCon)
        {
            Carregar();
            return Conn.ExecuteQueryLivreUnhandled(strCMD, FechaCon);
        }

        public static DataTable ExecuteQueryLivreUnhandled(DbCommand Cmd)
        {
            Carregar();
            return Conn.ExecuteQueryLivreUnhandled(Cmd);
        }
        #endregion

        #region commandChamada
        public static bool ExecuteCMDLivre(string strCMD, bool Loga = true)
        {
            Carregar();
            return Conn.ExecuteCMDLivre(strCMD);
        }

        public static bool ExecuteCMDLivre(DbCommand Cmd, bool Loga = true)
        {
            Carregar();
            return Conn.ExecuteCMDLivre(Cmd);
        }

        public static object ExecuteCMDLivreEscalar(string strCMD, bool Loga = true)
        {
            Carregar();
            return Conn.ExecuteCMDLivreEscalar(strCMD);
        }

        public static object ExecuteCMDLivreEscalar(DbCommand Cmd, bool Loga = true)
        {
            Carregar();
            return Conn.ExecuteCMDLivreEscalar(Cmd);
        }
        #endregion

        #region dsChamada

        public static void dsExecuteQueryLivre(string strCMD, DataSet ds, string Entidade)
        {
            Carregar();
            Conn.dsExecuteQueryLivre(strCMD, ds, Entidade);
        }
        #endregion

        #region unhandled
        /// <summary>
        /// Forwards to the interface's ExecuteCMDLivreUnHandled; the two names differ only in the
        /// case of one letter.
        /// </summary>
        public static void ExecuteCMDLivreUnhandled(string strCMD, bool Loga = true)
        {
            Carregar();
            Conn.ExecuteCMDLivreUnHandled(strCMD);
        }

        public static void ExecuteCMDLivreUnhandled(DbCommand Cmd, bool Loga = true)
        {
            Carregar();
            Conn.ExecuteCMDLivreUnHandled(Cmd);
        }
        #endregion



    }

}
