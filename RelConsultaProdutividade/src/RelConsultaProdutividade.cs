/*
 * Defines a report form for productivity queries and a caching wrapper for its Crystal Reports
 * document. The form's constructor only builds its controls, and the report controller is attached
 * separately through AtribuiRelControl. A read-only, full-row-select grid sits under three filter
 * combos, and the Detran button opens a popup menu holding two query buttons. The cached component
 * reports itself as cacheable, turns off logon sharing and uses the library's default timeout. It
 * builds a new report document for each CreateReport call.
 */
#pragma warning disable 108
#pragma warning disable 114

namespace RelConsultaProdutividade {
    
    
    [Util.Annotations.ExtendedProperties("RLCPRO", false, false, false, true)]
    public class frmRelConsultaProdutividade : PrintCnhSystem.frmRelatorioBase {
        /// <summary>
        /// popupMenu1 is created with this container, so disposing components also releases the
        /// popup menu.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal UtilCNHSystem.btIntegracao btnDetran;
        private Elegant.Ui.PopupMenu popupMenu1;
        internal Elegant.Ui.Button btnConsultarProdutividade;
        internal System.Windows.Forms.DataGridView dgvConsultas;
        internal Elegant.Ui.Button btnConsultarReferencias;
        internal NorviTro.CRIARComboBox cboAno;
        internal NorviTro.CRIARComboBox cboMes;
        internal NorviTro.CRIARComboBox cboCiretran;
        internal NorviTro.CRIARLabel myLabel3;
        internal NorviTro.CRIARLabel myLabel2;
        internal NorviTro.CRIARLabel myLabel1;
        
        /// <summary>
        /// Only builds the controls; no controller or report document exists until
        /// AtribuiRelControl runs.
        /// </summary>
        public frmRelConsultaProdutividade() {
            this.InitializeComponent();
        }
        
        public override void AtribuiRelControl() {
            // The base form calls this to attach the controller, the title and a new report
            // document. Each call replaces the previous controller.
            this.RelControl = new frmRelConsultaProdutividadeControl(this, "Relatório de consultas de produtividade", new RelConsultaProdutividade());
        }
        
        protected override void Dispose(bool disposing) {
            // components is null if InitializeComponent did not run, so it is checked before being
            // disposed.
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// groupBox1, btnVisualizar, btnFechar and btnAjuda come from the base form and are only
        /// repositioned here. SuspendLayout and ResumeLayout surround the changes so that layout is
        /// worked out once. Each SetChildIndex call with 0 moves a control to the front, so the
        /// last one moved, cboAno, ends up topmost.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelConsultaProdutividade));
            this.dgvConsultas = new System.Windows.Forms.DataGridView();
            this.btnDetran = new UtilCNHSystem.btIntegracao();
            this.popupMenu1 = new Elegant.Ui.PopupMenu(this.components);
            this.btnConsultarReferencias = new Elegant.Ui.Button();
            this.btnConsultarProdutividade = new Elegant.Ui.Button();
            this.cboCiretran = new NorviTro.CRIARComboBox();
            this.cboMes = new NorviTro.CRIARComboBox();
            this.cboAno = new NorviTro.CRIARComboBox();
            this.myLabel1 = new NorviTro.CRIARLabel();
            this.myLabel2 = new NorviTro.CRIARLabel();
            this.myLabel3 = new NorviTro.CRIARLabel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(7, 309);
            this.btnVisualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.SmallImages.Images")));
            this.btnVisualizar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnVisualizar.TabIndex = 8;
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(548, 309);
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.SmallImages.Images")));
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboAno);
            this.groupBox1.Controls.Add(this.cboMes);
            this.groupBox1.Controls.Add(this.cboCiretran);
            this.groupBox1.Controls.Add(this.myLabel3);
            this.groupBox1.Controls.Add(this.myLabel2);
            this.groupBox1.Controls.Add(this.myLabel1);
            this.groupBox1.Controls.Add(this.btnDetran);
            this.groupBox1.Controls.Add(this.dgvConsultas);
            this.groupBox1.Size = new System.Drawing.Size(646, 340);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.dgvConsultas, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnDetran, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.myLabel1, 0);
            this.groupBox1.Controls.SetChildIndex(this.myLabel2, 0);
            this.groupBox1.Controls.SetChildIndex(this.myLabel3, 0);
            this.groupBox1.Controls.SetChildIndex(this.cboCiretran, 0);
            this.groupBox1.Controls.SetChildIndex(this.cboMes, 0);
            this.groupBox1.Controls.SetChildIndex(this.cboAno, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(668, 23);
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            // 
            // dgvConsultas
            // 
            this.dgvConsultas.AllowUserToAddRows = false;
            this.dgvConsultas.AllowUserToDeleteRows = false;
            this.dgvConsultas.AllowUserToResizeRows = false;
            this.dgvConsultas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvConsultas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvConsultas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvConsultas.Location = new System.Drawing.Point(0, 59);
            this.dgvConsultas.Name = "dgvConsultas";
            this.dgvConsultas.ReadOnly = true;
            this.dgvConsultas.RowHeadersVisible = false;
            this.dgvConsultas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConsultas.Size = new System.Drawing.Size(642, 196);
            this.dgvConsultas.TabIndex = 7;
            // 
            // btnDetran
            // 
            this.btnDetran.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetran.DescriptionText = null;
            this.btnDetran.Id = "b0717ff9-4fb7-4279-b5d2-c483b4314798";
            this.btnDetran.Location = new System.Drawing.Point(551, 30);
            this.btnDetran.Name = "btnDetran";
            this.btnDetran.Popup = this.popupMenu1;
            this.btnDetran.Size = new System.Drawing.Size(91, 23);
            this.btnDetran.TabIndex = 6;
            this.btnDetran.Text = "Detran";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Items.AddRange(new System.Windows.Forms.Control[] {
                        this.btnConsultarReferencias,
                        this.btnConsultarProdutividade});
            this.popupMenu1.KeepPopupsWithOffsetPlacementWithinPlacementArea = false;
            this.popupMenu1.PlacementMode = Elegant.Ui.PopupPlacementMode.Right;
            this.popupMenu1.Size = new System.Drawing.Size(100, 100);
            // 
            // btnConsultarReferencias
            // 
            this.btnConsultarReferencias.Id = "96c21736-c40c-4f30-9d9a-65a2a933f24e";
            this.btnConsultarReferencias.Location = new System.Drawing.Point(2, 2);
            this.btnConsultarReferencias.Name = "btnConsultarReferencias";
            this.btnConsultarReferencias.Size = new System.Drawing.Size(187, 23);
            this.btnConsultarReferencias.TabIndex = 3;
            this.btnConsultarReferencias.Text = "Consultar Referências";
            // 
            // btnConsultarProdutividade
            // 
            this.btnConsultarProdutividade.Id = "4aa397fa-fcba-466a-81d0-b0352918e4f9";
            this.btnConsultarProdutividade.Location = new System.Drawing.Point(2, 25);
            this.btnConsultarProdutividade.Name = "btnConsultarProdutividade";
            this.btnConsultarProdutividade.Size = new System.Drawing.Size(187, 23);
            this.btnConsultarProdutividade.TabIndex = 2;
            this.btnConsultarProdutividade.Text = "Consultar Produtividade";
            // 
            // cboCiretran
            // 
            this.cboCiretran.Item.AddRange(new object[] {
                        "Todos",
                        "Não iniciado",
                        "Em aberto",
                        "Concluído"});
            this.cboCiretran.Location = new System.Drawing.Point(8, 30);
            this.cboCiretran.Name = "cboCiretran";
            this.cboCiretran.Obrigatorio = false;
            this.cboCiretran.Property = null;
            this.cboCiretran.Size = new System.Drawing.Size(294, 21);
            this.cboCiretran.TabIndex = 1;
            // 
            // cboMes
            // 
            this.cboMes.Item.AddRange(new object[] {
                        "Todos",
                        "Não iniciado",
                        "Em aberto",
                        "Concluído"});
            this.cboMes.Location = new System.Drawing.Point(308, 30);
            this.cboMes.Name = "cboMes";
            this.cboMes.Obrigatorio = false;
            this.cboMes.Property = null;
            this.cboMes.Size = new System.Drawing.Size(82, 21);
            this.cboMes.TabIndex = 3;
            // 
            // cboAno
            // 
            this.cboAno.Item.AddRange(new object[] {
                        "Todos",
                        "Não iniciado",
                        "Em aberto",
                        "Concluído"});
            this.cboAno.Location = new System.Drawing.Point(396, 30);
            this.cboAno.Name = "cboAno";
            this.cboAno.Obrigatorio = false;
            this.cboAno.Property = null;
            this.cboAno.Size = new System.Drawing.Size(82, 21);
            this.cboAno.TabIndex = 5;
            // 
            // myLabel1
            // 
            this.myLabel1.ForeColor = System.Drawing.Color.Black;
            this.myLabel1.Location = new System.Drawing.Point(8, 13);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(58, 13);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "Ciretran";
            // 
            // myLabel2
            // 
            this.myLabel2.ForeColor = System.Drawing.Color.Black;
            this.myLabel2.Location = new System.Drawing.Point(308, 13);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(58, 13);
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "Mês";
            // 
            // myLabel3
            // 
            this.myLabel3.ForeColor = System.Drawing.Color.Black;
            this.myLabel3.Location = new System.Drawing.Point(397, 13);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(58, 13);
            this.myLabel3.TabIndex = 4;
            this.myLabel3.Text = "Ano";
            // 
            // frmRelConsultaProdutividade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(655, 351);
            this.Name = "frmRelConsultaProdutividade";
            this.Text = "Relatório de consultas de produtividade";
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConsultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// The Crystal Reports caching support calls CreateReport to get a document whenever it needs
    /// one.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedRelConsultaProdutividade : global::System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        public CachedRelConsultaProdutividade() {
        }
        /// <summary>
        /// These attributes keep the property out of the designer's property grid and out of
        /// generated designer code.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // The setter does nothing, so assigning false never turns caching off.
            set {
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                // Always false, and assignments are ignored.
                return false;
            }
            set {
            }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut {
            get {
                // Uses the library's default timeout, and assignments are ignored.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        /// <summary>
        /// Returns a new, separate document on every call, so callers never share an instance.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            RelConsultaProdutividade rpt = new RelConsultaProdutividade();
            // Passes this component's site to the report so both share the same container and
            // designer context.
            rpt.Site = this.Site;
            return rpt;
        }
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            // Returning null adds no custom key. The cache key then comes only from what the
            // library builds from the request.
            string key = null;
            return key;
        }
    }
}
