/*
 * Adds an agent lookup to dbModuloFinanceiro.dbAgentes as an extension method, searching
 * agentes_tbl by CPF or CNPJ, user and agent type. The receiver is not read. The one-character
 * type becomes a string, and both text arguments are escaped with EscapaSql before quoting.
 */
using System;
using System.Linq;
using dbModuloFinanceiro;
using System.Data;
using dbBase;



namespace dbCnhSystem
{
    public static class dbExtensionAgentes
    {
        public static DataTable dbGetByCpnjCpfUsuariosTp(this dbModuloFinanceiro.dbAgentes db, string CpfCnpj, int idUsuarios, char TpAgente)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from agentes_tbl WHERE cnpj_cpf='{0}' and id_usuarios={1} and tipo_agente='{2}'", EscapaSql(CpfCnpj), idUsuarios, EscapaSql(TpAgente.ToString())));

            return dtRetorno;

            
        }

        private static string EscapaSql(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
