/*
 * Shows one day of practical-lesson maps as a grid with a column for each vehicle and a row for
 * each hour, from a configured first hour to midnight. Load reads the first-hour parameter, builds
 * the hour rows and loads vehicles and staff. It then sets the date slider, whose date-changed
 * event runs CarregaDados to fetch that day's maps, lessons and holidays and to rebuild the header
 * columns and map contents. The map control calls GetPositionBackColorInfo back to tint holiday
 * cells, and GetDtAtualPerformance gives a current time taken from the opening moment plus a
 * stopwatch. Print renders the header and map into one bitmap and spreads it over pages that break
 * on vehicle-column boundaries.
 */
namespace VisualizacaoGradeAula
{
    using MapaAulasNovo;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    [Util.Annotations.ExtendedProperties("VSGRL", false, false, false, true)]
    public class frmVisualizacaoGradeAula : BaseForm.frmBaseSemRibbon
    {
        private IContainer components;
        private Panel pnlScroll;
        private Panel panel2;
        private SliderDate sldSemana;
        internal ctlMapa ctlMapa21;
        /// <summary>
        /// Clock reading taken once in the constructor. With TempoTelaAberta it is the base of
        /// every current time the form hands out, and Load also uses it as the date for the first
        /// vehicle query.
        /// </summary>
        private DateTime _DtAberturaTela;
        private Stopwatch TempoTelaAberta;
        /// <summary>
        /// Only the Hours part is read later, for the row labels, the row scale and the grid
        /// origin. AcertaHorarioPrimeiraAula sets it, and that must happen before the first
        /// CarregaDados.
        /// </summary>
        private TimeSpan horarioPrimeiraAulaMapas;
        private Dictionary<string, string> Parameters;
        /// <summary>
        /// Replaced on each CarregaDados. GenerateMapContent searches it for each map's lesson, so
        /// it has to be loaded before the maps are converted.
        /// </summary>
        private List<blCnhSystem.Aulas> AulasPraticas;
        private List<blCnhSystem.Veiculos> lstVei;
        private List<blCnhSystem.Colaboradores> lstCol;
        /// <summary>
        /// Null until the first CarregaDados, which is why the color callback tests it for null.
        /// </summary>
        private List<DateTime> FeriadosNoPeriodo;
        /// <summary>
        /// Vehicle ids in ascending order, the same order as the header columns. A vehicle's index
        /// in this list is the column number passed to MapVisuContent.
        /// </summary>
        private List<int> lstIdsColunas;

        public frmVisualizacaoGradeAula()
        {
            // Runs first because the delegate assignment below needs ctlMapa21 to exist.
            this.InitializeComponent();
            this._DtAberturaTela = BLBase.Functions.GetDataHoraAtual();
            this.TempoTelaAberta = new Stopwatch();
            // Started right after the clock read, so elapsed time counts from _DtAberturaTela.
            this.TempoTelaAberta.Start();
            this.Parameters = new Dictionary<string, string>();
            // The map control calls back into this form to color each cell area for holidays.
            this.ctlMapa21.fGetPositionGetBackColorInfo = new delGetBackColorInfo(this.GetPositionBackColorInfo);
        }

        private void frmVisualizacaoGradeAula_Load(object sender, EventArgs e)
        {
            new blCnhSystem.ParametrosControl().GetByChaves(new string[] { "HORARIO_PRIMEIRA_AULA_MAPAS" }, MenuBase.VariaveisSistema.IdUsuarios).ForEach(delegate (blCnhSystem.Parametros p)
            {
                // Dictionary.Add throws on a duplicate key, so the same key returned twice would
                // abort Load.
                this.Parameters.Add(p.Chave, p.Valor);
            });
            // Vehicles are sorted by id for the opening date. CarregaDados reloads this list for
            // whichever date is shown.
            this.lstVei = (from P in new blCnhSystem.VeiculosControl("").GetVeiculosComAulas(this._DtAberturaTela)
                           orderby P.IDVeiculos
                           select P).ToList<blCnhSystem.Veiculos>();
            // Rows depend on Parameters, so this must run after the parameter load above.
            this.AcertaHorarioPrimeiraAula();
            this.lstCol = new blCnhSystem.ColaboradoresControl("", true).GetColaboradoes();
            // Setting CurrentDate is expected to raise OnDateChanged, which loads the first day's
            // data. It has to run after the parameters, rows, vehicles and staff are loaded.
            this.sldSemana.CurrentDate = this._DtAberturaTela;
        }

        /// <summary>
        /// Places the header at the panel origin and the map directly below it. The header's
        /// row-header width matches the map's label column, so the first header column starts
        /// exactly over the first vehicle column.
        /// </summary>
        private void AcertaPosicionamentos()
        {
            // Scroll is reset to 0 before positioning. Otherwise the header and map offsets would
            // be set relative to a scrolled origin.
            this.pnlScroll.HorizontalScroll.Value = this.pnlScroll.VerticalScroll.Value = 0;
            this.pnlScroll.AutoScroll = true;
            this.dtgHeader.RowHeadersWidth = this.ctlMapa21.LabelLineWidth;
            this.pnlHeader.Left = this.pnlHeader.Top = 0;
            this.ctlMapa21.Top = this.pnlHeader.Height + this.pnlHeader.Top;
            this.ctlMapa21.Left = this.pnlHeader.Left;
            this.pnlHeader.Width = this.ctlMapa21.Width;
        }

        /// <summary>
        /// Each query passes the shown date as both start and end, so only that day is loaded.
        /// Example: maps for vehicles 12, 5 and 12 give ids [5, 12], two header columns,
        /// MaxValueColumns 2 and a width of 360.
        /// </summary>
        private void CarregaDados()
        {
            List<blCnhSystem.MapasAulasPratico> mapas = new blCnhSystem.MapasAulasPraticoControl().GetMapasAulasByPeriodo(this.sldSemana.CurrentDate, this.sldSemana.CurrentDate);
            this.AulasPraticas = new blCnhSystem.AulasControl().GetAulasPraticoByPeriodo(this.sldSemana.CurrentDate, this.sldSemana.CurrentDate);
            this.FeriadosNoPeriodo = new blCnhSystem.FeriadosControl().GetDatasFeriadosContextoPeriodo(this.sldSemana.CurrentDate, this.sldSemana.CurrentDate);
            // lstVei is reloaded for the newly shown date, because the header looks up each
            // vehicle's plate in it.
            this.lstVei = (from P in new blCnhSystem.VeiculosControl("").GetVeiculosComAulas(this.sldSemana.CurrentDate)
                           orderby P.IDVeiculos
                           select P).ToList<blCnhSystem.Veiculos>();
            // Gives the distinct vehicle ids in ascending order. The order matters, because
            // position in this list becomes the column index.
            List<int> listVeiculos = (from p in mapas.GroupBy<blCnhSystem.MapasAulasPratico, int>(delegate (blCnhSystem.MapasAulasPratico p)
                {
                    return p.IDVeiculos;
                })
                                      orderby p.Key
                                      select p.Key).ToList<int>();
            this.lstIdsColunas = listVeiculos;
            int iColunms = listVeiculos.Count<int>();
            // The width is computed before the zero-column check, so with no maps it is 120, which
            // is one blank column plus the label column.
            int iWidth = ((iColunms + 1) * 120);
            BindingList<string> listColumns = new BindingList<string>();
            // At least one column is always kept. When there are no vehicles it shows "Sem
            // informações".
            iColunms = (iColunms == 0) ? 1 : iColunms;
            this.ctlMapa21.MaxValueColumns = iColunms;
            // Clearing drops the designer's placeholder column as well, so the header holds only
            // the columns built below.
            this.dtgHeader.Columns.Clear();
            this.lblData.Text = this.sldSemana.CurrentDate.ToShortDateString();
            for (int i = 0; i < iColunms; i++)
            {
                if (listVeiculos.Count > i)
                {
                    blCnhSystem.Veiculos vei = (from p in this.lstVei
                                                where p.IDVeiculos == listVeiculos[i]
                                                select p).FirstOrDefault<blCnhSystem.Veiculos>();
                    // A vehicle that has maps on this day but is missing from lstVei shows "N/I".
                    string descCol = vei?.Placa ?? "N/I";
                    listColumns.Add(descCol);
                    this.dtgHeader.Columns.Add(new DataGridViewColumn { HeaderText = descCol });
                }
                else
                {
                    listColumns.Add("Sem informações");
                    this.dtgHeader.Columns.Add(new DataGridViewColumn { HeaderText = "Sem informações" });
                }
            }
            // The control only grows and never shrinks, so a wide day leaves later narrow days
            // just as wide.
            this.ctlMapa21.Width = (this.ctlMapa21.Width < iWidth) ? iWidth : this.ctlMapa21.Width;
            this.ctlMapa21.Columns = listColumns;
            // Runs after the width change because the header width is copied from the map width.
            this.AcertaPosicionamentos();

            BindingList<MapContent> lstMapaContents = new BindingList<MapContent>();
            mapas = (from r in mapas
                     orderby r.IDVeiculos
                     select r).ToList<blCnhSystem.MapasAulasPratico>();
            foreach (blCnhSystem.MapasAulasPratico objData in mapas)
            {
                lstMapaContents.Add(this.GenerateMapContent(objData));
            }

            // Assigned last, after columns, rows and positions are set for the new day.
            this.ctlMapa21.lstData = lstMapaContents;
        }

        /// <summary>
        /// If several lessons share the map id, FirstOrDefault takes the first. The column index
        /// comes from lstIdsColunas, which was built from the same maps, so every map finds its
        /// vehicle there.
        /// </summary>
        private MapVisuContent GenerateMapContent(blCnhSystem.MapasAulasPratico objData)
        {
            // A map with no matching lesson still gets an empty Aulas object, so MapVisuContent
            // never receives null.
            blCnhSystem.Aulas aul = this.AulasPraticas.FirstOrDefault<blCnhSystem.Aulas>(p => p.IdMapasAulasPratico == objData.IDMapasAulasPratico);
            if (aul == null)
            {
                aul = new blCnhSystem.Aulas();
            }
            // The grid's origin is the shown date at the configured first hour.
            MapVisuContent content = new MapVisuContent(objData, aul, objData.Data, 
                new DateTime(this.sldSemana.CurrentDate.Year, this.sldSemana.CurrentDate.Month, 
                this.sldSemana.CurrentDate.Day, this.horarioPrimeiraAulaMapas.Hours, 0, 0), 
                this.GetDtAtualPerformance(), this.lstIdsColunas.IndexOf(objData.IDVeiculos));
            return content;
        }
                
    /// <summary>
    /// The value keeps moving with the stopwatch, so each caller gets the time at the moment of its
    /// call.
    /// </summary>
    public DateTime GetDtAtualPerformance()
        {
            // This is the opening time advanced by the stopwatch, so the current time is derived
            // without another call to the clock source.
            return this._DtAberturaTela.AddMilliseconds((double)this.TempoTelaAberta.ElapsedMilliseconds);
        }

        /// <summary>
        /// Builds the hour row labels and the row scale from the parameter. Example with first hour
        /// 7: the rows are "07:00-08:00", "08:01-09:00" and so on to "23:01-00:00", because 24
        /// hours formatted with "hh" shows 00.
        /// </summary>
        private void AcertaHorarioPrimeiraAula()
        {
            // When the HORARIO_PRIMEIRA_AULA_MAPAS parameter is missing or empty, the first hour
            // is 7. A value above 23 is replaced by 6 after a warning.
            string horario = this.Parameters.Any<KeyValuePair<string, string>>(p => p.Key == "HORARIO_PRIMEIRA_AULA_MAPAS") && this.Parameters["HORARIO_PRIMEIRA_AULA_MAPAS"] != "" ? this.Parameters["HORARIO_PRIMEIRA_AULA_MAPAS"] : "07";
            // A non-numeric parameter makes Convert.ToInt32 throw, and the exception leaves the
            // Load handler.
            if (Convert.ToInt32(horario) > 23)
            {
                Dialogos.DialogosCl.Show("Parâmetro 'Primeiro horário nos mapas (horas)' com valor inválido.\r\nSerá carregado a hora padrão( 06:00 ).", "Atenção", this.BackColor, Dialogos.TpDialogo.alerta, this);
                horario = "06";
            }
            // A value such as "07" becomes "07:00", a span of 7 hours.
            this.horarioPrimeiraAulaMapas = TimeSpan.Parse(horario + ":00");
            TimeSpan.Parse("00:00");
            BindingList<string> listRows = new BindingList<string>();
            TimeSpan nHoraInicial = horarioPrimeiraAulaMapas;
            string horario2;
            // The loop runs once for each hour left before midnight, so a first hour of 20 gives 4
            // rows.
            for (int i = 0; i < 24 - horarioPrimeiraAulaMapas.Hours; i++)
            {
                if (i == 0)
                {
                    nHoraInicial = horarioPrimeiraAulaMapas;
                    // The first row formats hours and minutes separately and keeps its exact start
                    // minute.
                    horario2 = horarioPrimeiraAulaMapas.ToString("hh") + ":" + horarioPrimeiraAulaMapas.ToString("mm") + "-" + horarioPrimeiraAulaMapas.Add(TimeSpan.Parse("01:00")).ToString("hh") + ":" + horarioPrimeiraAulaMapas.Add(TimeSpan.Parse("01:00")).ToString("mm");
                    listRows.Add(horario2);
                    continue;
                }
                nHoraInicial = nHoraInicial.Add(TimeSpan.Parse("01:00"));
                // Rows after the first start one minute past the hour, for example "08:01-09:00",
                // so adjacent slots don't share a boundary minute. The first row keeps its exact
                // start, for example "07:00-08:00".
                horario2 = nHoraInicial.Add(TimeSpan.Parse("00:01")).ToString("hh\\:mm") + "-" + nHoraInicial.Add(TimeSpan.Parse("01:00")).ToString("hh\\:mm");
                listRows.Add(horario2);
            }
            this.ctlMapa21.Rows = listRows;
            // The row scale is in minutes from the first hour to midnight. Example: a first hour
            // of 7 gives 17 rows and 17 × 60 = 1020.
            this.ctlMapa21.MaxValueRows = (24 - horarioPrimeiraAulaMapas.Hours) * 60;
        }

        /// <summary>
        /// Each date change reloads everything for the new day, including the header and vehicle
        /// list.
        /// </summary>
        private void sldSemana_OnDateChanged(object sender, EventArgs e)
        {
            this.CarregaDados();
        }

        /// <summary>
        /// Returns null when no holiday matches. When one does, it returns the same PowderBlue tint
        /// as the legend's holiday swatch.
        /// </summary>
        public BackColorInfo GetPositionBackColorInfo(float RowValueIni, float RowValueFin, float ColumnValueIni, float ColumnValueFin)
        {
            DateTime tempo = this.GetDtAtualPerformance();
            // ColumnValueIni is compared against the holiday's day offset from the shown date.
            // Only the shown day is loaded, so a holiday matches only when the offset is 0.
            if (this.FeriadosNoPeriodo != null && this.FeriadosNoPeriodo.Any<DateTime>(p => p.Date.Subtract(this.sldSemana.CurrentDate.Date).Days == ColumnValueIni))
            {
                return new BackColorInfo(Color.PowderBlue, Color.PowderBlue, 90f);
            }
            return null;
        }

        private void txtPeriodo_txtValidated(object sender, EventArgs e)
        {
            // A date that cannot be parsed comes back as DateTime.MinValue and is reported as
            // invalid. The field is cleared in both cases.
            DateTime dtPesq = Util.Util.ParseDateTime(this.mskPeriodo.Text);
            if (dtPesq != DateTime.MinValue)
            {
                // Assigning the slider date reloads the grid through OnDateChanged, the same path
                // Load uses.
                this.sldSemana.CurrentDate = dtPesq;
                this.mskPeriodo.Text = string.Empty;
            }
            else
            {
                Dialogos.DialogosCl.Show("Data inválida", "Atenção", this.BackColor, Dialogos.TpDialogo.erro, this);
                this.mskPeriodo.Text = string.Empty;
            }
        }

        private void btnGetImage_Click(object sender, EventArgs e)
        {
            this.Print();
        }

        /// <summary>
        /// Efetua o print. Alinha a impressão com o tamanho da página
        /// </summary>
        public void Print()
        {
            // Any exception in rendering, the dialog or printing ends in the single generic error
            // message.
            try
            {
                #region - - - Converte o mapa em imagem

                // The bitmap stacks the header above the map. The date label is drawn last so it
                // sits on top of the header's corner.
                using (Bitmap bmp = new Bitmap(this.ctlMapa21.Width, this.ctlMapa21.Height + dtgHeader.Height))
                {
                    this.dtgHeader.DrawToBitmap(bmp, new Rectangle(0, 0, dtgHeader.Width, dtgHeader.Height));
                    this.ctlMapa21.DrawToBitmap(bmp, new Rectangle(0, this.dtgHeader.Height, this.ctlMapa21.Width, this.ctlMapa21.Height));
                    this.lblData.DrawToBitmap(bmp, new Rectangle(0, 0, this.lblData.Width, this.lblData.Height));

                    #endregion

                    PrintDocument prtDocument = new PrintDocument();

                    #region - - - - PrintPage evento de páginas de impressão
                    
                    // The page handler captures these and updates them between pages. PrintedWidth
                    // is the source pixels consumed, AwaitingWidth is the pixels left, and OffSet,
                    // Margin and ImprimeLinha start at zero so the first page begins at x=0 with
                    // no label strip.
                    int PrintedWidth = 0;
                    int AwaitingWidth = bmp.Width;
                    int OffSet = 0;
                    int Margin = 0;
                    bool ImprimeLinha = false;

                    prtDocument.PrintPage += (printSender, printE) =>
                    {
                        // Each page takes a source strip a third wider than the page, and a
                        // partial last strip is drawn at two thirds of its width, so the bitmap
                        // prints at roughly 75% scale.
                        int PageWidth = printE.PageBounds.Width + printE.PageBounds.Width/3;

                        int SourceWidth = (AwaitingWidth < PageWidth ? AwaitingWidth : PageWidth);
                        // Subtracting OffSet steps back to the column boundary that was rounded up
                        // on the previous page, so the page begins with a whole vehicle column.
                        Rectangle SourceRect = new Rectangle((PrintedWidth - OffSet), 0, SourceWidth, bmp.Height);

                        Rectangle DestRect = printE.PageBounds;
                        if (SourceWidth < printE.PageBounds.Width)
                        {
                            DestRect.Width = SourceWidth - (SourceWidth / 3);
                        }
                        // Margin is zero on the first page and the scaled label width after that,
                        // leaving room for the repeated hour labels.
                        DestRect.X = Margin;
                        
                        printE.Graphics.DrawImage(bmp, DestRect, SourceRect, GraphicsUnit.Pixel);
                        // From the second page on, the hour labels are redrawn at the left edge so
                        // each page keeps its row captions. Margin shifts the grid strip right to
                        // make room for them.
                        if (ImprimeLinha)
                        {
                            // The source strip covers the label column plus one grid line, scaled
                            // to two thirds. With LabelLineWidth 70 it is drawn 47 pixels wide,
                            // which equals Margin, so it sits directly left of the grid strip.
                            printE.Graphics.DrawImage(bmp, new Rectangle(printE.PageBounds.X, printE.PageBounds.Y, this.ctlMapa21.LabelLineWidth - (this.ctlMapa21.LabelLineWidth/3), printE.PageBounds.Height), new Rectangle(0, 0, this.ctlMapa21.LabelLineWidth + this.ctlMapa21.LineWidth, bmp.Height), GraphicsUnit.Pixel);
                        }

                        PrintedWidth += SourceWidth;
                        AwaitingWidth = bmp.Width - PrintedWidth;
                        // The stop test compares against ctlMapa21.Width and not bmp.Width, which
                        // are the same value here, because the bitmap is sized from the control's
                        // width.
                        printE.HasMorePages = PrintedWidth < this.ctlMapa21.Width;

                        // The remaining width is rounded up to a whole number of vehicle columns,
                        // so the next page starts on a column boundary. OffSet moves the source
                        // rectangle back by that rounding plus 4 pixels.
                        int sizeExact = CalculaTamanhoExato(AwaitingWidth);
                        OffSet = sizeExact - AwaitingWidth;
                        OffSet += 4;
                        AwaitingWidth = sizeExact;
                        Margin = this.ctlMapa21.LabelLineWidth - (this.ctlMapa21.LabelLineWidth/3);
                        ImprimeLinha = true;
                    };
                    
                    #endregion
                    
                    PrintDialog printDialog = new PrintDialog();
                    // Cancelling returns inside the using block, so the bitmap is still disposed.
                    if (printDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    prtDocument.PrinterSettings = printDialog.PrinterSettings;
                    prtDocument.Print();
                }
            }
            catch
            {
                Dialogos.DialogosCl.Show("Erro na impressão.", "Atenção", this.BackColor, Dialogos.TpDialogo.erro, this);
            }
        }

        private int CalculaTamanhoExato(int Awaiting)
        {
            // Example: with a width of 1050, a label width of 70 and 7 columns, each column is 140
            // pixels. An Awaiting of 300 rounds up to 3 columns, which is 420.
            double ColumnPerPage = double.Parse((this.ctlMapa21.Width - this.ctlMapa21.LabelLineWidth).ToString()) / double.Parse(this.ctlMapa21.Columns.Count.ToString());
            double PagesColumns = Math.Ceiling(double.Parse(Awaiting.ToString()) / ColumnPerPage);
            double ExactSize = Math.Ceiling(ColumnPerPage * PagesColumns);
            // ExactSize has already been rounded up, so the cast drops nothing.
            return ((int)ExactSize);
        }

        /// <summary>
        /// The designer components are disposed only on an explicit Dispose, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and attaches the Load, slider, mask and button
        /// handlers. The slider's date is set here before its OnDateChanged handler is attached, so
        /// that assignment does not trigger a reload.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVisualizacaoGradeAula));
            this.pnlScroll = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblData = new NorviTro.CRIARLabel();
            this.dtgHeader = new System.Windows.Forms.DataGridView();
            this.clnVazio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctlMapa21 = new MapaAulasNovo.ctlMapa();
            this.panel2 = new System.Windows.Forms.Panel();
            this.criarLabel7 = new NorviTro.CRIARLabel();
            this.mskPeriodo = new NorviTro.CRIARMaskEdit();
            this.btnGetImage = new System.Windows.Forms.Button();
            this.pnlLegendasPratico = new System.Windows.Forms.Panel();
            this.criarLabel6 = new NorviTro.CRIARLabel();
            this.lblSala2 = new NorviTro.CRIARLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.criarLabel2 = new NorviTro.CRIARLabel();
            this.criarLabel4 = new NorviTro.CRIARLabel();
            this.criarLabel5 = new NorviTro.CRIARLabel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.sldSemana = new MapaAulasNovo.SliderDate();
            this.groupBox1.SuspendLayout();
            this.pnlScroll.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgHeader)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlLegendasPratico.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlScroll);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Size = new System.Drawing.Size(1075, 502);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(818, 106);
            // 
            // pnlScroll
            // 
            this.pnlScroll.AutoScroll = true;
            this.pnlScroll.Controls.Add(this.pnlHeader);
            this.pnlScroll.Controls.Add(this.ctlMapa21);
            this.pnlScroll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScroll.Location = new System.Drawing.Point(2, 111);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new System.Drawing.Size(1071, 389);
            this.pnlScroll.TabIndex = 2;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblData);
            this.pnlHeader.Controls.Add(this.dtgHeader);
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1050, 30);
            this.pnlHeader.TabIndex = 6;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.BackColor = System.Drawing.Color.LightSteelBlue;
            this.lblData.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline) | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblData.ForeColor = System.Drawing.Color.Black;
            this.lblData.Id = null;
            this.lblData.Location = new System.Drawing.Point(1, 12);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(69, 15);
            this.lblData.TabIndex = 19;
            this.lblData.Text = "12/05/2016";
            this.lblData.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblData.UseVisualThemeForBackground = false;
            // 
            // dtgHeader
            // 
            this.dtgHeader.AllowUserToAddRows = false;
            this.dtgHeader.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Salmon;
            this.dtgHeader.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgHeader.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgHeader.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dtgHeader.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgHeader.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgHeader.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgHeader.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnVazio});
            this.dtgHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgHeader.EnableHeadersVisualStyles = false;
            this.dtgHeader.Location = new System.Drawing.Point(0, 0);
            this.dtgHeader.Name = "dtgHeader";
            this.dtgHeader.ReadOnly = true;
            this.dtgHeader.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.dtgHeader.RowHeadersWidth = 50;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Salmon;
            this.dtgHeader.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgHeader.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Salmon;
            this.dtgHeader.Size = new System.Drawing.Size(1050, 30);
            this.dtgHeader.TabIndex = 0;
            // 
            // clnVazio
            // 
            this.clnVazio.HeaderText = "Sem informações";
            this.clnVazio.Name = "clnVazio";
            this.clnVazio.ReadOnly = true;
            // 
            // ctlMapa21
            // 
            this.ctlMapa21.AllowOverlapContent = false;
            this.ctlMapa21.BackColor = System.Drawing.SystemColors.Control;
            this.ctlMapa21.Columns = ((System.ComponentModel.BindingList<string>)(resources.GetObject("ctlMapa21.Columns")));
            this.ctlMapa21.FuncFomartValueFeedBack = null;
            this.ctlMapa21.GridColor = System.Drawing.SystemColors.Control;
            this.ctlMapa21.HeadersColor = System.Drawing.Color.LightSteelBlue;
            this.ctlMapa21.LabelHeaderHeight = 30;
            this.ctlMapa21.LabelLineWidth = 70;
            this.ctlMapa21.LineHeadersColor = System.Drawing.Color.LightSteelBlue;
            this.ctlMapa21.LineWidth = 1;
            this.ctlMapa21.Location = new System.Drawing.Point(0, 30);
            this.ctlMapa21.MaxValueColumns = 6F;
            this.ctlMapa21.MaxValueRows = 1080F;
            this.ctlMapa21.Name = "ctlMapa21";
            this.ctlMapa21.Rows = ((System.ComponentModel.BindingList<string>)(resources.GetObject("ctlMapa21.Rows")));
            this.ctlMapa21.ShowValueFeedBackOnDragging = false;
            this.ctlMapa21.Size = new System.Drawing.Size(1050, 1300);
            this.ctlMapa21.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.criarLabel7);
            this.panel2.Controls.Add(this.mskPeriodo);
            this.panel2.Controls.Add(this.btnGetImage);
            this.panel2.Controls.Add(this.pnlLegendasPratico);
            this.panel2.Controls.Add(this.sldSemana);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(2, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1071, 96);
            this.panel2.TabIndex = 3;
            // 
            // criarLabel7
            // 
            this.criarLabel7.AutoSize = true;
            this.criarLabel7.BackColor = System.Drawing.Color.Transparent;
            this.criarLabel7.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline) | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.criarLabel7.ForeColor = System.Drawing.Color.Black;
            this.criarLabel7.Id = null;
            this.criarLabel7.Location = new System.Drawing.Point(235, 5);
            this.criarLabel7.Name = "criarLabel7";
            this.criarLabel7.Size = new System.Drawing.Size(137, 15);
            this.criarLabel7.TabIndex = 18;
            this.criarLabel7.Text = "Ir para data específica:";
            this.criarLabel7.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel7.UseVisualThemeForBackground = false;
            // 
            // mskPeriodo
            // 
            this.mskPeriodo.AllowPromptAsInput = true;
            this.mskPeriodo.BackColor = System.Drawing.Color.Transparent;
            this.mskPeriodo.Calendario = false;
            this.mskPeriodo.CorDaBorda = System.Drawing.Color.Black;
            this.mskPeriodo.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.mskPeriodo.HidePromptOnLeave = false;
            this.mskPeriodo.Id = null;
            this.mskPeriodo.IsPassword = false;
            this.mskPeriodo.Location = new System.Drawing.Point(257, 21);
            this.mskPeriodo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.mskPeriodo.Mascara = "99/99/9999";
            this.mskPeriodo.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskPeriodo.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskPeriodo.Name = "mskPeriodo";
            this.mskPeriodo.Obrigatorio = false;
            this.mskPeriodo.PermiteEspacos = true;
            this.mskPeriodo.PromptChar = ' ';
            this.mskPeriodo.Property = null;
            this.mskPeriodo.Size = new System.Drawing.Size(92, 22);
            this.mskPeriodo.SoNumeros = false;
            this.mskPeriodo.TabIndex = 17;
            this.mskPeriodo.TamanhoPadrao = true;
            this.mskPeriodo.UsePassowrd = false;
            this.mskPeriodo.txtValidated += new System.EventHandler(this.txtPeriodo_txtValidated);
            // 
            // btnGetImage
            // 
            this.btnGetImage.Location = new System.Drawing.Point(5, 71);
            this.btnGetImage.Name = "btnGetImage";
            this.btnGetImage.Size = new System.Drawing.Size(106, 23);
            this.btnGetImage.TabIndex = 16;
            this.btnGetImage.Text = "Imprimir";
            this.btnGetImage.UseVisualStyleBackColor = true;
            this.btnGetImage.Click += new System.EventHandler(this.btnGetImage_Click);
            // 
            // pnlLegendasPratico
            // 
            this.pnlLegendasPratico.BackColor = System.Drawing.Color.Transparent;
            this.pnlLegendasPratico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLegendasPratico.Controls.Add(this.criarLabel6);
            this.pnlLegendasPratico.Controls.Add(this.lblSala2);
            this.pnlLegendasPratico.Controls.Add(this.panel3);
            this.pnlLegendasPratico.Controls.Add(this.panel10);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel2);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel4);
            this.pnlLegendasPratico.Controls.Add(this.criarLabel5);
            this.pnlLegendasPratico.Controls.Add(this.panel11);
            this.pnlLegendasPratico.Controls.Add(this.panel13);
            this.pnlLegendasPratico.Location = new System.Drawing.Point(945, 5);
            this.pnlLegendasPratico.Name = "pnlLegendasPratico";
            this.pnlLegendasPratico.Size = new System.Drawing.Size(105, 65);
            this.pnlLegendasPratico.TabIndex = 15;
            // 
            // criarLabel6
            // 
            this.criarLabel6.AutoSize = true;
            this.criarLabel6.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel6.Id = null;
            this.criarLabel6.Location = new System.Drawing.Point(18, 15);
            this.criarLabel6.Name = "criarLabel6";
            this.criarLabel6.Size = new System.Drawing.Size(51, 13);
            this.criarLabel6.TabIndex = 7;
            this.criarLabel6.Text = "Ocupado";
            this.criarLabel6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel6.UseVisualThemeForBackground = false;
            // 
            // lblSala2
            // 
            this.lblSala2.AutoSize = true;
            this.lblSala2.Font = new System.Drawing.Font("Arial", 15F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline) | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSala2.ForeColor = System.Drawing.Color.Black;
            this.lblSala2.Id = null;
            this.lblSala2.Location = new System.Drawing.Point(-499, 0);
            this.lblSala2.Name = "lblSala2";
            this.lblSala2.Size = new System.Drawing.Size(72, 24);
            this.lblSala2.TabIndex = 0;
            this.lblSala2.Text = "lblSala";
            this.lblSala2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSala2.UseVisualThemeForBackground = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(173)))), ((int)(((byte)(255)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.ForeColor = System.Drawing.Color.Transparent;
            this.panel3.Location = new System.Drawing.Point(7, 19);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(10, 10);
            this.panel3.TabIndex = 6;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.ForeColor = System.Drawing.Color.Transparent;
            this.panel10.Location = new System.Drawing.Point(7, 4);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(10, 10);
            this.panel10.TabIndex = 1;
            // 
            // criarLabel2
            // 
            this.criarLabel2.AutoSize = true;
            this.criarLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel2.Id = null;
            this.criarLabel2.Location = new System.Drawing.Point(18, 3);
            this.criarLabel2.Name = "criarLabel2";
            this.criarLabel2.Size = new System.Drawing.Size(30, 13);
            this.criarLabel2.TabIndex = 2;
            this.criarLabel2.Text = "Livre";
            this.criarLabel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel2.UseVisualThemeForBackground = false;
            // 
            // criarLabel4
            // 
            this.criarLabel4.AutoSize = true;
            this.criarLabel4.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel4.Id = null;
            this.criarLabel4.Location = new System.Drawing.Point(18, 46);
            this.criarLabel4.Name = "criarLabel4";
            this.criarLabel4.Size = new System.Drawing.Size(42, 13);
            this.criarLabel4.TabIndex = 10;
            this.criarLabel4.Text = "Feriado";
            this.criarLabel4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel4.UseVisualThemeForBackground = false;
            // 
            // criarLabel5
            // 
            this.criarLabel5.AutoSize = true;
            this.criarLabel5.ForeColor = System.Drawing.Color.DimGray;
            this.criarLabel5.Id = null;
            this.criarLabel5.Location = new System.Drawing.Point(18, 29);
            this.criarLabel5.Name = "criarLabel5";
            this.criarLabel5.Size = new System.Drawing.Size(73, 13);
            this.criarLabel5.TabIndex = 10;
            this.criarLabel5.Text = "Aula realizada";
            this.criarLabel5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel5.UseVisualThemeForBackground = false;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.PowderBlue;
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.ForeColor = System.Drawing.Color.Transparent;
            this.panel11.Location = new System.Drawing.Point(7, 48);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(10, 10);
            this.panel11.TabIndex = 9;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.ForeColor = System.Drawing.Color.Transparent;
            this.panel13.Location = new System.Drawing.Point(7, 32);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(10, 10);
            this.panel13.TabIndex = 9;
            // 
            // sldSemana
            // 
            this.sldSemana.CurrentDate = new System.DateTime(((long)(0)));
            this.sldSemana.CurrentDateLabel = "Dia:";
            this.sldSemana.DaysByBarChange = 1;
            this.sldSemana.Location = new System.Drawing.Point(400, 5);
            this.sldSemana.Name = "sldSemana";
            this.sldSemana.NextDateLabel = "Próxima";
            this.sldSemana.PreviousDateLabel = "Anterior";
            this.sldSemana.Size = new System.Drawing.Size(271, 89);
            this.sldSemana.TabIndex = 1;
            this.sldSemana.OnDateChanged += new System.EventHandler(this.sldSemana_OnDateChanged);
            // 
            // frmVisualizacaoGradeAula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(1084, 511);
            this.Name = "frmVisualizacaoGradeAula";
            this.Load += new System.EventHandler(this.frmVisualizacaoGradeAula_Load);
            this.groupBox1.ResumeLayout(false);
            this.pnlScroll.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgHeader)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlLegendasPratico.ResumeLayout(false);
            this.pnlLegendasPratico.PerformLayout();
            this.ResumeLayout(false);

        }

        internal Panel pnlLegendasPratico;
        private NorviTro.CRIARLabel criarLabel6;
        private NorviTro.CRIARLabel lblSala2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel10;
        private NorviTro.CRIARLabel criarLabel2;
        private NorviTro.CRIARLabel criarLabel4;
        private NorviTro.CRIARLabel criarLabel5;
        /// <summary>
        /// Its PowderBlue matches the holiday tint returned by GetPositionBackColorInfo.
        /// </summary>
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel13;
        internal System.Windows.Forms.Button btnGetImage;
        internal Panel pnlHeader;
        /// <summary>
        /// Its columns are rebuilt for each day, and their header texts carry the vehicle plates.
        /// </summary>
        internal DataGridView dtgHeader;
        private DataGridViewTextBoxColumn clnVazio;
        /// <summary>
        /// Date entry masked as 99/99/9999, and read by txtPeriodo_txtValidated to jump the slider.
        /// </summary>
        internal NorviTro.CRIARMaskEdit mskPeriodo;
        internal NorviTro.CRIARLabel criarLabel7;
        /// <summary>
        /// Shows the displayed date, and Print draws it over the header's left corner.
        /// </summary>
        internal NorviTro.CRIARLabel lblData;
    }
}
