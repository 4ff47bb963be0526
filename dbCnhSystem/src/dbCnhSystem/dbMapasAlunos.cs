/*
 * Reads and writes rows of mapas_alunos_tbl. Each row ties a client (id_clientes) and a usuario to
 * a map (id_mapas), one of its lessons (id_mapas_aulas) and a process. The class also sums lesson
 * counts and builds attendance and status summaries by joining mapas_aulas_tbl and related tables.
 * Every method builds SQL text and hands it to SingleConnect: ExecuteQueryLivre for reads,
 * ExecuteCMDLivre for commands. Only dbWriteSinc binds named parameters, through an IMyCommand
 * from dbUtil. dbWrite unpacks a positional argument array and forwards it to dbWriteSinc, which
 * picks INSERT or UPDATE.
 */
#region USINGS

using System;
using System.Data;
using System.Text;
using dbBase;
using Util;

#endregion

namespace dbCnhSystem
{
    public class dbMapasAlunos : IDBClass
    {
        /// <summary>
        /// Shared by nearly every query here. GetTableName returns the same name as a separate
        /// literal, so a rename must change both places.
        /// </summary>
        private static string _tabela = "mapas_alunos_tbl";

        /// <summary>
        /// The integer id is formatted straight into the WHERE clause on the key column that
        /// GetPkName reports.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_mapas_alunos={0}", id));
            return dt;
        }

        /// <summary>
        /// No filter at all: this also returns rows whose data_hora_exclusao was stamped by the
        /// marking overload of dbDelete.
        /// </summary>
        public static DataTable dbGetMapasAlunos()
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }

        /// <summary>
        /// This and the next two lookups differ only in the column they match (id_mapas_aulas,
        /// id_mapas, id_clientes); each returns full rows, and an id with no match gives an empty
        /// table.
        /// </summary>
        public static DataTable dbGetMapasAlunosByIdMapasAulas(int id_mapas_aulas)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_mapas_aulas ={0}", id_mapas_aulas));
            return dt;
        }

        public static DataTable dbGetMapasAlunosByIdMapas(int id_mapas)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_mapas ={0}", id_mapas));
            return dt;
        }

        public static DataTable dbGetMapasAlunosByIdClientes(int IdClientes)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_clientes ={0}", IdClientes));
            return dt;
        }

        /// <summary>
        /// Builds one row per student of the given map lesson with three status columns. financeiro
        /// is 'Pendente' when a linked title is in situacao 'A'; a title is linked when it is
        /// overdue (due before today), has chave_origem 'prc' and has id_origem equal to the
        /// student's process. documentos is 'Pendente' when that process has a document without
        /// data_entrega. Processes in situacao 'C' or 'N' drop out of the join, so such students
        /// show 'Ok' for both. The agent is found by matching agentes_tbl.cnpj_cpf against the
        /// client's inscricao converted to utf8.
        /// </summary>
        public static DataTable dbGetMapasAlunosByIdMapasAulasDT(int id_mapas_aulas)
        {
            var dt = new DataTable();
            // The first SELECT inner-joins aulas_alunos_tbl, so it yields only students with an
            // attendance row, always 'Presente'. The second left-joins it and keeps only students
            // with no such row, always 'Ausente'. For example, A with an attendance row and B
            // without give A/Presente and B/Ausente. UNION removes identical rows, but a student
            // still appears twice if the joined titles or documents yield different status values.
            dt = SingleConnect.ExecuteQueryLivre(
                "SELECT DISTINCT cli.nome AS nome,map.id_mapas_aulas AS id_mapas_aulas," +
                "(CASE tit.situacao WHEN 'A' THEN 'Pendente' ELSE 'Ok' END) AS financeiro," +
                "(CASE WHEN (ISNULL(doc.data_entrega) AND (doc.id_processos_documentos > 0)) THEN 'Pendente' ELSE 'Ok' END) AS documentos," +
                "(CASE WHEN ISNULL(aul_alu.id_aulas_alunos) THEN 'Ausente' ELSE 'Presente' END) AS presenca " +
                " FROM ((((((mapas_alunos_tbl map " +
                " JOIN clientes_tbl cli ON((cli.id_clientes = map.id_clientes))) " +
                " JOIN aulas_alunos_tbl aul_alu ON(((aul_alu.id_mapas_alunos = map.id_mapas_alunos) AND (aul_alu.id_clientes = cli.id_clientes)))) " +
                " LEFT JOIN agentes_tbl agente ON((agente.cnpj_cpf = CONVERT(cli.inscricao USING utf8)))) " +
                " LEFT JOIN processos_tbl proc ON(((proc.id_clientes = cli.id_clientes) AND (proc.situacao <> 'C') AND (proc.situacao <> 'N') AND (proc.id_processos = map.id_processos)))) " +
                " LEFT JOIN processos_documentos_tbl doc ON(((doc.id_processos = proc.id_processos) AND ISNULL(doc.data_entrega)))) " +
                " LEFT JOIN titulos_tbl tit ON(((tit.id_agentes = agente.id_agentes) AND (tit.data_vencimento < DATE_FORMAT(NOW(),'%Y-%m-%d')) AND (tit.id_origem = proc.id_processos) AND (tit.chave_origem = 'prc')))) " +
                string.Format(" WHERE map.id_mapas_aulas = {0} ", id_mapas_aulas) +
                " UNION " +
                " SELECT DISTINCT cli.nome AS nome,map.id_mapas_aulas AS id_mapas_aulas," +
                "(CASE tit.situacao WHEN 'A' THEN 'Pendente' ELSE 'Ok' END) AS financeiro," +
                "(CASE WHEN (ISNULL(doc.data_entrega) AND (doc.id_processos_documentos > 0)) THEN 'Pendente' ELSE 'Ok' END) AS documentos," +
                "(CASE WHEN ISNULL(aul_alu.id_aulas_alunos) THEN 'Ausente' ELSE 'Presente' END) AS presenca " +
                " FROM ((((((mapas_alunos_tbl map " +
                " JOIN clientes_tbl cli ON((cli.id_clientes = map.id_clientes))) " +
                " LEFT JOIN aulas_alunos_tbl aul_alu ON(((aul_alu.id_mapas_alunos = map.id_mapas_alunos) AND (aul_alu.id_clientes = cli.id_clientes)))) " +
                " LEFT JOIN agentes_tbl agente ON((agente.cnpj_cpf = CONVERT(cli.inscricao USING utf8)))) " +
                " LEFT JOIN processos_tbl proc ON(((proc.id_clientes = cli.id_clientes) AND (proc.situacao <> 'C') AND (proc.situacao <> 'N') AND (proc.id_processos = map.id_processos)))) " +
                " LEFT JOIN processos_documentos_tbl doc ON(((doc.id_processos = proc.id_processos) AND ISNULL(doc.data_entrega)))) " +
                " LEFT JOIN titulos_tbl tit ON(((tit.id_agentes = agente.id_agentes) AND (tit.data_vencimento < DATE_FORMAT(NOW(),'%Y-%m-%d')) AND (tit.id_origem = proc.id_processos) AND (tit.chave_origem = 'prc')))) " +
                string.Format(" WHERE map.id_mapas_aulas = {0} ", id_mapas_aulas) +
                " and (ISNULL(aul_alu.id_aulas_alunos) AND (NOT(EXISTS(SELECT aul_alu_2.id_aulas_alunos FROM aulas_alunos_tbl aul_alu_2 " +
                "WHERE ((aul_alu_2.id_mapas_alunos = map.id_mapas_alunos) AND (aul_alu_2.id_clientes = cli.id_clientes)))))) ");
            return dt;
        }

        /// <summary>
        /// All three columns must match; id_cliente is compared with id_clientes and id_usuario
        /// with id_usuarios.
        /// </summary>
        public static DataTable dbGetByMapaAulaCliente(int id_mapas_aulas, int id_cliente, int id_usuario)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela +
                                                 string.Format(" where id_mapas_aulas ={0} AND id_clientes = {1} AND id_usuarios = {2}", id_mapas_aulas, id_cliente,
                                                               id_usuario));
            return dt;
        }

        /// <summary>
        /// Sums qtd_aulas over the lessons linked to this client and usuario. SQL SUM yields NULL
        /// when nothing matches, so the single row's soma column then holds DBNull, not 0. The two
        /// optional filters are appended only when their value is positive.
        /// </summary>
        public static DataTable dbGetNumeroAulasByClienteUsuario(int id_cliente, int id_usuario, int IdProcesso,
                                                                 int IdMapaExcluir = 0)
        {
            var dt = new DataTable();

            var cmd = @"SELECT sum(qtd_aulas) soma FROM mapas_aulas_tbl al
	                        INNER JOIN mapas_alunos_tbl au ON al.id_mapas_aulas=au.id_mapas_aulas 
                                where au.id_clientes={0} 
                                    AND au.id_usuarios = {1} ";

            cmd = string.Format(cmd, id_cliente, id_usuario);

            // A zero or negative IdProcesso counts lessons across all of the client's processes.
            if (IdProcesso > 0)
                cmd += string.Format(" and au.id_processos={0} ", IdProcesso);

            // For example, IdMapaExcluir = 5 appends "and al.id_mapas<>5", leaving that map's
            // lessons out of the sum.
            if (IdMapaExcluir > 0)
                cmd += string.Format(" and al.id_mapas<>{0}", IdMapaExcluir);

            dt = SingleConnect.ExecuteQueryLivre(cmd);

            return dt;
        }

        /// <summary>
        /// Same sum limited to one day. date() drops any time part of al.data, and Data is reduced
        /// to its yyyy-MM-dd text, so Data's time of day never affects the result.
        /// </summary>
        public static DataTable dbGetNumeroAulasByClienteProcessoUsuarioData(int id_cliente, int id_usuario,
                                                                             int IdProcesso, DateTime Data,
                                                                             int IdMapaExcluir = 0)
        {
            var dt = new DataTable();

            var cmd = @"SELECT sum(qtd_aulas) soma FROM mapas_aulas_tbl al
	                        INNER JOIN mapas_alunos_tbl au ON al.id_mapas_aulas=au.id_mapas_aulas 
                                where au.id_clientes={0} 
                                    AND au.id_usuarios = {1} 
                                    and date(al.data)='{2}'";

            // The base text is formatted before the optional clauses are appended; each of those
            // is formatted on its own.
            cmd = string.Format(cmd, id_cliente, id_usuario, Data.ToString("yyyy-MM-dd"));

            if (IdProcesso > 0)
                cmd += string.Format(" and au.id_processos={0} ", IdProcesso);

            if (IdMapaExcluir > 0)
                cmd += string.Format(" and al.id_mapas<>{0}", IdMapaExcluir);

            dt = SingleConnect.ExecuteQueryLivre(cmd);

            return dt;
        }

        /// <summary>
        /// Differs from the method above: there is no process filter, IdMapaExcluir has no default,
        /// and al.data is compared to the day string directly instead of through date().
        /// </summary>
        public static DataTable dbGetNumeroAulasByClienteUsuarioData(int id_cliente, int id_usuario, DateTime dataAula,
                                                                     int IdMapaExcluir)
        {
            var dt = new DataTable();

            var cmd = @"SELECT sum(qtd_aulas) soma FROM mapas_aulas_tbl al
	                        INNER JOIN mapas_alunos_tbl au ON al.id_mapas_aulas=au.id_mapas_aulas 
                                WHERE au.id_clientes={0} 
                                    AND au.id_usuarios = {1} 
                                    AND al.data = '{2}'";

            // The exclusion clause is already reduced to a plain number before the outer
            // string.Format runs. It therefore adds no placeholders, and the {0}-{2} markers of
            // the base text are still filled as intended.
            if (IdMapaExcluir > 0)
                cmd += string.Format(" and al.id_mapas<>{0}", IdMapaExcluir);

            cmd = string.Format(cmd, id_cliente, id_usuario, dataAula.ToString("yyyy-MM-dd"));

            dt = SingleConnect.ExecuteQueryLivre(cmd);

            return dt;
        }


        /// <summary>
        /// Only lessons whose map-student row has at least one aulas_alunos_tbl row are summed, and
        /// the process filter is mandatory here. The join produces one row per attendance row, so a
        /// map entry with two attendance rows adds its qtd_aulas twice.
        /// </summary>
        public static DataTable dbGetNumeroAulasRealizadasByClienteUsuario(int id_cliente, int id_usuario,
                                                                           int IdProcesso, int IdMapaExcluir = 0)
        {
            var dt = new DataTable();

            var cmd = @"SELECT sum(qtd_aulas) soma FROM mapas_aulas_tbl al
	                        INNER JOIN mapas_alunos_tbl au ON al.id_mapas_aulas=au.id_mapas_aulas
                            INNER JOIN aulas_alunos_tbl ar ON ar.id_mapas_alunos = au.id_mapas_alunos
                                where au.id_clientes={0} 
                                    AND au.id_usuarios = {1} 
                                    and au.id_processos={2} ";


            cmd = string.Format(cmd, id_cliente, id_usuario, IdProcesso);

            // A positive IdMapaExcluir drops lessons whose id_mapas_pratico equals it.
            if (IdMapaExcluir > 0)
                cmd += string.Format(" and al.id_mapas_pratico<>{0}", IdMapaExcluir);

            dt = SingleConnect.ExecuteQueryLivre(cmd);

            return dt;
        }

        /// <summary>
        /// Returns mapas_aulas_tbl rows, not student rows, for the client, usuario and process. A
        /// lesson appears once per matching map-student row.
        /// </summary>
        public static DataTable dbGetAulasByClienteUsuario(int id_cliente, int id_usuario, int IdProcesso)
        {
            var dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"SELECT al.* FROM mapas_aulas_tbl al
	                        INNER JOIN mapas_alunos_tbl au ON al.id_mapas_aulas=au.id_mapas_aulas 
                                where au.id_clientes={0} 
                                    AND au.id_usuarios = {1} 
                                    and au.id_processos={2} ", id_cliente, id_usuario, IdProcesso));
            return dt;
        }


        /// <summary>
        /// Removes the row outright. The next overload removes every row matching map, lesson and
        /// client; its id_aluno argument is compared with id_clientes.
        /// </summary>
        public void dbDelete(int id_mapas_alunos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_mapas_alunos = {0}", id_mapas_alunos), true);
        }

        public void dbDelete(int id_mapas, int id_mapas_aulas, int id_aluno)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_mapas = {0} AND id_mapas_aulas = {1} AND id_clientes = {2}", id_mapas, id_mapas_aulas, id_aluno), true);
        }

        /// <summary>
        /// Keeps the row and only sets data_hora_exclusao to the database server's
        /// current_timestamp. The select methods here do not filter on that column, so they still
        /// return such rows.
        /// </summary>
        public void dbDelete(int id_mapas_alunos, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_mapas_alunos = {0}", id_mapas_alunos), true);
        }

        /// <summary>
        /// Args must hold at least thirteen values in this order with exact boxed types: ints at
        /// positions 0-9 and 11, a DateTime at 10 and a char at 12. A shorter array throws
        /// IndexOutOfRangeException, and a boxed long or string throws InvalidCastException on
        /// unboxing. Acao is passed as 'X', so the write is an insert only when Args[0] is 0 and an
        /// update otherwise.
        /// </summary>
        public int dbWrite(params object[] Args)
        {
            var ID_MAPAS_ALUNOS = (int)Args[0];
            var ID_USUARIOS = (int)Args[1];
            var ID_MAPAS = (int)Args[2];
            var ID_MAPAS_AULAS = (int)Args[3];
            var ID_MATERIAS = (int)Args[4];
            var ID_OPERADORES = (int)Args[5];
            var ID_DISCIPLINAS = (int)Args[6];
            var ID_CLIENTES = (int)Args[7];
            var ID_PROCESSOS = (int)Args[8];
            var ID_PROCESSOS_MATRICULAS = (int)Args[9];
            var DATA_HORA_INCLUSAO = (DateTime)Args[10];
            var ID_OPERADORES_INCLUSAO = (int)Args[11];
            var Faltou = (char) Args[12];

            return dbWriteSinc(ID_MAPAS_ALUNOS, ID_USUARIOS, ID_MAPAS, ID_MAPAS_AULAS, ID_MATERIAS, ID_OPERADORES,
                               ID_DISCIPLINAS, ID_CLIENTES, ID_PROCESSOS, ID_PROCESSOS_MATRICULAS, DATA_HORA_INCLUSAO,
                               ID_OPERADORES_INCLUSAO, 'X', Faltou);
        }

        /// <summary>
        /// Acao 'I' forces an insert even with a non-zero id; any other Acao updates unless the id
        /// is 0. The method returns the id that was written.
        /// </summary>
        public int dbWriteSinc(int ID_MAPAS_ALUNOS, int ID_USUARIOS, int ID_MAPAS, int ID_MAPAS_AULAS, int ID_MATERIAS,
                               int ID_OPERADORES, int ID_DISCIPLINAS, int ID_CLIENTES, int ID_PROCESSOS,
                               int ID_PROCESSOS_MATRICULAS, DateTime DATA_HORA_INCLUSAO, int ID_OPERADORES_INCLUSAO,
                               char Acao, char Faltou)
        {
            StringBuilder sb;
            if (ID_MAPAS_ALUNOS == 0 || Acao == 'I')
            {
                // On insert, the id passed in is replaced by the value dbUtil.GetUltId gives for
                // this table's key column, and that value is what the method returns.
                ID_MAPAS_ALUNOS = dbUtil.GetUltId(_tabela, "id_mapas_alunos");
                sb =
                    new StringBuilder("INSERT INTO " + _tabela +
                                      " (id_mapas_alunos, id_usuarios, id_mapas, id_mapas_aulas, id_materias, id_operadores, id_disciplinas, id_clientes, id_processos, id_processos_matriculas, data_hora_inclusao, id_operadores_inclusao,faltou)");
                sb.Append(
                    "VALUES (@id_mapas_alunos, @id_usuarios, @id_mapas, @id_mapas_aulas, @id_materias, @id_operadores, @id_disciplinas, @id_clientes, @id_processos, @id_processos_matriculas, @data_hora_inclusao, @id_operadores_inclusao,@faltou)");
            }
            else
            {
                sb =
                    new StringBuilder("UPDATE " + _tabela +
                                      " SET id_usuarios =  @id_usuarios, id_mapas =  @id_mapas, id_mapas_aulas =  @id_mapas_aulas, id_materias =  @id_materias, id_operadores =  @id_operadores, id_disciplinas =  @id_disciplinas, id_clientes =  @id_clientes, id_processos =  @id_processos, id_processos_matriculas =  @id_processos_matriculas, data_hora_inclusao =  @data_hora_inclusao, id_operadores_inclusao =  @id_operadores_inclusao,faltou=@faltou");
                sb.Append(" WHERE id_mapas_alunos = @id_mapas_alunos");
            }

            // The whole statement is lowercased before the command is built. This still matches
            // the parameters only because every name passed to AddParameter below is already
            // lowercase.
            IMyCommand cmd = dbUtil.GetMyCommand(sb.ToString().ToLower());

            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id_mapas_alunos", MyDbTypes.Int, ID_MAPAS_ALUNOS);
            cmd.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            cmd.AddParameter("@id_mapas", MyDbTypes.Int, ID_MAPAS);
            cmd.AddParameter("@id_mapas_aulas", MyDbTypes.Int, ID_MAPAS_AULAS);
            // Only id_materias, id_disciplinas and id_clientes pass through Util.Util.PreparaNull;
            // the other ints are bound exactly as given.
            cmd.AddParameter("@id_materias", MyDbTypes.Int, Util.Util.PreparaNull(ID_MATERIAS));
            cmd.AddParameter("@id_operadores", MyDbTypes.Int, ID_OPERADORES);
            cmd.AddParameter("@id_disciplinas", MyDbTypes.Int, Util.Util.PreparaNull(ID_DISCIPLINAS));
            cmd.AddParameter("@id_clientes", MyDbTypes.Int, Util.Util.PreparaNull(ID_CLIENTES));
            cmd.AddParameter("@id_processos", MyDbTypes.Int, ID_PROCESSOS);
            cmd.AddParameter("@id_processos_matriculas", MyDbTypes.Int, ID_PROCESSOS_MATRICULAS);
            cmd.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            cmd.AddParameter("@id_operadores_inclusao", MyDbTypes.Int, ID_OPERADORES_INCLUSAO);
            cmd.AddParameter("@faltou", MyDbTypes.Char, Faltou);


            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
            return ID_MAPAS_ALUNOS;
        }

        /// <summary>
        /// dbWriteSinc does not touch data_sincronizacao. Only this method stamps it, with the
        /// server's current_timestamp.
        /// </summary>
        public void dbAtualizaDtSinc(int id_mapas_alunos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_mapas_alunos = {0}", id_mapas_alunos), true);
        }

        /// <summary>
        /// Must name the same column that dbWriteSinc uses for its key and passes to GetUltId.
        /// </summary>
        public string GetPkName()
        {
            return "id_mapas_alunos";
        }

        public string GetTableName()
        {
            return "mapas_alunos_tbl";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns rows of the map lesson whose client has no attendance row for lesson id_aulas.
        /// Under SQL NOT IN rules, a single NULL id_clientes among that lesson's attendance rows
        /// makes the result empty.
        /// </summary>
        public static DataTable dbGetMapasAlunosComAulasFechadas(int id_mapas_aulas, int id_aulas)
        {
            var dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(" SELECT * FROM " + _tabela + string.Format(" WHERE id_mapas_aulas = {0} AND id_clientes NOT IN (SELECT id_clientes FROM aulas_alunos_tbl WHERE id_aulas = {1})", id_mapas_aulas, id_aulas));
            return dt;
        }

        /// <summary>
        /// Recomputes mapas_aulas_tbl.indice for every lesson of the given maps as a zero-based
        /// position within its map and day. The whole batch goes to ExecuteCMDLivreUnhandled as one
        /// string.
        /// </summary>
        public static void dbAcertaIndicesMapasAulas(int[] ids_mapas_praticos)
        {
            var dt = new DataTable();
            var ids = string.Empty;
            // Joins the ids with commas and no trailing comma; for example, {3, 7} gives "3,7".
            for (var i = 0; i < ids_mapas_praticos.Length; i++)
            {
                ids += ids_mapas_praticos[i];
                if (i < ids_mapas_praticos.Length - 1)
                    ids += ",";
            }

            // Each lesson's new indice counts the lessons of the same map and date that start
            // earlier. A missing hora_inicio counts as '00:00', and equal times are ordered by
            // id_mapas_aulas. For example, lessons 10 at 08:00, 12 at 08:00 and 15 at 07:00 get 1,
            // 2 and 0. The counts go first into a MEMORY temporary table, dropped beforehand if it
            // is left over, and a multi-table UPDATE then copies them across by id_mapas_aulas.
            SingleConnect.ExecuteCMDLivreUnhandled(string.Format(@"DROP TABLE IF EXISTS tmp_indice;

                            CREATE TEMPORARY TABLE tmp_indice
                            ENGINE = MEMORY
                            SELECT 
	                            princ.*,
	                            (SELECT COUNT(*) FROM mapas_aulas_tbl sub 
                                    WHERE sub.data=princ.data 
                                        AND (COALESCE(sub.hora_inicio,'00:00')<COALESCE(princ.hora_inicio,'00:00') 
			                                OR
		                                    (COALESCE(sub.hora_inicio,'00:00')=COALESCE(princ.hora_inicio,'00:00')
			                                    AND
			                                sub.id_mapas_aulas<princ.id_mapas_aulas)) 
                                      and sub.id_mapas=princ.id_mapas
                                ) indice_new
                            FROM mapas_aulas_tbl princ
	                            WHERE id_mapas IN ({0});

                        UPDATE mapas_aulas_tbl,tmp_indice 	SET mapas_aulas_tbl.indice=tmp_indice.indice_new 
                            WHERE tmp_indice.id_mapas_aulas=mapas_aulas_tbl.id_mapas_aulas", ids), true);
        }

        /// <summary>
        /// An IdProcesso of zero or less writes NULL, clearing the process link, instead of storing
        /// the number.
        /// </summary>
        public static void dbAtualizaIdProcesso(int IdProcesso, int IdMapasAlunos)
        {
            string cmd = "";
            if (IdProcesso > 0)
                cmd = "update " + _tabela + string.Format(" set id_processos={0} where id_mapas_alunos={1}", IdProcesso,
                                                          IdMapasAlunos);
            else
                cmd = "update " + _tabela + string.Format(" set id_processos=NULL where id_mapas_alunos={0}",
                                                          IdMapasAlunos);

            SingleConnect.ExecuteCMDLivre(cmd, true);
        }
    }
}
