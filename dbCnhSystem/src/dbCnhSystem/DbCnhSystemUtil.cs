/*
 * Reads the database server's current timestamp through a free-form query and returns it as a
 * DataTable.
 */
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public static class DbCnhSystemUtil
    {
        public static DataTable GetDataAtual()
        {
            return SingleConnect.ExecuteQueryLivre("select current_timestamp;");
        }
    }
}
