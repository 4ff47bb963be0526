using System;
using System.Linq;
using System.Data;
using iTextSharp.text;
using System.IO;
using CsLibImag;
using iTextSharp.text.pdf;

namespace BLBase
{
    public class PdfMannager
    {        
        private Document GetInstance(String file, out PdfWriter pdfWrt)
        {
            Document doc = new Document();
            // The stream is opened with Create, so an existing file at the path is overwritten.
            var fs = new FileStream(file, FileMode.Create);
            pdfWrt = PdfWriter.GetInstance(doc, fs);
            doc.SetPageSize(PageSize.A4);
            doc.SetMargins(16f, 16f, 16f, 16f);
            return doc;
        }

        /// <summary>
        /// Gera o PDF para uma query do banco
        /// </summary>
        /// <param name="file">O caminho do arquivo final</param>
        /// <param name="Titulo"></param>
        /// <param name="dt"></param>
        /// <param name="CabecalhoColunas"></param>
        /// <param name="TamanhoColunas">A quantidade de linhas que cada coluna vai ocupar na tabela.
        /// Se o usuario quiser colocar um array passando null no lugar do TamanhoColunas, o que vai acontecer é que vai ser calculada 
        /// uma porcentagem para cada coluna com o tamanho da largura da folha pussível.
        ///</param>
        public void GeraPDFTabela(String file, String Titulo, DataTable dt, String[] CabecalhoColunas, int[] TamanhoColunas, System.Drawing.Image Logo, String NomeEmpresa)
        {
            // Headers and widths must match the column count; null widths are allowed.
            if (dt.Columns.Count != CabecalhoColunas.Length || (TamanhoColunas != null && dt.Columns.Count != TamanhoColunas.Length))
            {
                throw new ArgumentException("O tamanho dos arrays CabecalhoColunas e TamanhoColunas deve ser igual a quantidade de colunas no data table(dt)");
            }

            PdfWriter writer;
            Document doc = this.GetInstance( file,out writer );

            writer.PageEvent = new MyPdfPage(Titulo);
            doc.Open();

            PdfPTable table = new PdfPTable(dt.Columns.Count);
            table.TotalWidth = doc.PageSize.Width;

            // The first 4 rows repeat on every page; this counts on the banner, logo/company and
            // spacer rows being followed by the header row.
            table.HeaderRows = 4;
            
            PdfPCell cell = new PdfPCell();
            Paragraph paragraph = new Paragraph(Titulo, iTextSharp.text.FontFactory.GetFont("Arial", 18, Font.BOLD, iTextSharp.text.BaseColor.Black));
            paragraph.Alignment = 1;
            cell.HorizontalAlignment = 1;
            cell.BackgroundColor = iTextSharp.text.BaseColor.White;
            cell.AddElement(paragraph);
            cell.Colspan = dt.Columns.Count;
            cell.Border = 0;

            PdfPCell cellEspaco = new PdfPCell();
            cellEspaco.BackgroundColor = iTextSharp.text.BaseColor.White;
            cellEspaco.Colspan = dt.Columns.Count;
            cellEspaco.Border = 0;
            cellEspaco.AddElement(new Phrase(" "));

            PdfPCell cellLogo;
            if (Logo != null)
            {
                iTextSharp.text.Image imageAux = iTextSharp.text.Image.GetInstance(ImgMngr.ParseByteArrayImagePNG(ImgMngr.RedimensionarImagem(Logo, 100, 50)));
                // The served iTextSharp never scales a cell image to fit the line (the old ScaleToFitLineWhenOverflow = false).

                cellLogo = new PdfPCell(imageAux);
                imageAux.Alignment = 1;
            }
            else
            {
                cellLogo = new PdfPCell();
            }

            // The logo and company cells split the table's columns between them, so the row is
            // always complete.
            cellLogo.Colspan = dt.Columns.Count - dt.Columns.Count / 2;
            cellLogo.Border = 0;
            cellLogo.HorizontalAlignment = 1;

            PdfPCell cellEmpresa = new PdfPCell(new Paragraph(NomeEmpresa, iTextSharp.text.FontFactory.GetFont("Arial", 11, Font.NORMAL, iTextSharp.text.BaseColor.Black)));
            cellEmpresa.HorizontalAlignment = 1;
            cellEmpresa.Colspan = dt.Columns.Count / 2;
            cellEmpresa.Border = 0;

            table.AddCell(cell);

            table.AddCell(cellLogo);
            table.AddCell(cellEmpresa);
            table.AddCell(cellEspaco);

            //SetHeaders
            Font FuenteHeaders = iTextSharp.text.FontFactory.GetFont("Arial", 12, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            foreach (String header in CabecalhoColunas)
            {
                PdfPCell pdfCell = new PdfPCell(new Paragraph(header, FuenteHeaders) { Alignment = 0 });
                pdfCell.HorizontalAlignment = 1;
                pdfCell.BackgroundColor = iTextSharp.text.BaseColor.White;
                pdfCell.HorizontalAlignment = 0;
                pdfCell.Border = 0;
                table.AddCell(pdfCell);
            }

            //Contador para ver a diferença de pintura.
            int cont = 0;

            //SetContents
            foreach (DataRow line in dt.Rows)
            {
                foreach (object value in line.ItemArray)
                {
                    PdfPCell pdfCell = new PdfPCell(new Paragraph(value.ToString()) { Alignment = 0 });

                    pdfCell.Border = 0;
                    pdfCell.HorizontalAlignment = 0;
                    // Rows alternate shading, starting with light gray on the first data row.
                    pdfCell.BackgroundColor = (cont) % 2 == 0 ? iTextSharp.text.BaseColor.LightGray : iTextSharp.text.BaseColor.White;
                    table.AddCell(pdfCell);
                }
                cont++;
            }

            if (TamanhoColunas != null)
            {
                float[] floatAux = new float[dt.Columns.Count];
                int c = 0;
                foreach (int i in TamanhoColunas)
                {
                    // The relative width is columns × size / 100. With 4 columns and a size of 25,
                    // that gives 1.0.
                    floatAux[c] = float.Parse(dt.Columns.Count.ToString()) * i / float.Parse("100");
                    c++;
                }

                table.SetWidths(floatAux);
            }

            doc.Add(table);
            doc.Close();
        }
    }
}
