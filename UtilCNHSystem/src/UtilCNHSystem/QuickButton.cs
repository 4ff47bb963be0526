/*
 * A button that is only painted and has no window of its own. The host keeps its Area, Text and
 * Font, calls Paint with its own Graphics, and calls SetState as the mouse moves over, presses or
 * leaves the button. SetState changes the top and bottom gradient colours that Paint uses, so the
 * last state set decides the look. Paint centres the text through GetStringPosition, which caches
 * the position per text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace UtilCNHSystem
{
    public class QuickButton
    {
        public Rectangle Area { get; set; }
        public Font Font { get; set; }
        public String Text { get; set; }
        public Color ForeColor { get; set; }
        /// <summary>
        /// Fixed gradient pairs for the normal, pressed and hover looks, set in the constructor and
        /// copied into _ColorTop and _ColorBottom by SetState.
        /// </summary>
        private Color _NormalColorTop;
        private Color _NormalColorBottom;
        private Color _PressedColorTop;
        private Color _PressedColorBottom;
        private Color _OverColorTop;
        private Color _OverColorBottom;
        private Color _ColorTop { get; set; }
        private Color _ColorBottom { get; set; }
        public States State { get; private set; }
        public float WidthOffset { get; set; }
        public float HeightOffset { get; set; }
        public Boolean Visible { get; set; }
        /// <summary>
        /// Enabled is not set in the constructor, so it starts false and the text is painted dark
        /// grey until the host sets it.
        /// </summary>
        public Boolean Enabled { get; set; }
        private PointF _Center;
        /// <summary>
        /// Text whose position is held in _Center; GetStringPosition measures again only when Text
        /// differs from it.
        /// </summary>
        private String _MesuredText;
        
        public QuickButton() 
        {
            _NormalColorTop = Color.FromArgb(230, 230, 230);
            _NormalColorBottom = Color.FromArgb(204, 204, 204);
            _PressedColorTop = Color.FromArgb(235, 165, 116);
            _PressedColorBottom = Color.FromArgb(236, 117, 41);
            _OverColorTop = Color.FromArgb(220, 250, 100);
            _OverColorBottom = Color.FromArgb(255, 216, 66);
            State = States.Normal;
            _ColorTop = _NormalColorTop;
            _ColorBottom = _NormalColorBottom;
            Area = new Rectangle(0, 0, 16, 18);
            ForeColor = Color.Black;
            WidthOffset = 0.0F;
            HeightOffset = 0.0F;
            Visible = true;
        }

        public void Paint(Graphics g)
        {
            if (Visible == true)
            {
                // The 90-degree angle makes the gradient run from _ColorTop at the top edge to
                // _ColorBottom at the bottom edge.
                using (LinearGradientBrush b = new LinearGradientBrush(Area, _ColorTop, _ColorBottom, 90.0F))
                {
                    g.FillRectangle(b, Area);
                }
                // The border is drawn two pixels wide in the top colour of the current state.
                using (Pen p = new Pen(_ColorTop, 2))
                {
                    g.DrawRectangle(p, Area); 
                }
                // Text made only of spaces is not drawn.
                if (Text.Trim() != String.Empty)
                {
                    PointF f = GetStringPosition(g);
                    using (SolidBrush b = new SolidBrush((Enabled == true) ? ForeColor : Color.DarkGray))
                    {
                        g.DrawString(Text, Font, b, f);
                    }
                }
            }
        }

        public void SetState(States Value)
        {
            // A value not matched by any case leaves the colours unchanged, but State is still set
            // to it.
            switch (Value)
            {
                case States.Normal:
                    _ColorTop = _NormalColorTop;
                    _ColorBottom = _NormalColorBottom;
                    break;
                case States.Pressed:
                    _ColorTop = _PressedColorTop;
                    _ColorBottom = _PressedColorBottom;
                    break;
                case States.Over:
                    _ColorTop = _OverColorTop;
                    _ColorBottom = _OverColorBottom;
                    break;
            }
            State = Value;
        }

        public PointF GetStringPosition(Graphics g)
        {
            // The position is cached per text, so changing only Area, Font or the offsets keeps
            // the old position. Area.Width / 2 is integer division: width 17 with text 10 wide
            // gives x = Area.X + 8 - 5 = Area.X + 3, plus WidthOffset.
            if (_MesuredText != Text)
            {
                SizeF Size = g.MeasureString(Text, Font);
                _MesuredText = Text;
                return _Center = new PointF(this.Area.X + ((this.Area.Width / 2) - (Size.Width / 2)) + WidthOffset, this.Area.Y + ((this.Area.Height / 2) - (Size.Height / 2)) + HeightOffset);
            }
            else
            {
                return _Center;
            }
            
        }
    }
}
