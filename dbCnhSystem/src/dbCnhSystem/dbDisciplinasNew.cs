/*
 * Maintains the discipline list in disciplinas_new_tbl, holding a description and a regulated
 * description for each entry. dbWrite unpacks three positional values for dbWriteSinc, which
 * inserts or updates and returns the key. Reads and deletes use string.Format on the key.
 * GetTableName points IDBClass consumers at the disciplinas_new_grid_vw view rather than the
 * table.
 */
using System;
using System.Linq;
using System.Text;
using dbBase;
using System.Data;

namespace dbCnhSystem
{
    public class dbDisciplinasNew : IDBClass
    {
        private static string _tabela = "disciplinas_new_tbl";

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_disciplinas_new={0}", id));

            return dtRetorno;
        }

        public static DataTable dbGetDisciplinasNew()
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

            return dtRetorno;
        }
        
        public void dbDelete(int id_disciplinas_new)
        {            
            string sql = string.Format("delete from " + _tabela + " where id_disciplinas_new = {0}", id_disciplinas_new);
            SingleConnect.ExecuteCMDLivre(sql, true);
        }
        
       
        /// <summary>
        /// Slot 0 must be a boxed int, and slots 1 and 2 must be strings or null.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_DISCIPLINAS_NEW = (int)Args[0];
            String DESCRICAO = (String)Args[1];
            String descricao_regulamentada = (String)Args[2];
            
            return dbWriteSinc(ID_DISCIPLINAS_NEW, DESCRICAO, descricao_regulamentada, 'X');
        }

        /// <summary>
        /// A zero key or Acao 'I' inserts using the key from dbUtil.GetUltId; anything else updates
        /// only descricao and descricao_regulamentada. Returns the key written.
        /// </summary>
        public int dbWriteSinc(int ID_DISCIPLINAS_NEW, string DESCRICAO, string descricao_regulamentada, char Acao)
        {

            StringBuilder sb;

            if (ID_DISCIPLINAS_NEW == 0 || Acao == 'I')
            {
                ID_DISCIPLINAS_NEW = dbUtil.GetUltId(_tabela.ToLower(), "id_disciplinas_new");
                //monta a string
                sb = new StringBuilder("INSERT INTO " + _tabela.ToLower() + " (id_disciplinas_new, descricao, regulamentado,descricao_regulamentada)");

                // New rows always get regulamentado 'N', and the update branch never changes that
                // column.
                sb.Append("VALUES (@id_disciplinas_new, @descricao,'N',@descricao_regulamentada)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela.ToLower() + " SET descricao =  @descricao, descricao_regulamentada=@descricao_regulamentada");
                sb.Append(" WHERE id_disciplinas_new = @id_disciplinas_new");
            }

            //cria o comando
            IMyCommand IMyCommand = dbUtil.GetMyCommand(sb.ToString());
            // Unlike the other writers here, this SQL is not lowercased, so the 'N' literal keeps
            // its case.
            IMyCommand.ChangeCommandType(System.Data.CommandType.Text);

            IMyCommand.AddParameter("@id_disciplinas_new", MyDbTypes.Int, ID_DISCIPLINAS_NEW);
            IMyCommand.AddParameter("@descricao", MyDbTypes.VarChar, DESCRICAO);
            // Only the regulated description goes through PreparaNull; descricao is bound as
            // given.
            IMyCommand.AddParameter("@descricao_regulamentada", MyDbTypes.VarChar, Util.Util.PreparaNull(descricao_regulamentada));
                      

            SingleConnect.ExecuteCMDLivre(IMyCommand.GetCommand(), true);

            return ID_DISCIPLINAS_NEW;
        }

        public void dbAtualizaDtSinc(int id_disciplinas_new)
        {
            // Uses _tabela without the ToLower applied in dbWriteSinc. The name is already
            // lowercase, so both refer to the same table.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_disciplinas_new = {0}", id_disciplinas_new), true);
        }
        #endregion

        #region IDBClass Members


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_disciplinas_new";
        }

        public string GetTableName()
        {
            return "disciplinas_new_grid_vw";
        }

        

        #endregion

        #region IDBClass Members


        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        #endregion
    }
}
