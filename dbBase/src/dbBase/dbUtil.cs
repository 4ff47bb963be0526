/*
 * Helpers that let the data classes run against either Firebird or MySQL, chosen at run time by
 * the string dbSet.Default.DbUtilizado. GetMyCommand, AdaptaQueryTopN and ChamaProcedore each
 * branch on that same value. GetUltId computes the next integer key for classes that insert with
 * plain SQL.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dialogos;
using Util;

namespace dbBase
{
	public class dbUtil
    {
		
		/// <summary>
		/// Returns every row of situacoes_vw, unfiltered.
		/// </summary>
		static public DataTable GetSituacoes ()
		{
			string StrCmd = "select * from situacoes_vw";
			return SingleConnect.ExecuteQueryLivre(StrCmd);
		}

        /// <summary>
        /// The comparison is exact and case-sensitive against "FireBird" or "MySql"; any other
        /// setting yields null.
        /// </summary>
        static public IMyCommand GetMyCommand(string strCmd)
        {
            if (dbSet.Default.DbUtilizado == "FireBird")
            {
                return new MyCommandFirebird(strCmd);
            }
            else if (dbSet.Default.DbUtilizado == "MySql")
            {
                return new MyCommandMySql(strCmd);
            }
            else
            {
                return null;
            }
        }
		
		/// <summary>
		/// Example: "select * from t" with 5 becomes "select first 5 * from t" on Firebird and
		/// "select * from t limit 5" on MySQL; any other engine gets the text unchanged.
		/// </summary>
		static public string AdaptaQueryTopN (string strCmd, int qtd) 
		{
			if (dbSet.Default.DbUtilizado == "FireBird") 
			{
			 	// Substring(7) drops the first seven characters, the length of "select ", so
			 	// strCmd must start with exactly that prefix.
			 	return "select first " + qtd.ToString() + " " + strCmd.Substring(7);
			}
			else if (dbSet.Default.DbUtilizado == "MySql")
			{
				return strCmd + " limit " + qtd.ToString();
			}
			else 
			{
				return strCmd;
			}
		}
		
		/// <summary>
		/// Builds the statement that runs a procedure: "exec" for Firebird, "call" for MySQL or
		/// "execute" for any other engine, followed by the trimmed name.
		/// </summary>
		static public string ChamaProcedore (string Procedure) 
		{
			if (dbSet.Default.DbUtilizado == "FireBird") 
			{
			 	return "exec " + Procedure.Trim();
			}
			else if (dbSet.Default.DbUtilizado == "MySql")
			{
				return "call " + Procedure.Trim();
			}
			else 
			{
				return "execute " + Procedure.Trim();
			}
		}

        /// <summary>
        /// Returns MAX(Campo)+1 from Table, e.g. 8 when the highest value is 7, and 0 when no table
        /// or no row comes back. Both names are formatted into the SQL text.
        /// </summary>
        static public int GetUltId(string Table, string Campo)
        {
            DataTable dt = new DataTable();
            string strCmd = "select max({0}) from {1}";

            strCmd = string.Format(strCmd, Campo, Table);
            dt = SingleConnect.ExecuteQueryLivre(strCmd);

            if (null != dt)
            {
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        return Util.Util.ParseInt(dt.Rows[0][0]) + 1;
                    }
                    catch (Exception ex)
                    {
                        // If parsing the maximum throws, the message and stack trace are shown in
                        // a dialog. Any answer other than OK closes the application, and 0 is
                        // returned either way.
                        dlgErroGenerico oErro = new dlgErroGenerico("Mensagem:\r\n" + ex.Message + "\r\n StackTrace:\r\n" + ex.StackTrace);
                        if (oErro.ShowDialog() != DialogResult.OK)
                        {
                            System.Windows.Forms.Application.Exit();
                        }

                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
    }
}
