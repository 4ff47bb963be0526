/*
 * Turns on session profiling with a SET statement, then returns the SHOW PROFILES result as a
 * DataTable.
 */
using BLBase;
using dbBase;
using System.Data;


namespace blCnhSystem
{
    public static class MonitorSql
    {
        public static DataTable GetProfile()
        {
            SingleConnect.ExecuteCMDLivre("SET profiling = 1;", false);
            return SingleConnect.ExecuteQueryLivre("SHOW PROFILES;");
                        
        }
    }
}
