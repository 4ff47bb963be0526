using System.Drawing;
using System.Windows.Forms;

namespace NorviTro
{
    /// <summary>
    /// Message laid over a control while work runs ("Carregando...", "Salvando..."): ShowLoading
    /// puts it centred on the control, HideLoading (or Hide) takes it away.
    /// </summary>
    public class Loading : Label
    {
        private static readonly string[] Textos = { "Carregando", "Aguarde", "Salvando", "Gerando", "Processando", "Cancelando", "Enviando" };

        public Loading(LoadingType tipo)
        {
            Text = Textos[(int)tipo] + "...";
            AutoSize = false;
            Size = new Size(160, 40);
            TextAlign = ContentAlignment.MiddleCenter;
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
            Font = new Font(Font, FontStyle.Bold);
        }

        public static Loading ShowLoading(Control parent, LoadingType tipo)
        {
            Loading ldg = new Loading(tipo);
            ldg.Location = new Point((parent.ClientSize.Width - ldg.Width) / 2, (parent.ClientSize.Height - ldg.Height) / 2);
            ldg.Anchor = AnchorStyles.None;
            parent.Controls.Add(ldg);
            ldg.BringToFront();
            // Painted at once, since the caller usually starts its work right away.
            ldg.Refresh();
            return ldg;
        }

        public static void HideLoading(Loading ldg)
        {
            ldg.Hide();
            if (ldg.Parent != null)
                ldg.Parent.Controls.Remove(ldg);
            ldg.Dispose();
        }
    }
}
