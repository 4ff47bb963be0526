using System;
using System.Drawing;
using System.Windows.Forms;
using BaseForm;

namespace UtilCNHSystem
{
    /// <summary>
    /// Observações de um item do mapa (exame): o texto editado volta em Observacoes quando o
    /// usuário conclui.
    /// </summary>
    public class dlgObservacoesMapa : dlgBase
    {
        private readonly int _id;
        private TextBox txtObservacoes;

        /// <param name="id">Item a que as observações pertencem (0 quando ainda não gravado).</param>
        /// <param name="observacoes">Texto atual.</param>
        public dlgObservacoesMapa(int id, string observacoes)
        {
            _id = id;
            txtObservacoes = new TextBox
            {
                Multiline = true,
                ScrollBars = ScrollBars.Vertical,
                Location = new Point(12, 32),
                Size = new Size(346, 88),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Text = observacoes ?? ""
            };
            Controls.Add(txtObservacoes);
            Text = "Observações";
            lblAcao.Text = "Observações";
            btnConcluido.Click += btnConcluido_Click;
        }

        public string Observacoes { get; private set; }

        private void btnConcluido_Click(object sender, EventArgs e)
        {
            Observacoes = txtObservacoes.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
