/*
 * Wraps an optional-item record with an Incluir flag so it can serve as a grid row. ToLinhagrid
 * builds these rows and marks each optional already linked to the vehicle.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ControleVeiculos
{
    class LinhaGridOpc
    {
        public LinhaGridOpc(bool Incluir, blCnhSystem.VeiculosOpcCad obj)
        {
            this.Incluir = Incluir;
            this.Obj = obj;
        }

        public blCnhSystem.VeiculosOpcCad Obj { get; set; }
        public bool Incluir { get; set; }

        public string Descricao { get { return Obj.Descricao; } }
        public int IdOpc { get { return Obj.IDOpcionaisVeiculos; } }
        /// <summary>
        /// Returns one row per input item, in input order; an empty list gives an empty result.
        /// </summary>
        public static List<LinhaGridOpc> ToLinhagrid(List<blCnhSystem.VeiculosOpcCad> lst, int IdVeiculo)
        {
            List<LinhaGridOpc> LG = new List<LinhaGridOpc>();

            blCnhSystem.VeiculosOpcionaisControl con = new blCnhSystem.VeiculosOpcionaisControl();
            bool Incluir;
            foreach (blCnhSystem.VeiculosOpcCad obj in lst)
            {
                // With IdVeiculo 0, the && short-circuits, so ExisteOpcionalVeiculo is not called
                // and every row is unchecked.
                Incluir = (IdVeiculo != 0 && con.ExisteOpcionalVeiculo(IdVeiculo, obj.IDOpcionaisVeiculos));
                LG.Add(new LinhaGridOpc(Incluir, obj));
            }

            return LG;
        }
    }
}
