/*
 * Reads and writes special menu permission records. Reads select from the menu_perm_especial_vw
 * view, while deletes and writes call stored procedures through IMyCommand and SingleConnect.
 * dbWrite unpacks a positional argument array and hands it to dbWriteSinc with a fixed action 'X'.
 * Callers get back the id that the procedure reports. GetTableName and GetPkName expose the view
 * name and key column, and dbAtualizaDtSinc stamps a record's synchronisation date.
 */
using System;
using System.Text;
using System.Data;
using Util;


namespace dbBase
{
    public class dbMenuPermEspecial : IDBClass
    {

        /// <summary>
        /// View name shared by the queries and by the update in dbAtualizaDtSinc, and returned by
        /// GetTableName.
        /// </summary>
        private static string _tabela = "menu_perm_especial_vw";

        #region LeitorBanco IDBClass Members

        public DataTable dbGetByID(Int32 id)
        {
            IMyCommand cmdDB;
            DataTable dt = new DataTable();
            string strSql = string.Format(@"select * from " + _tabela + " WHERE id_menu_perm_especial= @id_menu_perm_especial", id);

            // The whole text is lowercased. The placeholder is already lowercase, so it still
            // matches the parameter that is added below by name.
            cmdDB = dbUtil.GetMyCommand(strSql.ToString().ToLower());
            // The delete and write methods pass bare procedure names without this call, so this
            // text query needs its command type switched to Text.
            cmdDB.ChangeCommandType(CommandType.Text);
            cmdDB.AddParameter("@id_menu_perm_especial", MyDbTypes.Integer, id);
            dt = SingleConnect.ExecuteQueryLivre(cmdDB.GetCommand());

            return dt;
        }

        public static DataTable dbGetMenuPermEspecial()
        {
            DataTable dt = new DataTable();
            string strSql = @"select * from " + _tabela;

            dt = SingleConnect.ExecuteQueryLivre(strSql);

            return dt;
        }

        /// <summary>
        /// Obtem a lista de permissoes especiais por um id de permissao de menu
        /// </summary>
        public static DataTable dbGetMenuPermEspecialByIdMenuPermissao(Int32 IdMenuPermissao)
        {
            DataTable dt = new DataTable();
            // IdMenuPermissao is an Int32, so the filter is always a numeric literal. For example,
            // 12 gives where id_menu_permissao=12.
            string strSql = @"select * from " + _tabela +  string.Format(" where id_menu_permissao={0}", IdMenuPermissao);

            dt = SingleConnect.ExecuteQueryLivre(strSql);

            return dt;
        }




        public void dbDelete(Int32 id_menu_perm_especial)
        {
            string strSql = "delete_menu_perm_especial_sp";
            IMyCommand cmdDB;

            cmdDB = dbUtil.GetMyCommand(strSql);
            cmdDB.AddParameter("vid_menu_perm_especial", MyDbTypes.Integer, id_menu_perm_especial);
            SingleConnect.ExecuteCMDLivre(cmdDB.GetCommand(), true);
        }

        public Int32 dbWrite(object[] Args)
        {
            // Args is positional: [0] is the Int32 record id, [1] the string key, [2] the char
            // access flag and [3] the Int32 menu permission id. Any other boxed type throws
            // InvalidCastException when unboxed.
            Int32 ID_MENU_PERM_ESPECIAL = (Int32)Args[0];
            string CHAVE = (string)Args[1];
            char ACESSA = (char)Args[2];
            Int32 ID_MENU_PERMISSAO = (Int32)Args[3];

            return dbWriteSinc(ID_MENU_PERM_ESPECIAL, CHAVE, ACESSA, ID_MENU_PERMISSAO, 'X');

        }

        public Int32 dbWriteSinc(Int32 ID_MENU_PERM_ESPECIAL, string CHAVE, char ACESSA, Int32 ID_MENU_PERMISSAO, char Acao)
        {
            IMyCommand cmdDB;
            StringBuilder strSql = new StringBuilder("write_menu_perm_especial_sp");

            cmdDB = dbUtil.GetMyCommand(strSql.ToString());

            cmdDB.AddParameter("vid_menu_perm_especial", MyDbTypes.Integer, ID_MENU_PERM_ESPECIAL);
            cmdDB.AddParameter("vchave", MyDbTypes.Char, CHAVE);
            cmdDB.AddParameter("vAcessa", MyDbTypes.Char, ACESSA);
            cmdDB.AddParameter("vid_menu_permissao", MyDbTypes.Integer, ID_MENU_PERMISSAO);
            cmdDB.AddParameter("vacao", MyDbTypes.Char, Acao);
            // Output parameter that receives the id of the written record after the procedure
            // runs.
            cmdDB.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);

            SingleConnect.ExecuteCMDLivre(cmdDB.GetCommand(), true); 


            // The value is read back only after execution. The parsed value replaces the incoming
            // id, so callers get the id the procedure reports, not necessarily the one they
            // passed.
            ID_MENU_PERM_ESPECIAL = Util.Util.ParseInt(cmdDB.GetParameterValues("@vidretorno"));
            return ID_MENU_PERM_ESPECIAL;
        }

        public void dbAtualizaDtSinc(Int32 id_menu_perm_especial)
        {
            // Sets the stamp to the database's current time for the one row with this id. The id
            // is an Int32, so the formatted text is always a plain number.
            string strSql = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_menu_perm_especial = {0}", id_menu_perm_especial);

            SingleConnect.ExecuteCMDLivre(strSql, true);
        }

        public string GetFieldExclusao()
        {
            return String.Empty;
        }

        /// <summary>
        /// Retorna a chave primária da classe, caso exista
        /// </summary>
        public string GetPkName()
        {
            return "id_menu_perm_especial";
        }

        /// <summary>
        /// Retorna o nome da tabela
        /// </summary>
        public string GetTableName()
        {
            return _tabela;
        }

        #endregion

        public void dbDelete(Int32 id, DateTime dtExclusao)
        {
            // The exclusion date is not used, so this call behaves exactly like the
            // single-argument delete.
            dbDelete(id);
        }
    }
}
