/*
 * Builds the editor for one exam attempt on dlgBase: an exam lookup, a masked date, a result
 * combo, a score box and a label for the attempt number. The base form's confirm and cancel
 * buttons are moved below these controls. The lookup, the date and the combo carry Property names
 * (Item, Data, Situacao), and the exam and date are marked as required. The class neither fills
 * the combo nor sets the attempt label's text, so both are left to the code that opens it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Processos
{
    /// <summary>
    /// Editor of one exam attempt of the process: exam item, date taken, result and attempt number.
    /// </summary>
    public class dlgExames : BaseForm.dlgBase
    {
        internal ListaPesquisas.LoaderForeignNew ldrExame;
        internal NorviTro.CRIARMaskEdit mskData;
        internal NorviTro.CRIARComboBox cmbSituacao;
        internal NorviTro.CRIARTextBox txtPontuacao;
        internal NorviTro.CRIARLabel lblTentativa;

        public dlgExames()
        {
            ldrExame = new ListaPesquisas.LoaderForeignNew();
            mskData = new NorviTro.CRIARMaskEdit();
            cmbSituacao = new NorviTro.CRIARComboBox();
            txtPontuacao = new NorviTro.CRIARTextBox();
            lblTentativa = new NorviTro.CRIARLabel();
            // The controls are created before layout is suspended, so only their placement is
            // batched.
            SuspendLayout();
            Label lblExame = new Label { Text = "Exame", AutoSize = true, Location = new Point(9, 30) };
            ldrExame.Location = new Point(9, 46);
            ldrExame.Size = new Size(350, 23);
            ldrExame.Name = "ldrExame";
            ldrExame.Property = "Item";
            ldrExame.Obrigatorio = true;
            Label lblData = new Label { Text = "Data de realização", AutoSize = true, Location = new Point(9, 76) };
            mskData.Location = new Point(9, 92);
            mskData.Size = new Size(90, 22);
            mskData.Name = "mskData";
            mskData.Mascara = "99/99/9999";
            mskData.mTextMaskFormat = MaskFormat.IncludeLiterals;
            mskData.PromptChar = '_';
            // Unlike the date fields in dlgDAE, this one offers a calendar.
            mskData.Calendario = true;
            mskData.Property = "Data";
            mskData.Obrigatorio = true;
            Label lblSituacao = new Label { Text = "Resultado", AutoSize = true, Location = new Point(110, 76) };
            cmbSituacao.Location = new Point(110, 92);
            cmbSituacao.Size = new Size(130, 22);
            cmbSituacao.Name = "cmbSituacao";
            cmbSituacao.Property = "Situacao";
            Label lblPontuacao = new Label { Text = "Pontuação", AutoSize = true, Location = new Point(250, 76) };
            txtPontuacao.Location = new Point(250, 92);
            txtPontuacao.Size = new Size(60, 22);
            txtPontuacao.Name = "txtPontuacao";
            // The score is optional and has no Property, unlike the other three inputs.
            txtPontuacao.Obrigatorio = false;
            // Given only a position and size. Its text is left to the caller.
            lblTentativa.Location = new Point(9, 122);
            lblTentativa.Size = new Size(200, 16);
            btnConcluido.Location = new Point(9, 150);
            btnCancelar.Location = new Point(277, 150);
            ClientSize = new Size(370, 182);
            Controls.AddRange(new Control[] { lblExame, ldrExame, lblData, mskData, lblSituacao, cmbSituacao, lblPontuacao, txtPontuacao, lblTentativa });
            Name = "dlgExames";
            ResumeLayout(false);
        }
    }
}
