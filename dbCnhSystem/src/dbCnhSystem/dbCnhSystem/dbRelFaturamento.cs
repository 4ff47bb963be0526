using System;

namespace dbCnhSystem.dbCnhSystem
{
    /// <summary>
    /// Read-only view class: delete, get by id and write throw NotImplementedException.
    /// </summary>
    public class dbRelFaturamento : dbBase.IDBClass
    {

        #region Métodos de IDBClass

        /// <summary>
        /// An empty string is returned for the exclusion field.
        /// </summary>
        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion

        #region Métodos e Funções

        ///<inheritdoc />
        ///<seealso cref="dbBase.IDBClass"/>
        public string GetPkName()
        {
            return "id_processos";
        }

        ///<inheritdoc />
        ///<seealso cref="dbBase.IDBClass"/>
        public string GetTableName()
        {
            return "rel_faturamento_vw";
        }

        ///<inheritdoc />
        ///<seealso cref="dbBase.IDBClass"/>
        public void dbDelete(int id)
        {
            throw new NotImplementedException();
        }

        ///<inheritdoc />
        ///<seealso cref="dbBase.IDBClass"/>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            throw new NotImplementedException();
        }

        ///<inheritdoc />
        ///<seealso cref="dbBase.IDBClass"/>
        public System.Data.DataTable dbGetByID(int id)
        {
            throw new NotImplementedException();
        }

        ///<inheritdoc />
        ///<seealso cref="dbBase.IDBClass"/>
        public int dbWrite(object[] Args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Retorna uma query do MySQL de Faturamento for Parametros
        /// </summary>
        /// <param name="IdOperador"> int - Id do Operador, 0 = all </param>
        /// <param name="IdProcessos">int Id do Processo, 0 = all</param>
        /// <param name="DtIni"> DateTime Data Inicial, DatetIme.MinVale = None</param>
        /// <param name="DtFim"> DateTime Data Final, DatetIme.MinVale = None</param>
        /// <returns> string </returns>
        public static string GetMQueryRelFaturamento(int IdOperador, int IdProcessos, DateTime DtIni, DateTime DtFim)
        {
            // Seeding the clause with an always-true " 1=1 " lets every filter below start with "
            // and " whatever mix of them is set, and with no filters the whole view matches.
            String msWhere = " 1=1 ";

            // Zero means no operator filter, so an id of 0 can never be selected on its own.
            if (IdOperador != 0)
            {
                msWhere += string.Format(" and id_operadores ={0}", IdOperador);
            }

            if (IdProcessos != 0)
            {
                msWhere += string.Format(" and id_processos={0}", IdProcessos);
            }

            if (DtIni != DateTime.MinValue)
            {
                // Both bounds compare date(data_venda), so the time of day is dropped and the
                // range is inclusive on whole days: DtIni 2024-03-05 14:30 and DtFim the same
                // value match every sale on 2024-03-05.
                msWhere += String.Format(" and date(data_venda)>='{0}'", DtIni.ToString("yyyy-MM-dd"));

            }

            if (DtFim != DateTime.MinValue)
            {

                msWhere += String.Format(" and date(data_venda)<='{0}'", DtFim.ToString("yyyy-MM-dd"));
            }

            return msWhere;
        }
        #endregion
    }
}
