/*
 * Reads and writes rows of mapas_alunos_pratico_tbl, each tying an id_clientes and id_usuarios to
 * a lesson slot (id_mapas_aulas_pratico) and a map (id_mapas_pratico), through the SingleConnect
 * helper. Most reads build SQL text with the values formatted straight in and return the resulting
 * DataTable. Writes go through dbWriteSinc, which builds a parameterised INSERT or UPDATE with
 * dbUtil.GetMyCommand; dbWrite only unpacks an object array in a fixed order into it. Several
 * static helpers sum qtd_aulas from mapas_aulas_pratico_tbl over a client's rows, and
 * dbAcertaIndicesMapasAulas renumbers the indice column of lesson slots. The only shared state is
 * the table name in _tabela.
 */
using System;
using System.Data;
using dbBase;
using Util;
using System.Text;

namespace dbCnhSystem
{
    public class dbMapasAlunosPratico : IDBClass
    {
        /// <summary>
        /// Used by every query below except the IDBClass getters, which return the same names as
        /// literals.
        /// </summary>
        private static string _tabela = "mapas_alunos_pratico_tbl";

        #region Métodos DataBase Class

        /// <summary>
        /// Returns zero or one row, matched on the primary key id_mapas_alunos_pratico.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                        string.Format("select * from " + _tabela + " WHERE id_mapas_alunos_pratico={0}", id
                        ));
            return dt;
        }

        public static DataTable dbGetMapasAlunos()
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return dt;
        }

        /// <summary>
        /// Filters on the lesson slot column id_mapas_aulas_pratico, not on the map.
        /// </summary>
        public static DataTable dbGetMapasAlunosByIdMapasAulas(int id_mapas_aulas)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_mapas_aulas_pratico ={0}", id_mapas_aulas));
            return dt;
        }

        /// <summary>
        /// Recomputes mapas_aulas_pratico_tbl.indice for every lesson slot belonging to the given
        /// map ids, as its zero-based position within its map and date.
        /// </summary>
        public static void dbAcertaIndicesMapasAulas(int[] ids_mapas_praticos)
        {
            DataTable dt = new DataTable();
            string mapas = string.Empty;
            // Joins the ids with commas and no spaces, so {3, 7} becomes "3,7" for the IN list.
            for (int i = 0; i < ids_mapas_praticos.Length; i++)
            {
                mapas += ids_mapas_praticos[i].ToString();
                if (i < ids_mapas_praticos.Length - 1)
                    mapas += ",";
            }
            // For each slot, indice_new counts the slots of the same map on the same date that
            // start earlier, or start at the same time with a smaller id; a null hora_inicio
            // counts as 00:00. For example, slots 5 (08:00), 9 (08:00) and 12 (07:00) get indices
            // 1, 2 and 0. The ranks are staged in a MEMORY temporary table, dropped first if left
            // over, so the UPDATE joins that table instead of reading mapas_aulas_pratico_tbl in a
            // subquery of its own update.
            SingleConnect.ExecuteCMDLivreUnhandled(string.Format(@"DROP TABLE IF EXISTS tmp_indice;
                            CREATE TEMPORARY TABLE tmp_indice
                            ENGINE = MEMORY
                            SELECT 
	                            princ.*,
	                            (SELECT COUNT(*) FROM mapas_aulas_pratico_tbl sub 
                                    WHERE sub.data=princ.data   
                                    AND 
                                            (COALESCE(sub.hora_inicio,'00:00')<COALESCE(princ.hora_inicio,'00:00') 
			                                OR
		                                    (COALESCE(sub.hora_inicio,'00:00')=COALESCE(princ.hora_inicio,'00:00')
			                                    AND
			                                sub.id_mapas_aulas_pratico<princ.id_mapas_aulas_pratico)) 
                                    and 
                                sub.id_mapas_pratico=princ.id_mapas_pratico) indice_new
                            FROM mapas_aulas_pratico_tbl princ
	                            WHERE id_mapas_pratico in ({0});

                        UPDATE mapas_aulas_pratico_tbl,tmp_indice 	SET mapas_aulas_pratico_tbl.indice=tmp_indice.indice_new 
                            WHERE tmp_indice.id_mapas_aulas_pratico=mapas_aulas_pratico_tbl.id_mapas_aulas_pratico", mapas), true);
        }

        /// <summary>
        /// Filters on the map column id_mapas_pratico, so it returns the rows of every slot in that
        /// map.
        /// </summary>
        public static DataTable dbGetMapasAlunosByIdMapas(int id_mapas)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_mapas_pratico ={0}", id_mapas));
            return dt;
        }

        public static DataTable dbGetMapasAlunosByNumValeAula(int NumValeAula)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where num_vale_aula = {0}", NumValeAula));
            return dt;
        }

        /// <summary>
        /// All three conditions must match, so this returns the rows of one client and one user in
        /// one lesson slot.
        /// </summary>
        public static DataTable dbGetByMapaAulaCliente(int id_mapas_aulas, int id_cliente, int id_usuario)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + string.Format(" where id_mapas_aulas_pratico ={0} AND id_clientes = {1} AND id_usuarios = {2}", id_mapas_aulas, id_cliente, id_usuario));
            return dt;
        }

        /// <summary>
        /// Removes the row physically, unlike the overload that takes a DateTime.
        /// </summary>
        public void dbDelete(int id_mapas_alunos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_mapas_alunos_pratico = {0}", id_mapas_alunos), true);
        }

        /// <summary>
        /// The third argument is compared with id_clientes, and the row must also match both the
        /// map and the slot.
        /// </summary>
        public void dbDelete(int id_mapas, int id_mapas_aulas, int id_aluno)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_mapas_pratico = {0} AND id_mapas_aulas_pratico = {1} AND id_clientes = {2}", id_mapas, id_mapas_aulas, id_aluno), true);
        }

        /// <summary>
        /// Keeps the row and stamps data_hora_exclusao with the database's current_timestamp.
        /// </summary>
        public void dbDelete(int id_mapas_alunos, DateTime data_hora_exclusao)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_mapas_alunos_pratico = {0}", id_mapas_alunos), true);
        }

        /// <summary>
        /// Args must hold, in this order, the id, user, map, slot, vehicle, operator, client,
        /// process and enrolment-process ids as int, the inclusion DateTime, the inclusion operator
        /// as int, the missed flag as char and the voucher number as int; a different type at any
        /// position fails the cast.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_MAPAS_ALUNOS = (int)Args[0];
            int ID_USUARIOS = (int)Args[1];
            int ID_MAPAS = (int)Args[2];
            int ID_MAPAS_AULAS = (int)Args[3];
            int ID_VEICULOS = (int)Args[4];
            int ID_OPERADORES = (int)Args[5];
            int ID_CLIENTES = (int)Args[6];
            int ID_PROCESSOS = (int)Args[7];
            int ID_PROCESSOS_MATRICULAS = (int)Args[8];
            DateTime DATA_HORA_INCLUSAO = (DateTime)Args[9];
            int ID_OPERADORES_INCLUSAO = (int)Args[10];
            char faltou = (char)Args[11];
            int NumValeAula = (int)Args[12];

            // Action 'X' is neither 'I' nor anything else tested, so the choice between INSERT and
            // UPDATE rests only on whether the id is 0.
            return dbWriteSinc(ID_MAPAS_ALUNOS, ID_USUARIOS, ID_MAPAS, ID_MAPAS_AULAS, ID_VEICULOS,
                ID_OPERADORES, ID_CLIENTES, ID_PROCESSOS, ID_PROCESSOS_MATRICULAS, DATA_HORA_INCLUSAO, ID_OPERADORES_INCLUSAO,
                'X',faltou,NumValeAula);
        }

        /// <summary>
        /// Inserts when the id is 0 or Acao is 'I', and otherwise updates the row with that id,
        /// rewriting every column including data_hora_inclusao. With Acao 'I' and a nonzero id,
        /// that id is inserted as given.
        /// </summary>
        public int dbWriteSinc(int ID_MAPAS_ALUNOS, int ID_USUARIOS, int ID_MAPAS, int ID_MAPAS_AULAS, int ID_VEICULOS,
            int ID_OPERADORES, int ID_CLIENTES, int ID_PROCESSOS, int ID_PROCESSOS_MATRICULAS, DateTime DATA_HORA_INCLUSAO, int ID_OPERADORES_INCLUSAO,
            char Acao, char Faltou, int NumValeAula)
        {
            StringBuilder Sql;

            if (ID_MAPAS_ALUNOS == 0 || Acao == 'I')
            {
                // When no id is supplied, it is taken from GetUltId before the insert, not generated by the database.
                // The returned value is that id, not one read back after the insert.
                if (ID_MAPAS_ALUNOS == 0)
                    ID_MAPAS_ALUNOS = dbUtil.GetUltId(_tabela, "id_mapas_alunos_pratico");
                Sql = new StringBuilder("INSERT INTO " + _tabela + " (id_mapas_alunos_pratico, id_usuarios, id_mapas_pratico, id_mapas_aulas_pratico, id_veiculos, id_operadores, id_clientes, id_processos, id_processos_matriculas, data_hora_inclusao, id_operadores_inclusao,faltou, num_vale_aula)");
                Sql.Append("VALUES (@id_mapas_alunos, @id_usuarios, @id_mapas, @id_mapas_aulas, @id_veiculos, @id_operadores, @id_clientes, @id_processos, @id_processos_matriculas, @data_hora_inclusao, @id_operadores_inclusao,@faltou, @num_vale_aula)");
            }
            else
            {
                // The UPDATE touches no row when the id does not exist, and the id is still
                // returned.
                Sql = new StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, id_mapas_pratico =  @id_mapas, id_mapas_aulas_pratico =  @id_mapas_aulas, id_veiculos =  @id_veiculos, id_operadores =  @id_operadores, id_clientes =  @id_clientes, id_processos =  @id_processos, id_processos_matriculas =  @id_processos_matriculas, data_hora_inclusao =  @data_hora_inclusao, id_operadores_inclusao =  @id_operadores_inclusao, faltou = @faltou, num_vale_aula = @num_vale_aula");
                Sql.Append(" WHERE id_mapas_alunos_pratico = @id_mapas_alunos");
            }

            // The whole statement is lower-cased; the parameter names added below are already
            // lower-case, so they still match.
            IMyCommand databaseCommand = dbUtil.GetMyCommand(Sql.ToString().ToLower());
            databaseCommand.ChangeCommandType(CommandType.Text);

            databaseCommand.AddParameter("@id_mapas_alunos", MyDbTypes.Int, ID_MAPAS_ALUNOS);
            databaseCommand.AddParameter("@id_usuarios", MyDbTypes.Int, ID_USUARIOS);
            databaseCommand.AddParameter("@id_mapas", MyDbTypes.Int, ID_MAPAS);
            databaseCommand.AddParameter("@id_mapas_aulas", MyDbTypes.Int, ID_MAPAS_AULAS);
            // Only the vehicle id passes through Util.PreparaNull before binding; every other
            // value is bound as given.
            databaseCommand.AddParameter("@id_veiculos", MyDbTypes.Int, Util.Util.PreparaNull(ID_VEICULOS));
            databaseCommand.AddParameter("@id_operadores", MyDbTypes.Int, ID_OPERADORES);
            databaseCommand.AddParameter("@id_clientes", MyDbTypes.Int, ID_CLIENTES);
            databaseCommand.AddParameter("@id_processos", MyDbTypes.Int, ID_PROCESSOS);
            databaseCommand.AddParameter("@id_processos_matriculas", MyDbTypes.Int, ID_PROCESSOS_MATRICULAS);
            databaseCommand.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
            databaseCommand.AddParameter("@id_operadores_inclusao", MyDbTypes.Int, ID_OPERADORES_INCLUSAO);
            databaseCommand.AddParameter("@faltou", MyDbTypes.Char, Faltou);
            databaseCommand.AddParameter("@num_vale_aula", MyDbTypes.Int, NumValeAula);

            // The parameter set is the same for both statements, since @id_mapas_alunos appears in
            // the INSERT values and in the UPDATE's WHERE clause.
            SingleConnect.ExecuteCMDLivre(databaseCommand.GetCommand(), true);

            return ID_MAPAS_ALUNOS;
        }

        /// <summary>
        /// Marks the row as synchronised using the database clock, leaving its other columns
        /// unchanged.
        /// </summary>
        public void dbAtualizaDtSinc(int id_mapas_alunos)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_mapas_alunos_pratico = {0}", id_mapas_alunos), true);
        }

        public string GetPkName()
        {
            return "id_mapas_alunos_pratico";
        }

        public string GetTableName()
        {
            return "mapas_alunos_pratico_tbl";
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the rows of one lesson slot whose client has no row in aulas_alunos_tbl for the
        /// given id_aulas.
        /// </summary>
        public static DataTable dbGetMapasAlunosPraticoComAulaAberta(int id_mapas_aulas, int id_aulas)
        {
            DataTable dt = new DataTable();
            dt = SingleConnect.ExecuteQueryLivre(
                        " SELECT * FROM " + _tabela +
                        string.Format(" WHERE id_mapas_aulas_pratico = {0} AND id_clientes NOT IN (SELECT id_clientes FROM aulas_alunos_tbl WHERE id_aulas = {1})",
                            id_mapas_aulas, id_aulas)
                        );
            return dt;
        }

        /// <summary>
        /// Sums qtd_aulas of the slots linked to this client, user and process, counting only slots
        /// whose vehicle has simulador equal to Simulador. When IdMapaExcluir is above zero, slots
        /// of that map are left out of the sum. With no matching rows, SQL SUM yields NULL, so the
        /// single soma cell holds DBNull.
        /// </summary>
        public static DataTable dbGetNumeroAulasByClienteUsuario(int id_cliente, int id_usuario, int IdProcesso, string Simulador, int IdMapaExcluir = 0)
            {
                DataTable dt = new DataTable();
                // Doubles single quotes so the value stays inside its quoted literal: a'b becomes
                // a''b. A null Simulador is formatted as an empty string, giving simulador = ''.
                string simuladorSeguro = Simulador == null ? null : Simulador.Replace("'", "''");
                string strSql = string.Format(@"SELECT sum(qtd_aulas) soma FROM mapas_aulas_pratico_tbl al
	                            INNER JOIN mapas_alunos_pratico_tbl au ON al.id_mapas_aulas_pratico=au.id_mapas_aulas_pratico
                                INNER JOIN veiculos_tbl vei on vei.id_veiculos = al.id_veiculos 
                                    where au.id_clientes={0} 
                                        and au.id_usuarios={1} 
                                        and au.id_processos={2}
                                        and vei.simulador='{3}' ", id_cliente, id_usuario, IdProcesso, simuladorSeguro);
                if (IdMapaExcluir > 0)
                {
                    strSql += string.Format(" and al.id_mapas_pratico<>{0}", IdMapaExcluir);
                }

                dt = SingleConnect.ExecuteQueryLivre( strSql
                    );
                return dt;
            }

            /// <summary>
            /// Same sum without the vehicle filter, limited to slots whose date part, compared
            /// through date(), equals Data formatted as yyyy-MM-dd.
            /// </summary>
            public static DataTable dbGetNumeroAulasByClienteProcessoUsuarioData(int id_cliente, int id_usuario, int IdProcesso, DateTime Data, int IdMapaExcluir = 0)
            {
                DataTable dt = new DataTable();
                string strSql = string.Format(@"SELECT sum(qtd_aulas) soma FROM mapas_aulas_pratico_tbl al
	                            INNER JOIN mapas_alunos_pratico_tbl au ON al.id_mapas_aulas_pratico=au.id_mapas_aulas_pratico 
                                    where au.id_clientes={0} 
                                        and au.id_usuarios={1} 
                                        and au.id_processos={2}
                                        and date(al.data)='{3}'", id_cliente, id_usuario, IdProcesso, Data.ToString("yyyy-MM-dd"));
                if (IdMapaExcluir > 0)
                {
                    strSql += string.Format(" and al.id_mapas_pratico<>{0}", IdMapaExcluir);
                }
                dt = SingleConnect.ExecuteQueryLivre(strSql
                    );
                return dt;
            }

            /// <summary>
            /// Counts only student rows that have a row in aulas_alunos_tbl, and the process filter
            /// reads ar.id_processos from that table. Each matching aulas_alunos_tbl row adds its
            /// slot's qtd_aulas once more to the sum.
            /// </summary>
            public static DataTable dbGetNumeroAulasRealizadasByClienteUsuario(int id_cliente, int id_usuario, int IdProcesso, int IdMapaExcluir = 0)
            {
                DataTable dt = new DataTable();
                string strSql = string.Format(@"SELECT sum(qtd_aulas) soma FROM mapas_aulas_pratico_tbl al
	                            INNER JOIN mapas_alunos_pratico_tbl au ON al.id_mapas_aulas_pratico=au.id_mapas_aulas_pratico 
                                INNER JOIN aulas_alunos_tbl ar ON ar.id_mapas_alunos_pratico = au.id_mapas_alunos_pratico
                                    where au.id_clientes={0} 
                                        and au.id_usuarios={1} 
                                        and ar.id_processos={2}", id_cliente, id_usuario, IdProcesso);
                if (IdMapaExcluir > 0)
                {
                    strSql += string.Format(" and al.id_mapas_pratico<>{0}", IdMapaExcluir);
                }

                dt = SingleConnect.ExecuteQueryLivre( strSql
                    );
                return dt;
            }

            /// <summary>
            /// Builds the IN list as "1, 2, 3" by prefixing every id after the first with a comma
            /// and a space.
            /// </summary>
            public static DataTable dbGetMapasAlunosPraticoByIds(int[] ids)
            {
                DataTable dt = new DataTable();

                string idss = string.Empty;

                foreach (int id in ids)
                {
                    idss += idss == string.Empty ? id.ToString() : ", " + id.ToString();
                }

                dt = SingleConnect.ExecuteQueryLivre(
                            " SELECT * FROM " + _tabela +
                            string.Format(" WHERE id_mapas_alunos_pratico in ( {0} )", idss)
                            );
                return dt;
            }

            /// <summary>
            /// Sums qtd_aulas for one client and user on one date across all processes, comparing
            /// al.data directly with the date string.
            /// </summary>
            public static DataTable dbGetNumeroAulasByClienteUsuarioData(int id_cliente, int id_usuario, DateTime dataAula, int IdMapaExcluir)
            {
                DataTable dt = new DataTable();
                string strSql = @"SELECT sum(qtd_aulas) soma FROM mapas_aulas_pratico_tbl al
	                            INNER JOIN mapas_alunos_pratico_tbl au ON al.id_mapas_aulas_pratico=au.id_mapas_aulas_pratico 
                                    WHERE au.id_clientes={0} 
                                        AND au.id_usuarios={1} 
                                        AND al.data = '{2}'";
                // The exclusion clause is formatted with its own value first, so its {0} is
                // already replaced before the outer Format fills {0}, {1} and {2}. For example,
                // IdMapaExcluir 4 appends "and al.id_mapas_pratico<>4".
                if (IdMapaExcluir > 0)
                {
                    strSql += string.Format(" and al.id_mapas_pratico<>{0}", IdMapaExcluir);
                }

                strSql = string.Format(strSql, id_cliente, id_usuario, dataAula.ToString("yyyy-MM-dd"));

                dt = SingleConnect.ExecuteQueryLivre(strSql
                    );
                return dt;
            }

            /// <summary>
            /// Sets the process of one student row; any IdProcesso of zero or below stores NULL
            /// instead of the number.
            /// </summary>
            public static void dbAtualizaIdProcesso(int IdProcesso, int IdMapasAlunosPratico)
            {
                string strSql = "";
                if (IdProcesso > 0)
                {
                    strSql = "update " + _tabela + string.Format(" set id_processos={0} where id_mapas_alunos_pratico={1}", IdProcesso, IdMapasAlunosPratico);
                }
                else
                {
                    strSql = "update " + _tabela + string.Format(" set id_processos=NULL where id_mapas_alunos_pratico={0}", IdMapasAlunosPratico);
                }

                SingleConnect.ExecuteCMDLivre(strSql, true);
            }

        #endregion Métodos DataBase Class
    }
}
