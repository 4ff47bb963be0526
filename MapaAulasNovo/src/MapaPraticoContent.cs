/*
 * Map item for a practical lesson backed by a MapasAulasPratico record. It draws the time,
 * instructor and student details, manages the record's mpAlunos list, and picks a background
 * colour from the lesson's state and the vehicle's capacity. After construction it listens to
 * ValueRowChanged, so moving the item recolours it and writes the new start and end times back
 * into the record. Changes to children, vehicle or instructor go through NotifyAppearanceRefresh,
 * which does nothing while Enabled is false.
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
    public class MapaPraticoContent : MapaAulaContentMaster<MapasAulasPratico, MapasAlunosPratico,Aulas>
    {
        #region Variaveis
        private StringFormat _stFormatItem;
        private StringFormat _stFormatTop;
        /// <summary>
        /// Vehicle capacity, compared with the student count when the colour is chosen.
        /// </summary>
        private int _VagasVeiculo;
        #endregion

        #region Overrides

        #region ObjDatas
        private MapasAulasPratico _objData;
        public override MapasAulasPratico objData
        {
            get
            {
                return _objData;
            }
            set
            {
                _objData = value;
                // HoraFim is read before HoraInicio is set. That setter raises ValueRowChanged,
                // and once subscribed, its handler writes the item's current, older end time into
                // the record, which would overwrite the value read here.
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
            // Font sizes follow the item width; e.g. a width of 165 gives 10 and about 9.2 points.
            // Font rejects a size of zero or less, so AreaHold needs a positive width.
            Font ftItem = new Font(ft.FontFamily, (this.AreaHold.Width / 16.5f));
            Font ftItemNegrito = new Font(ft.FontFamily, (this.AreaHold.Width / 18), FontStyle.Bold);

            string Detalhe;
            // Simulator lessons get one leading blank line instead of three, which moves the
            // instructor line within the vertically centred block.
            if (this.objData.Veiculo.Simulador == "S")            
                Detalhe = Environment.NewLine
                            + this.objData.Instrutor.Nome + Environment.NewLine;            
            else
                Detalhe = Environment.NewLine + Environment.NewLine + Environment.NewLine
                            + this.objData.Instrutor.Nome + Environment.NewLine + Environment.NewLine;
            

            // A single student is shown by name; zero or several students are shown as a count.
            if (this.objData.mpAlunos.Count == 1)
                Detalhe =  Detalhe + "Aluno:" + this.objData.mpAlunos.First().Cliente.Nome;
            else
                Detalhe = Detalhe + "Total de aluno:" + this.objData.mpAlunos.Count;

            using (SolidBrush aBrush = new SolidBrush(Color.Black))
            {
                // The time is taken from the record's strings and drawn bold at the top left; the
                // details share the same rectangle and are centred vertically.
                gr.DrawString(objData.HoraInicio + "-" + this.objData.HoraFim, ftItemNegrito, aBrush, base.AreaHold,_stFormatTop);
                gr.DrawString(Detalhe , ftItem, aBrush, base.AreaHold,_stFormatItem);
            }
            ftItem.Dispose();
            ftItemNegrito.Dispose();
        }

        #endregion

        #region LDAs
        public override void RemoveChilds(List<MapasAlunosPratico> lstRemove)
        {

            // List.Remove drops the first equal entry for each item and ignores items that are not
            // in the list.
            foreach (var item in lstRemove)
            {
                this.objData.mpAlunos.Remove(item);
            }

            base.NotifyAppearanceRefresh();
        }

        public override void RemoveChildsByIdCliente(List<int> lstRemoveByIdClientes)
        {
            foreach(int Id in lstRemoveByIdClientes)
            {
                // Every entry with this client ID is removed; unknown IDs change nothing.
                this.objData.mpAlunos.RemoveAll(p => p.IDClientes == Id);
            }

            base.NotifyAppearanceRefresh();
        }
        public override List<MapasAlunosPratico> GetChilds()
        {
            // Returns the record's own list, so any changes the caller makes alter the record
            // directly.
            return this.objData.mpAlunos;
        }

        public override void AddChilds(List<MapasAlunosPratico> lstChilds,DateTime dataAtual)
        {
            foreach (var item in lstChilds)
            {
                // Skips an item whose client ID is already in the list. Otherwise it adds a new
                // entry that copies the client and process and is stamped with dataAtual, the
                // current operator and user from MenuBase.VariaveisSistema, and this map's ID.
                if (!this.objData.mpAlunos.Any(p=>p.IDClientes==item.IDClientes))
                    this.objData.mpAlunos.Add(new MapasAlunosPratico{Cliente=item.Cliente,
                                            IDProcessos=item.IDProcessos,
                                            DataHoraInclusao=dataAtual,
                                            IDOperadores=MenuBase.VariaveisSistema.idOperador,
                                            IDOperadoresInclusao=MenuBase.VariaveisSistema.idOperador,
                                            IDUsuarios=MenuBase.VariaveisSistema.IdUsuarios,
                                            IDMapasPratico=this.objData.IDMapasPratico});
            }

            base.NotifyAppearanceRefresh();
        }
        #endregion

        #region Cores do Container
        public override void SetBackGroundColorByLegenda()
        {
            // GetBackGroundColorByLegenda already notifies, so while Enabled is true this method
            // raises AppearanceRefreshed twice.
            Color CorDeFundo = GetBackGroundColorByLegenda();

            BackColor = CorDeFundo;

            base.NotifyAppearanceRefresh();
        }

        public override Color GetBackGroundColorByLegenda()
        {
            Color CorDeFundo;

            // Branches are checked in order and the first match wins: a closed lesson record, then
            // a start already past, then more students than vehicle seats, then at least one
            // student, otherwise empty. E.g. 3 students with 2 seats on an open future slot take
            // the third branch, and no title lookup runs.
            if (objAula!=null && objAula.IDAulas > 0 && objAula.DataHoraFechamento!=DateTime.MinValue)            
                CorDeFundo = Color.FromArgb(180, 85, 107, 47);            
            else if (Fechado)
                CorDeFundo = Color.FromArgb(180, 150, 150, 150);
            else if ((this.objData.mpAlunos.Count) > this._VagasVeiculo)
                CorDeFundo = Color.FromArgb(180, 205, 92, 92);
            else if ((this.objData.mpAlunos.Count) > 0)
            {
                CorDeFundo = Color.FromArgb(180, 106, 173, 255);
                // A student with an overdue title, according to TitulosControl, switches the
                // colour; the loop stops at the first hit and makes one query per student until
                // then.
                foreach (var item in this.objData.mpAlunos)
                {
                    if (new TitulosControl().GetVerificaClienteTituloVencido(item.IDClientes))
                    {
                        CorDeFundo = Color.FromArgb(180, 255, 140, 0);
                        break;
                    }
                }
            }
            else
                CorDeFundo = Color.FromArgb(180, 255, 255, 255);
            

            // Computing a colour also raises AppearanceRefreshed when Enabled is true.
            base.NotifyAppearanceRefresh();

            return CorDeFundo;
        }
        #endregion

        #endregion


        /// <summary>
        /// Swaps the vehicle and notifies without recomputing BackColor; _VagasVeiculo keeps the
        /// capacity given to the constructor.
        /// </summary>
        public void SetVeiculo(Veiculos veic)
        {
            this.objData.Veiculo = veic;

            NotifyAppearanceRefresh();
        }

        /// <summary>
        /// Replaces the instructor and notifies; BackColor is left unchanged.
        /// </summary>
        public void SetColaborador(Colaboradores Col)
        {
            this.objData.Instrutor = Col;

            NotifyAppearanceRefresh();
        }

        public override void UpdateChildFormAlunoParaMapaAula(List<AlunoParaMapaAula> lst)
        {
            MapasAlunosPratico AlunaMod;

            foreach (var item in lst)
            {
                // Copies Faltou onto the entry with the same client ID; unmatched items are
                // ignored and no notification is raised.
                AlunaMod = this.objData.mpAlunos.FirstOrDefault(p => p.IDClientes == item.IDClientes);

                if(AlunaMod!=null)                
                    AlunaMod.Faltou = item.Faltou; 
            }
        }

        /// <summary>
        /// Runs after every ValueRow change once subscribed. It reads ValueRowFin as it stands, so
        /// code that moves an item should set ValueRowFin before ValueRow for the record to receive
        /// both new times.
        /// </summary>
        private void MapaTeoricoContent_ValueRowChanged(object sender, EventArgs e)
        {
            this.BackColor = GetBackGroundColorByLegenda();

            this.objData.HoraInicio = this.HoraInicio;
            this.objData.HoraFim = this.HoraFim;
        }

        public MapaPraticoContent(MapasAulasPratico objData,Aulas objAula, DateTime DtSegundaDaSemanaCHorario,int VagasVeiculo, DateTime DataAtual)
            : base(objData,objAula, (objData.Data), DtSegundaDaSemanaCHorario,DataAtual)
        {
            _stFormatItem = new StringFormat(StringFormatFlags.NoWrap);
            _stFormatItem.Alignment = StringAlignment.Near;
            _stFormatItem.LineAlignment = StringAlignment.Center;

            _stFormatTop = new StringFormat(StringFormatFlags.NoWrap);
            _stFormatTop.Alignment = StringAlignment.Near;
            _stFormatTop.LineAlignment = StringAlignment.Near;

            // Must be set before the colour is computed, since the capacity branch reads it.
            _VagasVeiculo = VagasVeiculo;

            // Enabled is still false here, so the notification inside the colour call stays
            // silent.
            this.BackColor = GetBackGroundColorByLegenda();

            // Subscribed last, so the ValueRow changes made during construction do not reach the
            // handler.
            base.ValueRowChanged += new EventHandler(MapaTeoricoContent_ValueRowChanged);
        }

    }
}
