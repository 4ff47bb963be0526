namespace MapaAulasNovo
{
    public class MapContentDragOverEventArgs : MapContentEventArgs
    {
        /// <summary>
        /// Candidate row value, in minutes from the grid start, that the block would move to.
        /// </summary>
        public float NewValuewRow { get; private set; }

        public MapContentDragOverEventArgs(MapContent Mp, float NewValuewRow)
            : base(Mp)
        {
            this.NewValuewRow = NewValuewRow;
            // A move is allowed unless a handler sets this flag. CustomMsg can carry the reason to
            // show.
            this.DragOverDenied = false;
        }
        //Event trata se o objeto pode ser movido para a posição na tela
        public bool DragOverDenied { get; set; }
        public string CustomMsg { get; set; }
    }
}
