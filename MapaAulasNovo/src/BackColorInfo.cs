/*
 * Bundles two colors and a float coefficient into one mutable object; nothing here combines,
 * checks or limits the values.
 */
using System.Drawing;

namespace MapaAulasNovo
{
    public class BackColorInfo
    {
        public Color Color1
        {
            get;
            set;
        }

        public Color Color2
        {
            get;
            set;
        }

        public float Coef
        {
            get;
            set;
        }

        /// <summary>
        /// The parameters share the property names, so the this. qualifier is needed to assign each
        /// property rather than the parameter itself.
        /// </summary>
        public BackColorInfo(Color Color1, Color Color2, float Coef)
        {
            this.Color1 = Color1;
            this.Color2 = Color2;
            this.Coef = Coef;
        }

    }
}
