/*
 * Runs the theory-class schedule screen by binding a frmMapaAulasNovo form to rooms, disciplines,
 * instructors and students through MapaAulasControlerMaster, with theory-specific types. The
 * constructor fills the discipline grid. When asked to start with data, it also selects the map's
 * room, moves the week view to the lesson date, and selects and scrolls to the lesson's block.
 * ConfigControlsPropAndEvents wires the drag-and-drop and button handlers and loads parameter keys
 * into the shared Parameters dictionary. Those parameters later set the number of day columns, the
 * class length and whether student processes are linked. A drop on an empty position first builds
 * a candidate block in PositionPreDragDrop, which PositionDragDrop then validates and adds. A drop
 * on an existing block is handled by ContentDragDrop, which changes the block and queues it for
 * saving. Marking a class as done writes one class record plus one class-student record for each
 * student who was present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using blCnhSystem;
using System.Drawing;
using Dialogos;
using BLBase;
using UtilCNHSystem;
using Util;
using MenuDinamico;
using BaseForm;

namespace MapaAulasNovo
{
    /// <summary>
    /// Fills the base controller's type slots: rooms as the selectable entity, Mapas as the cover
    /// record, MapaTeoricoContent as the drawn block, and MapasAulas, MapasAlunos and Aulas as its
    /// data, student and class records.
    /// </summary>
    public class MapaAulasTeoricoControler : MapaAulasControlerMaster<MapasAulas, Salas, Mapas, MapaTeoricoContent, MapasAlunos, Aulas>
    {
        /// <summary>
        /// Kept as a field so the filter choices in MapConfig and the Alterou flag last across
        /// openings; GetClientList reads its MapConfig every time.
        /// </summary>
        private dlgFiltrosAlunoTeorico dlgFiltroAlunos = new dlgFiltrosAlunoTeorico();

        public MapaAulasTeoricoControler(frmMapaAulasNovo _frm, bool _IniciaComDados, MapasAulas _MapasAulas)
            :base(_frm)
        {
            // Manual positioning lets btnMaisFiltros_Click place the dialog at the button; it
            // switches to screen centre when the form opens with a lesson to edit.
            dlgFiltroAlunos.StartPosition = FormStartPosition.Manual;

            _frm.dtgDisciplinas.DataSource = new DisciplinasControl("").GetDisciplinas();
            // Copied from the form so MarcarAulaComoRealizada and ctlMapa21_PositionDragDrop can
            // look up named special permissions.
            this.PermissoesEspeciais = _frm.PermissoesEspeciais;
            
            //Informações que, se passadas, carregam o mapa a ser editado.
            if (_IniciaComDados)
            {
                dlgFiltroAlunos.StartPosition = FormStartPosition.CenterScreen;
                //Pega o mapa
                Mapas _CapaMapas = (Mapas)new MapasControl().getById(_MapasAulas.IDMapas);

                // The room is selected only when the map has a room with a positive id; otherwise
                // the combo keeps its current selection.
                if (_CapaMapas.Sala != null && _CapaMapas.Sala.IDSalas > 0)
                {
                    // The selection is read back right after it is set.
                    _frm.cmbEntidade.Combo.SelectedItem = _CapaMapas.Sala;

                    // If the selected item still has IDSalas 0, for example the "Selecione..."
                    // placeholder from GetComboEntidadeList, the map cannot be shown. The form is
                    // then closed and the constructor returns before any week is loaded.
                    if (((Salas)_frm.cmbEntidade.Combo.SelectedItem).IDSalas == 0)
                    {
                        DialogosCl.Show("Sala não disponível no mapa.", "Atenção", _frm.BackColor, TpDialogo.ERR, _frm);
                        _frm.Close();
                        return;
                    }
                }


                // DateTime.MinValue means no date was given, so the week view is moved only for a
                // real lesson date.
                if (_MapasAulas.Data > DateTime.MinValue)
                {
                    CarregaSegundaFeiraMaisProxima(_MapasAulas.Data);
                }

                //Seleciona no mapa o conteúdo correspondente à aula passada.
                _frm.ctlMapa21.lstData.FirstOrDefault(p => _MapasAulasControl.EssencialEquals(((MapaTeoricoContent)p).objData, _MapasAulas)).Selecionado = true;
                //Busca o conteúdo correspondente à aula passada, para posicionar o mapa.
                MapContent _Mapa = _frm.ctlMapa21.lstData.FirstOrDefault(p => _MapasAulasControl.EssencialEquals(((MapaTeoricoContent)p).objData, _MapasAulas));

                // Scrolls only when a matching block was found in the loaded week.
                if (_Mapa != null)
                    _Mapa.ScrolToThis(_frm.pnlScrollMap);

                // Saves the scroll position reached after positioning, so it starts from the
                // lesson's block.
                LastActualScroll = _frm.pnlScrollMap.VerticalScroll.Value;
            }
        }

        /// <summary>
        /// Builds the student list from the four flags of the filter dialog's current MapConfig, so
        /// choices made in that dialog take effect on the next reload.
        /// </summary>
        protected override List<Clientes> GetClientList()
        {
            MapasConfiguracoes _mapaConfig = dlgFiltroAlunos.MapConfig;
            return _CliControl.GetClientesFiltrosMapaTeorico(
                                                            _mapaConfig.FAlunosCargaHorariaFaltante,
                                                            _mapaConfig.FAlunosComProcessoAtivo,
                                                            _mapaConfig.FAlunosComContrato,
                                                            _mapaConfig.FAlunosDataInicioProc);
        }

        protected override List<AlunoParaMapaAula> GetAlunoParaMapaAulaList(List<MapasAlunos> _MapAl)
        {
            return AlunoParaMapaAula.ToListAlunoParaMapaAula(_MapAl);
        }

        /// <summary>
        /// The room argument is not read; the captions are fixed for the theory map.
        /// </summary>
        protected override void SetTextsAndVisibles(Salas disc)
        {
            _frm.Text = "Mapa de aulas teórico";
            _frm.lblEntidade.Text = "Sala";
        }

        /// <summary>
        /// Each call adds another subscription to every event below, so a second call would make
        /// each handler run twice.
        /// </summary>
        protected override void ConfigControlsPropAndEvents()
        {
            _frm.btnAddHorario.Click += new EventHandler(btnAddHorario_Click);
            _frm.btnMaisFiltros.Click += new EventHandler(btnMaisFiltros_Click);

            _frm.ctlMapa21.ContentDragDrop += new MapContentDragEventHandler(ctlMapa21_ContentDragDrop);
            _frm.ctlMapa21.PositionPreDragDrop += new MapPositionDragEventHandler(ctlMapa21_PositionPreDragDrop);
            _frm.ctlMapa21.PositionDragDrop += new MapPositionDragEventHandler(ctlMapa21_PositionDragDrop);
            _frm.ctlMapa21.ContentPreDragOver += new MapContentDragOverEventHandler(ctlMapa21_ContentPreDragOver);

            // Only these keys are requested, and only they are placed in Parameters here.
            string[] _lstChaves = new string[] { "HORARIO_PRIMEIRA_AULA_MAPAS",
                                                           "BLOQUEAR_AULAS_EXCEDENTES",
                                                           "PERMITIR_EXCLUIR_AULAS_REALIZADAS",
                                                           "TEMPO_ANTECIPADO_ABRIR_AULA",
                                                           "TEMPO_MAXIMO_ENCERRAR_AULA",
                                                           "TEMPO_MAXIMO_ABRIR_AULA",
                                                           "PERMITIR_AULAS_DOMINGOS",
                                                           "PERMITIR_AULAS_DIA_EXAME",
                                                           "UTILIZA_AULA_AUTOMATICAMENTE",
                                                           "TEMPO_AULA_TEORICA",
                                                           "ID_ITENS_AULA_TEORICA",
                                                           "ID_ITENS_CURSO_LEGISLACAO",
                                                           "INSTRUTOR_AULA_MESMO_TEMPO"};

            ParametrosControl _paramControl = new ParametrosControl();
            // Every returned Chave/Valor pair goes into the shared Parameters. Keys that are not
            // returned stay absent, which is why later reads check Any(p.Key == ...) before
            // indexing.
            _paramControl.GetByChaves(_lstChaves, MenuBase.VariaveisSistema.IdUsuarios).ForEach(p => Parameters.Add(p.Chave, p.Valor));

            // Gives 7 day columns when PERMITIR_AULAS_DOMINGOS is exactly "S"; an absent key or
            // any other value gives 6. The same count sets the end date of the range offered in
            // btnAddHorario_Click.
            QtdDiasDoMapa = Parameters.Any(p => p.Key == "PERMITIR_AULAS_DOMINGOS") && Parameters["PERMITIR_AULAS_DOMINGOS"] == "S" ? 7 : 6;
            _frm.ctlMapa21.MaxValueColumns = this.QtdDiasDoMapa;
        }

        /// <summary>
        /// Blocks that already have a class record with a positive IDAulas refuse drags and are
        /// disabled, so nothing can be dropped onto a class that was already opened.
        /// </summary>
        void ctlMapa21_ContentPreDragOver(object sender, MapContentDragOverEventArgs e)
        {
            MapaTeoricoContent _mapa = (MapaTeoricoContent)e.Content;
            if (_mapa.objAula != null && _mapa.objAula.IDAulas > 0)
            {
                e.DragOverDenied = true; //Impede o arraste sobre a caixa.
                _mapa.Enabled = false;
                e.Content.Enabled = false;
            }
        }

        /// <summary>
        /// Returns false once a class record exists for the block; a null objAula or an IDAulas of
        /// 0 still allows saving.
        /// </summary>
        protected override bool PodeSalvar(MapaTeoricoContent _mapaSelecionado)
        {
            //Caso tenha um mapa salvo, deixa salvar somente se a aula não tiver sido utilizada.
            if (_mapaSelecionado.objAula != null && _mapaSelecionado.objAula.IDAulas > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The placeholder at the head of the list has no id, so the GetPK() != 0 checks elsewhere
        /// treat it as "no room chosen". The idColaboradorLogado argument is not read.
        /// </summary>
        protected override List<busMaster> GetComboEntidadeList(int idColaboradorLogado = 0)
        {
            List<busMaster> _sala = new List<busMaster>() { new Salas() { Descricao = "Selecione..." } };
            _sala.AddRange(new SalasControl().GetSalas());
            return _sala;
        }

        protected override int GetQtdVagasEntidade(busMaster Entidade)
        {
            // The room's seat count, which GenerateMapContent later passes to each block as
            // QtdVagasEntidade.
            return ((Salas)Entidade).QuantidadeVagas;
        }

        protected override void ShowAddEntidade()
        {
            // The rooms screen is a module outside this tree: opened by name when its DLL is there.
            Type tSalas = Type.GetType("Salas.frmSalas, Salas");
            // This Type.GetType overload returns null when the type cannot be found, and the
            // method then does nothing.
            if (tSalas == null) return;
            Form _dlg = (Form)Activator.CreateInstance(tSalas);
            // The room form is shown modally, owned by the map form and centred on it, with the
            // map's back colour.
            _dlg.BackColor = _frm.BackColor; _dlg.StartPosition = FormStartPosition.CenterParent;
            _dlg.ShowDialog(_frm);
        }


        protected override void OnContentClick(MapContent Content, PointF MousePosition)
        {
            // Without Ctrl held, every other selection is cleared first, so a plain click selects
            // one block. A Ctrl-click adds to the selection but never deselects.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                foreach (var item in _frm.ctlMapa21.lstData.Where(p => p.Selecionado == true))
                {
                    item.Selecionado = false;
                }
            }

            Content.Selecionado = true;
        }

        protected override void OnContentDoubleClick(MapContent Content, PointF MousePosition)
        {
            //Do nothing
        }

        protected override List<Colaboradores> GetColaboradoresList()
        {
            // Only collaborators returned by GetColaboradoesTeoricos are offered as instructors on
            // this map.
            return new ColaboradoresControl("", true).GetColaboradoesTeoricos();
        }

        protected override MapaAulaContentMaster<MapasAulas, MapasAlunos, Aulas> GenerateMapContent(MapasAulas objData)
        {
            // A block is built only when a real room is selected. Otherwise an error is shown and
            // null is returned, which PositionDragDrop skips because it checks ContentToValidation
            // for null.
            if (((Salas)_frm.cmbEntidade.Combo.SelectedItem).GetPK() != 0)
            {
                // The block's base time is the week view's current date at
                // horarioPrimeiraAulaMapas.Hours with minutes zeroed. For example, a first-class
                // time of 07:30 gives 07:00. The block also reads any class record already tied to
                // the slot.
                return new MapaTeoricoContent(objData, new AulasControl().GetAulasByIdMapaAulas(objData.IDMapasAulas),
                                                 new DateTime(_frm.sldDtSemana.CurrentDate.Year, _frm.sldDtSemana.CurrentDate.Month, _frm.sldDtSemana.CurrentDate.Day,
                                                 horarioPrimeiraAulaMapas.Hours, 0, 0), this.QtdVagasEntidade,GetDtAtualPerformance());
            }
            else
            {
                DialogosCl.Show("Necessário selecionar a sala.", "Atenção", _frm.BackColor, TpDialogo.ERR, _frm);
                return null;
            }
        }

        protected override IMapControl<MapasAulas, MapasAlunos> _MapasAulasControl
        {
            get
            {
                // Created on first access and cached in the backing field, so every later call
                // returns the same control instance.
                if (__MapasAulasControl != null)
                    return __MapasAulasControl;

                return __MapasAulasControl = new MapasAulasControl();
                
            }
        }
        private MapasAulasControl __MapasAulasControl;

        protected override ICapaMapaControler<Mapas> _CapaMapaControl
        {
            get
            {
                // Same lazy caching as _MapasAulasControl: one MapasControl for the life of the
                // controller.
                if (__CapaMapaControl != null)
                    return __CapaMapaControl;

                return __CapaMapaControl = new MapasControl();

            }
        }
        private MapasControl __CapaMapaControl;

        /// <summary>
        /// Works in two modes. With an existing block, only Data comes from the arguments and the
        /// rest comes from the block's objData. Without one, the hours, discipline, instructor and
        /// students come from the arguments. Sala is not read in either mode.
        /// </summary>
        protected override MapasAulas GetObjDataInstance(MapaTeoricoContent _MapAula, List<MapasAlunos> _MapAlu, Salas Sala, Disciplinas Disc, Colaboradores Instr, DateTime Data, string HoraInicio, string HoraFim)
        {
            MapasAulas _ret = new MapasAulas();

            if (_MapAula != null)
            {
                _ret.Data = Data;
                _ret.IDUsuarios = _MapAula.objData.IDUsuarios;
                _ret.HoraInicio = _MapAula.objData.HoraInicio;
                _ret.HoraFim = _MapAula.objData.HoraFim;
                _ret.IDMapas = _MapAula.objData.IDMapas;
                _ret.Disciplina = _MapAula.objData.Disciplina;
                _ret.Instrutor = _MapAula.objData.Instrutor;
                _ret.mpAlunos = _MapAula.objData.mpAlunos;
            }
            else
            {
                _ret.Data = Data;
                _ret.IDUsuarios = MenuBase.VariaveisSistema.IdUsuarios;
                _ret.HoraInicio = HoraInicio;
                _ret.HoraFim = HoraFim;
                // New slots belong to the current cover map, and each student added below gets the
                // same map id, the current operator and user, and a timestamp from
                // GetDtAtualPerformance.
                _ret.IDMapas = objCapaMapa.GetPK();

                // A null discipline, instructor or student list leaves that part of the new slot
                // at its default, so a slot can be created with only a time.
                if (Disc != null)
                {
                    _ret.Disciplina = Disc;
                }

                if (Instr != null)
                {
                    _ret.Instrutor = Instr;
                }

                if (_MapAlu != null)
                {
                    foreach (var item in _MapAlu)
                    {
                        _ret.mpAlunos.Add(new MapasAlunos()
                        {
                            IDMapas = this.objCapaMapa.GetPK(),
                            Cliente = item.Cliente,
                            IDProcessos = item.IDProcessos,
                            DataHoraInclusao = this.GetDtAtualPerformance(),
                            IDOperadores = MenuBase.VariaveisSistema.idOperador,
                            IDOperadoresInclusao = MenuBase.VariaveisSistema.idOperador,
                            IDUsuarios = MenuBase.VariaveisSistema.IdUsuarios
                        });
                    }
                }
            }

            return _ret;
        }

        protected override void MarcarAulaComoRealizada(MapaTeoricoContent _mapaSelecionado)
        {
            // A class counts as complete only with a keyed instructor, a keyed discipline and at
            // least one student on the slot.
            if (_mapaSelecionado.objData.Instrutor == null || _mapaSelecionado.objData.Instrutor.GetPK() == 0 ||
                _mapaSelecionado.objData.Disciplina == null || _mapaSelecionado.objData.Disciplina.GetPK() == 0 ||
                _mapaSelecionado.objData.mpAlunos.Count == 0)
            {
                DialogosCl.Show("Necessário preencher todas informações antes de marcar a aula como realizada.", "Atenção", _frm.BackColor, TpDialogo.ERR);
                return;
            }

            bool Permitido = false;

            if (this.PermissoesEspeciais != null && this.PermissoesEspeciais.Count > 0)
            {
                KeyValuePair<string, bool> _Permite = new KeyValuePair<string, bool>();

                // FirstOrDefault on the key/value pairs yields a default pair whose Value is false
                // when the permission is missing, which leaves Permitido false.
                _Permite = this.PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula Realizada");

                Permitido = _Permite.Value;
            }

            // Without the permission, an administrator login is required unless Oper.DESENVOLVEDOR
            // is 'S'; cancelling that login aborts without writing anything.
            if (!Permitido && Oper.DESENVOLVEDOR != 'S')
            {
                //Exibe um dialog para senha de administrador
                dlgLoginAdministrador _dlg = new dlgLoginAdministrador() { BackColor = _frm.BackColor };
                if (_dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;

            }

            //Marca a data inicial e data final.

            Aulas _mpAula = new Aulas();
            AulasControl _mpAulaControl = new AulasControl();
            AulasAlunos _mpAlu = new AulasAlunos();
            AulasAlunosControl _mpAluControl = new AulasAlunosControl();
            DateTime dataAbertura;
            DateTime dataFechamento;

            // Runs once for each student not marked Faltou. Students marked absent get no
            // class-student row.
            foreach (var cli in _mapaSelecionado.objData.mpAlunos.Where(p => p.Faltou == false).Select(p => p.Cliente).ToList())
            {
                //Instrutor, disciplina e aluno precisam estar preenchidos.
                _mpAula = _mpAulaControl.GetAulasByIdMapaAulas(_mapaSelecionado.objData.IDMapasAulas);
                if (_mpAula == null)
                    _mpAula = new Aulas();

                int _HFim_h = 0;
                int _HFim_m = 0;
                int _HInicio_h = 0;
                int _HInicio_m = 0;

                // HoraFim and HoraInicio must be at least five characters in HH:mm form:
                // characters 0–1 are the hour and 3–4 the minutes. For example, "19:50" gives 19
                // and 50.
                _HFim_h = Util.Util.ParseInt(_mapaSelecionado.objData.HoraFim.Substring(0, 2));
                _HFim_m = Util.Util.ParseInt(_mapaSelecionado.objData.HoraFim.Substring(3, 2));
                _HInicio_h = Util.Util.ParseInt(_mapaSelecionado.objData.HoraInicio.Substring(0, 2));
                _HInicio_m = Util.Util.ParseInt(_mapaSelecionado.objData.HoraInicio.Substring(3, 2));

                if (_mpAula.GetPK() == 0)
                {
                    _mpAula.IDColaboradoresInstrutor = _mapaSelecionado.objData.Instrutor.GetPK();
                    _mpAula.IDDisciplinas = _mapaSelecionado.objData.Disciplina.GetPK();
                    _mpAula.IDMapas = _mapaSelecionado.objData.IDMapas;
                    _mpAula.IdMapasAulas = _mapaSelecionado.objData.GetPK();
                    _mpAula.IDUsuarios = _mapaSelecionado.objData.IDUsuarios;
                    _mpAula.IDVeiculos = 0;
                    // The room id is taken from the cover map, read again from storage, rather
                    // than from the form's combo.
                    _mpAula.IDSalas = ((Mapas)(new MapasControl().getById(_mapaSelecionado.objData.IDMapas))).Sala.GetPK();
                    _mpAula.Placa = string.Empty;
                    // Type 'T' is set here and copied onto each class-student row through
                    // _mpAlu.Tipo.
                    _mpAula.Tipo = 'T';

                    // A new class opens and closes on the slot's own date. For example, HoraInicio
                    // "19:00" and HoraFim "19:50" give an opening at 19:00 and a closing at 19:50
                    // that day.
                    dataFechamento = new DateTime(_mapaSelecionado.objData.Data.Year, _mapaSelecionado.objData.Data.Month, _mapaSelecionado.objData.Data.Day, _HFim_h, _HFim_m, 0);
                    dataAbertura = new DateTime(_mapaSelecionado.objData.Data.Year, _mapaSelecionado.objData.Data.Month, _mapaSelecionado.objData.Data.Day, _HInicio_h, _HInicio_m, 0);
                    _mpAula.DataHoraAbertura = dataAbertura;
                }
                else
                {
                    // For an existing class the opening time is kept, and only the closing time is
                    // rebuilt on the opening's day from the slot's HoraFim.
                    dataFechamento = new DateTime(_mpAula.DataHoraAbertura.Year, _mpAula.DataHoraAbertura.Month, _mpAula.DataHoraAbertura.Day, _HFim_h, _HFim_m, 0);
                }

                _mpAula.DataHoraFechamento = dataFechamento;

                // The key returned by write is stored on the record so that the class-student row
                // below, and later iterations, refer to the saved class.
                _mpAula.SetPK(_mpAulaControl.write(_mpAula));
                //Salva o aluno, caso não seja inserido ainda.
                MapasAlunos _mpAl = (MapasAlunos)new MapasAlunosControl().getById(_mapaSelecionado.objData.mpAlunos.Where(m => m.IDClientes == cli.IDClientes).First().IDMapasAlunos);

                //Aberta
                _mpAlu = _mpAluControl.GetAulasAlunosByIDMapasAlunos(_mpAl.GetPK()).FirstOrDefault();
                if (_mpAlu == null)
                    _mpAlu = new AulasAlunos();

                if (_mpAlu.GetPK() == 0)
                {
                    _mpAlu.IDAulas = _mpAula.GetPK();
                    _mpAlu.IDClientes = cli.GetPK();
                    _mpAlu.IDDisciplinas = _mpAula.IDDisciplinas;
                    _mpAlu.IDMapasAlunos = _mpAl.GetPK();
                    _mpAlu.IDMaterias = _mpAl.IDMaterias;
                    _mpAlu.IDSalas = _mpAula.IDSalas;
                    _mpAlu.IDUsuarios = _mpAula.IDUsuarios;
                    _mpAlu.Tipo = _mpAula.Tipo;
                    // A slot QtdAulas of 0 or less counts as one class for the student.
                    _mpAlu.QtdAulas = _mapaSelecionado.objData.QtdAulas > 0 ? _mapaSelecionado.objData.QtdAulas : 1; //default é 1 aula por aluno.
                }


                // A missing UTILIZA_AULA_AUTOMATICAMENTE key counts as "S", so the student's
                // process is linked by default. With any other value, IDProcessos is not assigned
                // here.
                if ((Parameters.Any(p => p.Key == "UTILIZA_AULA_AUTOMATICAMENTE") ? Util.Util.ParseString(Parameters["UTILIZA_AULA_AUTOMATICAMENTE"]) : "S") == "S")
                    _mpAlu.IDProcessos = _mpAl.GetPK() > 0 ? _mpAl.IDProcessos : 0;

                // Opening and closing times are always refreshed from the class record, including
                // on rows that already existed.
                _mpAlu.DataHoraAbertura = _mpAula.DataHoraAbertura;
                _mpAlu.DataHoraFechamento = _mpAula.DataHoraFechamento;
                _mpAluControl.write(_mpAlu);

                // The block gets the saved class and recolours itself after each student, so it
                // ends up showing the last written state.
                _mapaSelecionado.objAula = _mpAula;
                _mapaSelecionado.SetBackGroundColorByLegenda();
            }
        }

        protected override void AbrirAula(MapaTeoricoContent _mapaSelecionado)
        {
            //Abre a aula existente.

            if (_mapaSelecionado == null || _mapaSelecionado.objData == null || _mapaSelecionado.objData.IDMapas == 0)
                return;

            MapasAulas _mpAula = new MapasAulas();
            // Instructor and student count are checked on this freshly read record, while
            // discipline and attendance are checked on the in-memory block.
            _mpAula = (MapasAulas)new MapasAulasControl().getById(_mapaSelecionado.objData.IDMapasAulas);


            // The class can be opened only for a saved slot with a discipline, an instructor,
            // students, and at least one student not marked absent.
            if (_mapaSelecionado.objData.IDMapasAulas > 0 && _mapaSelecionado.objData.Disciplina.IDDisciplinas > 0
                && _mpAula.Instrutor.GetPK() != 0 && _mpAula.mpAlunos.Count > 0
                && _mapaSelecionado.objData.mpAlunos.Any(p => p.Faltou == false))
            {
                // Only students not marked Faltou are passed to the class dialog. Passing them as
                // List<Clientes> works because AlunoParaMapaAula is assignable to Clientes.
                List<AlunoParaMapaAula> _alunosAula = AlunoParaMapaAula.ToListAlunoParaMapaAula(_mapaSelecionado.objData.mpAlunos).Where(p => !p.Faltou).ToList();

                frmManutAula _dlg = new frmManutAula(_mpAula,
                                                    new List<Clientes>(_alunosAula),
                                                    _mapaSelecionado.objData.mpAlunos,
                                                    _mapaSelecionado.objData.Data,
                                                    _mapaSelecionado.objData.HoraFim,
                                                    MenuBase.VariaveisSistema.IdUsuarios);

                // When a parent form is found, the dialog is centred on it; otherwise it keeps its
                // own start position.
                Form frmPai = LayoutHelper.GetParentForm(_frm);
                if (frmPai != null)
                {
                    _dlg.StartPosition = FormStartPosition.Manual;
                    LayoutHelper.CentralizeOnControl(frmPai, _dlg);
                }

                _dlg.BackColor = _frm.BackColor;
                // A cancelled dialog leaves the block unchanged; after OK, the block's class
                // record is read again so its state reflects the dialog's changes.
                if (_dlg.ShowDialog() != DialogResult.OK)
                    return;

                _mapaSelecionado.objAula = new AulasControl().GetAulasByIdMapaAulas(_mapaSelecionado.objData.IDMapasAulas);
            }
            else
            {
                //Caso contrário, manda um aviso que está faltando informações, sugerindo o clique em infos da aula para mais informações.
                _frm.cntMenuMapa.Close();
                DialogosCl.Show("Necessário preencher todas informações antes de abrir ou fechar uma aula.", "Atenção", _frm.BackColor, TpDialogo.ERR);
            }
        }

        private int? _TempoAula;
        /// <summary>
        /// Computed once and cached. The default is 50 when TEMPO_AULA_TEORICA is absent, so a call
        /// made before Parameters is loaded keeps 50 for good.
        /// </summary>
        protected override int GetTempoAula()
        {
            if (_TempoAula == null)
            {
                _TempoAula = Parameters.Any(p => p.Key == "TEMPO_AULA_TEORICA") ? Util.Util.ParseInt(Parameters["TEMPO_AULA_TEORICA"]) : 50;
            }

            return _TempoAula.Value;
        }

        protected override void InfoAula(MapaTeoricoContent _mapaSelecionado)
        {
            // "T" tells the dialog that the slot id belongs to a theory map.
            dlgInfoAlunosNew _dlg = new dlgInfoAlunosNew(_mapaSelecionado.objData.IDMapasAulas, "T") { BackColor = _frm.BackColor };
            _dlg.ShowDialog();
        }


        protected override void ExcluirMapasAulas(MapaTeoricoContent mapa)
        {
            new MapasAulasControl().Delete(mapa.objData.IDMapasAulas);
        }

        /// <summary>
        /// Checks apply only to saved slots; an unsaved slot always returns false with an empty
        /// message.
        /// </summary>
        protected override bool ExisteDependenciaExclusao(MapaTeoricoContent _mapa, out string msgDependencia)
        {
            msgDependencia = "";
            if (_mapa.objData.IDMapasAulas > 0)
            {

                #region Existe aula prática em Mapas_Aulas em que :TipoMapa = "T" E IDMA.IDMAPASCONFIGURACOESHORAS = 0(PRÁTICA) E IDMA.IDMapasAulas = :idMapasAulas;

                // First check: a practical class tied to this slot whose student row points to a
                // process with a key blocks deletion, and the message names that process number.
                Aulas _mpPratica = new AulasControl().GetAulasByIdMapaAulasPratico(_mapa.objData.IDMapasAulas);
                if (_mpPratica != null && _mpPratica.IDAulas > 0)
                {
                    AulasAlunos _mpPra = new AulasAlunosControl().GetAulasAlunosByIdAulas(_mpPratica.IDAulas);
                    Processo _prc = (Processo)new ProcessoControl().getById(_mpPra.IDProcessos);
                    if (_prc.GetPK() > 0)
                    {
                        msgDependencia = string.Format("A aula de {0} já foi utilizada no processo {1}.", _mapa.objData.Data.ToShortDateString() + " - " + _mapa.objData.HoraInicio + "/" + _mapa.HoraFim, _prc.NumeroProcesso);
                        return true;
                    }
                }

                #endregion
                
                #region Existe aula aberta teórica em Aulas em que :idAulas = (Select ia.idAulas from Aulas ia where ia.IdMapasAulas = :idMapasAulas)
                // Second check: a slot with both times filled and a class record already in the
                // block counts as closed and cannot be deleted.
                if (_mapa.objData.IDMapasAulas > 0 && _mapa.objData.HoraInicio != "" && _mapa.objData.HoraFim != "" && _mapa.objAula != null && _mapa.objAula.IDAulas > 0)
                {
                    msgDependencia = string.Format("A aula de {0} já está fechada.", _mapa.objData.Data.ToShortDateString() + " - " + _mapa.objData.HoraInicio + "/" + _mapa.HoraFim);
                    return true;
                }
                #endregion
            }

            return false;
        }

        /// <summary>
        /// Exams are never loaded for rooms, so the theory map shows no exam marks.
        /// </summary>
        protected override void CarregaExamesEntidade(busMaster Entidade, DateTime DtInicio, DateTime DtFim)
        {
            //Não mostra exames no mapa teórico
        }

        protected override bool ExisteExameNoPeriodo(DateTime data, string periodo)
        {
            // Always false, so exam periods never block a theory slot.
            return false;
        }

        void btnMaisFiltros_Click(object sender, EventArgs e)
        {
            // Posiciona o diálogo no canto superior esquerdo do botão
            System.Drawing.Point pointToScreen = new System.Drawing.Point(0, 0);
            // PointToScreen(0,0) gives the button's top-left corner in screen coordinates, where
            // the dialog's top-left is placed.
            System.Drawing.Point p = _frm.btnMaisFiltros.PointToScreen(pointToScreen);

            dlgFiltroAlunos.Left = p.X;
            dlgFiltroAlunos.Top = p.Y;

            dlgFiltroAlunos.BackColor = _frm.BackColor;
            dlgFiltroAlunos.ShowDialog();

            // The student list is reloaded and filtered again only when the dialog reports a
            // change in Alterou.
            if (dlgFiltroAlunos.Alterou)
            {
                CarregaLstClientes();
                FiltraAlunosText();
            }
        }

        /// <summary>
        /// Applies a dragged discipline, instructor, student or student list to an existing block.
        /// The checks run in order: denied drop, insert permission, empty drag onto an unsaved
        /// slot, and a class already opened.
        /// </summary>
        void ctlMapa21_ContentDragDrop(object sender, MapContentDragEventArgs e)
        {
            //Confirmado para soltar o conteudo.
            if (e.DropDennied)
                return;

            if (!_frm._Incluir)
            {
                DialogosCl.Show("Operador não tem permissão de incluir aula.", "Atenção", System.Drawing.Color.LightGray, TpDialogo.ERR);
                return;
            }

            MapaTeoricoContent TargetContent = (MapaTeoricoContent)e.Content;
            Disciplinas disciplina = (Disciplinas)e.Data.GetData(typeof(Disciplinas));
            Colaboradores instrutor = (Colaboradores)e.Data.GetData(typeof(Colaboradores));
            Clientes aluno = (Clientes)e.Data.GetData(typeof(Clientes));
            List<Clientes> LstAluno = (List<Clientes>)e.Data.GetData(typeof(List<Clientes>));

            //Se não houver objeto sendo arrastado para um horário ainda não gravado.
            if (disciplina == null && instrutor == null && aluno == null && LstAluno == null && TargetContent.objData.GetPK() == 0)
                return;

            if (TargetContent.objAula != null && TargetContent.objAula.IDAulas > 0)
            {
                DialogosCl.Show("Aula já foi aberta, não é possível alterá-la.", "Alerta", _frm.BackColor, TpDialogo.WAR);
                return;
            }

            // Only the first non-null item is applied, in this order: discipline, instructor,
            // single student, student list.
            if (disciplina != null)
            {
                TargetContent.SetDisciplina(disciplina);
            }
            else if (instrutor != null)
            {
                // The instructor is set only if InstrutorTemAulaNoHorario finds no clash with that
                // instructor's other classes for the slot's date and hours; a clash shows a
                // warning instead.
                if (!InstrutorTemAulaNoHorario(TargetContent.objData.Data,
                                              TargetContent.objData.HoraInicioTs,
                                              TargetContent.objData.HoraFimTs,
                                              instrutor.GetPK(), 0))
                {

                    TargetContent.SetColaborador(instrutor);
                }
                else
                {
                    DialogosCl.Show(string.Format("O período das {0} às {1} conflita com outra aula do instrutor.", TargetContent.objData.HoraInicio, TargetContent.objData.HoraFim),
                                    "Atenção", _frm.BackColor, TpDialogo.WAR, _frm);
                }
            }
            else if (aluno != null)
            {
                TargetContent.AddChild(new MapasAlunos() { Cliente = aluno, IDProcessos = GetProcesso(aluno.IDClientes) }, GetDtAtualPerformance());
            }
            else if (LstAluno != null && LstAluno.Count > 0)
            {
                foreach (var item in LstAluno)
                {
                    // GetProcesso runs for each dropped student, so a student with several
                    // processes opens a choice dialog during the drop.
                    TargetContent.AddChild(new MapasAlunos() { Cliente = item, IDProcessos = GetProcesso(item.IDClientes) }, GetDtAtualPerformance());
                }
            }

            // Queues the block's data for saving in the base class with a null second argument,
            // after any of the changes above.
            base.AddBufferGravacao(TargetContent.objData, null);
        }

        /// <summary>
        /// Busca o processo do cliente passado.
        /// </summary>
        /// <param name="idCliente">Id do cliente a ser localizado o processo ativo.</param>
        /// <returns></returns>
        public int GetProcesso(int idCliente)
        {
            int _ret = 0;
            List<Processo> _pros = new ProcessoControl().GetProcessosNaoCanceladosByClienteList(idCliente);

            if (_pros.Count == 0)
                return _ret;

            if (_pros.Count > 1)
            {
                dlgProcessosAlunos _dlg = new dlgProcessosAlunos(idCliente);
                _dlg.StartPosition = FormStartPosition.CenterScreen;
                if (_dlg.ShowDialog() == DialogResult.OK)
                {
                    _ret = _dlg.ReturnIdProcesso;
                }
            }
            else
            {
                _ret = ((Processo)_pros[0]).GetPK();
            }

            return _ret;
        }


        void ctlMapa21_PositionDragDrop(object sender, MapPositionDragEventArgs e)
        {
            // Acts only on a block built by PositionPreDragDrop. A null ContentToValidation, left
            // by a missing room or by GenerateMapContent, adds nothing.
            if (e.ContentToValidation != null && e.ContentToValidation is MapaTeoricoContent)
            {
                if (e.DropDennied)
                {
                    DialogosCl.Show("O horário conflita com um já adicionado no mapa e não será adicionado.", "Atenção", _frm.BackColor, TpDialogo.WAR, _frm);
                    return;
                }

                //Caso a data seja anterior a atual, pede a senha do administrador para autorizar a operação
                if (((MapaTeoricoContent)e.ContentToValidation).objData.Data < DateTime.Now)
                {
                    if (!this.PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula em Horário Fechado").Value && Oper.DESENVOLVEDOR != 'S')
                    {
                        //Exibe um dialog para senha de administrador
                        dlgLoginAdministrador _dlg = new dlgLoginAdministrador() { BackColor = _frm.BackColor };
                        if (_dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                            return;
                    }
                }

                //Adiciona ao objData a ser salbo no banco.
                AddData((MapaTeoricoContent)e.ContentToValidation);

                //Verifica se contém os filhos.
                ((MapaTeoricoContent)e.ContentToValidation).SetBackGroundColorByLegenda();
            }
        }

        /// <summary>
        /// Builds the candidate block for a drop on an empty position. Its result goes into
        /// e.ContentToValidation, which ctlMapa21_PositionDragDrop then checks and adds.
        /// </summary>
        void ctlMapa21_PositionPreDragDrop(object sender, MapPositionDragEventArgs e)
        {
            // Without insert permission, the method returns before ContentToValidation is set, so
            // this handler creates no block.
            if (!_frm._Incluir)
            {
                DialogosCl.Show("Operador não tem permissão de incluir aula.", "Atenção", System.Drawing.Color.LightGray, TpDialogo.ERR);
                return;
            }

            Disciplinas disciplina = (Disciplinas)e.Data.GetData(typeof(Disciplinas));
            Colaboradores instrutor = (Colaboradores)e.Data.GetData(typeof(Colaboradores));
            Clientes aluno = (Clientes)e.Data.GetData(typeof(Clientes));
            List<Clientes> LstAluno = (List<Clientes>)e.Data.GetData(typeof(List<Clientes>));
            List<MapasAlunos> lstMapAl = new List<MapasAlunos>();

            // A single dragged student takes precedence over a dragged list; the list is used only
            // when no single student came with the drag.
            if (aluno != null)
            {
                lstMapAl = new List<MapasAlunos>();
                lstMapAl.Add(new MapasAlunos() { Cliente = aluno, IDProcessos = GetProcesso(aluno.IDClientes) });
            }
            if (lstMapAl.Count == 0 && LstAluno != null)
            {
                foreach (var item in LstAluno)
                {
                    lstMapAl.Add(new MapasAlunos() { Cliente = item, IDProcessos = GetProcesso(item.IDClientes) });
                }
            }

            // The discipline and instructor are passed as they are, possibly null, along with the
            // grid position and the mouse's relative position, and GenerateMapContent may return
            // null.
            e.ContentToValidation = GenerateMapContent(
                        CreateData(null, disciplina, instrutor, lstMapAl, null, e.Position, e.RelativeValueMousePosition));
        }

        private void btnAddHorario_Click(object sender, EventArgs e)
        {
            if (!_frm._Incluir)
            {
                DialogosCl.Show("Operador não tem permissão de incluir aula.", "Atenção", System.Drawing.Color.LightGray, TpDialogo.ERR);
                return;
            }

            // A real room must be selected; the placeholder has key 0 and only produces an error
            // message.
            if (((Salas)_frm.cmbEntidade.Combo.SelectedItem).GetPK() != 0)
            {
                // AjustaCapaMapa runs before the dialog is built, and the dialog then receives
                // objCapaMapa.GetPK().
                AjustaCapaMapa();

                // The dialog offers the days from the week view's current date up to QtdDiasDoMapa
                // days later. TEMPO_AULA_TEORICA is parsed with double.Parse and must be numeric
                // when present; it defaults to 50.
                dlgAddHorarioMapaControl<Disciplinas> _dlg = new dlgAddHorarioMapaControl<Disciplinas>("Adicionar Horário",
                                                                        new HorariosMapaAula(),
                                                                        new HorariosMapaAulaControl(),
                                                                        "",
                                                                        _frm.BackColor,
                                                                        new dlgAddHorarioMapa(),
                                                                        _frm.sldDtSemana.CurrentDate,
                                                                        _frm.sldDtSemana.CurrentDate.AddDays(QtdDiasDoMapa),
                                                                        GetColaboradoresList(),
                                                                        new DisciplinasControl("").GetDisciplinas(),
                                                                        null,
                                                                        Parameters.Any(p => p.Key == "TEMPO_AULA_TEORICA") ? double.Parse(Parameters["TEMPO_AULA_TEORICA"]) : 50,
                                                                        GetDtAtualPerformance(),
                                                                        objCapaMapa.GetPK(),
                                                                        "T");

                // Only an OK result adds the slots produced by the dialog to the map.
                if (_dlg.ShowDlg() == DialogResult.OK)
                {
                    AddData(_dlg.lstMapasAulas);
                }
            }
            else
            {
                DialogosCl.Show("Selecione a sala para adicionar um horário.", "Atenção", _frm.BackColor, TpDialogo.ERR, _frm);
            }
        }
    }
}
