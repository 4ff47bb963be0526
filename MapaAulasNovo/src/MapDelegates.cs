namespace MapaAulasNovo
{
    // The delegates of ctlMapa's events and callbacks (written from ctlMapa and its callers).

    public delegate void MapContentEventHandler(object sender, MapContentEventArgs e);
    public delegate void MapContentMouseEventHandler(object sender, MapContentMouseEventArgs e);
    public delegate void MapContentDragEventHandler(object sender, MapContentDragEventArgs e);
    public delegate void MapContentDragOverEventHandler(object sender, MapContentDragOverEventArgs e);
    public delegate void MapPositionMouseEventHandler(object sender, MapPositionMouseEventArgs e);
    public delegate void MapPositionDragEventHandler(object sender, MapPositionDragEventArgs e);

    /// <summary>Background of a grid position from its row and column ranges (null: the grid colour).</summary>
    public delegate BackColorInfo delGetBackColorInfo(float RowValueIni, float RowValueFin, float ColumnValueIni, float ColumnValueFin);

    /// <summary>Text shown beside a block being dragged, from the row value under it (or the handler's message).</summary>
    public delegate string delFormatValue(float Value, string CustomMsg);
}
