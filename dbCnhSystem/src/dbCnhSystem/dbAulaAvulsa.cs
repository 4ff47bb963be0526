/*
 * Reads and writes single-lesson records in aula_avulsa_tbl, and reads the aulas_dia_vw view of a
 * day's lessons. A write starts in dbWrite, which unpacks a positional object array and hands the
 * values to dbWriteSinc. dbWriteSinc picks INSERT or UPDATE, fills a parameterized command and
 * returns the row's key. Every query here shares the static _tabela name, while GetTableName
 * reports the vi_aulas_avulsas view instead. Reads and deletes build their SQL with string.Format,
 * and the query that embeds text runs it through EscapaSql first.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;
using Util;


namespace dbCnhSystem
{
    public class dbAulaAvulsa : IDBClass
    {
        /// <summary>
        /// Table used by every read, write and delete in this class. It is static, so all instances
        /// share it.
        /// </summary>
        private static string _tabela = "aula_avulsa_tbl";

        #region IDBClass Members

        public DataTable dbGetByID(int id)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_aula_avulsa={0}", id));

            return dtRetorno;
        }

        /// <summary>
        /// qtdade_parametros picks the filter. 1 filters by tipo only and ignores id and hora; 2
        /// filters by id, tipo and hora together; any other value returns every row of the view.
        /// For example, (7, "A", "08:00", 2) builds WHERE ID =7 and tipo = 'A' and hora = '08:00'.
        /// </summary>
        public static DataTable dbGetAulasDia_VW_DT(int id, string tipo, string hora, int qtdade_parametros)
        {
            String sql = "";
            DataTable dtRetorno = new DataTable();
            if (qtdade_parametros == 1)
            {
                sql = string.Format("select * from aulas_dia_vw WHERE tipo = '{0}'", EscapaSql(tipo));                
            }
            else if (qtdade_parametros == 2)
            {
                sql = string.Format("select * from aulas_dia_vw WHERE ID ={0} and tipo = '{1}' and hora = '{2}'", id, EscapaSql(tipo), EscapaSql(hora));
            }
            else
            {
                sql = "select * from aulas_dia_vw";
            }
            
           
            dtRetorno = SingleConnect.ExecuteQueryLivre(sql);            
            return dtRetorno;
        }

        /// <summary>
        /// Doubles backslashes and single quotes so tipo and hora stay inside their quoted
        /// literals. Null comes back as null.
        /// </summary>
        private static string EscapaSql(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }
        

        public static DataTable dbGetAulaAvulsa()
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);

            return dtRetorno;
        }
       

        /// <summary>
        /// Removes the row outright. The two-argument overload below also ends here.
        /// </summary>
        public void dbDelete(int id_aula_avulsa)
        {            
            string sql = string.Format("delete from " + _tabela + " where id_aula_avulsa = {0}", id_aula_avulsa);
            SingleConnect.ExecuteCMDLivre(sql, true);
        }
        
       
        /// <summary>
        /// Unpacks fourteen positional values by cast, so each slot must hold exactly the boxed
        /// type read here; an int slot holding a long throws InvalidCastException. Passing 'X' as
        /// the action means dbWriteSinc inserts only when the key is 0 and otherwise updates.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int  ID_AULA_AVULSA = (int)Args[0];
            char TIPO_AULA = (char)Args[1];
            DateTime DATA_AULA = (DateTime)Args[2];
            DateTime HORA_AULA = (DateTime)Args[3];
            int ID_COLABORADORES = (int)Args[4];
            int ID_DISCIPLINAS = (int)Args[5];
            int ID_VEICULOS = (int)Args[6];
            int ID_SALAS = (int)Args[7];
            int ID_CLIENTES = (int)Args[8];
            int ID_USUARIOS = (int)Args[9];
            int ID_MAPAS =(int)Args[10];
            int ID_AULAS = (int)Args[11];
            int ID_PROCESSOS =(int)Args[12];
            DateTime HORA_AULA_FINAL = (DateTime)Args[13];

            return dbWriteSinc(ID_AULA_AVULSA,TIPO_AULA,DATA_AULA, HORA_AULA, ID_COLABORADORES, ID_DISCIPLINAS, ID_VEICULOS, ID_SALAS, ID_CLIENTES, ID_USUARIOS, ID_MAPAS, ID_AULAS, ID_PROCESSOS, HORA_AULA_FINAL,'X');
        }

        /// <summary>
        /// Saves one lesson and returns its key. A zero key or Acao 'I' forces an insert, and on
        /// insert the key passed in is replaced by the value from dbUtil.GetUltId. The caller
        /// therefore learns the stored key only from the return value.
        /// </summary>
        public int dbWriteSinc(
                                int ID_AULA_AVULSA, char TIPO_AULA, DateTime DATA_AULA, DateTime HORA_AULA, int ID_COLABORADORES, int ID_DISCIPLINAS, int ID_VEICULOS, int ID_SALAS, int ID_CLIENTES, int ID_USUARIOS, int ID_MAPAS, int ID_AULAS, int ID_PROCESSOS, DateTime HORA_AULA_FINAL, char Acao)
        {

            StringBuilder sb;

            if (ID_AULA_AVULSA == 0 || Acao == 'I')
            {
                ID_AULA_AVULSA = dbUtil.GetUltId(_tabela, "id_aula_avulsa");
                //monta a string
                sb = new StringBuilder("INSERT INTO " + _tabela + " (id_aula_avulsa, " +
                                                                     "tipo_aula, " +
                                                                     "data_aula, " +
                                                                     "hora_aula, " +
                                                                     "id_colaboradores, " +
                                                                     "id_disciplinas, " +
                                                                     "id_veiculos, " +
                                                                     "id_salas, " +
                                                                     "id_clientes, " +
                                                                     "id_usuarios, " +
                                                                     "id_mapas, " +
                                                                     "id_aulas, " +
                                                                     "id_processos, " + 
                                                                      "hora_aula_final)");
                
                sb.Append("VALUES (@id_aula_avulsa, " +
                                    "@tipo_aula, "+
                                    "@data_aula, " +
                                    "@hora_aula, " +
                                    "@id_colaboradores, " +
                                    "@id_disciplinas, " +
                                    "@id_veiculos, " +
                                    "@id_salas, "+
                                    "@id_clientes, " +
                                    "@id_usuarios, " +
                                    "@id_mapas, " +
                                    "@id_aulas, " +
                                    "@id_processos, " +
                                    "@hora_aula_final)");
            }
            else
            {
                // The update sets every column except the key, so any field the caller leaves at a
                // default value is written over as well.
                sb = new StringBuilder("UPDATE " + _tabela + " SET " +
                                                                    "tipo_aula =  @tipo_aula, " +
                                                                    "data_aula =  @data_aula, " +
                                                                    "hora_aula =  @hora_aula, " +
                                                                    "id_colaboradores =  @id_colaboradores, " +
                                                                    "id_disciplinas =  @id_disciplinas, " + 
                                                                    "id_veiculos = @id_veiculos, " +
                                                                    "id_salas = @id_salas, " +
                                                                    "id_clientes =  @id_clientes, " +
                                                                    "id_usuarios =  @id_usuarios, " +
                                                                    "id_mapas = @id_mapas, " +
                                                                    "id_aulas = @id_aulas, " +
                                                                    "id_processos = @id_processos, " +
                                                                    "hora_aula_final = @hora_aula_final");
                sb.Append(" WHERE id_aula_avulsa = @id_aula_avulsa");                
            }

            //cria o comando
            IMyCommand IMyCommand = dbUtil.GetMyCommand(sb.ToString().ToLower());
            // The SQL text, parameter names included, was lowercased as a whole before the command
            // was created. The names added below are already lowercase, so they still match.
            IMyCommand.ChangeCommandType(System.Data.CommandType.Text);

            // One parameter set serves both statements. The key binds @id_aula_avulsa in the
            // INSERT values and in the UPDATE WHERE clause.
            IMyCommand.AddParameter("@id_aula_avulsa", MyDbTypes.Int, ID_AULA_AVULSA);
            IMyCommand.AddParameter("@tipo_aula", MyDbTypes.Text, TIPO_AULA);
            IMyCommand.AddParameter("@data_aula", MyDbTypes.DateTime, DATA_AULA);
            IMyCommand.AddParameter("@hora_aula", MyDbTypes.DateTime, HORA_AULA);           
            // Foreign keys go through Util.Util.PreparaNull. The key, the lesson type and the
            // three times are bound exactly as they come.
            IMyCommand.AddParameter("@id_colaboradores", MyDbTypes.Int, Util.Util.PreparaNull(ID_COLABORADORES));
            IMyCommand.AddParameter("@id_disciplinas", MyDbTypes.Int, Util.Util.PreparaNull(ID_DISCIPLINAS));
            IMyCommand.AddParameter("@id_veiculos", MyDbTypes.Int, Util.Util.PreparaNull(ID_VEICULOS));
            IMyCommand.AddParameter("@id_salas", MyDbTypes.Int, Util.Util.PreparaNull(ID_SALAS));
            IMyCommand.AddParameter("@id_clientes", MyDbTypes.Int, Util.Util.PreparaNull(ID_CLIENTES));
            IMyCommand.AddParameter("@id_usuarios", MyDbTypes.Int, Util.Util.PreparaNull(ID_USUARIOS));
            IMyCommand.AddParameter("@id_mapas", MyDbTypes.Int, Util.Util.PreparaNull(ID_MAPAS));
            IMyCommand.AddParameter("@id_aulas", MyDbTypes.Int, Util.Util.PreparaNull(ID_AULAS));
            IMyCommand.AddParameter("@id_processos", MyDbTypes.Int, Util.Util.PreparaNull(ID_PROCESSOS));
            IMyCommand.AddParameter("@hora_aula_final", MyDbTypes.DateTime, HORA_AULA_FINAL);


            // Runs the statement through the shared SingleConnect helper, with the same true flag
            // that every command in these classes passes.
            SingleConnect.ExecuteCMDLivre(IMyCommand.GetCommand(), true);

            // On insert this is the new key from GetUltId; on update it is the key that was passed
            // in.
            return ID_AULA_AVULSA;
        }

        /// <summary>
        /// Stamps data_sincronizacao for one row using the database clock, not the client's.
        /// </summary>
        public void dbAtualizaDtSinc(int id_aula_avulsa)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_aula_avulsa = {0}", id_aula_avulsa), true);
        }
        #endregion

        #region IDBClass Members


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_aula_avulsa";
        }

        public string GetTableName()
        {
            // Reports a view name that differs from _tabela. Code that uses the IDBClass metadata
            // reads from this view, while this class writes to aula_avulsa_tbl.
            return "vi_aulas_avulsas";
        }

        #endregion

        #region IDBClass Members


        /// <summary>
        /// dtExclusao is not used. The call falls through to the one-argument dbDelete, so the row
        /// is deleted rather than stamped.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }

        #endregion

        /// <summary>
        /// Lists the lessons of one discipline straight from the table, filtering on
        /// id_disciplinas.
        /// </summary>
        public static DataTable dbGetAulasByIdDisciplinas(int id_disciplinas)
        {
            DataTable dtRetorno = new DataTable();
            dtRetorno = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_disciplinas={0}", id_disciplinas));

            return dtRetorno;
        }
    }
}
