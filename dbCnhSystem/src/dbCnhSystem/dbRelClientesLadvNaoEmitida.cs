/*
 * Names the rel_clientes_ladv_nao_emitida_vw view, keyed by id_processos, and builds its filter
 * condition from a user id, a process-date range and two yes/no switches. Its read, write and
 * delete members throw NotImplementedException.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;

    using dbBase;

    public class dbRelClientesLadvNaoEmitida : IDBClass
    {
        public string GetFieldExclusao()
        {
            return string.Empty;

        }
        public string GetPkName()
        {
            return "id_processos";
        }

        public string GetTableName()
        {
            return "rel_clientes_ladv_nao_emitida_vw";
        }

        public void dbDelete(int id)
        {
            throw new NotImplementedException();
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            throw new NotImplementedException();
        }

        public DataTable dbGetByID(int id)
        {
            throw new NotImplementedException();
        }

        public int dbWrite(object[] Args)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Both switches act only on the exact value "S"; any other value, including null or a
        /// lowercase s, adds nothing. Example: user 2 with both switches S and no dates yields '
        /// cod_usuarios=2 and teorico_concluido ='S' and qtd_aulas_praticas &gt; 0'.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, DateTime DtIni, DateTime DtFin,string SomenteTeoricoConcluido, string SomenteAulasPraticasCompradas)
        {
            var strCommand = string.Format(" cod_usuarios={0}", id_usuarios);

            if (DtIni != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_processo >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_processo <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }

            if (SomenteTeoricoConcluido == "S")
            {
                strCommand += string.Format(" and teorico_concluido ='{0}'", SomenteTeoricoConcluido);
            }

            if (SomenteAulasPraticasCompradas == "S")
            {
                strCommand += " and qtd_aulas_praticas > 0";
            }

            return strCommand;
        }
    }
}
