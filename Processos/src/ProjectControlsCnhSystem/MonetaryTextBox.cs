using System;
using System.Drawing;
using System.Globalization;
using NorviTro;

namespace ProjectControlsCnhSystem
{
    /// <summary>
    /// Money field of the screens: a CRIARTextBox whose text is the amount with two decimals
    /// (current culture) and whose Valor is that amount; ValueChanged follows every change of it.
    /// </summary>
    public class MonetaryTextBox : CRIARTextBox
    {
        public event EventHandler ValueChanged;

        private double _valor;

        public MonetaryTextBox()
        {
            txtChanged += delegate (object s, EventArgs e)
            {
                double v;
                _valor = double.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out v) ? v : 0;
                if (ValueChanged != null)
                    ValueChanged(this, e);
            };
        }

        public double Valor
        {
            get { return _valor; }
            set { Text = value.ToString("N2", CultureInfo.CurrentCulture); }
        }

        public string ScreenTip { get; set; }
        public Color TextColor { get; set; }

        public bool ReadOnly
        {
            get { return isReadOnly; }
            set { isReadOnly = value; }
        }

        public int TamanhoMaximo
        {
            get { return MaxLength; }
            set { MaxLength = value; }
        }
    }
}
