/*
 * Contract that every database back end implements: running free SQL text or a prepared DbCommand
 * as a query, a command or a scalar read, filling a DataSet, making a backup and testing a
 * connection string. SingleConnect holds one instance of it and forwards its static calls here.
 */
using System.Data;
using System.Data.Common;

namespace dbBase
{
    /// <summary>
    /// Declared with no access modifier, so it is internal to this assembly; SingleConnect's public
    /// static methods forward to it.
    /// </summary>
    interface IConnect
    {
        void dsExecuteQueryLivre(string strCMD, DataSet ds, string Entidade);

        void CriarBackup(string CaminhoBackup);

        DbConnection GetConnection();

        string testConnect(string Connect);



        bool ExecuteCMDLivre(string strCMD);

        bool ExecuteCMDLivre(DbCommand Cmd);

        void ExecuteCMDLivreUnHandled(string strCMD);

        void ExecuteCMDLivreUnHandled(DbCommand strCMD);

        object ExecuteCMDLivreEscalar(string strCMD);

        object ExecuteCMDLivreEscalar(DbCommand Cmd);

        DataTable ExecuteQueryLivre(string strCMD);

        DataTable ExecuteQueryLivre(DbCommand strCMD);

        DataTable ExecuteQueryLivre(string strCMD, bool FechaCon);

        DataTable ExecuteQueryLivreUnhandled(string strCMD);

        DataTable ExecuteQueryLivreUnhandled(DbCommand strCMD);

        DataTable ExecuteQueryLivreUnhandled(string strCMD, bool FechaCon);
    }
}
