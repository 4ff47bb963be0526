/*
 * Contract for a per-table data class: write a row from an argument array, read or delete by
 * integer id, and report its table, key and exclusion-field names.
 */
using dbBase;
using System;
using System.Data;

namespace dbBase
{
    public interface IDBClass
    {
        int dbWrite(object[] Args);


        DataTable dbGetByID(int id);


        void dbDelete(int id, DateTime dtExclusao);


        void dbDelete(int id);


        string GetTableName();


        string GetPkName();


        string GetFieldExclusao();
    }
}
