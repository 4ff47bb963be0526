/*
 * Reads and writes dynamic report definitions, including their header and footer flags. Reads run
 * as text commands from dbUtil.GetMyCommand against the views named in the static fields, with
 * values bound as parameters, while writes and deletes call stored procedures. dbWrite unpacks a
 * positional argument array and calls dbWriteSinc with action 'X', and dbWriteSinc returns the key
 * the procedure puts into vidretorno. The IDBClass members report data_hora_exclusao, the key
 * column and the view name, which dbReativacao uses to look up and reactivate deleted reports.
 */
using System.Data;
using System.Linq;
using Util;

namespace dbBase
{
    public class dbRelatorioDinamico : IDBClass
    {
        /// <summary>
        /// Base table, used only when stamping data_sincronizacao.
        /// </summary>
        private static string _tabela = "relatorio_dinamico_tbl";
        /// <summary>
        /// Plain view, read by the listing methods and returned as the table name to IDBClass
        /// callers.
        /// </summary>
        private static string _vw = "relatorio_dinamico_vw";
        /// <summary>
        /// Fuller view, read by dbGetByID and dbGetRelatorioDinamicoFast.
        /// </summary>
        private static string _vwFast = "relatorio_dinamico_completo_vw";

        public DataTable dbGetByID(int id)
        {
            IMyCommand cmdRelatorioDinamico;
            DataTable dtRelatorioDinamico = new DataTable();

            var sSQL = string.Format("select * from " + _vwFast + " WHERE id_relatorio_dinamico = @id_relatorio_dinamico", id);
            // The whole text is lowercased; the parameter marker is already lowercase, so it still
            // matches the name bound below.
            cmdRelatorioDinamico = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            // Set to Text because the string is a query; the write and delete methods skip this
            // step and pass only a procedure name.
            cmdRelatorioDinamico.ChangeCommandType(CommandType.Text);
            cmdRelatorioDinamico.AddParameter("id_relatorio_dinamico", MyDbTypes.Integer, id);//by default direction = Input

            dtRelatorioDinamico = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamico.GetCommand());

            return dtRelatorioDinamico;
        }

        public static DataTable dbGetRelatorioDinamicoFast()
        {
            IMyCommand cmdRelatorioDinamico;
            DataTable dtRelatorioDinamico = new DataTable();

            var sSQL = "select * from " + _vwFast;
            cmdRelatorioDinamico = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmdRelatorioDinamico.ChangeCommandType(CommandType.Text);

            dtRelatorioDinamico = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamico.GetCommand());

            return dtRelatorioDinamico;
        }

        public static DataTable dbGetRelatorioDinamico()
        {
            IMyCommand cmdRelatorioDinamico;
            DataTable dtRelatorioDinamico = new DataTable();

            var sSQL = "select * from " + _vw;
            cmdRelatorioDinamico = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmdRelatorioDinamico.ChangeCommandType(CommandType.Text);

            dtRelatorioDinamico = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamico.GetCommand());

            return dtRelatorioDinamico;
        }

        public static DataTable dbGetRelatorioDinamicoAtivos()
        {
            IMyCommand cmdRelatorioDinamico;
            DataTable dtRelatorioDinamico = new DataTable();

            // Active reports are those whose data_hora_exclusao, the column GetFieldExclusao
            // names, is null.
            var sSQL = "select * from " + _vw+" where data_hora_exclusao is null";
            cmdRelatorioDinamico = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmdRelatorioDinamico.ChangeCommandType(CommandType.Text);

            dtRelatorioDinamico = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamico.GetCommand());

            return dtRelatorioDinamico;
        }

        

        public void dbDelete(int id_relatorio_dinamico)
        {
            // Delegates to the IDBClass overload, passing the current date and time from
            // dbFunction.GetDataHoraAtual as the exclusion date.
            dbDelete(id_relatorio_dinamico, dbFunction.GetDataHoraAtual());
        }

        /// <summary>
        /// Args must hold 16 values in exactly this order and with exactly these boxed types. A
        /// flag passed as the string "S" instead of the char 'S' throws InvalidCastException, and
        /// fewer entries throw IndexOutOfRangeException.
        /// </summary>
        public int dbWrite(params object[] Args)
        {
            int IDRelatorioDinamico = (int)Args[0];
            string Nome = (string)Args[1];
            string Visao = (string)Args[2];
            char Orientacao = (char)Args[3];
            char LogoCabecalho = (char)Args[4];
            char DataCabecalho = (char)Args[5];
            char NumPagCabecalho = (char)Args[6];
            char NomeRelCabecalho = (char)Args[7];
            char NomeEmpresaCabecalho = (char)Args[8];
            char NumePagPag = (char)Args[9];
            char DataPag = (char)Args[10];
            char QtdRegPag = (char)Args[11];
            char TotRegRel = (char)Args[12];
            int IDOperadorCadastro = (int)Args[13];
            System.DateTime DataCadastro = (System.DateTime)Args[14];
            int IdSistemas = (int)Args[15];

            return dbWriteSinc(IDRelatorioDinamico, Nome, Visao, Orientacao, LogoCabecalho, DataCabecalho, NumPagCabecalho, NomeRelCabecalho, NomeEmpresaCabecalho, NumePagPag, DataPag, QtdRegPag, TotRegRel, IDOperadorCadastro, DataCadastro, 'X', IdSistemas);
        }

        /// <summary>
        /// Binds each value to write_relatorio_dinamico_sp by name, runs the procedure and returns
        /// the key it writes to the vidretorno output parameter.
        /// </summary>
        public int dbWriteSinc(int IDRelatorioDinamico, string Nome, string Visao, char Orientacao, char LogoCabecalho, char DataCabecalho, char NumPagCabecalho, char NomeRelCabecalho, char NomeEmpresaCabecalho, char NumePagPag, char DataPag, char QtdRegPag, char TotRegRel, int IDOperadorCadastro, System.DateTime DataCadastro, char Acao, int IdSistemas)
        {
            IMyCommand cmdRelatorioDinamico;
            var sSQL = "write_relatorio_dinamico_sp";
            cmdRelatorioDinamico = dbUtil.GetMyCommand(sSQL);
            cmdRelatorioDinamico.AddParameter("vid_relatorio_dinamico", MyDbTypes.Integer, IDRelatorioDinamico);
            cmdRelatorioDinamico.AddParameter("vnome", MyDbTypes.VarChar, Nome);
            cmdRelatorioDinamico.AddParameter("vvisao", MyDbTypes.VarChar, Visao);
            cmdRelatorioDinamico.AddParameter("vorientacao", MyDbTypes.Char, Orientacao);
            cmdRelatorioDinamico.AddParameter("vlogo_cabecalho", MyDbTypes.Char, LogoCabecalho);
            cmdRelatorioDinamico.AddParameter("vdata_cabecalho", MyDbTypes.Char, DataCabecalho);
            cmdRelatorioDinamico.AddParameter("vnum_pag_cabecalho", MyDbTypes.Char, NumPagCabecalho);
            cmdRelatorioDinamico.AddParameter("vnome_rel_cabecalho", MyDbTypes.Char, NomeRelCabecalho);
            cmdRelatorioDinamico.AddParameter("vnome_empresa_cabecalho", MyDbTypes.Char, NomeEmpresaCabecalho);
            cmdRelatorioDinamico.AddParameter("vnume_pag_pag", MyDbTypes.Char, NumePagPag);
            cmdRelatorioDinamico.AddParameter("vdata_pag", MyDbTypes.Char, DataPag);
            cmdRelatorioDinamico.AddParameter("vqtd_reg_pag", MyDbTypes.Char, QtdRegPag);
            cmdRelatorioDinamico.AddParameter("vtot_reg_rel", MyDbTypes.Char, TotRegRel);
            cmdRelatorioDinamico.AddParameter("vid_operador_cadastro", MyDbTypes.Integer, IDOperadorCadastro);
            cmdRelatorioDinamico.AddParameter("vid_sistemas", MyDbTypes.Integer, IdSistemas);
            cmdRelatorioDinamico.AddParameter("vacao", MyDbTypes.Char, Acao);
            // The output parameter is registered without a value so the procedure can fill it
            // during execution.
            cmdRelatorioDinamico.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);

            SingleConnect.ExecuteCMDLivre(cmdRelatorioDinamico.GetCommand(), true);

            // The output is read back after execution under the @-prefixed name, and Util.ParseInt
            // turns it into the returned key.
            IDRelatorioDinamico = Util.Util.ParseInt(cmdRelatorioDinamico.GetParameterValues("@vidretorno"));
            return IDRelatorioDinamico;
        }

        public void dbAtualizaDtSinc(int IDRelatorioDinamico)
        {
            IMyCommand cmd;
            // Sets data_sincronizacao to the server's current_timestamp on the base table rather
            // than on a view.
            var sSQL = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_relatorio_dinamico = @id_relatorio_dinamico", IDRelatorioDinamico);

            cmd = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("id_relatorio_dinamico", MyDbTypes.Integer, IDRelatorioDinamico);//by default direction = Input

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

        }

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_relatorio_dinamico";
        }

        /// <summary>
        /// This class has no TableRealName attribute, so dbReativacao builds its select and update
        /// against this view name.
        /// </summary>
        public string GetTableName()
        {
            return _vw;
        }

        public void dbDelete(int id, System.DateTime dtExclusao)
        {
            string comando = "delete_relatorio_dinamico_sp";

            IMyCommand cmd = dbUtil.GetMyCommand(comando);
            cmd.AddParameter("vid_relatorio_dinamico", MyDbTypes.Integer, id);
            cmd.AddParameter("data_exclusao", MyDbTypes.Date, Util.Util.PreparaNull(dtExclusao));
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
        }

        #endregion
    }
}
