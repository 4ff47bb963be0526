/*
 * Event data for a drag over a grid cell. It carries the drag data and a value for the mouse
 * position relative to the cell. ContentToValidation starts null and DropDennied starts false, and
 * a handler can set both.
 */
using System.Windows.Forms;

namespace MapaAulasNovo
{
    public class MapPositionDragEventArgs : MapPositionEventArgs
    {
        public IDataObject Data { get; set; }
        public float RelativeValueMousePosition { get; set; }
        public MapContent ContentToValidation { get; set; }
        public bool DropDennied { get; set; }


        public MapPositionDragEventArgs(MapPosition Position,IDataObject Data,float RelativeValueMousePosition)
            :base(Position)
        {
            this.Data = Data;
            this.RelativeValueMousePosition = RelativeValueMousePosition;
            this.ContentToValidation = null;
            this.DropDennied = false;
        }
    }
}
