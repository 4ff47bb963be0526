/*
 * The parts are built in code: each button shifts CurrentDate by DaysByBarChange, and the
 * CurrentDate setter rewrites the label and raises OnDateChanged only when the date really
 * differs. CurrentDateLabel rewrites the text too, but raises nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MapaAulasNovo
{
    /// <summary>
    /// Shows the date a map is on ("CurrentDateLabel dd/MM/yyyy") with buttons that move it back or
    /// forward by DaysByBarChange days (a week in the lesson map, a day in the grid view). Every
    /// change of CurrentDate raises OnDateChanged, which the screens use to reload.
    /// </summary>
    public class SliderDate : UserControl
    {
        private readonly Label lblData;
        private readonly Button btnAnterior;
        private readonly Button btnProxima;
        /// <summary>
        /// Starts as DateTime.MinValue, which MostraData treats as no date.
        /// </summary>
        private DateTime _CurrentDate;
        private string _CurrentDateLabel = string.Empty;

        public event EventHandler OnDateChanged;

        public int DaysByBarChange { get; set; }

        public SliderDate()
        {
            // The handlers read this value at click time, so changing it later changes the step of
            // every following click.
            DaysByBarChange = 7;
            Size = new Size(271, 90);
            lblData = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Arial", 9F, FontStyle.Bold) };
            btnAnterior = new Button { Text = "Anterior", Size = new Size(90, 25), Location = new Point(10, 50) };
            // Anchored right so it stays at the right edge when the control is widened.
            btnProxima = new Button { Text = "Próxima", Size = new Size(90, 25), Location = new Point(170, 50), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // AddDays throws when the result leaves the DateTime range, as going back from
            // MinValue does.
            btnAnterior.Click += delegate { CurrentDate = CurrentDate.AddDays(-DaysByBarChange); };
            btnProxima.Click += delegate { CurrentDate = CurrentDate.AddDays(DaysByBarChange); };
            Controls.AddRange(new Control[] { btnAnterior, btnProxima, lblData });
        }

        public DateTime CurrentDate
        {
            get { return _CurrentDate; }
            set
            {
                // Assigning the date already shown fires nothing, so screens do not reload twice
                // for one date.
                if (_CurrentDate == value)
                    return;
                _CurrentDate = value;
                MostraData();
                if (OnDateChanged != null)
                    OnDateChanged(this, EventArgs.Empty);
            }
        }

        public string CurrentDateLabel
        {
            get { return _CurrentDateLabel; }
            set { _CurrentDateLabel = value; MostraData(); }
        }

        public string PreviousDateLabel
        {
            get { return btnAnterior.Text; }
            set { btnAnterior.Text = value; }
        }

        public string NextDateLabel
        {
            get { return btnProxima.Text; }
            set { btnProxima.Text = value; }
        }

        private void MostraData()
        {
            // With no date the label text is followed by a single space; otherwise the date
            // follows it as dd/MM/yyyy.
            lblData.Text = _CurrentDateLabel + " " + (_CurrentDate == DateTime.MinValue ? string.Empty : _CurrentDate.ToString("dd/MM/yyyy"));
        }
    }
}
