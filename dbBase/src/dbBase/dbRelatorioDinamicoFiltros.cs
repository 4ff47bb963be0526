/*
 * Reads and writes the filter entries of a dynamic report, each holding a field, description,
 * field type, filter kind, fixed value, lookup text and order. Every read goes through the filters
 * view as a text command. Writes and deletes call stored procedures, and dbWriteSinc returns the
 * key left in vidretorno. As with the column entries, no exclusion column is reported, so the
 * dated dbDelete ignores its date.
 */
using System.Data;
using Util;

namespace dbBase
{
    public class dbRelatorioDinamicoFiltros : IDBClass
    {
        /// <summary>
        /// Base table, used for the sync stamp and reported by GetTableName.
        /// </summary>
        private static string _tabela = "relatorio_dinamico_filtros_tbl";
        /// <summary>
        /// View that all three read methods query.
        /// </summary>
        private static string _vw = "relatorio_dinamico_filtros_vw";

        public DataTable dbGetByID(int id)
        {
            IMyCommand cmdRelatorioDinamicoFiltros;
            DataTable dtRelatorioDinamicoFiltros = new DataTable();

            // The lookup goes through the view here, while dbRelatorioDinamicoCampos.dbGetByID
            // reads its base table.
            var sSQL = string.Format("select * from " + _vw + " WHERE id_relatorio_dinamico_filtros = @id_relatorio_dinamico_filtros", id);
            cmdRelatorioDinamicoFiltros = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmdRelatorioDinamicoFiltros.ChangeCommandType(CommandType.Text);
            cmdRelatorioDinamicoFiltros.AddParameter("id_relatorio_dinamico_filtros", MyDbTypes.Integer, id);//by default direction = Input

            dtRelatorioDinamicoFiltros = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamicoFiltros.GetCommand());

            return dtRelatorioDinamicoFiltros;
        }

        public static DataTable dbGetRelatorioDinamicoFiltros()
        {
            IMyCommand cmdRelatorioDinamicoFiltros;
            DataTable dtRelatorioDinamicoFiltros = new DataTable();

            var sSQL = "select * from " + _vw;
            cmdRelatorioDinamicoFiltros = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmdRelatorioDinamicoFiltros.ChangeCommandType(CommandType.Text);

            dtRelatorioDinamicoFiltros = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamicoFiltros.GetCommand());

            return dtRelatorioDinamicoFiltros;
        }


        public static DataTable dbGetRelatorioDinamicoFiltrosByIdRelatorioDinamico(int IdRelatorioDinamico)
        {
            IMyCommand cmdRelatorioDinamicoFiltros;
            DataTable dtRelatorioDinamicoFiltros = new DataTable();

            // The report id is formatted straight into the text before lowercasing, which leaves
            // the number unchanged; a report with no filters yields an empty table.
            var sSQL = "select * from " + _vw + string.Format(" where id_relatorio_dinamico={0}",IdRelatorioDinamico);
            cmdRelatorioDinamicoFiltros = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmdRelatorioDinamicoFiltros.ChangeCommandType(CommandType.Text);

            dtRelatorioDinamicoFiltros = SingleConnect.ExecuteQueryLivre(cmdRelatorioDinamicoFiltros.GetCommand());
            return dtRelatorioDinamicoFiltros;
        }


        /// <summary>
        /// Removes the filter through delete_relatorio_dinamico_filtros_sp, passing only the key.
        /// </summary>
        public void dbDelete(int id_relatorio_dinamico_filtros)
        {
            string comando = "delete_relatorio_dinamico_filtros_sp";

            IMyCommand cmd = dbUtil.GetMyCommand(comando);
            cmd.AddParameter("vid_relatorio_dinamico_filtros", MyDbTypes.Integer, id_relatorio_dinamico_filtros);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
        }

        /// <summary>
        /// The order of Args differs from the signature of dbWriteSinc: Ordem arrives last, at
        /// index 8, and is passed after the fixed action 'X'. TipoFiltro must be a boxed char, the
        /// two ids and Ordem boxed ints, and the rest strings.
        /// </summary>
        public int dbWrite(params object[] Args)
        {
            int IDRelatorioDinamicoFiltros = (int)Args[0];
            int IDRelatorioDinamico = (int)Args[1];
            string Campo = (string)Args[2];
            string Descricao = (string)Args[3];
            string TipoCampo = (string)Args[4];
            char TipoFiltro = (char)Args[5];
            string ValorFixo = (string)Args[6];
            string Pesquisa = (string)Args[7];
            int Ordem = (int)Args[8];

            return dbWriteSinc(IDRelatorioDinamicoFiltros, IDRelatorioDinamico, Campo, Descricao, TipoCampo, TipoFiltro, ValorFixo, Pesquisa, 'X', Ordem);
        }

        /// <summary>
        /// Runs write_relatorio_dinamico_filtros_sp with each value bound by name and returns the
        /// key read from vidretorno.
        /// </summary>
        public int dbWriteSinc(int IDRelatorioDinamicoFiltros, int IDRelatorioDinamico, string Campo, string Descricao, string TipoCampo, char TipoFiltro, string ValorFixo, string pesquisa, char Acao, int Ordem)
        {
            IMyCommand cmdRelatorioDinamicoFiltros;
            var sSQL = "write_relatorio_dinamico_filtros_sp";
            cmdRelatorioDinamicoFiltros = dbUtil.GetMyCommand(sSQL);
            cmdRelatorioDinamicoFiltros.AddParameter("vid_relatorio_dinamico_filtros", MyDbTypes.Integer, IDRelatorioDinamicoFiltros);
            cmdRelatorioDinamicoFiltros.AddParameter("vid_relatorio_dinamico", MyDbTypes.Integer, IDRelatorioDinamico);
            cmdRelatorioDinamicoFiltros.AddParameter("vcampo", MyDbTypes.VarChar, Campo);
            cmdRelatorioDinamicoFiltros.AddParameter("vdescricao", MyDbTypes.VarChar, Descricao);
            cmdRelatorioDinamicoFiltros.AddParameter("vtipo_campo", MyDbTypes.Char, TipoCampo);
            cmdRelatorioDinamicoFiltros.AddParameter("vtipo_filtro", MyDbTypes.Char, TipoFiltro);
            cmdRelatorioDinamicoFiltros.AddParameter("vvalor_fixo", MyDbTypes.Char, ValorFixo);
            cmdRelatorioDinamicoFiltros.AddParameter("vpesquisa", MyDbTypes.VarChar, pesquisa);
            cmdRelatorioDinamicoFiltros.AddParameter("vordem", MyDbTypes.Integer, Ordem);
            cmdRelatorioDinamicoFiltros.AddParameter("vacao", MyDbTypes.Char, Acao);
            cmdRelatorioDinamicoFiltros.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);

            SingleConnect.ExecuteCMDLivre(cmdRelatorioDinamicoFiltros.GetCommand(), true);

            // The output is read after execution under the @-prefixed name and parsed into the
            // returned key.
            IDRelatorioDinamicoFiltros = Util.Util.ParseInt(cmdRelatorioDinamicoFiltros.GetParameterValues("@vidretorno"));
            return IDRelatorioDinamicoFiltros;
        }

        public void dbAtualizaDtSinc(int IDRelatorioDinamicoFiltros)
        {
            IMyCommand cmd;
            // Stamps data_sincronizacao with the server's current_timestamp on the base table for
            // this one filter.
            var sSQL = string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_relatorio_dinamico_filtros = @id_relatorio_dinamico_filtros", IDRelatorioDinamicoFiltros);

            cmd = dbUtil.GetMyCommand(sSQL.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("id_relatorio_dinamico_filtros", MyDbTypes.Integer, IDRelatorioDinamicoFiltros);//by default direction = Input

            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);

        }

        #region IDBClass Members

        public string GetFieldExclusao()
        {
            // With an empty exclusion column, dbReativacao.Get adds no is not null test for
            // filters.
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_relatorio_dinamico_filtros";
        }

        public string GetTableName()
        {
            // The base table is reported to IDBClass callers, although every read here goes
            // through the view.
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
