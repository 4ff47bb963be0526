/*
 * Manages item types: reads go through the view tipos_itens_vw, while inserts, updates and deletes
 * target tipos_itens_tbl. dbWriteSinc either inserts a new type with a fresh key, the current time
 * as registration date and regulamentado fixed to 'N', or updates only the two descriptions of an
 * existing one. GetServicosOrderByDesc builds a key-paged query over the view that returns the
 * chosen columns as text, ordered by the key.
 */
using System;
using System.Text;
using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
    public class dbTipoItens : IDBClass
    {
        private static string _tabela = "tipos_itens_tbl";
        private static string _Vw = "tipos_itens_vw";

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _Vw + " WHERE id_tipos_itens={0}", id));

            return dt;
        }

        public static DataTable GetTipoItens()
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre("select * from " + _Vw + " order by descricao");

            return dt;
        }

        public void dbDelete(int id_tipos_itens)
        {
            // Physical delete from the base table, even though lookups read the view.
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_tipos_itens = {0}", id_tipos_itens), true);
        }

        public int dbWrite(object[] Args)
        {
            int ID_TIPOS_ITENS = (int)Args[0];
            string DESCRICAO = (string)Args[1];
            string DescReg = (string)Args[2];

            return dbWriteSinc(ID_TIPOS_ITENS, DESCRICAO, 'X', DescReg);
        }

        public int dbWriteSinc(int ID_TIPOS_ITENS, string DESCRICAO, char Acao, string DescReg)
        {

            StringBuilder SQL;
            // A zero key or action 'I' means an insert under a new key from dbUtil.GetUltId, and
            // the caller's key is then ignored.
            if (ID_TIPOS_ITENS == 0 || Acao == 'I')
            {
                ID_TIPOS_ITENS = dbUtil.GetUltId(_tabela.ToLower(), "id_tipos_itens");
                SQL = new StringBuilder("INSERT INTO " + _tabela.ToLower() + " (id_tipos_itens, descricao, data_hora_cadastro,descricao_regulamentada,regulamentado)");
                // New types always start with regulamentado 'N'. The update branch does not touch
                // regulamentado or data_hora_cadastro, so those keep their insert values.
                SQL.Append("VALUES (@id_tipos_itens, @descricao, current_timestamp,@descricao_regulamentada,'N')");
            }
            else
            {
                SQL = new StringBuilder("UPDATE " + _tabela.ToLower() + " SET descricao =  @descricao,descricao_regulamentada=@descricao_regulamentada");
                SQL.Append(" WHERE id_tipos_itens = @id_tipos_itens");
            }
            IMyCommand Comm = dbUtil.GetMyCommand(SQL.ToString());

            Comm.ChangeCommandType(CommandType.Text);

            Comm.AddParameter("@id_tipos_itens", MyDbTypes.MyInt, ID_TIPOS_ITENS);
            Comm.AddParameter("@descricao", MyDbTypes.MyVarchar, DESCRICAO);
            // The regulated description goes through Util.Util.PreparaNull before binding, unlike
            // descricao, which is bound as given.
            Comm.AddParameter("@descricao_regulamentada", MyDbTypes.MyVarchar, Util.Util.PreparaNull(DescReg));

            SingleConnect.ExecuteCMDLivre(Comm.GetCommand(), true);

            return ID_TIPOS_ITENS;

        }

        public void dbAtualizaDtSinc(int id_servicos)
        {
        }

        /// <summary>
        /// Executa uma consulta paginada.
        /// </summary>
        /// <param name="Fields">Campos que será retornado no select</param>
        /// <param name="qtdRegistros">Quantidade de registros que será retornado no select</param>
        /// <param name="id">Último ID</param>
        public static DataTable GetServicosOrderByDesc(string Table, string FieldPK, string[] Fields, int qtdRegistros, string id)
        {
            DataTable dt = new DataTable();

            string sql;

            // Each requested field is cast to char(200) and aliased with its lowercased name, so
            // every column comes back as text. With Fields {"ID","Descricao"} the list is cast(id
            // as char(200)) as id,cast(descricao as char(200)) as descricao.
            sql = "select ";
            int i = 0;
            foreach (string Fl in Fields)
            {
                if (i != 0)
                {
                    sql = sql + ",";
                }
                sql = sql + "cast(" + Fl.ToLower() + " as char(200)) as " + Fl.ToLower();
                i++;
            }
            sql = sql + " from {0}";
            // The always-true condition lets the optional key filter be appended with AND without
            // checking for an earlier condition.
            sql = sql + " WHERE 1=1 ";
            // An empty id fetches the first page. Otherwise only rows whose key is greater than
            // the last one seen are returned, which together with the ascending order pages
            // through the view.
            if (id != "")
            {
                sql = sql + " AND " + FieldPK + " > @id";
            }
            sql = sql + " order by {0}." + FieldPK + " asc";
            // The row limit is applied while the {0} placeholders are still in the text.
            // string.Format fills them with the view name afterward, giving for example order by
            // tipos_itens_vw.id_tipos_itens asc.
            sql = dbUtil.AdaptaQueryTopN(sql, qtdRegistros);

            sql = string.Format(sql, _Vw);

            IMyCommand Comm = dbUtil.GetMyCommand(sql);

            Comm.ChangeCommandType(CommandType.Text);

            // Bound only when the filter clause was added, which keeps the parameters and the @id
            // placeholder in step.
            if (id != "")
            {
                Comm.AddParameter("@id", MyDbTypes.MyVarchar, id);
            }

            dt = SingleConnect.ExecuteQueryLivre(Comm.GetCommand());

            return dt;
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }

        public string GetPkName()
        {
            return "id_tipos_itens";
        }

        public string GetTableName()
        {
            return _Vw;
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }
    }
}
