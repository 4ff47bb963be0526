/*
 * Maps exam time-slot rows onto ExamesHorarios objects and offers lookups by exam, by exam plus
 * hour, and by date, municipality and site. It plugs into ControlMaster through the usual
 * overrides. Validation and delete checks are left open: no field rules are added, and deletes are
 * always allowed. AgendaExamesControl uses it to load an exam's slots and to write or delete them
 * during GravaItens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using Util;
using dbCnhSystem;

namespace blCnhSystem
{
    public class ExamesHorariosControl : ControlMaster
    {
        /// <summary>
        /// Instance data layer for the per-exam queries. The date, municipality and site lookup
        /// calls the agenda data layer's static method instead.
        /// </summary>
        private dbExamesHorarios db = new dbExamesHorarios();

        public ExamesHorariosControl() { }

        public List<ExamesHorarios> GetExamesHorarios()
        {
            List<ExamesHorarios> lista = new List<ExamesHorarios>();
            DataTable dt = dbExamesHorarios.dbGetExamesHorarios();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                ExamesHorarios agente = new ExamesHorarios();
                agente = (ExamesHorarios)this.ParseSingleRowDataTable(dt.Rows[i]);

                lista.Add(agente);
            }
            return lista;
        }

        /// <summary>
        /// The periodo_exame column fills Periodo. A null row returns null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ExamesHorarios agenda = new ExamesHorarios();
                agenda.IDExamesHorarios = Util.Util.ParseInt(dr["id_exames_horarios"]);
                agenda.IDExames = Util.Util.ParseInt(dr["id_exames"]);
                agenda.HoraExame = Util.Util.ParseDateTime(dr["hora_exame"]);
                agenda.Periodo = Util.Util.ParseString(dr["periodo_exame"]);

                return agenda;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(ExamesHorarios);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbExamesHorarios();
        }

        public override busMaster getById(object[] args)
        {
            return null;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
        
            return new List<VerificacacaoReativacao>();
        
        }

        /// <summary>
        /// Adds no rules and leaves the validation list as it is, so slots are written without
        /// field checks here.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {

        }

        /// <summary>
        /// Mensagem is set empty and then compared with empty, so this always returns true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Returns all slots for one exam, or an empty list when it has none. AgendaExamesControl
        /// calls this for every exam it parses.
        /// </summary>
        public List<ExamesHorarios> GetHorariosByExame(int id_exames)
        {
            List<ExamesHorarios> lista = new List<ExamesHorarios>();
            DataTable dt = db.GetHorariosByExame(id_exames);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesHorarios _Horario = new ExamesHorarios();
                _Horario = (ExamesHorarios)ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(_Horario);
            }
            return lista;
        }

        /// <summary>
        /// The hour is passed through as a string. With no match it returns a new ExamesHorarios
        /// whose ids are 0.
        /// </summary>
        public ExamesHorarios GetByIdHorario(int id_exames, string hora)
        {
            DataTable dt = db.dbGetByIdHorario(id_exames, hora);
            if (dt.Rows.Count > 0)
            {
                return (ExamesHorarios)this.ParseSingleRowDataTable(dt.Rows[0]);
            }
            return new ExamesHorarios();
        }
        /// <summary>
        /// Uses the agenda's DataTable query but parses its rows with this class's parser, so those
        /// rows must carry the four slot columns.
        /// </summary>
        public List<ExamesHorarios> GetHorariosExamesByDataIdMunicipioIdLocal(DateTime data, int id_municipio, int id_local)
        {
            DataTable dt = dbAgendaExames.dbGetHorariosExamesByDataIdMunicipioIdLocalDT(data, id_municipio, id_local);
            List<ExamesHorarios> lista = new List<ExamesHorarios>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesHorarios _Horario = new ExamesHorarios();
                _Horario = (ExamesHorarios)ParseSingleRowDataTable(dt.Rows[i]);
                lista.Add(_Horario);
            }
            return lista;
        }

        /// <summary>
        /// Unlike GetHorariosByExame, it keeps only the first slot row. With no slots it returns an
        /// empty ExamesHorarios.
        /// </summary>
        public ExamesHorarios GetHorarioByExame(int id_exames)
        {
            ExamesHorarios exames = new ExamesHorarios();
            DataTable dt = db.GetHorariosByExame(id_exames);
            if (dt.Rows.Count > 0)
            {
                exames = (ExamesHorarios)this.ParseSingleRowDataTable(dt.Rows[0]);
            }                
            return exames;
        }
    }
}
