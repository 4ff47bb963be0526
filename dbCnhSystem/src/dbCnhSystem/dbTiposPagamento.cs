/*
 * Manages payment types in tipos_pagamento_tbl, each with a description and a one-character
 * situation code. dbWrite unpacks positional arguments into dbWriteSinc, which inserts under a
 * fresh key or updates an existing row and returns the key used. Deletion is physical, the
 * overload taking a date delegates to it, and dbAtualizaDtSinc stamps data_sincronizacao.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbTiposPagamento : IDBClass
    {

        private static string _tabela = "tipos_pagamento_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_tipos_pagamento={0}", id));

            return dt;
        }

        public static DataTable dbGetTiposPagamento()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

            return dt;
        }

        public void dbDelete(int id_tipos_pagamento)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_tipos_pagamento = {0}", id_tipos_pagamento), true);
        }

        public void dbDelete(int id_tipos_pagamento, DateTime data_hora_exclusao)
        {
            this.dbDelete(id_tipos_pagamento);
        }

        public int dbWrite(object[] Args)
        {
            int ID_TIPOS_PAGAMENTO = (int)Args[0];
            string DESCRICAO = (string)Args[1];
            // Args[2] must be a boxed char. The 'X' action passed on means the choice between
            // insert and update depends only on whether the key is 0.
            char SITUACAO = (char)Args[2];
            
            return dbWriteSinc(ID_TIPOS_PAGAMENTO, DESCRICAO, SITUACAO, 'X');
        }

        public int dbWriteSinc(int ID_TIPOS_PAGAMENTO, string DESCRICAO, char SITUACAO, char Acao)
        {

            StringBuilder SQL;
            // A forced insert ('I') still replaces the incoming key with one from dbUtil.GetUltId.
            if (ID_TIPOS_PAGAMENTO == 0 || Acao == 'I')
            {
                ID_TIPOS_PAGAMENTO = dbUtil.GetUltId(_tabela, "id_tipos_pagamento");
                SQL = new StringBuilder("INSERT INTO " + _tabela + " (id_tipos_pagamento, descricao, situacao)");
                SQL.Append("VALUES (@id_tipos_pagamento, @descricao, @situacao)");
            }
            else
            {
                SQL = new StringBuilder("UPDATE " + _tabela + " SET descricao =  @descricao, situacao =  @situacao");
                SQL.Append(" WHERE id_tipos_pagamento = @id_tipos_pagamento");
            }
            // The whole statement is lowercased, and its parameter names are already lowercase, so
            // they still match the ones added below.
            IMyCommand Comm = dbUtil.GetMyCommand(SQL.ToString().ToLower());

            Comm.ChangeCommandType(CommandType.Text);

            Comm.AddParameter("@id_tipos_pagamento", MyDbTypes.MyInt, ID_TIPOS_PAGAMENTO);
            Comm.AddParameter("@descricao", MyDbTypes.MyVarchar, DESCRICAO);
            Comm.AddParameter("@situacao", MyDbTypes.MyString, SITUACAO);

            SingleConnect.ExecuteCMDLivre(Comm.GetCommand(), true);

            // Returns the key written, which after an insert is the new key rather than the
            // argument.
            return ID_TIPOS_PAGAMENTO;
        }

        public void dbAtualizaDtSinc(int id_tipos_pagamento)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_tipos_pagamento = {0}", id_tipos_pagamento), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_tipos_pagamento";
        }


        public string GetTableName()
        {
            return "tipos_pagamento_tbl";
        }
    }
}
