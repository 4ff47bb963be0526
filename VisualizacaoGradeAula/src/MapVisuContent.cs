using System;
using System.Drawing;
using blCnhSystem;
using MapaAulasNovo;

namespace VisualizacaoGradeAula
{
    /// <summary>
    /// A practical lesson on the day view: drawn as in the practical map, but placed in its
    /// vehicle's column (the day view has one column per vehicle, not one per day) and coloured
    /// by this screen's legend: lesson held, occupied (with students) or free.
    /// </summary>
    public class MapVisuContent : MapaPraticoContent
    {
        /// <param name="Data">The lesson's day (the base takes it from objData).</param>
        /// <param name="DtInicioDia">The shown day at the grid's first hour (row value 0).</param>
        /// <param name="Coluna">Index of the lesson's vehicle among the day's columns.</param>
        public MapVisuContent(MapasAulasPratico objData, Aulas objAula, DateTime Data, DateTime DtInicioDia, DateTime DtAtual, int Coluna)
            : base(objData, objAula, DtInicioDia, 1, DtAtual)
        {
            this.ValueColumn = Coluna;
            this.ValueColumnFin = Coluna + 1;
        }

        public override Color GetBackGroundColorByLegenda()
        {
            if (objAula != null && objAula.IDAulas > 0 && objAula.DataHoraFechamento != DateTime.MinValue)
                return Color.FromArgb(180, 85, 107, 47);
            return objData.mpAlunos.Count > 0 ? Color.FromArgb(180, 106, 173, 255) : Color.FromArgb(180, 255, 255, 255);
        }
    }
}
