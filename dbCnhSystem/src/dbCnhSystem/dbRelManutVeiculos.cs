/*
 * Gives report code the rel_manut_veiculos_vw view and id_veiculos as its key through the IDBClass
 * metadata. dbMontaQueryAdicional builds the condition text for vehicle maintenance reports.
 */
using System;
using dbBase;
using System.Data;

namespace dbCnhSystem
{
    public class dbRelManutVeiculos : IDBClass
    {

        #region IDBClass Members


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
            return "rel_manut_veiculos_vw";
        }

        #endregion

        #region IDBClass Members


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

        #endregion

        /// <summary>
        /// Starts with cod_usuario, not id_usuarios. It adds a vehicle filter when the id is
        /// nonzero, and day bounds on data_realizacao when a date is not DateTime.MinValue. For
        /// example, (4, 0, MinValue, MinValue) gives just " cod_usuario=4". Dates are written as
        /// yyyy-MM-dd, which drops any time of day.
        /// </summary>
        public string dbMontaQueryAdicional(int id_usuarios, int id_veiculos, DateTime DtIni, DateTime DtFin)
        {
            string SqlAdicional;

            SqlAdicional = string.Format(" cod_usuario={0}", id_usuarios);

            if (id_veiculos != 0)
            {
                SqlAdicional = SqlAdicional + string.Format(" and id_veiculos  ={0}", id_veiculos);
            }
            if (DtIni != DateTime.MinValue)
            {
                SqlAdicional = SqlAdicional + string.Format(" and data_realizacao >='{0}'", DtIni.ToString("yyyy-MM-dd"));
            }
            if (DtFin != DateTime.MinValue)
            {
                SqlAdicional = SqlAdicional + string.Format(" and data_realizacao <='{0}'", DtFin.ToString("yyyy-MM-dd"));
            }
            return SqlAdicional;
        }

    }

    

    
}
