/*
 * Names mapa_marcacao_exame_vw, keyed by id_colaboradores, and builds its filter from an optional
 * collaborator and an optional exam date. The remaining IDBClass members throw
 * NotImplementedException.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;

    using dbBase;

    public class dbRelMapaMarcacaoExame : IDBClass
    {
        public string GetFieldExclusao()
        {
            return string.Empty;

        }
        public string GetPkName()
        {
            return "id_colaboradores";
        }

        public string GetTableName()
        {
            return "mapa_marcacao_exame_vw";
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
        /// Starting from 1=1 keeps the result a valid condition when no filter applies, so each
        /// addition can begin with ' and'. Only positive collaborator ids filter; 0 and negative
        /// values are skipped. Example: (8, MinValue) gives '1=1 and id_colaboradores=8'.
        /// </summary>
        public string dbMontaQueryCustom(int IdColaboradores, DateTime DataExame)
        {
            string query = "1=1";
            
            if (IdColaboradores >0)
            {
                query += string.Format(" and id_colaboradores={0}",IdColaboradores);
            }

            if (DataExame != DateTime.MinValue)
            {
                query += string.Format(" and data_exame='{0}'", DataExame.ToString("yyyy-MM-dd"));
            }

            return query;
        }

    }
}
