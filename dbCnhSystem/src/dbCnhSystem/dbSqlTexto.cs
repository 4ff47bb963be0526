/*
 * Doubles backslashes, then single quotes, for quoted SQL literals, so it's becomes it''s; null
 * stays null.
 */
namespace dbCnhSystem
{
    internal static class dbSqlTexto
    {
        public static string Escapa(string valor)
        {
            if (valor == null)
            {
                return null;
            }
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
