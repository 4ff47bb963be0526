/*
 * Carries a map item being dragged together with its drag data. ContentToValidation starts null
 * and DropDennied starts false; both are writable, so a handler can fill or flag them.
 */
using System.Windows.Forms;

namespace MapaAulasNovo
{
    public class MapContentDragEventArgs : MapContentEventArgs
    {
        public IDataObject Data { get; set; }
        public MapContent ContentToValidation { get; set; }
        public bool DropDennied { get; set; }

        public MapContentDragEventArgs(MapContent Content, IDataObject Data)
            : base(Content)
        {
            this.Data = Data;
            this.ContentToValidation = null;
            this.DropDennied = false;
        }
    }
}
