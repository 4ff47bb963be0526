/*
 * Writes a DataTable to a new Excel workbook file through EPPlus. It creates one worksheet named
 * after the title, puts the header strings in row 1 and each data row below them, and stores every
 * value as text. Any file already at the path is deleted first.
 */
using System;
using System.Data;
using OfficeOpenXml;
using System.IO;
using OfficeOpenXml.Style;

namespace BLBase
{
    public class ExcelMannager
    {
        public void Export2Excel(DataTable dt, String fileName, String Titulo, String[] Cabecalho)
        {
            // Each header labels one column, so the counts must match; with 3 columns and 2
            // headers it throws before the file is touched.
            if (dt.Columns.Count != Cabecalho.Length)
            {
                throw new ArgumentException("O tamanho do array Cabecalho deve ser igual a quantidade de colunas no data table(dt)");
            }

            var newFile = new FileInfo(fileName);

            if (newFile.Exists)
            {
                newFile.Delete();
            }
            using (var package = new ExcelPackage(newFile))
            {
                // add a new worksheet to the empty workbook
                var worksheet = package.Workbook.Worksheets.Add(Titulo);

                int initColRow = 1;

                int colAux = 1;

                //Adicionando o cabeçalho no excel 
                foreach (var item in Cabecalho)
                {
                    worksheet.Cells[initColRow, colAux].Value = item;
                    colAux++;
                }

                // Data starts at row 2, right under the headers, and colAux is reset per row so
                // each row starts at column 1.
                initColRow = 2;
                colAux = 1;
                
                //Adicionando os dados da query

                foreach (DataRow item in dt.Rows)
                {
                    colAux = 1;
                    foreach (object value in item.ItemArray)
                    {
                        // ToString() turns numbers and dates into text cells, and a DBNull value
                        // becomes an empty string.
                        worksheet.Cells[initColRow, colAux].Value = value.ToString();
                        colAux++;
                    }
                    initColRow++;
                }
                
                //Put a title on the Spreadsheet
                package.Workbook.Properties.Title = Titulo;
                // save the new spreadsheet
                package.Save();
                package.Dispose();
            }
           
        } // Export2Excel
    }
}
