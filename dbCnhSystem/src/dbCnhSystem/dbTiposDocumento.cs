/*
 * Manages document types in tipos_documentos_tbl, each with a description, a one-character
 * situation code and a regulated description. dbWrite unpacks positional arguments into
 * dbWriteSinc. That method either inserts under a fresh key with regulamentado fixed to 'N', or
 * updates the description, situation and regulated description of an existing row. Deletion is
 * physical, and the overload taking a date delegates to it.
 */
using System;
using System.Text;
using System.Data;
using dbBase;
using Util;

namespace dbCnhSystem
{
    public class dbTiposDocumento:IDBClass
    {

        private static string _tabela = "tipos_documentos_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_tipos_documentos={0}", id));

            return dt;
        }

        public static DataTable dbGetTiposDocumento()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

            return dt;
        }

        public void dbDelete(int id_tipos_documentos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_tipos_documentos = {0}", id_tipos_documentos), true);
        }

        public int dbWrite(object[] Args)
        {         
            int ID_TIPOS_DOCUMENTOS = (int)Args[0];
            string DESCRICAO = (string)Args[1];
            // Args[2] must be a boxed char, so a one-letter string here throws
            // InvalidCastException.
            char SITUACAO = (char)Args[2];
            string DescReg = (string)Args[3];

            return dbWriteSinc(ID_TIPOS_DOCUMENTOS, DESCRICAO, SITUACAO, 'X', DescReg);
        }

        public int dbWriteSinc(int ID_TIPOS_DOCUMENTOS, string DESCRICAO, char SITUACAO, char Acao, string DescReg)
        {
            StringBuilder SQL;
            // A zero key or action 'I' inserts under a key from dbUtil.GetUltId, discarding the
            // one passed in.
            if (ID_TIPOS_DOCUMENTOS == 0 || Acao == 'I')
            {
                ID_TIPOS_DOCUMENTOS = dbUtil.GetUltId(_tabela.ToLower(), "id_tipos_documentos");
                SQL = new StringBuilder("INSERT INTO " + _tabela.ToLower() + " (id_tipos_documentos, descricao, situacao,descricao_regulamentada,regulamentado)");
                SQL.Append("VALUES (@id_tipos_documentos, @descricao, @situacao,@descricao_regulamentada,'N')");
            }
            else
            {
                // The update leaves regulamentado as it was, so only inserts set it.
                SQL = new StringBuilder("UPDATE " + _tabela.ToLower() + " SET descricao =  @descricao, situacao =  @situacao,descricao_regulamentada=@descricao_regulamentada");
                SQL.Append(" WHERE id_tipos_documentos = @id_tipos_documentos");
            }
            IMyCommand Comm = dbUtil.GetMyCommand(SQL.ToString());

            Comm.ChangeCommandType(CommandType.Text);

            Comm.AddParameter("@id_tipos_documentos", MyDbTypes.MyInt, ID_TIPOS_DOCUMENTOS);
            Comm.AddParameter("@descricao", MyDbTypes.MyVarchar, DESCRICAO);
            // The char situation code is bound with the string type.
            Comm.AddParameter("@situacao", MyDbTypes.MyString, SITUACAO);
            Comm.AddParameter("@descricao_regulamentada", MyDbTypes.MyVarchar, Util.Util.PreparaNull(DescReg));
            
            SingleConnect.ExecuteCMDLivre(Comm.GetCommand(), true);

            return ID_TIPOS_DOCUMENTOS;
        }

        public void dbAtualizaDtSinc(int id_tipos_documentos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_tipos_documentos = {0}", id_tipos_documentos), true);
        }

        public string GetPkName()
        {
            return "id_tipos_documentos";
        }

        public string GetTableName()
        {
            // Reports a view name, while the class's own statements use tipos_documentos_tbl.
            return "tipos_documentos_VW";
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }
    }
}
