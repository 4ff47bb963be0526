/*
 * Stores and looks up rows of sincronizacao_mapa_tbl, each tying a map id and an operator to a
 * date and a start and end time. Removal here is a hard DELETE, either by key or by map and
 * operator pair, and the overload taking a date delegates to the delete by key. Writes go through
 * dbWriteSinc, which inserts under a new key or updates an existing row and returns the key used.
 * dbAtualizaDtSinc later stamps data_sincronizacao.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbSincronizacaoMapa : IDBClass
    {

        private static string _tabela = "sincronizacao_mapa_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_sincronizacao_mapa={0}", id));

            return dt;
        }

        /// <summary>
        /// Returns the rows for one map slot by matching id_mapa, data, hora_inicio and hora_final
        /// with equality. The two times are passed as varchar strings and the date as a date-time
        /// value.
        /// </summary>
        public static DataTable dbGetSincronizacaoMapaByIdMapaHorario(int id_mapa, DateTime data, string HoraInicio, string HoraFim)
        {
            DataTable dt = new DataTable();
            IMyCommand Comm = dbUtil.GetMyCommand("SELECT * FROM sincronizacao_mapa_tbl sinc WHERE sinc.id_mapa=@id_mapa AND sinc.data=@data AND hora_inicio=@hora_inicio AND hora_final=@hora_final".ToString().ToLower());

            Comm.ChangeCommandType(System.Data.CommandType.Text);

            Comm.AddParameter("@id_mapa", MyDbTypes.MyInt, id_mapa);
            Comm.AddParameter("@data", MyDbTypes.MyDateTime, data);
            Comm.AddParameter("@hora_inicio", MyDbTypes.MyVarchar, HoraInicio); 
            Comm.AddParameter("@hora_final", MyDbTypes.MyVarchar, HoraFim);

            dt = SingleConnect.ExecuteQueryLivre(Comm.GetCommand());

            return dt;
        }

        /// <summary>
        /// Hard-deletes every row for this map and operator pair, whatever its date or time.
        /// </summary>
        public static void dbDeleteMapaOperadores(int id_mapa, int id_operadores)
        {
            IMyCommand Comm = dbUtil.GetMyCommand("delete from sincronizacao_mapa_tbl  WHERE id_mapa=@id_mapa and id_operador=@id_operadores".ToString().ToLower());

            Comm.ChangeCommandType(System.Data.CommandType.Text);

            Comm.AddParameter("@id_mapa", MyDbTypes.MyInt, id_mapa);
            Comm.AddParameter("@id_operadores", MyDbTypes.MyInt, id_operadores);

            SingleConnect.ExecuteCMDLivre(Comm.GetCommand(), true);
        }

        /// <summary>
        /// Returns the whole table without any filter or ordering.
        /// </summary>
        public static DataTable dbGetSincronizacaoMapa()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

            return dt;
        }

        /// <summary>
        /// Physical delete by key, so the row cannot be restored afterwards.
        /// </summary>
        public void dbDelete(int id_sincronizacao_mapa)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_sincronizacao_mapa = {0}", id_sincronizacao_mapa), true);
        }

        public int dbWrite(object[] Args)
        {
            int ID_MAPA = (int)Args[0];
            int ID_OPERADOR = (int)Args[1];
            DateTime DATA = (DateTime)Args[2];
            string HORA_INICIO = (string)Args[3];
            string HORA_FINAL = (string)Args[4];
            int ID_SINCRONIZACAO_MAPA = (int)Args[5];

            return dbWriteSinc(ID_MAPA, ID_OPERADOR, DATA, HORA_INICIO, HORA_FINAL, ID_SINCRONIZACAO_MAPA, 'X');
        }

        public int dbWriteSinc(int ID_SINCRONIZACAO_MAPA, int ID_MAPA, DateTime DATA, string HORA_INICIO, string HORA_FINAL, int ID_OPERADOR, char Acao)
        {
            StringBuilder SQL;
            // A zero key or action 'I' inserts under a key from dbUtil.GetUltId, replacing
            // whatever key was passed. Otherwise every column of the existing row is overwritten.
            if (ID_SINCRONIZACAO_MAPA == 0 || Acao == 'I')
            {
                ID_SINCRONIZACAO_MAPA = dbUtil.GetUltId(_tabela, "id_sincronizacao_mapa");
                SQL = new StringBuilder("INSERT INTO " + _tabela + " (id_sincronizacao_mapa, id_mapa, data, hora_inicio, hora_final, id_operador)");
                SQL.Append("VALUES (@id_sincronizacao_mapa, @id_mapa, @data, @hora_inicio, @hora_final, @id_operador)");
            }
            else
            {
                SQL = new StringBuilder("UPDATE " + _tabela + " SET id_mapa =  @id_mapa, data =  @data, hora_inicio =  @hora_inicio, hora_final =  @hora_final, id_operador =  @id_operador");
                SQL.Append(" WHERE id_sincronizacao_mapa = @id_sincronizacao_mapa");
            }
            // The statement is lowercased before the command is built. The parameter names added
            // below are lowercase too, so they still line up.
            IMyCommand Comm = dbUtil.GetMyCommand(SQL.ToString().ToLower());

            Comm.ChangeCommandType(System.Data.CommandType.Text);

            Comm.AddParameter("@id_sincronizacao_mapa", MyDbTypes.MyInt, ID_SINCRONIZACAO_MAPA);
            Comm.AddParameter("@id_mapa", MyDbTypes.MyInt, ID_MAPA);
            Comm.AddParameter("@data", MyDbTypes.MyDateTime, DATA);
            Comm.AddParameter("@hora_inicio", MyDbTypes.MyVarchar, HORA_INICIO);
            Comm.AddParameter("@hora_final", MyDbTypes.MyVarchar, HORA_FINAL);
            Comm.AddParameter("@id_operador", MyDbTypes.MyInt, ID_OPERADOR);

            SingleConnect.ExecuteCMDLivre(Comm.GetCommand(), true);

            // Returns the key actually used, which differs from the argument after an insert.
            return ID_SINCRONIZACAO_MAPA;
        }

        public void dbAtualizaDtSinc(int id_sincronizacao_mapa)
        {
            // Stamps data_sincronizacao for this key with the database clock.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_sincronizacao_mapa = {0}", id_sincronizacao_mapa), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_sincronizacao_mapa";
        }

        public string GetTableName()
        {
            return _tabela;
        }


        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }
    }
}
