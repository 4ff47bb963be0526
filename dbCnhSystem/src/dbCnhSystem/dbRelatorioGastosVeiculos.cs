/*
 * Names rel_gasto_veiculos_vw, keyed by id_veiculos, for the vehicle expenses report and builds
 * its filter text. Its read, write and delete members throw NotImplementedException.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;

    using dbBase;

    public class dbRelatorioGastosVeiculos : IDBClass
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
            return "rel_gasto_veiculos_vw";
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
        /// The dates bound data_realizacao inclusively in yyyy-MM-dd form, while a zero vehicle and
        /// DateTime.MinValue are left out. Example: (2, 15, MinValue, MinValue) yields '
        /// id_usuarios=2 and id_veiculos  =15', keeping the double space from the format string.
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
                strCommand += string.Format(" and data_realizacao >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }

            if (DtFin != DateTime.MinValue)
            {
                strCommand += string.Format(" and data_realizacao <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }


            return strCommand;
        }
    }
}
