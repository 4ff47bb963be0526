/*
 * Draws a three-column footer on each PDF page as an iTextSharp page event. When the writer
 * finishes a page, OnEndPage builds a borderless table with the report name and today's date on
 * the left, a fixed line of text in the centre and the page number on the right. The report name
 * is passed once to the constructor and reused for every page. The footer and header fonts are
 * fetched anew from FontFactory each time the property is read.
 */
using System;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace BLBase
{
    public class MyPdfPage : PdfPageEventHelper
    {

        /// <summary>
        /// Report name shown in the footer's left cell; only the constructor sets it.
        /// </summary>
        string NomeRelatorio;

        protected Font footer
        {
            get
            {
                BaseColor myBaseColor = BaseColor.Black;
                return FontFactory
                    .GetFont("Arial", 8, iTextSharp.text.Font.NORMAL, myBaseColor);
            }
        }

        protected Font header
        {
            get
            {
                BaseColor myBaseColor = BaseColor.Black;
                return FontFactory
                    .GetFont("Arial", 15, iTextSharp.text.Font.BOLD, myBaseColor);
            }
        }

        public override void OnStartPage(PdfWriter writer, Document doc)
        {
        }

        public MyPdfPage(string NomeRelatorio)
        {
            this.NomeRelatorio = NomeRelatorio;
        }

        public override void OnEndPage(PdfWriter writer, Document doc)
        {
            PdfPTable table = new PdfPTable(3);
                
            // The table spans the full page width, and the three columns share it equally. For
            // example, a 595-point-wide page gives each column about 198 points.
            table.TotalWidth = (float)doc.PageSize.Width;
            table.HorizontalAlignment = Element.ALIGN_CENTER;
            Paragraph phFirstseg = new Paragraph(NomeRelatorio, footer);
            phFirstseg.Add(new Chunk(Environment.NewLine, footer));
            // The fixed dd/MM/yyyy pattern puts the day before the month whatever the current
            // culture's order.
            phFirstseg.Add(new Chunk(DateTime.Now.ToString("dd/MM/yyyy"), footer));
            PdfPCell clFirstCollumn = new PdfPCell();

            clFirstCollumn.Border = 0;
            clFirstCollumn.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
            clFirstCollumn.AddElement(phFirstseg);

            Paragraph phSecondseg = new Paragraph("Criar sistemas inteligentes", footer);
            phSecondseg.Alignment = Element.ALIGN_CENTER;
            PdfPCell clSecondCollumn = new PdfPCell();
           
            clSecondCollumn.Border = 0;
            clSecondCollumn.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            clSecondCollumn.AddElement(phSecondseg);

            Paragraph phThirdseg = new Paragraph("Página " + doc.PageNumber.ToString(), footer);

            phThirdseg.Alignment = Element.ALIGN_RIGHT;
            PdfPCell clThirdCollumn = new PdfPCell();
            PdfTemplate npt = writer.DirectContent.CreateTemplate(100, 100);
        
            clThirdCollumn.AddElement(phThirdseg);

            clThirdCollumn.Border = 0;
            clThirdCollumn.HorizontalAlignment = PdfPCell.ALIGN_RIGHT;
            table.AddCell(clFirstCollumn);
            table.AddCell(clSecondCollumn);
            table.AddCell(clThirdCollumn);
           
            // Writes every row (0 to -1) straight onto the page's direct content at x 0, outside
            // the document's text flow. The table's top edge sits 15 points above the bottom
            // margin line, and the rows are drawn downward from there.
            table.WriteSelectedRows(0, -1, 0, (doc.BottomMargin + 15), writer.DirectContent);
        }
    }
}
