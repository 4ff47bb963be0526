/*
 * Reads and writes the column entries of a dynamic report; each entry is tied to a report through
 * id_relatorio_dinamico and holds the field, its type, width, order and description. Reads are
 * text commands: the lookup by id uses the base table, and the listings use the view. Writes and
 * deletes call stored procedures, and dbWriteSinc returns the key left in vidretorno. No exclusion
 * column is reported, so both dbDelete overloads end in the same procedure call and the exclusion
 * date is dropped.
 */
using System.Data;
using System.Linq;
using Util;

namespace dbBase
{
    public class dbRelatorioDinamicoCampos : IDBClass
    {
        private static string _tabela = "relatorio_dinamico_campos_tbl";
        private static string _vw = "relatorio_dinamico_campos_vw";

        public DataTable dbGetByID(int id)
        {
            IMyCommand cmdRelatorioDinamicoCampos;
            DataTable dtRelatorioDinamicoCampos = new DataTable();

            // Reads the base table rather than the view the listing methods use.
            var sSQL = string.Format("select * from " + _tabela + " WHERE id_relatorio_dinamico_campos = @id_relatorio_dinamico_campos", id);
            cmdRelatorioDinamicoCampos = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmdRelatorioDinamicoCampos.ChangeCommandType(CommandType.Text);
            cmdRelatorioDinamicoCampos.AddParameter("id_relatorio_dinamico_campos", MyDbTypes.Integer, id);//by default direction = Input

            dtRelatorioDinamicoCampos = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamicoCampos.GetCommand());

            return dtRelatorioDinamicoCampos;
        }

        public static DataTable dbGetRelatorioDinamicoCampos()
        {
            IMyCommand cmdRelatorioDinamicoCampos;
            DataTable dtRelatorioDinamicoCampos = new DataTable();

            var sSQL = "select * from " + _vw;
            cmdRelatorioDinamicoCampos = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmdRelatorioDinamicoCampos.ChangeCommandType(CommandType.Text);

            dtRelatorioDinamicoCampos = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamicoCampos.GetCommand());

            return dtRelatorioDinamicoCampos;
        }

        public static DataTable dbGetRelatorioDinamicoCamposByIdRelatorioDinamico(int IdRelatorioDinamico)
        {
            IMyCommand cmdRelatorioDinamicoCampos;
            DataTable dtRelatorioDinamicoCampos = new DataTable();

            // The report id is formatted straight into the text, and lowercasing afterwards leaves
            // the number unchanged; a report with no column entries yields an empty table.
            var sSQL = "select * from " + _vw + string.Format(" where id_relatorio_dinamico={0}", IdRelatorioDinamico);
            cmdRelatorioDinamicoCampos = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmdRelatorioDinamicoCampos.ChangeCommandType(CommandType.Text);

            dtRelatorioDinamicoCampos = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamicoCampos.GetCommand());
            return dtRelatorioDinamicoCampos;
        }

        /// <summary>
        /// Removes the entry through delete_relatorio_dinamico_campos_sp, passing only the key.
        /// </summary>
        public void dbDelete(int id_relatorio_dinamico_campos)
        {
            string comando = "delete_relatorio_dinamico_campos_sp";

            IMyCommand cmd = dbUtil.GetMyCommand(comando);
            cmd.AddParameter("vid_relatorio_dinamico_campos", MyDbTypes.Integer, id_relatorio_dinamico_campos);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
        }

        /// <summary>
        /// Args must hold 7 values in this order with these boxed types, three ints and four
        /// strings; the action is fixed to 'X'.
        /// </summary>
        public int dbWrite(params object[] Args)
        {
            int IDRelatorioDinamicoCampos = (int)Args[0];
            int IDRelatorioDinamico = (int)Args[1];
            string Campo = (string)Args[2];
            string TipoCampo = (string)Args[3];
            int Largura = (int)Args[4];
            int Ordem = (int)Args[5];
            string Descricao = (string)Args[6];

            return dbWriteSinc(IDRelatorioDinamicoCampos, IDRelatorioDinamico, Campo, TipoCampo, Largura, Ordem, Descricao, 'X');
        }

        /// <summary>
        /// Runs write_relatorio_dinamico_campos_sp with each value bound by name and returns the
        /// key the procedure leaves in vidretorno.
        /// </summary>
        public int dbWriteSinc(int IDRelatorioDinamicoCampos, int IDRelatorioDinamico, string Campo, string TipoCampo, int Largura, int Ordem, string Descricao, char Acao)
        {
            IMyCommand cmdRelatorioDinamicoCampos;
            var sSQL = "write_relatorio_dinamico_campos_sp";
            cmdRelatorioDinamicoCampos = dbUtil.GetMyCommand(sSQL);
            cmdRelatorioDinamicoCampos.AddParameter("vid_relatorio_dinamico_campos", MyDbTypes.Integer, IDRelatorioDinamicoCampos);
            cmdRelatorioDinamicoCampos.AddParameter("vid_relatorio_dinamico", MyDbTypes.Integer, IDRelatorioDinamico);
            cmdRelatorioDinamicoCampos.AddParameter("vcampo", MyDbTypes.VarChar, Campo);
            cmdRelatorioDinamicoCampos.AddParameter("vtipo_campo", MyDbTypes.VarChar, TipoCampo);
            cmdRelatorioDinamicoCampos.AddParameter("vlargura", MyDbTypes.Integer, Largura);
            cmdRelatorioDinamicoCampos.AddParameter("vacao", MyDbTypes.Char, Acao);
            cmdRelatorioDinamicoCampos.AddParameter("vordem", MyDbTypes.Integer, Ordem);
            cmdRelatorioDinamicoCampos.AddParameter("vdescricao", MyDbTypes.VarChar, Descricao);
            cmdRelatorioDinamicoCampos.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);

            SingleConnect.ExecuteCMDLivre(cmdRelatorioDinamicoCampos.GetCommand(), true);

            // The output value is read back after execution under the @-prefixed name and parsed
            // into the returned key.
            IDRelatorioDinamicoCampos = Util.Util.ParseInt(cmdRelatorioDinamicoCampos.GetParameterValues("@vidretorno"));
            return IDRelatorioDinamicoCampos;
        }

        public void dbAtualizaDtSinc(int IDRelatorioDinamicoCampos)
        {
            IMyCommand cmd;
            // Stamps data_sincronizacao with the server's current_timestamp on the base table for
            // this one entry.
            var sSQL = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_relatorio_dinamico_campos = @id_relatorio_dinamico_campos", IDRelatorioDinamicoCampos);

            cmd = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("id_relatorio_dinamico_campos", MyDbTypes.Integer, IDRelatorioDinamicoCampos);//by default direction = Input

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

        }

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            // With an empty exclusion column, dbReativacao.Get adds no is not null test for this
            // class.
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_relatorio_dinamico_campos";
        }

        public string GetTableName()
        {
            // The base table is reported as the table name, while dbRelatorioDinamico reports its
            // view.
            return _tabela;
        }

        public void dbDelete(int id, System.DateTime dtExclusao)
        {
            // The exclusion date is ignored, and removal is the same procedure call as in the
            // single-argument overload.
            dbDelete(id);
        }

        #endregion
    }
}
