/*
 * Loads, saves, deletes and validates lessons that belong to a class map, each lesson carrying its
 * enrolled students. Most queries hand their DataTable to ParseListFast, which folds the joined
 * rows (lesson, instructor, discipline and student columns) into one MapasAulas per lesson with
 * its mpAlunos list filled. Saving goes through WriteComposto: it merges date and start time,
 * stores the lesson through the overridden write (which recomputes QtdAulas from the lesson
 * length), writes each student with the new lesson key and then updates the map's last-change
 * date. Delete removes dependent records bottom-up before the lesson row itself.
 * ValidacoesMapasAulas checks a batch of lessons before saving and groups its errors per lesson.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using dbCnhSystem;
using System.Data;
using Util;
using System.Xml.Serialization;
using System.Data.Common;

namespace blCnhSystem
{
    public class MapasAulasControl : ControlMaster, IMapControl<MapasAulas, MapasAlunos>
    {
        /// <summary>
        /// Used only to update the parent map's last-change date after a composite write.
        /// </summary>
        private MapasControl MpControl;
        /// <summary>
        /// Cached lesson length in minutes; -1 means the TEMPO_AULA_TEORICA parameter has not been
        /// read yet by this instance.
        /// </summary>
        Double _TempoAulas = -1;


        public MapasAulasControl()
        {
            MpControl=new MapasControl();
        }

        public override busMaster getById(int id)
        {

            // When no row matches, a new empty MapasAulas is returned instead of null, so callers
            // get an object either way.
            List<MapasAulas> lst = ParseListFast(objDB.dbGetByID(id));

            if (lst.Count > 0)
                return lst.First();

            return new MapasAulas();
        }

        public List<MapasAulas> GetMapasAulas()
        {
            return ParseListFast(dbMapasAulas.dbGetMapasAulas());
        }

        public List<MapasAulas> GetAulasAbertasByIdDisciplinas(int id_disciplina)
        {
            return ParseListFast(dbMapasAulas.dbGetMapasAulasAbertasByIdDisciplinas(id_disciplina));
        }

        public List<MapasAulas> GetAulasByIdDisciplinas(int id_disciplina)
        {
            return ParseListFast(dbMapasAulas.dbGetMapasAulasByIdDisciplinas(id_disciplina));
        }

        public List<MapasAulas> GetMapasAulasByIdMapa(int id_mapa)
        {
            return ParseListFast(dbMapasAulas.dbGetMapasAulasBydIdMapas(id_mapa));
        }

        public List<MapasAulas> GetMapasAulasByIdMapaComHorarios(int id_mapa)
        {
            return ParseListFast(dbMapasAulas.dbGetMapasAulasBydIdMapasComHorarios(id_mapa));
        }

        public List<MapasAulas> GetMapasAulasByIdMapaAula(int id_mapa_aula)
        {
            return ParseListFast(dbMapasAulas.dbGetMapasAulasBydIdMapaAula(id_mapa_aula));
        }

        public MapasAulas GetMapasByMapaUsuarioDataHora(int id_mapa, int id_usuario, DateTime data)
        {
            // FirstOrDefault plus ?? makes a missing lesson come back as an empty MapasAulas
            // rather than null; the same holds for the lookup by index below.
            return ParseListFast(dbMapasAulas.dbGetMapasAulasByMapaUsuarioDataHora(id_mapa, id_usuario, data)).FirstOrDefault() ?? new MapasAulas();
        }

        public MapasAulas GetMapasByMapaUsuarioDataIndice(  int id_mapa, int id_usuario, DateTime data, int indice)
        {
          return ParseListFast( dbMapasAulas.dbGetMapasAulasByMapaUsuarioDataIndice(id_mapa, id_usuario, data, indice)).FirstOrDefault()
              ?? new MapasAulas();
 
        }

        public List<MapasAulas> GetMapasAulasByIdAlunoDt(int id_aluno, DateTime DtIni, DateTime DtFin)
        {

            return ParseListFast(dbMapasAulas.dbGetMapasAulasBydIdAluno(id_aluno, DtIni, DtFin));
        }

        public List<MapasAulas> GetMapasAulasByIdAluno(int id_aluno)
        {

            return ParseListFast(dbMapasAulas.dbGetMapasAulasBydIdAluno(id_aluno));
        }

        public List<MapasAulas> GetMapasAulasByIdSalas(int id_salas)
        {

            return ParseListFast(dbMapasAulas.dbGetMapasAulasBydIdSalas(id_salas));
        }

        public List<MapasAulas> GetByIdEntidadePeriodo(int IdEntidade, DateTime DtInicio, DateTime DtFim)
        {
            return ParseListFast(dbMapasAulas.dbGetMapasAulasByIdSalasPeriodo(IdEntidade, DtInicio, DtFim));
        } 
        
        public List<MapasAulas> GetByIdEntidadeOuInstrutorPeriodo(int IdEntidade,int IdInstrutor, DateTime DtInicio, DateTime DtFim)
        {
            return ParseListFast(dbMapasAulas.dbGetMapasAulasByIdSalasOuIdInstrutorPeriodo(IdEntidade, IdInstrutor, DtInicio, DtFim));
        }

        

        public List<MapasAulas> GetMapasAulasByIdcolaborador(int id_colaborador)
        {

            return ParseListFast(dbMapasAulas.dbGetMapasAulasByIdcolaborador(id_colaborador));
        }

        public List<MapasAulas> GetAulasByIdDisciplinasNew(int id_disciplina_new)
        {
            return ParseListFast(dbMapasAulas.dbGetMapasAulasByIdDisciplinasNew(id_disciplina_new));
        }



        /// <summary>
        /// Reads only the first column of each returned row and turns it into a DateTime; an empty
        /// result gives an empty list.
        /// </summary>
        public List<DateTime> GetDatasByIdAlunoDt(int id_aluno, DateTime DtIni, DateTime DtFin)
        {
            List<DateTime> lst = new List<DateTime>();

            DataTable dtRetorno= dbMapasAulas.dbGetDatasBydIdAlunoDt(id_aluno, DtIni, DtFin);

            for (int i = 0; i < dtRetorno.Rows.Count; i++)
            {
                lst.Add(Util.Util.ParseDateTime(dtRetorno.Rows[i][0]));
            }


            return lst;
        }

        /// <summary>
        /// Same shape as GetDatasByIdAlunoDt: the first column of each row is parsed as a DateTime.
        /// </summary>
        public List<DateTime> GetHorasByIdAlunoDt(int id_aluno, DateTime DtIni, DateTime DtFin)
        {
            List<DateTime> lst = new List<DateTime>();

            DataTable dtRetorno = dbMapasAulas.dbGetHorasBydIdAlunoDt(id_aluno, DtIni, DtFin);

            for (int i = 0; i < dtRetorno.Rows.Count; i++)
            {
                lst.Add(Util.Util.ParseDateTime(dtRetorno.Rows[i][0]));
            }


            return lst;
        }


        public DataTable GetHorasByIdInstrutores(int id_instrutores)
        {

            return dbMapasAulas.dbGetMapasAulasBydIdInstrutores(id_instrutores);
        }



        /// <summary>
        /// método que calcula se um colaborador já tem aula na data e hora passada. 
        /// </summary>
        /// <param name="id_colaborador">id do colaborador para verificar</param>
        /// <param name="hora_inicio">hora de inicio da aula que está sendo criada</param>
        /// <param name="hora_fim">hora de fim da aula que está sendo criada</param>
        /// <param name="data">data da aula</param>
        /// <param name="IdMapaAula">id da aula do mapa que está sendo verificada</param>
        public DataTable GetVerificaColaboradorAula(int id_colaborador, string hora_inicio, string hora_fim, DateTime data,int IdMapaAula)
        {
            return dbMapasAulas.dbVerificaColaboradorAula(id_colaborador, hora_inicio, hora_fim, data,IdMapaAula);
        }

        /// <summary>
        /// método que calcula se um aluno já tem aula na data e hora passada.
        /// </summary>
        /// <param name="id_clientes">id do aluno para verificar</param>
        /// <param name="hora_inicio">hora de inicio da aula que está sendo criada</param>
        /// <param name="hora_fim">hora de fim da aula que está sendo criada</param>
        /// <param name="data">data da aula</param>
        public DataTable GetVerificaAlunoAula(int id_clientes, string hora_inicio, string hora_fim, DateTime data)
        {
            return dbMapasAulas.dbVerificaAlunoAula(id_clientes, hora_inicio, hora_fim, data);
        }

        
        /// <summary>
        /// Tells the base control that the bean type handled here is MapasAulas.
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(MapasAulas);
        }        
        
        /// <summary>
        /// Binds the base control's data object to the lesson table access class.
        /// </summary>
        public override void SetTipoObjDB()
        {
            objDB = new dbMapasAulas();
        }

        /// <summary>
        /// Saves a lesson and its students as one unit; the students are written only when the
        /// lesson write returned a non-zero value, which is then used as their foreign key.
        /// </summary>
        public int WriteComposto(MapasAulas obj)
        {
            // Rebuilds Data from its date part plus the HoraInicio text, so for example a date of
            // 10/03 with HoraInicio "14:00" is stored as that day at 14:00; the parse follows the
            // current culture's date format.
            obj.Data = DateTime.Parse(obj.Data.ToShortDateString() + " " + obj.HoraInicio);
            obj.GetPK();
            int retorno = write(obj);

            if (obj.mpAlunos != null && retorno != 0)
            {
                MapasAlunosControl mAlControl = new MapasAlunosControl();
                foreach (var item in obj.mpAlunos)
                {
                    item.IDMapasAulas = retorno;
                    item.IDUsuarios = obj.IDUsuarios;
                    // Reads obj.Disciplina, so a lesson that has students must also have its
                    // Disciplina set before this call.
                    item.IDDisciplinas = obj.Disciplina.IDDisciplinas;
                    // Each student's primary key is set to the value returned by its own write.
                    item.SetPK(mAlControl.write(item));
                }

            }
            // Runs whether or not the lesson write succeeded, so the map's last-change date moves
            // on every call.
            MpControl.AtualizaDataUltimaAlteracao(obj.IDMapas);
            return retorno;
        }

        public int WriteNew(MapasAulas obj)
        {
            return WriteComposto(obj);
        }

        /// <summary>
        /// Every save goes through here, so QtdAulas is always recomputed from the start and end
        /// times and any value set by the caller is replaced.
        /// </summary>
        public override int write(busMaster obj)
        {
            MapasAulas mAul = (MapasAulas)obj;
            mAul.QtdAulas = CalculaQtdAulas(mAul.HoraInicioTs, mAul.HoraFimTs);
            return base.write(obj);
        }

        /// <summary>
        /// Sets an empty validation list, so the base write has no field rules to check for
        /// lessons.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<BLBase.Validacao>();
        }


        /// <summary>
        /// Deletion is never refused at this level; the cascade is done explicitly in Delete.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;
            return true;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            List<VerificacacaoReativacao> lstRetorno = new List<VerificacacaoReativacao>();
            return lstRetorno;
        }
        /// <summary>
        /// Deleta aluno da aula
        /// </summary>
        public void DeleteAlunoNew(MapasAlunos obj)
        {
            DeleteAluno(obj.IDMapasAlunos);


        }
        /// <summary>
        /// Removes a single student enrolment directly from the table, with no cascade to other
        /// records.
        /// </summary>
        public void DeleteAluno(int idMapasAlunos)
        {
            
            dbMapasAlunos objMpAlunos = new dbMapasAlunos();

            objMpAlunos.dbDelete(idMapasAlunos);
        
        }


        /// <summary>
        /// Deleta a aula
        /// </summary>
        public void DeleteNew(MapasAulas obj)
        {
            Delete(obj.IDMapasAulas);
        }
        /// <summary>
        /// Deleta a aula e todos os registros de alunos e aulas
        /// </summary>
        /// <param name="id_mapa_aula"></param>
        public void Delete(int id_mapa_aula)
        {
            AulasAlunosControl AalunoControl = new AulasAlunosControl();
            AulasControl AulasControl = new AulasControl();

            foreach (Aulas itemAulas in AulasControl.GetAulasByIdMapaAulasList(id_mapa_aula))
            {
                foreach (AulasAlunos itemAlunos in AalunoControl.GetAulasAlunosByIdAulasList(itemAulas.IDAulas))
                {
                    AalunoControl.Delete(itemAlunos.IDAulasAlunos);
                }

                AulasControl.Delete(itemAulas.IDAulas);
            }

            MapasAlunosControl MapasAlunosControl = new MapasAlunosControl();


            foreach (MapasAlunos itemAlunos in MapasAlunosControl.GetMapasAlunosByIdMapasAulas(id_mapa_aula))
            {
                MapasAlunosControl.Delete(itemAlunos.IDMapas, itemAlunos.IDMapasAulas, itemAlunos.IDClientes);
            }


            dbMapasAulas objMpAulas = new dbMapasAulas();

            objMpAulas.dbDelete(id_mapa_aula);
        }

        /// <summary>
        /// Reads unsuffixed column names and fills only the lesson's own fields; instructor,
        /// discipline and students are left unset.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
                return new MapasAulas
                {
                    IDMapasAulas = Util.Util.ParseInt(dr["id_mapas_aulas"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDMapas = Util.Util.ParseInt(dr["id_mapas"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    Placa = Util.Util.ParseString(dr["placa"]),
                    Data = Util.Util.ParseDateTime(dr["data"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    HoraInicio = Util.Util.ParseString(dr["hora_inicio"]),
                    HoraFim = Util.Util.ParseString(dr["hora_fim"]),
                    Indice = Util.Util.ParseInt(dr["indice"]),
                    QtdAulas=Util.Util.ParseInt(dr["qtd_aulas"]),

                };

            return null;
        }
        /// <summary>
        /// Reads each lesson column with the given suffix (default "_map") and lets the passed
        /// instructor and discipline controls parse their own suffixed columns from the same row.
        /// </summary>
        public MapasAulas ParseSingleRowDataTableFast(DataRow dr, ColaboradoresControl ColControl, DisciplinasControl DiscControl, string _Sulfixo = "_map")
        {
            if (dr != null)
                return new MapasAulas
                {
                    IDMapasAulas = Util.Util.ParseInt(dr["id_mapas_aulas" + _Sulfixo]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios" + _Sulfixo]),
                    IDMapas = Util.Util.ParseInt(dr["id_mapas" + _Sulfixo]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos" + _Sulfixo]),
                    Placa = Util.Util.ParseString(dr["placa" + _Sulfixo]),
                    Data = Util.Util.ParseDateTime(dr["data" + _Sulfixo]),
                    Descricao = Util.Util.ParseString(dr["descricao" + _Sulfixo]),
                    HoraInicio = Util.Util.ParseString(dr["hora_inicio" + _Sulfixo]),
                    HoraFim = Util.Util.ParseString(dr["hora_fim" + _Sulfixo]),
                    Indice = Util.Util.ParseInt(dr["indice" + _Sulfixo]),
                    QtdAulas = Util.Util.ParseInt(dr["qtd_aulas" + _Sulfixo]),
                    Instrutor=(Colaboradores)ColControl.ParseSingleRowDataTable(dr),
                    Disciplina=(Disciplinas)DiscControl.ParseSingleRowDataTable(dr)
                };

            return null;
        }

        /// <summary>
        /// Consumes the DataTable: rows are removed as they are used, so the caller's table is
        /// empty when this returns.
        /// </summary>
        public List<MapasAulas> ParseListFast(DataTable dt,string _Sulfixo = "_map")
        {
            List<MapasAulas> retorno = new List<MapasAulas>();
            List<DataRow> lstAlunos = new List<DataRow>();
            MapasAlunosControl MpAlControl = new MapasAlunosControl();
            // The "_col" and "_disc" suffixes tell these controls which joined columns of each row
            // belong to the instructor and the discipline.
            ColaboradoresControl ColabControl = new ColaboradoresControl("_col",false);
            DisciplinasControl DiscipControl = new DisciplinasControl("_disc");
            // Index into retorno of the lesson currently being filled with students; it advances
            // once per outer pass.
            int qtd = 0;

            while (dt.Rows.Count > 0)
            {

                retorno.Add( ParseSingleRowDataTableFast(dt.Rows[0], ColabControl, DiscipControl, _Sulfixo));

                // The lesson key is always read from the "_map" column, whatever suffix was
                // passed.
                if (Util.Util.ParseString(dt.Rows[0]["id_mapas_aulas_map"]).Length > 0)
                {
                    // Collects every row of the same lesson (one per enrolled student, as joined)
                    // so they can be consumed together.
                    lstAlunos = dt.Select(string.Format("id_mapas_aulas={0}", Util.Util.ParseString(dt.Rows[0]["id_mapas_aulas_map"]))).ToList();
                }

                // With no matching rows, only the first row is dropped, so the lesson is added
                // without students and the loop moves on.
                if (lstAlunos.Count == 0)
                {
                    dt.Rows.Remove(dt.Rows[0]);

                }

                while (lstAlunos.Count > 0)
                {

                    // Rows whose id_mapas_alunos is not positive are consumed without adding a
                    // student, so a lesson with no enrolments yields an empty mpAlunos.
                    if (Util.Util.ParseInt(lstAlunos[0]["id_mapas_alunos"]) > 0)
                    {
                        retorno[qtd].mpAlunos.Add((MapasAlunos)MpAlControl.ParseSingleRowDataTable(lstAlunos[0]));
                    }

                    dt.Rows.Remove(lstAlunos[0]);
                    lstAlunos.RemoveAt(0);
                }

                qtd++;
            }

            return retorno;
        }

        /// <summary>
        /// Two lessons count as the same when they fall on the same calendar day (compared as
        /// culture-formatted short dates) and their HoraInicio text is identical.
        /// </summary>
        public bool EssencialEquals(MapasAulas obj1,MapasAulas obj2)
        {
            return obj1.Data.ToShortDateString() == obj2.Data.ToShortDateString() && obj1.HoraInicio==obj2.HoraInicio;
            
        }


       
        /// <summary>
        /// Two student enrolments count as the same when they refer to the same client.
        /// </summary>
        public bool EssencialEquals(MapasAlunos obj1, MapasAlunos obj2)
        {
            return obj1.IDClientes == obj2.IDClientes;

        }

        /// <summary>
        /// Validates a batch of lessons before saving and returns one entry per lesson that
        /// produced errors. Proibitivo errors have Resp = false and block the save, while Escolha
        /// errors have Resp = true and leave the decision to the user.
        /// </summary>
        public List<ValidacoesMapaAula<MapasAulas, MapasAlunos>> ValidacoesMapasAulas(List<MapasAulas> lst, busMaster sala, Dictionary<string,string> Parameters,List<KeyValuePair<string,Boolean>> PermissoesEspeciais, List<ValidacoesMapaAula<MapasAulas, MapasAlunos>> lstValidacoesPrevias)
        {
            List<ValidacoesMapaAula<MapasAulas, MapasAlunos>> retorno = new List<ValidacoesMapaAula<MapasAulas, MapasAlunos>>();
            ValidacoesMapaAula<MapasAulas, MapasAlunos> validacao;
            List<ErroAgrupamento<MapasAlunos>> erros;
            // A missing parameter key gives 0 here; both item ids are later joined into the text
            // passed to the daily-limit lookup.
            int IdItensAulaTeorica = Parameters.Any(p=>p.Key=="ID_ITENS_AULA_TEORICA")? Util.Util.ParseInt(Parameters["ID_ITENS_AULA_TEORICA"]) : 0;
            int IdItensCursoLegislacao = Parameters.Any(p => p.Key == "ID_ITENS_CURSO_LEGISLACAO") ? Util.Util.ParseInt(Parameters["ID_ITENS_CURSO_LEGISLACAO"]) : 0;
            // Exam-day and holiday lessons are allowed only when the parameter exists and equals
            // "S"; a missing key means not allowed.
            bool PermitirAulaDiaExame = Parameters.Any(p => p.Key == "PERMITIR_AULAS_DIA_EXAME") ? (Util.Util.ParseString(Parameters["PERMITIR_AULAS_DIA_EXAME"]) =="S"?true:false): false;
            bool PermitirAulaFeriado = Parameters.Any(p => p.Key == "PERMITIR_AULAS_FERIADOS") ? (Util.Util.ParseString(Parameters["PERMITIR_AULAS_FERIADOS"]) == "S" ? true : false) :false;
            Boolean TemErroProibitivo;
            // Unlike the two flags above, a missing key defaults to "S", so overlapping instructor
            // lessons are allowed unless the parameter says otherwise.
            Boolean PermitirInstrutorAulaMesmoTempo = (Parameters.Any(p => p.Key == "INSTRUTOR_AULA_MESMO_TEMPO")?Util.Util.ParseString( Parameters["INSTRUTOR_AULA_MESMO_TEMPO"]) : "S")=="S"; 
            long NCredAulas;

            DataTable dt;
            int qtdAulaMaxTeoricaDia;

            foreach (MapasAulas mapaAula in lst)
            {
               // A lesson already listed in the earlier validations (matched by reference) starts
               // flagged, which skips every check below for it.
               TemErroProibitivo = lstValidacoesPrevias != null && lstValidacoesPrevias.Any(p=>p.objData==mapaAula);
                erros = new List<ErroAgrupamento<MapasAlunos>>();

                List<MapasAlunos> lstAlunosIncluindo=new List<MapasAlunos>();

                // Only students with primary key 0, meaning not yet saved, are checked below;
                // students already stored are not validated again.
                lstAlunosIncluindo.AddRange(mapaAula.mpAlunos.Where(p=>p.GetPK()==0).ToList());

                //verifica se a quantidade de alunos é maior que a da sala
                if (!TemErroProibitivo &&
                        sala!=null 
                        && mapaAula.mpAlunos.Count > ((Salas)sala).QuantidadeVagas)
                {
                    // Example: 10 places, 12 students of whom 4 are new gives 8 existing, so the
                    // loop starts at index max(0, 10 - 8) = 2 and flags the 3rd and 4th new
                    // students as exceeding capacity.
                    int QtdSalaOutrosAlunos=mapaAula.mpAlunos.Count-lstAlunosIncluindo.Count;

                    for (int AlunoTmp = Math.Max(0, ((Salas)sala).QuantidadeVagas- QtdSalaOutrosAlunos); AlunoTmp < lstAlunosIncluindo.Count; AlunoTmp++)
                    {
                        erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MA", DataHoraAula = mapaAula.Data.ToString(), objData = lstAlunosIncluindo[AlunoTmp], Agrupar = false, CodErro = 1, Mensagem = "A quantidade de alunos excede a capacidade da sala.", Resp = false, TipoErro = TipoErroAgrupamento.Proibitivo });
                        TemErroProibitivo = true;
                    }
                
                }

    


                //verifica se não é feriado e se tem permissão para marcar feriado
               if (!TemErroProibitivo && !PermitirAulaFeriado)
                {
                    // Any holiday returned for the lesson date blocks it with a Proibitivo error.
                    List<Feriados> fers=new FeriadosControl().GetFeriadosByData(mapaAula.Data);
                    if (fers!=null && fers.Count>0)
                    {
                        erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MA", DataHoraAula = mapaAula.Data.ToString(), objData = null, Agrupar = false, CodErro = 1, Mensagem = "Não é permido criar aula em feriado.", Resp = false, TipoErro = TipoErroAgrupamento.Proibitivo });
                        TemErroProibitivo = true;

                    }
                }
 
                //verifica se o Instrutor já tem aula neste horário (MM Tempo)
                if (!TemErroProibitivo && !PermitirInstrutorAulaMesmoTempo && GetVerificaColaboradorAula(mapaAula.Instrutor.GetPK(), mapaAula.HoraInicio, mapaAula.HoraFim, mapaAula.Data,mapaAula.GetPK()).Rows.Count > 0)
                {
                    erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MA", DataHoraAula = mapaAula.Data.ToString(), objData = null, Agrupar = false, CodErro = 133, Mensagem = string.Format("O período das {0} às {1} conflita com outra aula do instrutor.", mapaAula.HoraInicio, mapaAula.HoraFim), Resp =false,TipoErro= TipoErroAgrupamento.Proibitivo });
                    TemErroProibitivo = true;
                }


                //Verifica se o Usuário, pode inserir as aulas. 
                if (!TemErroProibitivo)
                {
                    // The checks in this loop never set TemErroProibitivo, so every new student
                    // goes through all of them and their errors pile up.
                    for (int i = 0; i < lstAlunosIncluindo.Count; i++)
                    {
                        //Soma as quantidades de aulas dos mapas do aluno no mesmo dia, para o limite de aulas diárias. 
                        long QtdJaCriado = lst.Where(p => p.Data.Date == mapaAula.Data.Date && p.mpAlunos.Any(s => s.IDClientes == lstAlunosIncluindo[i].IDClientes)).Select(p => p.QtdAulas==0?1:p.QtdAulas).Sum();

                        //Se o aluno já tem exame no dia, proíbe
                        if (!PermitirAulaDiaExame && new MapasAulasPraticoControl().GetVerificaAlunoAulaxExames(lstAlunosIncluindo[i].IDClientes,mapaAula.Data).Rows.Count>0)
                        {
                            erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MC", DataHoraAula = mapaAula.Data.ToString(), objData = lstAlunosIncluindo[i], Agrupar = false, CodErro = 1, Mensagem = string.Format("O aluno {0} já tem exame nesse dia.", lstAlunosIncluindo[i].Cliente.Nome), Resp = false, TipoErro = TipoErroAgrupamento.Proibitivo });
                        }

                        //Se a Empresa parametrizou o máximo de aulas diárias, verifica o limite. 
                        qtdAulaMaxTeoricaDia =new ServicosItensControl().GetQtdLimiteAulasDiaByIdsItens(lstAlunosIncluindo[i].IDProcessos, ""+IdItensAulaTeorica+", "+IdItensCursoLegislacao+"");
                        if (qtdAulaMaxTeoricaDia > 0)
                        {
                            //Busca o Número de aulas que o aluno já tem marcado no dia. 
                            long nAulasAluTmp = new MapasAlunosControl().GetNumeroAulasByClienteUsuarioData(lstAlunosIncluindo[i].IDClientes, lstAlunosIncluindo[i].IDUsuarios, mapaAula.Data, 0);
                            
                            // Example: limit 3, two lessons of this batch that day and 2 already
                            // stored gives 2 + 2 = 4 > 3, so the student is blocked.
                            if (QtdJaCriado + nAulasAluTmp > qtdAulaMaxTeoricaDia)
                            {
                                erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MC", DataHoraAula = mapaAula.Data.ToString(), objData = lstAlunosIncluindo[i], Agrupar = false, CodErro = 1, Mensagem = string.Format("O aluno {0} já atingiu o limite de aulas diárias.", lstAlunosIncluindo[i].Cliente.Nome), Resp = false, TipoErro = TipoErroAgrupamento.Proibitivo });
                            }
                        }

                        //Pega o financeiro do Aluno
                        dt = new ClientesControl().GetVerificaFinanceiro(lstAlunosIncluindo[i].IDClientes);
                        
                        //Lista se o usuário tem permissão para criar a aula com pendência financeira. 
                        Boolean PermissaoPendenciaFinanceira = PermissoesEspeciais.Exists(p => p.Key == "Marcar Aula com Pendência Financeira") ? PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula com Pendência Financeira").Value : true;


                        //Se aluno tem pendência financeira existe alguma coisa na query...
                        if (dt.Rows.Count > 0)
                        {
                            //Se o usuário não tem marcar pendência financeira
                            if (!PermissaoPendenciaFinanceira)
                            {
                                erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MC", DataHoraAula = mapaAula.Data.ToString(), objData = lstAlunosIncluindo[i], Agrupar = false, CodErro = 1, Mensagem = string.Format("O aluno {0} possui pendências financeiras.", lstAlunosIncluindo[i].Cliente.Nome), Resp = false, TipoErro = TipoErroAgrupamento.Proibitivo });

                            }
                            else
                                erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MC", DataHoraAula = mapaAula.Data.ToString(), objData = lstAlunosIncluindo[i], Agrupar = false, CodErro = 1, Mensagem = string.Format("O aluno {0} possui pendências financeiras.", lstAlunosIncluindo[i].Cliente.Nome), Resp = true, TipoErro = TipoErroAgrupamento.Escolha });


                        }

                        // Purchased lesson credits for the client's process, compared below with
                        // what is already booked plus this lesson.
                        NCredAulas = new ProcessoControl().GetQtdAulasCompradasTeorico(lstAlunosIncluindo[i].IDClientes, lstAlunosIncluindo[i].IDProcessos);
                        long QtdJaMarcado =new MapasAlunosControl().GetNumeroAulasByClienteUsuario(lstAlunosIncluindo[i].IDClientes, lstAlunosIncluindo[i].IDUsuarios, lstAlunosIncluindo[i].IDProcessos, 0);
                        //Calcula a quantidade de aulas do mapa que foram criadas mais as que já estão no banco. 
                        long QtdTotal = (mapaAula.QtdAulas == 0 ? 1 : mapaAula.QtdAulas) + QtdJaMarcado;

                        // Also defaults to allowed when the key is absent, making the credit
                        // errors Escolha instead of Proibitivo.
                        Boolean PermissaoSemCreditoAula = PermissoesEspeciais.Exists(p => p.Key == "Marcar Aula sem Crédito de Aula") ? PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula sem Crédito de Aula").Value : true;


                        //Verifica se o aluno tem crédito...
                        if (NCredAulas == 0 )
                        {
                            //Se o usuário não  tem a permissão que verifica qtd de aulas compradas, ele não pode criar a aula. 
                            if (!PermissaoSemCreditoAula)
                            {
                                
                                erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MC", DataHoraAula = mapaAula.Data.ToString(), objData = lstAlunosIncluindo[i], Agrupar = false, CodErro = 1, Mensagem = string.Format("Impossível incluir. O aluno {0} não possui aulas teóricas compradas.", lstAlunosIncluindo[i].Cliente.Nome), Resp = false, TipoErro = TipoErroAgrupamento.Proibitivo });
                            }
                            else
                            {
                               
                                erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MC", DataHoraAula = mapaAula.Data.ToString(), objData = lstAlunosIncluindo[i], Agrupar = false, CodErro = 1, Mensagem = string.Format("O aluno {0} não possui aulas compradas.", lstAlunosIncluindo[i].Cliente.Nome), Resp = true, TipoErro = TipoErroAgrupamento.Escolha });
                            }
                        }
                        else
                        {
                            
                            //Se o crédito de aula não for suficiente, ele proíbe ou não, dependendo da permissão do usuário. 
                            if (NCredAulas < QtdTotal)
                            {
                                if (!PermissaoSemCreditoAula)
                                {
                                   
                                    erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MC", DataHoraAula =mapaAula.Data.ToString(), objData = lstAlunosIncluindo[i], Agrupar = false, CodErro = 1, Mensagem = string.Format("Impossível incluir. O aluno {0} ultrapassou o número de aulas compradas.", lstAlunosIncluindo[i].Cliente.Nome), Resp = false, TipoErro = TipoErroAgrupamento.Proibitivo });
                                }
                                else
                                {
                                    erros.Add(new ErroAgrupamento<MapasAlunos> { Identificador = "MC", DataHoraAula =mapaAula.Data.ToString(), objData = lstAlunosIncluindo[i], Agrupar = false, CodErro = 1, Mensagem = string.Format("O aluno {0} ultrapassou o número de aulas compradas.", lstAlunosIncluindo[i].Cliente.Nome), Resp = true, TipoErro = TipoErroAgrupamento.Escolha });
                                }

                            }
                        }

                    }
                }

                if (erros.Count > 0)
                {
                    // Errors for lessons with the same date, map and start time are merged into
                    // one entry, so each such slot appears in the result only once.
                    validacao=retorno.FirstOrDefault(p=>p.objData.Data==mapaAula.Data && p.objData.IDMapas==mapaAula.IDMapas && p.objData.HoraInicio==mapaAula.HoraInicio);
                   
                    if(validacao==null)
                    {
                        validacao = new ValidacoesMapaAula<MapasAulas, MapasAlunos>() { objData = mapaAula };
                        validacao.Erros = new List<ErroAgrupamento<MapasAlunos>>();
                        retorno.Add(validacao);
                    }
                    validacao.Erros.AddRange(erros);
                }
            }
           
          

    
            return retorno;
        }

        
        /// <summary>
        /// Returns the first parsed lesson; an empty query result leaves the list empty and the [0]
        /// index throws.
        /// </summary>
        public busMaster GetMapasAulasTeoricoByIdAulas(int id_aulas)
        {
          DataTable dt= dbMapasAulas.dbGetMapasAulasTeoricoByIdAulas( id_aulas);

            return ParseListFast(dt)[0];
        
        }


       
        /// <summary>
        /// Number of whole lessons that fit between the two times: the length in minutes is divided
        /// by TEMPO_AULA_TEORICA and rounded down, e.g. 08:00 to 09:40 is 100 minutes, which gives
        /// 2 with a length of 50 and also 2 with 45.
        /// </summary>
        public int CalculaQtdAulas(TimeSpan HoraInicio, TimeSpan HoraFim)
        {

            //Busca o tempo de aula para calcular a quantidade de aulas...
            if (_TempoAulas < 0)
            {
                // The parameter is read for the logged-in user; once it yields 0 or more it is
                // cached and not read again by this instance.
                _TempoAulas = Util.Util.ParseDouble(new ParametrosControl().GetValorByChave("TEMPO_AULA_TEORICA", MenuBase.VariaveisSistema.IdUsuarios));
            }

          // When the lesson length is 0 no division happens and the count is 0; write stores that
          // value, and the validation code then counts such a lesson as 1.
          if (_TempoAulas > 0)
            {
              return ((int)Math.Floor((Double.Parse(HoraFim.Subtract(HoraInicio).TotalMinutes.ToString()) / _TempoAulas)));
            }


           return 0;

        }


       /// <summary>
       /// Uses the plain row parser, so each lesson comes back without instructor, discipline or
       /// students.
       /// </summary>
       public List<MapasAulas> GetAulasOutrosMapasPeriodo(int IdInstrutor, int IdEntidade, DateTime DtIni, DateTime DtFin)
       {

           DataTable dt=dbMapasAulas.dbGetAulasOutrosMapas(IdInstrutor,IdEntidade,DtIni,DtFin);
           List<MapasAulas> lstMapaAulas = new List<MapasAulas>();

           foreach (DataRow row in dt.Rows)
           {
               lstMapaAulas.Add((MapasAulas)ParseSingleRowDataTable(row));
           }
            
            
            return lstMapaAulas;

       }

    }
}
