/*
 * Paints one voucher card as a bordered Windows Forms control, drawing text lines centered
 * horizontally and stacked from top to bottom. The constructor stores a data row, an optional name
 * and a print timestamp, and builds three fonts from the control's font family. OnPaint writes the
 * row's "nome", "end_completo" and "municipio" columns, then a fixed heading and the emission
 * date. Each line is drawn through EscreveStringCentralizada, which returns the Y just below the
 * text; adding 2 to it gives the next line's top. The property setters only store values and do
 * not request a repaint.
 */
namespace RelValeAula
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Util;

    public class ItemValeAula : UserControl
    {
        private string _Nome;
        private DataRow _Dr;
        /// <summary>
        /// Bold 12.5 pt font for the title lines, built in the constructor from the control's own
        /// font family.
        /// </summary>
        private Font FtTopo;
        /// <summary>
        /// Regular 9.75 pt font for the address, city and emission-date lines.
        /// </summary>
        private Font FtDefaul;
        /// <summary>
        /// Bold 14.25 pt font, used only for the fixed heading.
        /// </summary>
        private Font FtDestaque;
        private DateTime _DtImpressao;
        private IContainer components;

        public DataRow DR
        {
            get
            {
                return this._Dr;
            }
            set
            {
                this._Dr = value;
            }
        }

        public DateTime DtImpressao
        {
            get
            {
                return this._DtImpressao;
            }
            set
            {
                this._DtImpressao = value;
            }
        }

        public string Nome
        {
            get
            {
                return this._Nome;
            }
            set
            {
                this._Nome = value;
            }
        }

        /// <summary>
        /// InitializeComponent runs first so the control's size and auto-scale settings are in
        /// place before the fields are filled and the three fonts are created from
        /// this.Font.FontFamily.
        /// </summary>
        public ItemValeAula(string _Nome, DataRow _Dr, DateTime _DtImpressao)
        {
            this.InitializeComponent();
            this._Nome = _Nome;
            this._Dr = _Dr;
            this._DtImpressao = _DtImpressao;
            this.FtTopo = new Font(this.Font.FontFamily, 12.5f, FontStyle.Bold);
            this.FtDefaul = new Font(this.Font.FontFamily, 9.75f);
            this.FtDestaque = new Font(this.Font.FontFamily, 14.25f, FontStyle.Bold);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Centers Text horizontally at vertical position Top and returns the bottom edge of the
        /// drawn text. X is half the control width minus half the measured text width: with Width
        /// 348 and text 100 wide, x = 174 - 50 = 124. The width is halved with integer division
        /// before Util.ParseFloat, so an odd width such as 349 also gives 174. Text wider than the
        /// control gives a negative x.
        /// </summary>
        private float EscreveStringCentralizada(Brush b, Font f, string Text, float Top, Graphics g)
        {
            SizeF ef = g.MeasureString(Text, f);
            g.DrawString(Text, f, b, new PointF(Util.ParseFloat(base.Width / 2) - (ef.Width / 2f), Top));
            return (ef.Height + Top);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Name = "ItemValeAula";
            base.Size = new Size(0x15c, 0x94);
            this.ResumeLayout(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(Color.Black))
            {
                // Running vertical cursor; each drawn line advances it to the line's bottom, and
                // the next call adds 2 pixels of spacing. For example, a first line drawn at 2
                // with height 20 moves top to 22, so the next line starts at 24.
                float top = 0f;
                // With no row, only the heading and the emission date are painted, starting near
                // the top of the card.
                if (this._Dr != null)
                {
                    top = this.EscreveStringCentralizada(brush, this.FtTopo, this._Dr["nome"].ToString(), top + 2f, e.Graphics);
                    // The extra name line is drawn only when the name differs from the empty
                    // string.
                    if (this._Nome != string.Empty)
                    {
                        top = this.EscreveStringCentralizada(brush, this.FtTopo, this._Nome, top + 2f, e.Graphics);
                    }
                    top = this.EscreveStringCentralizada(brush, this.FtDefaul, this._Dr["end_completo"].ToString(), top + 2f, e.Graphics);
                    top = this.EscreveStringCentralizada(brush, this.FtDefaul, this._Dr["municipio"].ToString(), top + 2f, e.Graphics);
                }
                top = this.EscreveStringCentralizada(brush, this.FtDestaque, "VALE UMA AULA PRÁTICA", top + 2f, e.Graphics);
                // The date uses a day/month/year format with a 24-hour clock. The returned
                // position is not kept because this is the last line.
                this.EscreveStringCentralizada(brush, this.FtDefaul, "Data da emissão " + this._DtImpressao.ToString("dd/MM/yyyy HH:mm"), top + 2f, e.Graphics);
            }
        }
    }
}
