/*
 * Names the rel_formas_divulgacao_vw view, keyed by id_servicos, and turns report filters into a
 * condition string that starts with id_usuarios. Its read, write and delete members throw
 * NotImplementedException.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;

    using dbBase;

    public class dbRelFormasDivulgacao : IDBClass
    {
        public string GetFieldExclusao()
        {
            return string.Empty;

        }
        public string GetPkName()
        {
            return "id_servicos";
        }

        public string GetTableName()
        {
            return "rel_formas_divulgacao_vw";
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
        /// "T" for categoria_pretendida means no category filter, tipo_processo is skipped when
        /// null or empty, and the dates bound data_processo inclusively. Example: user 1, service
        /// 0, category B and an empty type give ' id_usuarios=1 and categoria_pretendida  ='B''.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_servicos, DateTime DtIni, DateTime DtFin, string tipo_processo, string categoria_pretendida)
        {
            var strCommand = string.Format(" id_usuarios={0}", id_usuarios);

            if (id_servicos != 0)
            {
                strCommand += string.Format(" and id_servicos  ={0}", id_servicos);
            }

             // A null category is not equal to "T", so it becomes a match against an empty string.
             if (categoria_pretendida !="T")
            {
                strCommand += string.Format(" and categoria_pretendida  ='{0}'", (categoria_pretendida ?? string.Empty).Replace("'", "''"));
            }

             if (!string.IsNullOrEmpty(tipo_processo))
             {
                 strCommand += string.Format(" and tp_processo  ='{0}'", tipo_processo.Replace("'", "''"));
             }

            if (DtIni != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_processo >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_processo <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }


            return strCommand;
        }
    }
}
