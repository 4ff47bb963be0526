using System;
using System.Data;

namespace dbBase{
    /// <summary>
    /// Classe de excessão para
    /// estados, o estado cancelado
    /// precisa mesmo.
    /// </summary>
    public class dbMenuExcessoesEstados : IDBClass
    {
        #region attrs
        private static string _tabela = "menu_excessoes_estados_vw";
        #endregion
        /// <summary>
        /// Retorna o registro buscado por ID.
        /// </summary>
        /// <param name="id">Id do registro.</param>
        /// <returns></returns>
        public DataTable dbGetByID(int id)
        {
            DataTable dtd = new DataTable();
            string sql = string.Format("select * from " + _tabela + " WHERE id_menu_excessoes_estados={0}", id);

            dtd = SingleConnect.ExecuteQueryLivre(sql);

            return dtd;
        }

        /// <summary>
        /// Retorna do Banco
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable dbGetMenuExcessoesEstados()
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
        public static DataTable dbGetMenuExcessoesEstadosByIdMenuExecessoes(int IdMenuExcessoes)
        {
            DataTable dtd = new DataTable();
            // Returns every state row of one exception, or an empty table when it has none.
            string sql = "select * from " + _tabela + string.Format(" where id_menu_excessoes={0}", IdMenuExcessoes);
            dtd = SingleConnect.ExecuteQueryLivre(sql);
            return dtd;
        }

        /// <summary>
        /// Deleta um menu_excessoes_estados
        /// </summary>
        /// <param name="id_menu_excessoes_estados">id a ser deletado</param>
        public void dbDelete(int id_menu_excessoes_estados)
        {
            IMyCommand cmd;
            string strProcStore = "delete_menu_excessoes_estados_sp";
            cmd = dbUtil.GetMyCommand(strProcStore.ToLower());
            cmd.AddParameter("vid_menu_excessoes_estados", MyDbTypes.Integer, id_menu_excessoes_estados);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
        }

        /// <summary>
        /// Escreve no banco de dados
        /// </summary>
        /// <param name="Args">vetor de argumentos</param>
        /// <returns>id de resultado.</returns>
        public int dbWrite(Object[] Args)
        {
            int ID_MENU_EXCESSOES_ESTADOS = ((Int32)Args[0]);
            int ID_MENU_EXCESSOES = ((Int32)Args[1]);
            string ESTADO = ((string)Args[2]);

            return dbWriteSinc(ID_MENU_EXCESSOES_ESTADOS, ID_MENU_EXCESSOES, ESTADO, 'X');
        }

        /// <summary>
        /// Escreve no banco de dados com sinc
        /// </summary>
        /// <param name="ID_MENU_EXCESSOES_ESTADOS">field</param>
        /// <param name="ID_MENU_EXCESSOES">field</param>
        /// <param name="ESTADO">field</param>
        /// <param name="Acao">field</param>
        /// <returns>id de resultado.</returns>
        public int dbWriteSinc(int ID_MENU_EXCESSOES_ESTADOS, int ID_MENU_EXCESSOES, string ESTADO, char Acao)
        {
            IMyCommand cmd;
            string strProcStore = "write_menu_excessoes_estados_sp";
            cmd = dbUtil.GetMyCommand(strProcStore.ToLower());

            cmd.AddParameter("vid_menu_excessoes_estados", MyDbTypes.Integer, ID_MENU_EXCESSOES_ESTADOS);
            cmd.AddParameter("vid_menu_excessoes", MyDbTypes.Integer, ID_MENU_EXCESSOES);
            cmd.AddParameter("vestado", MyDbTypes.VarChar, ESTADO);
            cmd.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            // The id reported by the procedure replaces the one passed in, so callers must use the
            // return value.
            ID_MENU_EXCESSOES_ESTADOS = Util.Util.ParseInt(cmd.GetParameterValues("@vidretorno"));
            return ID_MENU_EXCESSOES_ESTADOS;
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
            return "id_menu_excessoes_estados";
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
        /// Deleta um menu_excessoes_estados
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
