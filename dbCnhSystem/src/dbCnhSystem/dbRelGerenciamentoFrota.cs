/*
 * Names rel_gerenciamento_frota_vw, keyed by id_veiculos, for the fleet management report. It
 * builds that report's condition from the user, the vehicle and an inclusive date range on the
 * data column. Its other IDBClass members throw NotImplementedException.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;

    using dbBase;

    public class dbRelGerenciamentoFrota : IDBClass
    {
        public string GetFieldExclusao()
        {
            return string.Empty;

        }
        public string GetPkName()
        {
            return "id_veiculos";
        }

        public string GetTableName()
        {
            return "rel_gerenciamento_frota_vw";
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
        /// A zero vehicle or DateTime.MinValue leaves that filter out, so (4, 0, MinValue,
        /// MinValue) returns just ' id_usuarios=4'. A start date that is set adds data &gt;= that
        /// day in yyyy-MM-dd form.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_veiculos, DateTime DtIni, DateTime DtFin)
        {
            var strCommand = string.Format(" id_usuarios={0}", id_usuarios);

            if (id_veiculos != 0)
            {
                strCommand += string.Format(" and id_veiculos  ={0}", id_veiculos);
            }

            if (DtIni != DateTime.MinValue)
            {
                strCommand += string.Format(" and data >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                strCommand += string.Format(" and data <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }


            return strCommand;
        }
    }
}
