using System.Drawing;
using System.Windows.Forms;
using NorviTro;

namespace Processos.Integracoes
{
    /// <summary>
    /// Pre-registration of the process's candidate on the traffic department's portal: payment
    /// type (and slip number when paid at the bank), the page the portal returns, and the group
    /// that confirms the inclusion once that page is shown.
    /// </summary>
    public class dlgInclusaoCandidato : BaseForm.dlgBase
    {
        internal CRIARComboBox cmbTpPag;
        internal CRIARLabel lblNumeroDAE;
        internal CRIARTextBox txtNumDAE;
        internal WebBrowser wbResultado;
        internal TextBox txtResultado;
        internal GroupBox grpConfirmacao;
        internal CRIARButton btnConfirmarInclusao;

        public dlgInclusaoCandidato()
        {
            SuspendLayout();
            Controls.Add(new Label { Text = "Tipo de pagamento", AutoSize = true, Location = new Point(9, 30) });
            cmbTpPag = new CRIARComboBox { Location = new Point(9, 46), Size = new Size(200, 22), Name = "cmbTpPag" };
            lblNumeroDAE = new CRIARLabel { Text = "Número da DAE", Location = new Point(219, 30), Size = new Size(120, 16), Visible = false };
            txtNumDAE = new CRIARTextBox { Location = new Point(219, 46), Size = new Size(150, 22), Name = "txtNumDAE", Obrigatorio = false, Visible = false };
            // Mono's WebBrowser has no engine to draw the page: there its text is shown in its place.
            bool semNavegador = System.Type.GetType("Mono.Runtime") != null;
            wbResultado = new WebBrowser { Location = new Point(9, 76), Size = new Size(560, 300), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, Visible = !semNavegador };
            txtResultado = new TextBox { Location = wbResultado.Location, Size = wbResultado.Size, Anchor = wbResultado.Anchor, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Name = "txtResultado", Visible = semNavegador };
            grpConfirmacao = new GroupBox { Text = "Confirmação", Location = new Point(9, 382), Size = new Size(560, 50), Visible = false, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            btnConfirmarInclusao = new CRIARButton { Text = "Confirmar inclusão", Location = new Point(8, 18), Size = new Size(130, 23) };
            grpConfirmacao.Controls.Add(btnConfirmarInclusao);
            btnConcluido.Text = "Pré-incluir";
            btnConcluido.Location = new Point(9, 440);
            btnCancelar.Location = new Point(487, 440);
            ClientSize = new Size(578, 472);
            Controls.AddRange(new Control[] { cmbTpPag, lblNumeroDAE, txtNumDAE, wbResultado, txtResultado, grpConfirmacao });
            Name = "dlgInclusaoCandidato";
            ResumeLayout(false);
        }
    }
}
