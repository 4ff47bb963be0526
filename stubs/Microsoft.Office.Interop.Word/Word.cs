// Stand-in for the Word host (Microsoft.Office.Interop.Word), written from its callers only.
// A document is plain text: a template is read as text, Find/Replace works on that text, SaveAs
// writes it out (in every format), it has no tables, and pictures are only recorded.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Imitates Word automation over a plain-text document: Documents.Add and Open read a file's
    /// text, Find.Execute replaces within it and SaveAs writes it back, unlike Word, which keeps
    /// formatted documents.
    /// </summary>
    public enum WdReplace { wdReplaceNone, wdReplaceOne, wdReplaceAll }
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatPDF = 17 }
    public enum WdInformation { wdHorizontalPositionRelativeToPage = 5, wdVerticalPositionRelativeToPage = 6 }
    public enum WdWordDialog { wdDialogFilePrint = 88 }

    public class Application
    {
        public Documents Documents { get; } = new Documents();
        public Dialogs Dialogs { get; } = new Dialogs();
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
        public void ShowMe() { }
        public void Activate() { }
    }

    public class Dialogs
    {
        public Dialog this[WdWordDialog tipo] { get { return new Dialog(); } }
    }

    /// <summary>No print dialog here: Display answers 0 (cancelled).</summary>
    public class Dialog
    {
        /// <summary>
        /// Always 0 here, without showing anything, whereas Word shows its print dialog and returns
        /// a value for the button chosen.
        /// </summary>
        public int Display(ref object TimeOut) { return 0; }
    }

    public class Documents
    {
        /// <summary>A new document holding the template's text (empty when there is no such file).</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return Document.De(Template as string);
        }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return Document.De(FileName as string);
        }
    }

    public class Document
    {
        internal StringBuilder Conteudo = new StringBuilder();
        public Tables Tables { get; } = new Tables();
        public Shapes Shapes { get; } = new Shapes();

        internal static Document De(string caminho)
        {
            Document d = new Document();
            if (caminho != null && File.Exists(caminho))
                d.Conteudo.Append(File.ReadAllText(caminho));
            return d;
        }

        /// <summary>
        /// Start and End are ignored, so the range is always the whole document, where Word returns
        /// just that span.
        /// </summary>
        public Range Range(ref object Start, ref object End) { return new Range(this, null); }

        /// <summary>The document's words, separated by blanks and line breaks.</summary>
        public IEnumerable Words
        {
            get
            {
                List<Range> r = new List<Range>();
                foreach (string w in Conteudo.ToString().Split(new[] { ' ', '\r', '\n', '\v', '\t' }, System.StringSplitOptions.RemoveEmptyEntries))
                    r.Add(new Range(this, w));
                return r;
            }
        }

        public void SaveAs(ref object FileName, object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // FileFormat is ignored, so a PDF request still writes the plain text, unlike Word,
            // which converts the document.
            File.WriteAllText((string)FileName, Conteudo.ToString());
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
        public void Activate() { }

        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName,
            ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType,
            ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint,
            ref object PrintZoomColumn, ref object PrintZoomRow, ref object PrintZoomPaperWidth, ref object PrintZoomPaperHeight) { }
    }

    /// <summary>The whole document (texto null) or one word of it.</summary>
    public class Range
    {
        private readonly Document doc;
        private string texto;

        internal Range(Document doc, string texto) { this.doc = doc; this.texto = texto; }

        public string Text
        {
            get { return texto ?? doc?.Conteudo.ToString(); }
            set
            {
                if (texto == null && doc != null) { doc.Conteudo.Clear(); doc.Conteudo.Append(value); }
                else texto = value;
            }
        }

        public Find Find { get { return new Find(doc); } }

        /// <summary>
        /// Always 0 here, whereas Word returns the range's measured position on the page.
        /// </summary>
        public object get_Information(WdInformation Type) { return 0; }
    }

    public class Find
    {
        private readonly Document doc;
        internal Find(Document doc) { this.doc = doc; }

        /// <summary>Replaces FindText with ReplaceWith in the document (every occurrence for wdReplaceAll).</summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, WdReplace Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            // MatchCase, MatchWholeWord, the wildcard options and Wrap are ignored: the search
            // here is always ordinal and case-sensitive.
            string de = FindText.ToString(), por = ReplaceWith.ToString(), texto = doc.Conteudo.ToString();
            int i = texto.IndexOf(de, System.StringComparison.Ordinal);
            if (i < 0) return false;
            texto = Replace == WdReplace.wdReplaceAll ? texto.Replace(de, por) : texto.Remove(i, de.Length).Insert(i, por);
            doc.Conteudo.Clear().Append(texto);
            return true;
        }
    }

    /// <summary>A plain-text document has no tables.</summary>
    public class Tables
    {
        public int Count { get { return 0; } }
        public Table this[int Index] { get { throw new System.ArgumentOutOfRangeException("Index"); } }
    }

    public class Table
    {
        public Rows Rows { get; } = new Rows();
    }

    public class Rows
    {
        private readonly List<Row> linhas = new List<Row>();
        public Row this[int Index] { get { return linhas[Index - 1]; } }
        public Row Add(ref object BeforeRow) { Row r = new Row(); linhas.Add(r); return r; }
    }

    public class Row
    {
        public Cells Cells { get; } = new Cells();
    }

    public class Cells
    {
        private readonly List<Cell> celulas = new List<Cell>();
        public int Count { get { return celulas.Count; } }
        public Cell this[int Index] { get { return celulas[Index - 1]; } }
    }

    public class Cell
    {
        public Range Range { get; } = new Range(null, "");
    }

    /// <summary>A plain-text document takes no pictures: they are left out.</summary>
    public class Shapes
    {

        public object AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Left,
            ref object Top, ref object Width, ref object Height, ref object Anchor)
        {
            // Returns null and adds nothing, whereas Word inserts the picture and returns the new
            // shape.
            return null;
        }

        public object AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, object Left,
            object Top, ref object Width, ref object Height, ref object Anchor)
        {
            return null;
        }
    }
}
