/*
 * Keeps schedule display settings, looked up by key or by operator and schedule type. Each
 * statement is built as lowercase text and run through an IMyCommand, with values bound as
 * parameters in most methods. dbWrite unpacks a positional array into dbWriteSinc, which inserts
 * or updates and returns the id written. The one-argument dbDelete removes a row outright, while
 * the two-argument overload stamps the column named by GetFieldExclusao with the caller's time,
 * and dbAtualizaDtSinc sets the sync time from the database clock.
 */
using System;
using System.Text;
using System.Data;
using dbBase;

namespace dbCnhSystem
{
    /// <summary>
    /// Schedule display settings for each operator and schedule type. Soft delete uses
    /// data_hora_exclusao.
    /// </summary>
    public class dbMapasConfiguracoes : IDBClass
    {
        #region IDBClass Members

        /// <summary>
        /// Already lowercase, so the ToLower applied to every statement leaves the table name
        /// unchanged.
        /// </summary>
        private static string _tabela = "mapas_configuracoes_tbl";
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();

                // The id is bound as a parameter; the Format call has no placeholder, so its
                // argument has no effect.
                IMyCommand cmm = dbUtil.GetMyCommand(
                    string.Format("select * from " + _tabela + " WHERE id_mapas_configuracoes = @id_mapas_configuracoes", id)
                        .ToString().ToLower());

                cmm.ChangeCommandType(CommandType.Text);
                cmm.AddParameter("id_mapas_configuracoes", MyDbTypes.Int32, id);
                return SingleConnect.ExecuteQueryLivre(cmm.GetCommand());
        }

        public static DataTable dbGetMapasConfiguracoes()
        {            
            DataTable dt = new DataTable();

                IMyCommand cmm = dbUtil.GetMyCommand(
                    ("select * from " + _tabela)
                        .ToString().ToLower());
                cmm.ChangeCommandType(CommandType.Text);
                // No filter is applied, so rows already stamped in data_hora_exclusao are returned
                // too.
                return SingleConnect.ExecuteQueryLivre(cmm.GetCommand());
        }
        public static DataTable dbGetMapasConfiguracoesByIdOperadoresTipo(int IdOperadores,string Tp)
        {
            DataTable dt = new DataTable();

            // The operator id is formatted into the text as digits, which ToLower leaves as they
            // are; only the type goes through a parameter.
            IMyCommand cmm = dbUtil.GetMyCommand(
                ("select * from " + _tabela +
                string.Format(" where id_operadores={0} and tipo_mapa=@tipo_mapa", IdOperadores))
                    .ToString().ToLower());
            cmm.ChangeCommandType(CommandType.Text);
            // The type is bound as given, matching how it is stored, and null becomes an empty
            // string.
            cmm.AddParameter("@tipo_mapa", MyDbTypes.Char, (Tp ?? string.Empty));
            return SingleConnect.ExecuteQueryLivre(cmm.GetCommand());
        }

        /// <summary>
        /// Removes the row outright, unlike the two-argument overload, which keeps it and stamps
        /// the exclusion time.
        /// </summary>
        public void dbDelete(int id_mapas_configuracoes)
        {
            IMyCommand cmm = dbUtil.GetMyCommand(
                    string.Format("delete from " + _tabela + " where id_mapas_configuracoes = @id_mapas_configuracoes", id_mapas_configuracoes)
                        .ToString().ToLower());
            cmm.ChangeCommandType(CommandType.Text);
            cmm.AddParameter("id_mapas_configuracoes", MyDbTypes.Int32, id_mapas_configuracoes);
            SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
        }

        public int dbWrite(object[] Args)
        {
            // Args order is id, operator, type, three char flags, then the start date; the flags
            // must be boxed chars, or the cast throws.
            int IDMapasConfiguracoes = (int)Args[0];
            int IDOperadores = (int)Args[1];
            string TipoMapa = (string)Args[2];
            char FAlunosComContrato = (char)Args[3];
            char FAlunosComProcessoAtivo = (char)Args[4];
            char FAlunosCargaHorariaFaltante = (char)Args[5];
            DateTime FAlunosDataInicioProc = (DateTime)Args[6];
            // Action 'X' leaves the insert-or-update choice to whether the id is zero.
            return dbWriteSinc(IDMapasConfiguracoes, IDOperadores, TipoMapa, FAlunosComContrato, FAlunosComProcessoAtivo, FAlunosCargaHorariaFaltante, FAlunosDataInicioProc, 'X');
        }

        public int dbWriteSinc(int IDMapasConfiguracoes,
						int IDOperadores,
						string TipoMapa,
						char FAlunosComContrato,
						char FAlunosComProcessoAtivo,
						char FAlunosCargaHorariaFaltante,
						DateTime FAlunosDataInicioProc, 
						char Acao)
        {
            // Both branches bind the same seven parameters. The UPDATE rewrites every column but
            // the key and matches the row by id, so an unknown id updates nothing.
            StringBuilder sql;
            // A zero id or action 'I' inserts with an id from GetUltId; otherwise the row is
            // updated in place.
            if (IDMapasConfiguracoes == 0 || Acao == 'I')
            {
                IDMapasConfiguracoes = dbUtil.GetUltId(_tabela, "id_mapas_configuracoes");
                sql = new StringBuilder("INSERT INTO " + _tabela + " (id_mapas_configuracoes, id_operadores, tipo_mapa, f_alunos_com_contrato, f_alunos_com_processo_ativo, f_alunos_carga_horaria_faltante, f_alunos_data_inicio_proc)");
                sql.Append("VALUES (@id_mapas_configuracoes, @id_operadores, @tipo_mapa, @f_alunos_com_contrato, @f_alunos_com_processo_ativo, @f_alunos_carga_horaria_faltante, @f_alunos_data_inicio_proc)");
            }
            else
            {
                sql = new StringBuilder("UPDATE " + _tabela + " SET id_operadores =  @id_operadores, tipo_mapa =  @tipo_mapa, f_alunos_com_contrato =  @f_alunos_com_contrato, f_alunos_com_processo_ativo =  @f_alunos_com_processo_ativo, f_alunos_carga_horaria_faltante =  @f_alunos_carga_horaria_faltante, f_alunos_data_inicio_proc =  @f_alunos_data_inicio_proc");
                sql.Append(" WHERE id_mapas_configuracoes = @id_mapas_configuracoes");
            }
            // Lowercasing keeps the statement text in line with the lowercase parameter names
            // bound below.
            IMyCommand cmm = dbUtil.GetMyCommand(sql.ToString().ToLower());
            cmm.ChangeCommandType(CommandType.Text);
            cmm.AddParameter("@id_mapas_configuracoes", MyDbTypes.Int32, IDMapasConfiguracoes);
            cmm.AddParameter("@id_operadores", MyDbTypes.Int32, IDOperadores);
            cmm.AddParameter("@tipo_mapa", MyDbTypes.Char, TipoMapa);
            // The three flags are chars bound with MyDbTypes.String, while the schedule type uses
            // MyDbTypes.Char.
            cmm.AddParameter("@f_alunos_com_contrato", MyDbTypes.String, FAlunosComContrato);
            cmm.AddParameter("@f_alunos_com_processo_ativo", MyDbTypes.String, FAlunosComProcessoAtivo);
            cmm.AddParameter("@f_alunos_carga_horaria_faltante", MyDbTypes.String, FAlunosCargaHorariaFaltante);
            // The date goes through PreparaNull, so an unset date can be stored as null.
            cmm.AddParameter("@f_alunos_data_inicio_proc", MyDbTypes.DateTime, Util.Util.PreparaNull(FAlunosDataInicioProc));
            SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
            // After an insert this is the key from GetUltId, so a caller that passed 0 gets the
            // new row's id.
            return IDMapasConfiguracoes;
        }


        /// <summary>
        /// Only the sync column changes; the settings and the exclusion stamp are left as they are.
        /// </summary>
        public void dbAtualizaDtSinc(int IDMapasConfiguracoes)
        {
            // As in dbGetByID, the Format argument fills no placeholder; the id reaches the
            // statement only through the parameter bound below.
            IMyCommand cmm = dbUtil.GetMyCommand(
                    string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp " +
                                  "where id_mapas_configuracoes = @id_mapas_configuracoes", IDMapasConfiguracoes)
                        .ToString().ToLower());
            cmm.ChangeCommandType(CommandType.Text);
            cmm.AddParameter("@id_mapas_configuracoes", MyDbTypes.Int32, IDMapasConfiguracoes);
            SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
        }


        public string GetFieldExclusao()
        {
            // The two-argument dbDelete uses this name twice: as the column to set and, with an @
            // prefix, as the parameter that carries the time.
            return "data_hora_exclusao";
        }

        public string GetPkName()
        {
            return "id_mapas_configuracoes";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        public void dbDelete(int id, DateTime dtExclusao)
        {
            // Soft delete: the exclusion column name comes from GetFieldExclusao, and the caller's
            // time is stored. The empty array fills no placeholders.
            IMyCommand cmm = dbUtil.GetMyCommand(
                    ("update " + _tabela + " set " + this.GetFieldExclusao() +
                                    string.Format(" = @" + this.GetFieldExclusao() + " where id_mapas_configuracoes = @id_mapas_configuracoes", new object[0]))
                        .ToString().ToLower());
            cmm.ChangeCommandType(CommandType.Text);
            // The exclusion time is bound as Timestamp, while dbWriteSinc binds its date as
            // DateTime.
            cmm.AddParameter("@" + this.GetFieldExclusao(), MyDbTypes.Timestamp, dtExclusao);
            // An id with no row leaves the table unchanged.
            cmm.AddParameter("@id_mapas_configuracoes", MyDbTypes.Int32, id);
            SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
        }


        #endregion
    }
}
