/*
 * Reads and writes lesson rows in aulas_tbl. It looks rows up by id, service, theory or practical
 * map, or date range; inserts or updates a row; marks deletion or sync time; and lists a map's
 * clients by whether they opened or closed a lesson. Every query is built as SQL text and run
 * through SingleConnect.ExecuteQueryLivre, which hands back a DataTable, while changes go through
 * ExecuteCMDLivre. dbWrite unpacks a positional object array and forwards it to dbWriteSinc, which
 * picks insert or update. Theory queries use mapas_aulas_tbl and mapas_alunos_tbl, practical ones
 * the _pratico tables, and both reach lessons through aulas_alunos_tbl.
 */
using dbBase;
using System;
using System.Linq;
using System.Text;
using System.Data;
using Util;

namespace dbCnhSystem
{
    /// <summary>
    /// GetPkName, GetTableName and GetFieldExclusao report the key column, the table name and an
    /// empty exclusion field name through IDBClass; the data methods read the table name from the
    /// shared static _tabela.
    /// </summary>
    public class dbAulas
        : IDBClass
    {
        #region IDBClass Members

        /// <summary>
        /// Selects the rows whose id_aulas equals id, with the number formatted straight into the
        /// SQL text, so 42 gives "WHERE id_aulas=42".
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(String.Format(
                "select * from " + _tabela + " WHERE id_aulas={0}", id));
        }

        /// <summary>
        /// The inner join adds the service columns to each lesson row and drops lessons that have
        /// no matching servicos_tbl row.
        /// </summary>
        public static DataTable dbGetByIdServico(int IdServico)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(String.Format(
                "select * from " + _tabela + " inner join servicos_tbl serv on serv.id_servicos = " + _tabela + ".id_servicos " +
                " WHERE " + _tabela + ".id_servicos={0} ", IdServico));
        }

        /// <summary>
        /// Walks from one theory map to its lessons: map, then that map's student entries, then the
        /// aulas_alunos rows of those entries, then the lessons. DISTINCT collapses a lesson
        /// reached through several students into one row, so a lesson with three students on the
        /// map comes back once instead of three times.
        /// </summary>
        public static DataTable dbGetByIDMapaAulas(int id)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                String.Format("SELECT DISTINCT " +
                              "aulas.* " +
                              "FROM mapas_aulas_tbl map_aul " +
                              "INNER JOIN mapas_alunos_tbl map_alu " +
                              "ON map_alu.id_mapas_aulas = map_aul.id_mapas_aulas " +
                              "INNER JOIN aulas_alunos_tbl alu_aul " +
                              "ON alu_aul.id_mapas_alunos = map_alu.id_mapas_alunos " +
                              "INNER JOIN aulas_tbl aulas " +
                              "ON aulas.id_aulas = alu_aul.id_aulas " +
                              "WHERE map_aul.id_mapas_aulas = {0}",
                              id));
        }

        /// <summary>
        /// Same chain as dbGetByIDMapaAulas over the practical map tables, with aulas_alunos_tbl
        /// linked through id_mapas_alunos_pratico instead of id_mapas_alunos.
        /// </summary>
        public static DataTable dbGetByIDMapaAulasPratico(int id)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                String.Format("SELECT DISTINCT " +
                              "aulas.* " +
                              "FROM mapas_aulas_pratico_tbl map_aul " +
                              "INNER JOIN mapas_alunos_pratico_tbl map_alu " +
                              "ON map_alu.id_mapas_aulas_pratico = map_aul.id_mapas_aulas_pratico " +
                              "INNER JOIN aulas_alunos_tbl alu_aul " +
                              "ON alu_aul.id_mapas_alunos_pratico = map_alu.id_mapas_alunos_pratico " +
                              "INNER JOIN aulas_tbl aulas " +
                              "ON aulas.id_aulas = alu_aul.id_aulas " +
                              "WHERE map_aul.id_mapas_aulas_pratico = {0}",
                              id));
        }

        /// <summary>
        /// Same practical chain, filtered by the map's data column instead of a map id. Each
        /// DateTime is cut to its yyyy-MM-dd date and padded with 00:00:00 and 23:59:59, so the
        /// time parts of DtIni and DtFin are ignored and both end days are included whole. If DtIni
        /// falls after DtFin, no row can meet both bounds.
        /// </summary>
        public static DataTable dbGetPraticoByPeriodo(DateTime DtIni, DateTime DtFin)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                String.Format("SELECT DISTINCT " +
                              "aulas.* " +
                              "FROM mapas_aulas_pratico_tbl map_aul " +
                              "INNER JOIN mapas_alunos_pratico_tbl map_alu " +
                              "ON map_alu.id_mapas_aulas_pratico = map_aul.id_mapas_aulas_pratico " +
                              "INNER JOIN aulas_alunos_tbl alu_aul " +
                              "ON alu_aul.id_mapas_alunos_pratico = map_alu.id_mapas_alunos_pratico " +
                              "INNER JOIN aulas_tbl aulas " +
                              "ON aulas.id_aulas = alu_aul.id_aulas " +
                              " WHERE map_aul.data >= '{0} 00:00:00' and map_aul.data<='{1} 23:59:59'",
                              DtIni.ToString("yyyy-MM-dd"),
                              DtFin.ToString("yyyy-MM-dd")));
        }

        /// <summary>
        /// Returns every row with no filter, so rows stamped by the data_hora_exclusao overload of
        /// dbDelete are included.
        /// </summary>
        public static DataTable dbGetAulas()
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        /// <summary>
        /// Physically removes the row, unlike the overload below, which keeps it.
        /// </summary>
        public void dbDelete(int id_aulas)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_aulas = {0}", id_aulas), true);
        }

        /// <summary>
        /// Keeps the row and stamps data_hora_exclusao with the database server's
        /// current_timestamp, so dbGetByID and dbGetAulas still return it.
        /// </summary>
        public void dbDelete(int id_aulas, DateTime data_hora_exclusao)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_aulas = {0}", id_aulas), true);
        }

        /// <summary>
        /// Args must hold 29 entries in the fixed order below, each cast directly. A short array
        /// throws IndexOutOfRangeException, and a boxed value of another type, such as a long at
        /// index 1, throws InvalidCastException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            // A zero here makes dbWriteSinc insert a new row instead of updating.
            int ID_AULAS = (int)Args[00];
            int ID_USUARIOS = (int)Args[01];
            int ID_SERVICOS = (int)Args[02];
            int ID_MAPAS = (int)Args[03];
            String DESCRICAO = (string)Args[04];
            Char TIPO = (char)Args[05];
            int ID_SALAS = (int)Args[06];
            int ID_DISCIPLINAS = (int)Args[07];
            int ID_MATERIAS = (int)Args[08];
            int ID_VEICULOS = (int)Args[09];
            String PLACA = (string)Args[10];
            DateTime DATA_HORA_ABERTURA = (DateTime)Args[11];
            DateTime DATA_HORA_FECHAMENTO = (DateTime)Args[12];
            int ID_COLABORADORES_INSTRUTOR = (int)Args[13];
            String BIOMETRIA_INSTRUTOR_ABERTURA = (string)Args[14];
            DateTime DATA_HORA_INSTRUTOR_ABERTURA = (DateTime)Args[15];
            String BIOMETRIA_INSTRUTOR_FECHAMENTO = (string)Args[16];
            DateTime DATA_HORA_INSTRUTOR_FECHAMENTO = (DateTime)Args[17];
            int ID_COLABORADORES_DIRETOR = (int)Args[18];
            String BIOMETRIA_DIRETOR_ABERTURA = (string)Args[19];
            DateTime DATA_HORA_DIRETOR_ABERTURA = (DateTime)Args[20];
            String BIOMETRIA_DIRETOR_FECHAMENTO = (string)Args[21];
            // The director closing time arrives as a string and is bound as a String parameter,
            // unlike the other timestamps, which are DateTime.
            String DATA_HORA_DIRETOR_FECHAMENTO = (string)Args[22];
            String MOTIVO_AUSENCIA = (string)Args[23];
            DateTime DATA_HORA_SINCRONIZACAO = (DateTime)Args[24];
            DateTime DATA_HORA_ENVIO = (DateTime)Args[25];
            int ID_MAPAS_PRATICO = (int)Args[26];
            int ID_MAPAS_AULAS = (int)Args[27];
            int ID_MAPAS_AULAS_PRATICO = (int)Args[28];

            // The action 'X' is neither 'I' nor anything else dbWriteSinc tests, so the choice
            // between insert and update rests only on whether ID_AULAS is zero.
            return dbWriteSinc(ID_AULAS,
                            ID_USUARIOS ,
                            ID_SERVICOS ,
                            ID_MAPAS ,
                            DESCRICAO ,
                            TIPO ,
                            ID_SALAS ,
                            ID_DISCIPLINAS ,
                            ID_MATERIAS ,
                            ID_VEICULOS ,
                            PLACA ,
                            DATA_HORA_ABERTURA ,
                            DATA_HORA_FECHAMENTO ,
                            ID_COLABORADORES_INSTRUTOR ,
                            BIOMETRIA_INSTRUTOR_ABERTURA ,
                            DATA_HORA_INSTRUTOR_ABERTURA ,
                            BIOMETRIA_INSTRUTOR_FECHAMENTO ,
                            DATA_HORA_INSTRUTOR_FECHAMENTO ,
                            ID_COLABORADORES_DIRETOR ,
                            BIOMETRIA_DIRETOR_ABERTURA ,
                            DATA_HORA_DIRETOR_ABERTURA ,
                            BIOMETRIA_DIRETOR_FECHAMENTO ,
                            DATA_HORA_DIRETOR_FECHAMENTO ,
                            MOTIVO_AUSENCIA ,
                            DATA_HORA_SINCRONIZACAO ,
                            DATA_HORA_ENVIO ,
                            ID_MAPAS_PRATICO,
                            ID_MAPAS_AULAS,
                            ID_MAPAS_AULAS_PRATICO,
                            'X'
                            );
        }

        public int dbWriteSinc(
                               int ID_AULAS, int ID_USUARIOS, int ID_SERVICOS, int ID_MAPAS,
                               String DESCRICAO, Char TIPO, int ID_SALAS, int ID_DISCIPLINAS,
                               int ID_MATERIAS, int ID_VEICULOS, String PLACA, DateTime DATA_HORA_ABERTURA,
                               DateTime DATA_HORA_FECHAMENTO, int ID_COLABORADORES_INSTRUTOR,
                               String BIOMETRIA_INSTRUTOR_ABERTURA, DateTime DATA_HORA_INSTRUTOR_ABERTURA,
                               String BIOMETRIA_INSTRUTOR_FECHAMENTO, DateTime DATA_HORA_INSTRUTOR_FECHAMENTO,
                               int ID_COLABORADORES_DIRETOR, String BIOMETRIA_DIRETOR_ABERTURA,
                               DateTime DATA_HORA_DIRETOR_ABERTURA, String BIOMETRIA_DIRETOR_FECHAMENTO,
                               String DATA_HORA_DIRETOR_FECHAMENTO, String MOTIVO_AUSENCIA,
                               DateTime DATA_HORA_SINCRONIZACAO, DateTime DATA_HORA_ENVIO,
                               int ID_MAPAS_PRATICO, int ID_MAPAS_AULAS, int ID_MAPAS_AULAS_PRATICO,
                               Char Acao
                               )

        {
             StringBuilder str_sql;
            if ((ID_AULAS == 0) || (Acao == 'I'))
            {
                // The key comes from dbUtil.GetUltId for this table and column and overwrites the
                // incoming value, so the caller learns the stored key only from the return value.
                ID_AULAS = dbBase.dbUtil.GetUltId(_tabela, "id_aulas");

                // The column list here and the VALUES list appended next must stay in the same
                // order with 29 entries each. The appended text has no leading space, but the
                // closing parenthesis still separates it.
                str_sql = new StringBuilder("INSERT INTO " + _tabela + " (id_aulas, id_usuarios, id_servicos, id_mapas, descricao, tipo, id_salas, id_disciplinas, id_materias, id_veiculos, placa, data_hora_abertura, data_hora_fechamento, id_colaboradores_instrutor, biometria_instrutor_abertura, data_hora_instrutor_abertura, biometria_instrutor_fechamento, data_hora_instrutor_fechamento, id_colaboradores_diretor, biometria_diretor_abertura, data_hora_diretor_abertura, biometria_diretor_fechamento, data_hora_diretor_fechamento, motivo_ausencia, data_hora_sincronizacao, data_hora_envio, id_mapas_pratico, id_mapas_aulas, id_mapas_aulas_pratico)");
                str_sql.Append("VALUES (@id_aulas, @id_usuarios, @id_servicos, @id_mapas, @descricao, @tipo, @id_salas, @id_disciplinas, @id_materias, @id_veiculos, @placa, @data_hora_abertura, @data_hora_fechamento, @id_colaboradores_instrutor, @biometria_instrutor_abertura, @data_hora_instrutor_abertura, @biometria_instrutor_fechamento, @data_hora_instrutor_fechamento, @id_colaboradores_diretor, @biometria_diretor_abertura, @data_hora_diretor_abertura, @biometria_diretor_fechamento, @data_hora_diretor_fechamento, @motivo_ausencia, @data_hora_sincronizacao, @data_hora_envio, @id_mapas_pratico, @id_mapas_aulas, @id_mapas_aulas_pratico)");
            }
            else
            {
                // Every column except the key is overwritten, so a field the caller leaves at its
                // default replaces the stored value. The key appears only in the WHERE clause.
                str_sql = new StringBuilder("UPDATE " + _tabela
                + " SET id_usuarios =  @id_usuarios, id_servicos =  @id_servicos, id_mapas =  @id_mapas, descricao =  @descricao, tipo =  @tipo, id_salas =  @id_salas, id_disciplinas =  @id_disciplinas, id_materias =  @id_materias, id_veiculos =  @id_veiculos, placa =  @placa, data_hora_abertura =  @data_hora_abertura, data_hora_fechamento =  @data_hora_fechamento, id_colaboradores_instrutor =  @id_colaboradores_instrutor, biometria_instrutor_abertura =  @biometria_instrutor_abertura, data_hora_instrutor_abertura =  @data_hora_instrutor_abertura, biometria_instrutor_fechamento =  @biometria_instrutor_fechamento, data_hora_instrutor_fechamento =  @data_hora_instrutor_fechamento, id_colaboradores_diretor =  @id_colaboradores_diretor, biometria_diretor_abertura =  @biometria_diretor_abertura, data_hora_diretor_abertura =  @data_hora_diretor_abertura, biometria_diretor_fechamento =  @biometria_diretor_fechamento, data_hora_diretor_fechamento =  @data_hora_diretor_fechamento, motivo_ausencia =  @motivo_ausencia, data_hora_sincronizacao =  @data_hora_sincronizacao, data_hora_envio =  @data_hora_envio, id_mapas_pratico = @id_mapas_pratico, id_mapas_aulas = @id_mapas_aulas, id_mapas_aulas_pratico = @id_mapas_aulas_pratico "
                + " WHERE id_aulas = @id_aulas");
            }
            // The whole statement is lowercased before the command is built, which also lowercases
            // the parameter placeholders. The parameter names passed to AddParameter below are
            // already lower case, so they still match.
            IMyCommand inst = dbUtil.GetMyCommand(str_sql.ToString().ToLower());
            inst.ChangeCommandType(CommandType.Text);

            
            // One parameter set serves both statements: insert writes @id_aulas as a column value,
            // and update uses it only to find the row.
            inst.AddParameter("@id_aulas", MyDbTypes.Int32, ID_AULAS);
            inst.AddParameter("@id_usuarios", MyDbTypes.Int32, ID_USUARIOS);
            // Only id_servicos, id_mapas_aulas and id_mapas_aulas_pratico go through
            // Util.Util.PreparaNull before binding; the other ids are bound as given.
            inst.AddParameter("@id_servicos", MyDbTypes.Int32, Util.Util.PreparaNull(ID_SERVICOS));
            inst.AddParameter("@id_mapas", MyDbTypes.Int32, ID_MAPAS);
            inst.AddParameter("@descricao", MyDbTypes.String, DESCRICAO);
            inst.AddParameter("@tipo", MyDbTypes.Char, TIPO);
            inst.AddParameter("@id_salas", MyDbTypes.Int32, ID_SALAS);
            inst.AddParameter("@id_disciplinas", MyDbTypes.Int32, ID_DISCIPLINAS);
            inst.AddParameter("@id_materias", MyDbTypes.Int32, ID_MATERIAS);
            inst.AddParameter("@id_veiculos", MyDbTypes.Int32, ID_VEICULOS);
            inst.AddParameter("@placa", MyDbTypes.String, PLACA);
            inst.AddParameter("@data_hora_abertura", MyDbTypes.DateTime, DATA_HORA_ABERTURA);
            inst.AddParameter("@data_hora_fechamento", MyDbTypes.DateTime, DATA_HORA_FECHAMENTO);
            inst.AddParameter("@id_colaboradores_instrutor", MyDbTypes.Int32, ID_COLABORADORES_INSTRUTOR);
            inst.AddParameter("@biometria_instrutor_abertura", MyDbTypes.String, BIOMETRIA_INSTRUTOR_ABERTURA);
            inst.AddParameter("@data_hora_instrutor_abertura", MyDbTypes.DateTime, DATA_HORA_INSTRUTOR_ABERTURA);
            inst.AddParameter("@biometria_instrutor_fechamento", MyDbTypes.String, BIOMETRIA_INSTRUTOR_FECHAMENTO);
            inst.AddParameter("@data_hora_instrutor_fechamento", MyDbTypes.DateTime, DATA_HORA_INSTRUTOR_FECHAMENTO);
            inst.AddParameter("@id_colaboradores_diretor", MyDbTypes.Int32, ID_COLABORADORES_DIRETOR);
            inst.AddParameter("@biometria_diretor_abertura", MyDbTypes.String, BIOMETRIA_DIRETOR_ABERTURA);
            inst.AddParameter("@data_hora_diretor_abertura", MyDbTypes.DateTime, DATA_HORA_DIRETOR_ABERTURA);
            inst.AddParameter("@biometria_diretor_fechamento", MyDbTypes.String, BIOMETRIA_DIRETOR_FECHAMENTO);
            inst.AddParameter("@data_hora_diretor_fechamento", MyDbTypes.String, DATA_HORA_DIRETOR_FECHAMENTO);
            inst.AddParameter("@motivo_ausencia", MyDbTypes.String, MOTIVO_AUSENCIA);
            inst.AddParameter("@data_hora_sincronizacao", MyDbTypes.DateTime, DATA_HORA_SINCRONIZACAO);
            inst.AddParameter("@data_hora_envio", MyDbTypes.DateTime, DATA_HORA_ENVIO);
            inst.AddParameter("@id_mapas_pratico", MyDbTypes.Int32, ID_MAPAS_PRATICO);
            inst.AddParameter("@id_mapas_aulas", MyDbTypes.Int32, Util.Util.PreparaNull(ID_MAPAS_AULAS));
            inst.AddParameter("@id_mapas_aulas_pratico", MyDbTypes.Int32, Util.Util.PreparaNull(ID_MAPAS_AULAS_PRATICO));
            // Runs the built command; the method then returns the key that was bound to @id_aulas.
            dbBase.SingleConnect.ExecuteCMDLivre(inst.GetCommand(), true);

            return ID_AULAS;
        }

        /// <summary>
        /// Stamps the sync time with the database server's clock, not a client-side DateTime, and
        /// leaves every other column unchanged.
        /// </summary>
        public void dbAtualizaDtSinc(int id_aulas)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_hora_sincronizacao = current_timestamp where id_aulas = {0}", id_aulas), true);
        }
        
        #endregion

        #region IDBClass Members

        /// <summary>
        /// The same column name is written literally in the SQL of dbGetByID, dbDelete, dbWriteSinc
        /// and dbAtualizaDtSinc.
        /// </summary>
        public string GetPkName()
        {
            return "id_aulas";

        }

        public string GetTableName()
        {
            return _tabela;
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        /// <summary>
        /// Static, so every instance and every static query here shares it. The client-list queries
        /// below name aulas_tbl directly, so changing this value does not reach them.
        /// </summary>
        private static String _tabela = "aulas_tbl";

        /// <summary>
        /// Lists the clients on a theory map who have no aulas_alunos row in any lesson whose
        /// aulas_tbl.id_mapas_aulas is that map. If the map lists clients 1, 2 and 3 and its
        /// lessons hold rows for 1 and 3, client 2 is returned. Under SQL NOT IN rules, a NULL
        /// id_clientes in the subquery makes the result empty.
        /// </summary>
        public static DataTable dbGetClientesNaoAbriramAulaTeorico(int id_mapas_aulas)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                " SELECT mapas_alunos_tbl.id_clientes "
              + " FROM mapas_alunos_tbl "
              + " WHERE mapas_alunos_tbl.id_mapas_aulas = " + id_mapas_aulas + " "
              + " AND mapas_alunos_tbl.id_clientes NOT IN "
              + " ( "
              + "     SELECT aulas_alunos_tbl.id_clientes "
              + "     FROM aulas_tbl "
              + "     INNER JOIN aulas_alunos_tbl "
              + "     ON aulas_alunos_tbl.id_aulas = aulas_tbl.id_aulas "
              + "     WHERE aulas_tbl.id_mapas_aulas = " + id_mapas_aulas + " "
              + " ) ");
        }

        /// <summary>
        /// The outer joins keep map clients who have a row in a lesson of that map, meaning they
        /// opened one. NOT IN then drops any client with a row whose data_hora_fechamento is not
        /// the zero timestamp "0001-01-01 00:00:00", meaning they closed one. There is no DISTINCT,
        /// so a client with open rows in two lessons of the map appears twice.
        /// </summary>
        public static DataTable dbGetClientesNaoFecharamAulaTeorico(int id_mapas_aulas)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                " SELECT mapas_alunos_tbl.id_clientes "
              + " FROM mapas_alunos_tbl "
              + " INNER JOIN aulas_tbl "
              + " ON aulas_tbl.id_mapas_aulas = mapas_alunos_tbl.id_mapas_aulas "
              + " INNER JOIN aulas_alunos_tbl "
              + " ON aulas_alunos_tbl.id_aulas = aulas_tbl.id_aulas "
              + " AND aulas_alunos_tbl.id_clientes = mapas_alunos_tbl.id_clientes "
              + " WHERE mapas_alunos_tbl.id_mapas_aulas = " + id_mapas_aulas + " "
              + " AND mapas_alunos_tbl.id_clientes NOT IN "
              + " ( "
              + "     SELECT aulas_alunos_tbl.id_clientes "
              + "     FROM aulas_tbl "
              + "     INNER JOIN aulas_alunos_tbl "
              + "     ON aulas_alunos_tbl.id_aulas = aulas_tbl.id_aulas "
              + "     WHERE aulas_tbl.id_mapas_aulas = " + id_mapas_aulas + " "
              + "     AND aulas_alunos_tbl.data_hora_fechamento <> \"0001-01-01 00:00:00\" "
              + " ) ");
        }

        /// <summary>
        /// Practical counterpart of dbGetClientesNaoFecharamAulaTeorico, keyed by
        /// id_mapas_aulas_pratico on the practical student table and on aulas_tbl. The same
        /// duplicate rows occur for clients with rows in several lessons.
        /// </summary>
        public static DataTable dbGetClientesNaoFecharamAulaPratico(int id_mapas_aulas_pratico)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                " SELECT mapas_alunos_pratico_tbl.id_clientes "
              + " FROM mapas_alunos_pratico_tbl "
              + " INNER JOIN aulas_tbl "
              + " ON aulas_tbl.id_mapas_aulas_pratico = mapas_alunos_pratico_tbl.id_mapas_aulas_pratico "
              + " INNER JOIN aulas_alunos_tbl "
              + " ON aulas_alunos_tbl.id_aulas = aulas_tbl.id_aulas "
              + " AND aulas_alunos_tbl.id_clientes = mapas_alunos_pratico_tbl.id_clientes "
              + " WHERE mapas_alunos_pratico_tbl.id_mapas_aulas_pratico = " + id_mapas_aulas_pratico + " "
              + " AND mapas_alunos_pratico_tbl.id_clientes NOT IN "
              + " ( "
              + "     SELECT aulas_alunos_tbl.id_clientes "
              + "     FROM aulas_tbl "
              + "     INNER JOIN aulas_alunos_tbl "
              + "     ON aulas_alunos_tbl.id_aulas = aulas_tbl.id_aulas "
              + "     WHERE aulas_tbl.id_mapas_aulas_pratico = " + id_mapas_aulas_pratico + " "
              + "     AND aulas_alunos_tbl.data_hora_fechamento <> \"0001-01-01 00:00:00\" "
              + " ) ");
        }

        /// <summary>
        /// Returns id_clientes and id_processos for map clients with at least one row still at the
        /// zero closing time. A client with one closed row and one open row is still listed,
        /// because IN needs only one match, while dbGetClientesNaoFecharamAulaTeorico would drop
        /// that client.
        /// </summary>
        public static DataTable dbGetClientesAbriramAulaTeorico(int id_mapas_aulas)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                " SELECT mapas_alunos_tbl.id_clientes, mapas_alunos_tbl.id_processos "
              + " FROM mapas_alunos_tbl "
              + " WHERE mapas_alunos_tbl.id_mapas_aulas = " + id_mapas_aulas + " "
              + " AND mapas_alunos_tbl.id_clientes IN "
              + " ( "
              + "     SELECT aulas_alunos_tbl.id_clientes "
              + "     FROM aulas_tbl "
              + "     INNER JOIN aulas_alunos_tbl "
              + "     ON aulas_alunos_tbl.id_aulas = aulas_tbl.id_aulas "
              + "     WHERE aulas_tbl.id_mapas_aulas = " + id_mapas_aulas + " "
              + "     AND aulas_alunos_tbl.data_hora_fechamento = \"0001-01-01 00:00:00\" "
              + " ) ");
        }

        /// <summary>
        /// Practical counterpart of dbGetClientesNaoAbriramAulaTeorico. It differs in also
        /// returning id_processos for each client.
        /// </summary>
        public static DataTable dbGetClientesNaoAbriramAulaPratico(int id_mapas_aulas_pratico)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                " SELECT mapas_alunos_pratico_tbl.id_clientes, mapas_alunos_pratico_tbl.id_processos "
              + " FROM mapas_alunos_pratico_tbl "
              + " WHERE mapas_alunos_pratico_tbl.id_mapas_aulas_pratico = " + id_mapas_aulas_pratico + " "
              + " AND mapas_alunos_pratico_tbl.id_clientes NOT IN "
              + " ( "
              + "     SELECT aulas_alunos_tbl.id_clientes "
              + "     FROM aulas_tbl "
              + "     INNER JOIN aulas_alunos_tbl "
              + "     ON aulas_alunos_tbl.id_aulas = aulas_tbl.id_aulas "
              + "     WHERE aulas_tbl.id_mapas_aulas_pratico = " + id_mapas_aulas_pratico + " "
              + " ) ");
        }

        /// <summary>
        /// Practical counterpart of dbGetClientesAbriramAulaTeorico. It returns only id_clientes,
        /// with no id_processos column.
        /// </summary>
        public static DataTable dbGetClientesAbriramAulaPratico(int id_mapas_aulas_pratico)
        {
            DataTable dtb = new DataTable();

            return SingleConnect.ExecuteQueryLivre(
                " SELECT mapas_alunos_pratico_tbl.id_clientes "
              + " FROM mapas_alunos_pratico_tbl "
              + " WHERE mapas_alunos_pratico_tbl.id_mapas_aulas_pratico = " + id_mapas_aulas_pratico + " "
              + " AND mapas_alunos_pratico_tbl.id_clientes IN "
              + " ( "
              + "     SELECT aulas_alunos_tbl.id_clientes "
              + "     FROM aulas_tbl "
              + "     INNER JOIN aulas_alunos_tbl "
              + "     ON aulas_alunos_tbl.id_aulas = aulas_tbl.id_aulas "
              + "     WHERE aulas_tbl.id_mapas_aulas_pratico = " + id_mapas_aulas_pratico + " "
              + "     AND aulas_alunos_tbl.data_hora_fechamento = \"0001-01-01 00:00:00\" "
              + " ) ");
        }

        #endregion
    }
}
