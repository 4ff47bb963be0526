/*
 * Handles servicos_checklist_tbl, whose rows link services to checklist items with a mandatory
 * flag, and implements IDBClass. Reads filter by link, checklist or service id and return
 * DataTables. dbWriteSinc inserts or updates through bound parameters. Rows can be hard-deleted
 * one at a time or all at once per service (the route dbServicos.dbDelete uses), or soft-deleted
 * by stamping data_hora_exclusao, the column GetFieldExclusao reports.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbServicosChecklist: IDBClass
    {
        private static string _tabela = "servicos_checklist_tbl";

        public DataTable dbGetByID(int id)
        {
            var rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_servicos_checklist={0}", id));
            return rs;
        }
        public static DataTable dbGetServicosChecklist()
        {
            var rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return rs;
        }

        /// <summary>
        /// Returns every service linked to one checklist item; no data_hora_exclusao filter
        /// applies.
        /// </summary>
        public static DataTable dbGetServicosChecklistByIdCheckList(int id_checklist)
        {
            var rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_checklist={0}", id_checklist));
            return rs;
        }


        /// <summary>
        /// Returns all links of one service, including rows stamped by the dated dbDelete.
        /// </summary>
        public static DataTable dbGetServicosChecklistByIdServico(int id_servico)
        {
            var rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_servicos={0}", id_servico));
            return rs;
        }




        public void dbDelete(int id_servicos_checklist)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_servicos_checklist = {0}", id_servicos_checklist), true);
        }

        /// <summary>
        /// Static form of dbDeleteByServico with the same SQL, so it can be called without an
        /// instance.
        /// </summary>
        public static void dbDeleteByIdServicos(int id_servicos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_servicos = {0}", id_servicos), true);
        }

        public void dbDeleteByServico(int id_servicos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_servicos = {0}", id_servicos), true);
        }


        /// <summary>
        /// Stamps data_hora_exclusao with the database's current_timestamp instead of removing the
        /// row.
        /// </summary>
        public void dbDelete(int id_servicos_checklist, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update "+ _tabela +" set data_hora_exclusao = current_timestamp where id_servicos_checklist = {0}", id_servicos_checklist), true);
        }


        /// <summary>
        /// OBRIGATORIO must be a boxed char. A one-letter string such as "S" in Args[3] throws
        /// InvalidCastException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var ID_SERVICOS_CHECKLIST = (int)Args[0];
            var ID_SERVICOS = (int)Args[1];
            var ID_CHECKLIST = (int)Args[2];
            var OBRIGATORIO = (char)Args[3];
            return dbWriteSinc(ID_SERVICOS_CHECKLIST, ID_SERVICOS, ID_CHECKLIST, OBRIGATORIO, 'X');
        }

        /// <summary>
        /// A 0 id or Acao 'I' inserts under the key from dbUtil.GetUltId; otherwise the row with
        /// that id has all three columns rewritten. The key used is returned. The flag is bound as
        /// MyDbTypes.Char.
        /// </summary>
        public int dbWriteSinc(int ID_SERVICOS_CHECKLIST, int ID_SERVICOS, int ID_CHECKLIST, char OBRIGATORIO, char Acao)
        {
            var strSql = new StringBuilder();
            if (ID_SERVICOS_CHECKLIST == 0 || Acao == 'I')
            {
                ID_SERVICOS_CHECKLIST = dbBase.dbUtil.GetUltId(_tabela, "id_servicos_checklist");
                strSql = new StringBuilder("INSERT INTO " + _tabela + " (id_servicos_checklist, id_servicos, id_checklist,obrigatorio)");
                strSql.Append("VALUES (@id_servicos_checklist, @id_servicos, @id_checklist, @obrigatorio)");
            }
            else
            {
                strSql = new StringBuilder("UPDATE " + _tabela + " SET id_servicos =  @id_servicos, id_checklist =  @id_checklist, obrigatorio =  @obrigatorio");
                strSql.Append(" WHERE id_servicos_checklist = @id_servicos_checklist");
            }
            IMyCommand myCmd = dbBase.dbUtil.GetMyCommand(strSql.ToString().ToLower());
            myCmd.ChangeCommandType(CommandType.Text);
            myCmd.AddParameter("@id_servicos_checklist", MyDbTypes.Int32, ID_SERVICOS_CHECKLIST);
            myCmd.AddParameter("@id_servicos", MyDbTypes.Int32, ID_SERVICOS);
            myCmd.AddParameter("@id_checklist", MyDbTypes.Int32, ID_CHECKLIST);
            myCmd.AddParameter("@obrigatorio", MyDbTypes.Char, OBRIGATORIO);
            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand(), true);
            return ID_SERVICOS_CHECKLIST;
        }

        public void dbAtualizaDtSinc(int id_servicos_checklist)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_servicos_checklist = {0}", id_servicos_checklist), true);
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_servicos_checklist";
        }

        public string GetTableName()
        {
            return _tabela;
        }




        /// <summary>
        /// Uses the same filter as dbGetByID, but is static, so it needs no instance.
        /// </summary>
        public static DataTable dbGetServicosCheckListByIdServicosCheckList(int id_servicos_checklist)
        {
            var rs = new DataTable();
            rs = dbBase.SingleConnect.ExecuteQueryLivre(@"select 
                          *
                          from servicos_checklist_tbl" + string.Format(" where  id_servicos_checklist={0}", id_servicos_checklist));
            return rs;
        }

    }
}
