/*
 * Implements IConnect for Firebird. Each query or command method gets a new, unopened FbConnection
 * from GetConnection, built from dbSet's connection string, runs the SQL on it and returns a
 * DataTable, a success flag, a scalar or nothing. The plain methods catch errors, show them in
 * dlgErroGenerico and return false or an empty table. The Unhandled variants let exceptions reach
 * the caller. CriarBackup runs a Firebird service backup whose progress messages ServiceOutput
 * accumulates in retornoBkp, the only state kept between calls.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;
using System.Data;
using Dialogos;
using System.Windows.Forms;

namespace dbBase
{
    public class ConnectFirebird : IConnect
    {
        /// <summary>
        /// Collects every ServiceOutput message from CriarBackup. It is never reset, so text from
        /// successive backups on the same instance runs together. It starts null, and appending to
        /// null yields just the message.
        /// </summary>
        private string _retornoBkp;
        public string retornoBkp
        {
            get { return _retornoBkp; }
        }

        public ConnectFirebird()
        {
        }

        /// <summary>
        /// Returns a new, closed connection on each call, and the caller opens and closes it. The
        /// connection string is read from a new dbSet instance each time.
        /// </summary>
        public System.Data.Common.DbConnection GetConnection()
        {
            dbSet banco = new dbSet();
            FbConnection conn = new FbConnection(banco.ConnectionString);
            return conn;
        }

        /// <summary>
        /// Opens a connection with the given string rather than the configured one. It returns
        /// either the fixed success text or the exception message, so callers compare against that
        /// text to tell success from failure.
        /// </summary>
        public string testConnect(string Connect)
        {
            string retorno;
            try
            {
                dbSet banco = new dbSet();
                FbConnection conn = new FbConnection(Connect);
                conn.Open();
                retorno = "Conectado com sucesso";
            }
            catch(Exception Ex)
            {
                retorno = Ex.Message;
            }
            return retorno;
        }

        /// <summary>
        /// A failure to open shows the error dialog and returns false. A failure while executing
        /// returns false silently, with no dialog. The finally closes the connection on both the
        /// success path and the execution-failure path.
        /// </summary>
        public bool ExecuteCMDLivre(string strCMD)
        {
            FbConnection Conn = new FbConnection();
            Conn = (FbConnection)GetConnection();
            try
            {
                Conn.Open();
            }
            catch (Exception Ex)
            {
                // If the user dismisses the dialog with anything but OK, the application is asked
                // to exit. The method still returns false to its caller.
                dlgErroGenerico teste = new dlgErroGenerico("Mensagem:\r\n" + Ex.Message + "\r\n StackTrace:\r\n" + Ex.StackTrace);
                if (teste.ShowDialog() != DialogResult.OK)
                    Application.Exit();
                return false;
            }

            FirebirdSql.Data.FirebirdClient.FbCommand CMD = new FbCommand(strCMD, Conn);
            try
            {
                CMD.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// Attaches the caller's command to a fresh connection, replacing any connection already
        /// set on Cmd. Errors from both opening and executing go to the error dialog, and the outer
        /// finally closes the connection in either case.
        /// </summary>
        public bool ExecuteCMDLivre(System.Data.Common.DbCommand Cmd)
        {
            System.Data.Common.DbConnection Conn = new FirebirdSql.Data.FirebirdClient.FbConnection();
            Conn = this.GetConnection();
            try
            {

                try
                {
                    Conn.Open();
                    Cmd.Connection = Conn;
                    Cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception Ex)
                {
                    dlgErroGenerico teste = new dlgErroGenerico("Mensagem:\r\n" + Ex.Message + "\r\n StackTrace:\r\n" + Ex.StackTrace);
                    if (teste.ShowDialog() != DialogResult.OK)
                        Application.Exit();
                    return false;
                }
            }
            finally
            {
                Conn.Close();
            }

        }

        /// <summary>
        /// Fills the named table in the caller's DataSet. Errors are reported only through the
        /// dialog, so the caller cannot tell from the return whether rows were loaded.
        /// </summary>
        public void dsExecuteQueryLivre(string strCMD, System.Data.DataSet ds, string Entidade)
        {
            // The connection is not opened here. DbDataAdapter.Fill opens a closed connection
            // itself and closes it again when done.
            FbCommand Cmd = new FbCommand(strCMD, (FbConnection)this.GetConnection());
            FbDataAdapter Adp = new FbDataAdapter(Cmd);
            try
            {
                Adp.Fill(ds, Entidade);
            }
            catch (Exception Ex)
            {
                dlgErroGenerico teste = new dlgErroGenerico("Mensagem:\r\n" + Ex.Message + "\r\n StackTrace:\r\n" + Ex.StackTrace);
                if (teste.ShowDialog() != DialogResult.OK)
                    Application.Exit();
            }
        }

        /// <summary>
        /// Backs up the database named by the shared dbSet.Default connection string, not a new
        /// dbSet, into CaminhoBackup, passing 2048 as the backup file's length argument. Verbose
        /// output sends each service message through ServiceOutput into retornoBkp. Exceptions from
        /// Execute propagate to the caller.
        /// </summary>
        public void CriarBackup(string CaminhoBackup)
        {
            FirebirdSql.Data.Services.FbBackup bkp = new FirebirdSql.Data.Services.FbBackup();
            bkp.ConnectionString = dbBase.dbSet.Default.ConnectionString;
            bkp.BackupFiles.Add(new FirebirdSql.Data.Services.FbBackupFile(CaminhoBackup, 2048));
            bkp.Verbose = true;
            bkp.Options = FirebirdSql.Data.Services.FbBackupFlags.IgnoreLimbo;
            // The handler is subscribed on a new FbBackup each call, so handlers never pile up on
            // one object.
            bkp.ServiceOutput += ServiceOutput;
            bkp.Execute();
        }

        public void ServiceOutput(object sender, ServiceOutputEventArgs e) 
        {
            _retornoBkp += e.Message;
        }

        /// <summary>
        /// On failure the dialog is shown and a new, empty DataTable is returned. By row count
        /// alone, callers cannot distinguish this from a query that matched no rows.
        /// </summary>
        public DataTable ExecuteQueryLivre(string strCMD)
        {
            DataTable retorno = new DataTable();
            FbCommand Cmd = new FbCommand(strCMD, (FbConnection)this.GetConnection());
            FbDataAdapter Adp = new FbDataAdapter(Cmd);
            try
            {
                Adp.Fill(retorno);
                return retorno;
            }
            catch (Exception Ex)
            {
                dlgErroGenerico teste = new dlgErroGenerico("Mensagem:\r\n" + Ex.Message + "\r\n StackTrace:\r\n" + Ex.StackTrace);
                if (teste.ShowDialog() != DialogResult.OK)
                    Application.Exit();
                return new DataTable();
            }
        }

        /// <summary>
        /// Same as the single-argument overload, plus a Close in finally when FechaCon is true.
        /// Fill closes a connection it opened itself, and closing an already closed connection has
        /// no effect.
        /// </summary>
        public DataTable ExecuteQueryLivre(string strCMD, bool FechaCon)
        {
            DataTable retorno = new DataTable();
            FbConnection conn = (FbConnection)this.GetConnection();
            FbCommand Cmd = new FbCommand(strCMD, conn);
            FbDataAdapter Adp = new FbDataAdapter(Cmd);
            try
            {
                Adp.Fill(retorno);
                return retorno;
            }
            catch (Exception Ex)
            {
                dlgErroGenerico teste = new dlgErroGenerico("Mensagem:\r\n" + Ex.Message + "\r\n StackTrace:\r\n" + Ex.StackTrace);
                if (teste.ShowDialog() != DialogResult.OK)
                    Application.Exit();
                return new DataTable();
            }
            finally
            {
                if (FechaCon)
                    conn.Close();
            }
        }

        /// <summary>
        /// The command must be an FbCommand, or the cast throws before the try, outside the dialog
        /// handling. Its Connection is replaced with a new one from GetConnection.
        /// </summary>
        public DataTable ExecuteQueryLivre(System.Data.Common.DbCommand CMD)
        {
            DataTable retorno = new DataTable();
            CMD.Connection = (FbConnection)this.GetConnection();
            FbDataAdapter Adp = new FbDataAdapter((FbCommand)CMD);
            try
            {
                Adp.Fill(retorno);
                return retorno;
            }
            catch (Exception Ex)
            {
                dlgErroGenerico teste = new dlgErroGenerico("Mensagem:\r\n" + Ex.Message + "\r\n StackTrace:\r\n" + Ex.StackTrace);
                if (teste.ShowDialog() != DialogResult.OK)
                    Application.Exit();
                return new DataTable();
            }
        }

        /// <summary>
        /// Has no error handling. Any exception from Fill reaches the caller, for code that reacts
        /// to failures itself.
        /// </summary>
        public DataTable ExecuteQueryLivreUnhandled(string strCMD)
        {
            DataTable retorno = new DataTable();
            FbCommand Cmd = new FbCommand(strCMD, (FbConnection)this.GetConnection());
            FbDataAdapter Adp = new FbDataAdapter(Cmd);
            Adp.Fill(retorno);
            return retorno;
        }

        /// <summary>
        /// Unlike the handled overload, Close runs only when Fill succeeds, because there is no
        /// finally.
        /// </summary>
        public DataTable ExecuteQueryLivreUnhandled(string strCMD, bool FechaCon)
        {
            DataTable retorno = new DataTable();
            FbConnection conn = ((FbConnection)this.GetConnection());
            FbCommand Cmd = new FbCommand(strCMD, conn);
            FbDataAdapter Adp = new FbDataAdapter(Cmd);
            Adp.Fill(retorno);
            if (FechaCon)
                conn.Close();
            return retorno;
        }

        public DataTable ExecuteQueryLivreUnhandled(System.Data.Common.DbCommand CMD)
        {
            DataTable retorno = new DataTable();
            CMD.Connection = (FbConnection)this.GetConnection();
            FbDataAdapter Adp = new FbDataAdapter((FbCommand)CMD);
            Adp.Fill(retorno);
            return retorno;
        }

        /// <summary>
        /// Opens, executes and closes in sequence with no try. Exceptions from Open or
        /// ExecuteNonQuery propagate to the caller.
        /// </summary>
        public void ExecuteCMDLivreUnHandled(System.Data.Common.DbCommand Cmd)
        {
            System.Data.Common.DbConnection Conn = new FirebirdSql.Data.FirebirdClient.FbConnection();
            Conn = this.GetConnection();
            Conn.Open();
            Cmd.Connection = Conn;
            Cmd.ExecuteNonQuery();
            Conn.Close();
        }

        public void ExecuteCMDLivreUnHandled(string strCMD)
        {
            FbConnection Conn = new FbConnection();
            Conn = (FbConnection)this.GetConnection();
            Conn.Open();
            FbCommand Cmd = new FbCommand(strCMD, Conn);
            Cmd.ExecuteNonQuery();
            Conn.Close();
        }

        /// <summary>
        /// Wraps the text in an FbCommand with no connection. The overload below supplies the
        /// connection.
        /// </summary>
        public object ExecuteCMDLivreEscalar(string strCMD)
        {
            return ExecuteCMDLivreEscalar((System.Data.Common.DbCommand)new FbCommand(strCMD));
        }

        /// <summary>
        /// Returns the first column of the first row, as ExecuteScalar defines it. Errors are
        /// rethrown to the caller after the finally closes the connection.
        /// </summary>
        public object ExecuteCMDLivreEscalar(System.Data.Common.DbCommand Cmd)
        {
            System.Data.Common.DbConnection Conn = new FirebirdSql.Data.FirebirdClient.FbConnection();
            Conn = this.GetConnection();
            try
            {
                Conn.Open();
                Cmd.Connection = Conn;
                return Cmd.ExecuteScalar();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                Conn.Close();
            }
        }
    }
}
