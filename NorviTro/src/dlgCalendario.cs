/*
 * Borderless date picker that closes on Escape, on Fechar, on a picked date, or on Hoje after
 * selecting today.
 */
using System;
using System.Windows.Forms;

namespace NorviTro
{
    public partial class dlgCalendario : Form
    {
        public DateTime? Data
        {
            // Never null: it wraps SelectionStart, so closing with Escape or Fechar still returns
            // the calendar's current selection.
            get { return new DateTime?(clnPadrao.SelectionStart); }
        }

        public dlgCalendario()
        {
            InitializeComponent();
        }

        private void dlgCalendario_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void clnPadrao_NoneButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHoje_Click(object sender, EventArgs e)
        {
            clnPadrao.SelectionStart = clnPadrao.TodayDate;
            this.Close();
        }

        private void clnPadrao_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (clnPadrao.SelectionStart != DateTime.MinValue)
                this.Close();
        }
    }
}
