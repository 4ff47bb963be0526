/*
 * Implements IConnect for MySQL using the same pattern: each call takes a new, unopened
 * MySqlConnection from GetConnection, built from dbSet's connection string, and runs a query,
 * command or scalar on it. Handled methods report errors through MostrarMensagens and return false
 * or an empty DataTable. The Unhandled variants let exceptions reach the caller. testConnect also
 * checks that the database named in the connection string can be selected. CriarBackup tries an
 * external mysqldump process and records its outcome in retornoBkp.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using Mensagens;
using System.Diagnostics;


namespace dbBase
{
    public class ConnectMySql : IConnect
    {
        /// <summary>
        /// Holds the outcome messages that CriarBackup appends. It is never cleared, so messages
        /// from repeated calls run together.
        /// </summary>
        private string _retornoBkp;
        public string retornoBkp
        {
            get { return _retornoBkp; }
        }

        /// <summary>
        /// Fill opens and closes the connection itself. Any exception shows only the generic
        /// execution error, without its details.
        /// </summary>
        public void dsExecuteQueryLivre(string strCMD, System.Data.DataSet ds, string Entidade)
        {
            MySqlCommand Cmd = new MySqlCommand(strCMD, (MySqlConnection)this.GetConnection());
            MySqlDataAdapter Adp = new MySqlDataAdapter(Cmd);
            try
            {
                Adp.Fill(ds, Entidade);
            }
            catch
            {
                MostrarMensagens.ErroExecucao();
            }
        }

        /// <summary>
        /// A failure to open shows the SQL error with its message, and a failure to execute shows
        /// the exception text; both return false. The caller's command gets the new connection,
        /// replacing any it had.
        /// </summary>
        public bool ExecuteCMDLivre(System.Data.Common.DbCommand Cmd)
        {
            System.Data.Common.DbConnection Conn = new MySqlConnection();
            Conn = this.GetConnection();
            try
            {
                Conn.Open();
            }
            catch (Exception ex)
            {
                MostrarMensagens.ErroExecucaoSQL(ex.Message);
                return false;
            }
            try
            {
                Cmd.Connection = Conn;
                Cmd.CommandText = Cmd.CommandText;
                Cmd.ExecuteNonQuery();
                return true;

            }
            catch (Exception Ex)
            {
                MostrarMensagens.MostraException(Ex.Message);
                return false;
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// Unlike the command overload, a failure while executing shows only the generic error,
        /// without the exception message.
        /// </summary>
        public bool ExecuteCMDLivre(string strCMD)
        {
            System.Data.Common.DbConnection Conn = new MySqlConnection();
            Conn = this.GetConnection();
            try
            {
                Conn.Open();
            }
            catch (Exception ex)
            {
                MostrarMensagens.ErroExecucaoSQL(ex.Message);
                return false;
            }
            MySqlCommand CMD = new MySqlCommand(strCMD, (MySqlConnection)Conn);
            try
            {
               
                CMD.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                MostrarMensagens.ErroExecucao();
                return false;
            }
            finally
            {
                Conn.Close();
            }
        }

        /// <summary>
        /// Has no try, so exceptions from Open or ExecuteNonQuery propagate to the caller.
        /// </summary>
        public void ExecuteCMDLivreUnHandled(System.Data.Common.DbCommand Cmd)
        {
            System.Data.Common.DbConnection Conn = new MySqlConnection();
            Conn = this.GetConnection();
            Conn.Open();
            Cmd.Connection = Conn;
            Cmd.CommandText = Cmd.CommandText;
            Cmd.ExecuteNonQuery();
            Conn.Close();
        }

        public void ExecuteCMDLivreUnHandled(string strCMD)
        {
            System.Data.Common.DbConnection Conn = new MySqlConnection();
            Conn = this.GetConnection();
            Conn.Open();
            MySqlCommand CMD = new MySqlCommand(strCMD ,(MySqlConnection)Conn);
            CMD.ExecuteNonQuery();
            Conn.Close();
        }

        /// <summary>
        /// Returns a new, closed MySqlConnection each time, built from a fresh dbSet instance's
        /// connection string. Callers open and close it.
        /// </summary>
        public System.Data.Common.DbConnection GetConnection()
        {
            dbBase.dbSet banco = new dbBase.dbSet();
            System.Data.Common.DbConnection Conn = new MySql.Data.MySqlClient.MySqlConnection(banco.ConnectionString);
            return Conn;
        }

        /// <summary>
        /// Returns the fixed success text, or the message of the first exception raised while
        /// opening the connection or switching databases.
        /// </summary>
        public string testConnect(string Connect)
        {
            string retorno;
            try
            {
                dbSet banco = new dbSet();
                MySqlConnection conn = new MySqlConnection(Connect);
                conn.Open();
                // Finds database= case-insensitively while ignoring spaces. The index from the
                // lowered, space-free copy is reused on the space-free original, which lines up
                // because lowering ASCII text keeps its length.
                int i = Connect.ToLower().Replace(" ", string.Empty).IndexOf("database=");
                if (i >= 0)
                {
                    // Example: for "Server=h; Database = Loja;Uid=u" the space-free text is
                    // "Server=h;Database=Loja;Uid=u" and i is 9. That gives "Database=Loja;Uid=u",
                    // cutting at ';' leaves "Database=Loja", and lowering and stripping the key
                    // leaves "loja".
                    string database = Connect.Replace(" ", string.Empty).Substring(i, Connect.Replace(" ", string.Empty).Length - i);
                    int fim = database.IndexOf(";");
                    if (fim >= 0)
                        database = database.Substring(0, fim);
                    database = database.ToLower().Replace("database=", string.Empty);
                    // Backticks in the name are doubled so it stays a single quoted identifier. If
                    // that database cannot be selected, the USE throws and the catch returns the
                    // message.
                    string use = "use `" + database.Replace("`", "``") + "`;";
                    MySqlCommand cmd = new MySqlCommand(use, conn);
                    cmd.ExecuteNonQuery();
                }
                retorno = "Conectado com sucesso";
            }
            catch (Exception Ex)
            {
                retorno = Ex.Message;
            }
            return retorno;
        }

        /// <summary>
        /// Starts mysqldump from the path in the CaminhoMysqldump app setting, or by plain name
        /// when the setting is absent, and waits up to 5000 ms. It appends the success text only if
        /// a file exists at caminhoCompleto. Any exception, such as the executable not being found,
        /// appends the failure text instead, and nothing is thrown to the caller.
        /// </summary>
        public void CriarBackup(string CaminhoBackup)
        {
            try
            {
                string caminhoCompleto = string.Empty;
                Process P = Process.Start(System.Configuration.ConfigurationManager.AppSettings["CaminhoMysqldump"] ?? "mysqldump",
                        "-u USER --password=SENHA -B BANCO  > -r " + caminhoCompleto);
                P.WaitForExit(5000);
                if (System.IO.File.Exists(caminhoCompleto))
                {
                    _retornoBkp += "Backup concluído com sucesso.";
                }
                else
                {
                    _retornoBkp += "Backup não pode ser realizado nessa maquina.";
                }
            }
            catch
            {
                _retornoBkp += "Backup não pode ser realizado nessa maquina.";
            }
        }

        /// <summary>
        /// Only MySqlException is caught, so other exception types reach the caller. An ErrorCode
        /// equal to -2147467259 shows the SQL message, and any other shows the generic error; an
        /// empty DataTable is returned in both cases.
        /// </summary>
        public System.Data.DataTable ExecuteQueryLivre(string strCMD)
        {
            DataTable retorno = new DataTable();
            MySqlCommand Cmd = new MySqlCommand(strCMD, (MySqlConnection)this.GetConnection());
            MySqlDataAdapter Adp = new MySqlDataAdapter(Cmd);
            try
            {
                Adp.Fill(retorno);
                return retorno;
            }
            catch (MySqlException Ex)
            {
                if (Ex.ErrorCode == -2147467259)
                    MostrarMensagens.ErroExecucaoSQL(Ex.Message);
                else
                    MostrarMensagens.ErroExecucao();
                return new DataTable();
            }
        }

        /// <summary>
        /// FechaCon adds a Close in finally. Fill already closes a connection it opened, so the
        /// extra Close changes nothing for a closed connection.
        /// </summary>
        public DataTable ExecuteQueryLivre(string strCMD, bool FechaCon)
        {
            DataTable retorno = new DataTable();
            MySqlConnection conn =(MySqlConnection)this.GetConnection();
            MySqlCommand Cmd = new MySqlCommand(strCMD, conn);
            MySqlDataAdapter Adp = new MySqlDataAdapter(Cmd);
            try
            {
                Adp.Fill(retorno);
                return retorno;
            }
            catch (MySqlException Ex)
            {
                if (Ex.ErrorCode == -2147467259)
                    MostrarMensagens.ErroExecucaoSQL(Ex.Message);
                else
                    MostrarMensagens.ErroExecucao();
                return new DataTable();
            }
            finally
            {
                if (FechaCon)
                    conn.Close();
            }
        }

        /// <summary>
        /// The command must be a MySqlCommand, or the cast throws outside the try. Its Connection
        /// is replaced with a fresh one.
        /// </summary>
        public DataTable ExecuteQueryLivre(System.Data.Common.DbCommand CMD)
        {
            DataTable retorno = new DataTable();
            CMD.Connection = (MySqlConnection)this.GetConnection();
            MySqlDataAdapter Adp = new MySqlDataAdapter((MySqlCommand)CMD);
            try
            {
                Adp.Fill(retorno);
                return retorno;
            }
            catch (MySqlException Ex)
            {
                if (Ex.ErrorCode == -2147467259)
                    MostrarMensagens.ErroExecucaoSQL(Ex.Message);
                else
                    MostrarMensagens.ErroExecucao();
                return new DataTable();
            }
        }

        /// <summary>
        /// Runs the same query as ExecuteQueryLivre but catches nothing, so MySQL and other errors
        /// reach the caller.
        /// </summary>
        public DataTable ExecuteQueryLivreUnhandled(string strCMD)
        {
            DataTable retorno = new DataTable();
            MySqlCommand Cmd = new MySqlCommand(strCMD, (MySqlConnection)this.GetConnection());
            MySqlDataAdapter Adp = new MySqlDataAdapter(Cmd);
            Adp.Fill(retorno);
            return retorno;
        }

        /// <summary>
        /// Close runs only after a successful Fill, because there is no finally.
        /// </summary>
        public DataTable ExecuteQueryLivreUnhandled(string strCMD, bool FechaCon)
        {
            DataTable retorno = new DataTable();
            MySqlConnection conn = (MySqlConnection)this.GetConnection();
            MySqlCommand Cmd = new MySqlCommand(strCMD, conn);
            MySqlDataAdapter Adp = new MySqlDataAdapter(Cmd);
            Adp.Fill(retorno);
            if (FechaCon)
                conn.Close();
            return retorno;
        }

        public DataTable ExecuteQueryLivreUnhandled(System.Data.Common.DbCommand CMD)
        {
            DataTable retorno = new DataTable();
            CMD.Connection = (MySqlConnection)this.GetConnection();
            MySqlDataAdapter Adp = new MySqlDataAdapter((MySqlCommand)CMD);
            Adp.Fill(retorno);
            return retorno;
        }

        /// <summary>
        /// Delegates with a MySqlCommand that has no connection. The overload below sets the
        /// connection.
        /// </summary>
        public object ExecuteCMDLivreEscalar(string strCMD)
        {
            return ExecuteCMDLivreEscalar((System.Data.Common.DbCommand)new MySqlCommand(strCMD));
        }

        /// <summary>
        /// Returns ExecuteScalar's result. Exceptions, including a failure to open, are rethrown
        /// after the finally closes the connection.
        /// </summary>
        public object ExecuteCMDLivreEscalar(System.Data.Common.DbCommand Cmd)
        {
            System.Data.Common.DbConnection Conn = new MySqlConnection();
            try
            {
                Conn = this.GetConnection();
                Conn.Open();
                Cmd.Connection = Conn;
                Cmd.CommandText = Cmd.CommandText;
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
