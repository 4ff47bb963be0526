using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Util
{
    /// <summary>
    /// Conversions used across the program. The Parse* methods never throw: null, DBNull or bad
    /// text give 0, string.Empty, ' ' or DateTime.MinValue, which is what callers compare with.
    /// </summary>
    public static class Util
    {
        #region Parse

        public static string ParseString(object valor)
        {
            if (valor == null || valor == DBNull.Value) return string.Empty;
            return valor.ToString();
        }

        public static int ParseInt(object valor)
        {
            if (valor == null || valor == DBNull.Value) return 0;
            int ret;
            if (valor is string) return int.TryParse(((string)valor).Trim(), out ret) ? ret : 0;
            // Values from the database (long, decimal, double...) and enums.
            try { return Convert.ToInt32(valor); }
            catch { return int.TryParse(valor.ToString(), out ret) ? ret : 0; }
        }

        public static double ParseDouble(object valor)
        {
            if (valor == null || valor == DBNull.Value) return 0;
            double ret;
            if (valor is string) return double.TryParse(((string)valor).Trim(), out ret) ? ret : 0;
            try { return Convert.ToDouble(valor); }
            catch { return double.TryParse(valor.ToString(), out ret) ? ret : 0; }
        }

        public static float ParseFloat(object valor)
        {
            if (valor == null || valor == DBNull.Value) return 0;
            float ret;
            if (valor is string) return float.TryParse(((string)valor).Trim(), out ret) ? ret : 0;
            try { return Convert.ToSingle(valor); }
            catch { return float.TryParse(valor.ToString(), out ret) ? ret : 0; }
        }

        /// <summary>
        /// First character of the value ("tab" gives 't'); empty or null gives ' '.
        /// </summary>
        public static char ParseChar(object valor)
        {
            string s = ParseString(valor);
            return s.Length > 0 ? s[0] : ' ';
        }

        /// <summary>
        /// Dates from the database come back as they are; text is read in the current culture (or
        /// in the ParseDateString format). Empty or bad text (like the mask "  /  /") gives
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime ParseDateTime(object valor)
        {
            if (valor is DateTime) return (DateTime)valor;
            DateTime ret;
            return DateTime.TryParse(ParseString(valor).Trim(), out ret) ? ret : DateTime.MinValue;
        }

        /// <summary>
        /// Text that ParseDateTime reads back in any culture (to the second).
        /// </summary>
        public static string ParseDateString(DateTime data)
        {
            return data.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// "tab" folder, "tbs" separator, "sys" system, anything else ("btn") screen. MenuItem's
        /// serialization keeps only the first letter, so "t" and "s" are accepted too.
        /// </summary>
        public static Enums.TipoMenu ParseTipoMenu(object valor)
        {
            switch (ParseString(valor).Trim().ToLower())
            {
                case "tab":
                case "t":
                    return Enums.TipoMenu.Pasta;
                case "tbs":
                    return Enums.TipoMenu.Separador;
                case "sys":
                case "s":
                    return Enums.TipoMenu.Sistema;
                default:
                    return Enums.TipoMenu.Tela;
            }
        }

        /// <summary>
        /// Registration type letter ('F', 'J'...) as the combo value; an unknown or blank letter
        /// gives the first type.
        /// </summary>
        public static Enums.TipoInscricao ParseCharTipoInscricaoEnum(char tipo)
        {
            string nome = tipo.ToString().ToUpper();
            if (Enum.IsDefined(typeof(Enums.TipoInscricao), nome))
                return (Enums.TipoInscricao)Enum.Parse(typeof(Enums.TipoInscricao), nome);
            return Enums.TipoInscricao.F;
        }

        #endregion

        /// <summary>
        /// Value to bind to a database parameter: null, empty text, zero and DateTime.MinValue
        /// become DBNull.Value; anything else is passed as it came.
        /// </summary>
        public static object PreparaNull(object valor)
        {
            if (valor == null || valor == DBNull.Value) return DBNull.Value;
            if (valor is string && ((string)valor).Trim() == string.Empty) return DBNull.Value;
            if (valor is DateTime && (DateTime)valor == DateTime.MinValue) return DBNull.Value;
            if (valor is int || valor is long || valor is short || valor is double || valor is float || valor is decimal)
            {
                if (Convert.ToDouble(valor) == 0) return DBNull.Value;
            }
            return valor;
        }

        public static char RetornaCheck(bool marcado)
        {
            return marcado ? 'S' : 'N';
        }

        public static bool RetornaCheck(char valor)
        {
            return char.ToUpper(valor) == 'S';
        }

        public static string Truncate(string texto, int tamanho)
        {
            if (texto == null || texto.Length <= tamanho) return texto;
            return texto.Substring(0, tamanho);
        }

        #region Validações

        public static bool ValidaCPF(string cpf)
        {
            string d = new string((cpf ?? string.Empty).Where(char.IsDigit).ToArray());
            if (d.Length != 11 || d.Distinct().Count() == 1) return false;
            return DigitoVerificador(d.Substring(0, 9), new[] { 10, 9, 8, 7, 6, 5, 4, 3, 2 }) == d[9] - '0'
                && DigitoVerificador(d.Substring(0, 10), new[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 }) == d[10] - '0';
        }

        public static bool ValidaCNPJ(string cnpj)
        {
            string d = new string((cnpj ?? string.Empty).Where(char.IsDigit).ToArray());
            if (d.Length != 14 || d.Distinct().Count() == 1) return false;
            return DigitoVerificador(d.Substring(0, 12), new[] { 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }) == d[12] - '0'
                && DigitoVerificador(d.Substring(0, 13), new[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 }) == d[13] - '0';
        }

        // Modulo 11: a remainder below 2 gives 0, otherwise 11 - remainder.
        private static int DigitoVerificador(string digitos, int[] pesos)
        {
            int soma = 0;
            for (int i = 0; i < pesos.Length; i++) soma += (digitos[i] - '0') * pesos[i];
            int resto = soma % 11;
            return resto < 2 ? 0 : 11 - resto;
        }

        #endregion

        #region Telas

        /// <summary>
        /// Clears the edit fields inside Cntrl, going down through containers. Combos are reset
        /// only with LimpaCombos and pictures only with LimpaPictureBox.
        /// </summary>
        public static void LimpaRecusivo(Control Cntrl, bool LimpaCombos = true, bool LimpaPictureBox = false)
        {
            foreach (Control c in Cntrl.Controls)
            {
                if (c is NumericUpDown)
                    ((NumericUpDown)c).Value = ((NumericUpDown)c).Minimum;
                else if (c is TextBoxBase)
                    ((TextBoxBase)c).Clear();
                else if (c is ComboBox)
                {
                    if (LimpaCombos) ((ComboBox)c).SelectedIndex = -1;
                }
                else if (c is CheckBox)
                    ((CheckBox)c).Checked = false;
                else if (c is PictureBox)
                {
                    if (LimpaPictureBox) ((PictureBox)c).Image = null;
                }
                else if (c.Controls.Count > 0)
                    LimpaRecusivo(c, LimpaCombos, LimpaPictureBox);
            }
        }

        /// <summary>
        /// Cursor showing the bitmap, with its hot spot at (xHotSpot, yHotSpot). Built as a 32-bit
        /// .cur file in memory, which Cursor(Stream) reads.
        /// </summary>
        public static Cursor CreateCursor(Bitmap bmp, int xHotSpot, int yHotSpot)
        {
            // A .cur entry holds sizes up to 255, so a larger image is scaled down to fit.
            if (bmp.Width > 248 || bmp.Height > 248)
            {
                double f = 248.0 / Math.Max(bmp.Width, bmp.Height);
                bmp = new Bitmap(bmp, Math.Max(1, (int)(bmp.Width * f)), Math.Max(1, (int)(bmp.Height * f)));
                xHotSpot = (int)(xHotSpot * f);
                yHotSpot = (int)(yHotSpot * f);
            }
            int w = bmp.Width, h = bmp.Height;
            // Mono's cursor code needs a width in whole bytes of the mask, so the image is widened
            // to a multiple of 8 with transparent columns.
            int w8 = (w + 7) / 8 * 8;
            int maskStride = ((w8 + 31) / 32) * 4;
            int imageSize = 40 + w8 * h * 4 + maskStride * h;
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            // File header and directory entry (type 2 = cursor).
            bw.Write((short)0); bw.Write((short)2); bw.Write((short)1);
            bw.Write((byte)w8); bw.Write((byte)h); bw.Write((byte)0); bw.Write((byte)0);
            bw.Write((short)xHotSpot); bw.Write((short)yHotSpot);
            bw.Write(imageSize); bw.Write(6 + 16);
            // BITMAPINFOHEADER: the height counts the image and the mask.
            bw.Write(40); bw.Write(w8); bw.Write(h * 2); bw.Write((short)1); bw.Write((short)32);
            bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0);
            for (int y = h - 1; y >= 0; y--)
                for (int x = 0; x < w8; x++)
                    bw.Write(x < w ? bmp.GetPixel(x, y).ToArgb() : 0);
            // AND mask: 0 shows the image pixel, 1 leaves the added columns transparent.
            for (int y = 0; y < h; y++)
            {
                byte[] linha = new byte[maskStride];
                for (int x = w; x < w8; x++) linha[x / 8] |= (byte)(0x80 >> (x % 8));
                bw.Write(linha);
            }
            bw.Flush();
            ms.Position = 0;
            return new Cursor(ms);
        }

        #endregion
    }
}
