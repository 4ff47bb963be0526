/*
 * Event data carrying the grid cell, a MapPosition, that an event concerns.
 */
using System;

namespace MapaAulasNovo
{
    public class MapPositionEventArgs : EventArgs
    {
        public MapPosition Position{ get; set; }
        
        public MapPositionEventArgs(MapPosition Position)
        {
            this.Position = Position;
        }
    }
}
