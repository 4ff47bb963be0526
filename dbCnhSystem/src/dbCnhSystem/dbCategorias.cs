/*
 * Reads and writes category records (categoria, descricao) in categorias_tbl through
 * SingleConnect, following the same pattern as dbAulasAlunos. dbWrite unpacks a positional array
 * into dbWriteSinc, which inserts when the id is 0 or Acao is 'I' and otherwise updates by id,
 * binding values as parameters.
 */
namespace dbCnhSystem
{
    using System;
	using System.Data;
	using System.Text;
	using dbBase;

    public class dbCategorias : IDBClass
    {
        private static string _tabela = "categorias_tbl";

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_categorias={0}", id));
            return dt;
        }

        static public DataTable dbGetCategorias()
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }

        public void dbDelete(int id_categorias)
        {
            // Removes the row outright; the overload below only stamps data_hora_exclusao.
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_categorias = {0}", id_categorias),true);
        }

        public void dbDelete(int id_categorias, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_categorias = {0}", id_categorias), true);
        }

        /// <summary>
        /// Expects Args[0] as a boxed int and Args[1] and Args[2] as strings; a shorter array or
        /// another boxed type throws. Passing 'X' as Acao means only a zero id leads to an insert.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_CATEGORIAS = (int)Args[0];
            string CATEGORIA = (string)Args[1];
            string DESCRICAO = (string)Args[2];

            return dbWriteSinc(ID_CATEGORIAS, CATEGORIA, DESCRICAO, 'X');
        }

        public int dbWriteSinc(int ID_CATEGORIAS, string CATEGORIA, string DESCRICAO, char Acao)
        {
             StringBuilder cmdText;

            
            // On insert, dbUtil.GetUltId supplies the id and replaces any id passed in. The update
            // branch rewrites both categoria and descricao, so callers pass both.
            if (ID_CATEGORIAS == 0 || Acao == 'I')
            {
                ID_CATEGORIAS = dbUtil.GetUltId(_tabela, "id_categorias");
                cmdText = new StringBuilder("INSERT INTO " + _tabela + " (id_categorias, categoria, descricao)");
                cmdText.Append("VALUES (@id_categorias, @categoria, @descricao)");
            }
            else
            {
                cmdText = new StringBuilder("UPDATE " + _tabela + " SET categoria =  @categoria, descricao =  @descricao");
                cmdText.Append(" WHERE id_categorias = @id_categorias");
                
            }
            var cmd = dbUtil.GetMyCommand(cmdText.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_categorias", MyDbTypes.Int, ID_CATEGORIAS);
            cmd.AddParameter("@categoria", MyDbTypes.VarChar, CATEGORIA);
            cmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
            return ID_CATEGORIAS;
        }

        public void dbAtualizaDtSinc(int id_categorias)
        {
            // This table's sync column is data_sincronizacao, not the data_hora_sincronizacao used
            // by aulas_alunos_tbl.
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_categorias = {0}", id_categorias), true);
        }

        public string GetPkName()
        {
            return "id_categorias";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion
    }
}
