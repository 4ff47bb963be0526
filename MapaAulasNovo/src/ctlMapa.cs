/*
 * Draws a grid of positions laid out in rows and columns, each covering a slice of a value range
 * on both axes, with a label cell per row on the left, and places MapContent items on it by their
 * column and row values and spans. AdjustSize rebuilds the cell rectangles from the control size,
 * the row and column counts and the line width; LoadData then maps each item to the cell holding
 * its start values and turns its values into a pixel area. OnPaint draws the grid, the row labels
 * and the enabled items to the screen and to an off-screen bitmap at the same time, and copies
 * that bitmap on later paints until RedrawCustom is set again. Mouse handlers raise click events
 * for the item or cell under the cursor. Drag handlers move an item vertically by changing its row
 * value, and let subscribers deny moves and drops that would overlap. Most property setters re-lay
 * out only after the Load handler has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Util;

namespace MapaAulasNovo
{
    public partial class ctlMapa : UserControl
    {
        /// <summary>
        /// Shared no-wrap format that centres label text both ways; it is built once in the
        /// constructor and used by DrawSingleArea.
        /// </summary>
        private System.Drawing.StringFormat DefaultStringFormat;

        /// <summary>
        /// Total value range across all columns. Divided by the column count, it gives the range
        /// each column covers, so changing it moves every item's pixel area.
        /// </summary>
        private float _MaxValueColumns;
        /// <summary>
        /// Valor maximo das colunas (na horizontal)
        /// </summary>
        public float MaxValueColumns
        {
            get { return _MaxValueColumns; }
            set
            {
                _MaxValueColumns = value;
                // Before the Load handler runs, setters only store the value; the first AdjustSize
                // happens in ctlMapa_Load.
                if (_FullLoaded)
                {
                    AdjustSize();
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Total value range from top to bottom, split evenly over the rows.
        /// </summary>
        private float _MaxValueRows;
        /// <summary>
        /// Valor maximo das linhas (na vertical)
        /// </summary>
        public float MaxValueRows
        {
            get { return _MaxValueRows; }
            set
            {
                _MaxValueRows = value;
                if (_FullLoaded)
                {
                    AdjustSize();
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Counts come straight from the label lists, so adding a label string adds a grid column
        /// or row.
        /// </summary>
        public int QtdColumns
        {
            get { return _Columns.Count; }
        }

        public int QtdRows
        {
            get { return _Rows.Count; }
        }

        /// <summary>
        /// Thickness in pixels of the grid lines. AdjustSize leaves this many pixels between cells,
        /// and CalcContentArest adds it once for each line an item's span crosses.
        /// </summary>
        private int _LineWidth;
        public int LineWidth
        {
            get { return _LineWidth; }
            set
            {
                _LineWidth = value;
                if (_FullLoaded)
                {
                    AdjustSize();
                    this.Refresh();
                }
            }
        }

        private BindingList<string> _Columns;
        public BindingList<string> Columns
        {
            get { return _Columns; }
            set
            {
                _Columns = value ?? new BindingList<string>(); // the designers' saved lists (resources) are not in the repository
                if (_FullLoaded)
                {
                    AdjustSize();
                    this.Refresh();
                }
                // The handler is attached after the list is stored. Lists_ListChanged does not
                // check _FullLoaded, so edits to the list re-lay out the grid even before load.
                _Columns.ListChanged += new ListChangedEventHandler(Lists_ListChanged);
            }
        }

        private BindingList<string> _Rows;
        public BindingList<string> Rows
        {
            get { return _Rows; }

            set
            {
                _Rows = value ?? new BindingList<string>(); // the designers' saved lists (resources) are not in the repository
                if (_FullLoaded)
                {
                    AdjustSize();
                    this.Refresh();
                }
                _Rows.ListChanged += new ListChangedEventHandler(Lists_ListChanged);
            }
        }


        /// <summary>
        /// Width of the row label strip on the left; AdjustSize starts the first column after it.
        /// </summary>
        private int _LabelLineWidth;
        public int LabelLineWidth
        {
            get { return _LabelLineWidth; }
            set
            {
                _LabelLineWidth = value;
                if (_FullLoaded)
                {
                    AdjustSize();
                    this.Refresh();
                }
            }
        }


        /// <summary>
        /// Read by PixelByValueRow and ValueByPixelRow when converting between pixels and row
        /// values; AdjustSize lays out cells with a local header height of zero.
        /// </summary>
        private int _LabelHeaderHeight;
        public int LabelHeaderHeight
        {
            get { return _LabelHeaderHeight; }
            set
            {
                _LabelHeaderHeight = value;
                if (_FullLoaded)
                {
                    AdjustSize();
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Shared by Columns and Rows: any change in either label list rebuilds all cells and
        /// reloads item areas.
        /// </summary>
        private void Lists_ListChanged(object sender, ListChangedEventArgs e)
        {
            AdjustSize();
            this.Refresh();
        }


        /// <summary>
        /// Items placed on the grid; hidden from designer serialization because it holds runtime
        /// data.
        /// </summary>
        private BindingList<MapContent> _lstData;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<MapContent> lstData
        {
            get { return _lstData; }
            set
            {
                _lstData = value;
                _lstData.ListChanged += new ListChangedEventHandler(_lst_ListChanged);
                if (_FullLoaded)
                {
                    // LoadData runs here and again inside AdjustSize; the first pass uses the
                    // cells from the previous layout.
                    LoadData();
                    AdjustSize();
                    this.Refresh();
                }
            }
        }

        private Color _HeadersColor;
        public Color HeadersColor
        {
            get { return _HeadersColor; }
            set
            {
                _HeadersColor = value;
                if (_FullLoaded)
                {
                    // A colour change needs no relayout, only a repaint. RedrawCustom makes
                    // OnPaint redraw instead of copying the old bitmap.
                    RedrawCustom = true;
                    this.Refresh();
                }
            }
        }


        /// <summary>
        /// Background of the row label cells in OnPaint.
        /// </summary>
        private Color _LineHeadersColor;
        public Color LineHeadersColor
        {
            get { return _LineHeadersColor; }
            set
            {
                _LineHeadersColor = value;
                if (_FullLoaded)
                {
                    RedrawCustom = true;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Background of cells without background info; OnPaint builds the default cell brush from
        /// it.
        /// </summary>
        private Color _GridColor;
        public Color GridColor
        {
            get { return _GridColor; }
            set
            {
                _GridColor = value;
                if (_FullLoaded)
                {
                    RedrawCustom = true;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Optional callback that returns background info for each cell from its row and column
        /// value range. It is read only during AdjustSize, so setting it takes effect at the next
        /// relayout.
        /// </summary>
        public delGetBackColorInfo fGetPositionGetBackColorInfo = null;

        /// <summary>
        /// When true and FuncFomartValueFeedBack is set, OnDragOver shows a label near the cursor
        /// with the row value under it.
        /// </summary>
        public bool ShowValueFeedBackOnDragging { get; set; }
        public delFormatValue FuncFomartValueFeedBack { get; set; }
        /// <summary>
        /// When false, drags are checked for overlaps with other items, and a drop that would
        /// overlap can be marked as denied.
        /// </summary>
        public bool AllowOverlapContent { get; set; }

        /// <summary>
        /// Value range covered by one row. Example: MaxValueRows 24 and 8 rows give 3 per row. With
        /// no rows this float division yields infinity, but AdjustSize only uses it when both
        /// counts are positive.
        /// </summary>
        private float RowValueByPosition
        {
            get
            {
                return MaxValueRows / QtdRows;
            }
        }

        private float ColumnValueByPosition
        {
            get
            {
                return MaxValueColumns / QtdColumns;
            }
        }

        /// <summary>
        /// Pixels per column value over the width to the right of the row labels, with grid lines
        /// counted in. The integer width difference is divided as a float.
        /// </summary>
        private float PixelByValueColum
        {
            get
            {
                return (this.Width - _LabelLineWidth) / MaxValueColumns;
            }
        }

        private float PixelByValueRow
        {
            get
            {
                return (this.Height - _LabelHeaderHeight) / MaxValueRows;
            }
        }

        /// <summary>
        /// Row value per pixel, used to turn a vertical pixel offset inside a cell into a row
        /// value. It divides by the whole height below the header, grid lines included, while cell
        /// heights exclude them. Example: MaxValueRows 24 over 480 pixels gives 0.05.
        /// </summary>
        private float ValueByPixelRow
        {
            get
            {
                return MaxValueRows / (this.Height - _LabelHeaderHeight);
            }
        }

        /// <summary>
        /// Set while AdjustSize rebuilds the layout so that OnPaint does not draw a half-built cell
        /// list.
        /// </summary>
        bool _AdjustingSizes = false;
        /// <summary>
        /// Cells in row-major order, rebuilt by every AdjustSize; null until the first one runs.
        /// </summary>
        private List<MapPosition> _MapPositions;
        /// <summary>
        /// Row label rectangles, one per row, drawn with the Rows texts.
        /// </summary>
        private List<RectangleF> _LabelLineCells;
        private List<RectangleF> _LabelHeaderCells;
        /// <summary>
        /// False until ctlMapa_Load runs. Until then most setters and size or item list changes
        /// skip relayout.
        /// </summary>
        private bool _FullLoaded;
        /// <summary>
        /// Pixel size shared by every cell. Integer division leaves any remaining pixels unused at
        /// the right and bottom.
        /// </summary>
        private Size _SizeItem;
        /// <summary>
        /// When true, the next OnPaint redraws everything and rebuilds BufferImage; when false it
        /// just copies BufferImage. OnPaint clears it after redrawing.
        /// </summary>
        private bool RedrawCustom;
        /// <summary>
        /// Full-size copy of the last complete drawing, used so that plain repaints don't have to
        /// redraw.
        /// </summary>
        private Image BufferImage;

        /// <summary>
        /// Fields are set while _FullLoaded is false, so the setters called here only store values
        /// and attach list handlers.
        /// </summary>
        public ctlMapa()
        {
            InitializeComponent();
            RedrawCustom = false;
            AllowOverlapContent = false;

            // These styles route all painting through OnPaint with double buffering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            _FullLoaded = false;

            // Colours default to the control background, so cells and labels blend in until
            // colours are set.
            HeadersColor = LineHeadersColor = GridColor = this.BackColor;
            LineWidth = 1;
            Columns = new BindingList<string>();
            Rows = new BindingList<string>();

            // The field is assigned directly, bypassing the lstData setter and its load branch.
            _lstData = new BindingList<MapContent>(); //Este campo Data vai ter como padrão um Datasource não Nulo
            _lstData.ListChanged += new ListChangedEventHandler(_lst_ListChanged);

            _AdjustingSizes = false;
            _LabelLineWidth = 50;
            _LabelHeaderHeight = 0;

            DefaultStringFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
            DefaultStringFormat.Alignment = System.Drawing.StringAlignment.Center;
            DefaultStringFormat.LineAlignment = System.Drawing.StringAlignment.Center;

            // The feedback label is a child control shown over the grid during drags; AutoSize is
            // off, so its 250 by 12 size stays fixed.
            lblValueFeedBack = new Label();
            this.Controls.Add(lblValueFeedBack);
            lblValueFeedBack.Visible = false;
            lblValueFeedBack.AutoSize = false;
            lblValueFeedBack.Width = 250;
            lblValueFeedBack.Height = 12;

            ShowValueFeedBackOnDragging = true;
        }



        #region Events
        /// <summary>
        /// Raised when dropping onto an item. ContentPreDragDrop runs first and is raised only if
        /// this event has a handler.
        /// </summary>
        public event MapContentDragEventHandler ContentDragDrop;
        public event MapContentDragEventHandler ContentPreDragDrop;
        /// <summary>
        /// EVENTO ACIONADO APÓS SOLTAR UMA POSICAO (VAZIA) COM CONTENT de outra posicao
        /// </summary>
        public event MapPositionDragEventHandler PositionDragDrop;
        /// <summary>
        /// Handlers may set ContentToValidation on the arguments to ask for an overlap check at the
        /// drop point before PositionDragDrop is raised.
        /// </summary>
        public event MapPositionDragEventHandler PositionPreDragDrop;

        /// <summary>
        /// Raised each time a drag moves the dragged item to a new row value.
        /// </summary>
        public event MapContentEventHandler ContentDragOver;
        /// <summary>
        /// Raised during a drag before the item moves; handlers may deny the move or set a message
        /// for the feedback label.
        /// </summary>
        public event MapContentDragOverEventHandler ContentPreDragOver;
        #endregion

        #region Funcoes de Ajuste de Tamanho

        /// <summary>
        /// Recomputes every cell rectangle from the current size, counts and line width, then
        /// re-places the items. With no rows or no columns the cell list is left empty, and OnPaint
        /// draws nothing new.
        /// </summary>
        private void AdjustSize()
        {
            _AdjustingSizes = true;

            _MapPositions = new List<MapPosition>();

            if (QtdRows > 0 && QtdColumns > 0)
            {
                // calcula tamanho dos labels
                int LabelLineWidth = _Rows.Count > 0 ? _LabelLineWidth : 0; int LabelHeaderHeight = 0;

                _SizeItem = new System.Drawing.Size((this.Width - LabelLineWidth - _LineWidth * (QtdColumns + 1)) / QtdColumns, (this.Height - LabelHeaderHeight - _LineWidth * (QtdRows + 2)) / QtdRows);
                //calcula as areas das posicoes
                _MapPositions = new List<MapPosition>();

                // ColWidth and RowHeight are running x and y coordinates, not sizes. y starts two
                // lines down, and x starts after one line and the label strip.
                int ColWidth = LineWidth + LabelLineWidth, RowHeight = LineWidth * 2 + LabelHeaderHeight; ;
                if (LabelLineWidth > 0)
                {
                    //Cria lista de labels das linhas
                    _LabelLineCells = new List<RectangleF>();
                }

                if (LabelHeaderHeight > 0)
                {
                    //Cria lista de labels dos cabeçalhos
                    _LabelHeaderCells = new List<RectangleF>();
                }

                for (int rowindex = 0; rowindex < QtdRows; rowindex++)
                {
                    // x is reset to the first column for each row.
                    ColWidth = LineWidth + LabelLineWidth;
                    for (int colindex = 0; colindex < QtdColumns; colindex++)
                    {
                        // Each cell gets its rectangle, its indices and the value range per row
                        // and per column. Example: with the sizes above the first cell is at (51,
                        // 2) and the second at (154, 2).
                        _MapPositions.Add(new MapPosition(new Rectangle(ColWidth, RowHeight, _SizeItem.Width, _SizeItem.Height), rowindex, colindex, RowValueByPosition, ColumnValueByPosition));
                        // The callback result is stored on the cell just added; DrawSection uses
                        // it to pick the cell's brush.
                        if (fGetPositionGetBackColorInfo != null)
                        {
                            MapPosition MpPos = _MapPositions[_MapPositions.Count - 1];
                            MpPos.BackGroundInfo = fGetPositionGetBackColorInfo(MpPos.RowValueIni, MpPos.RowValueFin, MpPos.ColumnValueIni, MpPos.ColumnValueFin);
                        }

                        // One label cell per row, added on the first column, filling the strip
                        // between the left line and the first cell.
                        if (colindex == 0 && LabelLineWidth > 0)
                        {
                            _LabelLineCells.Add(new Rectangle(LineWidth, RowHeight, LabelLineWidth - LineWidth, _SizeItem.Height));
                        }

                        // Header cells would start with a corner cell over the label strip, then
                        // add one per column; with the local header height of zero this branch
                        // does not run.
                        if (rowindex == 0 && LabelHeaderHeight > 0)
                        {
                            if(_LabelHeaderCells.Count == 0)
                                _LabelHeaderCells.Add(new Rectangle(_LineWidth, _LineWidth, LabelLineWidth, LabelHeaderHeight));
                            _LabelHeaderCells.Add(new Rectangle(ColWidth, _LineWidth, _SizeItem.Width, LabelHeaderHeight ));
                        }

                        // Advance x past the cell and its right-hand line.
                        ColWidth += _SizeItem.Width;
                        ColWidth += _LineWidth;

                    }
                    // Advance y past the row's line and its cell height.
                    RowHeight += _LineWidth;
                    RowHeight += _SizeItem.Height;
                }

                // Items are re-mapped because their pixel areas depend on the new cell rectangles.
                LoadData();
            }

            RedrawCustom = true;
            _AdjustingSizes = false;
        }

        #endregion

        #region Funcoes de Desenho

        /// <summary>
        /// Draws a list of plain rectangles, optionally with text. The first DelayContent areas get
        /// no text, and Content must hold at least Areas.Count minus DelayContent entries.
        /// </summary>
        private void DrawSection(List<RectangleF> Areas, System.Drawing.Graphics gr, SolidBrush BrushBackGround, SolidBrush BrushBorda, Pen LinePen, Graphics grBufferImage, BindingList<string> Content = null, int DelayContent = 0)
        {
            if (Areas != null)
            {
                // RectBorder is passed by value and overwritten inside DrawSingleArea; it only
                // serves as a scratch value.
                System.Drawing.RectangleF RectBorder = new RectangleF(0, 0, 0, 0);
                for (int i = 0; i < Areas.Count; i++)
                {
                    DrawSingleArea(Areas, i, gr, BrushBackGround, BrushBorda, LinePen, grBufferImage, RectBorder, Content, DelayContent);
                }
            }
        }

        /// <summary>
        /// Fills one area, draws its border inset for the line width and, where text applies, its
        /// centred text. Each step runs on both the screen and the buffer bitmap, so the bitmap
        /// matches what is shown.
        /// </summary>
        private void DrawSingleArea(List<RectangleF> Areas, int i, Graphics gr, Brush BrushBackGround, Brush BrushBorda, Pen LinePen, Graphics grBufferImage, RectangleF RectBorder, BindingList<string> Content = null, int DelayContent = 0)
        {
            gr.FillRectangle(BrushBackGround, Areas[i]);
            grBufferImage.FillRectangle(BrushBackGround, Areas[i]);
            if (LineWidth > 0)
            {
                RectBorder = IncluirCsLibImage.GetBorder(Areas[i], LineWidth);
                gr.DrawRectangle(LinePen, RectBorder.X, RectBorder.Y, RectBorder.Width, RectBorder.Height);
                grBufferImage.DrawRectangle(LinePen, RectBorder.X, RectBorder.Y, RectBorder.Width, RectBorder.Height);

            }
            // The text index is i minus DelayContent. Example: with DelayContent 1, area 0 gets no
            // text and area 1 shows Content[0].
            if (i > (DelayContent - 1) && Content != null)
            {
                RectangleF rcf = new RectangleF(Areas[i].X, Areas[i].Y, Areas[i].Width, Areas[i].Height);
                gr.DrawString(Content[i - DelayContent], this.Font, BrushBorda, rcf, DefaultStringFormat);
                grBufferImage.DrawString(Content[i - DelayContent], this.Font, BrushBorda, rcf, DefaultStringFormat);
            }
        }

        /// <summary>
        /// Draws the grid cells, choosing a brush for each cell from its background info; cells get
        /// no text.
        /// </summary>
        private void DrawSection(List<MapPosition> Areas, System.Drawing.Graphics gr, Brush BrushBackGround, SolidBrush BrushBorda, Pen LinePen, Graphics grBufferImage)
        {
            System.Drawing.Brush br;
            List<RectangleF> lstRectF = Areas.Select(p => p.Area).ToList();
            bool HasGradient = false;
            if (Areas != null)
            {
                // One solid brush is recoloured for every single-colour cell instead of creating a
                // new brush each time; it is disposed after the loop.
                SolidBrush brgrid = new SolidBrush(GridColor);
                System.Drawing.RectangleF RectBorder = new RectangleF(0, 0, 0, 0);
                for (int i = 0; i < Areas.Count; i++)
                {
                    if (Areas[i].BackGroundInfo == null)
                    {
                        br = BrushBackGround;
                    }
                    else if (Areas[i].BackGroundInfo.Color1 == Areas[i].BackGroundInfo.Color2)
                    {
                        brgrid.Color = Areas[i].BackGroundInfo.Color1;
                        br = brgrid;
                    }
                    else
                    {
                        // Two different colours give a vertical gradient from Color1 at the top to
                        // Color2 at the bottom of the cell. This brush is created for each such
                        // cell and disposed right after drawing.
                        br = new System.Drawing.Drawing2D.LinearGradientBrush(Areas[i].Area, Areas[i].BackGroundInfo.Color1, Areas[i].BackGroundInfo.Color2, 90);
                        HasGradient = true;
                    }

                    //Funcao que desenha cada posicao
                    DrawSingleArea(lstRectF, i, gr, br, BrushBorda, LinePen, grBufferImage, RectBorder);
                    // Only gradient brushes are disposed here; the caller's brush and brgrid
                    // outlive the loop.
                    if (HasGradient)
                    {
                        br.Dispose();
                        HasGradient = false;
                    }
                }

                brgrid.Dispose();
            }
        }

        #endregion

        #region Funcoes de Carregamento de Dados

        /// <summary>
        /// Maps each item to the first cell whose column and row ranges contain its start values.
        /// The ranges are half-open, so a value on a boundary belongs to the later cell. Items
        /// outside every cell get a null cell and are disabled by LoadSingleData.
        /// </summary>
        private void LoadData()
        {
            if (_lstData != null && _MapPositions != null)
            {
                foreach (MapContent item in _lstData)
                {
                    if (item != null)
                    {
                        MapPosition mpp = _MapPositions.FirstOrDefault(p => p.ColumnValueIni <= item.ValueColumn && p.ColumnValueFin > item.ValueColumn &&
                                                                          p.RowValueIni <= item.ValueRow && p.RowValueFin > item.ValueRow);
                        LoadSingleData(item, mpp);
                    }
                }
            }
            // The next paint redraws fully, because item areas may have changed.
            RedrawCustom = true;
        }

        /// <summary>
        /// Places an item inside the given cell, or disables it. The end values must not exceed the
        /// maxima and the start values must not be negative. Otherwise, or with no cell, the item
        /// gets an empty area at the origin, so hit tests don't find it and OnPaint skips it.
        /// </summary>
        private void LoadSingleData(MapContent item, MapPosition mpp)
        {
            RectangleF NovoAreaHold = new RectangleF(0, 0, 0, 0);
            if (mpp != null && item.ValueColumnFin <= MaxValueColumns && item.ValueRowFin <= MaxValueRows &&
                item.ValueColumn >= 0
                && item.ValueRow >= 0)
            {
                //Subtrai o Valor da Coluna/Linha pelo Valor inicial da posicao
                float ValColDiff = item.ValueColumn - mpp.ColumnValueIni;
                // Offsets are measured from the cell's start values, so the area is computed
                // relative to that cell.
                float ValRowDiff = item.ValueRow - mpp.RowValueIni;
                NovoAreaHold = CalcContentPosition(ValColDiff, ValRowDiff, mpp.Area, item.ValueColumnSpan, item.ValueRowSpan);

                item.AreaHold = NovoAreaHold;
                item.Enabled = true;
                // Removing the handler before adding it keeps exactly one subscription, however
                // many times an item is reloaded.
                item.AppearanceRefreshed -= item_AppearanceRefreshed;
                item.AppearanceRefreshed += item_AppearanceRefreshed;
            }
            else
            {
                item.AreaHold = NovoAreaHold;
                item.Enabled = false;
                item.AppearanceRefreshed -= item_AppearanceRefreshed;
            }
        }

        /// <summary>
        /// Builds the item rectangle: x and y come from the offsets within the cell, width and
        /// height from the spans.
        /// </summary>
        private RectangleF CalcContentPosition(float DiffColumn, float DiffRow, RectangleF Area, float ColumnSpan, float RowSpan)
        {
            return new RectangleF(CalcContentXY(Area.Width, DiffColumn, Area.X, ColumnValueByPosition),
                                  CalcContentXY(Area.Height, DiffRow, Area.Y, RowValueByPosition),
                                  CalcContentArest(Area.Width, ColumnSpan, ColumnValueByPosition),
                                  CalcContentArest(Area.Height, RowSpan, RowValueByPosition));
        }

        /// <summary>
        /// Scales a value offset to pixels within one cell. Example: cell top 42, height 40, range
        /// 2 per cell and offset 1 give 42 + 40 * 0.5 = 62.
        /// </summary>
        private float CalcContentXY(float Arest, float Diff, float Position, float ValueByPosition)
        {
            return Position + (Arest * (Diff / ValueByPosition));
        }

        /// <summary>
        /// Arest is not read. Diff is a pixel offset, multiplied by a value-per-pixel rate and
        /// added to the start value. Example: start 4, rate 0.05 and 40 pixels down give 6.
        /// </summary>
        private float CalcValueByPos(float Arest, float Diff, float ValueIni, float ValueByPosition)
        {
            return ValueIni + (ValueByPosition * Diff);
        }

        /// <summary>
        /// Span in cells times the cell size, plus one line width for every grid line crossed.
        /// Example: height 40, range 2 per cell and span 3 give 1.5 cells, so 60 + 1 * (2 - 1) = 61
        /// pixels.
        /// </summary>
        private float CalcContentArest(float Arest, float Span, float ValueByPosition)
        {
            return (Arest * (Span / ValueByPosition)) + (LineWidth * Util.Util.ParseFloat((Math.Ceiling(Span / ValueByPosition) - 1)));
        }
        #endregion

        #region Eventos Mouse

        //Mapa é o Parent, que contém as posições e os Contents

        /// <summary>
        /// Evento Click que passa os parametros d um Content especifico
        /// </summary>
        public event MapContentMouseEventHandler ContentClick;

        public event MapContentMouseEventHandler ContentDoubleClick;
        public event MapContentMouseEventHandler ContentRightClick;
        /// <summary>
        /// Position events carry the row value at the click point, computed from the pixel offset
        /// inside the cell.
        /// </summary>
        public event MapPositionMouseEventHandler PositionClick;
        public event MapPositionMouseEventHandler PositionDoubleClick;
        public event MapPositionMouseEventHandler PositionRightClick;
        /// <summary>
        /// //Invoca os eventos de mouse de contents ou posicoes
        /// </summary>
        /// <param name="pt">o point correspondente ao click</param>
        /// <param name="DelInvokeContet">o delegate de conteudo</param>
        /// <param name="DelInvokePosition">o delegate de posicao</param>
        private void MouseEventsInvoker(PointF pt, MapContentMouseEventHandler DelInvokeContet, MapPositionMouseEventHandler DelInvokePosition)
        {
            if (_lstData != null)
            {
                // Items take priority over cells. If no item handler is given for this event, a
                // click on an item falls through to the cell beneath it.
                MapContent Em_QueConteudo = _lstData.FirstOrDefault(p => p.AreaHold.Contains(pt)); //Content que Contem o ponto de clique
                if (Em_QueConteudo != null && DelInvokeContet != null)
                {
                    DelInvokeContet(this, new MapContentMouseEventArgs(Em_QueConteudo, pt));
                }
                else
                {
                    MapPosition Em_QuePosicao = _MapPositions.FirstOrDefault(p => p.Area.Contains(pt));  //Posição que Contem o ponto de clique
                    if (Em_QuePosicao != null && DelInvokePosition != null)
                    {
                        // Row value at the click: the cell's start value plus the pixel offset
                        // from its top times ValueByPixelRow.
                        float ValueRow = CalcValueByPos(Em_QuePosicao.Area.Height, pt.Y - Em_QuePosicao.Area.Top, Em_QuePosicao.RowValueIni, ValueByPixelRow);
                        DelInvokePosition(this, new MapPositionMouseEventArgs(pt, Em_QuePosicao, ValueRow));
                    }
                }
            }    
        }

        /// <summary>
        /// Tests where Mc would land if its top were at pixel row PTY inside Position. It returns
        /// the row value there through ValueRow, and the first other item whose current area
        /// intersects that future area, or null.
        /// </summary>
        public MapContent GetContentByIntersection(MapContent Mc, MapPosition Position, int PTY, out float ValueRow)
        {
            // The int is converted to float through its string form.
            float PosI = float.Parse(PTY.ToString());
            ValueRow = CalcValueByPos(Position.Area.Height, PosI - Position.Area.Top, Position.RowValueIni, ValueByPixelRow);

            //Recalcular Posicao e valida
            float ValColDiff = Mc.ValueColumn - Position.ColumnValueIni;
            float ValRowDiff = ValueRow - Position.RowValueIni;
            RectangleF FutureArea = CalcContentPosition(ValColDiff, ValRowDiff, Position.Area, Mc.ValueColumnSpan, Mc.ValueRowSpan);
            // Compares pixel areas rather than values, and excludes Mc itself, since Mc is also in
            // the list.
            MapContent mpi = _lstData.FirstOrDefault(p => p.AreaHold.IntersectsWith(FutureArea) && p != Mc);
            return mpi;
        }
        #endregion 

        #region Funcoes Sobrepostas

        /// <summary>
        /// A font change alters text layout, so cells are rebuilt and repainted; unlike the
        /// setters, this does not wait for _FullLoaded.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustSize();
            this.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Nothing has changed since the last full drawing, so the stored bitmap is copied.
            if (!RedrawCustom && BufferImage != null)
            {
                e.Graphics.DrawImage(BufferImage, 0, 0);
                return;
            }

            // Skipped while a relayout is running or when there are no cells; RedrawCustom then
            // stays set for the next paint.
            if (!_AdjustingSizes && _MapPositions != null && _MapPositions.Count > 0)
            {

                Graphics GrBufferImage = null;
                try
                {
                    Image OldBufferImage = BufferImage;
                    // The new bitmap is created before the old one is disposed, so BufferImage
                    // never refers to a disposed image.
                    BufferImage = new Bitmap(this.Width, this.Height);
                    if (OldBufferImage != null)
                        OldBufferImage.Dispose();
                    GrBufferImage = System.Drawing.Graphics.FromImage(BufferImage);

                    // Drawing order sets the layering: grid first, row labels next and items last,
                    // so items cover the cells.
                    using (Pen LinePen = new Pen(this.ForeColor, this.LineWidth))
                    using (SolidBrush backCelullabel = new SolidBrush(LineHeadersColor))
                    using (SolidBrush backGD = new SolidBrush(GridColor))
                    using (SolidBrush borda = new SolidBrush(this.ForeColor))
                    {
                        //Desenha o GRID
                        DrawSection(_MapPositions, e.Graphics, backGD, borda, LinePen, GrBufferImage);

                        //Desenha os Labels do GRID (Linha)
                        DrawSection(_LabelLineCells, e.Graphics, backCelullabel, borda, LinePen, GrBufferImage, Rows);

                        //Desenha cada conteudo no gride
                        if (lstData != null)
                        {
                            foreach (MapContent item in lstData)
                            {
                                if (item.Enabled)
                                {
                                    // Each enabled item draws itself twice, once to the screen and
                                    // once to the bitmap.
                                    item.Draw(e.Graphics, this.Font);
                                    item.Draw(GrBufferImage, this.Font);
                                }
                            }
                        }
                    }
                }
                catch { }
                finally
                {
                    if (GrBufferImage != null)
                        GrBufferImage.Dispose();
                    // RedrawCustom is cleared even after a swallowed exception, so later paints
                    // copy whatever the bitmap holds until something sets it again.
                    RedrawCustom = false;
                }
            }
        }

        /// <summary>
        /// The left and right buttons map to the click and right-click events; other buttons raise
        /// nothing.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)
            {
                MouseEventsInvoker(new PointF(e.X, e.Y), ContentClick, PositionClick);
            }
            else if (e.Button == MouseButtons.Right)
            {
                MouseEventsInvoker(new PointF(e.X, e.Y), ContentRightClick, PositionRightClick);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // Double clicks are raised for any button.
            MouseEventsInvoker(new PointF(e.X, e.Y), ContentDoubleClick, PositionDoubleClick);
        }

        /// <summary>
        /// Raised when a left-button drag of an item begins, before DoDragDrop.
        /// </summary>
        public event MapContentEventHandler ContentDragStart;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Any mouse move with the left button held over an item starts a drag.
            if (e.Button == MouseButtons.Left)
            {
                Point pt = new Point(e.X, e.Y);
                MapContent content = _lstData.FirstOrDefault((MapContent x) => x.AreaHold.Contains(pt));
                if (content != null)
                {
                    // Grab offset: the pixels from the item's top to the cursor. It is sent with
                    // the item so OnDragOver can keep the item's top the same distance above the
                    // cursor.
                    int PosInMouse = (int)Math.Round(pt.Y - content.AreaHold.Top, 0);
                    if (ContentDragStart != null)
                        ContentDragStart(this, new MapContentEventArgs(content)); //Avisa que um conteudo iniciou o drag drop

                    // DoDragDrop returns only after the drag ends, so the reset below runs once
                    // per drag.
                    DoDragDrop(new object[] { content, PosInMouse }, DragDropEffects.Move);//Inicia o Drog drop independente de onde o mouse estiver no conteudo
                    // Zeroed so that the next OnDragEnter captures the original values of the next
                    // dragged item.
                    columnValueIniDragEnter = columnValueFinDragEnter = rowValueIniDragEnter = rowValueFinDragEnter = 0;
                }
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            // Drop coordinates arrive in screen space and are converted to client space before hit
            // testing; an item under the point takes priority over a cell.
            Point pt = this.PointToClient(new Point(drgevent.X, drgevent.Y));
            MapContent Mc = _lstData.FirstOrDefault((MapContent x) => x.AreaHold.Contains(pt));
            MapPosition Mp = _MapPositions.FirstOrDefault(p => p.Area.Contains(pt));

            if (Mc != null && ContentDragDrop != null)
            {
                MapContentDragEventArgs eMenu = new MapContentDragEventArgs(Mc, drgevent.Data);
                if (ContentPreDragDrop != null)
                {
                    ContentPreDragDrop(this, eMenu);
                    // When a pre-drop handler names an item to validate and overlaps are not
                    // allowed, the drop is denied and the item under the drop point gets back the
                    // values captured in OnDragEnter.
                    if (eMenu.ContentToValidation != null && !AllowOverlapContent)
                    {
                        eMenu.DropDennied = true;
                        Mc.ValueColumn = columnValueIniDragEnter;
                        Mc.ValueColumnFin = columnValueFinDragEnter;
                        Mc.ValueRow = rowValueIniDragEnter;
                        Mc.ValueRowFin = rowValueFinDragEnter;
                        LoadData();
                        this.Refresh();
                    }
                }
                // Raised whether or not the drop was denied; handlers read DropDennied.
                ContentDragDrop(this, eMenu);
                columnValueIniDragEnter = columnValueFinDragEnter = rowValueIniDragEnter = rowValueFinDragEnter = 0;
                this.Refresh();
            }
            else if (Mp != null && PositionDragDrop != null)
            {
                // The row value at the drop point inside the cell is passed with the event.
                MapPositionDragEventArgs eMenu = new MapPositionDragEventArgs(Mp, drgevent.Data, CalcValueByPos(Mp.Area.Height, pt.Y - Mp.Area.Top, Mp.RowValueIni, ValueByPixelRow));
                if (PositionPreDragDrop != null)
                {
                    PositionPreDragDrop(this, eMenu);
                    if (eMenu.ContentToValidation != null && !AllowOverlapContent)
                    {
                        float ValueRow;
                        // Checked with the raw drop point, not shifted by the grab offset.
                        if (GetContentByIntersection(eMenu.ContentToValidation, Mp, pt.Y, out ValueRow) != null)
                            eMenu.DropDennied = true;
                    }
                }
                PositionDragDrop(this, eMenu);
            }

            lblValueFeedBack.Visible = false;
        }

        /// <summary>
        /// Values of the dragged item when it first entered the control; all four at zero means
        /// they are not yet captured for this drag.
        /// </summary>
        private float columnValueIniDragEnter;
        private float columnValueFinDragEnter;
        private float rowValueIniDragEnter;
        private float rowValueFinDragEnter;

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);

            // An object array in the first format is the item drag started in OnMouseMove; any
            // other data is treated as external and offered as a copy.
            if (drgevent.Data.GetData(drgevent.Data.GetFormats()[0]) is object[])
            {
                // Captured only once per drag, so leaving and re-entering does not replace the
                // original values with ones OnDragOver has changed.
                if (columnValueIniDragEnter == 0 && columnValueFinDragEnter == 0 && rowValueIniDragEnter == 0 && rowValueFinDragEnter == 0)
                {
                    columnValueIniDragEnter = ((MapContent)((object[])drgevent.Data.GetData(drgevent.Data.GetFormats()[0]))[0]).ValueColumn;
                    columnValueFinDragEnter = ((MapContent)((object[])drgevent.Data.GetData(drgevent.Data.GetFormats()[0]))[0]).ValueColumnFin;
                    rowValueIniDragEnter = ((MapContent)((object[])drgevent.Data.GetData(drgevent.Data.GetFormats()[0]))[0]).ValueRow;
                    rowValueFinDragEnter = ((MapContent)((object[])drgevent.Data.GetData(drgevent.Data.GetFormats()[0]))[0]).ValueRowFin;
                }
                drgevent.Effect = DragDropEffects.Move;
            }
            else
                drgevent.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Created in the constructor; shows the row value near the cursor during drags.
        /// </summary>
        Label lblValueFeedBack;
        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            lblValueFeedBack.Visible = false;
        }

        /// <summary>
        /// For an item drag with overlaps not allowed, moves the item live to the row under its
        /// shifted top, but only if no other item's area would be hit. It then sets the drag effect
        /// and updates the feedback label.
        /// </summary>
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            //Informa onde esta sendo enviado o controle
            Point pt = this.PointToClient(new Point(drgevent.X, drgevent.Y));

            //Pega a posicao do mouse e informa em tela
            bool Exists = true;
            string CustomMsg = string.Empty;
            MapPosition PosicaoFinaldoMouse = _MapPositions.FirstOrDefault(p => p.Area.Contains(pt));
            if (drgevent.Data.GetData(drgevent.Data.GetFormats()[0]) is object[] && !AllowOverlapContent)
            {
                object[] arrObjs = (object[])drgevent.Data.GetData(drgevent.Data.GetFormats()[0]);
                MapContent Conteudo = ((MapContent)arrObjs[0]);
                float ValueRow;
                MapContent Mc = null;
                int PosInMouse = (int)arrObjs[1];
                // Shift up by the grab offset, so pt is where the item's top would be.
                pt = new Point(pt.X, pt.Y - PosInMouse);
                if (PosicaoFinaldoMouse != null)
                {
                    Mc = GetContentByIntersection(Conteudo, PosicaoFinaldoMouse, pt.Y, out ValueRow);
                    MapContentDragOverEventArgs eMenu = new MapContentDragOverEventArgs(Conteudo, ValueRow);
                    if (ContentPreDragOver != null)
                        ContentPreDragOver(this, eMenu);
                    CustomMsg = eMenu.CustomMsg;

                    // When a handler denies the move or the top lies above the cell start, nothing
                    // moves, and the item is re-placed against the cell under its top with its
                    // current values.
                    if (eMenu.DragOverDenied || ValueRow < 0)
                    {
                        drgevent.Effect = DragDropEffects.None;
                        MapPosition PosicaoOriginalMouse = _MapPositions.FirstOrDefault(p => p.Area.Contains(pt));
                        if (PosicaoOriginalMouse != null)
                            LoadSingleData(Conteudo, PosicaoOriginalMouse);
                        this.Refresh();
                    }
                    else
                    {
                        if (Mc == null)
                        {
                            drgevent.Effect = DragDropEffects.Move;
                            // The row span is read before ValueRow changes and the end is set from
                            // it, so the item keeps its length. Example: an item from 4 to 6 moved
                            // to row value 5 becomes 5 to 7.
                            float D_ValueRowSpan = Conteudo.ValueRowSpan;
                            Conteudo.ValueRow = ValueRow;
                            Conteudo.ValueRowFin = Conteudo.ValueRow + D_ValueRowSpan;
                            LoadSingleData(Conteudo, PosicaoFinaldoMouse);
                            RedrawCustom = true;
                            this.Refresh();
                            if (ContentDragOver != null)
                                ContentDragOver(this, new MapContentEventArgs(Conteudo));
                        }
                        // The effect is turned off if another item would be hit or the item's
                        // column lies outside the cell's column range. Exists is cleared only in
                        // the overlap case, which leaves the feedback label as it was.
                        if (PosicaoFinaldoMouse == null || Mc != null || Conteudo.ValueColumn < PosicaoFinaldoMouse.ColumnValueIni || Conteudo.ValueColumn >= PosicaoFinaldoMouse.ColumnValueFin)
                        {
                            drgevent.Effect = DragDropEffects.None;
                            if (PosicaoFinaldoMouse == null || Mc != null)
                                Exists = false;
                        }
                    }
                }
                else
                    drgevent.Effect = DragDropEffects.None;
            }
            // The | operator binds tighter than &&, so the label is updated when feedback is
            // enabled and either the data is external or Exists is still true.
            if ((ShowValueFeedBackOnDragging && FuncFomartValueFeedBack != null) && (!(drgevent.Data.GetData(drgevent.Data.GetFormats()[0]) is object[])) | Exists)
            {
                // Placed 10 pixels right of and 30 pixels below pt, which for item drags is the
                // shifted top.
                lblValueFeedBack.Left = pt.X + 10;
                lblValueFeedBack.Top = pt.Y + 30;

                if (PosicaoFinaldoMouse != null)
                {
                    // The value is computed at pt inside the cell under the raw cursor; the
                    // formatter receives it with any message from ContentPreDragOver.
                    float ValueRow = CalcValueByPos(PosicaoFinaldoMouse.Area.Height, pt.Y - PosicaoFinaldoMouse.Area.Top, PosicaoFinaldoMouse.RowValueIni, ValueByPixelRow);
                    lblValueFeedBack.Text = FuncFomartValueFeedBack(ValueRow, CustomMsg);
                    // A fixed message replaces the value when the drop would do nothing.
                    if (drgevent.Effect == DragDropEffects.None)
                        lblValueFeedBack.Text = "Não será gravado";
                    lblValueFeedBack.Visible = true;
                }
                else
                    lblValueFeedBack.Visible = false;
            }
        }

        /// <summary>
        /// The first layout happens here, once the control has its final size; only after it do the
        /// setters and the item list re-lay out.
        /// </summary>
        private void ctlMapa_Load(object sender, EventArgs e)
        {
            AdjustSize();
            _FullLoaded = true;
        }

        /// <summary>
        /// A resize rebuilds all cell rectangles, since cell sizes derive from Width and Height.
        /// </summary>
        private void ctlMapa_SizeChanged(object sender, EventArgs e)
        {
            if (_FullLoaded)
            {
                AdjustSize();
                this.Refresh();
            }
        }

        #endregion

        #region Events Implementations

        /// <summary>
        /// Item list edits re-place items; AdjustSize also rebuilds the cells and calls LoadData
        /// again.
        /// </summary>
        private void _lst_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_FullLoaded)
            {
                LoadData();
                AdjustSize();
                this.Refresh();
            }
        }

        /// <summary>
        /// An item changed its look. Only its area, rounded up, is invalidated, and Update paints
        /// it at once; RedrawCustom makes OnPaint rebuild the full bitmap instead of copying the
        /// old one.
        /// </summary>
        private void item_AppearanceRefreshed(object sender, EventArgs e)
        {
            if (_FullLoaded)
            {
                MapContent mpc = (MapContent)sender;
                RedrawCustom = true;
                this.Invalidate(new Rectangle((int)Math.Ceiling(mpc.AreaHold.X), (int)Math.Ceiling(mpc.AreaHold.Y), (int)Math.Ceiling(mpc.AreaHold.Width), (int)Math.Ceiling(mpc.AreaHold.Height)));
                this.Update();
            }    
        }

        /// <summary>
        /// True when another item with exactly the same column value overlaps mapc's row range.
        /// Bounds are inclusive, so touching ends count: p from 2 to 4 and mapc from 4 to 6
        /// intersect, because 4 lies within 2 to 4. The third test catches mapc enclosing p.
        /// </summary>
        internal bool ExisteContentsIntersection(MapContent mapc)
        {
            return lstData.Any(p => p.ValueColumn == mapc.ValueColumn && p != mapc //Não considera o de busca
                                 && ((mapc.ValueRow >= p.ValueRow && mapc.ValueRow <= p.ValueRowFin) || (mapc.ValueRowFin >= p.ValueRow && mapc.ValueRowFin <= p.ValueRowFin)
                                     || (mapc.ValueRow <= p.ValueRow && mapc.ValueRowFin >= p.ValueRowFin)));
        }
        #endregion
    }
}
