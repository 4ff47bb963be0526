/*
 * Handles servicos_categorias_tbl, whose rows link a service to a category string, and implements
 * IDBClass. Reads return DataTables, and dbWriteSinc inserts or updates with bound parameters.
 * Deletion always removes the row: GetFieldExclusao reports no soft-delete column, and the dated
 * dbDelete overload calls the plain one.
 */
using System;
using System.Linq;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbServicosCategorias : IDBClass
    {
                private static string _tabela = "servicos_categorias_tbl";
                public DataTable dbGetByID(int id)
        {
            var rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_servicos_categorias={0}", id));
            return rs;
        }
        public static DataTable dbGetServicosCategorias()
        {
            var rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return rs;
        }

        /// <summary>
        /// Returns every category row of one service; an unknown id gives an empty table.
        /// </summary>
        public static DataTable dbGetServicosCategoriasByIdServico(int idServico)
        {
            var rs = new DataTable();
            rs = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_servicos={0}",idServico));
            return rs;
        }



        public void dbDelete(int id_servicos_categorias)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_servicos_categorias = {0}", id_servicos_categorias), true);
        }

        /// <summary>
        /// Expects a boxed int, an int and a string, in that order. A null CATEGORIA passes the
        /// cast and is handed to AddParameter as is.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            var ID_SERVICOS_CATEGORIAS = (int)Args[0];
            var ID_SERVICOS = (int)Args[1];
            var CATEGORIA = (string)Args[2];
            return dbWriteSinc(ID_SERVICOS_CATEGORIAS, ID_SERVICOS, CATEGORIA, 'X');
        }

        /// <summary>
        /// A 0 id or Acao 'I' inserts under the key from dbUtil.GetUltId; otherwise the row with
        /// that id is updated. The key used is returned, so the caller learns the id of a new row.
        /// </summary>
        public int dbWriteSinc(int ID_SERVICOS_CATEGORIAS, int ID_SERVICOS, string CATEGORIA, char Acao)
        {
            var strSql = new StringBuilder();
            if (ID_SERVICOS_CATEGORIAS == 0 || Acao == 'I')
            {
                ID_SERVICOS_CATEGORIAS = dbBase.dbUtil.GetUltId(_tabela, "id_servicos_categorias");
                strSql = new StringBuilder("INSERT INTO " + _tabela + " (id_servicos_categorias, id_servicos, categoria)");
                strSql.Append("VALUES (@id_servicos_categorias, @id_servicos, @categoria)");
            }
            else
            {
                strSql = new StringBuilder("UPDATE " + _tabela + " SET id_servicos =  @id_servicos, categoria =  @categoria");
                strSql.Append(" WHERE id_servicos_categorias = @id_servicos_categorias");
            }
            IMyCommand myCmd = dbBase.dbUtil.GetMyCommand(strSql.ToString().ToLower());
            myCmd.ChangeCommandType(CommandType.Text);
            myCmd.AddParameter("@id_servicos_categorias", MyDbTypes.Int32, ID_SERVICOS_CATEGORIAS);
            myCmd.AddParameter("@id_servicos", MyDbTypes.Int32, ID_SERVICOS);
            myCmd.AddParameter("@categoria", MyDbTypes.VarChar, CATEGORIA);
            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand(), true);
            return ID_SERVICOS_CATEGORIAS;
        }

        public void dbAtualizaDtSinc(int id_servicos_categorias)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_servicos_categorias = {0}", id_servicos_categorias), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_servicos_categorias";
        }

        public string GetTableName()
        {
            return _tabela;
        }


        /// <summary>
        /// Keeps the IDBClass signature, but the row is removed outright.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
    }
}
