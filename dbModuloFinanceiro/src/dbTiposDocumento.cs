/*
 * Maintains document types in tipos_documentos_tbl, each row a description and a one-character
 * status under an integer key. dbGetByID and dbGetTiposDocumento read rows into DataTables.
 * dbWrite unpacks an object array into dbWriteSinc, which chooses INSERT or UPDATE and binds typed
 * parameters. Deletes remove rows outright, and dbAtualizaDtSinc records the sync time.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;

namespace dbModuloFinanceiro
{
    public class dbTiposDocumento : IDBClass
    {
        
        
        #region Atribuitos & Propriedades

        static string _tabela = "tipos_documentos_tbl";

        #endregion

        #region Metodos

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable dtTemp = new DataTable();
            dtTemp = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_tipos_documentos={0}", id));
            return dtTemp;
        }

        #endregion

        #region

        public static DataTable dbGetTiposDocumento()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }



        public void dbDelete(int id_tipos_documentos)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_tipos_documentos = {0}", id_tipos_documentos), true);
        }

        /// <summary>
        /// Args[2] must be a boxed char, so a one-letter string there makes the cast throw
        /// InvalidCastException. Action 'X' leaves the choice between insert and update to whether
        /// the id is zero.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_TIPOS_DOCUMENTOS = (int)Args[0];
            string DESCRICAO = (string)Args[1];
            char SITUACAO = (char)Args[2];

            return dbWriteSinc(ID_TIPOS_DOCUMENTOS, DESCRICAO, SITUACAO, 'X');
        }

        public int dbWriteSinc(int ID_TIPOS_DOCUMENTOS, string DESCRICAO, char SITUACAO, char Acao)
        {
            StringBuilder QueryString;

            //Insert
            if (ID_TIPOS_DOCUMENTOS == 0 || Acao == 'I')
            {
                ID_TIPOS_DOCUMENTOS = dbUtil.GetUltId(_tabela, "id_tipos_documentos");
                QueryString = new StringBuilder("INSERT INTO " + _tabela + " (id_tipos_documentos, descricao, situacao)");
                QueryString.Append("VALUES (@id_tipos_documentos, @descricao, @situacao)");
            }
            else
            {
                QueryString = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao, situacao =  @situacao");
                QueryString.Append(" WHERE id_tipos_documentos = @id_tipos_documentos");
            }

            // The SQL is lowercased, so the lowercase parameter names below keep matching the
            // placeholders.
            IMyCommand cmd = dbUtil.GetMyCommand(QueryString.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);

            cmd.AddParameter("@id_tipos_documentos", MyDbTypes.Int32, ID_TIPOS_DOCUMENTOS);
            cmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            cmd.AddParameter("@situacao", MyDbTypes.Char, SITUACAO);

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

            return ID_TIPOS_DOCUMENTOS;
        }

        #endregion

        public void dbAtualizaDtSinc(int id_tipos_documentos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_tipos_documentos = {0}", id_tipos_documentos), true);
        }

        public string GetPkName()
        {
            return "id_tipos_documentos";
        }

        public string GetTableName()
        {
            // Repeats the value of _tabela as a literal, so renaming the table means changing
            // both.
            return "tipos_documentos_tbl";
        }



        /// <summary>
        /// dtExclusao is unused: the row is deleted outright, since GetFieldExclusao names no
        /// exclusion column.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        #endregion
    }
}
