/*
 * Reads and writes operator profiles in the same way as dbOperadores: lookups format SQL over
 * grupos_operadores_vw and return DataTables through SingleConnect, while writes, deletes and
 * sync-date updates call stored procedures through dbUtil.GetMyCommand. Several lookups hide rows
 * whose data_hora_exclusao is set, while dbGetGruposOperadoresByIdInativo,
 * dbGetPerfiOperadoresSinc and dbGetGrupoPadraoUsuario return rows whatever their exclusion date.
 * dbWrite unpacks a positional array into dbWriteSinc, which returns the id reported by the
 * procedure.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;


namespace dbLayer
{
    /// <summary>
    /// Classe de acesso a dados de Perfis de Operadores
    /// </summary>
    public class dbPerfisOperadores : IDBClass
    {
        /// <summary>
        /// Active profile by id in any system; an empty table means missing or deleted.
        /// </summary>
        public static DataTable dbGetGruposOperadoresById(int id_grupos_operadores)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from grupos_operadores_vw where id_grupos_operadores={0} and data_hora_exclusao is null"
                                        ,id_grupos_operadores);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Adds a system check, so a profile of another system gives an empty table.
        /// </summary>
        public static DataTable dbGetGruposOperadoresById(int id_grupos_operadores,int id_sistemas)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from grupos_operadores_vw where id_grupos_operadores={0} and data_hora_exclusao is null and id_sistemas={1}"
                                        , id_grupos_operadores,id_sistemas);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Same lookup without the exclusion filter, so deleted profiles come back too.
        /// </summary>
        public static DataTable dbGetGruposOperadoresByIdInativo(int id_grupos_operadores)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from grupos_operadores_vw where id_grupos_operadores={0}"
                                        , id_grupos_operadores);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Active profiles of one system.
        /// </summary>
        public static DataTable dbGetGruposOperadores(int id_programa)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from grupos_operadores_vw where data_hora_exclusao is null and id_sistemas = {0}"
                                        , id_programa);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Profiles pending synchronisation, with the same test as dbOperadores.dbGetSinc:
        /// never-synced rows compare against data_ultima_alteracao-1 and are included, as are rows
        /// changed after their last sync.
        /// </summary>
        public static DataTable dbGetPerfiOperadoresSinc()
        {
            DataTable dt = new DataTable();

            string sql = "select * from grupos_operadores_vw\t"+
                         "where coalesce(data_sincronizacao,data_ultima_alteracao-1)<data_ultima_alteracao";

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;

        }

        /// <summary>
        /// Fills the grupos_operadores_vw table of Ds; 'S' keeps deleted rows, and a 0 bound leaves
        /// that side open, so etpIni 5 and etpFin 0 gives ids from 5 up.
        /// </summary>
        public static void dbdsGetPerfiOperadores(DataSet Ds, int etpIni, int etpFin, char IncluiInativos)
        {
            string sql = "select * from grupos_operadores_vw where ";

            sql += " (data_hora_exclusao is null or '{0}' = 'S') ";
            sql += " and (id_grupos_operadores >={1} or {1} =0) and  (id_grupos_operadores <={2} or {2} =0)";
            sql = string.Format(sql, IncluiInativos, etpIni, etpFin);

            SingleConnect.dsExecuteQueryLivre(sql, Ds, "grupos_operadores_vw");

        }



        /// <summary>
        /// Unlike dbOperadores.dbGetByID, this one hides deleted profiles.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from grupos_operadores_vw where id_grupos_operadores={0} and data_hora_exclusao is null"
                                        , id);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Profiles of a user with padrao 'S'; the query checks neither data_hora_exclusao nor
        /// system, so several rows may come back.
        /// </summary>
        public static DataTable dbGetGrupoPadraoUsuario(int IdUsuaruio)
        {
            DataTable dt = new DataTable();
            string sql = String.Format("select * from grupos_operadores_vw where id_usuarios={0} and padrao ='S'"
                                        , IdUsuaruio);

            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        /// <summary>
        /// Deletion is left to delete_grupos_operadores_sp, with the date passed through
        /// Util.PreparaNull.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            string Query = "delete_grupos_operadores_sp";
            IMyCommand com = dbUtil.GetMyCommand(Query);

            com.AddParameter("vid_grupos_operadores", MyDbTypes.Integer, id);
            com.AddParameter("data_exclusao", MyDbTypes.Date, Util.Util.PreparaNull(dtExclusao));
            SingleConnect.ExecuteCMDLivre(com.GetCommand(), true);
        }

        /// <summary>
        /// Passes DateTime.MinValue as the exclusion date.
        /// </summary>
        public void dbDelete(int id)
        {
            dbDelete(id, DateTime.MinValue);
        }


        /// <summary>
        /// Saves a profile through write_grupos_operadores_sp and returns the id from vidretorno;
        /// unlike the operator write, descricao is added without a length and no permissions are
        /// copied.
        /// </summary>
        public int dbWriteSinc(int id_grupos_operadores,
                              string descricao,
                              int id_sistemas,
                              char desenvolvedor,
                              char Acao, 
                              int id_usuarios,
                              char Padrao)
        {
            IMyCommand com;
            StringBuilder Query = new StringBuilder("write_grupos_operadores_sp");
            com = dbUtil.GetMyCommand(Query.ToString());

            com.AddParameter("vid_grupos_operadores", MyDbTypes.Integer, id_grupos_operadores);
            com.AddParameter("vid_sistemas", MyDbTypes.Integer, id_sistemas);
            com.AddParameter("vdescricao", MyDbTypes.VarChar, descricao);
            com.AddParameter("vdesenvolvedor", MyDbTypes.Char, desenvolvedor);
            com.AddParameter("vid_usuarios", MyDbTypes.Integer, id_usuarios);
            com.AddParameter("vpadrao", MyDbTypes.Char, Padrao);
            com.AddParameter("vacao", MyDbTypes.Char, Acao);
            com.AddParameter("vidretorno", MyDbTypes.Integer, System.Data.ParameterDirection.Output);

            SingleConnect.ExecuteCMDLivre(com.GetCommand(), true);
            id_grupos_operadores = Util.Util.ParseInt(com.GetParameterValues("@vidretorno"));

            return id_grupos_operadores;
        }

        /// <summary>
        /// Args order is id, description, system, developer flag, user, padrao. Acao 'N' is
        /// supplied here and goes between developer flag and user only in the dbWriteSinc call.
        /// Each cast needs the exact type.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int id_grupos_operadores = (int)Args[0];
            string Descricao = (string)Args[1];
            int ID_SISTEMAS = (int)Args[2];
            char DESENVOLVEDOR = (char)Args[3];
            int ID_USUARIOS = (int)Args[4];
            char Padrao = (char)Args[5];

            return dbWriteSinc(id_grupos_operadores,
                                Descricao,
                                ID_SISTEMAS,
                                DESENVOLVEDOR,
                                'N',
                                ID_USUARIOS,
                                Padrao);
        }

        /// <summary>
        /// Calls update_dt_sinc_grupos_operadores_sp for one profile.
        /// </summary>
        public void dbAtualizaDtSinc(int id_grupos_operadores)
        {
            string Query = "update_dt_sinc_grupos_operadores_sp";
            IMyCommand com = dbUtil.GetMyCommand(Query);

            com.AddParameter("vid_grupos_operadores", MyDbTypes.Integer, id_grupos_operadores);
            SingleConnect.ExecuteCMDLivre(com.GetCommand(), true);
        }

        /// <summary>
        /// Name of the view, key column and exclusion column that the queries in this class use.
        /// </summary>
        public string GetTableName()
        {
            return "grupos_operadores_vw";
        }

        public string GetPkName()
        {
            return "id_grupos_operadores";
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }
    }
}
