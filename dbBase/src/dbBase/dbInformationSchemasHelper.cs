/*
 * Queries information_schema for one schema's view names, column names and types, and column
 * sizes. Each name is escaped into a single-quoted literal, and the query runs through
 * SingleConnect.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace dbBase
{
     public class dbInformationSchemasHelper
     {
         public static DataTable GetViews(string DataBase)
         {
             string strCmd = @"SELECT 
	                        table_name 
                        FROM information_schema.VIEWS
	                        WHERE table_schema='{0}'";

             // The name is trimmed before escaping, so leading or trailing spaces do not affect
             // the match.
             strCmd = String.Format(strCmd, dbFunction.EscapaLiteral(DataBase.Trim()));
             return SingleConnect.ExecuteQueryLivre(strCmd);
         }

         public static DataTable GetFields(string Table, string Database)
         {
             string strCmd = @"SELECT 
	                            column_name,
	                            data_type 
                            FROM  information_schema.COLUMNS 
	                            WHERE table_name='{0}' and table_schema='{1}' order by ORDINAL_POSITION";
             // Columns come back in table order, by ORDINAL_POSITION.
             strCmd = String.Format(strCmd, dbFunction.EscapaLiteral(Table.Trim()), dbFunction.EscapaLiteral(Database.Trim()));
             return SingleConnect.ExecuteQueryLivre(strCmd);
         }

         public static DataTable GetSizeFields(List<string> Fields,string Table, string Database)
         {
             string fields =string.Empty;
             // Builds a comma-separated list of escaped, quoted names, so [nome, cpf] gives
             // 'nome','cpf'.
             for (int i = 0; i < Fields.Count; i++)
             {
                 fields += "'" + dbFunction.EscapaLiteral(Fields[i]) + "'";
                 if (i < Fields.Count-1) { fields += ","; }

             }
 
             // Returns one unnamed column holding the character length for text types and the
             // numeric precision otherwise. Rows follow the table's column order, not the order of
             // Fields, and names that are not found yield no row.
             string strCmd = @"SELECT 
                            COALESCE(character_maximum_length,numeric_precision)
                           FROM  information_schema.COLUMNS 
                        WHERE table_name='{0}' AND column_name IN ({1}) and table_schema='{2}' ORDER BY ORDINAL_POSITION";

             strCmd = String.Format(strCmd, dbFunction.EscapaLiteral(Table.Trim()),fields,dbFunction.EscapaLiteral(Database.Trim()));
             return SingleConnect.ExecuteQueryLivre(strCmd);
         }

     }
}
