using System;
namespace CriacaoGradeAulas
{
    partial class frmCriacaoGradeAulas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCriacaoGradeAulas));
            this.lblVeiculoPreferencial = new NorviTro.CRIARLabel();
            this.ldrVeiculoPreferencial = new ListaPesquisas.LoaderForeignNew();
            this.lblInstrutorPreferencial = new NorviTro.CRIARLabel();
            this.ldrInstrutorPreferencial = new ListaPesquisas.LoaderForeignNew();
            this.grpTipoAula = new System.Windows.Forms.GroupBox();
            this.flwTp = new System.Windows.Forms.FlowLayoutPanel();
            this.rdbTeorica = new System.Windows.Forms.RadioButton();
            this.rdbPratica = new System.Windows.Forms.RadioButton();
            this.lblSala = new NorviTro.CRIARLabel();
            this.ldrSala = new ListaPesquisas.LoaderForeignNew();
            this.mskIntervaloAulas = new NorviTro.CRIARMaskEdit();
            this.lblIntervaloAulas = new NorviTro.CRIARLabel();
            this.grpPeriodo = new System.Windows.Forms.GroupBox();
            this.lblDtFinal = new NorviTro.CRIARLabel();
            this.mskDtFim = new NorviTro.CRIARMaskEdit();
            this.lblDtInicio = new NorviTro.CRIARLabel();
            this.mskDtIni = new NorviTro.CRIARMaskEdit();
            this.lblQtdMaxAulaDia = new NorviTro.CRIARLabel();
            this.mskQtdAulasDias = new NorviTro.CRIARMaskEdit();
            this.chkDupla = new System.Windows.Forms.CheckBox();
            this.bgWork = new System.ComponentModel.BackgroundWorker();
            this.btnFechar = new NorviTro.CRIARButton();
            this.btnGerarMapa = new NorviTro.CRIARButton();
            this.chkTripla = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.grpTipoAula.SuspendLayout();
            this.flwTp.SuspendLayout();
            this.grpPeriodo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnFechar);
            this.groupBox1.Controls.Add(this.btnGerarMapa);
            this.groupBox1.Controls.Add(this.chkTripla);
            this.groupBox1.Controls.Add(this.chkDupla);
            this.groupBox1.Controls.Add(this.lblQtdMaxAulaDia);
            this.groupBox1.Controls.Add(this.mskQtdAulasDias);
            this.groupBox1.Controls.Add(this.grpPeriodo);
            this.groupBox1.Controls.Add(this.lblIntervaloAulas);
            this.groupBox1.Controls.Add(this.mskIntervaloAulas);
            this.groupBox1.Controls.Add(this.lblSala);
            this.groupBox1.Controls.Add(this.ldrSala);
            this.groupBox1.Controls.Add(this.grpTipoAula);
            this.groupBox1.Controls.Add(this.lblVeiculoPreferencial);
            this.groupBox1.Controls.Add(this.ldrVeiculoPreferencial);
            this.groupBox1.Controls.Add(this.lblInstrutorPreferencial);
            this.groupBox1.Controls.Add(this.ldrInstrutorPreferencial);
            this.groupBox1.Size = new System.Drawing.Size(692, 266);
            this.groupBox1.TabIndex = 0;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(635, -4);
            // 
            // lblVeiculoPreferencial
            // 
            this.lblVeiculoPreferencial.Id = null;
            this.lblVeiculoPreferencial.Location = new System.Drawing.Point(330, 83);
            this.lblVeiculoPreferencial.Name = "lblVeiculoPreferencial";
            this.lblVeiculoPreferencial.Size = new System.Drawing.Size(96, 13);
            this.lblVeiculoPreferencial.TabIndex = 5;
            this.lblVeiculoPreferencial.Text = "Veículo";
            this.lblVeiculoPreferencial.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblVeiculoPreferencial.UseVisualThemeForBackground = false;
            // 
            // ldrVeiculoPreferencial
            // 
            this.ldrVeiculoPreferencial.ConfigPesquisa = null;
            this.ldrVeiculoPreferencial.Enabled = false;
            this.ldrVeiculoPreferencial.frmAdicionar = "ControleVeiculos.frmControleVeiculos,ControleVeiculos";
            this.ldrVeiculoPreferencial.Location = new System.Drawing.Point(330, 99);
            this.ldrVeiculoPreferencial.Name = "ldrVeiculoPreferencial";
            this.ldrVeiculoPreferencial.Obrigatorio = false;
            this.ldrVeiculoPreferencial.Property = null;
            this.ldrVeiculoPreferencial.Size = new System.Drawing.Size(282, 21);
            this.ldrVeiculoPreferencial.TabIndex = 6;
            // 
            // lblInstrutorPreferencial
            // 
            this.lblInstrutorPreferencial.Id = null;
            this.lblInstrutorPreferencial.Location = new System.Drawing.Point(17, 27);
            this.lblInstrutorPreferencial.Name = "lblInstrutorPreferencial";
            this.lblInstrutorPreferencial.Size = new System.Drawing.Size(135, 13);
            this.lblInstrutorPreferencial.TabIndex = 0;
            this.lblInstrutorPreferencial.Text = "Instrutor";
            this.lblInstrutorPreferencial.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblInstrutorPreferencial.UseVisualThemeForBackground = false;
            // 
            // ldrInstrutorPreferencial
            // 
            this.ldrInstrutorPreferencial.ConfigPesquisa = null;
            this.ldrInstrutorPreferencial.frmAdicionar = "Instrutores.frmInstrutores,Instrutores";
            this.ldrInstrutorPreferencial.Location = new System.Drawing.Point(17, 43);
            this.ldrInstrutorPreferencial.Name = "ldrInstrutorPreferencial";
            this.ldrInstrutorPreferencial.Obrigatorio = true;
            this.ldrInstrutorPreferencial.Property = null;
            this.ldrInstrutorPreferencial.Size = new System.Drawing.Size(282, 21);
            this.ldrInstrutorPreferencial.TabIndex = 1;
            // 
            // grpTipoAula
            // 
            this.grpTipoAula.Controls.Add(this.flwTp);
            this.grpTipoAula.ForeColor = System.Drawing.Color.Black;
            this.grpTipoAula.Location = new System.Drawing.Point(330, 18);
            this.grpTipoAula.Name = "grpTipoAula";
            this.grpTipoAula.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.grpTipoAula.Size = new System.Drawing.Size(150, 46);
            this.grpTipoAula.TabIndex = 2;
            this.grpTipoAula.TabStop = false;
            this.grpTipoAula.Text = "Tipo de aula";
            // 
            // flwTp
            // 
            this.flwTp.Controls.Add(this.rdbTeorica);
            this.flwTp.Controls.Add(this.rdbPratica);
            this.flwTp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwTp.Location = new System.Drawing.Point(5, 18);
            this.flwTp.Name = "flwTp";
            this.flwTp.Size = new System.Drawing.Size(140, 23);
            this.flwTp.TabIndex = 10;
            // 
            // rdbTeorica
            // 
            this.rdbTeorica.Checked = true;
            this.rdbTeorica.Location = new System.Drawing.Point(3, 3);
            this.rdbTeorica.Name = "rdbTeorica";
            this.rdbTeorica.Size = new System.Drawing.Size(64, 23);
            this.rdbTeorica.TabIndex = 0;
            this.rdbTeorica.TabStop = true;
            this.rdbTeorica.Text = "Teórica";
            this.rdbTeorica.CheckedChanged += new System.EventHandler(this.rdbsTpAulas_CheckedChanged);
            // 
            // rdbPratica
            // 
            this.rdbPratica.Location = new System.Drawing.Point(73, 3);
            this.rdbPratica.Name = "rdbPratica";
            this.rdbPratica.Size = new System.Drawing.Size(59, 23);
            this.rdbPratica.TabIndex = 1;
            this.rdbPratica.Text = "Prática";
            this.rdbPratica.CheckedChanged += new System.EventHandler(this.rdbsTpAulas_CheckedChanged);
            // 
            // lblSala
            // 
            this.lblSala.Id = null;
            this.lblSala.Location = new System.Drawing.Point(17, 83);
            this.lblSala.Name = "lblSala";
            this.lblSala.Size = new System.Drawing.Size(96, 13);
            this.lblSala.TabIndex = 3;
            this.lblSala.Text = "Sala";
            this.lblSala.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblSala.UseVisualThemeForBackground = false;
            // 
            // ldrSala
            // 
            this.ldrSala.ConfigPesquisa = null;
            this.ldrSala.frmAdicionar = "Salas.frmSalas,Salas";
            this.ldrSala.Location = new System.Drawing.Point(17, 99);
            this.ldrSala.Name = "ldrSala";
            this.ldrSala.Obrigatorio = true;
            this.ldrSala.Property = null;
            this.ldrSala.Size = new System.Drawing.Size(282, 21);
            this.ldrSala.TabIndex = 4;
            // 
            // mskIntervaloAulas
            // 
            this.mskIntervaloAulas.AllowPromptAsInput = true;
            this.mskIntervaloAulas.BackColor = System.Drawing.Color.Transparent;
            this.mskIntervaloAulas.Calendario = false;
            this.mskIntervaloAulas.CorDaBorda = System.Drawing.Color.Black;
            this.mskIntervaloAulas.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskIntervaloAulas.HidePromptOnLeave = false;
            this.mskIntervaloAulas.Id = null;
            this.mskIntervaloAulas.IsPassword = false;
            this.mskIntervaloAulas.Location = new System.Drawing.Point(330, 142);
            this.mskIntervaloAulas.Mascara = "999";
            this.mskIntervaloAulas.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskIntervaloAulas.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskIntervaloAulas.Name = "mskIntervaloAulas";
            this.mskIntervaloAulas.Obrigatorio = false;
            this.mskIntervaloAulas.PermiteEspacos = true;
            this.mskIntervaloAulas.PromptChar = ' ';
            this.mskIntervaloAulas.Property = null;
            this.mskIntervaloAulas.Size = new System.Drawing.Size(37, 22);
            this.mskIntervaloAulas.SoNumeros = true;
            this.mskIntervaloAulas.TabIndex = 9;
            this.mskIntervaloAulas.TamanhoPadrao = true;
            this.mskIntervaloAulas.UsePassowrd = false;
            this.mskIntervaloAulas.txtChanged += new System.EventHandler(this.mskIntervaloAulas_txtChanged);
            this.mskIntervaloAulas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mskIntervaloAulas_KeyPress);
            this.mskIntervaloAulas.Validating += new System.ComponentModel.CancelEventHandler(this.mskIntervaloAulas_Validating);
            // 
            // lblIntervaloAulas
            // 
            this.lblIntervaloAulas.Id = null;
            this.lblIntervaloAulas.Location = new System.Drawing.Point(330, 126);
            this.lblIntervaloAulas.Name = "lblIntervaloAulas";
            this.lblIntervaloAulas.Size = new System.Drawing.Size(141, 13);
            this.lblIntervaloAulas.TabIndex = 8;
            this.lblIntervaloAulas.Text = "Intervalo entre aulas (minutos)";
            this.lblIntervaloAulas.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblIntervaloAulas.UseVisualThemeForBackground = false;
            // 
            // grpPeriodo
            // 
            this.grpPeriodo.Controls.Add(this.lblDtFinal);
            this.grpPeriodo.Controls.Add(this.mskDtFim);
            this.grpPeriodo.Controls.Add(this.lblDtInicio);
            this.grpPeriodo.Controls.Add(this.mskDtIni);
            this.grpPeriodo.ForeColor = System.Drawing.Color.Black;
            this.grpPeriodo.Location = new System.Drawing.Point(17, 126);
            this.grpPeriodo.Name = "grpPeriodo";
            this.grpPeriodo.Size = new System.Drawing.Size(212, 85);
            this.grpPeriodo.TabIndex = 7;
            this.grpPeriodo.TabStop = false;
            this.grpPeriodo.Text = "Período para criação";
            // 
            // lblDtFinal
            // 
            this.lblDtFinal.Id = null;
            this.lblDtFinal.Location = new System.Drawing.Point(110, 21);
            this.lblDtFinal.Name = "lblDtFinal";
            this.lblDtFinal.Size = new System.Drawing.Size(73, 13);
            this.lblDtFinal.TabIndex = 2;
            this.lblDtFinal.Text = "Fim";
            this.lblDtFinal.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtFinal.UseVisualThemeForBackground = false;
            // 
            // mskDtFim
            // 
            this.mskDtFim.AllowPromptAsInput = true;
            this.mskDtFim.BackColor = System.Drawing.Color.Transparent;
            this.mskDtFim.Calendario = true;
            this.mskDtFim.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtFim.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtFim.HidePromptOnLeave = false;
            this.mskDtFim.Id = null;
            this.mskDtFim.IsPassword = false;
            this.mskDtFim.Location = new System.Drawing.Point(110, 37);
            this.mskDtFim.Mascara = "99/99/9999";
            this.mskDtFim.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtFim.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtFim.Name = "mskDtFim";
            this.mskDtFim.Obrigatorio = true;
            this.mskDtFim.PermiteEspacos = true;
            this.mskDtFim.PromptChar = '_';
            this.mskDtFim.Property = null;
            this.mskDtFim.Size = new System.Drawing.Size(96, 22);
            this.mskDtFim.SoNumeros = false;
            this.mskDtFim.TabIndex = 3;
            this.mskDtFim.TamanhoPadrao = true;
            this.mskDtFim.UsePassowrd = false;
            // 
            // lblDtInicio
            // 
            this.lblDtInicio.Id = null;
            this.lblDtInicio.Location = new System.Drawing.Point(6, 21);
            this.lblDtInicio.Name = "lblDtInicio";
            this.lblDtInicio.Size = new System.Drawing.Size(73, 13);
            this.lblDtInicio.TabIndex = 0;
            this.lblDtInicio.Text = "Início";
            this.lblDtInicio.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDtInicio.UseVisualThemeForBackground = false;
            // 
            // mskDtIni
            // 
            this.mskDtIni.AllowPromptAsInput = true;
            this.mskDtIni.BackColor = System.Drawing.Color.Transparent;
            this.mskDtIni.Calendario = true;
            this.mskDtIni.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtIni.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtIni.HidePromptOnLeave = false;
            this.mskDtIni.Id = null;
            this.mskDtIni.IsPassword = false;
            this.mskDtIni.Location = new System.Drawing.Point(6, 37);
            this.mskDtIni.Mascara = "99/99/9999";
            this.mskDtIni.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtIni.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtIni.Name = "mskDtIni";
            this.mskDtIni.Obrigatorio = true;
            this.mskDtIni.PermiteEspacos = true;
            this.mskDtIni.PromptChar = '_';
            this.mskDtIni.Property = null;
            this.mskDtIni.Size = new System.Drawing.Size(90, 22);
            this.mskDtIni.SoNumeros = false;
            this.mskDtIni.TabIndex = 1;
            this.mskDtIni.TamanhoPadrao = true;
            this.mskDtIni.UsePassowrd = false;
            // 
            // lblQtdMaxAulaDia
            // 
            this.lblQtdMaxAulaDia.Id = null;
            this.lblQtdMaxAulaDia.Location = new System.Drawing.Point(492, 126);
            this.lblQtdMaxAulaDia.Name = "lblQtdMaxAulaDia";
            this.lblQtdMaxAulaDia.Size = new System.Drawing.Size(176, 13);
            this.lblQtdMaxAulaDia.TabIndex = 10;
            this.lblQtdMaxAulaDia.Text = "Quantidade máxima de aulas no dia";
            this.lblQtdMaxAulaDia.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblQtdMaxAulaDia.UseVisualThemeForBackground = false;
            // 
            // mskQtdAulasDias
            // 
            this.mskQtdAulasDias.AllowPromptAsInput = true;
            this.mskQtdAulasDias.BackColor = System.Drawing.Color.Transparent;
            this.mskQtdAulasDias.Calendario = false;
            this.mskQtdAulasDias.CorDaBorda = System.Drawing.Color.Black;
            this.mskQtdAulasDias.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskQtdAulasDias.HidePromptOnLeave = false;
            this.mskQtdAulasDias.Id = null;
            this.mskQtdAulasDias.IsPassword = false;
            this.mskQtdAulasDias.Location = new System.Drawing.Point(492, 142);
            this.mskQtdAulasDias.Mascara = "99";
            this.mskQtdAulasDias.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskQtdAulasDias.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.mskQtdAulasDias.Name = "mskQtdAulasDias";
            this.mskQtdAulasDias.Obrigatorio = false;
            this.mskQtdAulasDias.PermiteEspacos = true;
            this.mskQtdAulasDias.PromptChar = ' ';
            this.mskQtdAulasDias.Property = null;
            this.mskQtdAulasDias.Size = new System.Drawing.Size(38, 22);
            this.mskQtdAulasDias.SoNumeros = true;
            this.mskQtdAulasDias.TabIndex = 11;
            this.mskQtdAulasDias.TamanhoPadrao = true;
            this.mskQtdAulasDias.UsePassowrd = false;
            this.mskQtdAulasDias.txtChanged += new System.EventHandler(this.mskQtdAulasDias_txtChanged);
            // 
            // chkDupla
            // 
            this.chkDupla.Checked = true;
            this.chkDupla.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDupla.Location = new System.Drawing.Point(330, 170);
            this.chkDupla.Name = "chkDupla";
            this.chkDupla.Size = new System.Drawing.Size(166, 24);
            this.chkDupla.TabIndex = 12;
            this.chkDupla.Text = "Aula dupla quando possível?";
            // 
            // bgWork
            // 
            this.bgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_DoWork);
            this.bgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWork_RunWorkerCompleted);
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.BackColor = System.Drawing.Color.Transparent;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Id = "210ceaa8-3f92-487b-982e-23f0e9a98af4";
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.Image")));
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(595, 236);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.OPEN = false;
            this.btnFechar.ScreenTipCaption = "<Esc>";
            this.btnFechar.ScreenTipText = "Fechar";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 24;
            this.btnFechar.TextBtn = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // btnGerarMapa
            // 
            this.btnGerarMapa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGerarMapa.BackColor = System.Drawing.Color.Transparent;
            this.btnGerarMapa.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGerarMapa.Id = "a9678475-13bd-4ce6-9471-4584cd61140e";
            this.btnGerarMapa.Image = ((System.Drawing.Image)(resources.GetObject("btnGerarMapa.Image")));
            this.btnGerarMapa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGerarMapa.Location = new System.Drawing.Point(17, 236);
            this.btnGerarMapa.Name = "btnGerarMapa";
            this.btnGerarMapa.OPEN = false;
            this.btnGerarMapa.ScreenTipCaption = "";
            this.btnGerarMapa.ScreenTipText = "";
            this.btnGerarMapa.Size = new System.Drawing.Size(96, 23);
            this.btnGerarMapa.TabIndex = 23;
            this.btnGerarMapa.TextBtn = "Criar Grade";
            this.btnGerarMapa.Click += new System.EventHandler(this.btnGerarGradeDeAulas_Click);
            // 
            // chkTripla
            // 
            this.chkTripla.Checked = true;
            this.chkTripla.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTripla.Location = new System.Drawing.Point(504, 170);
            this.chkTripla.Name = "chkTripla";
            this.chkTripla.Size = new System.Drawing.Size(166, 24);
            this.chkTripla.TabIndex = 12;
            this.chkTripla.Text = "Aula tripla quando possível?";
            // 
            // frmCriacaoGradeAulas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(708, 281);
            this.Name = "frmCriacaoGradeAulas";
            this.Text = "Criação de grade de aulas";
            this.Load += new System.EventHandler(this.frmCriacaoGradeAulas_Load);
            this.groupBox1.ResumeLayout(false);
            this.grpTipoAula.ResumeLayout(false);
            this.flwTp.ResumeLayout(false);
            this.grpPeriodo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private NorviTro.CRIARLabel lblVeiculoPreferencial;
        internal ListaPesquisas.LoaderForeignNew ldrVeiculoPreferencial;
        private NorviTro.CRIARLabel lblInstrutorPreferencial;
        internal ListaPesquisas.LoaderForeignNew ldrInstrutorPreferencial;
        internal System.Windows.Forms.GroupBox grpTipoAula;
        internal System.Windows.Forms.FlowLayoutPanel flwTp;
        internal System.Windows.Forms.RadioButton rdbTeorica;
        internal System.Windows.Forms.RadioButton rdbPratica;
        private NorviTro.CRIARLabel lblSala;
        internal ListaPesquisas.LoaderForeignNew ldrSala;
        private NorviTro.CRIARLabel lblIntervaloAulas;
        private NorviTro.CRIARMaskEdit mskIntervaloAulas;
        private System.Windows.Forms.GroupBox grpPeriodo;
        private NorviTro.CRIARLabel lblDtFinal;
        private NorviTro.CRIARMaskEdit mskDtFim;
        private NorviTro.CRIARLabel lblDtInicio;
        private NorviTro.CRIARMaskEdit mskDtIni;
        private NorviTro.CRIARLabel lblQtdMaxAulaDia;
        private NorviTro.CRIARMaskEdit mskQtdAulasDias;
        private System.Windows.Forms.CheckBox chkDupla;
        private System.ComponentModel.BackgroundWorker bgWork;
        private NorviTro.CRIARButton btnFechar;
        private NorviTro.CRIARButton btnGerarMapa;
        private System.Windows.Forms.CheckBox chkTripla;
    }
}
