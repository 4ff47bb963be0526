/*
 * Generic map item for a class slot that turns times and dates into grid values. Rows are minutes
 * counted from the time of day of DtSegundaDaSemanaCHorario, and columns are whole days counted
 * from that date. Subclasses supply the data objects, the child list handling, the colouring and
 * ChildDraw. Draw fills the background, adds a border when the item is selected, then calls
 * ChildDraw. The constructor must set DtSegundaDaSemanaCHorario before Date, because Date copies
 * its time of day and measures from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BLBase;
using blCnhSystem;

namespace MapaAulasNovo
{
    public abstract class MapaAulaContentMaster<T,ChildType,AUL> : MapContent 
        where T:busMaster
        where ChildType:busMaster
        where AUL : busMaster
    {
        #region Propriedades
        public abstract T objData { get; set; }
        public abstract AUL objAula { get; set; }

        public string HoraInicio
        {
            get
            {
                // Converts ValueRow back to a clock time; e.g. ValueRow 90 with a reference time
                // of 07:00 gives 08:30.
                return GetHoraByValueRow(ValueRow, _DtSegundaDaSemanaCHorario).ToString(@"hh\:mm");
            }
            protected set
            {
                // Setting parses an hh:mm string into minutes past the reference time and assigns
                // ValueRow, which raises ValueRowChanged.
                this.ValueRow = GetValueRowByHora(value);
            }
        }

        public string HoraFim
        {
            get
            {                
                return GetHoraByValueRow(this.ValueRowFin,_DtSegundaDaSemanaCHorario).ToString(@"hh\:mm");
            }
            protected set
            {                
                this.ValueRowFin = GetValueRowByHora(value);
            }
        }

        private DateTime _Date;
        public DateTime Date
        {
            get { return _Date; }
            set
            {
                // Keeps the day from the value but the time of day from DtSegundaDaSemanaCHorario,
                // so the difference is a whole number of days. E.g. a reference of Monday 07:00
                // and a Wednesday date give ValueColumn 2 and ValueColumnFin 3.
                _Date=new DateTime(value.Year,value.Month,value.Day,DtSegundaDaSemanaCHorario.Hour,DtSegundaDaSemanaCHorario.Minute,DtSegundaDaSemanaCHorario.Second);
                this.ValueColumn = _Date.Subtract(DtSegundaDaSemanaCHorario).Days;
                this.ValueColumnFin = _Date.Subtract(DtSegundaDaSemanaCHorario).Days + 1;
            }
        }

        public DateTime CompleteDate 
        {
            get
            {
                int H = 0;
                int M = 0;

                // Falls back to midnight when HoraInicio is not in the five-character hh:mm form.
                if (HoraInicio.Length == 5)
                {
                    H = Util.Util.ParseInt(HoraInicio.Substring(0, 2));
                    M = Util.Util.ParseInt(HoraInicio.Substring(3, 2));
                }

                return new DateTime(this.Date.Year, this.Date.Month, this.Date.Day, H, M, 0);
            }
        }

        private DateTime _DtSegundaDaSemanaCHorario;
        public DateTime DtSegundaDaSemanaCHorario 
        {
            get { return _DtSegundaDaSemanaCHorario; }
            set
            {
                _DtSegundaDaSemanaCHorario = value;
                this.ValueColumn = Date.Subtract(DtSegundaDaSemanaCHorario).Days;
                this.ValueColumnFin = Date.Subtract(DtSegundaDaSemanaCHorario).Days + 1;
            }
        }
        protected StringFormat DefaultStringFormat;
        public Color BackColor { get; set; }
        private DateTime _DtAtual; 
        protected bool Fechado
        {
            // True once the slot's start is earlier than the date passed to the constructor; that
            // date is stored once and never refreshed.
            get { return CompleteDate.CompareTo(_DtAtual) < 0; }
        }
        #endregion

        #region ConstrutorE/Eventos
        public MapaAulaContentMaster(T objData, AUL objAula, DateTime Dt, DateTime DtSegundaDaSemanaCHorario,DateTime DtAtual):
            base(0, 0, 0, 0)
        {
            // Date is still at its default here, so the column values this setter computes are
            // replaced by the Date assignment on the next line.
            this.DtSegundaDaSemanaCHorario = DtSegundaDaSemanaCHorario;
            this.Date = Dt;
            this._DtAtual = DtAtual;
                        
            // objData is abstract, so this runs the subclass setter before the subclass
            // constructor body, before that subclass's own fields are set.
            this.objData = objData;
            this.objAula = objAula;
            this.DefaultStringFormat = new StringFormat(StringFormatFlags.NoWrap);
            this.DefaultStringFormat.Alignment = StringAlignment.Center;
            this.DefaultStringFormat.LineAlignment = StringAlignment.Center;
            this.BackColor = Color.FromArgb(180, 255, 255, 255);
        }
        #endregion
        
        #region Funcoes
        #region Publicas

        public override void Draw(Graphics gr, Font ft)
        {
            using (SolidBrush sd = new SolidBrush(this.BackColor))
            {
                gr.FillRectangle(sd, AreaHold);
            }

            if (Selecionado)
            {
                using (Pen pe = new Pen(Color.Black, 2))
                {
                    // The 2-pixel border is inset by one pixel on each side so that it stays
                    // inside AreaHold.
                    gr.DrawRectangle(pe, this.AreaHold.X + 1, this.AreaHold.Y + 1, this.AreaHold.Width - 2, this.AreaHold.Height - 2);

                }
            }
            ChildDraw(gr, ft);
        }

        public abstract void ChildDraw(Graphics gr, Font ft);
        public abstract void RemoveChilds(List<ChildType> lstRemove);
        public abstract void RemoveChildsByIdCliente(List<int> lstRemoveByIdClientes);
        public abstract List<ChildType> GetChilds();
        public abstract void AddChilds(List<ChildType> lstChilds,DateTime dataAtual);
        public abstract void UpdateChildFormAlunoParaMapaAula(List<AlunoParaMapaAula> lst);
        public abstract Color GetBackGroundColorByLegenda();
        public abstract void SetBackGroundColorByLegenda();
        #endregion

        #region Protgeta
        private float GetValueRowByHora(string Hora)
        {
            int Hour = Util.Util.ParseInt(Hora.Substring(0, 2));
            int Minute = Util.Util.ParseInt(Hora.Substring(3, 2));

            // Minutes of the given time minus minutes of the reference time; 08:30 with a
            // reference of 07:00 gives 510 - 420 = 90. Hora must be at least five characters long,
            // in hh:mm form.
            return Hour*60+Minute - (this.DtSegundaDaSemanaCHorario.Hour * 60 + this.DtSegundaDaSemanaCHorario.Minute);
        }

        public static TimeSpan GetHoraByValueRow(float valueRow,DateTime DtSegunda)
        {
            // Adds the reference minutes back, then splits the total into whole hours and rounded
            // minutes; 90 with 07:00 gives 510, which is 8 hours and 30 minutes.
            valueRow = valueRow + (DtSegunda.Hour * 60 + DtSegunda.Minute);

            int Horas = (int)Math.Truncate(valueRow / 60);

            valueRow = valueRow - (Horas * 60);

            int Minutos = (int)Math.Round(valueRow, 0);

            return new TimeSpan(Horas, Minutos, 0);
        }

        

        #endregion

        /// <summary>
        /// Wraps a single child in a list so that the subclass's AddChilds rules apply to it as
        /// well.
        /// </summary>
        public void AddChild(ChildType child,DateTime dataAtual)
        {
            var lst = new List<ChildType>();

            lst.Add(child);

            AddChilds(lst,dataAtual);
        }
        #endregion
    }
}
