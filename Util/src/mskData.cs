/*
 * A date-entry text box: a fixed two-two-four digit mask shapes input, key presses drop listed
 * symbols, letters and underscores, and on leaving the control, text that DateTime.Parse rejects
 * is cleared.
 */
using Elegant.Ui;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Util
{
    public class mskData : Elegant.Ui.MaskedTextBox
    {
        private System.ComponentModel.IContainer components;

        public mskData()
        {
            this.Mask = "##/##/####";
            this.Leave += new EventHandler(LeaveCst);
            this.Text = string.Empty;
        }

        /// <summary>
        /// The base handler runs first, so only afterwards are the rejected characters suppressed.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            string charsToIgnore = "'!@¨&*()+=}][{´`~^?|\\;:ºª¹²³£¢¬º¿®½¼»";

            if (charsToIgnore.Contains(e.KeyChar.ToString()))
            {
                // Blanking the character and marking it handled keeps it from being inserted.
                e.KeyChar = '\0';
                e.Handled = true;
                return;
            }
            else if (Char.IsLetter(e.KeyChar))
            {
                e.KeyChar = '\0';
                e.Handled = true;
                return;
            }
            else if (e.KeyChar == '_')
            {
                e.KeyChar = '\0';
                e.Handled = true;
                return;
            }
        }

        public void LeaveCst(object sender, EventArgs e)
        {
            try
            {
                // The parsed value is discarded; only whether parsing succeeds matters, judged by
                // the current culture's date rules.
                DateTime.Parse(this.Text);
            }
            catch
            {
                // Any exception, not just format errors, empties the text.
                this.Text = string.Empty;
            }
        }

        public void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
