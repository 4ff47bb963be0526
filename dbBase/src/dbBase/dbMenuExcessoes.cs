using System;
using System.Data;

namespace dbBase{
    /// <summary>
    /// Classe de exceção
    /// 
    /// Utilizada para amarração da excesões que 
    /// o sistema usa por Estado.
    /// 
    /// </summary>
    public class dbMenuExcessoes : IDBClass
    {
        #region attrs
        private static string _tabela = "menu_excessoes_vw";
        #endregion
        /// <summary>
        /// Retorna o registro buscado por ID.
        /// </summary>
        /// <param name="id">Id do registro.</param>
        /// <returns></returns>
        public DataTable dbGetByID(int id)
        {
            DataTable dtd = new DataTable();
            // The id is an int, so the formatted filter can only contain a number.
            string sql = string.Format("select * from " + _tabela + " WHERE id_menu_excessoes={0}", id);

            dtd = SingleConnect.ExecuteQueryLivre(sql);

            return dtd;
        }

        /// <summary>
        /// Retorna do Banco
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable dbGetMenuExcessoes()
        {
            DataTable dtd = new DataTable();
            string sql = "select * from " + _tabela;
            dtd = SingleConnect.ExecuteQueryLivre(sql);
            return dtd;
        }

        /// <summary>
        /// Retorna do Banco
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable dbGetMenuExcessoesByIdMenu(int IdMenu)
        {
            DataTable dtd = new DataTable();
            string sql = "select * from " + _tabela + string.Format(" where id_menu={0}", IdMenu);
            dtd = SingleConnect.ExecuteQueryLivre(sql);
            return dtd;
        }

        /// <summary>
        /// Deleta um menu_excessoes
        /// </summary>
        /// <param name="id_menu_excessoes">id a ser deletado</param>
        public void dbDelete(int id_menu_excessoes)
        {
            IMyCommand cmd;
            string strProcStore = "delete_menu_excessoes_sp";
            // ToLower keeps the procedure name lower case even if the literal is later edited.
            cmd = dbUtil.GetMyCommand(strProcStore.ToLower());
            cmd.AddParameter("vid_menu_excessoes", MyDbTypes.Integer, id_menu_excessoes);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
        }

        /// <summary>
        /// Escreve no banco de dados
        /// </summary>
        /// <param name="Args">vetor de argumentos</param>
        /// <returns>id de resultado.</returns>
        public int dbWrite(Object[] Args)
        {
            int ID_MENU_EXCESSOES = ((Int32)Args[0]);
            int ID_MENU = ((Int32)Args[1]);

            return dbWriteSinc(ID_MENU_EXCESSOES, ID_MENU, 'X');
        }

        /// <summary>
        /// Escreve no banco de dados com sinc
        /// </summary>
        /// <param name="ID_MENU_EXCESSOES">field</param>
        /// <param name="ID_MENU">field</param>
        /// <param name="Acao">field</param>
        /// <returns>id de resultado.</returns>
        public int dbWriteSinc(int ID_MENU_EXCESSOES, int ID_MENU, char Acao)
        {
            IMyCommand cmd;
            string strProcStore = "write_menu_excessoes_sp";
            cmd = dbUtil.GetMyCommand(strProcStore.ToLower());

            cmd.AddParameter("vid_menu_excessoes", MyDbTypes.Integer, ID_MENU_EXCESSOES);
            cmd.AddParameter("vid_menu", MyDbTypes.Integer, ID_MENU);
            cmd.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            // The id reported by the procedure replaces the one passed in, so callers must use the
            // return value.
            ID_MENU_EXCESSOES = Util.Util.ParseInt(cmd.GetParameterValues("@vidretorno"));
            return ID_MENU_EXCESSOES;
        }

        /// <summary>
        /// Retorna o nome do campo qdo exclui o registro.
        /// </summary>
        /// <returns>Nome do campo.</returns>
        public string GetFieldExclusao()
        {
            // An empty field name is returned, so this table has no exclusion-date field.
            return string.Empty;
        }

        /// <summary>
        /// Retorna o nome do campo chave da tabela.
        /// </summary>
        /// <returns>Chave Primaria.</returns>
        public string GetPkName()
        {
            return "id_menu_excessoes";
        }

        /// <summary>
        /// Retorna o nome da tabela principal do objeto
        /// </summary>
        /// <returns></returns>
        public string GetTableName()
        {
            return _tabela;
        }

        #region Sobrecargas

        /// <summary>
        /// Deleta um menu_excessoes
        /// </summary>
        /// <param name="id">id a ser deletado</param>
        /// <param name="dtExclusao">data da exclusao</param>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        #endregion
    }
}
