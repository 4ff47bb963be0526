/*
 * Event data that pairs a map item with a mouse position in float coordinates; the item also goes
 * to the base constructor.
 */
using System.Drawing;

namespace MapaAulasNovo
{
    public class MapContentMouseEventArgs : MapContentEventArgs
    {
        public PointF MousePosition { get; set; }

        public MapContentMouseEventArgs(MapContent Content, PointF MousePosition)
            : base(Content)
        {
            this.Content = Content;
            this.MousePosition = MousePosition;
        }
    }
}
