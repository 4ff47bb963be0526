/*
 * Asks the user for a cancellation reason. The reasons are loaded from MotivosCancelamentoControl
 * and the list starts with nothing selected. Confirm with no reason chosen marks the combo as
 * required and keeps the dialog open. With a reason chosen, it stores the reason's key in
 * id_motivo_cancelamento and closes with Yes. Cancel closes with Cancel and leaves the id at its
 * default of zero, so callers should read the id only after a Yes.
 */
using System.Drawing;
using System.Windows.Forms;
using blCnhSystem;
using Dialogos;

namespace Processos
{
    /// <summary>
    /// Asks the reason for cancelling a process (id_processo) and gives it back as
    /// id_motivo_cancelamento; answers Yes when confirmed with a reason chosen.
    /// </summary>
    public class dlgCancelamento : Form
    {
        public int id_processo { get; set; }
        public int id_motivo_cancelamento { get; private set; }

        internal NorviTro.CRIARComboBox cmbMotivo;
        internal NorviTro.CRIARButton btnConfirmar;
        internal NorviTro.CRIARButton btnCancelar;

        public dlgCancelamento()
        {
            SuspendLayout();
            Label lblMotivo = new Label { Text = "Motivo do cancelamento", AutoSize = true, Location = new Point(9, 12) };
            cmbMotivo = new NorviTro.CRIARComboBox { Location = new Point(9, 28), Size = new Size(330, 22), Name = "cmbMotivo" };
            btnConfirmar = new NorviTro.CRIARButton { Text = "Confirmar", Location = new Point(9, 62), Size = new Size(89, 23) };
            btnCancelar = new NorviTro.CRIARButton { Text = "Cancelar", Location = new Point(257, 62), Size = new Size(82, 23), DialogResult = DialogResult.Cancel };
            ClientSize = new Size(348, 94);
            Controls.AddRange(new Control[] { lblMotivo, cmbMotivo, btnConfirmar, btnCancelar });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Cancelamento do processo";
            ResumeLayout(false);
            cmbMotivo.Combo.DisplayMember = "Descricao";
            cmbMotivo.Combo.DataSource = new MotivosCancelamentoControl().GetMotivosCancelamento();
            // Without this, data binding would preselect the first reason and Confirm would accept
            // it without the user choosing one.
            cmbMotivo.Combo.SelectedIndex = -1;
            btnConfirmar.Click += delegate
            {
                MotivosCancelamento motivo = cmbMotivo.Combo.SelectedItem as MotivosCancelamento;
                if (motivo == null)
                {
                    cmbMotivo.SetaErro(true, "Campo obrigatório");
                    return;
                }
                id_motivo_cancelamento = motivo.GetPK();
                // Setting DialogResult on a modal form closes it. The caller reads
                // id_motivo_cancelamento only after this point.
                DialogResult = DialogResult.Yes;
            };
            btnCancelar.Click += delegate { DialogResult = DialogResult.Cancel; };
        }
    }
}
