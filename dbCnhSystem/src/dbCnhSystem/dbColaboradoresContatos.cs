/*
 * Stores contacts for collaborators in colaboradores_contatos_tbl, each with a type, a value, an
 * optional extra value and a principal flag. dbWrite unpacks a positional array and passes it to
 * dbWriteSinc, which inserts or updates through a parameterized command and returns the key.
 * Deletion is either a hard delete or a soft one that stamps data_hora_exclusao, the column
 * GetFieldExclusao reports. The per-collaborator list skips soft-deleted rows, and
 * dbLimpaPrincipais resets the principal flag on all of one collaborator's contacts at once.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;


namespace dbCnhSystem
{
    public class dbColaboradoresContatos : IDBClass
    {
        /// <summary>
        /// Table shared by every query in this class. GetTableName returns the same name.
        /// </summary>
        private static string _tabela = "colaboradores_contatos_tbl";

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_colaboradores_contatos={0}", id));

            return dtRetorno;
        }

        public static DataTable dbGetColaboradoresContatos()
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

            return dtRetorno;
        }
       

        /// <summary>
        /// Hard delete: the row is removed, not stamped.
        /// </summary>
        public void dbDelete(int id_colaboradores_contatos)
        {            
            string sql = string.Format("delete from " + _tabela + " where id_colaboradores_contatos = {0}", id_colaboradores_contatos);
            SingleConnect.ExecuteCMDLivre(sql, true);
        }
        /// <summary>
        /// Soft delete: the row stays and data_hora_exclusao gets the database's current time. The
        /// data_hora_exclusao argument itself is not written.
        /// </summary>
        public void dbDelete(int id_colaboradores_contatos,DateTime data_hora_exclusao)
        {
            string sql1 = string.Format("update "+ _tabela + " set data_hora_exclusao = current_timestamp where id_colaboradores_contatos = {0}", id_colaboradores_contatos);
            SingleConnect.ExecuteCMDLivre(sql1, true);
        }

        /// <summary>
        /// Sets principal to 'N' on every contact of the collaborator. Soft-deleted contacts are
        /// included, since nothing filters on data_hora_exclusao.
        /// </summary>
        public void dbLimpaPrincipais(int id_colaboradores)
        {
            string sql1 = string.Format("update "+_tabela +" set principal = 'N' where id_colaboradores = {0}", id_colaboradores);
            SingleConnect.ExecuteCMDLivre(sql1, true);
        }
        
       
        /// <summary>
        /// Reads eight slots by position. Slot 7 must be a boxed DateTime, and slots 4 to 6 must be
        /// strings or null.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int  ID_colaboradores_CONTATOS = (int)Args[0];
            int ID_colaboradores = (int)Args[1];
            int ID_USUARIOS = (int)Args[2];
            // Tipo goes through ToString, so any object works in that slot, such as a char. A null
            // slot throws NullReferenceException.
            string TIPO = Args[3].ToString();
            string VALOR = (string)Args[4];
            string ValorAdicional = (string)Args[5];
            string Principal = (string)Args[6];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[7];
          
            return dbWriteSinc(ID_colaboradores_CONTATOS, ID_colaboradores, ID_USUARIOS, TIPO, VALOR, DATA_HORA_INCLUSAO, 'X', ValorAdicional, Principal);
           
        }

        /// <summary>
        /// A zero key or Acao 'I' inserts with a key from dbUtil.GetUltId and discards the one
        /// passed; any other case updates every column except the key. The SQL is lowercased before
        /// the command is built, which leaves the lowercase parameter names intact. Returns the key
        /// actually written.
        /// </summary>
        public int dbWriteSinc(int ID_colaboradores_CONTATOS, int ID_colaboradores, int ID_USUARIOS, string TIPO, string VALOR, DateTime DATA_HORA_INCLUSAO, char Acao, string ValorAdicional, string Principal)
        {

            StringBuilder sb;

            if (ID_colaboradores_CONTATOS == 0 || Acao == 'I')
            {
                ID_colaboradores_CONTATOS = dbUtil.GetUltId(_tabela, "id_colaboradores_contatos");
                //monta a string
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_colaboradores_contatos, id_colaboradores, id_usuarios, tipo, valor, data_hora_inclusao,valor_adicional,principal)");

                sb.Append("VALUES (@id_colaboradores_contatos, @id_colaboradores, @id_usuarios, @tipo, @valor, @data_hora_inclusao,@valor_adicional,@principal)");
            }
            else 
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET id_colaboradores =  @id_colaboradores, id_usuarios =  @id_usuarios, tipo =  @tipo, valor =  @valor, data_hora_inclusao =  @data_hora_inclusao,valor_adicional=@valor_adicional,principal=@principal ");
                sb.Append(" WHERE id_colaboradores_contatos = @id_colaboradores_contatos");
                
            }

            //cria o comando
            IMyCommand IMyCommand = dbUtil.GetMyCommand(sb.ToString().ToLower());
            IMyCommand.ChangeCommandType(System.Data.CommandType.Text);

            IMyCommand.AddParameter("@id_colaboradores_contatos", MyDbTypes.Int, ID_colaboradores_CONTATOS);
            IMyCommand.AddParameter("@id_colaboradores", MyDbTypes.Int, ID_colaboradores);
            IMyCommand.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            IMyCommand.AddParameter("@tipo", MyDbTypes.VarChar, TIPO);
            IMyCommand.AddParameter("@valor", MyDbTypes.VarChar, VALOR);
            IMyCommand.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            IMyCommand.AddParameter("@valor_adicional", MyDbTypes.VarChar, Util.Util.PreparaNull(ValorAdicional));
            // principal is bound as text exactly as given, without the PreparaNull step that
            // valor_adicional gets.
            IMyCommand.AddParameter("@principal", MyDbTypes.Text, Principal);
 
            SingleConnect.ExecuteCMDLivre(IMyCommand.GetCommand(), true);

            return ID_colaboradores_CONTATOS;
        }

        public void dbAtualizaDtSinc(int id_colaboradores_contatos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_colaboradores_contatos = {0}", id_colaboradores_contatos), true);
        }


        /// <summary>
        /// Returns only contacts that are not soft-deleted, ordered by principal descending. Rows
        /// whose flag sorts above 'N' therefore come before the cleared ones.
        /// </summary>
        public static DataTable dbGetcolaboradoresByIdColaboradores(int id_colaboradores)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select \r\n                          *\r\n                          from colaboradores_contatos_tbl" + string.Format(" where  id_colaboradores={0} AND data_hora_exclusao IS NULL order by principal desc",id_colaboradores));

            return dtRetorno;
        }
        #endregion

        #region IDBClass Members


        public string GetPkName()
        {
            return "id_colaboradores_contatos";
        }

        public string GetTableName()
        {
            return "colaboradores_contatos_tbl";
        }

        public string GetFieldExclusao()
        {
            // Names the soft-delete column that dbDelete(int, DateTime) fills. Every other class
            // in these files returns an empty string here.
            return "data_hora_exclusao";
        }
      

        #endregion
    }
}
