/*
 * Places an image on an EPPlus worksheet at the given row and column, at its own pixel size and
 * nudged 2 pixels in; a null image adds nothing.
 */
using System.Drawing;
using OfficeOpenXml;
using OfficeOpenXml.Drawing;
using OfficeOpenXml.Style;

namespace blCnhSystem
{
    public static class ExcelManager
    {
        public static void AddImage(ExcelWorksheet oSheet, int rowIndex, int colIndex, Image Image)
        {
            if (Image != null)
            {
                ExcelPicture excelImage = null;


                // The GUID in "N" form gives each picture its own name across repeated calls on
                // one sheet.
                excelImage = oSheet.Drawings.AddPicture("Gráfico" + System.Guid.NewGuid().ToString("N"), Image);
                excelImage.From.Column = colIndex;
                excelImage.From.Row = rowIndex;
                excelImage.SetSize(Image.Width, Image.Height);

                // 2x2 px space for better alignment
                excelImage.From.ColumnOff = Pixel2MTU(2);
                excelImage.From.RowOff = Pixel2MTU(2);
            }
        }

        /// <summary>
        /// Converts at 9525 units per pixel; for example, 2 px gives 19050.
        /// </summary>
        private static int Pixel2MTU(int pixels)
        {
            return pixels * 9525;
        }
    }
}
