/*
 * Describes one grid cell: its drawing Area, its row and column indexes, and how much value each
 * cell step spans. The start and end values are computed from these each time they are read.
 */
using System.Drawing;

namespace MapaAulasNovo
{
    public class MapPosition
    {
        #region Propriedades

        public RectangleF Area { get; set; }

        public int RowIndex { get; set; }
        /// <summary>
        /// Start is index times step and end is start plus one step; e.g. RowValueByPosition 30
        /// with RowIndex 3 gives 90 to 120.
        /// </summary>
        public float RowValueIni { get { return this.RowValueByPosition * Util.Util.ParseFloat(RowIndex); } }
        public float RowValueFin { get { return (this.RowValueIni) + Util.Util.ParseFloat(this.RowValueByPosition); } }

        public int ColumnIndex { get; set; }
        /// <summary>
        /// Columns follow the same rule: step 1 with ColumnIndex 2 gives 2 to 3.
        /// </summary>
        public float ColumnValueIni { get { return this.ColumnValueByPosition * ColumnIndex; } }
        public float ColumnValueFin { get { return this.ColumnValueIni + this.ColumnValueByPosition; } }

        public BackColorInfo BackGroundInfo { get; set; }

        public float RowValueByPosition { get; set; }

        public float ColumnValueByPosition { get; set; }
        #endregion
        #region Criacao
        public MapPosition(RectangleF Area, int RowIndex, int ColumnIndex,
                            float RowValueByPosition, float ColumnValueByPosition)
        {
            this.Area = Area;
            this.RowIndex = RowIndex;
            this.ColumnIndex = ColumnIndex;
            this.RowValueByPosition = RowValueByPosition;
            this.ColumnValueByPosition = ColumnValueByPosition;
        }
        #endregion
    }
}
