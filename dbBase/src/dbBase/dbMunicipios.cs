/*
 * Reads and writes municipality records. Reads select from municipios_vw with the integer id
 * formatted into the SQL, while delete, write and the sync-date update call stored procedures
 * through IMyCommand and SingleConnect. dbWrite unpacks a positional argument array into
 * dbWriteSinc, which hands back the id it was given rather than one reported by the database.
 */
using System;
using System.Text;
using Util;
using System.Data;

namespace dbBase
{
    public class dbMunicipios : IDBClass
    {
        private static string _tabela = "municipios_vw";

        #region IDBClass Members

        public DataTable dbGetByID(Int32 id)
        {
            DataTable dt = new DataTable();
            string strSql = string.Format(@"select * from " + _tabela + " WHERE id_municipios={0}", id);

            dt = SingleConnect.ExecuteQueryLivre(strSql);

            return dt;
        }

        public static DataTable dbGetMunicipios()
        {
            DataTable dt = new DataTable();
            string strSql = @"select * from " + _tabela;
         
            dt = SingleConnect.ExecuteQueryLivre(strSql);

            return dt;
        }

        public void dbDelete(Int32 id_municipios)
        {
            string strSql = "delete_municipios_sp";
            IMyCommand cmdDB;

            cmdDB = dbUtil.GetMyCommand(strSql);
            cmdDB.AddParameter("vid_municipios", MyDbTypes.Integer, id_municipios);
            // The delete procedure also takes an exclusion date. It is always sent as null here,
            // including when called from the overload that receives a date.
            cmdDB.AddParameter("data_exclusao", MyDbTypes.Date, null);
            SingleConnect.ExecuteCMDLivre(cmdDB.GetCommand(), true);

        }

        public Int32 dbWrite(object[] Args)
        {
            Int32 ID_MUNICIPIOS = (Int32)Args[0];
            string MUNICIPIO = (string)Args[1];
            // Args is positional: [0] is the Int32 id, [1] the string name and [2] a single char
            // for UF. Other boxed types throw InvalidCastException.
            char UF = (char)Args[2];
           

            return dbWriteSinc(ID_MUNICIPIOS, MUNICIPIO, UF, 'X');

        }

        public Int32 dbWriteSinc(Int32 ID_MUNICIPIOS, string MUNICIPIO, char UF, char Acao)
        {
            IMyCommand cmdDB;
            StringBuilder strSql = new StringBuilder("write_municipios_sp");

            cmdDB = dbUtil.GetMyCommand(strSql.ToString());

            cmdDB.AddParameter("vid_municipios", MyDbTypes.Integer, ID_MUNICIPIOS);
            cmdDB.AddParameter("vmunicipio", MyDbTypes.VarChar, MUNICIPIO);
            cmdDB.AddParameter("vuf", MyDbTypes.Char, UF);
            // Only the id, name and UF are sent, and no output parameter is declared.
            SingleConnect.ExecuteCMDLivre(cmdDB.GetCommand(), true);
            // The returned id is the caller's input, unchanged, because the procedure is given no
            // way to report one.
            return ID_MUNICIPIOS;

        }

        public void dbAtualizaDtSinc(Int32 id_municipios)
        {
            // The sync stamp is set by this stored procedure rather than by an update statement on
            // the view.
            string strSql = "update_dt_sinc_municipios_sp";
            IMyCommand cmdDB;

            cmdDB = dbUtil.GetMyCommand(strSql);
            cmdDB.AddParameter("vid_municipios", MyDbTypes.Integer, id_municipios);
            SingleConnect.ExecuteCMDLivre(cmdDB.GetCommand(), true);
        }

        #endregion

        public void dbDelete(Int32 id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        #region IDBClass Members


        public string GetTableName()
        {
            return _tabela;
        }

        public string GetPkName()
        {
            return "id_municipios";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion
    }
}
