/*
 * Adds a lookup of one agent by CPF/CNPJ, user and agent type to AgentesControl. It parses the
 * first row with that control, or returns an empty Agentes when nothing matches.
 */
using BlModuloFinanceiro;
using dbModuloFinanceiro;
using System.Data;
using Util;
using dbCnhSystem;

namespace blCnhSystem
{
    public static class ExtensionAgentes
    {
        public static Agentes GetByCpnjCpfUsuariosTp(this AgentesControl ag, string CpfCnpj, int id_usuarios, char TpAgente)
        {
            Agentes _Agente = new Agentes();
            DataTable dt = dbExtensionAgentes.dbGetByCpnjCpfUsuariosTp(new dbAgentes(false),CpfCnpj, id_usuarios, TpAgente);
            if (dt.Rows.Count == 0)
                return new Agentes();
            _Agente = (Agentes)ag.ParseSingleRowDataTable(dt.Rows[0]);
            return _Agente;
        }
    }
}
