/*
 * Previews and prints sheets of class vouchers laid out in a grid. The constructor takes page,
 * margin and spacing sizes in millimetres; for a nominal run it also reserves the next booklet
 * number. The Load handler scales these sizes to the preview picture box and works out how many
 * rows and vouchers fit on a page. Each page is first fetched through GetDataTable and then drawn
 * by Desenha, both for the on-screen preview and for each printed page. Printing reuses the same
 * drawing code with sizes converted to hundredths of an inch.
 */
using blCnhSystem;
using BLBase;
using NorviTro;
using Dialogos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using UtilCNHSystem;

namespace RelValeAula
{
    /// <summary>
    /// Window that lays out vouchers as a grid on each page, shows a preview one page at a time and
    /// sends all pages to the printer. It has two modes: "AV" (avulso) and nominal, where each
    /// voucher belongs to one client.
    /// </summary>
    public class frmGeraValeAula : Form
    {
        /// <summary>
        /// Number of vouchers requested. It sets the page count and, in "AV" mode, the query size.
        /// </summary>
        private int _Qtd;
        private int _IdUsuario;
        /// <summary>
        /// Voucher drawing objects reused by row index across pages and between preview and
        /// printing. Each reuse overwrites the row, position, width and numbers.
        /// </summary>
        private List<ItemValeAulaMaster> lstCacheItens;
        private int _ItensLinha;
        private int _QtdPaginas;
        private ValeAulaControl vlc;
        /// <summary>
        /// Rows of the page currently shown in the preview.
        /// </summary>
        private DataTable DadosPagina;
        /// <summary>
        /// Taken once at construction and stamped on every voucher as its print date.
        /// </summary>
        private DateTime DtAtual;
        /// <summary>
        /// Vouchers per page, equal to rows times _ItensLinha. It is set in the Load handler and
        /// used to page queries and record numbers.
        /// </summary>
        private int _QtdRegPagina;
        private float FatorFonte;
        private string _Nome, _TipoRel;
        private int _IdCliente;
        /// <summary>
        /// Nominal mode only: the client's total class count, passed to each nominal voucher.
        /// </summary>
        private int TotalAulasAluno;
        private string NumeroCarne, DtLadv;
        private bool _IncluiRealizadas;
        /// <summary>
        /// Class records for the rows of the last page fetched in nominal mode. Desenha looks up
        /// each voucher's number here, so GetDataTable must run before Desenha for the same page.
        /// </summary>
        private List<MapasAlunosPratico> _lstMapasAlunosPraticos;
        private string Categoria;
        /// <summary>
        /// Changes both the voucher height proportion and what each voucher draws.
        /// </summary>
        private bool ImprimeCabecalho;

        private IContainer components;
        private Panel pnlComandos;
        private PictureBox pctPagina;
        private Button Imprimir;
        private PrintDialog dlgConfigImpress;
        private PrintDocument prtDoc;
        private Panel pnlCorpo;
        private GroupBox grpPagina;
        private CRIARLabel lblDe;
        private CRIARButton btnPrevP;
        private TextBox txtTotalPaginas;
        private CRIARButton btnNextP;
        private CRIARMaskEdit mskPagAtual;
        private CRIARButton button1;

        /// <summary>
        /// Page and margin sizes are treated as millimetres, as the conversions in Imprimir_Click
        /// and prtDoc_PrintPage show. In nominal mode with a client, each time the form is built
        /// the stored booklet counter is advanced and saved, whether or not anything is printed.
        /// </summary>
        public frmGeraValeAula(int Qtd, int IdUsuario, int ItensLinha,
                                float EspacoHoriz, float Altura, float Largura,
                                float MargEsqueda, float MargDireita, float MargInferior,
                                float MargSuperior, float FatorFonte, float _EspacoVertical, string TipoRel, int IdCliente,
                                bool ImprimeCabecalho, bool IncluiRealizadas, string Categoria, string _Nome = "")
        {
            // Runs before Text is set below, so the title chosen here replaces the designer
            // default.
            InitializeComponent();
            this.Categoria = Categoria;
            _lstMapasAlunosPraticos = new List<MapasAlunosPratico>();
            this._Nome = _Nome;
            _TipoRel = TipoRel;
            lstCacheItens = new List<ItemValeAulaMaster>();
            PagePrinting = 0;
            _Qtd = Qtd;
            _IdUsuario = IdUsuario;
            vlc = new ValeAulaControl();
            _EspacoHoriz = EspacoHoriz;
            this._EspacoVertical = _EspacoVertical;
            DimensoesPag = new RectangleF(0, 0, Largura, Altura);
            // Printable area inside the margins. For example, a 210 mm wide page with 10 mm left
            // and right margins gives a 190 mm wide area starting at X = 10.
            DimensoesMargem = new RectangleF(MargEsqueda, MargSuperior, Largura - MargEsqueda - MargDireita, Altura - MargSuperior - MargInferior);
            this.FatorFonte = FatorFonte;
            _ItensLinha = ItensLinha;
            _IdCliente = IdCliente;
            DtAtual = Functions.GetDataHoraAtual();
            this.ImprimeCabecalho = ImprimeCabecalho;
            _IncluiRealizadas = IncluiRealizadas;

            //Obtem o último número de carne do parâmetro NUMERO_CARNE_VALE_AULA
            if (_TipoRel != "AV" && _IdCliente != 0)
            {
                TotalAulasAluno = new AulasAlunosControl().TotalAulasByIdClientes(_IdCliente, Categoria);
                ParametrosControl pc = new ParametrosControl();
                Parametros p = pc.GetByChave("NUMERO_CARNE_VALE_AULA", MenuBase.VariaveisSistema.IdUsuarios);
                // A primary key of 0 means no parameter exists for this key and user, so one is
                // created before its values are read.
                if (p.GetPK() == 0)
                {
                    p.Chave = "NUMERO_CARNE_VALE_AULA";
                    p.DataBase = DtAtual;
                    p.IDOperador = MenuBase.VariaveisSistema.idOperador;
                    p.IDUsuarios = MenuBase.VariaveisSistema.IdUsuarios;
                    pc.write(p);
                }
                ParametrosValoresControl pvc = new ParametrosValoresControl();
                List<ParametrosValores> lstPvs = pvc.GetParametrosValoresByIdParametro(p.IDParametros);
                // Picks the most recent value whose DataBase date is not in the future, ignoring
                // values dated later.
                DateTime dt = lstPvs.Where(p1 => p1.DataBase <= Functions.GetDataHoraAtual()).Select(p1 => p1.DataBase).Max();
                ParametrosValores pv = lstPvs.First(p1 => p1.DataBase == dt);
                // Increments the stored counter and writes it back, so the next nominal voucher
                // run gets the following number.
                pv.Valor = (Util.Util.ParseInt(pv.Valor) + 1).ToString();
                pv.IDOperadores = MenuBase.VariaveisSistema.idOperador;
                pvc.write(pv);
                // Zero-pads to five digits, so 42 becomes "00042".
                NumeroCarne = pv.Valor.PadLeft(5, '0');
                //Obtém a Data da Ladv do Cliente
                DtLadv = new ProcessoControl().GetDtLadvByCliente(_IdCliente);
                Text = "Impressão de vale aula nominal";
            }
            else
            {
                Text = "Impressão de vale aula avulso";
            }

            
        }


        /// <summary>
        /// Layout must be computed here, once the picture box has its docked height, because all
        /// preview and print sizes derive from it.
        /// </summary>
        private void frmGeraValeAula_Load(object sender, EventArgs e)
        {
            // Keeps the page's width-to-height ratio. The preview width is set from its fixed
            // height, then centred on the form.
            float PropWH = DimensoesPag.Width / DimensoesPag.Height;
            pctPagina.Width = MultiplicaArredondar(PropWH, pctPagina.Height);
            pctPagina.Left = this.Width / 2 - pctPagina.Width / 2;
            // Pixels per millimetre horizontally and vertically; these factors map every
            // millimetre size onto the preview.
            ProporcaoLarguraImXFolha = pctPagina.Width / DimensoesPag.Width;
            ProporcaoAlturaImXFolha = pctPagina.Height / DimensoesPag.Height;
            DimensoesMargemImagem = new System.Drawing.Rectangle(MultiplicaArredondar(ProporcaoLarguraImXFolha, DimensoesMargem.X),
                                                                 MultiplicaArredondar(ProporcaoAlturaImXFolha, DimensoesMargem.Y),
                                                                 MultiplicaArredondar(ProporcaoLarguraImXFolha, DimensoesMargem.Width),
                                                                 MultiplicaArredondar(ProporcaoAlturaImXFolha, DimensoesMargem.Height)
                                                                );
            EspacoHorizImage = MultiplicaArredondar(_EspacoHoriz, ProporcaoLarguraImXFolha);
            EspacoVerticImage = MultiplicaArredondar(_EspacoVertical, ProporcaoAlturaImXFolha);
            // Splits the margin width into _ItensLinha vouchers minus the gaps between them, using
            // integer division. For example, 400 px with 3 per row and 10 px gaps gives (400 - 20)
            // / 3 = 126 px.
            LarguraItemImagem = (DimensoesMargemImagem.Width - (EspacoHorizImage * (_ItensLinha - 1))) / _ItensLinha;
            // Converts the preview item width back to millimetres for printing.
            _LarguraItem = ((float)LarguraItemImagem) / ProporcaoLarguraImXFolha;
            // Voucher height is the layout's height proportion for the chosen type multiplied by
            // the item width, plus one vertical gap per row.
            int AlturaItem = MultiplicaArredondar(_TipoRel == "AV"?ItemValeAulaCl.GetPropAltura(ImprimeCabecalho):ItemValeAulaNominalCL.GetPropAltura(ImprimeCabecalho), LarguraItemImagem) + EspacoVerticImage;
            int QtdLinhas = DimensoesMargemImagem.Height / AlturaItem;
            // The last row needs no trailing gap. If what remains after the last full row
            // (trailing gap included) fits an item's height, one more row is added. Example:
            // height 290, item 90, gap 10 gives 290/100 = 2 rows; the remainder is 290 - 190 = 100
            // ≥ 90, so there are 3 rows.
            if ((DimensoesMargemImagem.Height - ((QtdLinhas * AlturaItem) - EspacoVerticImage)) >= (AlturaItem - EspacoVerticImage))
            {
                QtdLinhas++;
            }
            _QtdRegPagina = QtdLinhas * _ItensLinha;
            // Rounds up to whole pages. For example, 25 vouchers at 12 per page gives 3 pages.
            _QtdPaginas = ((int)Math.Ceiling(double.Parse(_Qtd.ToString()) / double.Parse(_QtdRegPagina.ToString())));
            mskPagAtual.Text = "1";
            txtTotalPaginas.Text = _QtdPaginas.ToString();
            if (QtdLinhas <= 0)
            {
                pctPagina.Visible = false;
                pnlComandos.Visible = false;
                DialogosCl.Show("Não foi possível gerar com as dimessões e margens informadas.\r\nTente alterar as configurações e gerar novamente.", "Atenção", BackColor, TpDialogo.Warning, this);
                // Close is posted to run after the Load handler returns rather than being called
                // while the form is still loading.
                BeginInvoke(new MethodInvoker(Close));
                return;
            }
            //Carrega a pagina 1
            MudaPagina(0);
        }

        /// <summary>
        /// Renders the current preview page at picture-box size, using the pixel layout from Load
        /// and zero-based page index = shown page − 1.
        /// </summary>
        private Image GeraImage()
        {
            Bitmap bmp = new Bitmap(pctPagina.Width, pctPagina.Height);
            Graphics gr = Graphics.FromImage(bmp);
            Desenha(1, gr, new RectangleF(0, 0, pctPagina.Width, pctPagina.Height), new RectangleF(DimensoesMargemImagem.X, DimensoesMargemImagem.Y, DimensoesMargemImagem.Width, DimensoesMargemImagem.Height),
                        false, DadosPagina, Util.Util.ParseInt(mskPagAtual.Text) - 1, LarguraItemImagem, EspacoHorizImage, EspacoVerticImage);
            gr.Dispose();
            return bmp;
        }

        /// <summary>
        /// Fills the page white, then places one voucher per data row left to right, starting a new
        /// row after _ItensLinha vouchers. Pagina is zero-based and only used for record numbers.
        /// When ConvertFromMillimeter is false, sizes are simply rounded to whole units of the
        /// target Graphics.
        /// </summary>
        private void Desenha(int dpi, Graphics gr, RectangleF Bounds, RectangleF MargemBounds, bool ConvertFromMillimeter, DataTable Dados, int Pagina, float LarguraItemAtual,
                             float EspacoHorzAtual, float EspacoVertAtual)
        {
            Rectangle BoundsAtual;
            Rectangle BoundsMargemAtual;
            int LarguraItemAtualAdjust;
            int EspacoHorizAdjust;
            int EspacoVertAdjust;
            if (ConvertFromMillimeter)
            {
                BoundsAtual = new System.Drawing.Rectangle(ConversoesMetricas.MillimeterToPixel(Bounds.X, dpi),
                                                        ConversoesMetricas.MillimeterToPixel(Bounds.Y, dpi),
                                                        ConversoesMetricas.MillimeterToPixel(Bounds.Width, dpi),
                                                        ConversoesMetricas.MillimeterToPixel(Bounds.Height, dpi)
                                                        );
                BoundsMargemAtual = new System.Drawing.Rectangle(ConversoesMetricas.MillimeterToPixel(MargemBounds.X, dpi),
                                                            ConversoesMetricas.MillimeterToPixel(MargemBounds.Y, dpi),
                                                            ConversoesMetricas.MillimeterToPixel(MargemBounds.Width, dpi),
                                                            ConversoesMetricas.MillimeterToPixel(MargemBounds.Height, dpi)
                                                            );
                LarguraItemAtualAdjust = ConversoesMetricas.MillimeterToPixel(LarguraItemAtual, dpi);
                EspacoHorizAdjust = ConversoesMetricas.MillimeterToPixel(EspacoHorzAtual, dpi);
                EspacoVertAdjust = ConversoesMetricas.MillimeterToPixel(EspacoVertAtual, dpi);
            }
            else
            {
                BoundsAtual = new System.Drawing.Rectangle((int)Math.Round(Bounds.X, 0),
                                                        (int)Math.Round(Bounds.Y, 0),
                                                        (int)Math.Round(Bounds.Width, 0),
                                                        (int)Math.Round(Bounds.Height, 0)
                                                        );
                BoundsMargemAtual = new System.Drawing.Rectangle((int)Math.Round(MargemBounds.X, 0),
                                                            (int)Math.Round(MargemBounds.Y, 0),
                                                            (int)Math.Round(MargemBounds.Width, 0),
                                                            (int)Math.Round(MargemBounds.Height, 0)
                                                            );
                LarguraItemAtualAdjust = (int)Math.Round(LarguraItemAtual, 0);
                EspacoVertAdjust = (int)Math.Round(EspacoVertAtual, 0);
                EspacoHorizAdjust = (int)Math.Round(EspacoHorzAtual, 0);
            }


            //Area Branca
            using (SolidBrush sb = new SolidBrush(Color.White))
            {
                gr.FillRectangle(sb, 0, 0, BoundsAtual.Width, BoundsAtual.Height);
            }
            Point proxItem = new Point(BoundsMargemAtual.X, BoundsMargemAtual.Y);
            int ctRegLinha = 0;
            for (int i = 0; i < Dados.Rows.Count; i++)
            {
                // Rows with no matching class record get an empty instance. In "AV" mode the list
                // is never filled, so every voucher takes that path.
                MapasAlunosPratico map = _lstMapasAlunosPraticos.FirstOrDefault(p => p.IDMapasAlunosPratico == Util.Util.ParseInt(Dados.Rows[i]["id_mapas_alunos_pratico"])) ?? new MapasAlunosPratico();
                ctRegLinha++;
                ItemValeAulaMaster ip;
                if (lstCacheItens.Count > i)
                {
                    lstCacheItens[i].DR = Dados.Rows[i];
                    lstCacheItens[i].DtImpressao = DtAtual;
                    lstCacheItens[i].Width = LarguraItemAtualAdjust;
                    if (_TipoRel == "AV")
                    {
                        ((ItemValeAulaCl)lstCacheItens[i]).Nome = _Nome;
                    }
                    lstCacheItens[i].Localizacao = proxItem;
                    lstCacheItens[i].NumValeAula = map.NumValeAula;
                    // Sequential number across the whole run, e.g. zero-based page 2 with 12 per
                    // page makes row 0 record 25.
                    lstCacheItens[i].NumeroRegistro = ((Pagina * _QtdRegPagina) + (i + 1));
                }
                else
                {
                    if (_TipoRel == "AV")
                    {
                        ip = new ItemValeAulaCl(_Nome, Dados.Rows[i], DtAtual, LarguraItemImagem, proxItem, FatorFonte, ImprimeCabecalho);
                    }
                    else
                    {
                        // New nominal vouchers get their record number from the page shown in
                        // mskPagAtual, not from Pagina.
                        ip = new ItemValeAulaNominalCL(Dados.Rows[i], DtAtual, LarguraItemImagem,
                                                        proxItem, FatorFonte, NumeroCarne,
                                                        ((Util.Util.ParseInt(mskPagAtual.Text) - 1) * _QtdRegPagina) + (i + 1), TotalAulasAluno, DtLadv, ImprimeCabecalho, map.NumValeAula);
                    }
                    lstCacheItens.Add(ip);
                }
                lstCacheItens[i].Desenha(gr);
                // After the last voucher of a row, X returns to the left margin and Y drops by
                // that voucher's height plus the vertical gap. Otherwise X moves right by its
                // width plus the horizontal gap.
                if (ctRegLinha == _ItensLinha)
                {
                    ctRegLinha = 0;
                    proxItem = new Point(BoundsMargemAtual.X, proxItem.Y + lstCacheItens[i].Height + EspacoVertAdjust);
                }
                else
                {
                    proxItem = new Point(proxItem.X + lstCacheItens[i].Width + EspacoHorizAdjust, proxItem.Y);
                }
            }
        }

        /// <summary>
        /// Draws text centred on the form's width at Top and returns the Y just below it, so calls
        /// can stack lines.
        /// </summary>
        private float EscreveStringCentralizada(Brush b, Font f, string Text, float Top, Graphics g)
        {
            SizeF tam = g.MeasureString(Text, f);
            g.DrawString(Text, f, b, new PointF(Util.Util.ParseFloat(this.Width / 2) - (tam.Width / 2), Top));
            return tam.Height + Top;
        }

        /// <summary>
        /// The three overloads multiply and round to an int. Math.Round with 0 digits rounds halves
        /// to even, so 2.5 becomes 2.
        /// </summary>
        private int MultiplicaArredondar(float n, int n2)
        {
            return (int)Math.Round(n * ((float)n2), 0);
        }

        private int MultiplicaArredondar(float n, float n2)
        {
            return (int)Math.Round(n * ((float)n2), 0);
        }

        private int MultiplicaArredondar(double n, int n2)
        {
            return (int)Math.Round(n * ((double)n2), 0);
        }

        private void Imprimir_Click(object sender, EventArgs e)
        {
            if (dlgConfigImpress.ShowDialog() == DialogResult.OK)
            {
                // PaperSize takes hundredths of an inch. For example, 210 mm becomes 8.27 in,
                // giving 827.
                prtDoc.DefaultPageSettings.PaperSize = new PaperSize("Custom", (int)Math.Round(ConversoesMetricas.MillimeterToInch(DimensoesPag.Width) * 100), (int)Math.Round(ConversoesMetricas.MillimeterToInch(DimensoesPag.Height) * 100));
                prtDoc.Print();
            }
        }

        /// <summary>
        /// 1-based number of the page being printed. It is advanced by each PrintPage and reset to
        /// 0 by EndPrint, so a new print starts at page 1.
        /// </summary>
        int PagePrinting;


        private void prtDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            PagePrinting++;
            // Sizes are converted from millimetres to hundredths of an inch, the default unit of a
            // printer's Graphics, so no further conversion is asked of Desenha. GetDataTable is
            // evaluated as an argument, so the class records are loaded before drawing begins.
            Desenha(1, e.Graphics, new RectangleF(0, 0, e.PageBounds.Width, e.PageBounds.Height), new RectangleF(ConversoesMetricas.MillimeterToHundredthOfInch(DimensoesMargem.X), ConversoesMetricas.MillimeterToHundredthOfInch(DimensoesMargem.Y),
                        ConversoesMetricas.MillimeterToHundredthOfInch(DimensoesMargem.Width), ConversoesMetricas.MillimeterToHundredthOfInch(DimensoesMargem.Height)), false, GetDataTable(PagePrinting), PagePrinting - 1, ConversoesMetricas.MillimeterToHundredthOfInch(_LarguraItem),
                        ConversoesMetricas.MillimeterToHundredthOfInch(_EspacoHoriz), ConversoesMetricas.MillimeterToHundredthOfInch(_EspacoVertical));
            // Stops once the page counter reaches the page count from Load.
            if (PagePrinting >= _QtdPaginas)
            {
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = true;
            }

        }

        private float _EspacoHoriz;

        private float _EspacoVertical;

        private RectangleF DimensoesPag, DimensoesMargem;

        private void btnPrevP_Click(object sender, EventArgs e)
        {
            MudaPagina(-1);
        }

        private void btnNextP_Click(object sender, EventArgs e)
        {
            MudaPagina(1);
        }

        /// <summary>
        /// Fetches the page, renders it, then disposes the previous bitmap before replacing it so
        /// its GDI resources are released.
        /// </summary>
        private void CarregaPagina(int Pag)
        {
            DadosPagina = GetDataTable(Pag);
            Image NewPag = GeraImage();
            if (pctPagina.Image != null)
            {
                pctPagina.Image.Dispose();
                pctPagina.Image = null;
            }
            pctPagina.Image = NewPag;
        }

        /// <summary>
        /// Pag is 1-based. In nominal mode, any listed class record still numbered 0 gets the next
        /// number after the user's current maximum and is saved, e.g. max 120 with two unnumbered
        /// records assigns 121 and 122. Numbers are therefore assigned whenever a page is fetched,
        /// for preview as well as printing.
        /// </summary>
        private DataTable GetDataTable(int Pag)
        {
            DataTable dt;
            if (_TipoRel == "AV")
            {
                dt = vlc.GetByIDUsuarioQuantidadeSeparado(_IdUsuario, _Qtd, Pag, _QtdRegPagina);
            }
            else
            {
                dt = vlc.GetByIDUsuarioIdClientesSeparado(_IdUsuario, _IdCliente, Pag, _QtdRegPagina, _IncluiRealizadas, Categoria);
                int maxValeAula = vlc.GetMaxValeAula(_IdUsuario);
                MapasAlunosPraticoControl matc = new MapasAlunosPraticoControl();
                // The ids come from column 17 of each row, read by position rather than by name.
                foreach (MapasAlunosPratico map in (_lstMapasAlunosPraticos = matc.GetMapasAlunosPraticoByIds((from DataRow p in dt.Rows
                                                                                                               select Util.Util.ParseInt(p[17])).ToArray())))
                {
                    if (map.NumValeAula == 0)
                    {
                        map.NumValeAula = ++maxValeAula;
                        matc.write(map);
                    }
                }                
            }
            return dt;
        }

        /// <summary>
        /// Moves the page by Seed (−1, 0 or +1) without range checks. The limits rely on
        /// AtualizaEnableNavigation disabling the buttons at the first and last page.
        /// </summary>
        private int MudaPagina(int Seed)
        {
            int CurrPage = Util.Util.ParseInt(mskPagAtual.Text);
            CurrPage += Seed;
            mskPagAtual.Text = CurrPage.ToString();
            CarregaPagina(CurrPage);
            AtualizaEnableNavigation();
            return CurrPage;
        }

        private void AtualizaEnableNavigation()
        {
            btnPrevP.Enabled = Util.Util.ParseInt(mskPagAtual.Text) > 1;
            btnNextP.Enabled = Util.Util.ParseInt(mskPagAtual.Text) < Util.Util.ParseInt(txtTotalPaginas.Text);
        }

        /// <summary>
        /// Redraws the page number the user typed, adding no offset.
        /// </summary>
        private void mskPagAtual_txtValidated(object sender, EventArgs e)
        {
            MudaPagina(0);
        }

        /// <summary>
        /// Saves the current preview to a fixed file. The button is hidden in InitializeComponent.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            pctPagina.Image.Save(@"C:\Temp\imtestim.jp");
        }

        /// <summary>
        /// Preview-pixel counterparts of the millimetre layout, all computed in the Load handler.
        /// </summary>
        private Rectangle DimensoesMargemImagem;
        private int EspacoHorizImage;
        private int EspacoVerticImage;
        private int LarguraItemImagem;
        private float ProporcaoLarguraImXFolha;
        private float ProporcaoAlturaImXFolha;
        /// <summary>
        /// Item width in millimetres, derived back from the preview pixel width and used for
        /// printing.
        /// </summary>
        private float _LarguraItem;

        private void prtDoc_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            PagePrinting = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and preview panel and wires Load, navigation, page-number validation
        /// and both print events.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlComandos = new Panel();
            this.button1 = new CRIARButton();
            this.grpPagina = new GroupBox();
            this.mskPagAtual = new CRIARMaskEdit();
            this.lblDe = new CRIARLabel();
            this.btnPrevP = new CRIARButton();
            this.txtTotalPaginas = new TextBox();
            this.btnNextP = new CRIARButton();
            this.Imprimir = new Button();
            this.pctPagina = new PictureBox();
            this.dlgConfigImpress = new PrintDialog();
            this.prtDoc = new PrintDocument();
            this.pnlCorpo = new Panel();
            this.pnlComandos.SuspendLayout();
            this.grpPagina.SuspendLayout();
            ((ISupportInitialize)(this.pctPagina)).BeginInit();
            this.pnlCorpo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlComandos
            // 
            this.pnlComandos.Controls.Add(this.button1);
            this.pnlComandos.Controls.Add(this.grpPagina);
            this.pnlComandos.Controls.Add(this.Imprimir);
            this.pnlComandos.Dock = DockStyle.Top;
            this.pnlComandos.Location = new Point(0, 0);
            this.pnlComandos.Name = "pnlComandos";
            this.pnlComandos.Size = new Size(832, 57);
            this.pnlComandos.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.BackColor = Color.Transparent;
            this.button1.DialogResult = DialogResult.None;
            this.button1.Id = "43628b03-a9b4-4927-8098-e21f3f552ee0";
            this.button1.Image = null;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(545, 19);
            this.button1.Name = "button1";
            this.button1.OPEN = false;
            this.button1.ScreenTipCaption = "";
            this.button1.ScreenTipText = "";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.TextBtn = "button1";
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // grpPagina
            // 
            this.grpPagina.Controls.Add(this.mskPagAtual);
            this.grpPagina.Controls.Add(this.lblDe);
            this.grpPagina.Controls.Add(this.btnPrevP);
            this.grpPagina.Controls.Add(this.txtTotalPaginas);
            this.grpPagina.Controls.Add(this.btnNextP);
            this.grpPagina.Location = new Point(325, 6);
            this.grpPagina.Name = "grpPagina";
            this.grpPagina.Size = new Size(200, 51);
            this.grpPagina.TabIndex = 8;
            this.grpPagina.TabStop = false;
            this.grpPagina.Text = "Página";
            // 
            // mskPagAtual
            // 
            this.mskPagAtual.AllowPromptAsInput = true;
            this.mskPagAtual.BackColor = Color.Transparent;
            this.mskPagAtual.Calendario = false;
            this.mskPagAtual.CorDaBorda = Color.Black;
            this.mskPagAtual.Culture = new CultureInfo("en-US");
            this.mskPagAtual.HidePromptOnLeave = false;
            this.mskPagAtual.Id = null;
            this.mskPagAtual.IsPassword = false;
            this.mskPagAtual.Location = new Point(52, 15);
            this.mskPagAtual.Mascara = "999";
            this.mskPagAtual.mCutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.mskPagAtual.mTextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.mskPagAtual.Name = "mskPagAtual";
            this.mskPagAtual.Obrigatorio = false;
            this.mskPagAtual.PermiteEspacos = true;
            this.mskPagAtual.PromptChar = ' ';
            this.mskPagAtual.Property = null;
            this.mskPagAtual.Size = new Size(32, 22);
            this.mskPagAtual.SoNumeros = false;
            this.mskPagAtual.TabIndex = 8;
            this.mskPagAtual.TamanhoPadrao = true;
            this.mskPagAtual.UsePassowrd = false;
            this.mskPagAtual.txtValidated += new EventHandler(this.mskPagAtual_txtValidated);
            // 
            // lblDe
            // 
            this.lblDe.AutoSize = true;
            this.lblDe.Id = null;
            this.lblDe.Location = new Point(87, 21);
            this.lblDe.Name = "lblDe";
            this.lblDe.Size = new Size(19, 13);
            this.lblDe.TabIndex = 7;
            this.lblDe.Text = "de";
            this.lblDe.TextAlignment = ContentAlignment.TopLeft;
            this.lblDe.UseVisualThemeForBackground = false;
            // 
            // btnPrevP
            // 
            this.btnPrevP.BackColor = Color.Transparent;
            this.btnPrevP.DialogResult = DialogResult.None;
            this.btnPrevP.Id = "de242a4c-740a-4dae-838b-6daef6fddae1";
            this.btnPrevP.Image = null;
            this.btnPrevP.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPrevP.Location = new Point(14, 16);
            this.btnPrevP.Name = "btnPrevP";
            this.btnPrevP.OPEN = false;
            this.btnPrevP.ScreenTipCaption = "";
            this.btnPrevP.ScreenTipText = "";
            this.btnPrevP.Size = new Size(32, 20);
            this.btnPrevP.TabIndex = 1;
            this.btnPrevP.TextBtn = "<";
            this.btnPrevP.Click += new EventHandler(this.btnPrevP_Click);
            // 
            // txtTotalPaginas
            // 
            this.txtTotalPaginas.Location = new Point(110, 16);
            this.txtTotalPaginas.Name = "txtTotalPaginas";
            this.txtTotalPaginas.ReadOnly = true;
            this.txtTotalPaginas.Size = new Size(49, 20);
            this.txtTotalPaginas.TabIndex = 6;
            // 
            // btnNextP
            // 
            this.btnNextP.BackColor = Color.Transparent;
            this.btnNextP.DialogResult = DialogResult.None;
            this.btnNextP.Id = "9a0c5e27-b3e4-4d28-9a73-841e4783da5c";
            this.btnNextP.Image = null;
            this.btnNextP.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNextP.Location = new Point(162, 16);
            this.btnNextP.Name = "btnNextP";
            this.btnNextP.OPEN = false;
            this.btnNextP.ScreenTipCaption = "";
            this.btnNextP.ScreenTipText = "";
            this.btnNextP.Size = new Size(32, 20);
            this.btnNextP.TabIndex = 2;
            this.btnNextP.TextBtn = ">";
            this.btnNextP.Click += new EventHandler(this.btnNextP_Click);
            // 
            // Imprimir
            // 
            this.Imprimir.Location = new Point(13, 13);
            this.Imprimir.Name = "Imprimir";
            this.Imprimir.Size = new Size(75, 23);
            this.Imprimir.TabIndex = 0;
            this.Imprimir.Text = "Imprimir";
            this.Imprimir.UseVisualStyleBackColor = true;
            this.Imprimir.Click += new EventHandler(this.Imprimir_Click);
            // 
            // pctPagina
            // 
            this.pctPagina.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.pctPagina.Location = new Point(323, 6);
            this.pctPagina.Name = "pctPagina";
            this.pctPagina.Size = new Size(202, 376);
            this.pctPagina.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pctPagina.TabIndex = 0;
            this.pctPagina.TabStop = false;
            // 
            // dlgConfigImpress
            // 
            this.dlgConfigImpress.Document = this.prtDoc;
            this.dlgConfigImpress.UseEXDialog = true;
            // 
            // prtDoc
            // 
            this.prtDoc.EndPrint += new PrintEventHandler(this.prtDoc_EndPrint);
            this.prtDoc.PrintPage += new PrintPageEventHandler(this.prtDoc_PrintPage);
            // 
            // pnlCorpo
            // 
            this.pnlCorpo.AutoScroll = true;
            this.pnlCorpo.Controls.Add(this.pctPagina);
            this.pnlCorpo.Dock = DockStyle.Fill;
            this.pnlCorpo.Location = new Point(0, 57);
            this.pnlCorpo.Name = "pnlCorpo";
            this.pnlCorpo.Size = new Size(832, 394);
            this.pnlCorpo.TabIndex = 1;
            // 
            // frmGeraValeAula
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(832, 451);
            this.Controls.Add(this.pnlCorpo);
            this.Controls.Add(this.pnlComandos);
            this.Name = "frmGeraValeAula";
            this.ShowIcon = false;
            this.Text = "Impressão de vale aula avulso";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.frmGeraValeAula_Load);
            this.pnlComandos.ResumeLayout(false);
            this.grpPagina.ResumeLayout(false);
            this.grpPagina.PerformLayout();
            ((ISupportInitialize)(this.pctPagina)).EndInit();
            this.pnlCorpo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
