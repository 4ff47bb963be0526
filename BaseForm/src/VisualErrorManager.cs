using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLBase;
using NorviTro;

namespace BaseForm
{
    /// <summary>
    /// Shows an object's validation errors on the screen: each field (IControl) whose Property has
    /// an error is marked with its message, and the first of them in tab order gets the focus.
    /// </summary>
    public class VisualErrorManager
    {
        public void AtribuiErros(Control frm, ControlMaster ctl, busMaster obj)
        {
            List<IControl> comErro = new List<IControl>();
            foreach (IControl campo in Campos(frm))
            {
                string prop = campo.GetProperty();
                if (string.IsNullOrEmpty(prop))
                    continue;
                string mensagem;
                bool valido = ctl.Valida(obj, prop, out mensagem);
                campo.SetaErro(!valido, mensagem);
                if (!valido)
                    comErro.Add(campo);
            }
            IControl primeiro = comErro.OrderBy(c => c.Tabindex(), new ComparaTabindex()).FirstOrDefault();
            if (primeiro != null)
                primeiro.Focus();
        }

        public void LimpaErros(Control frm)
        {
            foreach (IControl campo in Campos(frm))
                campo.SetaErro(false, string.Empty);
        }

        /// <summary>The fields inside c (a field's own inner controls are not searched).</summary>
        private static IEnumerable<IControl> Campos(Control c)
        {
            foreach (Control filho in c.Controls)
            {
                if (filho is IControl)
                    yield return (IControl)filho;
                else
                    foreach (IControl campo in Campos(filho))
                        yield return campo;
            }
        }

        /// <summary>Orders tab index paths, e.g. [1, 3] before [2, 0] before [2, 1].</summary>
        private class ComparaTabindex : IComparer<List<int>>
        {
            public int Compare(List<int> a, List<int> b)
            {
                for (int i = 0; i < Math.Min(a.Count, b.Count); i++)
                    if (a[i] != b[i])
                        return a[i].CompareTo(b[i]);
                return a.Count.CompareTo(b.Count);
            }
        }
    }
}
