/*
 * Reads and writes exam schedule rows in exames_tbl through SingleConnect, and also queries the
 * related slot table exames_horarios_tbl and booking table exames_marcacao_tbl. dbWrite unpacks a
 * positional argument array and passes it to dbWriteSinc. dbWriteSinc picks INSERT or UPDATE,
 * takes a new key from dbUtil.GetUltId on insert, and binds every value as a typed parameter. The
 * read methods format dates as yyyy-MM-dd and place numbers and escaped strings directly in the
 * SQL text. The slot queries count bookings per slot, and the IDBClass members report the key
 * name, view name, exclusion field and sync stamp.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    public class dbAgendaExames : IDBClass
    {
        #region Variaveis
        /// <summary>
        /// Table name used by every exames_tbl query here and by the key lookup in dbWriteSinc;
        /// GetTableName returns exames_vw rather than this value.
        /// </summary>
        private static string _tabela = "exames_tbl";
        #endregion

        #region Métodos


        /// <summary>
        /// Returns the exames_tbl rows whose id_exames equals id; the empty DataTable created first
        /// is replaced by the one the query returns.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"select * from " + _tabela + " WHERE id_exames={0}", id));

            return dt;
        }

        /// <summary>
        /// Returns every row of exames_tbl, with no filter and no ordering.
        /// </summary>
        public static DataTable dbGetExames()
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(@"select * from " + _tabela);

            return dt;
        }

        /// <summary>
        /// Removes the row with a DELETE by key; the two-argument overload also ends here.
        /// </summary>
        public void dbDelete(int id_exames)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"delete from " + _tabela + " where id_exames = {0}", id_exames), true);
        }

        /// <summary>
        /// data_hora_exclusao is ignored, so this overload deletes exactly as the one-argument
        /// version does.
        /// </summary>
        public void dbDelete(int id_exames, DateTime data_hora_exclusao)
        {
            this.dbDelete(id_exames);
        }

        /// <summary>
        /// Args is positional: 0 key, 1 exam date, 2 categoria, 3 municipality id, 4 site id, 5
        /// tipo_exame as a char, 6 inclusion user id, 7 inclusion timestamp, 8 observacoes, 9
        /// realizado. A wrongly typed element throws InvalidCastException, and a null in an int,
        /// DateTime or char slot throws on unboxing. With 'X' as Acao, only a zero key leads to an
        /// insert.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int _ID_EXAMES = (int)Args[0];
            DateTime _DATA_EXAME = (DateTime)Args[1];
            string _CATEGORIA = (string)Args[2];
            int _ID_MUNICIPIOS_LOCAIS_EXAMES = (int)Args[3];
            int _ID_LOCAIS_EXAMES = (int)Args[4];
            char _TIPO_EXAME = (char)Args[5];
            int _ID_USUARIOS_INCLUSAO = (int)Args[6];
            DateTime _DATA_HORA_INCLUSAO = (DateTime)Args[7];
            string _OBSERVACOES = (string)Args[8];
            string _REALIZADO = (string)Args[9];
            return dbWriteSinc(_ID_EXAMES,_DATA_EXAME,_CATEGORIA,_ID_MUNICIPIOS_LOCAIS_EXAMES,_ID_LOCAIS_EXAMES,_TIPO_EXAME,_ID_USUARIOS_INCLUSAO,_DATA_HORA_INCLUSAO,_OBSERVACOES,_REALIZADO,'X');
        }

            /// <summary>
            /// Inserts when the key is zero or Acao is 'I', and otherwise updates by key. On insert
            /// the key is replaced by the value from dbUtil.GetUltId, and that value is returned,
            /// so callers must use the return value. Example: ID_EXAMES 0 with 'X' inserts and
            /// returns the new id; ID_EXAMES 15 with 'I' also inserts and discards 15; ID_EXAMES 15
            /// with 'X' updates row 15 and returns 15.
            /// </summary>
            public int dbWriteSinc(int ID_EXAMES, System.DateTime DATA_EXAME, string CATEGORIA, int ID_MUNICIPIOS_LOCAIS_EXAMES, int ID_LOCAIS_EXAMES, char TIPO_EXAME, int ID_USUARIOS_INCLUSAO, System.DateTime DATA_HORA_INCLUSAO, string OBSERVACOES, string REALIZADO, char Acao)
            {
            StringBuilder strQuery;

              if (ID_EXAMES == 0 ||  Acao == 'I')
              {
                  ID_EXAMES = dbUtil.GetUltId(_tabela, "id_exames");
                  // The column list and the VALUES list must stay in the same order, and each
                  // placeholder must match a parameter added below.
                  strQuery = new StringBuilder("INSERT INTO " + _tabela + " (id_exames, data_exame, categoria, id_municipios_locais_exames, id_locais_exames, tipo_exame, id_usuarios_inclusao, data_hora_inclusao, observacoes, realizado)");
                  strQuery.Append("VALUES (@id_exames, @data_exame, @categoria, @id_municipios_locais_exames, @id_locais_exames, @tipo_exame, @id_usuarios_inclusao, @data_hora_inclusao, @observacoes, @realizado)");
              }
              else
              {
                  // The UPDATE rewrites every non-key column, including the inclusion user and
                  // timestamp, so callers must pass the full row and not only the changed values.
                  strQuery = new StringBuilder("UPDATE " + _tabela + " SET data_exame =  @data_exame, categoria =  @categoria, id_municipios_locais_exames =  @id_municipios_locais_exames, id_locais_exames =  @id_locais_exames, tipo_exame =  @tipo_exame, id_usuarios_inclusao =  @id_usuarios_inclusao, data_hora_inclusao =  @data_hora_inclusao, observacoes = @observacoes, realizado = @realizado");
                  strQuery.Append(" WHERE id_exames = @id_exames");
              }

              // The whole statement is lowercased before it becomes a command, so any placeholder
              // names added later must be lowercase in AddParameter too, or they will not match.
              IMyCommand command = dbUtil.GetMyCommand(strQuery.ToString().ToLower());

              command.ChangeCommandType(CommandType.Text);
              // Both statements draw on these ten parameters; the UPDATE uses @id_exames only in
              // its WHERE clause.
              command.AddParameter("@id_exames", MyDbTypes.Lint, ID_EXAMES);
              command.AddParameter("@data_exame", MyDbTypes.DateTime, DATA_EXAME);
              command.AddParameter("@categoria", MyDbTypes.Char, CATEGORIA);
              command.AddParameter("@id_municipios_locais_exames", MyDbTypes.Lint, ID_MUNICIPIOS_LOCAIS_EXAMES);
              command.AddParameter("@id_locais_exames", MyDbTypes.Lint, ID_LOCAIS_EXAMES);
              // tipo_exame is bound with the single-character type, while categoria, observacoes
              // and realizado use the string Char type.
              command.AddParameter("@tipo_exame", MyDbTypes.Character, TIPO_EXAME);
              command.AddParameter("@id_usuarios_inclusao", MyDbTypes.Lint, ID_USUARIOS_INCLUSAO);
              command.AddParameter("@data_hora_inclusao", MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
              command.AddParameter("@observacoes", MyDbTypes.Char, OBSERVACOES);
              command.AddParameter("@realizado", MyDbTypes.Char, REALIZADO);

              SingleConnect.ExecuteCMDLivre(command.GetCommand(), true);

              return ID_EXAMES;
        }

        /// <summary>
        /// Sets data_sincronizacao to the database current_timestamp for one row; dbWriteSinc never
        /// touches this column, so a write does not update the sync stamp.
        /// </summary>
        public void dbAtualizaDtSinc(int id_exames)
        {
            SingleConnect.ExecuteCMDLivre(String.Format(@"update " + _tabela + " set data_sincronizacao = current_timestamp where id_exames = {0}", id_exames), true);
        }

        /// <summary>
        /// Returns an empty exclusion field name; deletion in this class is always a DELETE of the
        /// row.
        /// </summary>
        public string GetFieldExclusao()
        {
            return string.Empty;
        }
        public string GetPkName()
        {
            return "id_exames";
        }

        /// <summary>
        /// Reports the view exames_vw, not _tabela, so code working through IDBClass reads the view
        /// while this class writes to exames_tbl.
        /// </summary>
        public string GetTableName()
        {
            return "exames_vw";
        }

        /// <summary>
        /// Doubles each backslash and each single quote so the value can sit inside a quoted SQL
        /// literal. Example: a\b'c becomes a\\b''c. Null stays null, which string.Format renders as
        /// empty text.
        /// </summary>
        private static string EscapaTexto(string valor)
        {
            return valor == null ? null : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /************ agenda de exames **********/
        public static DataTable dbGetExamesLocal()
        {
            // Returns all rows of exames_local_tbl; the table name is written here directly, not
            // taken from _tabela.
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre("select * from exames_local_tbl");

            return dt;
        }

        /// <summary>
        /// Lists each municipality that has exams once, pairing id_municipios_locais_exames with
        /// its name from criar_db.municipios_tbl; DISTINCT collapses several exams in the same
        /// municipality into one row.
        /// </summary>
        public static DataTable dbGetMunicipios()
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre("SELECT DISTINCT id_municipios_locais_exames, municipio FROM " +
              "exames_tbl AS exm INNER JOIN criar_db.municipios_tbl AS munic " +
              "ON munic.id_municipios = exm.id_municipios_locais_exames");
            return dt;
        }




        /// <summary>
        /// Matches only the calendar date, because data is formatted as yyyy-MM-dd and its time
        /// part is dropped.
        /// </summary>
        public static DataTable dbGetExamesByData(DateTime data)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"select * from " + _tabela + " WHERE data_exame='{0}'", data.ToString("yyyy-MM-dd")));

            return dt;
        }

        /// <summary>
        /// Adds optional filters to the date match: an empty tipo_exames skips the type filter, an
        /// id that parses to zero or less skips that filter, and categoria "T" skips the category
        /// filter. Example: "", "7", "0", "B" produces data_exame='date' and
        /// id_municipios_locais_exames=7 and categoria = 'B'. A null tipo_exames is not "", so it
        /// adds tipo_exame=''.
        /// </summary>
        public static DataTable dbGetExamesByData(DateTime data_ini, string tipo_exames, string id_municipios_locais_exames, string id_locais_exames, string categoria)
        {
            DataTable dt = new DataTable();
            string dtQuery = string.Format(@"select * from " + _tabela + " WHERE data_exame='{0}'", data_ini.ToString("yyyy-MM-dd"));

            if (tipo_exames != "") dtQuery += string.Format(" and tipo_exame='{0}'", EscapaTexto(tipo_exames));
            // The original string, not the parsed number, goes into the query. int.Parse throws
            // before any query runs if the text is not an integer.
            if (int.Parse(id_municipios_locais_exames) > 0) dtQuery += string.Format(" and id_municipios_locais_exames={0}", id_municipios_locais_exames);
            if (int.Parse(id_locais_exames) > 0) dtQuery += string.Format(" and id_locais_exames={0}", id_locais_exames);
            if (categoria != "T") dtQuery += string.Format(" and categoria = '{0}'", EscapaTexto(categoria));
            dt = SingleConnect.ExecuteQueryLivre(dtQuery);

            return dt;
        }


        /// <summary>
        /// For each slot on exams of the given date, returns the slot id, exam id, time, categoria
        /// and number of bookings. The LEFT JOIN keeps slots that have no bookings, and COUNT over
        /// the booking id gives them 0. Example: a slot with three bookings returns exames_marcados
        /// 3.
        /// </summary>
        public static DataTable dbGetHorariosExamesByData(DateTime data)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"SELECT exames_horarios_tbl.id_exames_horarios, exames_tbl.id_exames,  "+
              "exames_horarios_tbl.hora_exame, exames_tbl.categoria, COUNT(exames_marcacao_tbl.id_exames_marcacao) AS exames_marcados " +
              "FROM exames_tbl INNER JOIN exames_horarios_tbl ON exames_horarios_tbl.id_exames = exames_tbl.id_exames " +
              "LEFT JOIN exames_marcacao_tbl ON exames_marcacao_tbl.id_exames = exames_horarios_tbl.id_exames "+
              "AND exames_marcacao_tbl.id_exames_horarios = exames_horarios_tbl.id_exames_horarios "+
              "WHERE data_exame='{0}' " +
              "GROUP BY exames_horarios_tbl.id_exames_horarios, exames_tbl.id_exames, exames_horarios_tbl.hora_exame, "+
              "exames_tbl.categoria ", data.ToString("yyyy-MM-dd")));

            return dt;
        }

        /// <summary>
        /// Runs the same per-slot booking count, limited to one municipality and one site, and
        /// returns a DataTableReader over the result table.
        /// </summary>
        public static DataTableReader dbGetHorariosExamesByDataIdMunicipioIdLocal(DateTime data,int id_municipio, int id_local)
        {
            return SingleConnect.ExecuteQueryLivre(string.Format(@"SELECT exames_horarios_tbl.id_exames_horarios, exames_tbl.id_exames,  " +
              "exames_horarios_tbl.hora_exame, exames_tbl.categoria, COUNT(exames_marcacao_tbl.id_exames_marcacao) AS exames_marcados " +
              "FROM exames_tbl INNER JOIN exames_horarios_tbl ON exames_horarios_tbl.id_exames = exames_tbl.id_exames " +
              "LEFT JOIN exames_marcacao_tbl ON exames_marcacao_tbl.id_exames = exames_horarios_tbl.id_exames " +
              "AND exames_marcacao_tbl.id_exames_horarios = exames_horarios_tbl.id_exames_horarios " +
              "WHERE data_exame='{0}' and exames_tbl.id_municipios_locais_exames={1} and exames_tbl.id_locais_exames={2} " +
              "GROUP BY exames_horarios_tbl.id_exames_horarios, exames_tbl.id_exames, exames_horarios_tbl.hora_exame, " +
              "exames_tbl.categoria ", data.ToString("yyyy-MM-dd"),id_municipio,id_local)).CreateDataReader();
        }


        /// <summary>
        /// Runs the same SQL as the reader version but returns the DataTable itself; edit the two
        /// strings together so they stay the same.
        /// </summary>
        public static DataTable dbGetHorariosExamesByDataIdMunicipioIdLocalDT(DateTime data, int id_municipio, int id_local)
        {
            return SingleConnect.ExecuteQueryLivre(string.Format(@"SELECT exames_horarios_tbl.id_exames_horarios, exames_tbl.id_exames,  " +
              "exames_horarios_tbl.hora_exame, exames_tbl.categoria, COUNT(exames_marcacao_tbl.id_exames_marcacao) AS exames_marcados " +
              "FROM exames_tbl INNER JOIN exames_horarios_tbl ON exames_horarios_tbl.id_exames = exames_tbl.id_exames " +
              "LEFT JOIN exames_marcacao_tbl ON exames_marcacao_tbl.id_exames = exames_horarios_tbl.id_exames " +
              "AND exames_marcacao_tbl.id_exames_horarios = exames_horarios_tbl.id_exames_horarios " +
              "WHERE data_exame='{0}' and exames_tbl.id_municipios_locais_exames={1} and exames_tbl.id_locais_exames={2} " +
              "GROUP BY exames_horarios_tbl.id_exames_horarios, exames_tbl.id_exames, exames_horarios_tbl.hora_exame, " +
              "exames_tbl.categoria ", data.ToString("yyyy-MM-dd"), id_municipio, id_local));
        }

        /// <summary>
        /// Returns a one-row, one-column table with the booking count for one slot of one exam,
        /// where 0 means the slot has no bookings. Both ids arrive as text, and int.Parse throws
        /// before querying if either is not an integer.
        /// </summary>
        public static DataTable dbExisteExamesMarcados(string id_exames, string id_exames_horarios)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"SELECT COUNT(id_exames_marcacao) FROM exames_marcacao_tbl " +
                "WHERE id_exames = {0} AND id_exames_horarios = {1}; ", int.Parse(id_exames), int.Parse(id_exames_horarios)));

            return dt;
        }

        /// <summary>
        /// Counts bookings across all slots of the exam, so any nonzero result means at least one
        /// slot is taken.
        /// </summary>
        public static DataTable dbExisteExamesMarcados(int id_exames)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"SELECT COUNT(id_exames_marcacao) FROM exames_marcacao_tbl " +
                "WHERE id_exames = {0}; ", id_exames));

            return dt;
        }

        /// <summary>
        /// Lists every slot of one exam with its booking count, returned as a reader; id_exames
        /// comes first in the column order here, unlike the date-based queries.
        /// </summary>
        public static DataTableReader dbGetHorariosExamesByIdExame(int id_exame)
        {
            return SingleConnect.ExecuteQueryLivre(string.Format(@"SELECT exames_tbl.id_exames, exames_horarios_tbl.id_exames_horarios,  " +
              "exames_horarios_tbl.hora_exame, exames_tbl.categoria, COUNT(exames_marcacao_tbl.id_exames_marcacao) AS exames_marcados " +
              "FROM exames_tbl INNER JOIN exames_horarios_tbl ON exames_horarios_tbl.id_exames = exames_tbl.id_exames " +
              "LEFT JOIN exames_marcacao_tbl ON exames_marcacao_tbl.id_exames = exames_horarios_tbl.id_exames " +
              "AND exames_marcacao_tbl.id_exames_horarios = exames_horarios_tbl.id_exames_horarios " +
              "WHERE exames_tbl.id_exames={0} " +
              "GROUP BY exames_horarios_tbl.id_exames_horarios, exames_tbl.id_exames, exames_horarios_tbl.hora_exame, " +
              "exames_tbl.categoria ", id_exame)).CreateDataReader();
        }


        /// <summary>
        /// Filters exames_local_tbl on id_municipios_local, which is a different column name from
        /// id_municipios_locais_exames in exames_tbl.
        /// </summary>
        public static DataTable dbGetExamesLocalByIdMunicipio(int id_municipio)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(@"select * from exames_local_tbl where id_municipios_local = "+id_municipio);

            return dt;
        }


        /// <summary>
        /// Requires exact matches on all five values; categoria is escaped and the tipo_exame char
        /// is quoted as a single letter. Nothing limits the result to one row.
        /// </summary>
        public DataTable dbGetByDataCategoriaIdMunicipioIdLocalTipo(DateTime data_exame, string categoria, int id_municipios_locais_exames, int id_locais_exames, char tipo_exame)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"select * from " + _tabela + " WHERE data_exame='{0}' and categoria='{1}' and id_municipios_locais_exames={2} and id_locais_exames={3} and tipo_exame='{4}'", data_exame.ToString("yyyy-MM-dd"), EscapaTexto(categoria), id_municipios_locais_exames, id_locais_exames, tipo_exame));

            return dt;
        }

        /// <summary>
        /// Unlike the five-filter overload, both id filters always apply, even when the value is
        /// zero; non-integer text throws before querying.
        /// </summary>
        public static DataTable dbGetExamesByData(DateTime data_exame, string id_municipios_locais_exames, string id_locais_exames)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"select * from " + _tabela + " WHERE data_exame='{0}' and id_municipios_locais_exames={1} and id_locais_exames={2}", data_exame.ToString("yyyy-MM-dd"), int.Parse(id_municipios_locais_exames), int.Parse(id_locais_exames)));

            return dt;
        }

        public DataTable dbGetExamesByDataHora(DateTime data_exame, string hora_exame)
        {
            DataTable dt = new DataTable();

            // Joins each exam on the date to its slots and keeps those whose hora_exame equals the
            // escaped text as a quoted literal. Because of select * over the join, id_exames
            // appears twice in the result.
            dt = SingleConnect.ExecuteQueryLivre(string.Format(@"select * from " + _tabela + " INNER JOIN exames_horarios_tbl ON exames_horarios_tbl.id_exames = exames_tbl.id_exames WHERE data_exame='{0}' and hora_exame='{1}'", data_exame.ToString("yyyy-MM-dd"), EscapaTexto(hora_exame)));

            return dt;
        }

        /// <summary>
        /// Returns only the observacoes column for the given exam key.
        /// </summary>
        public static DataTable dbGetObservacoesByIdExames(int _id_exames)
        {
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(@"select observacoes from " + _tabela + string.Format(" where id_exames = {0}", _id_exames));

            return dt;
        }

        /// <summary>
        /// BETWEEN includes both end dates. The query joins every booking of the vehicle to the
        /// slot it booked, so each booking returns one row.
        /// </summary>
        public static DataTable dbGetExamesByPeriodoEntidade(int idVeiculo, DateTime dtIni, DateTime dtFin)
        {
            // Every table except exames_horarios_tbl is qualified with the criar_cnhsystem_db
            // schema. Both dates are cut to yyyy-MM-dd, so their time parts have no effect.
            DataTable dt = new DataTable();

            dt = SingleConnect.ExecuteQueryLivre(string.Format(
                              " SELECT exam.*, exam_hor.* "
                              + " FROM criar_cnhsystem_db.exames_tbl exam "
                              + " inner join criar_cnhsystem_db.exames_marcacao_tbl exam_marc on exam_marc.id_exames = exam.id_exames "
                              + " inner join exames_horarios_tbl exam_hor on exam_hor.id_exames = exam.id_exames "
                              + " and exam_hor.id_exames_horarios = exam_marc.id_exames_horarios "
                              + " inner join criar_cnhsystem_db.veiculos_tbl veic on veic.id_veiculos = exam_marc.id_veiculos "
                              + " where veic.id_veiculos = {0} "
                              + " and data_exame between '{1}' and '{2}' "
                              , idVeiculo, dtIni.ToString("yyyy-MM-dd"), dtFin.ToString("yyyy-MM-dd")));
            return dt;
        }
        #endregion
    }
}
