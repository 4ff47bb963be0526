/*
 * A dialog for choosing a rotation angle: either a preset (45, 90 or 180) from the radio buttons
 * or a typed value when "Outro" is checked. The Girar button reads the choice into Angulo, checks
 * its range and closes with OK. The text box is enabled only while "Outro" is checked. Its key
 * filter drops letters and listed symbols, and leaving it with unparseable text resets it to "0".
 */
using System;
using System.Windows.Forms;
using BaseForm;

namespace CsLibImag
{
    /// <summary>
    /// implementação da composição do formulário de girar imagem.
    /// <example>
    /// Exemplo de como utilizar:
    /// <code>
    /// // Cria um novo dialogo
    /// dlgGirar frm = new dlgGirar();
    /// // Mostra o diálogo
    /// if (frm.ShowDialog(this) == DialogResult.OK)
    /// {
    ///    // Recebe os valores digitados
    ///    MessageBox.Show(frm.Angulo.ToString());
    /// }
    /// </code>
    /// </example>
    /// </summary>
    public partial class dlgGirar : frmBaseSemRibbon
    {
        double _Angulo;
        /// <summary>inicializa uma nova instância da classe dlgGirar</summary>
        public dlgGirar()
        {
            InitializeComponent();
            rdb45.Focus();
            grpGrau.Focus();
        }

        /// <summary>obtém ou define ângulo</summary>
        public double Angulo
        {
            get { return _Angulo; }
            set { _Angulo = value; }
        }

        private void btnGirar_Click(object sender, EventArgs e)
        {
            try
            {
                double Grau = 0;
                // Only the custom branch can throw, because double.Parse fails on empty or
                // non-numeric text; the catch below handles that.
                if (rdb45.Checked)
                    Grau = 45;
                else if (rdb90.Checked)
                    Grau = 90;
                else if (rdb180.Checked)
                    Grau = 180;
                else
                    Grau = double.Parse(txtCustomGrau.Text);

                _Angulo = Grau;
                // The bounds are inclusive, so 360 and -360 pass and 400 is rejected. Only a
                // custom value can fail, since the presets are all in range.
                if (_Angulo > 360 || _Angulo < -360)
                {
                    MessageBox.Show("O angulo deve estar entre -360º e 360º", "Atenção!");
                    txtCustomGrau.SelectAll();
                    txtCustomGrau.Focus();
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception)
            {
                // On bad input the dialog stays open and DialogResult is left unset.
                MessageBox.Show(this, "Incorrect values are entered", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); ;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Cancel;
        }

        private void rdbOutro_CheckedChanged(object sender, EventArgs e)
        {
            txtCustomGrau.Enabled = rdbOutro.Checked;
        }

        private void txtCustomGrau_Leave(object sender, EventArgs e)
        {
            try
            {
                // The parse only tests the text, and its result is discarded.
                double a = double.Parse(txtCustomGrau.Text);
            }
            catch
            {
                txtCustomGrau.Text = "0";
            }
        }

        private void txtCustomGrau_KeyPress(object sender, KeyPressEventArgs e)
        {
            string bloqueados = "'!@¨&*()+=}][{´`~^?|\\;:ºª¹²³£¢¬º¿®½¼»";
            if (bloqueados.Contains(e.KeyChar.ToString()))
            {
                // Clearing KeyChar and setting Handled keeps the character out of the box.
                e.KeyChar = (char)0;
                e.Handled = true;
            }
            else if (Char.IsLetter(e.KeyChar))
            {
                e.KeyChar = (char)0;
                e.Handled = true;
            }
            else if (e.KeyChar == '_')
            {
                e.KeyChar = (char)0;
                e.Handled = true;
            }
            else
                base.OnKeyPress(e);
        }
    }
}
