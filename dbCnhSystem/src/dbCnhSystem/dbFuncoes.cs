/*
 * Stores rows of funcoes_tbl, each optionally owned by a user and flagged as regulated or not.
 * Writes go from dbWrite's positional array into dbWriteSinc, which inserts or updates and returns
 * the id, and new rows always start unregulated. Reads return every row, the regulated rows of one
 * user or of no user, or a short set of regulated rows with no user attached.
 */
using System;
using System.Data;
using System.Text;
using dbBase;
using Util;

namespace dbCnhSystem
{
    public class dbFuncoes : IDBClass
    {
        private static string _tabela = "funcoes_tbl";

        #region Eventos

        public DataTable dbGetByID(int id)
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_funcoes={0}", id));
            return retorno;
        }

        public static DataTable dbGetFuncoes()
        {
            var retorno = new DataTable();
            retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return retorno;
        }

        /// <summary>
        /// Método retorna as funções regulamentadas pelo usuario
        /// </summary>
        /// <param name="IdUsuario"></param>
        /// <returns></returns>
        public static DataTable dbGetFuncoesRegulamentadasByUsuario(int IdUsuario)
        {
            var retorno = new DataTable();
            var sql = "select * from " + _tabela + " where regulamentado='S'";
            // A user id of 0 selects regulated rows with no owner (id_usuarios is null), not rows
            // whose id_usuarios is 0.
            if (IdUsuario != 0)
            {
                sql += string.Format(" and id_usuarios={0}", IdUsuario);
            }
            else
            {
                sql += " and id_usuarios is null";
            }
                
            retorno = SingleConnect.ExecuteQueryLivre(sql);
            return retorno;
        }

        /// <summary>
        /// Metodo responsável por retornar as funções regulamentadas principais sem o id do usuario
        /// Usado pela coordenação de treinamento.
        /// </summary>
        /// <returns></returns>
        public static DataTable dbGetFuncoesRegulamentadasSemUsuario()
        {
            var retorno = new DataTable();
            // Returns at most four distinct regulated rows, with id_usuarios replaced by the
            // constant 0. With no ORDER BY, which four come back is left to the database.
            retorno = SingleConnect.ExecuteQueryLivre("select distinct id_funcoes,0 id_usuarios,descricao,regulamentado from criar_cnhsystem_db.funcoes_tbl " +
                "where regulamentado='s' limit 4");
            return retorno;
        }


        public void dbDelete(int id_funcoes)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_funcoes = {0}", id_funcoes), true);
        }

        /// <summary>
        /// Delegates to the single-argument overload, so the row is deleted outright.
        /// </summary>
        public void dbDelete(int id_funcoes, DateTime data_hora_exclusao)
        {
            dbDelete(id_funcoes);
        }

        public int dbWrite(object[] Args)
        {
            // Args order is id, user id, description, regulated description. All are cast
            // directly, so a missing or differently typed entry throws.
            var id_funcoes = (int)Args[0];
            var id_usuarios = (int)Args[1];
            var descricao = (string)Args[2];
            var DescReg = (string)Args[3];
            return dbWriteSinc(id_funcoes, id_usuarios, descricao, DescReg, 'X');
        }

        public int dbWriteSinc(int ID_FUNCOES, int ID_USUARIOS, string DESCRICAO,string DescReg, char Acao)
        {
            StringBuilder SQLUpdate;


            // Inserts always set regulamentado to 'N'. Updates leave regulamentado unchanged and
            // change only the owner, the description and the regulated description.
            if (ID_FUNCOES == 0 || Acao == 'I')
            {
                ID_FUNCOES = dbUtil.GetUltId(_tabela.ToLower(), "id_funcoes");


                SQLUpdate = new StringBuilder("INSERT INTO " + _tabela.ToLower() + " (id_funcoes, id_usuarios, descricao, regulamentado,descricao_regulamentada)");
                SQLUpdate.Append("VALUES (@id_funcoes, @id_usuarios, @descricao, 'N',@descricao_regulamentada)");
            }
            else
            {

                SQLUpdate = new StringBuilder("UPDATE " + _tabela.ToLower() + " SET id_usuarios =  @id_usuarios, descricao =  @descricao, descricao_regulamentada=@descricao_regulamentada");
                SQLUpdate.Append(" WHERE id_funcoes = @id_funcoes");
            }

            // Unlike the sibling classes, the statement text is not lowercased here; only the
            // table name is lowercased.
            IMyCommand SQLCmd = dbUtil.GetMyCommand(SQLUpdate.ToString());
            SQLCmd.ChangeCommandType(CommandType.Text);
            SQLCmd.AddParameter("@id_funcoes", MyDbTypes.Int, ID_FUNCOES);
            SQLCmd.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            SQLCmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            // The regulated description passes through Util.Util.PreparaNull before binding,
            // unlike the other strings.
            SQLCmd.AddParameter("@descricao_regulamentada", MyDbTypes.VarChar, Util.Util.PreparaNull(DescReg));
            SingleConnect.ExecuteCMDLivre(SQLCmd.GetCommand(), true);

            return ID_FUNCOES;
        }

        public void dbAtualizaDtSinc(int id_funcoes)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_funcoes = {0}", id_funcoes), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_funcoes";
        }

        public string GetTableName()
        {
            // Returns the funcoes_VW view name while this class reads and writes funcoes_tbl.
            return "funcoes_VW";
        }
        #endregion
    }
}
