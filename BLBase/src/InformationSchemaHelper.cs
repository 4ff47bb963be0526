/*
 * Reads schema metadata through dbInformationSchemasHelper and turns each returned DataTable into
 * a plain list of view names, of name/type field pairs, or of field sizes, each taken by position
 * from the first columns of every row.
 */
using System;
using System.Collections.Generic;
using dbBase;
using Util;
using System.Data;

namespace BLBase
{
    public class InformationSchemaHelper
    {
        public List<String> GetViews(String DataBase) 
        {
            List<String> l = new List<string>(); 
            foreach(DataRow dr  in dbInformationSchemasHelper.GetViews(DataBase).Rows)
            {
                l.Add(Util.Util.ParseString(dr[0]));
            }
            return l;
        }

        public List<dbField> GetFields(String Table, String DataBase) 
        {
            List<dbField> l = new List<dbField>();
            foreach(DataRow dr  in dbInformationSchemasHelper.GetFields(Table, DataBase).Rows)
            {
                // Column 0 is read as the field name and column 1 as its type.
                l.Add(new dbField(Util.Util.ParseString(dr[0]), Util.Util.ParseString(dr[1])));
            }
            return l;
        }

        public static List<int> GetSizeFields(List<string> Fields, String Table, String DataBase)
        {
            List<int> l = new List<int>();
            // An empty field list returns an empty list without querying the database.
            if (Fields.Count > 0)
            {
                foreach (DataRow dr in dbInformationSchemasHelper.GetSizeFields(Fields, Table, DataBase).Rows)
                {
                    l.Add(Util.Util.ParseInt(dr[0]));
                }
            }
            return l;
        }
    }
}
