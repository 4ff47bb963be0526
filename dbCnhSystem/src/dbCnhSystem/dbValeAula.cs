/*
 * Reads voucher rows for a user from two views: vale_aula_avulso_vw, limited by a ceiling on id,
 * and vale_aula_vw, filtered by client. Each area pairs a paged query using LIMIT offset,count
 * with a count query; the nominal area also reports the highest num_vale_aula.
 */
using System;
using System.Linq;
using System.Data;
using dbBase;
using dbModuloFinanceiro;

namespace dbCnhSystem
{
    public class dbValeAula
    {
        const string _vwAvulso = "vale_aula_avulso_vw";

        #region 'Vale Aula Avulso'

        public DataTable dbGetByIDUsuarioQuantidade(int IdUsuario,int Quantidade, int Pag, int QtdPag)
        {
            DataTable returnTable = new DataTable();

            // Pag fills the offset slot of LIMIT and QtdPag the row count: Pag 20 with QtdPag 10
            // returns the 21st to 30th matching rows. Only rows with id at most Quantidade
            // qualify.
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _vwAvulso + @" WHERE id<={0} and id_usuarios ={1} limit {2},{3}",
                Quantidade, IdUsuario, Pag, QtdPag));

            return returnTable;
        }

        public DataTable dbGetQtdByIDUsuarioQuantidade(int IdUsuario, int Quantidade)
        {
            DataTable returnTable = new DataTable();
            // Yields a one-row, one-column table holding the count under the same filters as the
            // paged query.
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(String.Format(@"select count(*) from " + _vwAvulso + @" WHERE id<={0} and id_usuarios ={1}",
                Quantidade, IdUsuario));

            return returnTable;
        }
        #endregion


        #region 'Vale Aula Nominal'
        const string _vwNominal = "vale_aula_vw";

        public DataTable dbGetByIdUsuarioIdClientes(int IdUsuarios, int IdClientes, int Pag, int QtdPag,bool IncluiRealizadas, string Categoria)
        {
            DataTable returnTable = new DataTable();
            // {4} adds " and realizada=0" unless IncluiRealizadas is true; {5} adds the category
            // filter only for a non-empty Categoria, and the parameter below is bound under the
            // same test, so placeholder and parameter appear together.
            IMyCommand myCommand = dbUtil.GetMyCommand(@"select * from " + _vwNominal +
                            String.Format(@" where id_usuarios={0} and id_clientes={1} {4} {5} limit {2},{3}", IdUsuarios, IdClientes, Pag, QtdPag
                            ,IncluiRealizadas ? "":" and realizada=0",
                            !String.IsNullOrEmpty(Categoria) ? "and categoria=@categoria" : "" ));
            myCommand.ChangeCommandType(CommandType.Text);
            if (!String.IsNullOrEmpty(Categoria))
                myCommand.AddParameter("@categoria", MyDbTypes.MyVARCHAR, Categoria);
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(myCommand.GetCommand());
            return returnTable;
        }

        public DataTable dbGetQtdByIdUsuarioIdClientes(int IdUsuarios, int IdClientes)
        {
            DataTable returnTable = new DataTable();
            // Counts every voucher of the user and client, without the realizada and categoria
            // filters of the paged query.
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(String.Format(@"select count(*) from " + _vwNominal +
                                        String.Format(@" where id_usuarios={0} and id_clientes={1}", IdUsuarios, IdClientes)));
            return returnTable;
        }

        public DataTable dbGetMaxValeAula(int IdUsuarios)
        {
            DataTable returnTable = new DataTable();
            // MAX over no rows gives SQL NULL, so for a user without vouchers the single cell
            // holds DBNull.Value.
            returnTable = dbBase.SingleConnect.ExecuteQueryLivre(String.Format(@"select max(num_vale_aula) from " + _vwNominal +
                                        String.Format(@" where id_usuarios={0}", IdUsuarios)));
            return returnTable;
        }

        #endregion

    }
}
