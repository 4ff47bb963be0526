/*
 * Reads the configuration rows of configuracoes_sis_tbl, decrypting each stored column on the
 * server with AES_DECRYPT under the caller's key. id_sistema is cast to a signed number and the
 * ReadOnly lists to text.
 */
using System.Data;

namespace dbBase
{
    public class DbConfiguracoesSis
    {
        public static DataTable dbGet(string Chave)
        {
            // The key is escaped because it is placed inside single-quoted literals.
            string chave = dbFunction.EscapaLiteral(Chave);
            string cmd = @"select id_configuracoes_sis,";
            cmd += "cast(AES_DECRYPT(id_sistema,'" + chave + "') as signed) id_sistema, ";
            cmd += "cast(AES_DECRYPT(ReadOnlyUsuarios,'" + chave + "') as char) ReadOnlyUsuarios, ";
            cmd += "cast(AES_DECRYPT(ReadOnlyGruposOperadores,'" + chave + "')as char) ReadOnlyGruposOperadores, ";
            cmd += "cast(AES_DECRYPT(ReadOnlyOperadores,'" + chave + "')as char) ReadOnlyOperadores ";
            cmd += "from  configuracoes_sis_tbl";

            return SingleConnect.ExecuteQueryLivre(cmd);
        }
    }
}
