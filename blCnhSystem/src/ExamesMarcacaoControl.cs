/*
 * Loads exam bookings (ExamesMarcacao) through the static dbExamesMarcacao queries and turns each
 * returned DataRow into a business object with ParseSingleRowDataTable. Most list methods follow
 * the same path: run one query, walk the rows in order, parse each one and return them in row
 * order, so an empty table gives an empty list. Parsing a row also calls ColaboradoresControl and
 * ExamesHorariosControl, so each booking comes back with its instructor and its exam's time slots
 * filled in. A few methods skip parsing and return the raw DataTable, a single integer, a list of
 * dates or a yes/no comparison of student sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using dbCnhSystem;
using System.Data;
using Util;

namespace blCnhSystem
{
    /// <summary>
    /// Implements the ControlMaster hooks with no validation rules, no reactivation checks and no
    /// delete restriction; the query-specific methods follow the region.
    /// </summary>
    public class ExamesMarcacaoControl : ControlMaster
    {
        #region ViaConstrutor

        public ExamesMarcacaoControl()
        {
        }

        #endregion

        #region Implementação de ControlMaster

        /// <summary>
        /// Returns every booking the unfiltered query yields, one object per row.
        /// </summary>
        public List<ExamesMarcacao> GetExamesMarcacao()
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacao();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesMarcacao o = new ExamesMarcacao();
                o = (ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }

        /// <summary>
        /// Same loop as the parameterless overload, but the query itself narrows the rows to one
        /// exam id.
        /// </summary>
        public List<ExamesMarcacao> GetExamesMarcacao(int id_exames)
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacao(id_exames);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesMarcacao o = new ExamesMarcacao();
                o = (ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }

        /// <summary>
        /// Reads each id column with Util.ParseInt; the result is null only when the row itself is
        /// null, which the list loops never pass.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ExamesMarcacao o = new ExamesMarcacao()
                {
                    IDExamesMarcacao = Util.Util.ParseInt(dr["id_exames_marcacao"]),
                    IDExames = Util.Util.ParseInt(dr["id_exames"]),                    
                    IDExamesHorarios = Util.Util.ParseInt(dr["id_exames_horarios"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"])
                };

                
                // The instructor is looked up by the id_colaboradores column through a
                // ColaboradoresControl built with an empty string and true, and the cast makes a
                // non-Colaboradores result throw InvalidCastException.
                o.Instrutor = (Colaboradores)new ColaboradoresControl("", true).getById(Util.Util.ParseInt(dr["id_colaboradores"]));                
                // Slots are fetched by the booking's exam id, so the list holds whatever
                // GetHorariosByExame returns for that exam.
                o.ExamesHorarios = new ExamesHorariosControl().GetHorariosByExame(o.IDExames);

                return o;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(ExamesMarcacao);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbExamesMarcacao();
        }
 
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Always leaves an empty Validacoes list, so a booking passes validation with no messages.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();

        }

        /// <summary>
        /// Never blocks a delete: the message stays empty and the result is true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return true;
        }

        public override List<BLBase.VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        #endregion

        /// <summary>
        /// The hora text goes to the query unchanged, together with the date.
        /// </summary>
        public List<ExamesMarcacao> GetExamesMarcacaoByDataHora(DateTime data, string hora)
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoByDataHora(data, hora);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesMarcacao o = new ExamesMarcacao();
                o = (ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }

        /// <summary>
        /// Reads the first column of the first row as an integer and returns 0 when there are no
        /// rows; int.Parse throws FormatException when that cell's text is not an integer.
        /// </summary>
        public int GetExamesMarcacaoByClienteDataHora(int id_clientes, int id_exames, int id_exames_horarios)
        {            
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoByClienteDataHora(id_clientes, id_exames, id_exames_horarios);
            if (dt.Rows.Count > 0)
            {
                return int.Parse(dt.Rows[0][0].ToString());
            }
            return 0;
        }

        public List<ExamesMarcacao> GetExamesMarcacaoByCliente(int id_clientes)
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoByCliente(id_clientes);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesMarcacao o = new ExamesMarcacao();
                o = (ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }

        /// <summary>
        /// Deletes the booking identified by exam, slot and client in one call; no isValidDelete
        /// check is made here.
        /// </summary>
        public void delete(int id_exames, int id_exames_horarios, int id_clientes)
        {
            dbExamesMarcacao.dbDelete(id_exames, id_exames_horarios, id_clientes);
        }

        /// <summary>
        /// Returns true when at least one id in alunos is not among the clients stored for this
        /// exam and slot. Only that direction counts, so stored clients missing from alunos never
        /// make it true. Example: alunos {1, 2, 5} against stored {1, 2, 3} gives Except = {5}, so
        /// true; alunos {1, 2} against the same stored set gives an empty Except, so false.
        /// </summary>
        public bool ExisteDadosDiferentes(List<Clientes> alunos, int id_exames, int id_exames_horarios)
        {
            List<Clientes> alunosBanco = new List<Clientes>();
            Clientes c;
            DataTable dt = dbExamesMarcacao.dbGetClientesByIdExameIdExamesHorario(id_exames, id_exames_horarios);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                c = new Clientes();
                // Rows are parsed by ClientesControl, so this query has to return the columns that
                // parser reads.
                c = (Clientes)new ClientesControl().ParseSingleRowDataTable(dt.Rows[i]);
                alunosBanco.Add(c);
            }

            var alunosId = alunos.Select(p => p.IDClientes);
            var alunosBancoId = alunosBanco.Select(p => p.IDClientes);
            // Except also removes duplicate ids, so repeated students in alunos do not change the
            // outcome.
            if (alunosId.Except(alunosBancoId).Count() > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Bookings of one exam and one slot, parsed the same way as the other lists.
        /// </summary>
        public List<ExamesMarcacao> GetExamesMarcacaoByIdExamesIdExamesHorarios(int id_exames, int id_exames_horarios)
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoByIdExamesIdExamesHorarios(id_exames, id_exames_horarios);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesMarcacao o = new ExamesMarcacao();
                o = (ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }

        /// <summary>
        /// The local id and the date range are applied by the query; parsing is unchanged.
        /// </summary>
        public List<ExamesMarcacao> GetExamesMarcacaoByPeriodoLocal(int id_local, DateTime dtIni, DateTime dtFin)
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoByPeriodoLocal(id_local, dtIni, dtFin);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesMarcacao o = new ExamesMarcacao();
                o = (ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }

        /// <summary>
        /// Returns a list even though it looks up a single booking id, so callers check Count for
        /// the missing case.
        /// </summary>
        public List<ExamesMarcacao> GetExamesMarcacaoByIdExamesMarcao(int _id_exames_marcacao)
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoByIdExamesMarcao(_id_exames_marcacao);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesMarcacao o = new ExamesMarcacao();
                o = (ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }

        /// <summary>
        /// Returns the query's table unparsed, so callers work with its columns directly.
        /// </summary>
        public DataTable GetExamesMarcacaoByIdExamesDT(int _id_exames)
        {
            return dbExamesMarcacao.dbGetExamesMarcacaoByIdExamesDT(_id_exames);
        }

        public DataTable GetExamesMarcacaoByIdClientesDT(int id_clientes)
        {
            return dbExamesMarcacao.dbGetExamesMarcacaoByIdClientesDT(id_clientes);
        }

        /// <summary>
        /// Each row's first column is turned into text and parsed back with DateTime.Parse under
        /// the current culture.
        /// </summary>
        public List<DateTime> GetExamesMarcacaoDatasByPeriodoVeiculo(int idVeiculo, DateTime dtIni, DateTime dtFin)
        {
            List<DateTime> objs = new List<DateTime>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoDatasByPeriodoVeiculo(idVeiculo, dtIni, dtFin);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs.Add(DateTime.Parse(dt.Rows[i][0].ToString()));
            }
            return objs;
        }

        public List<ExamesMarcacao> GetExamesMarcacaoByPeriodoVeiculo(int idVeiculo, DateTime dtIni, DateTime dtFin)
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoDatasByPeriodoVeiculo(idVeiculo, dtIni, dtFin);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objs.Add((ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]));
            }
            return objs;
        }

        /// <summary>
        /// Internal, so only this assembly can ask for one vehicle's bookings on a given date.
        /// </summary>
        internal List<ExamesMarcacao> GetExamesMarcacaoByVeiculoData(int idVeiculo, DateTime dataAula)
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoByVeiculoData(idVeiculo, dataAula);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesMarcacao o = new ExamesMarcacao();
                o = (ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }

        /// <summary>
        /// Like the date lookup above, but the query also narrows by the periodo text.
        /// </summary>
        internal List<ExamesMarcacao> GetExamesMarcacaoByVeiculoDataPeriodo(int idVeiculo, DateTime dataAula, string periodo)
        {
            List<ExamesMarcacao> objs = new List<ExamesMarcacao>();
            DataTable dt = dbExamesMarcacao.dbGetExamesMarcacaoByVeiculoDataPeriodo(idVeiculo, dataAula, periodo);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ExamesMarcacao o = new ExamesMarcacao();
                o = (ExamesMarcacao)ParseSingleRowDataTable(dt.Rows[i]);
                objs.Add(o);
            }
            return objs;
        }
    }
}
