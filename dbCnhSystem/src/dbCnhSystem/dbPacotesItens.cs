/*
 * Reads and writes package item rows in pacotes_itens_tbl, where deleting only stamps
 * data_hora_exclusao, so most reads filter on it being null. One package, item and user can have
 * several rows told apart by data_hora_cadastro, and dbGetPacotesItensByIdPacotes keeps only the
 * newest of them. Writes go through dbWriteSinc, which inserts or updates by id.
 * dbDeleteByIdPacotes uses that newest-row query together with GetPkName to choose the rows for
 * dbDelete, which calls dbPacotesItensValores before stamping the item row.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;
using Util;
using dbModuloFinanceiro;
using System.Security.Cryptography;

namespace dbCnhSystem
{
    public class dbPacotesItens : IDBClass
    {
        private static string _tabela = "pacotes_itens_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dtbBase = new DataTable();
            // Returns no row for an id whose data_hora_exclusao has been stamped.
            dtbBase = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_pacotes_itens={0} and data_hora_exclusao is null ", id));
            return dtbBase;
        }

        public static DataTable dbGetPacotesItens()
        {
            DataTable dtbBase = new DataTable();
            // No data_hora_exclusao filter is applied, so soft-deleted rows come back too.
            dtbBase = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dtbBase;
        }

        public static DataTable dbGetPacotesItensByIdPacotes(int id_pacotes)
        {
            DataTable dtbBase = new DataTable();
            // The correlated subquery finds the latest data_hora_cadastro for the same package,
            // item and user, and only rows equal to it survive. For example, rows for item 5 and
            // user 2 registered at 09:00 and 10:00 yield only the 10:00 row, and two rows sharing
            // the latest time both come back. The max also counts stamped rows, so a combination
            // whose newest row is deleted returns nothing.
            dtbBase = SingleConnect.ExecuteQueryLivre(string.Format(@"select 
	                                * 
                            from pacotes_itens_tbl pcts
	                            where id_pacotes={0} 
                                    and data_hora_exclusao is null
	                                and data_hora_cadastro = (select 
					                                        max(pctin.data_hora_cadastro)
					                                         from pacotes_itens_tbl pctin where 
						                                        pcts.id_pacotes=pctin.id_pacotes 
						                                        and pctin.id_itens=pcts.id_itens
						                                        and pctin.id_usuarios=pcts.id_usuarios order by pctin.data_hora_cadastro DESC )", id_pacotes));
            return dtbBase;
        }


        public static DataTable dbVerificaInclusao(int id_pacotes, int id_itens, int quantidade, double desconto,double valor)
        {
            // A row matches when quantity, item, value and discount all equal the arguments in the
            // package, or when the same item in the package has a value row whose data_base is
            // today. Placeholders: {0} quantity, {1} item, {2} value, {3} discount, {4} package.
            // The doubles are written with the provider from DbUtil.GetFormatProvider rather than
            // the current culture.
            return SingleConnect.ExecuteQueryLivre(string.Format(@"select * from pacotes_itens_tbl  inner join pacotes_itens_valores_tbl on pacotes_itens_tbl.id_pacotes_itens=pacotes_itens_valores_tbl.id_pacotes_itens
                where (quantidade={0} and id_itens={1} and valor={2} and desconto={3} and pacotes_itens_tbl.id_pacotes={4})
			        or(id_itens={1} and pacotes_itens_tbl.id_pacotes={4} and data_base=DATE(current_timestamp) )", quantidade, id_itens, valor.ToString(DbUtil.GetFormatProvider()), desconto.ToString(DbUtil.GetFormatProvider()),id_pacotes));

        }

        public static DataTable dbVerificaAlteracao(int id_pacotes, int id_itens, int quantidade, double desconto, double valor)
        {
            // The second clause already pins item and package, so a row returns only when it is
            // that item's value row dated today and its quantity, value or discount differs. The
            // placeholder order differs from dbVerificaInclusao: {0} item, {1} package, {2}
            // quantity, {3} value, {4} discount.
            return SingleConnect.ExecuteQueryLivre(string.Format(@"select * from pacotes_itens_tbl  inner join pacotes_itens_valores_tbl on pacotes_itens_tbl.id_pacotes_itens=pacotes_itens_valores_tbl.id_pacotes_itens
                where (quantidade<>{2} or id_itens<>{0} or valor<>{3} or desconto<>{4} or pacotes_itens_tbl.id_pacotes<>{1})
                   and(id_itens={0} and pacotes_itens_tbl.id_pacotes={1} and data_base=DATE(current_timestamp)) ", id_itens, id_pacotes, quantidade, valor.ToString(DbUtil.GetFormatProvider()), desconto.ToString(DbUtil.GetFormatProvider())));

        }

        public void dbDelete(int id_pacotes_itens)
        {
            dbPacotesItensValores.dbDeleteByIdPacotesItens(id_pacotes_itens);
            SingleConnect.ExecuteCMDLivre(string.Format("update pacotes_itens_tbl set data_hora_exclusao = current_timestamp where id_pacotes_itens = {0}", id_pacotes_itens), true);            
        }

        internal void dbDeleteByIdPacotes(int id_pacotes)
        {
            // Only the newest undeleted row per item and user is deleted; older rows of the same
            // combination are left unstamped.
            foreach (DataRow row in dbGetPacotesItensByIdPacotes(id_pacotes).Rows)
            {
                dbDelete(int.Parse(row[GetPkName()].ToString()));
            }
        }

        public Int32 dbWrite(object[] Args)
        {
            // Each slot is unboxed, so Args needs exactly Int32 at 0 to 4, Double at 5 and
            // DateTime at 6; any other boxed type throws InvalidCastException.
            Int32 ID_PACOTES_ITENS = (Int32)Args[0];
            Int32 ID_PACOTES = (Int32)Args[1];
            Int32 ID_USUARIOS = (Int32)Args[2];
            Int32 ID_ITENS = (Int32)Args[3];
            Int32 QUANTIDADE = (Int32)Args[4];
            Double DESCONTO = (double)Args[5];
            DateTime DATA_HORA_CADASTRO = (DateTime)Args[6];
            Int32 VALOR = 0;
            if (Args.Count() > 7)
                VALOR = (Int32)Args[7];

            // Passing 'X' leaves the choice to the id: 0 inserts a new row, and any other value
            // updates that row.
            return dbWriteSinc(ID_PACOTES_ITENS, ID_PACOTES, ID_USUARIOS, ID_ITENS, QUANTIDADE, DESCONTO, DATA_HORA_CADASTRO, 'X');
        }

        public Int32 dbWriteSinc(Int32 ID_PACOTES_ITENS, Int32 ID_PACOTES, Int32 ID_USUARIOS, Int32 ID_ITENS, Int32 QUANTIDADE, Double DESCONTO, DateTime DATA_HORA_CADASTRO, char Acao)
        {
            StringBuilder strSQL;

            // 'I' forces an insert even for a nonzero id, which is then replaced by the id from
            // dbUtil.GetUltId and returned.
            if (ID_PACOTES_ITENS == 0 || Acao == 'I')
            {
                ID_PACOTES_ITENS = dbUtil.GetUltId(_tabela, "id_pacotes_itens");
                strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_pacotes_itens, id_pacotes, id_usuarios, id_itens, quantidade, desconto, data_hora_cadastro)");
                // data_hora_cadastro comes from current_timestamp in both branches, so the
                // DATA_HORA_CADASTRO argument never reaches the table.
                strSQL.Append("VALUES (@id_pacotes_itens, @id_pacotes, @id_usuarios, @id_itens, @quantidade, @desconto, current_timestamp)");
            }
            else
            {
                strSQL = new StringBuilder("UPDATE " + _tabela + " SET id_pacotes =  @id_pacotes, id_usuarios =  @id_usuarios, id_itens =  @id_itens, quantidade =  @quantidade, desconto =  @desconto, data_hora_cadastro = current_timestamp");
                strSQL.Append(" WHERE id_pacotes_itens = @id_pacotes_itens");
            }

            // ToLower covers the whole statement, placeholders included, so the names passed to
            // AddParameter must stay lowercase to match.
            var MyCommand = dbUtil.GetMyCommand(strSQL.ToString().ToLower());
            MyCommand.ChangeCommandType(CommandType.Text);

            MyCommand.AddParameter("@id_pacotes_itens", MyDbTypes.Int32, ID_PACOTES_ITENS);
            MyCommand.AddParameter("@id_pacotes", MyDbTypes.Int32, ID_PACOTES);
            MyCommand.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            MyCommand.AddParameter("@id_itens", MyDbTypes.Int32, ID_ITENS);
            MyCommand.AddParameter("@quantidade", MyDbTypes.Int32, QUANTIDADE);
            MyCommand.AddParameter("@desconto", MyDbTypes.Double, DESCONTO);

            SingleConnect.ExecuteCMDLivre(MyCommand.GetCommand(), true);

            return ID_PACOTES_ITENS;
        }

        public void dbAtualizaDtSinc(int id_pacotes_itens)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_pacotes_itens = {0}", id_pacotes_itens), true);
        }


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_pacotes_itens";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// The given time is not used; the row is stamped with current_timestamp.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
    }
}
