using System;
using System.Linq;
using System.Data;

namespace dbBase
{
    /// <summary>
    /// Reads a record's exclusion mark and clears it, using the names that the IDBClass reports.
    /// </summary>
    public static class dbReativacao
    {
        /// <summary>
        /// Retorna o nome real da tabela implementada (levando em conta atributo personalizado na classe que representa a Tabela)
        /// </summary>
        /// <param name="Db">Classe de acesso a dados que representa a tabela</param>
        /// <returns></returns>
        private static string GetTableName(IDBClass Db)
        {
            string TableName = Db.GetTableName();

            //verifica se a classe de Banco de Dados possui o atributo personalizado 
            //TableRealName (que indica o nome real da tabela)
            if (Db.GetType().IsDefined(typeof(Util.Annotations.TableRealName), true))
            {
                TableName = ((Util.Annotations.TableRealName)(Db.GetType().GetCustomAttributes(typeof(Util.Annotations.TableRealName), true))[0]).RealName;
            }

            return TableName;
        }

        /// <summary>
        /// Obtem informações a respeito de registro excluído em uma tabela 
        /// </summary>
        /// <param name="dbCl">Classe de acesso a dados que representa a tabela</param>
        /// <param name="PkValue">PK do registro</param>
        /// <param name="QueryAdicional">Filtro adicional</param>
        /// <returns></returns>
        public static DataTable Get(IDBClass dbCl, int PkValue, string QueryAdicional)
        {
            // When the class has an exclusion field, only records where that field is set are
            // returned. Otherwise any record with the PK is returned.
            string query =
                "select * from " + GetTableName(dbCl) + " where " + dbCl.GetPkName() + " = " + PkValue.ToString();

            if (!String.IsNullOrEmpty(dbCl.GetFieldExclusao()))
                query += " and " + dbCl.GetFieldExclusao() + " is not null ";

            if (!String.IsNullOrEmpty(QueryAdicional))
                query += " and " + QueryAdicional;
            return SingleConnect.ExecuteQueryLivre(query);
        }

        /// <summary>
        /// reativa um registro
        /// </summary>
        /// <param name="dbCl">Classe de acesso a dados que representa a tabela</param>
        /// <param name="PkValue">PK do registro</param>
        /// <param name="QueryAdicional">Filtro adicional</param>
        public static bool Reativa(IDBClass dbCl, int PkValue, string QueryAdicional)
        {
            // Reactivation sets the exclusion field to null. GetFieldExclusao must return a column
            // name, because it is used here without a check.
            string query =
                "update " + GetTableName(dbCl) + " set " + dbCl.GetFieldExclusao() + " = null" + " where " + dbCl.GetPkName() + " = " + PkValue.ToString();

            if (!String.IsNullOrEmpty(QueryAdicional))
                query += " and " + QueryAdicional;

            return SingleConnect.ExecuteCMDLivre(query, true);
        }

    }
}
