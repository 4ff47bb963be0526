/*
 * Event data carrying the single map item an event concerns.
 */
using System;

namespace MapaAulasNovo
{
    public class MapContentEventArgs : EventArgs
    {
        public MapContent Content { get; set; }

        public MapContentEventArgs(MapContent Content)
        {
            this.Content = Content;
        }
    }
}
