/*
 * Wraps a maintenance record with an Incluir flag so it can serve as a grid row, exposing its
 * description and maintenance item ID as read-only columns.
 */
using System.Windows.Forms;

namespace ControleVeiculos
{
    class LinhaGridManut
    {
        /// <summary>
        /// Incluir and the wrapped record are stored as given.
        /// </summary>
        public LinhaGridManut(bool Incluir, blCnhSystem.VeiculosManutCad obj)
        {
            this.Incluir = Incluir;
            this.Obj = obj;
        }

        public blCnhSystem.VeiculosManutCad Obj { get; set; }
        public bool Incluir { get; set; }

        public string Descricao { get { return Obj.Descricao; } }
        public int IdManut { get { return Obj.IDVeiculosManutencoesItens; } }
    }
}
