/*
 * Event data for a mouse event on a grid cell. It adds to the position the mouse point and a float
 * value for that point relative to the cell.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MapaAulasNovo
{
    public class MapPositionMouseEventArgs : MapPositionEventArgs
    {
        public PointF MousePosition { get; set; }
        public float RelativeValueMousePosition { get; set; }

        public MapPositionMouseEventArgs(PointF MousePosition, MapPosition Position, float RelativeValueMousePosition)
            : base(Position)
        {
            this.MousePosition = MousePosition;
            this.RelativeValueMousePosition = RelativeValueMousePosition;
        }
    }
}
