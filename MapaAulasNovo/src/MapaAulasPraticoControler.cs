/*
 * Runs the practical-lesson (vehicle) map inside frmMapaAulasNovo, with vehicles as the map entity
 * and MapasAulasPratico records as the slots. ConfigControlsPropAndEvents hooks the map's
 * drag-and-drop events and fills Parameters; day count, lesson length, capacity and exam blocking
 * are then read from that dictionary, each with its own default when a key is missing. Dropping
 * vehicles, instructors or students onto an existing slot edits it and buffers it for saving.
 * Dropping onto an empty position first builds a candidate content in PositionPreDragDrop, which
 * PositionDragDrop then validates and adds. Context actions open a lesson, mark it as done or
 * delete the slot, each checked against the Aulas and AulasAlunos rows tied to the slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseForm;
using BLBase;
using blCnhSystem;
using ControleVeiculos;
using Dialogos;
using MenuBase;
using MenuDinamico;
using UtilCNHSystem;
using Processo = blCnhSystem.Processo;
using Timer = System.Windows.Forms.Timer;
using Util;

namespace MapaAulasNovo
{
  /// <summary>
  /// Generic arguments bind the shared map logic to vehicles, practical slots, practical map
  /// headers, practical contents, practical student links and Aulas.
  /// </summary>
  public class MapaAulasPraticoControler : MapaAulasControlerMaster<MapasAulasPratico, Veiculos, MapasPratico, MapaPraticoContent, MapasAlunosPratico, Aulas>
  {
    /// <summary>
    /// Kept as a field so its MapConfig survives between openings; GetClientList reads the current
    /// filters from it each time the student list is reloaded.
    /// </summary>
    dlgFiltrosAlunoTeorico dlgFiltroAlunos = new dlgFiltrosAlunoTeorico();

    /// <summary>
    /// When _IniciaComDados is true, the form opens focused on _MapasAulas: its vehicle is
    /// selected, the week is moved to its date, and the matching content is selected and scrolled
    /// into view.
    /// </summary>
    public MapaAulasPraticoControler(frmMapaAulasNovo _frm, bool _IniciaComDados, MapasAulasPratico _MapasAulas)
      : base(_frm)
    {
      // Manual placement lets btnMaisFiltros_Click put the dialog at the button; a form opened
      // with data centres it on screen instead.
      dlgFiltroAlunos.StartPosition = FormStartPosition.Manual;
      PermissoesEspeciais = _frm.PermissoesEspeciais;
      if (_IniciaComDados)
      {
        dlgFiltroAlunos.StartPosition = FormStartPosition.CenterScreen;
        if (_MapasAulas.IDVeiculos > 0)
        {
          _frm.cmbEntidade.Combo.SelectedItem = _MapasAulas.Veiculo;
          // A selected vehicle with ID 0 after the assignment means the requested vehicle did not
          // become the selection; the form closes, and the return keeps the rest of the
          // constructor from running against a closed form.
          if (((Veiculos)_frm.cmbEntidade.Combo.SelectedItem).IDVeiculos == 0)
          {
            DialogosCl.Show("Veículo está inativo.\r\nNão disponível no mapa.", "Atenção", _frm.BackColor, TpDialogo.Information, _frm);
            _frm.Close();
            return;
          }
        }
        // DateTime.MinValue marks a slot with no date, which leaves the week unchanged.
        if (_MapasAulas.Data > DateTime.MinValue)
          CarregaSegundaFeiraMaisProxima(_MapasAulas.Data);

        // Only the first loaded content that EssencialEquals reports as matching the requested
        // slot is selected.
        var i = _frm.ctlMapa21.lstData.FirstOrDefault(p => _MapasAulasControl.EssencialEquals(((MapaAulaContentMaster<MapasAulasPratico, MapasAlunosPratico, Aulas>)p).objData, _MapasAulas));
        if (i != null)
        {
          i.Selecionado = true;
          i.ScrolToThis(_frm.pnlScrollMap);
        }

        // Stores the scroll offset reached after ScrolToThis in LastActualScroll.
        LastActualScroll = _frm.pnlScrollMap.VerticalScroll.Value;
      }
    }

    protected override List<Clientes> GetClientList()
    {
      var filtros = dlgFiltroAlunos.MapConfig;
      // Four flags from the filter dialog decide which students the practical map lists.
      return _CliControl.GetClientesFiltrosMapaPratico(filtros.FAlunosCargaHorariaFaltante, filtros.FAlunosComProcessoAtivo, filtros.FAlunosComContrato, filtros.FAlunosDataInicioProc);
    }

    protected override List<AlunoParaMapaAula> GetAlunoParaMapaAulaList(List<MapasAlunosPratico> _MapAl)
    {
      return AlunoParaMapaAula.ToListAlunoParaMapaAula(_MapAl);
    }
    
    protected override void SetTextsAndVisibles(Veiculos veic)
    {
      _frm.Text = "Mapa de aulas prático";
      // The label reads "Simulador" only for a non-null vehicle whose Simulador is "S"; a null
      // vehicle shows "Veículo".
      _frm.lblEntidade.Text = veic != null && veic.Simulador == "S" ? "Simulador" : "Veículo";
    }

    protected override void ConfigControlsPropAndEvents()
    {
      _frm.btnAddHorario.Click += btnAddHorario_Click;
      _frm.btnMaisFiltros.Click += btnMaisFiltros_Click;
      _frm.ctlMapa21.ContentPreDragDrop += ctlMapa21_ContentPreDragDrop;
      _frm.ctlMapa21.ContentDragDrop += ctlMapa21_ContentDragDrop;
      _frm.ctlMapa21.PositionPreDragDrop += ctlMapa21_PositionPreDragDrop;
      _frm.ctlMapa21.PositionDragDrop += ctlMapa21_PositionDragDrop;
      _frm.ctlMapa21.ContentPreDragOver += ctlMapa21_ContentPreDragOver;
      _frm.tlTip.Popup += TlTip_Popup;

      // All keys are fetched in one call for the current user; keys absent from the result are
      // simply missing from Parameters.
      var lstKeys = new string[] { "HORARIO_PRIMEIRA_AULA_MAPAS", "TEMPO_AULA_PRATICA",
        "TEMPO_AULA_SIMULADOR", "CAPACIDADE_MAPA_AULA_PRATICA", "BLOQUEAR_AULAS_EXCEDENTES", "TEMPO_ANTECIPADO_ABRIR_AULA",
        "TEMPO_MAXIMO_ENCERRAR_AULA", "TEMPO_MAXIMO_ABRIR_AULA", "PERMITIR_AULAS_DOMINGOS", "PERMITIR_AULAS_DIA_EXAME",
        "INSTRUTOR_AULA_MESMO_TEMPO", "UTILIZA_AULA_AUTOMATICAMENTE", "ID_ITENS_AULA_PRATICA", "ID_ITENS_AULA_PRATICA_ONIBUS",
        "ID_ITENS_AULA_PRATICA_AUTOMOVEL", "ID_ITENS_AULA_PRATICA_MOTO", "ID_ITENS_AULA_PRATICA_CAMINHAO", "TEMPO_AULA_TEORICA",
        "QUANTIDADE_MAXIMA_DE_AULAS", "PERMITIR_AULAS_VEICULO_EXAME" };
      var pl = new ParametrosControl().GetByChaves(lstKeys, MenuBase.VariaveisSistema.IdUsuarios);
      pl.ForEach(p => Parameters.Add(p.Chave, p.Valor));

      // Example: PERMITIR_AULAS_DOMINGOS = "S" gives 7 columns; a missing key or any other value
      // gives 6. The same count bounds MaxValueColumns and the date range in btnAddHorario_Click.
      QtdDiasDoMapa = Parameters.Any(p => p.Key == "PERMITIR_AULAS_DOMINGOS") && Parameters["PERMITIR_AULAS_DOMINGOS"] == "S" ? 7 : 6;
      // Defaults to "D" when absent. ExisteExameNoPeriodo blocks a whole day for "D", only the
      // matching period for "P", and nothing for any other value.
      PermitirAulasVeiculoExame = Parameters.Any(p => p.Key == "PERMITIR_AULAS_VEICULO_EXAME") ? Parameters["PERMITIR_AULAS_VEICULO_EXAME"].ParseString() : "D";

      _frm.ctlMapa21.MaxValueColumns = QtdDiasDoMapa;
    }

    private void TlTip_Popup(object sender, PopupEventArgs e)
    {
    }

    /// <summary>
    /// The result depends only on the slot's lesson: a slot whose objAula has an ID above 0 cannot
    /// be saved.
    /// </summary>
    protected override bool PodeSalvar(MapaPraticoContent _mapaSelecionado)
    {
      if (Parameters.Any(p => p.Key == "TEMPO_MAXIMO_ABRIR_AULA"))
      {
        int tempoMaximoParaAbrirAulaEmMinutos = Parameters["TEMPO_MAXIMO_ABRIR_AULA"].ParseInt();
      }

      if (Parameters.Any(p => p.Key == "TEMPO_MAXIMO_ENCERRAR_AULA"))
      {
        int tempoMaximoPosHorarioParaEncerrarAulaEmMinutos = Parameters["TEMPO_MAXIMO_ENCERRAR_AULA"].ParseInt();
      }

      if (Parameters.Any(p => p.Key == "TEMPO_ANTECIPADO_ABRIR_AULA"))
      {
        int tempoAntecipadoParaAbrirAula = Parameters["TEMPO_ANTECIPADO_ABRIR_AULA"].ParseInt();
      }

      if (_mapaSelecionado.objAula != null && _mapaSelecionado.objAula.IDAulas > 0)
        return false;

      return true;
    }

    /// <summary>
    /// A collaborator linked to vehicles sees only those vehicles; everyone else sees all of them.
    /// Example: linked to 2 of 10 vehicles gives "Selecione..." plus 2 entries; no links, or no
    /// plate matches, gives "Selecione..." plus all 10.
    /// </summary>
    protected override List<busMaster> GetComboEntidadeList(int idColaboradorLogado = 0)
    {
      List<busMaster> lstVeiculos = new List<busMaster>();
      lstVeiculos.Add(new Veiculos() { Placa = "Selecione..." });
      lstVeiculos.AddRange(new VeiculosControl("").GetVeiculos());
      var VeiculosFiltrado = new List<busMaster>();
      VeiculosFiltrado.Add(new Veiculos() { Placa = "Selecione..." });
      if (new ColaboradoresVeiculosControl().GetColaboradoresVeiculosByIdColaboradores(idColaboradorLogado).Count != 0)
      {
        foreach (var veiculo in lstVeiculos)
        {
          // Issues one lookup per vehicle. A vehicle is kept only when the lookup by its plate for
          // this collaborator returns a non-empty plate.
          if (((Veiculos)veiculo).Placa != "Selecione..." && ((Veiculos)veiculo).Placa != "" && new ColaboradoresVeiculosControl().getColaboradoresVeiculosByPlaca(((Veiculos)veiculo).Placa, idColaboradorLogado).Placa != "")
          {
            VeiculosFiltrado.Add(veiculo);
          }
        }
      }
      // Count > 1 because the "Selecione..." placeholder is always present in the filtered list.
      return VeiculosFiltrado.Count > 1 ? VeiculosFiltrado : lstVeiculos;
    }

    protected override int GetQtdVagasEntidade(busMaster Entidade)
    {
      // Without CAPACIDADE_MAPA_AULA_PRATICA, each slot holds one student.
      if (!Parameters.Any(p => p.Key == "CAPACIDADE_MAPA_AULA_PRATICA"))
        return 1;

      return Parameters["CAPACIDADE_MAPA_AULA_PRATICA"].ParseInt();
    }

    protected override void ShowAddEntidade()
    {
      new frmControleVeiculos() { BackColor = _frm.BackColor, StartPosition = FormStartPosition.CenterParent }.ShowDialog(_frm);
    }

    protected override void OnContentClick(MapContent Content, PointF MousePosition)
    {
      // A plain click replaces the selection; holding Ctrl adds the clicked content to it.
      if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
        foreach (var item in _frm.ctlMapa21.lstData.Where(p => p.Selecionado).ToList())
          item.Selecionado = false;

      Content.Selecionado = true;
    }

    protected override void OnContentDoubleClick(MapContent Content, PointF MousePosition)
    {
    }

    protected override List<Colaboradores> GetColaboradoresList()
    {
      return new ColaboradoresControl("", true).GetColaboradoesPraticos();
    }

    /// <summary>
    /// Builds the content with the lesson already stored for the slot. The week's base time is the
    /// slider date at the hour of horarioPrimeiraAulaMapas with minutes set to zero, so a
    /// first-lesson time of 07:30 yields 07:00.
    /// </summary>
    protected override MapaAulaContentMaster<MapasAulasPratico, MapasAlunosPratico, Aulas> GenerateMapContent(MapasAulasPratico objData)
    {
      if (((Veiculos)_frm.cmbEntidade.Combo.SelectedItem).GetPK() != 0)
        return new MapaPraticoContent(objData, new AulasControl().GetAulasByIdMapaAulasPratico(objData.IDMapasAulasPratico), new DateTime(
                  _frm.sldDtSemana.CurrentDate.Year,
                  _frm.sldDtSemana.CurrentDate.Month,
                  _frm.sldDtSemana.CurrentDate.Day,
                  horarioPrimeiraAulaMapas.Hours,
                  0,
                  0), QtdVagasEntidade, GetDtAtualPerformance());
      else
      {
        // The null result reaches PositionPreDragDrop as ContentToValidation, and PositionDragDrop
        // skips a null candidate.
        DialogosCl.Show("Necessário selecionar o veículo.", "Atenção", _frm.BackColor, Dialogos.TpDialogo.Information, _frm);
        return null;
      }
    }

    /// <summary>
    /// Created on first access and reused afterwards; the header control below follows the same
    /// pattern.
    /// </summary>
    protected override IMapControl<MapasAulasPratico, MapasAlunosPratico> _MapasAulasControl => __MapasAulasControl == null ? __MapasAulasControl = new MapasAulasPraticoControl() : __MapasAulasControl;
    MapasAulasPraticoControl __MapasAulasControl;

    protected override ICapaMapaControler<MapasPratico> _CapaMapaControl => __CapaMapaControl == null ? __CapaMapaControl = new MapasPraticoControl() : __CapaMapaControl;
    MapasPraticoControl __CapaMapaControl;

    /// <summary>
    /// Builds the slot record in one of two ways. With _MapAula, it copies that slot's user, times,
    /// header, instructor and students and applies the new Data. Otherwise it creates a new slot
    /// from the arguments. In both cases the vehicle comes from objCapaMapa.
    /// </summary>
    protected override MapasAulasPratico GetObjDataInstance(MapaPraticoContent _MapAula, List<MapasAlunosPratico> _MapAlu, Veiculos Veic, Disciplinas Disc, Colaboradores Instr, DateTime Data, string HoraInicio, string HoraFim)
    {
      MapasAulasPratico MapaAula = new MapasAulasPratico();
      if (_MapAula != null)
      {
        MapaAula.Data = Data;
        MapaAula.IDUsuarios = _MapAula.objData.IDUsuarios;
        MapaAula.HoraInicio = _MapAula.objData.HoraInicio;
        MapaAula.HoraFim = _MapAula.objData.HoraFim;
        MapaAula.IDMapasPratico = _MapAula.objData.IDMapasPratico;
        MapaAula.Veiculo = objCapaMapa.Veiculo;
        MapaAula.IDVeiculos = objCapaMapa.Veiculo.IDVeiculos;
        MapaAula.Instrutor = _MapAula.objData.Instrutor;
        MapaAula.mpAlunos = _MapAula.objData.mpAlunos;
      }
      else
      {
        MapaAula.Data = Data;
        MapaAula.IDUsuarios = VariaveisSistema.IdUsuarios;
        MapaAula.HoraInicio = HoraInicio;
        MapaAula.HoraFim = HoraFim;
        // A new slot belongs to the currently loaded map header. Each student link below gets that
        // header key plus the current timestamp, operator and user.
        MapaAula.IDMapasPratico = objCapaMapa.GetPK();
        if (Veic != null)
        {
          MapaAula.Veiculo = Veic;
          // Veiculo takes the passed vehicle, while IDVeiculos is read from the header's vehicle.
          MapaAula.IDVeiculos = objCapaMapa.Veiculo.IDVeiculos;
        }
        if (Instr != null)
          MapaAula.Instrutor = Instr;
        if (_MapAlu != null)
          foreach (var mpAlu in _MapAlu)
            MapaAula.mpAlunos.Add(new MapasAlunosPratico()
            {
              IDMapasPratico = objCapaMapa.GetPK(),
              Cliente = mpAlu.Cliente,
              IDProcessos = mpAlu.IDProcessos,
              DataHoraInclusao = GetDtAtualPerformance(),
              IDOperadores = VariaveisSistema.idOperador,
              IDOperadoresInclusao = VariaveisSistema.idOperador,
              IDUsuarios = VariaveisSistema.IdUsuarios
            });
      }
      return MapaAula;
    }

    protected override void MarcarAulaComoRealizada(MapaPraticoContent _mapaSelecionado)
    {
      // A slot needs an instructor, a vehicle and at least one student before it can be marked as
      // done.
      if (_mapaSelecionado.objData.Instrutor == null || _mapaSelecionado.objData.Instrutor.GetPK() == 0 || _mapaSelecionado.objData.IDVeiculos == 0 || _mapaSelecionado.objData.mpAlunos.Count == 0)
      {
        DialogosCl.Show("Necessário preencher todas informações antes de marcar a aula como realizada.", "Atenção", _frm.BackColor, TpDialogo.Information, null);
        return;
      }
      // Absent students are excluded from both the capacity check and the rows written. Example: 3
      // students with 1 absent and capacity 2 passes the check.
      var lstCliMap = _mapaSelecionado.objData.mpAlunos.Where(p => !p.Faltou).Select(p => p.Cliente).ToList();

      if (lstCliMap.Count > QtdVagasEntidade)
      {
        DialogosCl.Show(string.Format("Limite de alunos excedido. Capacidade máxima permitida: {0}", QtdVagasEntidade), "Atenção", _frm.BackColor, TpDialogo.Information, null);
        return;
      }

      var MarcarAulaRealizadaPermissao = false;

      if (PermissoesEspeciais != null)
      {
        var kvp = new KeyValuePair<string, bool>();
        // A missing permission entry yields the default pair, whose Value is false.
        kvp = PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula Realizada");
        MarcarAulaRealizadaPermissao = kvp.Value;
      }

      // Without the permission and outside developer mode, an administrator login is required;
      // cancelling it returns before anything is written.
      if (!MarcarAulaRealizadaPermissao && Oper.DESENVOLVEDOR != 'S')
        if (new dlgLoginAdministrador() { BackColor = _frm.BackColor }.ShowDialog() != DialogResult.OK)
          return;

      Aulas Aula = new Aulas();
      AulasControl AulaControl = new AulasControl();
      AulasAlunos AuAl = new AulasAlunos();
      AulasAlunosControl AuAlControl = new AulasAlunosControl();
      DateTime dutFechamento;
      foreach (var cli in lstCliMap)
      {
        // The lesson is looked up by slot ID on every pass. When a lesson is found, only its
        // closing time is recalculated below.
        Aula = AulaControl.GetAulasByIdMapaAulasPratico(_mapaSelecionado.objData.IDMapasAulasPratico) ?? new Aulas();

        var auHF = 0;
        var auMF = 0;
        var auHI = 0;
        var auMI = 0;

        // HoraInicio and HoraFim are read as "HH:mm": characters 0–1 are the hour and 3–4 the
        // minutes, so "14:50" gives 14 and 50. A string shorter than 5 characters makes Substring
        // throw.
        auHF = _mapaSelecionado.objData.HoraFim.Substring(0, 2).ParseInt();
        auMF = _mapaSelecionado.objData.HoraFim.Substring(3, 2).ParseInt();
        auHI = _mapaSelecionado.objData.HoraInicio.Substring(0, 2).ParseInt();
        auMI = _mapaSelecionado.objData.HoraInicio.Substring(3, 2).ParseInt();

        if (Aula.GetPK() == 0)
        {
          Aula.IDColaboradoresInstrutor = _mapaSelecionado.objData.Instrutor.GetPK();
          Aula.IDDisciplinas = 0;
          Aula.IdMapasPratico = _mapaSelecionado.objData.IDMapasPratico;
          Aula.IdMapasAulasPratico = _mapaSelecionado.objData.GetPK();
          Aula.IDUsuarios = _mapaSelecionado.objData.IDUsuarios;
          Aula.IDVeiculos = _mapaSelecionado.objData.IDVeiculos;
          Aula.Placa = _mapaSelecionado.objData.Placa;
          // 'S' marks a simulator lesson and 'P' a road lesson.
          Aula.Tipo = _mapaSelecionado.objData.Veiculo.Simulador == "S" ? 'S' : 'P';
          dutFechamento = new DateTime(_mapaSelecionado.objData.Data.Year, _mapaSelecionado.objData.Data.Month, _mapaSelecionado.objData.Data.Day, auHF, auMF, 0);
          DateTime DataHorAbertura = new DateTime(_mapaSelecionado.objData.Data.Year, _mapaSelecionado.objData.Data.Month, _mapaSelecionado.objData.Data.Day, auHI, auMI, 0);
          Aula.DataHoraAbertura = DataHorAbertura;
        }
        else
          dutFechamento = new DateTime(Aula.DataHoraAbertura.Year, Aula.DataHoraAbertura.Month, Aula.DataHoraAbertura.Day, auHF, auMF, 0);

        Aula.DataHoraFechamento = dutFechamento;
        // write returns the key, which is stored so the student rows below can reference the
        // lesson.
        Aula.SetPK(AulaControl.write(Aula));

        // Finds this student's link in the slot (First throws if there is none) and reloads it by
        // ID to get the stored process and vehicle.
        var tmap = (MapasAlunosPratico)new MapasAlunosPraticoControl().getById(_mapaSelecionado.objData.mpAlunos.Where(m => m.IDClientes == cli.IDClientes).First().IDMapasAlunosPratico);

        // An existing attendance row is reused and keeps its fields; only a new row is filled in
        // here.
        AuAl = AuAlControl.GetAulasAlunosByIDMapasAlunosPratico(tmap.GetPK()).FirstOrDefault() ?? new AulasAlunos();
        if (AuAl.GetPK() == 0)
        {
          AuAl.IDAulas = Aula.GetPK();
          AuAl.IDClientes = cli.GetPK();
          AuAl.IDDisciplinas = Aula.IDDisciplinas;
          AuAl.IDMapasAlunos = 0;
          AuAl.IDMapasAlunosPratico = tmap.GetPK();
          AuAl.IDMaterias = 0;
          AuAl.IDSalas = Aula.IDSalas;
          AuAl.IDUsuarios = Aula.IDUsuarios;
          AuAl.IDVeiculos = tmap.IDVeiculos;
          AuAl.Placa = Aula.Placa;
          AuAl.Tipo = Aula.Tipo;
          // A slot without QtdAulas counts as one lesson.
          AuAl.QtdAulas = _mapaSelecionado.objData.QtdAulas > 0 ? _mapaSelecionado.objData.QtdAulas : 1;
        }
        // UTILIZA_AULA_AUTOMATICAMENTE defaults to "S", which copies the stored link's process
        // onto the attendance row.
        var UtilizaAulaAutomaticamente = Parameters.Any(p => p.Key == "UTILIZA_AULA_AUTOMATICAMENTE") ? Parameters["UTILIZA_AULA_AUTOMATICAMENTE"].ParseString() : "S";
        if (UtilizaAulaAutomaticamente == "S")
        {
          AuAl.IDProcessos = tmap.GetPK() > 0 ? tmap.IDProcessos : tmap.IDProcessos;
        }
        // Times are copied on every pass, so rows that already existed also receive the
        // recalculated closing time.
        AuAl.DataHoraAbertura = Aula.DataHoraAbertura;
        AuAl.DataHoraFechamento = Aula.DataHoraFechamento;
        AuAlControl.write(AuAl);

        // Updating objAula in memory lets the legend colour reflect the closed lesson without
        // reloading the map.
        _mapaSelecionado.objAula = Aula;
        _mapaSelecionado.SetBackGroundColorByLegenda();
      }
    }

    /// <summary>
    /// Only slots already saved (ID above 0) can be opened.
    /// </summary>
    protected override void AbrirAula(MapaPraticoContent _mapaSelecionado)
    {
      if (_mapaSelecionado == null || _mapaSelecionado.objData == null || _mapaSelecionado.objData.IDMapasAulasPratico == 0)
        return;

      MapasAulasPratico MPraA = new MapasAulasPratico();
      MapasAulasPraticoControl MapPraAulaC = new MapasAulasPraticoControl();

      var lstCliMap = AlunoParaMapaAula.ToListAlunoParaMapaAula(_mapaSelecionado.objData.mpAlunos).Where(p => !p.Faltou).ToList();
      if (lstCliMap.Count > QtdVagasEntidade)
      {
        DialogosCl.Show(string.Format("Limite de alunos excedido. Capacidade máxima permitida: {0}", QtdVagasEntidade), "Atenção", _frm.BackColor, TpDialogo.Information, null);
        return;
      }

      // The instructor and the student count are checked on the stored record, while the vehicle
      // and absences are checked on the in-memory slot.
      MPraA = (MapasAulasPratico)MapPraAulaC.getById(_mapaSelecionado.objData.IDMapasAulasPratico);

      if (_mapaSelecionado.objData.IDMapasAulasPratico > 0 && _mapaSelecionado.objData.Veiculo.IDVeiculos > 0
          && MPraA.Instrutor != null && MPraA.Instrutor.GetPK() != 0 && MPraA.mpAlunos.Count != 0 && _mapaSelecionado.objData.mpAlunos.Any(p => !p.Faltou))
      {
        // The dialog receives the stored slot, the present students, the full in-memory student
        // list, the slot's date, its end time and the current user.
        var frmManutAula = new frmManutAula(MPraA, new List<Clientes>(lstCliMap), _mapaSelecionado.objData.mpAlunos, _mapaSelecionado.CompleteDate, _mapaSelecionado.objData.HoraFim, VariaveisSistema.IdUsuarios);
        var tela = LayoutHelper.GetParentForm(_frm);
        if (tela != null)
        {
          frmManutAula.StartPosition = FormStartPosition.Manual;
          LayoutHelper.CentralizeOnControl(tela, frmManutAula);
        }
        frmManutAula.BackColor = _frm.BackColor;
        if (frmManutAula.ShowDialog() == DialogResult.OK)
          _mapaSelecionado.objAula = new AulasControl().GetAulasByIdMapaAulasPratico(_mapaSelecionado.objData.IDMapasAulasPratico);
      }
      else
      {
        // The context menu is closed before the message appears over it.
        _frm.cntMenuMapa.Close();
        DialogosCl.Show("Necessário preencher todas informações antes de abrir ou fechar uma aula.", "Atenção", _frm.BackColor, TpDialogo.Information, null);
      }
    }

    /// <summary>
    /// Deletion is blocked in two cases: the stored lesson's attendance row points to an existing
    /// process, or the content already holds a lesson. msgDependencia explains which case applies.
    /// </summary>
    protected override bool ExisteDependenciaExclusao(MapaPraticoContent _mapa, out string msgDependencia)
    {
      msgDependencia = "";

      if (_mapa.objData.IDMapasAulasPratico > 0)
      {
        var aulasControl = new AulasControl();
        var AulaP = aulasControl.GetAulasByIdMapaAulasPratico(_mapa.objData.IDMapasAulasPratico);

        if (AulaP != null && AulaP.IDAulas > 0)
        {
          var aulasAlunosControl = new AulasAlunosControl();
          var AulAlu = aulasAlunosControl.GetAulasAlunosByIdAulas(AulaP.IDAulas);
          // The process is looked up by the IDProcessos of the attendance row returned for the
          // lesson.
          var proc = (Processo)new ProcessoControl().getById(AulAlu.IDProcessos);

          if (proc.GetPK() > 0)
          {
            // Message example: "A aula de <short date> - 08:00/08:50 já foi utilizada no processo"
            // followed by the process number.
            msgDependencia = string.Format("A aula de {0} já foi utilizada no processo {1}.", (_mapa.objData.Data.ToShortDateString() + " - " + _mapa.objData.HoraInicio) + "/" + _mapa.HoraFim, proc.NumeroProcesso);
            return true;
          }
        }
        // Catches lessons that exist in memory even when no linked process was found above.
        if (_mapa.objData.IDMapasAulasPratico > 0 && _mapa.objData.HoraInicio != "" && _mapa.objData.HoraFim != "" && _mapa.objAula != null && _mapa.objAula.IDAulas > 0)
        {
          msgDependencia = string.Format("A aula de {0} já está fechada.", (_mapa.objData.Data.ToShortDateString() + " - " + _mapa.objData.HoraInicio) + "/" + _mapa.HoraFim);
          return true;
        }
      }
      return false;
    }
    
    protected override void ExcluirMapasAulas(MapaPraticoContent mapa)
    {
      // Removes the stored slot by ID only; the content on screen is not changed here.
      new MapasAulasPraticoControl().Delete(mapa.objData.IDMapasAulasPratico);
    }
    
    protected override int GetTempoAula()
    {
      // Simulador "N" uses TEMPO_AULA_PRATICA and "S" uses TEMPO_AULA_SIMULADOR. Any other value,
      // or a missing key, gives 50. The value is recomputed and stored on every call.
      if (objCapaMapa.Veiculo.Simulador == "N" && Parameters.Any(p => p.Key == "TEMPO_AULA_PRATICA"))
        _TempoAula = Parameters["TEMPO_AULA_PRATICA"].ParseInt();
      else if (objCapaMapa.Veiculo.Simulador == "S" && Parameters.Any(p => p.Key == "TEMPO_AULA_SIMULADOR"))
        _TempoAula = Parameters["TEMPO_AULA_SIMULADOR"].ParseInt();
      else
        _TempoAula = 50;

      return _TempoAula.Value;
    }

    protected override void InfoAula(MapaPraticoContent _mapaSelecionado)
    {
      // "P" selects the practical student info for this slot.
      var dlgInfoAlunos = new dlgInfoAlunosNew(_mapaSelecionado.objData.IDMapasAulasPratico, "P") { BackColor = _frm.BackColor };
      dlgInfoAlunos.ShowDialog();
    }

    int? _TempoAula;

    protected override void CarregaExamesEntidade(BLBase.busMaster Entidade, DateTime DtInicio, DateTime DtFim)
    {
      // Caches the vehicle's exams for the period; ExisteExameNoPeriodo reads only this list.
      lstExames = new AgendaExamesControl().GetExamesByPeriodoEntidade(Entidade.GetPK(), DtInicio, DtFim);
    }

    List<AgendaExames> lstExames;

    protected override bool ExisteExameNoPeriodo(DateTime data, string periodo)
    {
      if (PermitirAulasVeiculoExame == "D")
      {
        // DataExame must equal data.Date exactly, so only exams recorded at midnight of that day
        // match.
        if (lstExames != null && lstExames.Any(p => p.DataExame == data.Date))
          return true;
      }
      if (PermitirAulasVeiculoExame == "P")
      {
        // In period mode, the exam must both fall on that day and have an item with the same
        // periodo string.
        if (lstExames != null && lstExames.Any(p => p.DataExame == data.Date
                                                  && p.Itens.Any(y => y.Periodo == periodo)))
          return true;
      }
      return false;
    }

    /// <summary>
    /// A slot with a lesson rejects any drag over it and is shown disabled.
    /// </summary>
    private void ctlMapa21_ContentPreDragOver(object sender, MapContentDragOverEventArgs e)
    {
      var Mp = ((MapaPraticoContent)e.Content);
      if (Mp.objAula != null && Mp.objAula.IDAulas > 0)
      {
        e.DragOverDenied = true;
        Mp.Enabled = false;
      }
    }

    private void btnMaisFiltros_Click(object sender, EventArgs e)
    {
      Point pt = new Point(0, 0);
      // Places the filter dialog's top-left corner at the button's top-left corner on screen.
      Point pt2 = _frm.btnMaisFiltros.PointToScreen(pt);
      dlgFiltroAlunos.Left = pt2.X;
      dlgFiltroAlunos.Top = pt2.Y;
      dlgFiltroAlunos.BackColor = _frm.BackColor;
      dlgFiltroAlunos.ShowDialog();
      // Reloads and refilters the student list only when the dialog reports a change.
      if (dlgFiltroAlunos.Alterou)
      {
        CarregaLstClientes();
        FiltraAlunosText();
      }
    }

    private void ctlMapa21_ContentPreDragDrop(object sender, MapContentDragEventArgs e)
    {
      var Mp = ((MapaPraticoContent)e.Content);
    }

    /// <summary>
    /// Applies one kind of dropped data per drop, in this priority: vehicle, instructor, single
    /// student, student list.
    /// </summary>
    private void ctlMapa21_ContentDragDrop(object sender, MapContentDragEventArgs e)
    {
      if (e.DropDennied)
        return;

      if (!_frm._Incluir)
      {
        DialogosCl.Show("Operador não tem permissão de incluir aula.", "Atenção", Color.LightGray, TpDialogo.Information);
        return;
      }

      var mp = (MapaPraticoContent)e.Content;
      var veic = (Veiculos)e.Data.GetData(typeof(Veiculos));
      var instr = (Colaboradores)e.Data.GetData(typeof(Colaboradores));
      var clie = (Clientes)e.Data.GetData(typeof(Clientes));
      var clie_li = (List<Clientes>)e.Data.GetData(typeof(List<Clientes>));

      // A drop with nothing recognised onto an unsaved slot is ignored. A saved slot falls through
      // to buffering and recolouring.
      if (veic == null && instr == null && clie == null && clie_li == null && mp.objData.GetPK() == 0)
        return;

      if (mp.objAula != null && mp.objAula.IDAulas > 0)
      {
        DialogosCl.Show("Aula já foi aberta, não é possível alterá-la.", "Alerta", _frm.BackColor, TpDialogo.Warning);
        return;
      }

      if (veic != null)
        mp.SetVeiculo(veic);
      else if (instr != null)
      {
        // The instructor is assigned only if InstrutorTemAulaNoHorario finds no conflict for the
        // slot's date and times; otherwise a warning is shown.
        if (!InstrutorTemAulaNoHorario(mp.objData.Data, mp.objData.HoraInicioTs, mp.objData.HoraFimTs, instr.GetPK(), 0))
          mp.SetColaborador(instr);
        else
          DialogosCl.Show(string.Format("O período das {0} às {1} conflita com outra aula do instrutor.", mp.objData.HoraInicio, mp.objData.HoraFim), "Atenção", _frm.BackColor, TpDialogo.Warning, _frm);
      }
      else if (clie != null)
        mp.AddChild(new MapasAlunosPratico() { Cliente = clie, IDProcessos = GetProcesso(clie.IDClientes) }, GetDtAtualPerformance());
      else if (clie_li != null && clie_li.Count > 0)
        foreach (var cli in clie_li)
          mp.AddChild(new MapasAlunosPratico() { Cliente = cli, IDProcessos = GetProcesso(cli.IDClientes) }, GetDtAtualPerformance());

      // Changes go to the save buffer rather than straight to the database.
      AddBufferGravacao(mp.objData, null);

      mp.SetBackGroundColorByLegenda();
    }
    /// <summary>
    /// Returns 0 when the student has no active process and the only process ID when there is one.
    /// With several, the user picks one in a dialog, and cancelling it returns 0.
    /// </summary>
    public int GetProcesso(int idCliente)
    {
      var idProcesso = 0;
      var listProcesso = new ProcessoControl().GetProcessosNaoCanceladosByClienteList(idCliente);
      if (listProcesso.Count == 0)
        return idProcesso;

      if (listProcesso.Count > 1)
      {
        var dlgprocessos = new dlgProcessosAlunos(idCliente);
        dlgprocessos.StartPosition = FormStartPosition.CenterScreen;
        if (dlgprocessos.ShowDialog() == DialogResult.OK)
          idProcesso = dlgprocessos.ReturnIdProcesso;
      }
      else
        idProcesso = listProcesso[0].GetPK();
      return idProcesso;
    }

    private void ctlMapa21_PositionDragDrop(object sender, MapPositionDragEventArgs e)
    {
      // Acts only on the candidate built by ctlMapa21_PositionPreDragDrop; a null candidate, such
      // as one produced with no vehicle selected, is ignored.
      if (e.ContentToValidation != null && e.ContentToValidation is MapaPraticoContent)
      {
        if (e.DropDennied)
        {
          DialogosCl.Show("O horário conflita com um já adicionado no mapa e não será adicionado.", "Atenção", _frm.BackColor, TpDialogo.Warning, _frm);
          return;
        }

        // A slot dated before now needs the "Marcar Aula em Horário Fechado" permission or an
        // administrator login.
        if (((MapaPraticoContent)e.ContentToValidation).objData.Data < DateTime.Now)
        {
          var pv = PermissoesEspeciais.FirstOrDefault(p => p.Key == "Marcar Aula em Horário Fechado");
          if (!pv.Value && Oper.DESENVOLVEDOR != 'S')
            if (new dlgLoginAdministrador() { BackColor = _frm.BackColor }.ShowDialog() != DialogResult.OK)
              return;
        }

        AddData((MapaAulaContentMaster<MapasAulasPratico, MapasAlunosPratico, Aulas>)e.ContentToValidation);

        ((MapaPraticoContent)e.ContentToValidation).SetBackGroundColorByLegenda();
      }
    }

    /// <summary>
    /// Builds the candidate slot for a drop on an empty position. The vehicle comes from the map
    /// header, not from the dropped data.
    /// </summary>
    private void ctlMapa21_PositionPreDragDrop(object sender, MapPositionDragEventArgs e)
    {
      if (!_frm._Incluir)
      {
        DialogosCl.Show("Operador não tem permissão de incluir aula.", "Atenção", Color.LightGray, TpDialogo.Information);
        return;
      }

      Veiculos VeiculoN = objCapaMapa != null ? objCapaMapa.Veiculo : null;

      var ins = (Colaboradores)e.Data.GetData(typeof(Colaboradores));
      var cli = (Clientes)e.Data.GetData(typeof(Clientes));
      var cli_li = (List<Clientes>)e.Data.GetData(typeof(List<Clientes>));
      var lstCli = new List<MapasAlunosPratico>();

      if (cli != null)
      {
        lstCli = new List<MapasAlunosPratico>();
        lstCli.Add(new MapasAlunosPratico() { Cliente = cli, IDProcessos = GetProcesso(cli.IDClientes) });
      }

      // A single dropped student takes precedence; the list is used only when no single student
      // was dropped.
      if (lstCli.Count == 0 && cli_li != null)
        foreach (var cl in cli_li)
          lstCli.Add(new MapasAlunosPratico() { Cliente = cl, IDProcessos = GetProcesso(cl.IDClientes) });
      // CreateData turns the drop position into date and time, and GenerateMapContent wraps the
      // result or returns null.
      e.ContentToValidation = GenerateMapContent(CreateData(VeiculoN, null, ins, lstCli, null, e.Position, e.RelativeValueMousePosition));
    }

    private void btnAddHorario_Click(object sender, EventArgs e)
    {
      if (!_frm._Incluir)
      {
        DialogosCl.Show("Operador não tem permissão de incluir aula.", "Atenção", Color.LightGray, TpDialogo.Information);
        return;
      }

      // A real vehicle must be selected before horarios can be added.
      if (((Veiculos)_frm.cmbEntidade.Combo.SelectedItem).GetPK() != 0)
      {
        // Called before the dialog so the objCapaMapa vehicle and key passed to it are current.
        AjustaCapaMapa();
        var frm = new dlgAddHorarioMapaControl<Veiculos>("Adicionar Horário",
                                                         new HorariosMapaAula(),
                                                         new HorariosMapaAulaControl(),
                                                         "",
                                                         _frm.BackColor,
                                                         new dlgAddHorarioMapa(),
                                                         _frm.sldDtSemana.CurrentDate,
                                                         _frm.sldDtSemana.CurrentDate.AddDays(QtdDiasDoMapa),
                                                         GetColaboradoresList(),
                                                         new VeiculosControl("").GetVeiculos(),
                                                         ((Veiculos)_frm.cmbEntidade.Combo.SelectedItem),
                                                         (objCapaMapa.Veiculo.Simulador == "S" ? (Parameters.Any(p => p.Key == "TEMPO_AULA_SIMULADOR") ? double.Parse(Parameters["TEMPO_AULA_SIMULADOR"]) : 50) : (Parameters.Any(p => p.Key == "TEMPO_AULA_PRATICA") ? double.Parse(Parameters["TEMPO_AULA_PRATICA"]) : 50)),
                                                         GetDtAtualPerformance(),
                                                         objCapaMapa.GetPK(),
                                                         "P");

        if (frm.ShowDlg() == DialogResult.OK)
        {
          var lst = new List<MapasAulasPratico>();
          // Each item is cast to MapasAulasPratico before being passed to AddData.
          foreach (MapasAulasPratico item in frm.lstMapasAulasPratico)
            lst.Add(item);
          AddData(lst);
        }
      }
      else
        DialogosCl.Show("Selecione o veículo para adicionar um horário.", "Atenção", _frm.BackColor, TpDialogo.Information, _frm);
    }
  }
}
