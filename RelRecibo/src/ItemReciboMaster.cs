using System;
using System.Drawing;


namespace RelRecibo
{
    public abstract class ItemReciboMaster
    {
        /// <summary>
        /// Null until DefineFontes runs, so derived classes must call it before drawing with any of
        /// these.
        /// </summary>
        protected Font FtTopo, FtDefaul, FtDestaque, FtDefault2,
                       FtDefaultItens, FtDefault2Bold, FtDefaulBold;

        protected DateTime _DtImpressao;

        public DateTime DtImpressao { get { return _DtImpressao; } set { _DtImpressao = value; } }
        public int Width { get; set; }
        public Point Localizacao { get; set; }
        /// <summary>
        /// Divides every font size in DefineFontes, so a larger factor gives smaller text; zero
        /// gives an infinite size, which the Font constructor rejects.
        /// </summary>
        public float FatorFonte;

        public ItemReciboMaster(DateTime _DtImpressao, int Width, Point Localizacao, float FatorFonte)
        {
            this._DtImpressao = _DtImpressao;
            this.Width = Width;
            this.Localizacao = Localizacao;
            this.FatorFonte = FatorFonte;
        }

        /// <summary>
        /// Sizes scale with Width so the layout keeps its proportions at any width; for example
        /// Width 272 and FatorFonte 1 give FtTopo 272 / 27.2 = 10 points. Width and FatorFonte must
        /// be set first.
        /// </summary>
        protected void DefineFontes()
        {
            FontFamily fam = new FontFamily("Microsoft Sans Serif");
            FtTopo = new Font(fam, Width / (27.2f * FatorFonte), FontStyle.Bold);
            FtDefaul = new Font(fam, Width / (34.8717f * FatorFonte));
            FtDefaulBold = new Font(fam, Width / (34.8717f * FatorFonte), FontStyle.Bold);
            FtDefault2 = new Font(fam, Width / (28.8717f * FatorFonte));
            FtDefault2Bold = new Font(fam, Width / (28.8717f * FatorFonte), FontStyle.Bold);
            FtDestaque = new Font(fam, Width / (23.85964f * FatorFonte), FontStyle.Bold);
            FtDefaultItens = new Font(fam, Width / (40.8717f * FatorFonte));
        }

        /// <summary>
        /// Centres one unwrapped line in a box Prop times Width wide, itself centred in the item;
        /// Width 300 and prop 0.5 give a 150-wide box starting 75 in. Returns the box bottom as the
        /// next Top.
        /// </summary>
        protected float EscreveStringCentralizada(Brush b, Font f, string Text, float Top, Graphics g, float prop = 1f)
        {
            SizeF size = g.MeasureString(Text, f);
            RectangleF strbound;
            float w = Width * prop;
            strbound = new RectangleF(Localizacao.X + (Width - w) / 2f, Top, Width * prop, size.Height);
            StringFormat fm = new StringFormat(StringFormatFlags.NoWrap);
            fm.LineAlignment = StringAlignment.Center;
            fm.Alignment = StringAlignment.Center;
            g.DrawString(Text, f, b, strbound, fm);
            return strbound.Bottom;
        }

        /// <summary>
        /// Line count is estimated as the measured width over the box width, rounded up, plus one
        /// spare line for word breaks; text width 250 in a 100-wide box gives 4 lines. LineLimit
        /// keeps only whole lines inside the box, and the return is Top plus the full reserved
        /// height.
        /// </summary>
        protected float EscreveStringEsquerdaMultiplasLinhas(Brush b, Font f, string Text, float Top, Graphics g, float Prop)
        {
            SizeF size = g.MeasureString(Text, f);
            float w = Width * Prop;
            int LinhasPrevistos = (int)Math.Ceiling(size.Width / w) + 1;
            RectangleF strbound = new RectangleF(Localizacao.X, Top, w,size.Height * LinhasPrevistos);
            g.DrawString(Text, f, b, strbound, new StringFormat(StringFormatFlags.LineLimit));
            return strbound.Height + Top;
        }

        /// <summary>
        /// Single line in the leftmost Prop share of the width, cut off rather than wrapped;
        /// returns Top advanced by the measured height.
        /// </summary>
        protected float EscreveStringEsquerda(Brush b, Font f, string Text, float Top, Graphics g ,float Prop)
        {
            SizeF size = g.MeasureString(Text, f);
            float w = Width * Prop;
            RectangleF strbound = new RectangleF(Localizacao.X, Top, w ,size.Height);
            g.DrawString(Text, f, b, strbound, new StringFormat(StringFormatFlags.NoWrap));
            return size.Height + Top;
        }
        /// <summary>
        /// Right-aligned in the rightmost Prop share of the width, single line.
        /// </summary>
        protected float EscreveStringDireita(Brush b, Font f, string Text, float Top, Graphics g, float Prop)
        {
            SizeF size = g.MeasureString(Text, f);
            float w = Width * Prop;
            RectangleF strbound = new RectangleF(Localizacao.X + Width - w, Top, w, size.Height);
            StringFormat fm = new StringFormat(StringFormatFlags.NoWrap);
            fm.Alignment = StringAlignment.Far;
            fm.LineAlignment = StringAlignment.Center;
            g.DrawString(Text, f, b, strbound, fm);
            return size.Height + Top;
        }

        private bool GetBoundsString(float strleft, float Top, out RectangleF BoundsString)
        {
            if (strleft < BoundsItem.X)
            strleft = BoundsItem.X;
            float width = BoundsItem.Right - strleft - BoundsItem.Left;
            float height = BoundsItem.Bottom - Top;
            if (Top < BoundsItem.Bottom && (Top < BoundsItem.Bottom &&
                 (width > 0) && (height > 0)))
            {
                BoundsString = new RectangleF(Top, strleft, width , height);
                return true;
            }
            BoundsString = new RectangleF(0,0,0,0);
            return false;
        }

        public abstract void Desenha(Graphics gr);
        public abstract float PropAltura { get;  }
        /// <summary>
        /// Height follows Width; Width 300 with PropAltura 1.5 gives 450.
        /// </summary>
        public int Height { get { return (int)Math.Round((Width * PropAltura)); } }
        public RectangleF BoundsItem { get { return new RectangleF(Localizacao.X, Localizacao.Y, Width, Height); } }
    }
}
