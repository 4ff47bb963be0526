/*
 * Base for an item placed on the class map: it holds the item's position as row and column values
 * with start and end, a selection flag and its drawn rectangle AreaHold. Subclasses implement
 * Draw. Setting ValueRow or ValueRowFin raises that value's own change event. Changing Selecionado
 * or calling NotifyAppearanceRefresh raises AppearanceRefreshed, but only while Enabled is true.
 * ScrolToThis uses AreaHold to scroll a Panel until the item is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MapaAulasNovo
{
    public abstract class MapContent
    {
        #region variaveis
        /// <summary>
        /// Backing delegate for AppearanceRefreshed; the add accessor keeps it to at most one
        /// handler.
        /// </summary>
        private EventHandler _AppearanceRefreshed;
        private float _ValueRow;
        private float _ValueRowFin;
        private bool _Selecionado;
        #endregion

        #region Propriedades
        public abstract void Draw(Graphics gr, Font ft);
        #endregion

        #region Criacao/Eventos

        public MapContent(float ValueRow, float ValueColumn, float ValueRowFin, float ValueColumnFin)
        {
            this.ValueRow = ValueRow;
            this.ValueColumn = ValueColumn;
            this.ValueRowFin = ValueRowFin;
            this.ValueColumnFin = ValueColumnFin;
            // Starts disabled, so NotifyAppearanceRefresh stays silent until a caller sets Enabled
            // to true.
            this.Enabled = false;
        }

        public event EventHandler AppearanceRefreshed
        {
            add
            {
                // Only the first subscriber is kept: while a handler is attached, further add
                // calls are ignored, and a new one can attach only after remove has cleared it.
                if (_AppearanceRefreshed == null)
                    _AppearanceRefreshed += value;
            }
            remove
            {
                    _AppearanceRefreshed -= value;
            }
        }
        #endregion

        #region getters setters
        public event EventHandler ValueRowChanged;
        public event EventHandler ValueRowFinChanged;

        public float ValueRow
        {
            get { return _ValueRow; }
            set 
            {
                _ValueRow = value;
                if (ValueRowChanged != null)
                    ValueRowChanged(this, EventArgs.Empty);
            }
        }
        public float ValueColumn { get; set; }
        public float ValueRowFin 
        {
            get { return _ValueRowFin; }
            set
            {
                _ValueRowFin = value;
                if (ValueRowFinChanged != null)
                    ValueRowFinChanged(this, EventArgs.Empty);
            }
        }
        public float ValueColumnFin { get; set; }
        /// <summary>
        /// Length of the item in row units; e.g. ValueRow 90 and ValueRowFin 140 give 50.
        /// </summary>
        public float ValueRowSpan
        {
            get { return ValueRowFin - ValueRow; }
        }
        public float ValueColumnSpan
        {
            get { return ValueColumnFin - ValueColumn; }
        }

        public RectangleF AreaHold { get; set; }
        public bool Enabled { get; set; }
        public bool Selecionado
        {
            get { return _Selecionado; }
            // Notifies on every assignment, even when the value is unchanged, as long as Enabled
            // is true.
            set 
            {
                _Selecionado = value;

                NotifyAppearanceRefresh();
            }
        }
        #endregion

        #region Funcoes
        #region Protegidas

        protected void NotifyAppearanceRefresh()
        {
            if ((_AppearanceRefreshed != null) && (this.Enabled))
                _AppearanceRefreshed(this, EventArgs.Empty);
        }

        #endregion


        #region Publicas
        public void ScrolToThis(Panel parent)
        {
            //Rola a area do painel para exibir o controle em questão

            using(Control c = new Control())
            {
                // A throwaway control laid over AreaHold gives ScrollControlIntoView a target; it
                // is detached afterwards and disposed by the using block.
                c.Parent = parent;

                // Banker's rounding is used, so 2.5 becomes 2 and 3.5 becomes 4.
                c.Top = (int)Math.Round(AreaHold.Top, MidpointRounding.ToEven);
                c.Left = (int)Math.Round(AreaHold.Left, MidpointRounding.ToEven);
                c.Width = (int)Math.Round(AreaHold.Width, MidpointRounding.ToEven);
                // Ten extra pixels of height leave a margin below the item after scrolling.
                c.Height = (int)Math.Round(AreaHold.Height, MidpointRounding.ToEven) + 10;

                parent.ScrollControlIntoView(c);

                c.Parent = null;
            }
        }
        #endregion
        #endregion
    }
}
