/*
 * Builds an automatic lesson schedule for a student and validates the scheduling request, on top
 * of the ControlMaster base, which receives the bean type, DB object and validation rules from the
 * overrides here. GerarGradeAula loads purchased and consumed lesson counts and checks remaining
 * credit with ValidacoesExternas. Then, by process type, it calls GeraTeoricas and GeraPraticas,
 * which greedily pick free lesson slots from the maps in the requested period. Both generators
 * filter slots against the student's availability windows (VerificaDisponivel over
 * GetPeriodoDisponibilidade), existing bookings, excluded and pre-suggested lessons, daily limits
 * and holidays, and when slots run out they widen the windows with AjustaHorarios and rescan. The
 * holiday list in lstFeriados is loaded lazily on first use and shared by all these methods for
 * the life of the instance.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using BLBase;
using dbBase;
using dbCnhSystem;
using blCnhSystem;
using Util;
using System.Data;

namespace blCnhSystem
{
    /// <summary>
    /// No controller nós definimos as validações
    /// </summary>
    public class MarcacaoAutomaticaControl : ControlMaster
    {
        /// <summary>
        /// Holiday dates, loaded from FeriadosControl the first time GerarGradeAula, GeraTeoricas,
        /// GeraPraticas or GetPeriodoDisponibilidade needs them, then reused for the lifetime of
        /// this instance, so a holiday added later is not seen by the same control object.
        /// </summary>
        List<DateTime> lstFeriados;
        /// <summary>
        /// Este metodo é chamado automaticamente pela classe pai após executar algum método da base.
        /// Caso algo não esteja como deveria após executar uma função padrão da camada base, este é o lugar para se preocupar.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            // No reactivation checks are defined for this entity; the base class gets an empty
            // list.
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Rows are not mapped into a MarcacaoAutomatica here; any DataRow yields null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        { return null; }

        /// <summary>
        /// Este método preenche as validações do tipo de cadastro, de acordo com as regras que a pessoa que trabalhar
        /// neste arquivo quiser que seja feita. (Por isso, lembre-se a chamada de um metodo SalvarValidado significa que nenhum
        /// campo da classe do tipo objeto do cadastro tenha sido preenchido de forma incorreta)
        /// </summary><param name="obj">busMaster populado por PreencheCampos</param>
        public override void PopulaValidacoes(busMaster obj)
        {
            // The cast throws InvalidCastException if a different busMaster subtype is passed, so
            // callers must supply a MarcacaoAutomatica.
            var aObj = (MarcacaoAutomatica)obj;

            string sMensagemRequired = "Campo obrigatório";

            // DateTime.MinValue is treated as not filled in; only a filled start date is then
            // checked against today.
            if (aObj.DataInicio == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("DtInicio", sMensagemRequired));
            }
            else
            {
                // Compared by calendar day only, so a start date of today passes and only earlier
                // days are rejected, whatever the time component.
                if (aObj.DataInicio.Date < Functions.GetDataHoraAtual().Date)
                {
                    obj.Validacoes.Add(new Validacao("DtInicio", "Data inícial menor que a atual"));
                }
            }
            if (aObj.DataFin == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("DtFinal", sMensagemRequired));
            }
            // The ordering check runs only when both dates are filled, so a missing date produces
            // just the required-field message; when the start is after the end, both fields get
            // the same message so each input can be flagged.
            if (aObj.DataFin != DateTime.MinValue 
                && aObj.DataInicio != DateTime.MinValue 
                && aObj.DataInicio > aObj.DataFin)
            {
                obj.Validacoes.Add(new Validacao("DtFinal", "Data final menor que a inicial"));
                obj.Validacoes.Add(new Validacao("DtInicio", "Data final menor que a inicial"));
            }
            // A zero id counts as no student selected; the validation is keyed to the "Aluno"
            // field name.
            if (aObj.IdClientes == 0)
            {
                obj.Validacoes.Add(new Validacao("Aluno", sMensagemRequired));
            }
            if (aObj.IdProcessos == 0)
            {
                obj.Validacoes.Add(new Validacao("Processo", sMensagemRequired));
            }
        }

        /// <summary>
        /// Setar tipoBean com a classe que é referentge ao tipo obj
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(MarcacaoAutomatica);
        }
        
        /// <summary>
        /// Setar o tipo DBMaster como o Db do model abstraido, do objeto do cadastro.
        /// É utilizado DBMaster para todas as operações com a tabela presente na camada de entidade.
        /// </summary>
        public override void SetTipoObjDB()
        {
            objDB = new dbMarcacaoAutomatica();
        }

        /// <summary>
        /// Lookup by key returns null for any arguments.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            return null;
        }
        /// <summary>
        /// Deletion is allowed for any object, with an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }

        /// <summary>
        /// Returns a message, empty when every requested lesson could be placed, and fills lstRet
        /// with the proposed lessons. lstSugeridas holds lessons already suggested and passed back
        /// in; they reduce the count still to schedule and are merged into the result. lstExcluir
        /// holds lessons whose map ids and time ranges must not be proposed again. Either list may
        /// be null.
        /// </summary>
        public string GerarGradeAula(MarcacaoAutomatica obj, List<LinhaGridAulasAluno> lstSugeridas, List<LinhaGridAulasAluno> lstExcluir, out List<LinhaGridAulasAluno> lstRet)
        {
            if (lstFeriados == null)
            {
                lstFeriados = new FeriadosControl().GetDatasFeriadosContexto();
            }

            ColaboradoresControl cblInstrutor = new ColaboradoresControl("", true);
            ProcessoControl cblProcessos = new ProcessoControl();

            //Essa lista será o retorno... se atualizar a anterior ele vai atualizar a de retorno tambem e disparar validações desnecessarias na camada de visão
            lstRet = new List<LinhaGridAulasAluno>();

            Processo Proc = (Processo)cblProcessos.getById(obj.IdProcessos);

            ServicosItensControl cblServicosItens = new ServicosItensControl();
            // The limits on obj are reset before reloading, so a run for a process without
            // practical or theory lessons does not keep limits set by an earlier call; only limits
            // for the types the process includes are loaded.
            obj.LimitesPraticasCategorias.Clear();
            obj.LimiteTeoricas = 0;
            if (obj.TpProcesso == TipoProcesso.P || obj.TpProcesso == TipoProcesso.TP)
            {
                obj.LimitesPraticasCategorias = cblServicosItens.GetLimiteDiarioPraticasCategoria(obj.IdProcessos, obj.Categoria);
            }
            if (obj.TpProcesso == TipoProcesso.T || obj.TpProcesso == TipoProcesso.TP)
            {
                obj.LimiteTeoricas = cblServicosItens.GetLimiteDiarioTeoricas(obj.IdProcessos);
            }

            // Bought and consumed counts are fetched for both types whatever the process type;
            // ValidacoesExternas only reports on the types the process uses.
            int QtdTeoricaCompradas = cblProcessos.GetQtdAulasCompradasTeorico(obj.IdClientes, obj.IdProcessos);
            int QtdPraticaCompradas = cblProcessos.GetQtdAulasCompradasPratico(obj.IdClientes, "N", obj.IdProcessos, obj.Categoria);

            int QtdTeoricasConsumidas = (new MapasAlunosControl()).GetNumeroAulasByClienteUsuario(obj.IdClientes, Proc.IDUsuarios, Proc.IDProcesso );
            int QtdPraticasConsumidas = (new MapasAlunosPraticoControl()).GetNumeroAulasByClienteUsuario(obj.IdClientes, Proc.IDUsuarios, Proc.IDProcesso, "N");

            int AMarcarTeorico = 0;
            int AMarcarPratico = 0;
            string Mensagem;

            // On failure Mensagem carries the combined credit message and no lessons are
            // generated.
            if (ValidacoesExternas(QtdTeoricaCompradas, QtdPraticaCompradas, QtdTeoricasConsumidas, QtdPraticasConsumidas, (TipoProcesso)obj.TpProcesso, out Mensagem))
            {
                if (obj.TpProcesso == TipoProcesso.T || obj.TpProcesso == TipoProcesso.TP)
                {
                    // Remaining count is credits minus consumed minus pre-suggested theory
                    // lessons; e.g. 20 bought, 5 consumed and 3 pre-suggested gives 12 to
                    // schedule. A result of zero or less makes GeraTeoricas skip its search loop
                    // and return only the pre-suggested lessons.
                    AMarcarTeorico = QtdTeoricaCompradas - QtdTeoricasConsumidas;
                    if (lstSugeridas != null)
                    {
                        AMarcarTeorico -= lstSugeridas.Where(p => p.Tipo == "T").Sum(p => p.QtdAulas);
                    }

                    lstRet.AddRange(GeraTeoricas(AMarcarTeorico, obj, Proc, lstExcluir, lstSugeridas));
                }

                if (obj.TpProcesso == TipoProcesso.P || obj.TpProcesso == TipoProcesso.TP)
                {
                    // Same derivation for practical credits, using only pre-suggested lessons of
                    // type "P"; e.g. 25 bought, 10 consumed and 2 pre-suggested leaves 13.
                    AMarcarPratico = QtdPraticaCompradas - QtdPraticasConsumidas;
                    if (lstSugeridas != null)
                    {
                        AMarcarPratico -= lstSugeridas.Where(p => p.Tipo == "P").Sum(p => p.QtdAulas);
                    }

                    lstRet.AddRange(GeraPraticas(AMarcarPratico, obj, Proc, lstExcluir, lstSugeridas));
                }


                // These totals include the pre-suggested lessons merged back by the generators.
                // The second check compares them with the counts still to schedule; e.g. 12 theory
                // to schedule and 9 lessons returned gives the partial warning, while 12 or more
                // gives no message.
                if (lstRet.Sum(p => p.QtdAulas) == 0)
                {
                    Mensagem = "Não foi possível marcar nenhuma aula para o aluno.";
                }
                else if (lstRet.Sum(p => p.QtdAulas) < AMarcarTeorico + AMarcarPratico)
                {
                    Mensagem = "Não foi possível marcar todas as aulas do aluno.\r\n Verifique se os mapas de aulas estão preenchidos. Verifique também a possibilidade de aumentar a disponibilidade do aluno e o período para marcação.";
                }
            }
            else
            {
                lstRet = new List<LinhaGridAulasAluno>();
            }

            return Mensagem;
        }

        /// <summary>
        /// Greedy search for theory lessons: walks the theory maps of the period one by one and,
        /// for each discipline still short of its required load, takes free lesson slots that fit
        /// until AMarcar reaches zero or the maps and retries run out. Returns the new suggestions
        /// plus lstAulaPreSugeridas, ordered by date and start time.
        /// </summary>
        private List<LinhaGridAulasAluno> GeraTeoricas(int AMarcar, MarcacaoAutomatica obj, Processo Proc, List<LinhaGridAulasAluno> lstExcluir, List<LinhaGridAulasAluno> lstAulaPreSugeridas)
        {
            if (lstFeriados == null)
            {
                lstFeriados = new FeriadosControl().GetDatasFeriadosContexto();
            }

            // A separate list of the student's windows, so retries can replace it with widened
            // copies without touching obj.lstDisponibilidade.
            List<LinhaGridHorarios> lstDisponibilidade = new List<LinhaGridHorarios>();
            lstDisponibilidade.AddRange(obj.lstDisponibilidade);

            MapasControl cblMapas = new MapasControl();
            MapasAulasControl cblMapasAulas = new MapasAulasControl();
            MapasAlunosControl cblMapaAlunos = new MapasAlunosControl();

            // Null lists become empty ones so the LINQ filters below can call Any on them.
            if (lstExcluir == null)
                lstExcluir = new List<LinhaGridAulasAluno>();

            if (lstAulaPreSugeridas == null)
                lstAulaPreSugeridas = new List<LinhaGridAulasAluno>();

            var mps = cblMapas.GetByPeriodo(obj.DataInicio, obj.DataFin);

            // Keeps only disciplines whose completed lessons are below the required count, then
            // appends an entry with discipline id 0 that acts as a catch-all: it lets maps with
            // discipline id 0 be picked and, at the fit check, is not bound by any remaining load.
            List<CargaHorariaMarcacaoAutomatica> lstCargaHorariaFaltante = CargaHorariaMarcacaoAutomatica.GetCargaHorariaRealizada(Proc.IDProcesso).Where(p => p.AulasRealizadasESugeridas < p.AulasNecessarias).ToList();
            lstCargaHorariaFaltante.Add(new CargaHorariaMarcacaoAutomatica() { IdDisciplinasCarro = 0, AulasRealizadasESugeridas = 0, AulasNecessarias = 0 });
            foreach (var item in lstCargaHorariaFaltante)
            {
                // Pre-suggested theory lessons are counted against their discipline so the same
                // load is not filled twice; the catch-all entry collects those whose map
                // discipline id is 0.
                item.AulasRealizadasESugeridas += lstAulaPreSugeridas.Where(p => p.Tipo == "T" && p.Mapa.Disciplina.IDDisciplinas_New == item.IdDisciplinasCarro).Sum(q => q.QtdAulas);
            }

            int Verificados = 0;
            int tentativas = 0;
            int QtdAulasMapa = 0;
            List<LinhaGridAulasAluno> lstAulasSugeridas = new List<LinhaGridAulasAluno>();
            // The student's existing theory and practical bookings, used below to reject slots
            // that clash in time with either.
            List<MapasAulas> lstMapasClientes = new MapasAulasControl().GetMapasAulasByIdAluno(obj.IdClientes);
            List<MapasAulasPratico> lstMapasPraticoClientes = new MapasAulasPraticoControl().GetMapasAulasByIdAluno(obj.IdClientes);

            // Current time of day, so slots earlier today are rejected while any slot on a later
            // day is allowed.
            DateTime DataAtual = Functions.GetDataHoraAtual();
            TimeSpan tsATual = new TimeSpan(DataAtual.Hour, DataAtual.Minute, DataAtual.Second);

            ParametrosControl cblParametros = new ParametrosControl();
            // The parameter value is upper-cased and compared with "S"; when it matches, holiday
            // dates stay eligible.
            bool PermiteAulaFeriado = cblParametros.GetValorByChave("PERMITIR_AULAS_FERIADOS", Proc.IDUsuarios).ToUpper() == "S";

            // Verificados indexes into the maps; it is reset to 0 on a retry, so the same maps are
            // rescanned with wider windows.
            while (AMarcar > 0 && Verificados < mps.Count)
            {
                var mp = mps[Verificados];

                // Each discipline pass re-filters this same slot list, and lstAulasSugeridas grows
                // between passes, so a slot taken for one discipline is not reused for another.
                List<MapasAulas> lstA = cblMapasAulas.GetMapasAulasByIdMapaComHorarios(mp.IDMapas);

                foreach (var item in lstCargaHorariaFaltante)
                {
                    // Disciplines whose remaining load is used up are skipped, except the
                    // catch-all id 0 entry, which is processed on every map.
                    if (item.CargaHorariaFaltante > 0 || item.IdDisciplinasCarro == 0)
                    {
                        // In the filter below, a clash means another lesson's start or end lies
                        // within [HoraInicio, HoraFim] on the same Data, bounds inclusive; e.g. a
                        // booking starting 09:40 blocks a slot from 08:50 to 09:40. Clashes are
                        // checked against the student's theory and practical bookings, new and
                        // pre-suggested suggestions and excluded lessons.
                        if (lstA.Count > 0)
                        {
                            // A slot qualifies when it fits an availability window, belongs to
                            // this discipline or to discipline 0, the room has a free seat, the
                            // student is not enrolled and it is not already suggested, excluded or
                            // pre-suggested by map id, it falls in the requested period and after
                            // now, and it is not a holiday unless allowed. AulasConsecutivas also
                            // filters by QtdAulas: "D" needs exactly 2, "T" exactly 3, "DT" more
                            // than 1, and an empty value accepts any.
                            List<MapasAulas> lstT = lstA.Where(p => VerificaDisponivel(p.Data, p.HoraInicio, p.HoraFim, lstDisponibilidade)
                                                                    && (p.Disciplina.IDDisciplinas_New == item.IdDisciplinasCarro || p.Disciplina.IDDisciplinas_New == 0)
                                                                    && mp.Sala.QuantidadeVagas > p.mpAlunos.Count 
                                                                    && !lstAulasSugeridas.Any(q => q.IdMapa == p.IDMapasAulas)
                                                                    && !p.mpAlunos.Any(g => g.IDClientes == obj.IdClientes)
                                                                    && !lstMapasClientes.Any(m => m.IDMapasAulas == p.IDMapasAulas)
                                                                    && !lstMapasClientes.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                    && !lstMapasClientes.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                    && !lstAulasSugeridas.Any(als => blTratamentos.HoraToTimeSpan(als.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(als.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == als.Data)
                                                                    && !lstAulasSugeridas.Any(als => blTratamentos.HoraToTimeSpan(als.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(als.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == als.Data)
                                                                    && p.Data >= obj.DataInicio
                                                                    && p.Data <= obj.DataFin
                                                                    && (blTratamentos.HoraToTimeSpan(p.HoraInicio) > tsATual || p.Data.Date > DataAtual.Date)
                                                                    && !lstExcluir.Any(q => q.IdMapa == p.IDMapasAulas)
                                                                    && !lstExcluir.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                    && !lstExcluir.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                    && !lstAulaPreSugeridas.Any(q => q.IdMapa == p.IDMapasAulas)
                                                                    && !lstAulaPreSugeridas.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                    && !lstAulaPreSugeridas.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                    && !lstMapasPraticoClientes.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                    && !lstMapasPraticoClientes.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                    && (obj.AulasConsecutivas == "" || (obj.AulasConsecutivas == "D" && p.QtdAulas == 2) || (obj.AulasConsecutivas == "T" && p.QtdAulas == 3) || (obj.AulasConsecutivas == "DT" && p.QtdAulas > 1))
                                                                    && (!lstFeriados.Any(q => q.Date == p.Data.Date) || PermiteAulaFeriado))
                                                                    .OrderByDescending(p => p.Disciplina.IDDisciplinas_New).ThenBy(p => p.Data).ToList();

                            // data and QtdAulasFeriado hold the count from
                            // GetNumeroAulasByClienteProcessoUsuarioData for the current
                            // candidate's day, recomputed only when the day differs from the
                            // previous candidate's.
                            DateTime data = DateTime.MinValue;
                            int QtdAulasFeriado = 0;

                            // Candidates are ordered by descending discipline id, so maps for a
                            // specific discipline are tried before discipline-0 maps, and then by
                            // date, so earlier days fill first.
                            foreach (var MpAulaFiltrada in lstT)
                            {
                                if (data.Date != MpAulaFiltrada.Data.Date)
                                {
                                    data = MpAulaFiltrada.Data.Date;
                                    QtdAulasFeriado = cblMapaAlunos.GetNumeroAulasByClienteProcessoUsuarioData(Proc.IdCliente, Proc.IDUsuarios, Proc.IDProcesso, data);
                                }

                                if (AMarcar > 0)
                                {
                                    // Daily cap: when LimiteTeoricas is nonzero and the day's new
                                    // and pre-suggested suggestions, existing theory bookings and
                                    // QtdAulasFeriado already reach it, the slot is skipped; e.g.
                                    // limit 2 with 1 suggested and 1 booked gives 2, so the slot
                                    // is skipped. The candidate's own QtdAulas is not added in
                                    // this sum.
                                    if (obj.LimiteTeoricas != 0 && (obj.LimiteTeoricas <= lstAulasSugeridas.Where(p => p.Data.Date == MpAulaFiltrada.Data.Date).Sum(q => q.QtdAulas) + lstAulaPreSugeridas.Where(p => p.Data.Date == MpAulaFiltrada.Data.Date).Sum(q => q.QtdAulas) + lstMapasClientes.Where(p => p.Data.Date == MpAulaFiltrada.Data.Date).Sum(q => q.QtdAulas) + QtdAulasFeriado))
                                        continue;

                                    QtdAulasMapa = MpAulaFiltrada.QtdAulas;

                                    // The slot is taken only if its lessons fit in what remains to
                                    // schedule and, except for the catch-all, in the discipline's
                                    // remaining load; e.g. with AMarcar 3 a two-lesson slot leaves
                                    // 1, after which a two-lesson slot no longer fits but a
                                    // one-lesson slot does.
                                    if ((AMarcar - QtdAulasMapa) >= 0 && (QtdAulasMapa <= item.CargaHorariaFaltante || item.IdDisciplinasCarro == 0))
                                    {
                                        AMarcar -= QtdAulasMapa;
                                        // Updated before the row is built, so AulasRealizadas
                                        // shows the discipline's running count including this
                                        // slot.
                                        item.AulasRealizadasESugeridas += QtdAulasMapa;

                                        lstAulasSugeridas.Add(new LinhaGridAulasAluno()
                                        {
                                            Mapa = MpAulaFiltrada,
                                            AulasRealizadas = item.AulasRealizadasESugeridas,
                                            AulasNecessarias = item.AulasNecessarias,
                                            SalaVeiculo = mps[Verificados].Sala.Descricao,
                                            QtdAulas = QtdAulasMapa
                                        });
                                    }
                                }
                            }
                        }
                    }
                }

                // After the last map, with lessons still missing, the windows are widened by 15
                // minutes on each side and the maps rescanned, up to two extra passes; otherwise
                // Verificados equals mps.Count and the loop ends.
                Verificados++;

                if (Verificados == mps.Count && AMarcar > 0 && tentativas < 2)
                {
                    lstDisponibilidade = AjustaHorarios(lstDisponibilidade);
                    Verificados = 0;
                    tentativas++;
                }
            }

            lstAulasSugeridas.AddRange(lstAulaPreSugeridas);
            // HoraInicio is ordered as a string, which follows time order only for times written
            // in the same zero-padded format.
            lstAulasSugeridas = lstAulasSugeridas.OrderBy(p => p.Data.Date).ThenBy(p => p.HoraInicio).ToList();


            // With pre-suggested or excluded lessons present, the counts assigned during the
            // search do not account for where merged lessons fall in time. Each row's
            // AulasRealizadas is therefore recomputed from the lessons of its discipline up to its
            // start, plus the discipline entry's AulasRealizadasPreviamente.
            if ((lstAulaPreSugeridas != null && lstAulaPreSugeridas.Count > 0) || (lstExcluir != null && lstExcluir.Count > 0))
            {
                CargaHorariaMarcacaoAutomatica chm = null;

                foreach (var item in lstAulasSugeridas)
                {
                    // The discipline entry is looked up only when the discipline changes from the
                    // previous row; disciplines no longer short of lessons have no entry, so chm
                    // is null and nothing extra is added for them.
                    if (chm == null || chm.IdDisciplinasCarro != item.Mapa.Disciplina.IDDisciplinas_New)
                    {
                        chm = lstCargaHorariaFaltante.FirstOrDefault(p => p.IdDisciplinasCarro == item.Mapa.Disciplina.IDDisciplinas_New);
                    }

                    // Start times are compared as integers after removing the colon, e.g. "09:30"
                    // becomes 930 and "10:00" becomes 1000. Same-day rows with an equal start
                    // count as earlier, while the row's own map is excluded from the sum and added
                    // back through item.QtdAulas.
                    item.AulasRealizadas =
                        lstAulasSugeridas.Where(p => p.Mapa.Disciplina.IDDisciplinas_New == item.Mapa.Disciplina.IDDisciplinas_New && p.Mapa.IDMapasAulas != item.Mapa.IDMapasAulas && (p.Data.Date < item.Data.Date || (p.Data.Date == item.Data.Date && p.HoraInicio.Replace(":", string.Empty).ParseInt() <= item.HoraInicio.Replace(":", string.Empty).ParseInt()))).Sum(p => p.QtdAulas) + item.QtdAulas;

                    if (chm != null)
                    {
                        item.AulasRealizadas += chm.AulasRealizadasPreviamente;
                    }
                }
            }

            return lstAulasSugeridas;
        }

        /// <summary>
        /// Greedy search for practical lessons of obj.Categoria, shaped like GeraTeoricas but with
        /// vehicle and instructor preferences, a capacity parameter instead of room seats, a
        /// per-category daily limit and one running count across all practical lessons.
        /// AddPreSugeridas controls whether lstAulaPreSugeridas is merged into the returned list;
        /// GerarGradeAula uses the default true.
        /// </summary>
        private List<LinhaGridAulasAluno> GeraPraticas(int AMarcar, MarcacaoAutomatica obj, Processo Proc, List<LinhaGridAulasAluno> lstExcluir, List<LinhaGridAulasAluno> lstAulaPreSugeridas, bool AddPreSugeridas = true)
        {
            if (lstFeriados == null)
            {
                lstFeriados = new FeriadosControl().GetDatasFeriadosContexto();
            }

            List<LinhaGridHorarios> lstDisponibilidade = new List<LinhaGridHorarios>();
            lstDisponibilidade.AddRange(obj.lstDisponibilidade);

            MapasPraticoControl cblMapas = new MapasPraticoControl();
            MapasAulasPraticoControl cblMapasAulas = new MapasAulasPraticoControl();
            VeiculosFabricantesControl cblFabricantes = new VeiculosFabricantesControl();
            VeiculosModelosControl cblModelos = new VeiculosModelosControl();
            MapasAlunosPraticoControl cblMapaAlunos = new MapasAlunosPraticoControl();


            if (lstExcluir == null)
                lstExcluir = new List<LinhaGridAulasAluno>();

            if (lstAulaPreSugeridas == null)
                lstAulaPreSugeridas = new List<LinhaGridAulasAluno>();

            // Practical lessons the student already completed under this process, used as the base
            // of each row's running count.
            var QtdAulasRealizadas = cblMapaAlunos.GetNumeroAulasByClienteUsuario(Proc.IdCliente, Proc.IDUsuarios, Proc.IDProcesso, "N");


            var mps = cblMapas.GetByPeriodoCategoria(obj.DataInicio, obj.DataFin, obj.Categoria);
            List<LinhaGridAulasAluno> lstAulasSugeridas = new List<LinhaGridAulasAluno>();
            List<MapasAulasPratico> lstMapasPraticoClientes = new MapasAulasPraticoControl().GetMapasAulasByIdAluno(obj.IdClientes);
            List<MapasAulas> lstMapasTeoricosClientes = new MapasAulasControl().GetMapasAulasByIdAluno(obj.IdClientes);

            // The required practical load, cast to int, is shown on every new row as
            // AulasNecessarias.
            int CargaHorariaNecessaria = (int)Proc.Servico.CargaHorariaPratica;

            int Verificados = 0;
            int tentativas = 0;

            DateTime DataAtual = Functions.GetDataHoraAtual();
            TimeSpan tsATual = new TimeSpan(DataAtual.Hour, DataAtual.Minute, DataAtual.Second);
            // Preferences are copied into locals so the retry ladder below can drop them without
            // changing obj.
            int IdVeiculos = obj.IdVeiculoPreferencial;
            int IdInstrutor = obj.IdInstrutorPreferencial;
            bool SomenteInstrutorInformado = obj.SomenteInstrutorInformado;
            bool SomenteVeiculoInformado = obj.SomenteVeiculoInformado;

            ParametrosControl cblParametros = new ParametrosControl();
            // Per-user parameters; Capacidade takes the place of the room seat count used for
            // theory, so a slot qualifies only while fewer students than this value are enrolled.
            int Capacidade = cblParametros.GetValorByChave("CAPACIDADE_MAPA_AULA_PRATICA", Proc.IDUsuarios).ParseInt();
            double TempoMedioAula = cblParametros.GetValorByChave("TEMPO_AULA_PRATICA", Proc.IDUsuarios).ParseDouble();

            bool PermiteAulaFeriado = cblParametros.GetValorByChave("PERMITIR_AULAS_FERIADOS", Proc.IDUsuarios).ToUpper() == "S";

            while (AMarcar > 0 && Verificados < mps.Count)
            {

                // Beyond the theory rules, the map must use the preferred vehicle, or any vehicle
                // when none is preferred and the restriction flag is off; the instructor is
                // matched the same way. Clashes are checked against the student's practical and
                // theory bookings. With a restriction flag set and a preferred id of 0, only maps
                // or instructors whose id is 0 match.
                List<MapasAulasPratico> lstA = cblMapasAulas.GetMapasAulasByIdMapaComHorario(mps[Verificados].IDMapasPratico).Where(p => VerificaDisponivel(p.Data, p.HoraInicio, p.HoraFim, lstDisponibilidade)
                                                                && (mps[Verificados].IDVeiculos == IdVeiculos || (!SomenteVeiculoInformado && IdVeiculos == 0))
                                                                && (p.Instrutor.IDColaboradores == IdInstrutor || (!SomenteInstrutorInformado && IdInstrutor == 0))
                                                                && Capacidade > p.mpAlunos.Count
                                                                && !lstAulasSugeridas.Any(q => q.IdMapa == p.IDMapasAulasPratico)
                                                                && !p.mpAlunos.Any(g => g.IDClientes == obj.IdClientes)
                                                                && !lstMapasPraticoClientes.Any(m => m.IDMapasAulasPratico == p.IDMapasAulasPratico)
                                                                && !lstMapasPraticoClientes.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                && !lstMapasPraticoClientes.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                && !lstAulasSugeridas.Any(als => blTratamentos.HoraToTimeSpan(als.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(als.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == als.Data)
                                                                && !lstAulasSugeridas.Any(als => blTratamentos.HoraToTimeSpan(als.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(als.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == als.Data)
                                                                && p.Data >= obj.DataInicio
                                                                && p.Data <= obj.DataFin
                                                                && (blTratamentos.HoraToTimeSpan(p.HoraInicio) > tsATual || p.Data.Date > DataAtual.Date)
                                                                && !lstExcluir.Any(q => q.IdMapa == p.IDMapasAulasPratico)
                                                                && !lstExcluir.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                && !lstExcluir.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                && !lstAulaPreSugeridas.Any(q => q.IdMapa == p.IDMapasAulasPratico)
                                                                && !lstAulaPreSugeridas.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                && !lstAulaPreSugeridas.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                && !lstMapasTeoricosClientes.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraInicio) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraInicio) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                && !lstMapasTeoricosClientes.Any(ma => blTratamentos.HoraToTimeSpan(ma.HoraFim) >= blTratamentos.HoraToTimeSpan(p.HoraInicio) && blTratamentos.HoraToTimeSpan(ma.HoraFim) <= blTratamentos.HoraToTimeSpan(p.HoraFim) && p.Data == ma.Data)
                                                                && (obj.AulasConsecutivas == "" || (obj.AulasConsecutivas == "D" && p.QtdAulas == 2) || (obj.AulasConsecutivas == "T" && p.QtdAulas == 3) || (obj.AulasConsecutivas == "DT" && p.QtdAulas > 1))
                                                                && (!lstFeriados.Any(q => q.Date == p.Data.Date) || PermiteAulaFeriado)).ToList();

                // Slots are tried by descending vehicle id, then ascending instructor id, with no
                // ordering by date.
                List<MapasAulasPratico> lstT = lstA.OrderByDescending(p => p.IDVeiculos).ThenBy(p => p.Instrutor.IDColaboradores).ToList();

                // LimiteCategoria is reset for each map and keeps the last limit found for a
                // candidate's vehicle category within it; 0 means no daily cap.
                int LimiteCategoria = 0;
                int QtdAulas;
                DateTime data = DateTime.MinValue;
                int QtdAulasFeriado = 0;

                foreach (var MpAulaFiltrada in lstT)
                {
                    Veiculos vei = null;
                    // vei starts as null on every pass, so the vehicle is fetched by id for each
                    // candidate; it is attached to the slot so the category cap below and later
                    // rows can read its category.
                    if (vei == null || vei.GetPK() != MpAulaFiltrada.IDVeiculos)
                        vei = (Veiculos)new VeiculosControl("").getById(MpAulaFiltrada.IDVeiculos);

                    if (obj.LimitesPraticasCategorias.Any(p => p.Key == vei.Categoria))
                    {
                        LimiteCategoria = obj.LimitesPraticasCategorias.First(p => p.Key == vei.Categoria).Value;
                    }
                    MpAulaFiltrada.Veiculo = vei;

                    if(data.Date != MpAulaFiltrada.Data.Date)
                    {
                        data = MpAulaFiltrada.Data.Date;
                        QtdAulasFeriado = cblMapaAlunos.GetNumeroAulasByClienteProcessoUsuarioData(Proc.IdCliente, Proc.IDUsuarios, Proc.IDProcesso, data);
                    }

                    QtdAulas = MpAulaFiltrada.QtdAulas;

                    if (AMarcar > 0)
                    {
                        // Per-category daily cap: the slot is skipped when LimiteCategoria is
                        // nonzero and the day's suggested and pre-suggested lessons of the same
                        // vehicle category, plus QtdAulasFeriado, plus this slot exceed it. E.g.
                        // limit 4 with 2 already counted: a three-lesson slot gives 5 and is
                        // skipped, while a two-lesson slot gives 4 and stays.
                        if (LimiteCategoria != 0
                            && LimiteCategoria < (lstAulasSugeridas.Where(p => p.Data.Date == MpAulaFiltrada.Data.Date && p.MapaPratico.Veiculo.Categoria == MpAulaFiltrada.Veiculo.Categoria).Sum(p => p.QtdAulas) +
                                    lstAulaPreSugeridas.Where(p => p.Data.Date == MpAulaFiltrada.Data.Date && p.MapaPratico.Veiculo.Categoria == MpAulaFiltrada.Veiculo.Categoria).Sum(p => p.QtdAulas) + QtdAulasFeriado + QtdAulas))
                            continue;

                        if (lstAulasSugeridas.Any(m => m.IdMapa == MpAulaFiltrada.IDMapasAulasPratico)) continue;
                        // Running count shown for the row: new suggestions so far, completed
                        // lessons, this slot and all pre-suggested lessons; e.g. 4 suggested, 10
                        // completed, 2 in this slot and 2 pre-suggested gives 18.
                        int J = lstAulasSugeridas.Sum(p => p.QtdAulas) + QtdAulasRealizadas + QtdAulas + lstAulaPreSugeridas.Sum(p => p.QtdAulas);

                        // Unlike theory, there is no per-discipline load check; the slot is taken
                        // whenever its lessons fit in AMarcar.
                        if ((AMarcar - QtdAulas) >= 0)
                        {
                            AMarcar -= QtdAulas;
                            // SalaVeiculo is built from the plate, then " - ", then the maker
                            // description looked up by the model's maker id and the model
                            // description.
                            lstAulasSugeridas.Add(
                                new LinhaGridAulasAluno()
                                {
                                    MapaPratico = MpAulaFiltrada,
                                    AulasRealizadas = J,
                                    AulasNecessarias = CargaHorariaNecessaria,
                                    QtdAulas = QtdAulas,
                                    SalaVeiculo = mps[Verificados].Veiculo.Placa + " - " + ((VeiculosFabricantes)cblFabricantes.getById(mps[Verificados].Veiculo.Modelos.IDVeiculosFabricantes)).Descricao + " " + mps[Verificados].Veiculo.Modelos.Descricao
                                });
                        }
                    }
                }
                Verificados++;

                // Retry ladder when lessons are still missing after the last map: at tentativas 0
                // and 1 the windows are widened, at 2 the vehicle preference is cleared and at 3
                // the instructor preference. With only an instructor preferred, tentativas 2 still
                // takes the vehicle branch and the instructor is cleared at 3. When no branch
                // applies, Verificados stays at mps.Count and the loop ends.
                if (Verificados == mps.Count && AMarcar > 0)
                {
                    if (tentativas < 2 || (tentativas < 3 && IdVeiculos != 0) || (tentativas < 4 && IdInstrutor != 0))
                    {
                        if (tentativas < 2)
                        {
                            lstDisponibilidade = AjustaHorarios(lstDisponibilidade);
                        }
                        else if (tentativas < 3)
                        {
                            IdVeiculos = 0;
                        }
                        else
                        {
                            IdInstrutor = 0;
                        }
                        Verificados = 0;
                        tentativas++;
                    }
                }
            }

            if (AddPreSugeridas)
            {
                lstAulasSugeridas.AddRange(lstAulaPreSugeridas);
            }

            lstAulasSugeridas = lstAulasSugeridas.OrderBy(p => p.Data.Date).ThenBy(p => p.HoraInicio).ToList();

            // Counts are recomputed in time order across all practical rows, whatever their
            // category: earlier rows plus same-day rows starting no later, plus the row's own
            // QtdAulas and QtdAulasRealizadas; e.g. 10 completed, earlier rows totalling 4 and 2
            // of its own gives 16.
            if ((lstAulaPreSugeridas != null && lstAulaPreSugeridas.Count > 0) || (lstExcluir != null && lstExcluir.Count > 0))
            {
                foreach (var item in lstAulasSugeridas)
                {
                    item.AulasRealizadas =
                        lstAulasSugeridas.Where(p => p.MapaPratico.IDMapasAulasPratico != item.MapaPratico.IDMapasAulasPratico && (p.Data.Date < item.Data.Date || (p.Data.Date == item.Data.Date && p.HoraInicio.Replace(":", string.Empty).ParseInt() <= item.HoraInicio.Replace(":", string.Empty).ParseInt()))).Sum(p => p.QtdAulas) + item.QtdAulas + QtdAulasRealizadas;
                }
            }

            return lstAulasSugeridas;
        }

        /// <summary>
        /// Widens each availability window by 15 minutes on both sides and returns new rows with
        /// the same Frequencia. A side that would pass its bound keeps its original time: e.g.
        /// 06:10–22:00 becomes 06:10–22:15, because 05:55 falls before 06:00. Times are rebuilt as
        /// zero-padded "HH:mm", so seconds are dropped, and each call grows the windows by another
        /// 15 minutes.
        /// </summary>
        public List<LinhaGridHorarios> AjustaHorarios(List<LinhaGridHorarios> lst)
        {
            var lstRet = new List<LinhaGridHorarios>();
            TimeSpan tsIncio;
            TimeSpan tsFim;

            // Bounds for widening: starts are not moved before 06:00 and ends not past 23:59:59.
            TimeSpan tsLimiteInicio = new TimeSpan(6, 0, 0);
            TimeSpan tsLimiteFim = new TimeSpan(23, 59, 59);

            foreach (var item in lst)
            {
                tsIncio = new TimeSpan(item.HoraInicioTs.Ticks);
                tsIncio = tsIncio.Subtract(new TimeSpan(0, 15, 0));
                if (tsIncio < tsLimiteInicio)
                {
                    tsIncio = item.HoraInicioTs;
                }

                tsFim = new TimeSpan(item.HoraFimTs.Ticks);
                tsFim = tsFim.Add(new TimeSpan(0, 15, 0));
                if (tsFim > tsLimiteFim)
                {
                    tsFim = item.HoraFimTs;
                }

                lstRet.Add(new LinhaGridHorarios(tsIncio.Hours.ToString().PadLeft(2, '0') + ":" + tsIncio.Minutes.ToString().PadLeft(2, '0'), tsFim.Hours.ToString().PadLeft(2, '0') + ":" + tsFim.Minutes.ToString().PadLeft(2, '0'), item.Frequencia));
            }

            return lstRet;
        }

        /// <summary>
        /// True when one window that applies to the date fully contains the slot, bounds inclusive;
        /// e.g. a window of 08:00–12:00 accepts 08:00–09:40 but rejects 11:30–12:10. A date with no
        /// applicable window is never available.
        /// </summary>
        public bool VerificaDisponivel(DateTime DtVerificar, string HoraInicio, string HoraFim, List<LinhaGridHorarios> lstDisponibilidade)
        {
            return GetPeriodoDisponibilidade(lstDisponibilidade, DtVerificar).Any(p => p.HoraInicioTs <= blTratamentos.HoraToTimeSpan(HoraInicio) && p.HoraFimTs >= blTratamentos.HoraToTimeSpan(HoraFim));
        }
        /// <summary>
        /// Picks the windows for a date by precedence and returns the first non-empty group: FE
        /// windows on a holiday, then windows for the exact weekday, then SD on Saturday or Sunday
        /// or SS on other days, then TD; otherwise an empty list. A holiday with no FE windows
        /// falls through to the weekday rules.
        /// </summary>
        public List<LinhaGridHorarios> GetPeriodoDisponibilidade(List<LinhaGridHorarios> lstDisponibilidade, DateTime Dt)
        {

            DayOfWeek DiaDaSemana = Dt.DayOfWeek;

            bool FimDeSemana = DiaDaSemana == DayOfWeek.Saturday || DiaDaSemana == DayOfWeek.Sunday;

            if(lstFeriados == null)
            {
                lstFeriados = new FeriadosControl().GetDatasFeriadosContexto();
            }

            if (lstFeriados.Any(p => p.Date == Dt.Date))
            {
                if (lstDisponibilidade.Any(p => p.Frequencia == DiasDaSemana.FE))
                {
                    return lstDisponibilidade.Where(p => p.Frequencia == DiasDaSemana.FE).ToList();
                }
            }



            // DayOfWeekToDiasDaSemana turns the .NET weekday into the DiasDaSemana value compared
            // with Frequencia.
            if (lstDisponibilidade.Any(p => p.Frequencia == blTratamentos.DayOfWeekToDiasDaSemana(DiaDaSemana)))
            {
                return lstDisponibilidade.Where(p => p.Frequencia == blTratamentos.DayOfWeekToDiasDaSemana(DiaDaSemana)).ToList();
            }
            if (FimDeSemana)
            {
                if (lstDisponibilidade.Any(p => p.Frequencia == DiasDaSemana.SD))
                {
                    return lstDisponibilidade.Where(p => p.Frequencia == DiasDaSemana.SD).ToList();
                }
            }
            else
            {
                if (lstDisponibilidade.Any(p => p.Frequencia == DiasDaSemana.SS))
                {
                    return lstDisponibilidade.Where(p => p.Frequencia == DiasDaSemana.SS).ToList();
                }
            }
            if (lstDisponibilidade.Any(p => p.Frequencia == DiasDaSemana.TD))
            {
                return lstDisponibilidade.Where(p => p.Frequencia == DiasDaSemana.TD).ToList();
            }

            return new List<LinhaGridHorarios>();
        }


        /// <summary>
        /// Returns true when every type the process uses still has credit. A type counts as out of
        /// credit when bought is not greater than consumed, e.g. 10 bought and 10 consumed.
        /// Messages for both types are concatenated, each on a new line, under a common heading.
        /// </summary>
        private bool ValidacoesExternas(int QtdTeoricaCompradas, int QtdPraticaCompradas, int QtdTeoricasConsumidas, int QtdPraticasConsumidas, TipoProcesso tp, out string Mensagem)
        {
            Mensagem = string.Empty;
            if (QtdTeoricaCompradas <= QtdTeoricasConsumidas)
            {
                if (tp == TipoProcesso.T || tp == TipoProcesso.TP)
                {
                    Mensagem = Mensagem + "\r\nO aluno não possui créditos de aulas teóricas.";
                }
            }

            if (QtdPraticaCompradas <= QtdPraticasConsumidas)
            {
                if (tp == TipoProcesso.P || tp == TipoProcesso.TP)
                {
                    Mensagem = Mensagem + "\r\nO aluno não possui créditos de aulas práticas para essa categoria.";
                }
            }

            // The heading is added only when a message exists, and an empty Mensagem is what makes
            // the check pass.
            if (Mensagem != string.Empty)
            {
                Mensagem = "Impossível realizar a marcação." + Mensagem;
            }

            return Mensagem == string.Empty;
        }
    }
}
