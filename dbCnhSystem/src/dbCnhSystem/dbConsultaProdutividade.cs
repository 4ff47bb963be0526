/*
 * Reads and writes rows of consulta_produtividade_tbl. Each row holds an ip, a nome, and counts
 * and percentages of right and wrong answers, all stored as text. Reads return the DataTable from
 * SingleConnect.ExecuteQueryLivre, and every write or delete ends in
 * SingleConnect.ExecuteCMDLivre. dbWrite unpacks a positional argument array and hands it to
 * dbWriteSinc, which picks INSERT or UPDATE and returns the row id it used. Rows can be removed
 * one at a time by id or in bulk by ip.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using Util;
using System.Data;
using System.Data.OleDb;
using dbModuloFinanceiro;

namespace dbCnhSystem
{
    public class dbConsultaProdutividade : IDBClass
    {
        /// <summary>
        /// Table name shared by every statement here. GetTableName and GetPkName return their own
        /// literals, so renaming the table or its key means changing those as well.
        /// </summary>
        private static string _tabela = "consulta_produtividade_tbl";

        /// <summary>
        /// The id is formatted into the WHERE clause as an int, so only digits and a sign can reach
        /// the SQL text.
        /// </summary>
        public System.Data.DataTable dbGetByID(int id)
        {
            DataTable dt = new System.Data.DataTable();
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _tabela + " WHERE id_consulta_produtividade={0}", id));
            return dt;
        }

        public static System.Data.DataTable dbGetConsultaProdutividade()
        {
            DataTable dt = new System.Data.DataTable();
            return SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);
        }

        public void dbDelete(int id_consulta_produtividade)
        {
            SingleConnect.ExecuteCMDLivre(string.Format(@"delete from " + _tabela + " where id_consulta_produtividade = {0}", id_consulta_produtividade), true);
        }

        /// <summary>
        /// The date is ignored. The row is removed through dbDelete(int), and the exclusion time is
        /// not stored anywhere.
        /// </summary>
        public void dbDelete(int id_exames, DateTime data_hora_exclusao)
        {
            dbDelete(id_exames);
        }

        /// <summary>
        /// Args is positional: index 0 must be a boxed int and indexes 1 to 7 strings. A wrong type
        /// throws InvalidCastException, and a null at index 0 throws NullReferenceException.
        /// Passing 'X' leaves the insert-or-update choice to the id alone.
        /// </summary>
        public int dbWrite(Object[] Args)
        {
            int ID_CONSULTA_PRODUTIVIDADE = (int)Args[0];
            string IP = (string)Args[1];
            string NOME = (string)Args[2];
            string TOTAL_QUESTOES = (string)Args[3];
            string QUANTIDADE_ACERTOS = (string)Args[4];
            string PORCENTUAL_ACERTOS = (string)Args[5];
            string QUANTIDADE_ERROS = (string)Args[6];
            string PORCENTUAL_ERROS = (string)Args[7];
            
            return dbWriteSinc(ID_CONSULTA_PRODUTIVIDADE, IP, NOME, TOTAL_QUESTOES, QUANTIDADE_ACERTOS, PORCENTUAL_ACERTOS, QUANTIDADE_ERROS, PORCENTUAL_ERROS, 'X');
        }

        /// <summary>
        /// Worked cases: id 0 with 'X' inserts under a fresh id, and id 5 with 'X' updates row 5.
        /// Id 5 with 'I' still inserts, and the 5 is replaced by the value from GetUltId. The
        /// returned value is the id actually written.
        /// </summary>
        public int dbWriteSinc(int ID_CONSULTA_PRODUTIVIDADE, string IP, string NOME, string TOTAL_QUESTOES, string QUANTIDADE_ACERTOS, string PORCENTUAL_ACERTOS, string QUANTIDADE_ERROS, string PORCENTUAL_ERROS, char Acao)
        {
            StringBuilder strUpdate;
            if (ID_CONSULTA_PRODUTIVIDADE == 0 || Acao == 'I')
            {
                // Usa o MáximoID + 1
                ID_CONSULTA_PRODUTIVIDADE = dbUtil.GetUltId(_tabela, "id_consulta_produtividade");
                strUpdate = new StringBuilder("INSERT INTO " + _tabela + " (id_consulta_produtividade, ip, nome, total_questoes, quantidade_acertos, porcentual_acertos, quantidade_erros, porcentual_erros)");
                // No space is needed before VALUES, because the closing parenthesis already ends
                // the column list.
                strUpdate.Append("VALUES (@id_consulta_produtividade, @ip, @nome, @total_questoes, @quantidade_acertos, @porcentual_acertos, @quantidade_erros, @porcentual_erros)");
            }
            else
            {
                strUpdate = new StringBuilder("UPDATE " + _tabela + " SET ip =  @ip, nome =  @nome, total_questoes =  @total_questoes, quantidade_acertos =  @quantidade_acertos, porcentual_acertos =  @porcentual_acertos, quantidade_erros =  @quantidade_erros, porcentual_erros =  @porcentual_erros");
                strUpdate.Append(" WHERE id_consulta_produtividade = @id_consulta_produtividade");
            }

            // The statement is lowercased before any parameter is added, so the lowercase names
            // bound below match its placeholders. The values are added afterwards and keep their
            // case.
            IMyCommand cmd = dbUtil.GetMyCommand(strUpdate.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            // Bound in both branches: on insert it fills the new key, and on update it feeds the
            // WHERE clause.
            cmd.AddParameter("@id_consulta_produtividade", MyDbTypes.Int, ID_CONSULTA_PRODUTIVIDADE);
            cmd.AddParameter("@ip", MyDbTypes.Character, IP);
            cmd.AddParameter("@nome", MyDbTypes.Character, NOME);
            cmd.AddParameter("@total_questoes", MyDbTypes.Character, TOTAL_QUESTOES);
            cmd.AddParameter("@quantidade_acertos", MyDbTypes.Character, QUANTIDADE_ACERTOS);
            cmd.AddParameter("@porcentual_acertos", MyDbTypes.Character, PORCENTUAL_ACERTOS);
            cmd.AddParameter("@quantidade_erros", MyDbTypes.Character, QUANTIDADE_ERROS);
            cmd.AddParameter("@porcentual_erros", MyDbTypes.Character, PORCENTUAL_ERROS);
            
            var strSQL = cmd.GetCommand();
            SingleConnect.ExecuteCMDLivre(strSQL, true);

            return ID_CONSULTA_PRODUTIVIDADE;
        }

        /// <summary>
        /// Stamps one row's data_sincronizacao with the database's current_timestamp. dbWriteSinc
        /// never writes this column.
        /// </summary>
        public void dbAtualizaDtSinc(int id_consulta_produtividade)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_consulta_produtividade = {0}", id_consulta_produtividade), true);
        }

        /// <summary>
        /// An empty name means no exclusion column is set for this table, which matches the
        /// physical delete in the dbDelete overload.
        /// </summary>
        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_consulta_produtividade";
        }

        public string GetTableName()
        {
            return "consulta_produtividade_tbl";
        }

        /// <summary>
        /// Single quotes are doubled, so an ip such as o'x becomes 'o''x' and stays inside the
        /// literal. A null ip is replaced by an empty string before the delete runs.
        /// </summary>
        public void dbDeleteByIp(string ip)
        {
            SingleConnect.ExecuteCMDLivre(string.Format(@"delete from " + _tabela + " where ip = '{0}'", (ip ?? string.Empty).Replace("'", "''")), true);
        }
    }
}
