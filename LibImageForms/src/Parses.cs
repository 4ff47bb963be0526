using System;
using System.Drawing;

namespace CsLibImag
{
    public static class Parses
    {
        /// <summary>
        /// Scales the image so that a box of altura x largura fits into alturaMax x larguraMax,
        /// keeping its proportions: the smaller of the two ratios is used. For an 800x600 image
        /// passed with 602 x 802 and 300 x 400 the factor is 300/602, giving 398x299.
        /// </summary>
        public static Bitmap RedimensionaImagemProporcional(Image imagem, int altura, int largura, int alturaMax, int larguraMax)
        {
            double fator = Math.Min((double)alturaMax / altura, (double)larguraMax / largura);
            Bitmap ret = new Bitmap(Math.Max(1, (int)(imagem.Width * fator)), Math.Max(1, (int)(imagem.Height * fator)));
            using (Graphics g = Graphics.FromImage(ret))
                g.DrawImage(imagem, 0, 0, ret.Width, ret.Height);
            return ret;
        }
    }
}
