/*
 * Keeps the individual class sessions of an attendance record in controle_frequencia_aulas_tbl,
 * each tied to its parent through id_controle_frequencia. Besides plain reads and a hard delete,
 * one query lists a parent's sessions and blanks an all-zero exit date. A write enters through
 * dbWrite's positional array and goes to dbWriteSinc, which chooses insert or update and returns
 * the row key. dbAtualizaDtSinc can then stamp the sync time, and the two-argument delete also
 * removes the row.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;


namespace dbCnhSystem
{
    public class dbControleFrequenciaAulas : IDBClass
    {
        /// <summary>
        /// Table used by every query here, and returned by GetTableName as well.
        /// </summary>
        private static string _tabela = "controle_frequencia_aulas_tbl";

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_controle_frequencia_aulas={0}", id));

            return dtRetorno;
        }

        public static DataTable dbGetControleFrequenciaAulas()
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

            return dtRetorno;
        }

        /// <summary>
        /// Lists the sessions of one attendance record with named columns. A data_saida holding the
        /// all-zero date comes back as an empty string; other values come back as stored.
        /// </summary>
        public static DataTable dbGetControleFrequenciaAulasByIdControleFrequencia(int IdControleFrequencia)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select id_controle_frequencia_aulas, id_controle_frequencia, DATA, tema, hora_chegada, hora_inicio, CASE WHEN data_saida = '0000-00-00 00:00:00' THEN '' ELSE data_saida END AS data_saida, hora_saida, carga_horaria, situacao from " + _tabela + string.Format(" where id_controle_frequencia={0}", IdControleFrequencia ));

            return dtRetorno;
        }
       

       

        public void dbDelete(int id_controle_frequencia_aulas)
        {            
            string sql = string.Format("delete from " + _tabela + " where id_controle_frequencia_aulas = {0}", id_controle_frequencia_aulas);
            SingleConnect.ExecuteCMDLivre(sql, true);
        }
        
       
        /// <summary>
        /// Reads ten slots by position. The arrival, start and exit times are strings, data and
        /// data_saida must be boxed DateTime values, and tema and carga_horaria must be boxed ints.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int  ID_CONTROLE_FREQUENCIA_AULAS = (int)Args[0];
            int ID_CONTROLE_FREQUENCIA = (int)Args[1];          
            DateTime DATA = (DateTime)Args[2];
            int TEMA = (int)Args[3];
            string HORA_CHEGADA = (string)Args[4];
            string HORA_INICIO = (string)Args[5];
            DateTime DATA_SAIDA = (DateTime)Args[6];
            string HORA_SAIDA = (string)Args[7];
            int CARGA_HORARIA = (int)Args[8];
            string SITUACAO = (string)Args[9]; 
            
            return dbWriteSinc(ID_CONTROLE_FREQUENCIA_AULAS,ID_CONTROLE_FREQUENCIA,DATA,TEMA,HORA_CHEGADA,HORA_INICIO,DATA_SAIDA,HORA_SAIDA,CARGA_HORARIA, SITUACAO, 'X');
        }

        /// <summary>
        /// A zero key or Acao 'I' inserts, taking a fresh key from dbUtil.GetUltId; otherwise every
        /// column except the key is rewritten. The whole SQL text is lowercased before the command
        /// is made, which matches the lowercase parameter names. Returns the key written.
        /// </summary>
        public int dbWriteSinc(int ID_CONTROLE_FREQUENCIA_AULAS, int ID_CONTROLE_FREQUENCIA, DateTime DATA, int TEMA, string HORA_CHEGADA, string HORA_INICIO, DateTime DATA_SAIDA, string HORA_SAIDA, int CARGA_HORARIA, string SITUACAO, char Acao)
        {

            StringBuilder sb;

            if (ID_CONTROLE_FREQUENCIA_AULAS == 0 || Acao == 'I')
            {
                ID_CONTROLE_FREQUENCIA_AULAS = dbUtil.GetUltId(_tabela, "id_controle_frequencia_aulas");
                //monta a string
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_controle_frequencia_aulas, id_controle_frequencia, data, tema, hora_chegada, hora_inicio, data_saida, hora_saida, carga_horaria, situacao)");

                sb.Append("VALUES (@id_controle_frequencia_aulas, @id_controle_frequencia, @data, @tema, @hora_chegada, @hora_inicio, @data_saida, @hora_saida, @carga_horaria, @situacao)");
            }
            else
            {
                sb = new StringBuilder("UPDATE " + _tabela + " SET id_controle_frequencia =  @id_controle_frequencia, data =  @data, tema =  @tema, hora_chegada =  @hora_chegada, hora_inicio =  @hora_inicio, data_saida =  @data_saida, hora_saida =  @hora_saida, carga_horaria =  @carga_horaria, situacao =  @situacao");
                sb.Append(" WHERE id_controle_frequencia_aulas = @id_controle_frequencia_aulas");                
            }

            //cria o comando
            IMyCommand IMyCommand = dbUtil.GetMyCommand(sb.ToString().ToLower());
            IMyCommand.ChangeCommandType(System.Data.CommandType.Text);

            IMyCommand.AddParameter("@id_controle_frequencia_aulas", MyDbTypes.Int, ID_CONTROLE_FREQUENCIA_AULAS);
            IMyCommand.AddParameter("@id_controle_frequencia", MyDbTypes.Int, ID_CONTROLE_FREQUENCIA);            
            IMyCommand.AddParameter("@data", MyDbTypes.DateTime, DATA);
            IMyCommand.AddParameter("@tema", MyDbTypes.Int, TEMA);
            // hora_chegada binds as Text, while hora_inicio and hora_saida bind as VarChar, though
            // all three carry strings.
            IMyCommand.AddParameter("@hora_chegada", MyDbTypes.Text, HORA_CHEGADA);
            IMyCommand.AddParameter("@hora_inicio", MyDbTypes.VarChar, HORA_INICIO);
            IMyCommand.AddParameter("@data_saida", MyDbTypes.DateTime, DATA_SAIDA);
            IMyCommand.AddParameter("@hora_saida", MyDbTypes.VarChar, HORA_SAIDA);
            IMyCommand.AddParameter("@carga_horaria", MyDbTypes.Int, CARGA_HORARIA);
            IMyCommand.AddParameter("@situacao", MyDbTypes.VarChar, SITUACAO);
            

            SingleConnect.ExecuteCMDLivre(IMyCommand.GetCommand(), true);

            return ID_CONTROLE_FREQUENCIA_AULAS;
        }

        /// <summary>
        /// Records the sync moment for the given row using the database's current_timestamp.
        /// </summary>
        public void dbAtualizaDtSinc(int id_controle_frequencia_aulas)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_controle_frequencia_aulas = {0}", id_controle_frequencia_aulas), true);
        }
        #endregion

        #region IDBClass Members


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_controle_frequencia_aulas";
        }

        public string GetTableName()
        {
            // Returns the real table name, so the IDBClass metadata and this class's own queries
            // point at the same table.
            return _tabela;
        }        

       

        #endregion

        #region IDBClass Members


        /// <summary>
        /// The exclusion date is not used; the row is deleted through dbDelete(int).
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        #endregion
    }
}
