using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Interop.Word;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Dialogos;
using System.Resources;
using Util;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Runtime.InteropServices;



namespace blCnhSystem
{
    /// <summary>
    /// Define a classe para manipular o documento do word
    /// </summary>
    public class WordManager
    {

        /// <summary>
        /// Método para preencher o documento Word
        /// </summary>
        /// <param name="Variaveis">Lista dos parâmetros do documento estão com @ na frente</param>
        /// <param name="Valores">Valores respectivos das variáveis</param>
        /// <param name="CaminhoModeloDot">Caminho do arquivo modelo</param>
        /// <param name="CaminhoSalvar">Caminho do arquivo onde vai ser salvo</param>
        /// <param name="formato">"Word" ou "PDF"</param>
        public void PreencheWord(string[] Variaveis, object[] Valores, string CaminhoModeloDot, string CaminhoSalvar, string formato = "Word")
        {
            // Parâmetro com valor nulo para parâmetros não obrigatórios
            object missing = System.Reflection.Missing.Value;

            // Objeto área de trabalho do word
            Microsoft.Office.Interop.Word.Application oApp = new Microsoft.Office.Interop.Word.Application();

            // Caminho do arquivo modelo
            object template = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Modelos"), CaminhoModeloDot);

            // Cria-se um novo documento no word
            Microsoft.Office.Interop.Word.Document oDoc;
            Range oRng;
            // Documents.Add builds a new document from the template, so the template file itself
            // is never changed. oRng covers the whole new document.
            NovoWord(ref missing, oApp, ref template, out oDoc, out oRng);


            // Preenche-se os parâmetros no documento
            for (int i = 0; i < Variaveis.Length; i++)
            {
                // A null value leaves its marker untouched in the document.
                if (Valores[i] != null)
                {
                    // No caso de ser uma lista como válor de substituição
                    if (Valores[i] is List<string>)
                    {
                        // Only List<string> is treated as a list. Any other collection goes
                        // through ToString, like a plain value.
                        PreencheLista((List<string>)Valores[i], Variaveis[i], oRng, oDoc, oApp);
                    }

                    // No caso de ser um parâmetro normal 
                    else
                    {
                        object from = Variaveis[i].ToString().Trim();
                        object to = Valores[i].ToString().Trim();
                        // Whole-word matching is off, so a marker also matches the start of a
                        // longer one. If "@_nome" is replaced with "Ana" first, "@_nomeMae"
                        // becomes "AnaMae". List longer names before their prefixes in Variaveis.
                        object matchWholeWord = false;
                        object matchFoward = true;
                        TrocarVariaveis(from, to, matchWholeWord, matchFoward, oDoc, oRng, missing, oApp);
                    }

                }
            }

            // Salva o documento
            Salvar(oDoc, oRng, missing, oApp, CaminhoSalvar, formato);
            if (Marshal.IsComObject(oDoc)) Marshal.ReleaseComObject(oDoc); 
            if (Marshal.IsComObject(oApp)) Marshal.ReleaseComObject(oApp);
        }

        /// <summary>
        /// Método para preencher o documento Word com a tabela de itens e a tabela do termo
        /// </summary>
        /// <param name="Variaveis">Lista dos parâmetros do documento estão com @ na frente</param>
        /// <param name="Valores">Valores respectivos das variáveis</param>
        /// <param name="CaminhoModeloDot">Caminho do arquivo modelo</param>
        /// <param name="CaminhoSalvar">Caminho do arquivo onde vai ser salvo</param>
        /// <param name="TabelaItens">Linhas da tabela de itens, com as colunas separadas por ";"</param>
        /// <param name="TabelaTermoPagar">Linhas da tabela do termo, com as colunas separadas por ";"</param>
        public void PreencheWord(string[] Variaveis, object[] Valores, string CaminhoModeloDot, string CaminhoSalvar, List<string> TabelaItens, List<string> TabelaTermoPagar = null)
        {
            // Parâmetro com valor nulo para parâmetros não obrigatórios
            object missing = System.Reflection.Missing.Value;

            // Objeto área de trabalho do word
            Microsoft.Office.Interop.Word.Application oApp = new Microsoft.Office.Interop.Word.Application();

            // Caminho do arquivo modelo
            object template = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Modelos"), CaminhoModeloDot);

            // Cria-se um novo documento no word
            Microsoft.Office.Interop.Word.Document oDoc;
            Range oRng;
            NovoWord(ref missing, oApp, ref template, out oDoc, out oRng);

            // Tabela dos itens da ordem de serviço 
            string[] values = null;
            Table oItens = null;
            for (int k = 1; k <= oDoc.Tables.Count; k++)
            {
                // In Word, the text of a table cell ends with the end-of-cell marker "\r\a", so
                // the marker must be the cell's whole content. Only the first matching table is
                // used, and "@_itens" and "@_taxas" share the same four-column filling.
                if (oDoc.Tables[k].Rows[1].Cells[1].Range.Text == "@_itens\r\a" || oDoc.Tables[k].Rows[1].Cells[1].Range.Text == "@_taxas\r\a")
                {
                    oItens = oDoc.Tables[k];
                    break;
                }
            }

            // Preenche-se os parâmetros no documento
            for (int i = 0; i < Variaveis.Length; i++)
            {
                if (Valores[i] != null)
                {
                    // No caso de ser uma lista como válor de substituição
                    if (Valores[i] is List<string>)
                    {
                        PreencheLista((List<string>)Valores[i], Variaveis[i], oRng, oDoc, oApp);
                    }

                    // No caso de ser um parâmetro normal 
                    else
                    {
                        object from = Variaveis[i].ToString().Trim();
                        object to = Valores[i].ToString().Trim();
                        object matchWholeWord = false;
                        object matchFoward = true;
                        TrocarVariaveis(from, to, matchWholeWord, matchFoward, oDoc, oRng, missing, oApp);
                    }

                }
            }

            // Preenche-se a tabela dos itens
            if (TabelaItens != null)
            {
                // Row i holds item i-1, and the first item overwrites the marker row itself.
                // Rows.Add appends at the end of the table, so the marker row must be the table's
                // last row. Otherwise the second and later items overwrite whatever rows follow it
                // in the template.
                for (int i = 1; i <= TabelaItens.Count; i++)
                {
                    if (oItens == null)
                        break;

                    // Linha a linha da tabela anexa-se uma nova linha para itens o item
                    if (i > 1)
                        oItens.Rows.Add(ref missing);

                    // If a row has fewer than four cells, filling stops and the remaining items
                    // are dropped without notice.
                    if (oItens.Rows[i].Cells.Count < 4)
                        break;

                    // Preenche-se a tabela com os itens.
                    values = TabelaItens[i - 1].Split(new char[] { ';' });
                    // Each line needs at least three ";" separators, because fewer parts throw on
                    // the index. Parts after the fourth are ignored. For example, "1;Taxa;2;10,00"
                    // fills four cells.
                    oItens.Rows[i].Cells[1].Range.Text = values[0].ToString();
                    oItens.Rows[i].Cells[2].Range.Text = values[1].ToString();
                    oItens.Rows[i].Cells[3].Range.Text = values[2].ToString();
                    oItens.Rows[i].Cells[4].Range.Text = values[3].ToString();
                }
            }

            if (TabelaTermoPagar != null)
            {
                Table oTermo = null;
                for (int k = 1; k <= oDoc.Tables.Count; k++)
                {
                    // This search runs after the field replacement. A value that puts exactly
                    // "@_termo" into the first cell of an earlier table would make that table the
                    // one chosen.
                    if (oDoc.Tables[k].Rows[1].Cells[1].Range.Text == "@_termo\r\a")
                    {
                        oTermo = oDoc.Tables[k];
                        break;
                    }
                }
                if (oTermo != null)
                {
                    for (int i = 1; i <= TabelaTermoPagar.Count; i++)
                    {
                        // Each term line needs at least one ";". Only the first two parts are
                        // written. The first line overwrites the "@_termo" row, and the same
                        // last-row rule as the item table applies.
                        values = TabelaTermoPagar[i - 1].Split(new char[] { ';' });
                        // Linha a linha da tabela anexa-se uma nova linha para itens o item
                        if (i > 1)
                            oTermo.Rows.Add(ref missing);

                        oTermo.Rows[i].Cells[1].Range.Text = values[0].ToString();
                        oTermo.Rows[i].Cells[2].Range.Text = values[1].ToString();
                    }
                }
            }


            // Salva o documento
            Salvar(oDoc, oRng, missing, oApp, CaminhoSalvar);
            if (Marshal.IsComObject(oDoc)) Marshal.ReleaseComObject(oDoc);
            if (Marshal.IsComObject(oApp)) Marshal.ReleaseComObject(oApp);
        }

        /// <summary>
        /// Monta o documento a partir do conteúdo do modelo armazenado
        /// </summary>
        /// <param name="Variaveis">Lista dos parâmetros do documento estão com @ na frente</param>
        /// <param name="Valores">Valores respectivos das variáveis</param>
        /// <param name="Modelo">Modelo do documento</param>
        /// <param name="CaminhoSalvar">Caminho do arquivo onde vai ser salvo</param>
        /// <param name="TabelaItens">Linhas da tabela de itens, com as colunas separadas por ";"</param>
        /// <param name="TabelaTermoPagar">Linhas da tabela do termo, com as colunas separadas por ";"</param>
        public void PreencheWord(string[] Variaveis, object[] Valores, Modelos Modelo, string CaminhoSalvar, List<string> TabelaItens, List<string> TabelaTermoPagar = null)
        {
            // Parâmetro com valor nulo para parâmetros não obrigatórios
            object missing = System.Reflection.Missing.Value;

            // Objeto área de trabalho do word
            Microsoft.Office.Interop.Word.Application oApp = new Microsoft.Office.Interop.Word.Application();

            // Caminho do arquivo modelo
            FileStream fs = null;
            string template = string.Empty;

            try
            {
                // Cria o caminho referenciando a pasta do executável do sistema
                template = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), String.Format("temp_{0}", Path.GetFileName(Modelo.CaminhoModelo)));

                // Verifica se o arquivo temporário a ser gerado ainda existe para assim excluí-lo
                if (File.Exists(template))
                    File.Delete(template);

                // Cria o arquivo temporário
                fs = new FileStream(template, FileMode.Create, FileAccess.Write);

                // Retirar os atributos de somente-leitura do arquivo temporário criado, caso contrário 
                // não será possível atualizar os dados no modelo dos documentos Word/Excel
                FileAttributes attributes = File.GetAttributes(template);
                // Only the read-only flag is cleared, and every other attribute is kept. Word must
                // be able to open and update the data from this temporary copy.
                attributes = (FileAttributes)(attributes & ~FileAttributes.ReadOnly);
                File.SetAttributes(template, attributes);

                // Salva os binários do modelo do documento em arquivo físico
                fs.Write(Modelo.Conteudo, 0, Modelo.Conteudo.Length);

                // Caminho completo do arquivo temporário físico
                object template_path = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Modelos"), template);

                // Cria-se um novo documento no word
                Microsoft.Office.Interop.Word.Document oDoc;
                Range oRng;
                NovoWord(ref missing, oApp, ref template_path, out oDoc, out oRng);

                // Tabela dos itens da ordem de serviço 
                string[] values = null;
                Table oItens = null;
                for (int k = 1; k <= oDoc.Tables.Count; k++)
                {
                    if (oDoc.Tables[k].Rows[1].Cells[1].Range.Text == "@_itens\r\a" || oDoc.Tables[k].Rows[1].Cells[1].Range.Text == "@_taxas\r\a")
                    {
                        oItens = oDoc.Tables[k];
                        break;
                    }
                }

                // Preenche-se os parâmetros no documento
                for (int i = 0; i < Variaveis.Length; i++)
                {
                    if (Valores[i] != null)
                    {
                        // No caso de ser uma lista como válor de substituição
                        if (Valores[i] is List<string>)
                        {
                            PreencheLista((List<string>)Valores[i], Variaveis[i], oRng, oDoc, oApp);
                        }

                        // No caso de ser um parâmetro normal 
                        else
                        {
                            object from = Variaveis[i].ToString().Trim();
                            object to = Valores[i].ToString().Trim();
                            object matchWholeWord = false;
                            object matchFoward = true;
                            TrocarVariaveis(from, to, matchWholeWord, matchFoward, oDoc, oRng, missing, oApp);
                        }

                    }
                }

                // Preenche-se a tabela dos itens
                if (TabelaItens != null)
                {
                    for (int i = 1; i <= TabelaItens.Count; i++)
                    {
                        if (oItens == null)
                            break;

                        // Linha a linha da tabela anexa-se uma nova linha para itens o item
                        if (i > 1)
                            oItens.Rows.Add(ref missing);

                        if (oItens.Rows[i].Cells.Count < 4)
                            break;

                        // Preenche-se a tabela com os itens.
                        values = TabelaItens[i - 1].Split(new char[] { ';' });
                        oItens.Rows[i].Cells[1].Range.Text = values[0].ToString();
                        oItens.Rows[i].Cells[2].Range.Text = values[1].ToString();
                        oItens.Rows[i].Cells[3].Range.Text = values[2].ToString();
                        oItens.Rows[i].Cells[4].Range.Text = values[3].ToString();
                    }
                }

                if (TabelaTermoPagar != null)
                {
                    Table oTermo = null;
                    for (int k = 1; k <= oDoc.Tables.Count; k++)
                    {
                        if (oDoc.Tables[k].Rows[1].Cells[1].Range.Text == "@_termo\r\a")
                        {
                            oTermo = oDoc.Tables[k];
                            break;
                        }
                    }
                    if (oTermo != null)
                    {
                        for (int i = 1; i <= TabelaTermoPagar.Count; i++)
                        {
                            values = TabelaTermoPagar[i - 1].Split(new char[] { ';' });
                            // Linha a linha da tabela anexa-se uma nova linha para itens o item
                            if (i > 1)
                                oTermo.Rows.Add(ref missing);

                            oTermo.Rows[i].Cells[1].Range.Text = values[0].ToString();
                            oTermo.Rows[i].Cells[2].Range.Text = values[1].ToString();
                        }
                    }
                }

                Salvar(oDoc, oRng, missing, oApp, CaminhoSalvar);
                if (Marshal.IsComObject(oDoc)) Marshal.ReleaseComObject(oDoc);
                if (Marshal.IsComObject(oApp)) Marshal.ReleaseComObject(oApp);
            }
            catch (Exception ex)
            {
                // Each message in the inner-exception chain is shown in turn, from the outermost
                // exception inward, followed by one generic message.
                do
                {
                    DialogosCl.Show(ex.Message, "Atenção", Color.Gray, TpDialogo.Erro, null);
                    ex = ex.InnerException;
                }
                while (ex != null);


                DialogosCl.Show("Erro ao atribuir os parâmetros.", "Atenção", Color.Gray, TpDialogo.Erro, null);
            }
            finally
            {
                // Fecha a stream 
                if (fs != null)
                    fs.Close();

                // Deleta o arquivo temporário físico a ser usado na montagem do relatório
                if (template != string.Empty)
                {
                    // The stream is closed above before the delete runs, and the delete runs
                    // whether filling succeeded or threw.
                    File.Delete(template);
                }
            }
        }

        /// <summary>
        /// Método para preencher o documento Word
        /// </summary>
        /// <param name="Variaveis">Lista dos parâmetros do documento estão com @ na frente</param>
        /// <param name="Valores">Valores respectivos das variáveis</param>
        /// <param name="CaminhoModeloDot">Caminho do arquivo modelo</param>
        /// <param name="CaminhoSalvar">Caminho do arquivo onde vai ser salvo</param>
        /// <param name="Images">Imagens a serem inseridas no documento</param>
        public void PreencheWord(string[] Variaveis, object[] Valores, string CaminhoModeloDot, string CaminhoSalvar, Image[] Images)
        {
            // Parâmetro com valor nulo para parâmetros não obrigatórios
            object missing = System.Reflection.Missing.Value;

            // Objeto área de trabalho do word
            Microsoft.Office.Interop.Word.Application oApp = new Microsoft.Office.Interop.Word.Application();

            // Caminho do arquivo modelo
            object template = Path.Combine(Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Laudos"), CaminhoModeloDot);

            // Cria-se um novo documento no word
            Microsoft.Office.Interop.Word.Document oDoc;
            Range oRng;
            NovoWord(ref missing, oApp, ref template, out oDoc, out oRng);

            // Preenche-se os parâmetros no documento
            for (int i = 0; i < Variaveis.Length; i++)
            {
                if (Valores[i] != null)
                {
                    object from = Variaveis[i].ToString().Trim();
                    object to = Valores[i].ToString().Trim();
                    object matchWholeWord = false;
                    object matchFoward = true;
                    TrocarVariaveis(from, to, matchWholeWord, matchFoward, oDoc, oRng, missing, oApp);
                }
            }

            addImagem(Images, oDoc, oRng, oApp);

            // Salva o documento
            Salvar(oDoc, oRng, missing, oApp, CaminhoSalvar, "Word");
            // The saved file is opened with the program Windows associates with its extension.
            Process.Start(CaminhoSalvar);
        }

        /// <summary>
        /// Preenche a lista no documento
        /// </summary>
        /// <param name="Valores">Lista de valores</param>
        /// <param name="Variavel">Variável a ser substituida</param>
        /// <param name="oRng">Área de trabalho</param>
        /// <param name="oDoc">Documento</param>
        /// <param name="oApp">Aplicação</param>
        public void PreencheLista(List<string> Valores, string Variavel, Microsoft.Office.Interop.Word.Range oRng, Microsoft.Office.Interop.Word.Document oDoc, Microsoft.Office.Interop.Word.Application oApp)
        {
            // O que será colocado em continuação juntamente com o valor
            // "\v" indica vertical tab
            string add = "\v";

            // Parâmetro Missing
            object missing = System.Reflection.Missing.Value;

            // Variável auxiliar 
            int count = 0;

            // Passa-se em cada valor da lista
            foreach (string item in Valores)
            {
                count++;

                // Cria-se os parâmetros adicionais da substituição de texto
                object from = Variavel.Trim();
                // The 250-character cut in TrocarVariaveis counts the leading "\v" and the
                // trailing marker as well as the item. With a 12-character marker, an item of 240
                // characters makes 253 characters, so the marker is cut off and the remaining
                // items are never placed.
                string to = item.Trim();

                // Verifica se está no meio da lista para adiciona-lo como uma nova linha
                if (count < Valores.Count)
                {
                    // Every item but the last puts the marker back after itself, so the next item
                    // has somewhere to land. For the marker "@_x" and the list {"A","B"}, the text
                    // becomes "\vA@_x" and then "\vA\vB". Each item begins on a new line inside
                    // the same paragraph. An empty list leaves the marker in place.
                    to = add + to.ToString() + Variavel;
                }
                // Do contrário não adiciona mais uma linha
                else
                {
                    to = add + to.ToString();
                }
                object matchWholeWord = false;
                object matchFoward = true;

                // Substitui-se a variável pelo texto a ser colocado
                TrocarVariaveis(from, to, matchWholeWord, matchFoward, oDoc, oRng, missing, oApp);
            }
        }

        /// <summary>
        /// Cria um novo objeto word a partir de um modelo
        /// </summary>
        /// <param name="missing">Campo de preenchimento de valores nulos</param>
        /// <param name="oApp">Aplicação do Word</param>
        /// <param name="template">Caminho do Modelo</param>
        /// <param name="oDoc">Saída do documento</param>
        /// <param name="oRng">Saída da área de trabalho do word</param>
        private static void NovoWord(ref object missing, Microsoft.Office.Interop.Word.Application oApp, ref object template, out Microsoft.Office.Interop.Word.Document oDoc, out Range oRng)
        {
            // Cria um novo word
            oDoc = oApp.Documents.Add(ref template, ref missing, ref missing, ref missing);

            // Posciona o cursor
            oRng = oDoc.Range(ref missing, ref missing);
        }

        /// <summary>
        /// Método para trocar variáveis
        /// </summary>
        /// <param name="FindText">Texto desejado a ser substituido</param>
        /// <param name="ReplaceWith">Texto que entra no lugar do FindText</param>
        /// <param name="MatchWholeWord">Se for true, substitui apenas se o texto todo será identico</param>
        /// <param name="Forward">Se true a busca é feita para frente no documento</param>
        /// <param name="oDoc">Word</param>
        /// <param name="oRng">Área de trabalho</param>
        /// <param name="missing">Campo opcional</param>
        /// <param name="oApp">Objeto Word</param>
        private void TrocarVariaveis(object FindText, object ReplaceWith,
       object MatchWholeWord, object Forward,
       Microsoft.Office.Interop.Word.Document oDoc, Range oRng, object missing,
       Microsoft.Office.Interop.Word.Application oApp)
        {

            // Evita para que o texto substituido seja maior do que o permitido pela tabela
            if (ReplaceWith.ToString().Length > 250)
                ReplaceWith = ReplaceWith.ToString().Substring(0, 250);

            // The range is reset to the whole document on every call, so each search starts from
            // the beginning regardless of where an earlier Find left oRng. wdReplaceAll then
            // changes every occurrence, not just the first.
            oRng = oDoc.Range(ref missing, ref missing);
            oRng.Find.Execute(
            ref FindText, ref missing, ref MatchWholeWord, ref missing,
            ref missing, ref missing, ref Forward, ref missing, ref missing,
            ref ReplaceWith, Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll,
            ref missing, ref missing, ref missing, ref missing);
        }

        /// <summary>
        /// Finaliza e salva o documento
        /// </summary>
        /// <param name="oDoc">Word</param>
        /// <param name="oRng">Área de trabalho</param>
        /// <param name="missing">Campo opcional</param>
        /// <param name="oApp">Objeto Word</param>
        /// <param name="Caminho">Caminho do arquivo a ser salvos</param>
        /// <param name="formato">"Word" ou "PDF"</param>
        public void Salvar(Document oDoc, Range oRng, object missing, Microsoft.Office.Interop.Word.Application oApp, string Caminho, string formato = "Word")
        {

            // Although it is named falso, this holds true. It only fills the last SaveAs argument
            // position.
            object falso = true;
            object caminho = Caminho;    // caminho do arquivos
            object boolFalse = false;

            //Grava o documento alterado
            if (formato == "PDF")
            {
                oDoc.SaveAs(ref caminho, Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref falso);
            }
            else
            {
                oDoc.SaveAs(ref caminho, Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDocument, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref falso);
            }

            // Fecha o word e o documento
            oDoc.Close(ref boolFalse, ref missing, ref missing);
            // Word is quit and both objects are released here. After Salvar returns, oDoc and oApp
            // must not be used for anything else.
            oApp.Quit(ref boolFalse, ref missing, ref missing);
            if (Marshal.IsComObject(oDoc)) Marshal.ReleaseComObject(oDoc);
            if (Marshal.IsComObject(oApp)) Marshal.ReleaseComObject(oApp);
        }

        /// <summary>
        /// Insere a imagem em um modelo word
        /// </summary>
        /// <param name="img">Imagem</param>
        /// <param name="oDoc">Área do word</param>
        private void addImagem(Image img, Microsoft.Office.Interop.Word.Document oDoc)
        {
            // Valores nulos
            object missing = System.Reflection.Missing.Value;

            // Caminho temporário para a imagem aonde ela é salva antes de
            // inserir no documento
            string caminhoTemporario = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "temp.jpg");

            // Salva a figura no computador
            img.Save(caminhoTemporario, ImageFormat.Jpeg);

            // Insere a figura no documento
            oDoc.Shapes.AddPicture(caminhoTemporario, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

            // Exclui a figura temporária
            new FileInfo(caminhoTemporario).Delete();
        }

        /// <summary>
        /// Coloca a imagem em qualquer documento word
        /// </summary>
        /// <param name="imgs">Imagens</param>
        /// <param name="oDoc">Diretório do Word</param>
        /// <param name="oRng">Área de trabalho</param>
        /// <param name="oApp">Word</param>
        private void addImagem(Image[] imgs, Microsoft.Office.Interop.Word.Document oDoc, Microsoft.Office.Interop.Word.Range oRng, Microsoft.Office.Interop.Word.Application oApp)
        {
            object missing = System.Reflection.Missing.Value;
            object marcador = "@_ImgDedo";
            object vazio = String.Empty;
            object inteira = false;
            object frente = true;

            foreach (Image img in imgs)
            {
                // Each image, a null one included, takes away only the first "@_ImgDedo" marker, so
                // the next image finds its own.
                if (img != null)
                {
                    // Caminho da imagem temporária que aonde ela é salva antes de inserir
                    // no documento
                    string caminhoTemporario = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "temp.jpg");

                    // Salva a figura no computador
                    img.Save(caminhoTemporario, ImageFormat.Jpeg);

                    foreach (Microsoft.Office.Interop.Word.Range ran in oDoc.Words)
                    {
                        if (ran.Text == "ImgDedo")
                        {
                            // Both page positions are read while the marker text still exists,
                            // because the marker is removed next and the word it was read from is
                            // then gone.
                            string horArq = (ran.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdHorizontalPositionRelativeToPage)).ToString();
                            double Hi = 0;
                            double Vi = 0;
                            try
                            {
                                // Posição horizontal da imagem
                                Hi = Util.Util.ParseDouble((ran.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdHorizontalPositionRelativeToPage)).ToString());

                                // Posição vertical da imagem
                                Vi = Util.Util.ParseDouble((ran.get_Information(Microsoft.Office.Interop.Word.WdInformation.wdVerticalPositionRelativeToPage)).ToString());

                                // Retira apenas o primeiro texto @_ImgDedo do arquivo rtf
                                Microsoft.Office.Interop.Word.Range rngMarcador = oDoc.Range(ref missing, ref missing);
                                rngMarcador.Find.Execute(
                                ref marcador, ref missing, ref inteira, ref missing,
                                ref missing, ref missing, ref frente, ref missing, ref missing,
                                ref vazio, Microsoft.Office.Interop.Word.WdReplace.wdReplaceOne,
                                ref missing, ref missing, ref missing, ref missing);

                                // Insere a figura no documento
                                oDoc.Shapes.AddPicture(caminhoTemporario, ref missing, ref missing, Hi, Vi, ref missing, ref missing, ref missing);
                            }
                            catch { }
                            break;
                        }
                    }


                    // Exclui a figura temporária
                    new FileInfo(caminhoTemporario).Delete();
                }

                else
                {
                    // Retira apenas o primeiro texto @_ImgDedo do arquivo rtf
                    Microsoft.Office.Interop.Word.Range rngMarcador = oDoc.Range(ref missing, ref missing);
                    rngMarcador.Find.Execute(
                    ref marcador, ref missing, ref inteira, ref missing,
                    ref missing, ref missing, ref frente, ref missing, ref missing,
                    ref vazio, Microsoft.Office.Interop.Word.WdReplace.wdReplaceOne,
                    ref missing, ref missing, ref missing, ref missing);
                }
            }

            // Retira os textos @_ImgDedo que sobraram sem imagem
            TrocarVariaveis("@_ImgDedo", String.Empty,
            false, true, oDoc, oRng, missing, oApp);
        }


        /// <summary>
        /// Método para encontrar os parames do modelo
        /// </summary>
        /// <param name="CaminhoWord">Recebe o caminho do word para encontrar os parames</param>
        /// <returns>Retorna uma lista dos params</returns>
        public static List<string> FindParmsModel(object CaminhoWord)
        {
            // Tratamento para passar referência null
            object missing = System.Reflection.Missing.Value;

            // Valor falso para as opções de abertura
            object m_ReadOnly = false;

            // Abre o documento como somente leitura
            object m_Visibly = true;

            // Abre o documento no Word sem exibi-lo
            Microsoft.Office.Interop.Word.Application m_App = new Microsoft.Office.Interop.Word.Application();
            // By the position of Open's arguments, the third gets true and the second, fourth,
            // twelfth and fifteenth get false. The document therefore opens read-only, hidden, and
            // without being added to the recent files list, whatever the variable names suggest.
            Microsoft.Office.Interop.Word.Document m_Doc = m_App.Documents.Open(ref CaminhoWord, ref m_ReadOnly, ref m_Visibly, ref m_ReadOnly, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref m_ReadOnly, ref missing, ref missing, ref m_ReadOnly, ref missing);

            // Separa as palavras com "@_" no inicio
            string[] ptext = m_Doc.Range(ref missing, ref missing).Text.Split(new char[] { ' ', '\r', '\n' });


            // Pecorre a string separando em um vetor os parâmetros
            List<string> parms = new List<string>();
            foreach (string txt in ptext)
            {
                if (txt.Length >= 3)
                {
                    // The length check lets through "@_a", giving "a", and skips "@a". Replace
                    // removes every "@_" in the word, not just the leading one, so "@_a@_b" yields
                    // "ab".
                    if (txt.Substring(0, 2) == "@_")
                        parms.Add(txt.Replace("@_", ""));
                    else if (txt.Substring(0, 1) == "@")
                        parms.Add(txt.Replace("@", ""));
                }
            }

            // Ordena
            parms.Sort();

            // Tira duplicidade das variáveis (na mesma ordem, ou seja, um atrás do outro)
            for (int i = 0; i < (parms.Count - 1); )
            {
                if (parms[i] == parms[i + 1])
                    parms.RemoveAt(i);
                else
                    i++;
            }

            // Fecha o Word
            m_App.Quit(ref m_ReadOnly, ref missing, ref missing);

            // Retorna os parâmetros
            return parms;
        }

        /// <summary>
        /// Imprime o doc
        /// </summary>
        /// <param name="PathDoc">caminho do Documento</param>
        public static void ImprimirOld(object PathDoc)
        {
            // Tratamento para passar referência null
            object missing = System.Reflection.Missing.Value;

            object ReadOnly = false;

            // Abre o Word e esconde o mesmo
            Microsoft.Office.Interop.Word.Application m_App = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document doc = m_App.Documents.Open(ref PathDoc,
                ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing);
            doc.Activate();
            // The print dialog is shown through Word's own dialog, and printing happens only when
            // the returned value is 1.
            int response = m_App.Dialogs[WdWordDialog.wdDialogFilePrint].Display(ref missing);

            m_App.ShowMe();
            m_App.Activate();
            if (response == 1)
            {
                // ReadOnly is false and fills the Background position, so PrintOut returns only
                // after the job has been handed off. Without that, the Close and Quit below could
                // cut the printing short.
                doc.PrintOut(ref ReadOnly, ref missing, ref missing, ref missing,
    ref missing, ref missing, ref missing,
    ref missing, ref missing, ref missing,
    ref missing, ref missing, ref missing,
    ref missing, ref missing, ref missing, ref missing, ref missing);
            }

            // Fecha o word e o documento
            doc.Close(ref ReadOnly, ref missing, ref missing);
            m_App.Quit(ref ReadOnly, ref missing, ref missing);
            if (Marshal.IsComObject(doc)) Marshal.ReleaseComObject(doc);
            if (Marshal.IsComObject(m_App)) Marshal.ReleaseComObject(m_App);
        }

        /// <summary>
        /// Imprime um arquivo na impressora escolhida pelo usuário
        /// </summary>
        /// <param name="Path">Caminho do arquivo a ser imprimido</param>
        public static void Imprimir(string Path)
        {
            // Seleciona a impressora
            using (PrintDialog pd = new PrintDialog())
            {
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    ProcessStartInfo info = new ProcessStartInfo(Path);
                    info.Arguments = "\"" + pd.PrinterSettings.PrinterName + "\"";
                    info.CreateNoWindow = true;
                    info.WindowStyle = ProcessWindowStyle.Hidden;
                    info.UseShellExecute = true;
                    // PrintTo is a shell verb with the printer name as its argument, so the
                    // printer used depends on the program registered for the file's type. The
                    // quotes keep a printer name with spaces as a single argument.
                    info.Verb = "PrintTo";


                    Process printProcess = new Process();
                    printProcess.StartInfo = info;
                    printProcess.Start();
                    // This waits for the printing program to exit and blocks the calling thread
                    // until it does.
                    printProcess.WaitForExit();

                }
            }
        }
    }
}
