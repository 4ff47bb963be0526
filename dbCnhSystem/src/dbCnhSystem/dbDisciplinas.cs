/*
 * Manages disciplines. Writes go to disciplinas_tbl, while reads and the name reported by
 * GetTableName use the disciplinas_grid_vw view. Writing picks INSERT or UPDATE by id and action
 * code, and an insert always sets regulamentado to 'N'. Deleting first clears the discipline's
 * rows in disciplinas_materias_tbl through dbDisciplinasMaterias, then removes the discipline
 * itself. GetOrderByDesc pages through the view, returning up to a given number of rows whose key
 * lies above a given value, with every chosen column cast to text.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using Util;
using System.Data;
using System.Data.OleDb;

namespace dbCnhSystem
{
    public class dbDisciplinas : IDBClass
    {

        /// <summary>
        /// Target of INSERT, UPDATE, DELETE and the sync stamp.
        /// </summary>
        private static string _tabela = "disciplinas_tbl";

        /// <summary>
        /// Source for reads and the name returned by GetTableName, so callers that use that name
        /// read the view rather than the table.
        /// </summary>
        private static string _vw = "disciplinas_grid_vw"; 

        #region IDBClass Members

        public System.Data.DataTable dbGetByID(int id)
        {
            DataTable dt = new System.Data.DataTable();
            // Reads through the view, so a discipline can only be found here if the view exposes
            // it.
            dt = SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _vw +@" WHERE id_disciplinas={0}", id));
            return dt;
        }

        public static System.Data.DataTable dbGetDisciplinas()
        {
            DataTable dt = new System.Data.DataTable();
            return SingleConnect.ExecuteQueryLivre(@"select * from " + _vw);
        }

        public static System.Data.DataTable dbGetDisciplinasByProcesso(int id_processo)
        {
            DataTable dt = new System.Data.DataTable();

            // The int is concatenated into the text, so only digits and a sign reach the SQL.
            return SingleConnect.ExecuteQueryLivre(@"select * from vi_andamento_disciplinas WHERE id_processos = "+ id_processo);
        }


        public static System.Data.DataTable dbGetDisciplinasByIdServico(int IdServico)
        {
            DataTable dt = new System.Data.DataTable();

            return SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _vw + @"  WHERE id_servicos={0} ", IdServico));
        }

        public static System.Data.DataTable dbGetDisciplinasByIdDisciplinasNew(int IdDisciplinasNew)
        {
            DataTable dt = new System.Data.DataTable();

            return SingleConnect.ExecuteQueryLivre(String.Format(@"select * from " + _vw + @" WHERE id_disciplinas_new={0} ", IdDisciplinasNew));
        }

        public void dbDelete(int id_disciplinas)
        {
            // Link rows go first, so no disciplinas_materias_tbl row is left referring to the
            // removed discipline.
            new dbDisciplinasMaterias().dbDeleteByIdDisciplinas(id_disciplinas);
            SingleConnect.ExecuteCMDLivre(string.Format(@"delete from " + _tabela + " where id_disciplinas = {0}", id_disciplinas), true);
        }

        /// <summary>
        /// Args positions: 0 id, 1 descricao, 2 id_servicos, 3 carga_horaria, 4 id_disciplinas_new,
        /// 5 regulated description. Indexes 0, 2, 3 and 4 must hold boxed ints.
        /// </summary>
        public int dbWrite(Object[] Args)
        {
            int ID_DISCIPLINAS = (int)Args[0];
            string DESCRICAO = (string)Args[1];
            int ID_SERVICOS = (int)Args[2];
            int CARGA_HORARIA = (int)Args[3];
            int ID_DISCIPLINAS_NEW = (int)Args[4];
            string DescReg = (string)Args[5];

            return dbWriteSinc(ID_DISCIPLINAS, DESCRICAO, ID_SERVICOS, CARGA_HORARIA, ID_DISCIPLINAS_NEW, 'X', DescReg);
        }

        public string GetTableName()
        {
            return _vw;
        }

        public int dbWriteSinc(int ID_DISCIPLINAS, string DESCRICAO, int ID_SERVICOS, int CARGA_HORARIA, int ID_DISCIPLINAS_NEW, char Acao, string DescReg)
        {
            StringBuilder strUpdate;
            if (ID_DISCIPLINAS == 0 || Acao == 'I')
            {
                // Usa o MáximoID + 1
                ID_DISCIPLINAS = dbUtil.GetUltId(_tabela.ToLower(), "id_disciplinas");
                strUpdate = new StringBuilder("INSERT INTO " + _tabela.ToLower() + " (id_disciplinas, descricao, id_servicos, carga_horaria, id_disciplinas_new, regulamentado,descricao_regulamentada)");
                // regulamentado is written only here, as 'N'. The UPDATE branch leaves its stored
                // value alone.
                strUpdate.Append("VALUES (@id_disciplinas, @descricao, @id_servicos, @carga_horaria, @id_disciplinas_new, 'N',@descricao_regulamentada)");
            }
            else
            {
                // This statement is not lowercased as a whole; _tabela.ToLower() lowercases only
                // the table name.
                strUpdate = new StringBuilder("UPDATE " + _tabela.ToLower() + " SET descricao =  @descricao, id_servicos =  @id_servicos, carga_horaria =  @carga_horaria, id_disciplinas_new = @id_disciplinas_new,descricao_regulamentada=@descricao_regulamentada ");
                strUpdate.Append(" WHERE id_disciplinas = @id_disciplinas");
            }

            IMyCommand cmd = dbUtil.GetMyCommand(strUpdate.ToString());
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_disciplinas", MyDbTypes.Int, ID_DISCIPLINAS);
            cmd.AddParameter("@descricao", MyDbTypes.Character, DESCRICAO);
            cmd.AddParameter("@id_servicos", MyDbTypes.Int, ID_SERVICOS);
            cmd.AddParameter("@carga_horaria", MyDbTypes.Int, CARGA_HORARIA);
            cmd.AddParameter("@id_disciplinas_new", MyDbTypes.Int, ID_DISCIPLINAS_NEW);
            cmd.AddParameter("@descricao_regulamentada", MyDbTypes.Character, Util.Util.PreparaNull(DescReg));
   

            var strSQL = cmd.GetCommand();
            SingleConnect.ExecuteCMDLivre(strSQL, true);

            return ID_DISCIPLINAS;
        }

        public void dbAtualizaDtSinc(int id_disciplinas)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_disciplinas = {0}", id_disciplinas), true);
        }

        /// <summary>
        /// Example: Fields {"ID_DISCIPLINAS","DESCRICAO"}, FieldPK "id_disciplinas" and id "7"
        /// build select cast(id_disciplinas as char(200)) as id_disciplinas,cast(descricao as
        /// char(200)) as descricao from {0} WHERE 1=1 AND id_disciplinas &gt; '7' order by
        /// {0}.id_disciplinas asc. That text is then passed to AdaptaQueryTopN with qtdRegistros
        /// and finally formatted.
        /// </summary>
        public static DataTable GetOrderByDesc(string Table, string FieldPK, string[] Fields, int qtdRegistros, string id)
        {
            DataTable dt = new System.Data.DataTable();
            string strSQL = @"select ";
            int iCount = 0;
            foreach (string strRet in Fields)
            {
                if (iCount != 0)
                {
                    strSQL += ",";
                }
                // Every column comes back as char(200) text under its lowercased name, so callers
                // receive strings whatever the column's type.
                strSQL = strSQL + "cast(" + strRet.ToLower() + " as char(200)) as " + strRet.ToLower();
                iCount++;
            }

            strSQL = strSQL + @" from {0}";
            strSQL += @" WHERE 1=1 ";

            // A null id also passes this test and ends up as an empty literal. Any quotes inside
            // id are doubled.
            if (id != "")
            {
                strSQL = strSQL + " AND " + FieldPK + " > '" + (id ?? string.Empty).Replace("'", "''") + "'";
            }
            // The {0} placeholder stays in both FROM and ORDER BY and is filled only after
            // AdaptaQueryTopN, so that helper sees unformatted text. An id or field name
            // containing { or } makes String.Format throw FormatException.
            strSQL = strSQL + " order by {0}." + FieldPK + " asc";
            strSQL = dbUtil.AdaptaQueryTopN(strSQL, qtdRegistros);
            // Both placeholders become the lowercased view name.
            strSQL = String.Format(strSQL,_vw.ToLower());
            return SingleConnect.ExecuteQueryLivre(strSQL);
          
        }

        /// <summary>
        /// The date is ignored, and the row is deleted through dbDelete(int).
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        public string GetPkName()
        {
            return "id_disciplinas";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        #endregion
    }
}
