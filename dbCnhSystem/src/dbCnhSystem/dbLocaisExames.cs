/*
 * Maintains rows of exames_local_tbl, each holding a municipality id and a description. dbWrite
 * unpacks three positional values, and dbWriteSinc inserts or updates and returns the id used.
 * dbGetExamesLocalByIdMunicipio filters by municipality, where 0 means no filter.
 */
using System;
using System.Data;
using System.Text;
using dbBase;


namespace dbCnhSystem
{
    public class dbLocaisExames : IDBClass
    {
        /// <summary>
        /// Used by every query here; GetTableName reports exames_local_vw instead.
        /// </summary>
        private static string _tabela = "exames_local_tbl";

        #region Eventos

        public DataTable dbGetByID(int id)
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_exames_local={0}", id));
            return retorno;
        }

        public static DataTable dbGetExamesLocal()
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return retorno;
        }

        public void dbDelete(int id_exames_local)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_exames_local = {0}", id_exames_local), true);
        }

        /// <summary>
        /// Delegates to the single-argument overload, so the row is deleted outright.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        /// <summary>
        /// Args order is location id, municipality id, description. The two ids must be boxed ints
        /// or the cast throws.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var id_exames_local = (int)Args[0];
            var id_municipios_local = (int)Args[1];
            var descricao = (string)Args[2];
            return dbWriteSinc(id_exames_local,id_municipios_local,descricao,'X');
        }

        public int dbWriteSinc(int ID_EXAMES_LOCAL, int ID_MUNICIPIOS_LOCAL, string DESCRICAO,char Acao)
        {
            StringBuilder SQLUpdate;


            // Id 0 or action 'I' inserts under a newly fetched id, which is what the method
            // returns. With a nonzero id and 'X', the municipality and description of that row are
            // overwritten.
            if (ID_EXAMES_LOCAL == 0 || Acao == 'I')
            {
                ID_EXAMES_LOCAL = dbUtil.GetUltId(_tabela, "id_exames_local");


                SQLUpdate = new StringBuilder("INSERT INTO "+ _tabela +" (id_exames_local, id_municipios_local, descricao)");
                SQLUpdate.Append("VALUES (@id_exames_local, @id_municipios_local, @descricao)");
            }
            else
            {

                SQLUpdate = new StringBuilder("UPDATE " + _tabela + " SET id_municipios_local =  @id_municipios_local, descricao =  @descricao");
                SQLUpdate.Append(" WHERE id_exames_local = @id_exames_local");
            }

            // The statement is lowercased before binding; every parameter name is lowercase, so
            // they still match.
            IMyCommand SQLCmd = dbUtil.GetMyCommand(SQLUpdate.ToString().ToLower());
            SQLCmd.ChangeCommandType(CommandType.Text);
            SQLCmd.AddParameter("@id_exames_local", MyDbTypes.Int, ID_EXAMES_LOCAL);
            SQLCmd.AddParameter("@id_municipios_local", MyDbTypes.Int, ID_MUNICIPIOS_LOCAL);
            SQLCmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            SingleConnect.ExecuteCMDLivre(SQLCmd.GetCommand(), true);

            return ID_EXAMES_LOCAL;
        }

        /// <summary>
        /// Stamps data_sincronizacao with the database clock for one row.
        /// </summary>
        public void dbAtualizaDtSinc(int id_exames_local)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_exames_local = {0}", id_exames_local), true);
        }

        public string GetPkName()
        {
            return "id_exames_local";
        }

        public string GetTableName()
        {
            return "exames_local_vw";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion


        /// <summary>
        /// Retorna os locais de um municipio
        /// </summary>
        /// <param name="id_municipio"></param>
        /// <returns></returns>
        public static DataTable dbGetExamesLocalByIdMunicipio(int id_municipio)
        {
            var retorno = new DataTable();
            // An id of 0 returns every row. Any other value lists only rows whose
            // id_municipios_local equals it: 3 gives "... where id_municipios_local = 3".
            retorno = SingleConnect.ExecuteQueryLivre(id_municipio==0? "select * from " + _tabela : "select * from " + _tabela+" where id_municipios_local = "+id_municipio);
            return retorno;
        }


    }
}
