/*
 * Map item for a theory lesson backed by a MapasAulas record. It draws the time, discipline,
 * instructor and students, manages the record's mpAlunos list, and colours itself by the lesson's
 * state and how full the room is. Once constructed, it reacts to ValueRowChanged by recolouring
 * and writing the item's start and end times into the record. Edits to children, discipline or
 * instructor go through NotifyAppearanceRefresh, which stays silent until Enabled is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using blCnhSystem;
using BlModuloFinanceiro;
using System.Windows.Forms;

namespace MapaAulasNovo
{
    public class MapaTeoricoContent : MapaAulaContentMaster<MapasAulas, MapasAlunos,Aulas>
    {
        #region Variaveis
        private StringFormat _stFormatItem;
        private StringFormat _stFormatTop;
        /// <summary>
        /// Room capacity; the colour depends on the student count divided by this value.
        /// </summary>
        private int _VagasSala;
        #endregion

        #region Overrides

        #region ObjDatas
        private MapasAulas _objData;
        public override MapasAulas objData
        {
            get
            {
                return _objData;
            }
            set
            {
                _objData = value;
                // The end time is cached before HoraInicio is assigned, because the
                // ValueRowChanged handler fired by that assignment writes the item's previous end
                // time into the record.
                var horaFim = _objData.HoraFim;
                this.HoraInicio = _objData.HoraInicio;
                this.HoraFim = horaFim;
                this.Date = _objData.Data;
            }
        }

        public override Aulas objAula { get; set; }
        #endregion

        #region Desenhos

        public override void ChildDraw(Graphics gr, Font ft)
        {
            // Both sizes scale with AreaHold's width, which must be positive for Font to accept
            // them; a width of 180 gives about 10.9 and 10 points.
            Font ftItem = new Font(ft.FontFamily, (this.AreaHold.Width / 16.5f));
            Font ftItemNegrito = new Font(ft.FontFamily, (this.AreaHold.Width / 18), FontStyle.Bold);

            string Detalhe = "";
            string Detalhe2 = "";

            // Detalhe puts the discipline on the second of seven lines. Detalhe2 puts the
            // instructor on the fourth of six lines, with the students two lines below. Both are
            // centred in the same rectangle, so this padding keeps their text on separate lines.
            Detalhe = Environment.NewLine
                        + this.objData.Disciplina.Descricao + Environment.NewLine + Environment.NewLine + Environment.NewLine
                        + Environment.NewLine + Environment.NewLine;

            Detalhe2 = Environment.NewLine + Environment.NewLine + Environment.NewLine
                        + this.objData.Instrutor.Nome + Environment.NewLine + Environment.NewLine  ;
                        

            // One student is named; any other count, including zero, is shown as a total.
            if (this.objData.mpAlunos.Count == 1)
                Detalhe2 = Detalhe2 + "Aluno:" + this.objData.mpAlunos.First().Cliente.Nome;
            else
                Detalhe2 = Detalhe2 + "Total de aluno:" + this.objData.mpAlunos.Count;

            using (SolidBrush aBrush = new SolidBrush(Color.Black))
            {
                gr.DrawString(objData.HoraInicio + "-" + this.objData.HoraFim, ftItemNegrito, aBrush, base.AreaHold,_stFormatTop);
                gr.DrawString(Detalhe, ftItem, aBrush, base.AreaHold,_stFormatItem);
                gr.DrawString(Detalhe2, ftItem, aBrush, base.AreaHold, _stFormatItem);
            }
            ftItem.Dispose();
            ftItemNegrito.Dispose();
        }

        #endregion

        #region LDAs
        public override void RemoveChilds(List<MapasAlunos> lstRemove)
        {

            foreach (var item in lstRemove)
            {
                // Entries not found are skipped by List.Remove, and only the first equal match is
                // dropped per item.
                this.objData.mpAlunos.Remove(item);
            }

            base.NotifyAppearanceRefresh();
        }

        public override void RemoveChildsByIdCliente(List<int> lstRemoveByIdClientes)
        {
            foreach(int Id in lstRemoveByIdClientes)
            {
                // Removes all entries for the client ID; an ID with no entries leaves the list as
                // it was.
                this.objData.mpAlunos.RemoveAll(p => p.IDClientes == Id);
            }

            base.NotifyAppearanceRefresh();
        }
        public override List<MapasAlunos> GetChilds()
        {
            // Callers receive the record's live list rather than a copy.
            return this.objData.mpAlunos;
        }

        public override void AddChilds(List<MapasAlunos> lstChilds,DateTime dataAtual)
        {
            foreach (var item in lstChilds)
            {
                // Client IDs already present are not added again. New entries copy client and
                // process and record dataAtual, the session's operator and user, and this map's
                // IDMapas.
                if (!this.objData.mpAlunos.Any(p=>p.IDClientes==item.IDClientes))
                    this.objData.mpAlunos.Add(new MapasAlunos{Cliente=item.Cliente,
                                            IDProcessos=item.IDProcessos,
                                            DataHoraInclusao=dataAtual,
                                            IDOperadores=MenuBase.VariaveisSistema.idOperador,
                                            IDOperadoresInclusao=MenuBase.VariaveisSistema.idOperador,
                                            IDUsuarios=MenuBase.VariaveisSistema.IdUsuarios,
                                            IDMapas=this.objData.IDMapas});
            }

            base.NotifyAppearanceRefresh();
        }
        #endregion

        #region Cores do Container
        public override void SetBackGroundColorByLegenda()
        {
            // Because the getter notifies as well, an enabled item raises AppearanceRefreshed
            // twice per call.
            Color CorDeFundo = GetBackGroundColorByLegenda();

            BackColor = CorDeFundo;

            base.NotifyAppearanceRefresh();
        }

        public override Color GetBackGroundColorByLegenda()
        {
            Color CorDeFundo;
            // Fill ratio of the room; e.g. 10 students in 20 seats gives 0.5.
            double PorcentagemDeVagas = Util.Util.ParseDouble(objData.mpAlunos.Count) / Util.Util.ParseDouble(this._VagasSala);


            // The first match wins: a closed record, then a past start, then a ratio of 1 or more,
            // then 0.5 or more, then 0 or more. E.g. 9 of 20 gives 0.45 and the lowest fill tier,
            // while 20 of 20 gives the full tier.
            if (objAula!=null && objAula.IDAulas > 0 && objAula.DataHoraFechamento!=DateTime.MinValue)            
                CorDeFundo = Color.FromArgb(180, 85, 107, 47);            
            else if (Fechado)
                CorDeFundo = Color.FromArgb(180, 150, 150, 150);
            else if (PorcentagemDeVagas >= 1)
                CorDeFundo = Color.FromArgb(180, 9, 137, 208);
            else if (PorcentagemDeVagas >= 0.5)
                CorDeFundo = Color.FromArgb(180, 106, 173, 255);
            else if (PorcentagemDeVagas >= 0)
                CorDeFundo = Color.FromArgb(180, 143, 211, 248);
            else
                CorDeFundo = Color.FromArgb(180, 255, 255, 255);
            

            // When Enabled is true, choosing a colour also raises AppearanceRefreshed.
            base.NotifyAppearanceRefresh();

            return CorDeFundo;
        }
        #endregion

        #endregion


        /// <summary>
        /// Swaps the discipline shown on the second text line and notifies; the colour is not
        /// recomputed.
        /// </summary>
        public void SetDisciplina(Disciplinas disc)
        {
            this.objData.Disciplina = disc;

            NotifyAppearanceRefresh();
        }

        /// <summary>
        /// Replaces the instructor and notifies without changing BackColor.
        /// </summary>
        public void SetColaborador(Colaboradores Col)
        {
            this.objData.Instrutor = Col;

            NotifyAppearanceRefresh();
        }

        public override void UpdateChildFormAlunoParaMapaAula(List<AlunoParaMapaAula> lst)
        {
            MapasAlunos AlunaMod;

            foreach (var item in lst)
            {
                // Only entries matching by client ID get the new Faltou; the rest are ignored, and
                // no refresh is raised.
                AlunaMod = this.objData.mpAlunos.FirstOrDefault(p => p.IDClientes == item.IDClientes);

                if(AlunaMod!=null)
                    AlunaMod.Faltou = item.Faltou;
            }
        }

        /// <summary>
        /// Fires on every ValueRow change after construction. Since it reads ValueRowFin as it is
        /// at that moment, setting ValueRowFin first lets the record receive both updated times.
        /// </summary>
        private void MapaTeoricoContent_ValueRowChanged(object sender, EventArgs e)
        {
            this.BackColor = GetBackGroundColorByLegenda();

            this.objData.HoraInicio = this.HoraInicio;
            this.objData.HoraFim = this.HoraFim;
        }

        public MapaTeoricoContent(MapasAulas objData, Aulas objAula, DateTime DtSegundaDaSemanaCHorario,int VagasSala, DateTime DataAtual)
            : base(objData, objAula, (objData.Data), DtSegundaDaSemanaCHorario,DataAtual)
        {
            _stFormatItem = new StringFormat(StringFormatFlags.NoWrap);
            _stFormatItem.Alignment = StringAlignment.Near;
            _stFormatItem.LineAlignment = StringAlignment.Center;

            _stFormatTop = new StringFormat(StringFormatFlags.NoWrap);
            _stFormatTop.Alignment = StringAlignment.Near;
            _stFormatTop.LineAlignment = StringAlignment.Near;

            // Assigned before the colour call because the ratio divides by it.
            _VagasSala = VagasSala;

            // No notification escapes yet, since Enabled is still false.
            this.BackColor = GetBackGroundColorByLegenda();

            // Attached at the end, so the time assignments made during construction bypass the
            // handler.
            base.ValueRowChanged += new EventHandler(MapaTeoricoContent_ValueRowChanged);
        }
    }
}
