/*
 * Stores map ("mapas") records that tie a user and a room to a date range in `mapas_tbl`, and
 * stamps `data_hora_ultima_alteracao` whenever a map is written. `dbWrite` unpacks a positional
 * argument array for `dbWriteSinc`, which inserts or updates and returns the key.
 * `AtualizaUltimaAlteracao` refreshes only the timestamp. Period queries find maps either by exact
 * room and dates or by any overlap with a range. `GetTableName` reports the view `vi_mapas_salas`,
 * while every query and command here uses the table.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
    public partial class dbMapas : IDBClass
    {

        private static string _tabela = "mapas_tbl";

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable d = new DataTable();
            string sSql = string.Format("select * from " + _tabela + " WHERE id_mapas={0}", id);
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        public static DataTable dbGetMapas()
        {
            DataTable d = new DataTable();
            string sSql = "select * from " + _tabela;
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        public void dbDelete(int id_mapas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_mapas = {0}", id_mapas), true);
        }
        /// <summary>
        /// The date is ignored and the map row is physically deleted.
        /// </summary>
        public void dbDelete(int id_mapas, DateTime data_hora_exclusao)
        {
            dbDelete(id_mapas);
        }

        public int dbWrite(object[] Args)
        {


            // Needs at least 7 entries; each unboxing cast requires the exact type, and index 6
            // supplies the room for `id_salas`.
            int ID_MAPAS = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            DateTime DATA_INICIO = (DateTime)Args[2];
            DateTime DATA_FIM = (DateTime)Args[3];
            int ID_OPERADORES_CADASTRO = (int)Args[4];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[5];
            int ID_SALA = (int)Args[6];


            int ItemReturn = dbWriteSinc(ID_MAPAS, ID_USUARIOS, DATA_INICIO, DATA_FIM, ID_OPERADORES_CADASTRO, DATA_HORA_INCLUSAO, ID_SALA, 'X');
            return ItemReturn;
        }

        public int dbWriteSinc(int ID_MAPAS, int ID_USUARIOS, DateTime DATA_INICIO, DateTime DATA_FIM, int ID_OPERADORES_CADASTRO, DateTime DATA_HORA_INCLUSAO, int ID_SALA, char Acao)
        {
            System.Text.StringBuilder sSql;
            // A zero id or action 'I' inserts a row keyed by the value from `dbUtil.GetUltId`,
            // discarding any id that was passed in.
            if (ID_MAPAS == 0 || Acao == 'I')
            {
                ID_MAPAS = dbUtil.GetUltId(_tabela, "id_mapas");

                sSql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_mapas, id_usuarios, data_inicio, data_fim, id_operadores_cadastro, data_hora_inclusao, id_salas,data_hora_ultima_alteracao)");
                // The last-change time is set by the database clock, not by a parameter, on both
                // insert and update.
                sSql.Append("VALUES (@id_mapas, @id_usuarios, @data_inicio, @data_fim, @id_operadores_cadastro, @data_hora_inclusao, @id_salas,current_timestamp)");
            }
            else
            {
                sSql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, data_inicio =  @data_inicio, data_fim =  @data_fim, id_operadores_cadastro =  @id_operadores_cadastro, data_hora_inclusao =  @data_hora_inclusao, id_salas = @id_salas,data_hora_ultima_alteracao=current_timestamp");
                sSql.Append(" WHERE id_mapas = @id_mapas");
            }

            IMyCommand mCommand = dbUtil.GetMyCommand(sSql.ToString().ToLower());
            mCommand.ChangeCommandType(CommandType.Text);

            mCommand.AddParameter("@id_mapas", MyDbTypes.Int, ID_MAPAS);
            mCommand.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            mCommand.AddParameter("@data_inicio", MyDbTypes.DateTime, DATA_INICIO);
            mCommand.AddParameter("@data_fim", MyDbTypes.DateTime, DATA_FIM);
            mCommand.AddParameter("@id_operadores_cadastro", MyDbTypes.Int, ID_OPERADORES_CADASTRO);
            mCommand.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            mCommand.AddParameter("@id_salas", MyDbTypes.Int, ID_SALA);

            SingleConnect.ExecuteCMDLivre(mCommand.GetCommand(), true);


            // Returns the generated key on insert or the caller's key on update.
            return ID_MAPAS;
        }

        public static void AtualizaUltimaAlteracao(int id_mapas)
        {
            // Changes only the timestamp, leaving the map's other fields as they are.
            IMyCommand mCommand = dbUtil.GetMyCommand("update " + _tabela + " set data_hora_ultima_alteracao = current_timestamp where id_mapas = @id_mapas");
            mCommand.ChangeCommandType(CommandType.Text);

            mCommand.AddParameter("@id_mapas", MyDbTypes.Int, id_mapas);


            SingleConnect.ExecuteCMDLivre(mCommand.GetCommand(), true);
        }

        public void dbAtualizaDtSinc(int id_mapas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_mapas = {0}", id_mapas), true);
        }

        public string GetPkName()
        {
            return "id_mapas";
        }

        public string GetTableName()
        {
            return "vi_mapas_salas";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Obtem os mapas cadastrados para a sala e o periodo informados
        /// </summary>
        public static DataTable dbGetByPeriodoSala(int id_salas, DateTime data_inicio, DateTime data_fim)
        {
            DataTable d = new DataTable();
            // Both dates must match exactly; they are formatted as yyyy-MM-dd, so any time of day
            // is dropped.
            string sSql = string.Format("select * from " + _tabela + " WHERE id_salas={0} and data_inicio='{1}' and data_fim='{2}'", id_salas, data_inicio.ToString("yyyy-MM-dd"), data_fim.ToString("yyyy-MM-dd"));
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        /// <summary>
        /// Obtem os mapas cujo periodo se sobrepoe ao periodo informado
        /// </summary>
        public static DataTable dbGetByPeriodo( DateTime data_inicio, DateTime data_fim)
        {
            DataTable d = new DataTable();
            // Matches any map that overlaps the range. For a map running from day 10 to day 20, a
            // query from day 15 to day 30 matches on its start, one from day 5 to day 12 matches
            // on its end, and one from day 5 to day 25 matches because it encloses the map.
            string sSql = string.Format("select * from " + _tabela + " where " +
                "('{0}'  BETWEEN data_inicio AND data_fim OR " +
                "'{1}' BETWEEN data_inicio AND data_fim) OR" +
                "('{0}'<=data_inicio AND '{1}'>=data_fim)", data_inicio.ToString("yyyy-MM-dd"), data_fim.ToString("yyyy-MM-dd"));
            d = SingleConnect.ExecuteQueryLivre(sSql);
            return d;
        }

        internal void dbDeleteBySala(int id_salas)
        {
            // Removes every map of the given room in one statement.
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_salas = {0}", id_salas), true);
        }
    }
}
