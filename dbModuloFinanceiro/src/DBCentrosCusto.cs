/*
 * Keeps cost centres in centro_custo_tbl, each tied to a user, a type character and an accounting
 * account. dbWrite unpacks an argument array into dbWriteSinc, which either inserts with a fresh
 * key or updates by key, and returns that key. Reads either query the table directly or, for
 * reports, fill a DataSet from rel_Centros_custo_vw. Rows can carry a data_hora_exclusao
 * timestamp, and within this class only dbGetByIDusuario filters on it.
 */
using System.Data;
using dbBase;
using Util;

namespace dbModuloFinanceiro
{
    public class dbCentrosCusto : IDBClass
    {
        private static string _tabela = "centro_custo_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_centro_custo={0}", id));
            return ret;
        }

        /// <summary>
        /// Returns the row only when it belongs to id_usuario and has no exclusion timestamp;
        /// otherwise the table is empty.
        /// </summary>
        public DataTable dbGetByIDusuario(int id,int id_usuario)
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_centro_custo={0} and id_usuarios={1} and data_hora_exclusao is null", id, id_usuario));
            return ret;
        }

        public static DataTable dbGetCentrosCusto()
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return ret;
        }

        public void dbDelete(int id_centro_custo)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_centro_custo = {0}", id_centro_custo), true);
        }

        /// <summary>
        /// Ignores the date and deletes the row outright, even though GetFieldExclusao names
        /// data_hora_exclusao.
        /// </summary>
        public void dbDelete(int id_centro_custo, System.DateTime data_hora_exclusao)
        {
            dbDelete(id_centro_custo);
        }

        /// <summary>
        /// Args[3] must be a boxed char and Args[4] a boxed int; any other boxed type makes the
        /// unboxing cast throw InvalidCastException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_CENTRO_CUSTO =  (int) Args[0];
            int ID_USUARIOS =  (int) Args[1];
            string DESCRICAO = (string) Args[2];
            char TIPO =  (char) Args[3];
            int CONTA_CONTABIL =  (int) Args[4];
            string DescReg = (string)Args[5];
            return dbWriteSinc(ID_CENTRO_CUSTO, ID_USUARIOS, DESCRICAO, TIPO, CONTA_CONTABIL, DescReg, 'X');
        }

        public int dbWriteSinc(int ID_CENTRO_CUSTO, int ID_USUARIOS, string DESCRICAO, char TIPO, int CONTA_CONTABIL,string DescReg, char Acao)
        {
            System.Text.StringBuilder Sql;
            if (ID_CENTRO_CUSTO == 0 || Acao == 'I')
            {
                ID_CENTRO_CUSTO = dbUtil.GetUltId(_tabela.ToLower(), "id_centro_custo");
                Sql = new System.Text.StringBuilder("INSERT INTO " + _tabela.ToLower() + " (id_centro_custo, id_usuarios, descricao, tipo, conta_contabil,regulamentado,descricao_regulamentado)");
                // New rows always start with regulamentado 'N'; the UPDATE branch leaves that
                // column untouched.
                Sql.Append("VALUES (@id_centro_custo, @id_usuarios, @descricao, @tipo, @conta_contabil,'N',@descricao_regulamentado)");
            }
            else
            {
                Sql = new System.Text.StringBuilder("UPDATE " + _tabela.ToLower() + " SET id_usuarios =  @id_usuarios, descricao =  @descricao, tipo =  @tipo, conta_contabil =  @conta_contabil,descricao_regulamentado=@descricao_regulamentado");
                Sql.Append(" WHERE id_centro_custo = @id_centro_custo");
            }
            // Unlike the other writers, the statement is passed as built, without ToLower, so the
            // 'N' literal for regulamentado stays uppercase.
            IMyCommand myCommand = dbUtil.GetMyCommand(Sql.ToString());

            myCommand.ChangeCommandType(CommandType.Text);

            myCommand.AddParameter("@id_centro_custo", MyDbTypes.Int, ID_CENTRO_CUSTO);
            myCommand.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            myCommand.AddParameter("@descricao", MyDbTypes.Text, DESCRICAO);
            myCommand.AddParameter("@tipo", MyDbTypes.Char, TIPO);
            myCommand.AddParameter("@conta_contabil", MyDbTypes.Int, Util.Util.PreparaNull(CONTA_CONTABIL));
            myCommand.AddParameter("@descricao_regulamentado", MyDbTypes.Text, Util.Util.PreparaNull(DescReg));


            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand(), true);
            return ID_CENTRO_CUSTO;
        }

        /// <summary>
        /// Stamps data_sincronizacao on one row with the database's current_timestamp.
        /// </summary>
        public void dbAtualizaDtSinc(int id_centro_custo)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_centro_custo = {0}", id_centro_custo), true);
        }

        /// <summary>
        /// A cod of 0 returns every row of the view, because '0 =0' makes the filter true. A cod of
        /// 12 becomes 'id_centro_custo =12 or 12 =0' and returns only that cost centre. The results
        /// go into Ds under the table name rel_Centros_custo_vw.
        /// </summary>
        public static void dbdsGetCentrosCusto(DataSet Ds, int cod)
        {
            SingleConnect.dsExecuteQueryLivre(string.Format("select * from rel_Centros_custo_vw where " +
                                                                        " (id_centro_custo ={0} or {0} =0)", cod), Ds,"rel_Centros_custo_vw");

        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_centro_custo";
        }

        /// <summary>
        /// Reports centro_custo_vw, a view, while the commands in this class write to
        /// centro_custo_tbl.
        /// </summary>
        public string GetTableName()
        {
            return "centro_custo_vw";
        }
    }
}
