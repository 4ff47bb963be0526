/*
 * Turns exam-schedule rows into AgendaExames objects, each with its time slots attached, and runs
 * the schedule's writes, deletes and validation rules on top of the ControlMaster base. Reads go
 * through the dbAgendaExames data layer and pass every row through ParseSingleRowDataTable, which
 * loads that exam's ExamesHorarios with one more query per row. A write saves the agenda row first
 * and then syncs its slots with GravaItens, so the slots always get the key the agenda row just
 * received. Deleting by id removes the bookings first, then the slots, and the agenda row last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dbCnhSystem;
using BLBase;
using Util;
using System.Linq;
using Dialogos;

namespace blCnhSystem
{
    public class AgendaExamesControl : ControlMaster
    {
        /// <summary>
        /// Instance data layer used by the instance queries (by id, by date and hour, by the
        /// five-field key); the other lookups call static methods on dbAgendaExames, and write goes
        /// through objDB from SetTipoObjDB.
        /// </summary>
        private dbAgendaExames db = new dbAgendaExames();

        public AgendaExamesControl() { }

        /// <summary>
        /// Lists every scheduled exam. Each row costs one extra slot query inside
        /// ParseSingleRowDataTable, so n rows mean n + 1 round trips.
        /// </summary>
        public List<AgendaExames> GetExames()
        {

            List<AgendaExames> lista = new List<AgendaExames>();
            DataTable dt = dbAgendaExames.dbGetExames();
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                AgendaExames Exames = new AgendaExames();
                Exames = (AgendaExames)this.ParseSingleRowDataTable(dt.Rows[i]);

                lista.Add(Exames);
            }
            return lista;
        }

        /// <summary>
        /// Maps the agenda columns onto a new AgendaExames and fills Itens with that exam's stored
        /// slots, read by the id just parsed. A null row yields null, so callers that cast the
        /// result must expect it.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            ExamesHorariosControl CtrlExamesHorarios = new ExamesHorariosControl();

            if (dr != null)
            {
                AgendaExames Exames = new AgendaExames();
                Exames.IDExames = Util.Util.ParseInt(dr["id_exames"]);
                Exames.DataExame = Util.Util.ParseDateTime(dr["data_exame"]);
                Exames.Categoria = Util.Util.ParseString(dr["categoria"]);
                Exames.IDMunicipiosLocaisExames = Util.Util.ParseInt(dr["id_municipios_locais_exames"]);
                Exames.IDLocaisExames = Util.Util.ParseInt(dr["id_locais_exames"]);
                Exames.TipoExame = Util.Util.ParseChar(dr["tipo_exame"]);
                Exames.IDUsuariosInclusao = Util.Util.ParseInt(dr["id_usuarios_inclusao"]);
                Exames.DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]);
                Exames.Observacoes = Util.Util.ParseString(dr["observacoes"]);
                Exames.Realizado = Util.Util.ParseString(dr["realizado"]);

                // The slot list comes from the database, so Itens on a freshly read exam reflects
                // stored slots only. GravaItens later compares this same stored set with the
                // edited list.
                Exames.Itens = CtrlExamesHorarios.GetHorariosByExame(Exames.IDExames);

                return Exames;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(AgendaExames);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbAgendaExames();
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
        /// Asks for confirmation only when bookings already exist for this exam. A modal Yes/No
        /// dialog then decides, and only Yes allows the delete. With no bookings it returns true
        /// without prompting, and Mensagem is always left empty.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            AgendaExamesControl _Ctrl = new AgendaExamesControl();

            AgendaExames ae = (AgendaExames)obj;

            if (_Ctrl.ExisteExamesMarcados(ae.IDExames))
            {
                if (DialogosCl.Show("Existem exames marcados nesse horário! Deseja realmente excluir? Os exames também serão excluidos!", "Confirmar exclusão",
                System.Drawing.Color.FromArgb(255, 235, 235, 235), TpDialogo.YesNo, null) == System.Windows.Forms.DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the validation list from scratch on each call, so earlier results never build
        /// up. DateTime.MinValue counts as an unset date, and 0 counts as an unset municipality or
        /// site; each failure adds one "Campo obrigatório" entry under its field key.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            AgendaExames ae = (AgendaExames)obj;
            obj.Validacoes = new List<Validacao>();

            if (ae.DataExame == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("Data_Exame", "Campo obrigatório"));
            }

            if (ae.IDMunicipiosLocaisExames == 0)
            {
                obj.Validacoes.Add(new Validacao("Municipio", "Campo obrigatório"));
            }

            if (ae.IDLocaisExames == 0)
            {
                obj.Validacoes.Add(new Validacao("Local_Exame", "Campo obrigatório"));
            }
        }

        /// <summary>
        /// Looks up one exam by its five identifying fields and parses only the first matching row.
        /// When nothing matches it returns a new, unfilled AgendaExames instead of null.
        /// </summary>
        public AgendaExames GetByDataCategoriaIdMunicipioIdLocalTipo(DateTime data_exame, string categoria, int id_municipios_locais_exames, int id_locais_exames, char tipo_exame)
        {
            AgendaExames _Exame = new AgendaExames();

            DataTable dt = db.dbGetByDataCategoriaIdMunicipioIdLocalTipo(data_exame, categoria, id_municipios_locais_exames, id_locais_exames, tipo_exame);
            if (dt.Rows.Count == 0)
                return new AgendaExames();

            _Exame = (AgendaExames)ParseSingleRowDataTable(dt.Rows[0]);
            return _Exame;
        }

        /// <summary>
        /// Saves only when the base class's external validation passes; otherwise it returns 0 and
        /// writes nothing. The id returned by dbWrite becomes the object's key and the method's
        /// result.
        /// </summary>
        public override int write(busMaster obj)
        {
            AgendaExames agenda = (AgendaExames)obj;
            int result = 0;
            dbAgendaExames db = new dbAgendaExames();
            dbExamesHorarios dbEh = new dbExamesHorarios();
            ExamesHorariosControl ctrlEH = new ExamesHorariosControl();
            if (base.isValidExterno(obj))
            {
                result = objDB.dbWrite(obj.GetValues());
                this.Get(result);
                // The key has to be set before GravaItens, because GravaItens reads it back with
                // GetPK, both to find the stored slots and to stamp IDExames on every slot it
                // writes.
                obj.SetPK(result);
                // A zero result means no row key came back, so the slots are not touched.
                if (result != 0)
                {
                    GravaItens((AgendaExames)obj);
                }

            }

            return result;
        }
        /// <summary>
        /// Makes the stored slots match obj.Itens. Every slot in the list is written with the
        /// agenda's key, and every stored slot whose IDExamesHorarios is no longer in the list is
        /// deleted. Example: stored ids {5, 6} and list ids {0, 5} write the slots with ids 0 and
        /// 5, then delete 6. When Itens is null, nothing is written or deleted.
        /// </summary>
        private void GravaItens(AgendaExames obj)
        {
            var ItensDb = new ExamesHorariosControl().GetHorariosByExame(obj.GetPK());
            ExamesHorariosControl ctrl = new ExamesHorariosControl();

            if (obj.Itens != null)
            {

                string msg;
                // The first filter picks slots whose id is not stored yet (new ones), and the
                // second picks those already stored. Union keeps that order, so new slots are
                // written before existing ones are rewritten.
                foreach (ExamesHorarios dt in obj.Itens.Where(it => !ItensDb.Select(db => db.IDExamesHorarios).Contains(it.IDExamesHorarios)).Union(obj.Itens.Where(it => ItensDb.Select(db => db.IDExamesHorarios).Contains(it.IDExamesHorarios))))
                {
                    dt.IDExames = obj.GetPK();
                    ctrl.write(dt);
                }

                // The delete messages are discarded, so a refused delete goes unnoticed here.
                foreach (ExamesHorarios db in ItensDb.Where(db => !obj.Itens.Select(it => it.IDExamesHorarios).Contains(db.IDExamesHorarios)))
                {

                    ctrl.delete(db, out msg);
                }

            }

        }
        /// <summary>
        /// Reads one agenda row by id and parses it with its slots, or returns an empty
        /// AgendaExames when the id has no row.
        /// </summary>
        private AgendaExames Get(int id)
        {
            AgendaExames lm = new AgendaExames();
            DataTable dt = db.dbGetByID(id);
            if (dt.Rows.Count == 0)
                return new AgendaExames();
            lm = (AgendaExames)ParseSingleRowDataTable(dt.Rows[0]);
            return lm;
        }

        /// <summary>
        /// Builds exam sites straight from two columns rather than through LocaisExamesControl's
        /// parser. Because int.Parse runs on the cell's text, a null id gives an empty string and
        /// throws FormatException.
        /// </summary>
        public List<LocaisExames> GetExamesLocal()
        {
            List<LocaisExames> Local = new List<LocaisExames>();
            LocaisExames Loc = null;

            DataTable dt = dbAgendaExames.dbGetExamesLocal();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Loc = new LocaisExames();
                Loc.IDExamesLocal = int.Parse(dt.Rows[i]["id_exames_local"].ToString());
                Loc.Descricao = dt.Rows[i]["descricao"].ToString();

                Local.Add(Loc);
            }
            return Local;
        }

        /// <summary>
        /// The id comes from the id_municipios_locais_exames column and is parsed from text, so a
        /// null cell throws just as in GetExamesLocal.
        /// </summary>
        public List<Municipio> GetMunicipios()
        {
            List<Municipio> Municipal = new List<Municipio>();
            Municipio Muni = null;

            DataTable dt = dbAgendaExames.dbGetMunicipios();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Muni = new Municipio();
                Muni.IDMunicipios = int.Parse(dt.Rows[i]["id_municipios_locais_exames"].ToString());
                Muni._Municipio = dt.Rows[i]["municipio"].ToString();

                Municipal.Add(Muni);
            }
            return Municipal;
        }

        public DataTable GetExamesByData(DateTime data)
        {
            return dbAgendaExames.dbGetExamesByData(data);
        }

        /// <summary>
        /// Runs the same date query as GetExamesByData but keeps only the first row as an object.
        /// When the day has no exams it returns an empty AgendaExames.
        /// </summary>
        public AgendaExames GetExameByData(DateTime data)
        {
            AgendaExames pj = new AgendaExames();
            DataTable dt = dbAgendaExames.dbGetExamesByData(data);
            if (dt.Rows.Count == 0)
                return new AgendaExames();
            pj = (AgendaExames)ParseSingleRowDataTable(dt.Rows[0]);
            return pj;
        }

        public DataTable GetExamesByData(DateTime data_ini, string tipo_exames, string id_municipios_locais_exames, string id_locais_exames, string categoria)
        {
            return dbAgendaExames.dbGetExamesByData(data_ini, tipo_exames, id_municipios_locais_exames, id_locais_exames, categoria);
        }

        public DataTable GetExamesByData(DateTime data_ini, string id_municipios_locais_exames, string id_locais_exames)
        {
            return dbAgendaExames.dbGetExamesByData(data_ini, id_municipios_locais_exames, id_locais_exames);
        }

        public DataTable GetHorariosExamesByData(DateTime data)
        {
            return dbAgendaExames.dbGetHorariosExamesByData(data);
        }

        public DataTableReader GetHorariosExamesByDataIdMunicipioIdLocal(DateTime data, int id_municipio, int id_local)
        {
            return dbAgendaExames.dbGetHorariosExamesByDataIdMunicipioIdLocal(data, id_municipio, id_local);
        }

        public DataTable GetHorariosExamesByDataIdMunicipioIdLocalDT(DateTime data, int id_municipio, int id_local)
        {
            return dbAgendaExames.dbGetHorariosExamesByDataIdMunicipioIdLocalDT(data, id_municipio, id_local);
        }

        /// <summary>
        /// Reads the count from the first cell of the first row, so the query must return at least
        /// one row. Any count above zero means bookings exist.
        /// </summary>
        public bool ExisteExamesMarcados(string id_exames, string id_exames_horarios)
        {
            int result = int.Parse(dbAgendaExames.dbExisteExamesMarcados(id_exames, id_exames_horarios).Rows[0][0].ToString());

            if (result > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Works like the two-argument overload but checks the whole exam. isValidDelete relies on
        /// it before asking for confirmation.
        /// </summary>
        public bool ExisteExamesMarcados(int id_exames)
        {
            int result = int.Parse(dbAgendaExames.dbExisteExamesMarcados(id_exames).Rows[0][0].ToString());

            if (result > 0)
                return true;
            else
                return false;
        }

        public DataTableReader GetHorariosExamesByIdExame(int id_exame)
        {
            return dbAgendaExames.dbGetHorariosExamesByIdExame(id_exame);
        }

        /// <summary>
        /// Parsing goes to a new LocaisExamesControl for each row, so the rows must carry the
        /// columns that parser reads: id_exames_local, id_municipios_local and descricao.
        /// </summary>
        public List<LocaisExames> GetExamesLocalByIdMunicipio(int id_municipio)
        {
            List<LocaisExames> Local = new List<LocaisExames>();
            DataTable dt = dbAgendaExames.dbGetExamesLocalByIdMunicipio(id_municipio);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                LocaisExames Loc = new LocaisExames();
                Loc = (LocaisExames)new LocaisExamesControl().ParseSingleRowDataTable(dt.Rows[i]);
                Local.Add(Loc);
            }

            return Local;
        }

        /// <summary>
        /// Matches on a date plus an hour string and returns the first hit, or an empty
        /// AgendaExames when nothing matches.
        /// </summary>
        public AgendaExames GetExamesByDataHora(DateTime data_exame, string hora_exame)
        {
            AgendaExames pj = new AgendaExames();
            DataTable dt = db.dbGetExamesByDataHora(data_exame, hora_exame);
            if (dt.Rows.Count == 0)
                return new AgendaExames();
            pj = (AgendaExames)ParseSingleRowDataTable(dt.Rows[0]);
            return pj;
        }

        /// <summary>
        /// The same id selects the bookings, the slots and finally the agenda row. Children go
        /// first so that no booking or slot is left pointing at a deleted agenda row. Messages from
        /// the child deletes are discarded.
        /// </summary>
        public void Delete(int _id_exames_marcacao)
        {
            ExamesMarcacaoControl ctrl = new ExamesMarcacaoControl();
            foreach (ExamesMarcacao _em in ctrl.GetExamesMarcacaoByIdExamesMarcao(_id_exames_marcacao))
            {
                string msg;
                ctrl.delete(_em, out msg);
            }

            ExamesHorariosControl ctrl_horario = new ExamesHorariosControl();
            foreach (ExamesHorarios _eh in ctrl_horario.GetHorariosByExame(_id_exames_marcacao))
            {
                string msg;
                ctrl_horario.delete(_eh, out msg);
            }

            dbAgendaExames db = new dbAgendaExames();
            db.dbDelete(_id_exames_marcacao);
        }

        /// <summary>
        /// Returns the first column of the first row as text, or an empty string when the exam has
        /// no row.
        /// </summary>
        public string GetObservacoesByIdExames(int _id_exames)
        {
            string _obs = string.Empty;

            DataTable dt = dbAgendaExames.dbGetObservacoesByIdExames(_id_exames);
            if (dt.Rows.Count > 0)
            {
                _obs = dt.Rows[0][0].ToString();
            }

            return _obs;
        }

        /// <summary>
        /// Parses every row for the given id and date range, so each exam comes back with its slots
        /// loaded.
        /// </summary>
        public List<AgendaExames> GetExamesByPeriodoEntidade(int idVeiculo, DateTime dtIni, DateTime dtFin)
        {
            List<AgendaExames> lista = new List<AgendaExames>();
            DataTable dt = dbAgendaExames.dbGetExamesByPeriodoEntidade(idVeiculo, dtIni, dtFin);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lista.Add((AgendaExames)this.ParseSingleRowDataTable(dt.Rows[i]));
            }
            return lista;

        }


    }
}
