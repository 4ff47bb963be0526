/*
 * Previews and prints sheets of receipt items laid out in a grid. Page and margin sizes arrive in
 * millimeters. On load they are scaled to the picture box to derive the item width, rows per page
 * and page count. Desenha is shared by the preview bitmap and the printer, and lays out one page
 * of items left to right and top to bottom, reusing cached item objects. PaginaDesenho selects the
 * page for both paths: navigation sets it before a preview, and PrintPage sets it from
 * PagePrinting, which counts printed pages until EndPrint resets it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using blCnhSystem;
using MenuBase;

namespace RelRecibo
{
  public partial class frmGeraRecibo : Form
  {
    private Recibo recibo;
    private Usuarios usuario;
    /// <summary>
    /// Total number of receipt items to lay out across all pages.
    /// </summary>
    private int _Qtd;
    /// <summary>
    /// One drawing object per slot on a page, indexed by position within the page and reused for
    /// every page and for printing; it never holds more than _QtdRegPagina entries.
    /// </summary>
    private List<ItemReciboMaster> lstCacheItens;
    private int _ItensLinha;
    private int _QtdPaginas;
    private DateTime DtAtual;
    /// <summary>
    /// Items per page: rows that fit times _ItensLinha, computed on load.
    /// </summary>
    private int _QtdRegPagina;
    private float FatorFonte;
    string NumeroRecibo;
    /// <summary>
    /// First holds the page aspect ratio, then on load the preview's pixels-per-millimeter scale
    /// across the width.
    /// </summary>
    private float ProporcaoLarguraImXFolha;
    private float ProporcaoAlturaImXFolha;
    private int LarguraItemImagem;
    private Rectangle DimensoesMargemImagem;
    private int EspacoHorizImage;
    private int EspacoVerticImage;
    private float _EspacoHoriz;
    private float _EspacoVertical;
    /// <summary>
    /// Page and margin rectangles in millimeters; the margin rectangle is the area inside all four
    /// margins.
    /// </summary>
    private RectangleF DimensoesPag;
    private RectangleF DimensoesMargem;
    private float _LarguraItem;
    /// <summary>
    /// Pages already sent to the printer in the current job.
    /// </summary>
    private int PagePrinting = 0;
    /// <summary>
    /// One-based page whose items Desenha draws.
    /// </summary>
    private int PaginaDesenho = 1;
    private bool ImprimeCabecalho;
    private bool _imprimeItensCabecalho;

    public frmGeraRecibo(Usuarios usuario, Recibo recibo, int Qtd, int ItensLinha, float EspacoHoriz, float Altura, float Largura,
      float MargEsqueda, float MargDireita, float MargInferior, float MargSuperior, float FatorFonte, float _EspacoVertical, bool ImprimeCabecalho, bool imprimeItensRecibo)
    {
      this.InitializeComponent();
      lstCacheItens = new List<ItemReciboMaster>();
      _Qtd = Qtd;
      _EspacoHoriz = EspacoHoriz;
      this._EspacoVertical = _EspacoVertical;
      this.usuario = usuario;
      this.recibo = recibo;
      DimensoesPag = new RectangleF(0F, 0F, Largura, Altura);
      // For a 210 x 297 page with 10 mm on each side this gives (10, 10, 190, 277).
      DimensoesMargem = new RectangleF(MargEsqueda, MargSuperior, Largura - MargEsqueda - MargDireita, Altura - MargSuperior - MargInferior);
      this.FatorFonte = FatorFonte;
      _ItensLinha = ItensLinha;
      // A single timestamp stamped on every item this form draws.
      DtAtual = BLBase.Functions.GetDataHoraAtual();
      this.ImprimeCabecalho = ImprimeCabecalho;
      this._imprimeItensCabecalho = imprimeItensRecibo;


      this.Text = "Recibo";
    }

    private void frmGeraValeAula_Load(object sender, EventArgs e)
    {
      // The picture box keeps its designer height and takes the page aspect for its width, then is
      // centered on the form.
      this.ProporcaoLarguraImXFolha = (this.DimensoesPag.Width / this.DimensoesPag.Height);
      this.pctPagina.Width = this.MultiplicaArredondar(ProporcaoLarguraImXFolha, pctPagina.Height);
      this.pctPagina.Left = (this.Width / 2) - (pctPagina.Width / 2);

      //Preciso saber as proporções da imagem visualizada em relação ao objeto real
      ProporcaoLarguraImXFolha = (float)this.pctPagina.Width / (float)this.DimensoesPag.Width;
      ProporcaoAlturaImXFolha = (float)this.pctPagina.Height / (float)this.DimensoesPag.Height;

      // Margins, spacings and item width are rescaled into preview pixels; the item width is the
      // margin width left after the gaps, split by integer division, e.g. 500 px, 3 columns and a
      // 10 px gap give (500 - 20) / 3 = 160.
      this.DimensoesMargemImagem = new Rectangle(this.MultiplicaArredondar(ProporcaoLarguraImXFolha, this.DimensoesMargem.X), this.MultiplicaArredondar(ProporcaoAlturaImXFolha, this.DimensoesMargem.Y),
                                                  this.MultiplicaArredondar(ProporcaoLarguraImXFolha, this.DimensoesMargem.Width), this.MultiplicaArredondar(ProporcaoAlturaImXFolha, this.DimensoesMargem.Height));
      this.EspacoHorizImage = MultiplicaArredondar(_EspacoHoriz, ProporcaoLarguraImXFolha);
      this.EspacoVerticImage = MultiplicaArredondar(this._EspacoVertical, ProporcaoAlturaImXFolha);
      this.LarguraItemImagem = (DimensoesMargemImagem.Width - (EspacoHorizImage * (_ItensLinha - 1))) / _ItensLinha;
      // Converted back to millimeters so printing uses the same item width the preview was laid
      // out with.
      this._LarguraItem = (float)LarguraItemImagem / ProporcaoLarguraImXFolha;

      // Row height is estimated as three quarters of the item width plus the vertical gap.
      int AlturaItem = this.MultiplicaArredondar(0.75f, LarguraItemImagem) + EspacoVerticImage;

      // Counts whole rows; the leftover n2 is measured with one trailing gap removed, and one more
      // row is counted when it reaches an item height without its gap. With 300 px, 60 px items
      // and a 10 px gap: n = 4, n2 = 300 - 270 = 30, so 4 rows stay.
      int n = this.DimensoesMargemImagem.Height / AlturaItem;
      int n2 = this.DimensoesMargemImagem.Height - (n * AlturaItem - EspacoVerticImage);
      if (n2 >= AlturaItem - EspacoVerticImage)
      {
        n++;
      }
      this._QtdRegPagina = (n * (_ItensLinha));

      // Pages round up: 25 items at 8 per page give 4 pages, the last holding one item.
      _QtdPaginas = (int)Math.Ceiling(Double.Parse(this._Qtd.ToString()) / Double.Parse(this._QtdRegPagina.ToString()));

      this.mskPagAtual.Text = "1";
      this.txtTotalPaginas.Text = this._QtdPaginas.ToString();

      // Offset 0 redraws the page just written into mskPagAtual, drawing page 1 and setting the
      // navigation buttons.
      this.MudaPagina(0);
    }

    private Image GeraImage()
    {
      // Draws the page selected by PaginaDesenho at preview size in pixels; the caller owns the
      // returned bitmap.
      Bitmap imagem = new Bitmap(pctPagina.Width, pctPagina.Height);
      Graphics g = Graphics.FromImage(imagem);

      //Desenha a image
      this.Desenha(1,
                   g, //graphics
                   new RectangleF(0F, 0F, (float)this.pctPagina.Width, (float)this.pctPagina.Height), //Bounds
                   new RectangleF(this.DimensoesMargemImagem.X, this.DimensoesMargemImagem.Y, this.DimensoesMargemImagem.Width, this.DimensoesMargemImagem.Height), //Margens Bounds
                   false, //convertfrommilimeter
                   this.LarguraItemImagem, //Largura de cada item
                   this.EspacoHorizImage, //Espaço horizontal entre colunas
                   this.EspacoVerticImage); //Espaço vertical entre Linhas

      g.Dispose();

      return (Image)imagem;
    }

    private void Desenha(int dpi, Graphics gr, RectangleF Bounds, RectangleF MargemBounds, Boolean ConvertFromMillimeter, float LarguraItemAtual, float EspacoHorzAtual, float EspacoVertAtual)
    {
      Rectangle _Bounds, _MargemBounds;
      Int32 _LarguraItem;
      int _EspacoHorz;
      int _EspacoVert;

      // Millimeter input is converted to pixels at the given dpi; otherwise values are already in
      // the target unit and are only rounded to integers.
      if (ConvertFromMillimeter)
      {
        _Bounds = new Rectangle(UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(Bounds.X, dpi),
                                UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(Bounds.Y, dpi),
                                UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(Bounds.Width, dpi),
                                UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(Bounds.Height, dpi));

        _MargemBounds = new Rectangle(UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(MargemBounds.X, dpi),
                                      UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(MargemBounds.Y, dpi),
                                      UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(MargemBounds.Width, dpi),
                                      UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(MargemBounds.Height, dpi));

        _LarguraItem = UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(LarguraItemAtual, dpi);
        _EspacoHorz = UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(EspacoHorzAtual, dpi);
        _EspacoVert = UtilCNHSystem.ConversoesMetricas.MillimeterToPixel(EspacoVertAtual, dpi);
      }
      else
      {
        _Bounds = new Rectangle((int)Math.Round(Bounds.X, 0),
                                (int)Math.Round(Bounds.Y, 0),
                                (int)Math.Round(Bounds.Width, 0),
                                (int)Math.Round(Bounds.Height, 0));

        _MargemBounds = new Rectangle((int)Math.Round(MargemBounds.X, 0),
                                      (int)Math.Round(MargemBounds.Y, 0),
                                      (int)Math.Round(MargemBounds.Width, 0),
                                      (int)Math.Round(MargemBounds.Height, 0));

        _LarguraItem = (int)Math.Round(LarguraItemAtual, 0);
        _EspacoVert = (int)Math.Round(EspacoVertAtual, 0);
        _EspacoHorz = (int)Math.Round(EspacoHorzAtual, 0);
      }

      // White background across the whole page, so the preview bitmap is not transparent.
      using (SolidBrush b = new SolidBrush(Color.White))
      {
        gr.FillRectangle(b, 0, 0, _Bounds.Width, _Bounds.Height);
      }

      Point pt = new Point(_MargemBounds.X, _MargemBounds.Y);
      int x = 0;
      ItemReciboMaster Itm;

      //Desenha os itens
      for (int i = 0; i < Math.Min(this._QtdRegPagina, _Qtd - (this.PaginaDesenho - 1) * this._QtdRegPagina); i++)
      {
        // The loop runs for this page's item count, the smaller of a full page and what is left,
        // e.g. 25 items, 8 per page, page 4 gives min(8, 1) = 1; x counts items placed in the
        // current row.
        x++;

        // Cached slots are reused with the current date, width and position; a missing slot is
        // created once and appended, so index i always matches the list.
        if (this.lstCacheItens.Count > i)
        {
          this.lstCacheItens[i].DtImpressao = this.DtAtual;
          this.lstCacheItens[i].Width = _LarguraItem;
          this.lstCacheItens[i].Localizacao = pt;
        }
        else
        {
          Itm = new ItemReciboCL(this.usuario, this.recibo, this.DtAtual, this.LarguraItemImagem, pt, this.FatorFonte, this.NumeroRecibo, ImprimeCabecalho, this._imprimeItensCabecalho, _EspacoVert);
          this.lstCacheItens.Add(Itm);
        }

        this.lstCacheItens[i].Desenha(gr);

        if (x == this._ItensLinha)
        {
          x = 0;
          // A full row moves back to the left margin and down by the item's own height plus the
          // vertical gap; otherwise the next item goes right by its width plus the horizontal gap.
          pt = new Point(_MargemBounds.X, (pt.Y + lstCacheItens[i].Height + _EspacoVert));
        }
        else
        {
          pt = new Point((pt.X + lstCacheItens[i].Width + _EspacoHorz), pt.Y);
        }
      }

    }

    /// <summary>
    /// Draws text centered on the form width at the given top and returns the y just below it.
    /// </summary>
    private float EscreveStringCentralizada(Brush b, Font f, String Text, float Top, Graphics g)
    {
      SizeF Tamanho = g.MeasureString(Text, f);
      g.DrawString(Text, f, b, new PointF(Util.Util.ParseFloat(this.Width / 2) - (Tamanho.Width / 2), Top));
      return (Tamanho.Height + Top);

    }

    /// <summary>
    /// Multiplies and rounds to the nearest integer; Math.Round sends halves to even, so 0.5 x 5 =
    /// 2.5 gives 2.
    /// </summary>
    private int MultiplicaArredondar(float n, int n2)
    {
      return (int)Math.Round(n * n2, 0);
    }

    private int MultiplicaArredondar(float n, float n2)
    {
      return (int)Math.Round(n * n2, 0);
    }

    private int MultiplicaArredondar(double n, int n2)
    {
      return (int)Math.Round(n * n2, 0);
    }

    private void Imprimir_Click(object sender, EventArgs e)
    {
      if (this.dlgConfigImpress.ShowDialog() == DialogResult.OK)
      {
        // PaperSize takes hundredths of an inch, so millimeters go to inches times 100, e.g. 210
        // mm becomes about 827.
        this.prtDoc.DefaultPageSettings.PaperSize = new PaperSize("Custom",
          (int)Math.Round(UtilCNHSystem.ConversoesMetricas.MillimeterToInch(this.DimensoesPag.Width) * 100, 0),
          (int)Math.Round(UtilCNHSystem.ConversoesMetricas.MillimeterToInch(this.DimensoesPag.Height) * 100, 0));

        this.prtDoc.Print();
      }
    }

    private void prtDoc_PrintPage(object sender, PrintPageEventArgs e)
    {
      // Each call prints the next page; PaginaDesenho is set from the counter so Desenha picks
      // that page's items.
      PagePrinting++;
      this.PaginaDesenho = PagePrinting;
      // Printer graphics default to hundredths of an inch, so all millimeter sizes are converted
      // to that unit and Desenha is told not to convert again.
      this.Desenha(1, e.Graphics, new RectangleF(0F, 0F,
        (float)e.PageBounds.Width,
        (float)e.PageBounds.Height),
        new RectangleF(UtilCNHSystem.ConversoesMetricas.MillimeterToHundredthOfInch(this.DimensoesMargem.X),
                       UtilCNHSystem.ConversoesMetricas.MillimeterToHundredthOfInch(this.DimensoesMargem.Y),
                       UtilCNHSystem.ConversoesMetricas.MillimeterToHundredthOfInch(this.DimensoesMargem.Width),
                       UtilCNHSystem.ConversoesMetricas.MillimeterToHundredthOfInch(this.DimensoesMargem.Height)),
        false, //Convert from...
        UtilCNHSystem.ConversoesMetricas.MillimeterToHundredthOfInch(this._LarguraItem),
        UtilCNHSystem.ConversoesMetricas.MillimeterToHundredthOfInch(this._EspacoHoriz),
        UtilCNHSystem.ConversoesMetricas.MillimeterToHundredthOfInch(this._EspacoVertical));

      // Stops after _QtdPaginas pages; with 4 pages the fourth call sets HasMorePages to false.
      if (PagePrinting >= this._QtdPaginas)
      {
        e.HasMorePages = false;
      }
      else
      {
        e.HasMorePages = true;
      }
    }

    #region Páginas
    private void btnPrevP_Click(object sender, EventArgs e)
    {
      this.MudaPagina(-1);
    }

    private void btnNextP_Click(object sender, EventArgs e)
    {
      this.MudaPagina(1);
    }

    private void CarregaPagina(int Pag)
    {
      // PaginaDesenho must be set before GeraImage, which reads it through Desenha.
      this.PaginaDesenho = Pag;
      Image Resultado = this.GeraImage();

      // The old bitmap is disposed before the new one replaces it, releasing its GDI memory.
      if (this.pctPagina.Image != null)
      {
        this.pctPagina.Image.Dispose();
        this.pctPagina.Image = null;
      }

      this.pctPagina.Image = Resultado;
    }

    private int MudaPagina(int Seed)
    {
      // The typed page is the source of truth: the offset is added, written back, drawn and the
      // buttons updated; a seed of 0 just redraws.
      int Pag = Util.Util.ParseInt(this.mskPagAtual.Text);
      Pag += Seed;
      this.mskPagAtual.Text = Pag.ToString();

      this.CarregaPagina(Pag);
      this.AtualizaEnableNavigation();

      return Pag;
    }

    private void AtualizaEnableNavigation()
    {
      // Previous is enabled above page 1, next below the total shown in txtTotalPaginas.
      this.btnPrevP.Enabled = Util.Util.ParseInt(this.mskPagAtual.Text) > 1;
      this.btnNextP.Enabled = Util.Util.ParseInt(this.mskPagAtual.Text) < Util.Util.ParseInt(this.txtTotalPaginas.Text);
    }
    #endregion

    private void mskPagAtual_txtValidated(object sender, EventArgs e)
    {
      // Redraws after the user enters a page number.
      this.MudaPagina(0);
    }

    private void button1_Click(object sender, EventArgs e)
    {
      // Writes the current preview bitmap to a fixed file path.
      this.pctPagina.Image.Save(@"C:\Temp\imtestim.jp");
    }

    private void prtDoc_EndPrint(object sender, PrintEventArgs e)
    {
      // Resets the counter so the next print job starts again at page 1.
      PagePrinting = 0;
    }
  }
}
