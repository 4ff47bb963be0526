using System;
using System.Linq;
using dbBase;
using System.Data;

namespace dbIxleTo
{
    public partial class dbNacionalidades : IDBClass 
    {
        /// <summary>
        /// GetTableName returns this same physical table.
        /// </summary>
        private static String _tabela = "nacionalidades_tbl";

        #region IDBClass Members

        public System.Data.DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_nacionalidades={0}", id));
        }


        public static System.Data.DataTable dbGetNacionalidades()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }


        /// <summary>
        /// Args is positional: id, description. Writing goes through dbWriteSinc with 'X', so
        /// insert or update is chosen by whether the id is zero.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            Int32 @ID_NACIONALIDADES = (Int32)Args[0];
            String @DESCRICAO = (String)Args[1];

            return dbWriteSinc(@ID_NACIONALIDADES, @DESCRICAO, 'X');

        }

        #endregion
        #region IDBClass Members

        /// <summary>
        /// The deletion timestamp is ignored and the single-argument delete is used.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        #endregion

        #region IDBClass Members


        public string GetTableName()
        {
            return _tabela;
        }

        public string GetPkName()
        {
            return "id_nacionalidades";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion
    }
}
