/*
 * Maintains rows of locais_baixa_tbl, each owned by an id_usuarios and linked to a conta and a
 * banco. Reads embed integers in the SQL text, some skipping rows already stamped in
 * data_hora_exclusao, while dbWrite unpacks a positional array into dbWriteSinc, which inserts or
 * updates with bound parameters. The two-argument dbDelete soft-deletes by stamping the current
 * time and the one-argument overload removes the row. GetTableName and GetQueryAdicional expose
 * the locais_baixa_vw view and a caixa filter for callers.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;

namespace dbModuloFinanceiro
{
    public class dbLocaisBaixa : IDBClass
    {
        #region Funções IDbClass
        private static string _tabela = "locais_baixa_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                String.Format("select * from " + _tabela + " WHERE id_locais_baixa={0}", id));
            return dt;
        }

        /// <summary>
        /// Returns the row only if it belongs to id_usuario and has not been soft-deleted;
        /// otherwise the table comes back empty.
        /// </summary>
        public DataTable dbGetByIDusuario(int id, int id_usuario)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                String.Format("select * from " + _tabela + " WHERE id_locais_baixa={0} and id_usuarios={1} and data_hora_exclusao is null", id, id_usuario));
            return dt;
        }

        public static DataTable dbGetLocaisBaixa()
        {
            DataTable dt = new DataTable();
            // Unlike the two filtered lookups here, this returns soft-deleted rows as well.
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }

        public static DataTable dbGetLocaisBaixaByIdContas(int IdContas)
        {
            DataTable dt = new DataTable();
            dt =
                SingleConnect.ExecuteQueryLivre("select * from " + _tabela + String.Format(" where id_contas={0} and data_hora_exclusao is null", IdContas));
            return dt;
        }



        public void dbDelete(int id_locais_baixa)
        {
            SingleConnect.ExecuteCMDLivre(
                String.Format("delete from " + _tabela + " where id_locais_baixa = {0}", id_locais_baixa));
        }

        /// <summary>
        /// Soft delete: data_hora_exclusao is set from the database clock, not from the passed
        /// date.
        /// </summary>
        public void dbDelete(int id_locais_baixa, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_locais_baixa = {0}", id_locais_baixa));
        }

        /// <summary>
        /// Args needs at least eight entries; slots 5 and 6 must hold boxed chars, so a one-letter
        /// string there throws InvalidCastException. 'X' as Acao leaves the insert-or-update choice
        /// to the id.
        /// </summary>
        public int dbWrite(Object[] Args)
        {
            int ID_LOCAIS_BAIXA = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            int ID_CONTAS = (int)Args[2];
            int ID_BANCOS = (int)Args[3];
            string DESCRICAO = (string)Args[4];
            Char TIPO = (char)Args[5];
            Char caixa = (char)Args[6];
            string DescReg = (string)Args[7];

            return dbWriteSinc(ID_LOCAIS_BAIXA, ID_USUARIOS, ID_CONTAS, ID_BANCOS, DESCRICAO, TIPO, 'X',caixa,DescReg);
        }

        /// <summary>
        /// Acao comes before Caixa and DescReg here, a different order from dbWrite's array.
        /// Inserts when the id is 0 or Acao is 'I', taking a new key from dbUtil.GetUltId, and
        /// returns the id written.
        /// </summary>
        public int dbWriteSinc(int ID_LOCAIS_BAIXA, int ID_USUARIOS, int ID_CONTAS, int ID_BANCOS, string DESCRICAO, Char TIPO, Char Acao, Char Caixa, string DescReg)
        {
            //salvar
            StringBuilder strSql;
            if (ID_LOCAIS_BAIXA == 0 || Acao == 'I')
            {
                ID_LOCAIS_BAIXA = dbUtil.GetUltId(_tabela.ToLower(), "id_locais_baixa");
                strSql =
                    new StringBuilder("INSERT INTO " + _tabela.ToLower() + " (id_locais_baixa, id_usuarios, id_contas, id_bancos, descricao, tipo,caixa,descricao_regulamentada,regulamentado)");
                // New rows always start with regulamentado 'N'; the UPDATE below never changes
                // that column.
                strSql.Append(
                    "VALUES (@id_locais_baixa, @id_usuarios, @id_contas, @id_bancos, @descricao, @tipo,@caixa,@descricao_regulamentada,'N')");

            }
            else
            {
                strSql = new StringBuilder("UPDATE " + _tabela.ToLower() + " SET id_usuarios =  @id_usuarios, id_contas =  @id_contas, id_bancos =  @id_bancos, descricao =  @descricao, tipo =  @tipo,caixa=@caixa, descricao_regulamentada=@descricao_regulamentada");
                strSql.Append(" WHERE id_locais_baixa = @id_locais_baixa");
            }

            // This statement is not lowercased, so the 'N' literal and the placeholder names are
            // sent as written.
            IMyCommand myCmd = dbUtil.GetMyCommand((strSql.ToString()));
            myCmd.ChangeCommandType(CommandType.Text);

            myCmd.AddParameter("@id_locais_baixa", MyDbTypes.Int32, ID_LOCAIS_BAIXA);
            myCmd.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            // ID_CONTAS, ID_BANCOS and DescReg pass through Util.Util.PreparaNull before binding,
            // unlike the other values.
            myCmd.AddParameter("@id_contas", MyDbTypes.Int32, Util.Util.PreparaNull(ID_CONTAS));
            myCmd.AddParameter("@id_bancos", MyDbTypes.Int32, Util.Util.PreparaNull(ID_BANCOS));
            myCmd.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            myCmd.AddParameter("@tipo", MyDbTypes.Char, TIPO);
            myCmd.AddParameter("@caixa", MyDbTypes.Char, Caixa);
            myCmd.AddParameter("@descricao_regulamentada", MyDbTypes.VarChar, Util.Util.PreparaNull(DescReg));
            SingleConnect.ExecuteCMDLivre(myCmd.GetCommand());

            //retorno do id

            return ID_LOCAIS_BAIXA;
        }

        public void dbAtualizaDtSinc(int id_locais_baixa)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_locais_baixa = {0}", id_locais_baixa));
        }

        #endregion

        /// <summary>
        /// Fills the Ds table named rel_Locais_Baixa_vw from the view of the same name. cod 0 makes
        /// "0 =0" true and returns every row; any other cod returns only that id.
        /// </summary>
        public static void dbdsGetLocaisBaixa(DataSet Ds, int cod)
        {
            SingleConnect.dsExecuteQueryLivre(String.Format(
                "select * from rel_Locais_Baixa_vw " + 
                "where " +
                " (id_locais_baixa ={0} or {0} =0)",
                cod),
                Ds, "rel_Locais_Baixa_vw");
        }

        /// <summary>
        /// Returns a bare condition with no WHERE or AND, for example "caixa='S' and id_usuarios=3"
        /// for user 3, for the caller to place in its own query.
        /// </summary>
        public static string GetQueryAdicional(int id_usuarios)
        {
            return string.Format("caixa='S' and id_usuarios={0}", id_usuarios);
        }

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_locais_baixa";
        }

        /// <summary>
        /// Points readers at locais_baixa_vw, while all writes in this class go to
        /// locais_baixa_tbl.
        /// </summary>
        public string GetTableName()
        {
            return "locais_baixa_vw";
        }
    }
}
