/*
 * Reads and writes lesson attendance records in aulas_alunos_tbl in a MySQL database, always
 * through the static SingleConnect helper. Lookups select from the aulas_alunos_vw view by one key
 * column, while inserts, updates and deletes go to the base table. dbWrite unpacks a positional
 * argument array and hands it to dbWriteSinc, which picks INSERT or UPDATE and binds every column
 * as a parameter; most other queries place their integer arguments directly into the SQL text. The
 * remaining queries total practical-lesson maps, summarise attendance per discipline or per
 * client, and mark lessons as night or day using horarios_noturno_tbl.
 */
namespace dbCnhSystem
{
    using System;
    using System.Data;
    using System.Text;
    using dbBase;
    using Util;

    public class dbAulasAlunos : IDBClass
    {
        /// <summary>
        /// Every write uses this base table; most reads use the view in _vw instead.
        /// </summary>
        static private string _tabela = "aulas_alunos_tbl";
        static private string _vw = "aulas_alunos_vw";

        /// <summary>
        /// Lets a value sit inside a single-quoted SQL literal by doubling backslashes and then
        /// single quotes, so O'Neil becomes O''Neil. A null input returns null, which string.Format
        /// then prints as an empty string.
        /// </summary>
        static private string EscapeSql(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        #region IDBClass Members

        /// <summary>
        /// IDBClass requires this to be an instance member; the static finders below query the same
        /// view by other key columns.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _vw + " WHERE id_aulas_alunos={0}", id));
            return dt;
        }

        static public DataTable dbGetByIDAulas(int id)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _vw + " WHERE id_aulas={0}", id));
            return dt;
        }

        static public DataTable dbGetByIDMapaAlunos(int id)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _vw + " WHERE id_mapas_alunos={0}", id));
            return dt;
        }

        static public DataTable dbGetByIDMapaAlunosPratico(int id)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _vw + " WHERE id_mapas_alunos_pratico={0}", id));
            return dt;
        }

        static public DataTable dbGetByIdServico(int IdServico)
        {
            var dt = new DataTable();
            // Joins servicos_tbl so each row carries the service's columns next to the view's. The
            // filter names the view explicitly because both sources have an id_servicos column.
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _vw + " inner join servicos_tbl serv on serv.id_servicos = " + _vw + ".id_servicos  WHERE " + _vw + ".id_servicos={0} ", IdServico));
            return dt;
        }

        static public DataTable dbQuantidadeAulasByIdClientes_IdProcessos(int id_clientes, int id_processos)
        {
            var dt = new DataTable();
            // Counts attendance rows for one client and process, reading the base table. Because
            // of GROUP BY, no matching rows gives an empty result rather than a row with 0, so
            // callers have to check the row count.
            dt = SingleConnect.ExecuteQueryLivre(string.Format("SELECT COUNT(id_clientes) AS quantidade_aulas FROM aulas_alunos_tbl  WHERE ID_CLIENTES = {0} AND ID_PROCESSOS = {1} GROUP BY id_clientes, id_processos", id_clientes, id_processos));
            return dt;
        }

        /// <summary>
        /// Sums qtd_aulas over every practical map the client is enrolled in, counting only maps
        /// whose instructor is set (neither 0 nor NULL). A null or empty Categoria leaves out the
        /// vehicle-category filter; otherwise Categoria B adds and vei.categoria='B'. With no
        /// matching maps, the SUM still returns one row, and its total is NULL.
        /// </summary>
        static public DataTable dbTotalAulasByIdClientes(int id_clientes, string Categoria)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("SELECT SUM(mp.qtd_aulas)  as total FROM mapas_aulas_pratico_tbl mp INNER JOIN mapas_alunos_pratico_tbl sub_mp_aluno ON sub_mp_aluno.id_mapas_aulas_pratico =  mp.id_mapas_aulas_pratico inner join veiculos_tbl vei on vei.id_veiculos=mp.id_veiculos WHERE  sub_mp_aluno.id_clientes = {0} and mp.id_colaboradores_instrutor <> 0 and mp.id_colaboradores_instrutor is not null {1}", id_clientes, (string.IsNullOrEmpty(Categoria) ? "" : "and vei.categoria='" + EscapeSql(Categoria) + "'")));
            return dt;
        }

        /// <summary>
        /// Gives the same total as dbTotalAulasByIdClientes but leaves out enrolments whose
        /// id_mapas_alunos_pratico already appears in aulas_alunos_tbl. Only practical lessons with
        /// no attendance recorded are summed.
        /// </summary>
        static public DataTable dbTotalAulasNaoRealizadasByIdClientes(int id_clientes, string Categoria)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format(
                "SELECT SUM(mp.qtd_aulas) as total FROM mapas_aulas_pratico_tbl mp INNER JOIN mapas_alunos_pratico_tbl sub_mp_aluno ON sub_mp_aluno.id_mapas_aulas_pratico =  mp.id_mapas_aulas_pratico inner join veiculos_tbl vei on vei.id_veiculos=mp.id_veiculos WHERE  sub_mp_aluno.id_clientes = {0} AND sub_mp_aluno.id_mapas_alunos_pratico NOT IN (SELECT id_mapas_alunos_pratico FROM aulas_alunos_tbl) and mp.id_colaboradores_instrutor <> 0 and mp.id_colaboradores_instrutor is not null {1}",
                id_clientes,
				(string.IsNullOrEmpty(Categoria) ? "" : "and vei.categoria='" + EscapeSql(Categoria) + "'")));
            return dt;
        }

        static public DataTable dbGetAulasAlunos()
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _vw);
            return dt;
        }

        static public DataTable dbGetAulasAlunosByIdProcessos(int IdProcessos)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _vw + String.Format(" where id_processos={0}", IdProcessos));
            return dt;
        }

        /// <summary>
        /// Lists the client's attendance rows not yet tied to a process, treating NULL and 0
        /// id_processos alike. A single space as Tp makes the second half of the OR true and
        /// returns every type; any other value matches only that tipo. A null Tp is printed as an
        /// empty literal. Rows whose closing time is still 0001-01-01 00:00:00, the value of
        /// DateTime.MinValue, are left out.
        /// </summary>
        static public DataTable dbGetAulasAlunosLivreByIdClientesTp(int IdClientes, string Tp)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _vw + String.Format(" where id_clientes={0} and coalesce(id_processos,0)=0 and (tipo='{1}' or  '{1}'=' ') AND data_hora_fechamento <> '0001-01-01 00:00:00'", IdClientes, EscapeSql(Tp)));
            return dt;
        }

        public void dbDelete(int id_aulas_alunos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_aulas_alunos = {0}", id_aulas_alunos), true);
        }

        /// <summary>
        /// Marks the row as excluded instead of deleting it, setting data_hora_exclusao to the
        /// database server's current timestamp.
        /// </summary>
        public void dbDelete(int id_aulas_alunos, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_aulas_alunos = {0}", id_aulas_alunos), true);
        }

        /// <summary>
        /// Unpacks 22 positional values in the order of dbWriteSinc's parameters. A shorter array
        /// throws IndexOutOfRangeException. A value of another boxed type, such as a long at index
        /// 0 or a string at index 4 where a char is expected, throws InvalidCastException.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_AULAS_ALUNOS = (int)Args[0];
            int ID_AULAS = (int)Args[1];
            int ID_USUARIOS = (int)Args[2];
            int ID_CLIENTES = (int)Args[3];
            char TIPO = (char)Args[4];
            int ID_DISCIPLINAS = (int)Args[5];
            int ID_MATERIAS = (int)Args[6];
            int ID_VEICULOS = (int)Args[7];
            string PLACA = (string)Args[8];
            int ID_PROCESSOS = (int)Args[9];
            int ID_SERVICOS = (int)Args[10];
            int ID_MAPAS_ALUNOS = (int)Args[11];
            DateTime DATA_HORA_ABERTURA = (DateTime)Args[12];
            string BIOMETRIA_ABERTURA = (string)Args[13];
            DateTime DATA_HORA_FECHAMENTO = (DateTime)Args[14];
            string BIOMETRIA_FECHAMENTO = (string)Args[15];
            DateTime DATA_HORA_ENVIO = (DateTime)Args[16];
            DateTime DATA_HORA_SINCRONIZACAO = (DateTime)Args[17];
            int ID_SALAS = (int)Args[18];
            int ID_MAPAS_ALUNOS_PRATICO = (int)Args[19];
            int QTD_AULAS = (int)Args[20];
            string PERIODO = (string)Args[21];

            // Acao 'X' is never tested for, so here the choice between insert and update depends
            // only on whether the id is 0.
            return dbWriteSinc(ID_AULAS_ALUNOS, ID_AULAS, ID_USUARIOS, ID_CLIENTES, TIPO, ID_DISCIPLINAS, ID_MATERIAS, ID_VEICULOS, PLACA, ID_PROCESSOS, ID_SERVICOS, ID_MAPAS_ALUNOS, DATA_HORA_ABERTURA, BIOMETRIA_ABERTURA, DATA_HORA_FECHAMENTO, BIOMETRIA_FECHAMENTO, DATA_HORA_ENVIO, DATA_HORA_SINCRONIZACAO, ID_SALAS, ID_MAPAS_ALUNOS_PRATICO, QTD_AULAS, PERIODO, 'X');
        }

        /// <summary>
        /// Inserts a new attendance row when ID_AULAS_ALUNOS is 0 or Acao is 'I'; otherwise it
        /// updates the row with that id. It returns the id actually written. With Acao 'I', any id
        /// passed in is replaced by the value from dbUtil.GetUltId.
        /// </summary>
        public int dbWriteSinc(int ID_AULAS_ALUNOS, int ID_AULAS, int ID_USUARIOS, int ID_CLIENTES, char TIPO, int ID_DISCIPLINAS, int ID_MATERIAS, int ID_VEICULOS, string PLACA, int ID_PROCESSOS, int ID_SERVICOS, int ID_MAPAS_ALUNOS, DateTime DATA_HORA_ABERTURA, string BIOMETRIA_ABERTURA, DateTime DATA_HORA_FECHAMENTO, string BIOMETRIA_FECHAMENTO, DateTime DATA_HORA_ENVIO, DateTime DATA_HORA_SINCRONIZACAO, int ID_SALAS, int ID_MAPAS_ALUNOS_PRATICO, int QTD_AULAS, string PERIODO, char Acao)
        {
            StringBuilder cmdText;


            if (ID_AULAS_ALUNOS == 0 || Acao == 'I')
            {
                // The new key is taken from dbUtil.GetUltId before the INSERT, and this same value
                // is what the method returns.
                ID_AULAS_ALUNOS = dbUtil.GetUltId(_tabela, "id_aulas_alunos");
                cmdText = new StringBuilder("INSERT INTO " + _tabela + " (id_aulas_alunos, id_aulas, id_usuarios, id_clientes, tipo, id_disciplinas, id_materias, id_veiculos, placa, id_processos, id_servicos, id_mapas_alunos, data_hora_abertura, biometria_abertura, data_hora_fechamento, biometria_fechamento, data_hora_envio, data_hora_sincronizacao, id_salas, id_mapas_alunos_pratico, qtd_aulas, periodo)");
                cmdText.Append("VALUES (@id_aulas_alunos, @id_aulas, @id_usuarios, @id_clientes, @tipo, @id_disciplinas, @id_materias, @id_veiculos, @placa, @id_processos, @id_servicos, @id_mapas_alunos, @data_hora_abertura, @biometria_abertura, @data_hora_fechamento, @biometria_fechamento, @data_hora_envio, @data_hora_sincronizacao, @id_salas, @id_mapas_alunos_pratico, @qtd_aulas, @periodo)");
            }
            else
            {
                 cmdText = new StringBuilder("UPDATE " + _tabela + " SET id_aulas =  @id_aulas, id_usuarios =  @id_usuarios, id_clientes =  @id_clientes, tipo =  @tipo, id_disciplinas =  @id_disciplinas, id_materias =  @id_materias, id_veiculos =  @id_veiculos, placa =  @placa, id_processos =  @id_processos, id_servicos =  @id_servicos, id_mapas_alunos =  @id_mapas_alunos, data_hora_abertura =  @data_hora_abertura, biometria_abertura =  @biometria_abertura, data_hora_fechamento =  @data_hora_fechamento, biometria_fechamento =  @biometria_fechamento, data_hora_envio =  @data_hora_envio, data_hora_sincronizacao =  @data_hora_sincronizacao, id_salas =  @id_salas, id_mapas_alunos_pratico =  @id_mapas_alunos_pratico, qtd_aulas = @qtd_aulas, periodo = @periodo");
                cmdText.Append(" WHERE id_aulas_alunos = @id_aulas_alunos");
            }
            // The whole text is lowercased before the command is built. Every parameter name bound
            // below is already lowercase, so the names still match their placeholders.
            var cmd = dbUtil.GetMyCommand(cmdText.ToString().ToLower());
            cmd.ChangeCommandType(CommandType.Text);
            // All 22 values are always bound, and the UPDATE rewrites every column except the key.
            // Callers therefore pass the full current record, not just the changed fields.
            cmd.AddParameter("@id_aulas_alunos", MyDbTypes.Int, ID_AULAS_ALUNOS);
            cmd.AddParameter("@id_aulas", MyDbTypes.Int, ID_AULAS);
            cmd.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            cmd.AddParameter("@id_clientes", MyDbTypes.Int, ID_CLIENTES);
            cmd.AddParameter("@tipo", MyDbTypes.Char, TIPO);
            cmd.AddParameter("@id_disciplinas", MyDbTypes.Int, ID_DISCIPLINAS);
            cmd.AddParameter("@id_materias", MyDbTypes.Int, ID_MATERIAS);
            cmd.AddParameter("@id_veiculos", MyDbTypes.Int, ID_VEICULOS);
            cmd.AddParameter("@placa", MyDbTypes.VarChar, PLACA);
            // Only the process and service ids go through Util.PreparaNull before binding; every
            // other value is bound as given.
            cmd.AddParameter("@id_processos", MyDbTypes.Int, Util.PreparaNull(ID_PROCESSOS));
            cmd.AddParameter("@id_servicos", MyDbTypes.Int, Util.PreparaNull(ID_SERVICOS));
            cmd.AddParameter("@id_mapas_alunos", MyDbTypes.Int, ID_MAPAS_ALUNOS);
            cmd.AddParameter("@data_hora_abertura", MyDbTypes.DateTime, DATA_HORA_ABERTURA);
            cmd.AddParameter("@biometria_abertura", MyDbTypes.VarChar, BIOMETRIA_ABERTURA);
            cmd.AddParameter("@data_hora_fechamento", MyDbTypes.DateTime, DATA_HORA_FECHAMENTO);
            cmd.AddParameter("@biometria_fechamento", MyDbTypes.VarChar, BIOMETRIA_FECHAMENTO);
            cmd.AddParameter("@data_hora_envio", MyDbTypes.DateTime, DATA_HORA_ENVIO);
            cmd.AddParameter("@data_hora_sincronizacao", MyDbTypes.DateTime, DATA_HORA_SINCRONIZACAO);
            cmd.AddParameter("@id_salas", MyDbTypes.Int, ID_SALAS);
            cmd.AddParameter("@id_mapas_alunos_pratico", MyDbTypes.Int, ID_MAPAS_ALUNOS_PRATICO);
            cmd.AddParameter("@qtd_aulas", MyDbTypes.Int, QTD_AULAS);
            cmd.AddParameter("@periodo", MyDbTypes.VarChar, PERIODO);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
            return ID_AULAS_ALUNOS;
        }

        /// <summary>
        /// Links an attendance row to a process or unlinks it. Any IdProcesso of 0 or below writes
        /// NULL. A NULL is what dbGetClientesByIdMapaAula selects with id_processos is null, and
        /// what dbGetAulasAlunosLivreByIdClientesTp accepts through coalesce.
        /// </summary>
        static public void dbAtualizaIdProcesso(int IdProcesso, int IdAulasAlunos)
        {
            string cmdText = "";
            if(IdProcesso > 0)
            {
                cmdText = "update " + _tabela + String.Format(" set id_processos={0} where id_aulas_alunos={1}", IdProcesso, IdAulasAlunos);
            }
            else
            {
                cmdText = "update " + _tabela + String.Format(" set id_processos=NULL where id_aulas_alunos={0}", IdAulasAlunos);
            }
            SingleConnect.ExecuteCMDLivre(cmdText, true);
        }

        public void dbAtualizaDtSinc(int id_aulas_alunos)
        {
            SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_hora_sincronizacao = current_timestamp where id_aulas_alunos = {0}", id_aulas_alunos), true);
        }

        public string GetPkName()
        {
            return "id_aulas_alunos";
        }

        public string GetTableName()
        {
            return "aulas_alunos_tbl";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        #endregion
        #region "Consulta -------------------------"
        /// <summary>
        /// For each discipline of one process, returns a discipline (service) label, carga_horaria
        /// times 60 (20 becomes 1200), and the minutes attended rounded to whole lessons. Each
        /// session's TIMEDIFF in minutes is divided by tempo_aula, rounded to the nearest integer
        /// and multiplied back. With tempo_aula 50, 95 minutes gives 1.9, which rounds to 2 and
        /// counts 100; 70 minutes gives 1.4 and counts 50. Both {0} placeholders receive
        /// tempo_aula.
        /// </summary>
        static public DataTable dbGetAulasAlunosPorModuloByIdProcesso(int id_processo, int tempo_aula)
        {
            var dt = new DataTable();
            var sql =
                " SELECT CONCAT(disc.`descricao`,'(',serv.descricao,')') AS disciplina, "+
                " disc.`carga_horaria` * 60 AS carga_horaria, "+
                " SUM(TRUNCATE(ROUND((TIME_TO_SEC(TIMEDIFF(data_hora_fechamento, data_hora_abertura)) / 60) / {0}) * {0},0)) AS realizado "+
                " FROM `aulas_alunos_tbl` "+
                " INNER JOIN `disciplinas_tbl` disc ON disc.`id_disciplinas` = aulas_alunos_tbl.`id_disciplinas` "+
                " INNER JOIN `servicos_tbl` serv ON serv.id_servicos = disc.id_servicos "+
                " WHERE id_processos = {1} "+
                " GROUP BY disc.`id_disciplinas`; ";
            dt = SingleConnect.ExecuteQueryLivre(string.Format(sql, tempo_aula, id_processo));
            return dt;
        }

        /// <summary>
        /// Lists students attending lessons of one lesson map whose attendance row has no process
        /// yet, paired with each of their processes in situacao 'I' and its service. A student with
        /// two such processes comes back twice. LPAD makes the process id a ten-character
        /// zero-padded string, so 123 becomes 0000000123.
        /// </summary>
        static public DataTable dbGetClientesByIdMapaAula(int id_mapa_aula)
        {
            var dt = new DataTable();
            var sql =
                " SELECT clientes_tbl.nome, " +
                " LPAD(processos_tbl.id_processos,10, '0') AS numero_processo, " +
                " servicos_tbl.descricao, " +
                " processos_tbl.id_processos, " +
                " aulas_alunos_tbl.id_aulas_alunos " +
                " FROM aulas_tbl " +
                " INNER JOIN aulas_alunos_tbl ON aulas_alunos_tbl.id_aulas = aulas_tbl.id_aulas " +
                " INNER JOIN clientes_tbl ON clientes_tbl.id_clientes = aulas_alunos_tbl.id_clientes " +
                " INNER JOIN processos_tbl ON processos_tbl.id_clientes = clientes_tbl.id_clientes " +
                " AND processos_tbl.situacao = 'I' " +
                " INNER JOIN servicos_tbl ON servicos_tbl.id_servicos = processos_tbl.id_servicos " +
                " WHERE aulas_tbl.id_mapas_aulas = {0} and aulas_alunos_tbl.id_processos is null;";

            dt = SingleConnect.ExecuteQueryLivre(string.Format(sql, id_mapa_aula));
            return dt;
        }

        static public DataTable dbGetAulasTeoricaByIdClientes(int id_clientes)
        {
            var dt = new DataTable();
            var sql =
                " SELECT cli.id_clientes, serv.`descricao`, 'Teórica' AS TIPO, (CASE `proc`.`situacao` WHEN 'P' THEN _utf8'Pendente' WHEN 'D' THEN _utf8'Cancelado' WHEN 'N' THEN _utf8'Não iniciado' WHEN 'I' THEN _utf8'Iniciado' ELSE _utf8'Concluído' END) AS situacao, (CASE WHEN ((`aula_alu`.`data_hora_abertura` IS NOT NULL) AND (`aula_alu`.`data_hora_fechamento` IS NOT NULL)) THEN 'Sim' ELSE 'Não' END) AS `presente` , map_aul.`data` AS data_aula, map_aul.`hora_inicio` AS hora_inicio, map_aul.`hora_fim` AS hora_fim "+
                " FROM mapas_aulas_tbl map_aul  "+
                " INNER JOIN mapas_alunos_tbl map_alu ON map_alu.`id_mapas_aulas` = map_aul.`id_mapas_aulas` "+
                " INNER JOIN clientes_tbl cli ON cli.`id_clientes` = map_alu.`id_clientes` "+
                " INNER JOIN usuarios_vw usu ON usu.`id_usuarios` = cli.`id_usuarios`"+
                " INNER JOIN processos_tbl proc ON proc.`id_processos` = map_alu.`id_processos`  "+
                " INNER JOIN servicos_tbl serv ON serv.`id_servicos` = proc.`id_servicos`  "+
                " LEFT JOIN aulas_alunos_tbl aula_alu ON aula_alu.`id_mapas_alunos` = map_alu.`id_mapas_alunos` "+
                " WHERE cli.id_clientes = {0} ";

            sql += " UNION "+
                " SELECT cli.id_clientes, serv.`descricao`, 'Prática' AS TIPO, (CASE `proc`.`situacao` WHEN 'P' THEN _utf8'Pendente' WHEN 'D' THEN _utf8'Cancelado' WHEN 'N' THEN _utf8'Não iniciado' WHEN 'I' THEN _utf8'Iniciado' ELSE _utf8'Concluído' END) AS situacao, (CASE WHEN ((`aula_alu`.`data_hora_abertura` IS NOT NULL) AND (`aula_alu`.`data_hora_fechamento` IS NOT NULL)) THEN 'Sim' ELSE 'Não' END) AS `presente` , map_aul.`data` AS data_aula, map_aul.`hora_inicio` AS hora_inicio, map_aul.`hora_fim` AS hora_fim "+
                " FROM mapas_aulas_pratico_tbl map_aul  "+
                " INNER JOIN mapas_alunos_pratico_tbl map_alu ON map_alu.`id_mapas_aulas_pratico` = map_aul.`id_mapas_aulas_pratico` "+
                " INNER JOIN clientes_tbl cli ON cli.`id_clientes` = map_alu.`id_clientes` "+
                " INNER JOIN usuarios_vw usu ON usu.`id_usuarios` = cli.`id_usuarios`"+
                " INNER JOIN processos_tbl proc ON proc.`id_processos` = map_alu.`id_processos`  "+
                " INNER JOIN servicos_tbl serv ON serv.`id_servicos` = proc.`id_servicos`  "+
                " LEFT JOIN aulas_alunos_tbl aula_alu ON aula_alu.`id_mapas_alunos_pratico` = map_alu.`id_mapas_alunos_pratico` "+
                " WHERE cli.id_clientes = {0} ;";

            dt = SingleConnect.ExecuteQueryLivre(string.Format(sql, id_clientes));
            return dt;
        }

        /// <summary>
        /// Running the practical SELECT alone, without UNION, means identical rows are kept rather
        /// than merged.
        /// </summary>
        static public DataTable dbGetAulasPraticaByIdClientes(int id_clientes)
        {
            var dt = new DataTable();
            // Like the practical branch of dbGetAulasTeoricaByIdClientes, this one joins on
            // the _pratico keys.
            var sql =
                " SELECT cli.id_clientes, serv.`descricao`, 'Prática' AS TIPO, (CASE `proc`.`situacao` WHEN 'P' THEN _utf8'Pendente' WHEN 'D' THEN _utf8'Cancelado' WHEN 'N' THEN _utf8'Não iniciado' WHEN 'I' THEN _utf8'Iniciado' ELSE _utf8'Concluído' END) AS situacao, (CASE WHEN ((`aula_alu`.`data_hora_abertura` IS NOT NULL) AND (`aula_alu`.`data_hora_fechamento` IS NOT NULL)) THEN 'Sim' ELSE 'Não' END) AS `presente` , map_aul.`data` AS data_aula, map_aul.`hora_inicio` AS hora_inicio, map_aul.`hora_fim` AS hora_fim " +
                " FROM mapas_aulas_pratico_tbl map_aul  " +
                " INNER JOIN mapas_alunos_pratico_tbl map_alu ON map_alu.`id_mapas_aulas_pratico` = map_aul.`id_mapas_aulas_pratico` " +
                " INNER JOIN clientes_tbl cli ON cli.`id_clientes` = map_alu.`id_clientes` " +
                " INNER JOIN usuarios_vw usu ON usu.`id_usuarios` = cli.`id_usuarios`" +
                " INNER JOIN processos_tbl proc ON proc.`id_processos` = map_alu.`id_processos`  " +
                " INNER JOIN servicos_tbl serv ON serv.`id_servicos` = proc.`id_servicos`  " +
                " LEFT JOIN aulas_alunos_tbl aula_alu ON aula_alu.`id_mapas_alunos_pratico` = map_alu.`id_mapas_alunos_pratico` " +
                " WHERE cli.id_clientes = {0} ;";

            dt = SingleConnect.ExecuteQueryLivre(string.Format(sql, id_clientes));
            return dt;
        }

        static public DataTable dbGetTodasAulas(int id_cliente)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from  quantidade_aulas_todas_vw where id_clientes = " + id_cliente);
            return dt;
        }

        /// <summary>
        /// Finds the night-schedule window that contains the given instant, formatted as yyyy-MM-dd
        /// HH:mm:ss for the comparison. When windows overlap, the one with the highest
        /// id_horarios_noturno wins; when none contains the instant, no row comes back.
        /// </summary>
        static public DataTable dbGetPeriodoByDataHoraAbertura(DateTime data_hora_abertura)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("SELECT data_inicio, data_termino from horarios_noturno_tbl where '{0}' between data_inicio and data_termino order by id_horarios_noturno desc limit 1", data_hora_abertura.ToString("yyyy-MM-dd HH:mm:ss")));
            return dt;
        }

        /// <summary>
        /// Recomputes periodo for every attendance row: there is no WHERE, and the JOIN has no ON,
        /// so each row is paired with the night-schedule rows. A row becomes N when its opening
        /// time lies between data_inicio and data_termino and its hour-minute does too.
        /// EXTRACT(HOUR_MINUTE) turns 19:30 into 1930, which falls inside an 18:00–23:00 window
        /// (1800 to 2300) and gives N; 07:15 (715) gives D. An empty horarios_noturno_tbl leaves
        /// nothing to update.
        /// </summary>
        public void dbAtualizarPeriodos()
        {
            SingleConnect.ExecuteCMDLivre("UPDATE aulas_alunos_tbl JOIN horarios_noturno_tbl SET periodo = ( " + 
            " SELECT CASE WHEN (data_hora_abertura BETWEEN data_inicio AND data_termino) AND EXTRACT(HOUR_MINUTE FROM data_hora_abertura) " +
            " BETWEEN EXTRACT(HOUR_MINUTE FROM data_inicio) AND EXTRACT(HOUR_MINUTE FROM data_termino) THEN 'N'  ELSE 'D' END )", true);
        }
        #endregion
    }
}
