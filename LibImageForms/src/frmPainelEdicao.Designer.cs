namespace CsLibImag
{
    partial class frmPainelEdicao
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPainelEdicao));
            this.btnDesfazer = new NorviTro.CRIARButton();
            this.btnCancelar = new NorviTro.CRIARButton();
            this.btnOk = new NorviTro.CRIARButton();
            this.tbtCortar = new System.Windows.Forms.RadioButton();
            this.btnGirar = new NorviTro.CRIARButton();
            this.lblCortar = new NorviTro.CRIARLabel();
            this.lblGirar = new NorviTro.CRIARLabel();
            this.lblApagar = new NorviTro.CRIARLabel();
            this.lblDesenhar = new NorviTro.CRIARLabel();
            this.pnlCorAtual = new System.Windows.Forms.Panel();
            this.btnContaGotas = new NorviTro.CRIARButton();
            this.flwGrayPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tglApagar = new System.Windows.Forms.RadioButton();
            this.tglDesenhar = new System.Windows.Forms.RadioButton();
            this.pnlTopo = new System.Windows.Forms.Panel();
            this.lblAjustarImg = new NorviTro.CRIARLabel();
            this.tglAjustar = new System.Windows.Forms.RadioButton();
            this.lblCarimbo = new NorviTro.CRIARLabel();
            this.tglbtnCarimbo = new System.Windows.Forms.RadioButton();
            this.pnlBase = new System.Windows.Forms.Panel();
            this.lblNZoomPrinc = new NorviTro.CRIARLabel();
            this.lblZoomPrinc = new NorviTro.CRIARLabel();
            this.trcZoomPrinc = new System.Windows.Forms.TrackBar();
            this.pnlDireito1 = new System.Windows.Forms.Panel();
            this.simpleLine1 = new Util.SimpleLine();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.txtValorNitidez = new System.Windows.Forms.TextBox();
            this.txtValorMatiz = new System.Windows.Forms.TextBox();
            this.hpcMatiz = new IPLab.HuePicker();
            this.txtValorSaturacao = new System.Windows.Forms.TextBox();
            this.txtValorContraste = new System.Windows.Forms.TextBox();
            this.txtValorBrightNess = new System.Windows.Forms.TextBox();
            this.pctSaturacao = new System.Windows.Forms.PictureBox();
            this.lbl_saturacao = new NorviTro.CRIARLabel();
            this.trcSaturacao = new System.Windows.Forms.TrackBar();
            this.lbl_matiz = new NorviTro.CRIARLabel();
            this.pctNitidez = new System.Windows.Forms.PictureBox();
            this.lbl_nitidez = new NorviTro.CRIARLabel();
            this.trcNitidez = new System.Windows.Forms.TrackBar();
            this.pctBrilho = new System.Windows.Forms.PictureBox();
            this.lbBrilho = new NorviTro.CRIARLabel();
            this.trcBrilho = new System.Windows.Forms.TrackBar();
            this.pctContraste = new System.Windows.Forms.PictureBox();
            this.lbl_contraste = new NorviTro.CRIARLabel();
            this.trcContraste = new System.Windows.Forms.TrackBar();
            this.pnlDireito2 = new System.Windows.Forms.Panel();
            this.pnlLadoDireito2Sup = new System.Windows.Forms.Panel();
            this.lblNZoomMiniatura = new NorviTro.CRIARLabel();
            this.lblZoomMiniatura = new NorviTro.CRIARLabel();
            this.trcZoomMiniatura = new System.Windows.Forms.TrackBar();
            this.dckImgOrigem2 = new WeifenLuo.WinFormsUI.DockManager();
            this.pnlCentro = new System.Windows.Forms.Panel();
            this.dckImgOrigem = new WeifenLuo.WinFormsUI.DockManager();
            this.groupBox1.SuspendLayout();
            this.pnlTopo.SuspendLayout();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trcZoomPrinc)).BeginInit();
            this.pnlDireito1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSaturacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcSaturacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctNitidez)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcNitidez)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBrilho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcBrilho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctContraste)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcContraste)).BeginInit();
            this.pnlDireito2.SuspendLayout();
            this.pnlLadoDireito2Sup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trcZoomMiniatura)).BeginInit();
            this.pnlCentro.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlCentro);
            this.groupBox1.Controls.Add(this.pnlDireito2);
            this.groupBox1.Controls.Add(this.pnlDireito1);
            this.groupBox1.Controls.Add(this.pnlBase);
            this.groupBox1.Controls.Add(this.pnlTopo);
            this.groupBox1.Size = new System.Drawing.Size(828, 528);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // btnDesfazer
            // 
            this.btnDesfazer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDesfazer.BackColor = System.Drawing.Color.Transparent;
            this.btnDesfazer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDesfazer.Enabled = false;
            this.btnDesfazer.Id = "ec9ba4ec-65cc-4d81-9b98-5461f1e38ca7";
            this.btnDesfazer.Image = null;
            this.btnDesfazer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesfazer.Location = new System.Drawing.Point(737, 3);
            this.btnDesfazer.Name = "btnDesfazer";
            this.btnDesfazer.OPEN = false;
            this.btnDesfazer.ScreenTipCaption = "";
            this.btnDesfazer.ScreenTipText = "";
            this.btnDesfazer.Size = new System.Drawing.Size(75, 23);
            this.btnDesfazer.TabIndex = 60;
            this.btnDesfazer.TextBtn = "Desfazer";
            this.btnDesfazer.Click += new System.EventHandler(this.button3_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancelar.Id = "a2a4678a-9873-410d-8ee4-1ab89086090e";
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(737, 31);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OPEN = false;
            this.btnCancelar.ScreenTipCaption = "";
            this.btnCancelar.ScreenTipText = "";
            this.btnCancelar.Size = new System.Drawing.Size(75, 23);
            this.btnCancelar.TabIndex = 59;
            this.btnCancelar.TextBtn = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.Id = "2197e4d2-a0ae-4ddd-b4b4-0d248b244def";
            this.btnOk.Image = null;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(3, 31);
            this.btnOk.Name = "btnOk";
            this.btnOk.OPEN = false;
            this.btnOk.ScreenTipCaption = "";
            this.btnOk.ScreenTipText = "";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 58;
            this.btnOk.TextBtn = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tbtCortar
            // 
            this.tbtCortar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbtCortar.Appearance = System.Windows.Forms.Appearance.Button;
            this.tbtCortar.Image = ((System.Drawing.Image)(resources.GetObject("tbtCortar.Image")));
            this.tbtCortar.Location = new System.Drawing.Point(738, 44);
            this.tbtCortar.Name = "tbtCortar";
            this.tbtCortar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbtCortar.Size = new System.Drawing.Size(40, 42);
            this.tbtCortar.TabIndex = 57;
            this.tbtCortar.CheckedChanged += new System.EventHandler(this.tbtCortar_PressedChanged);
            // 
            // btnGirar
            // 
            this.btnGirar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGirar.BackColor = System.Drawing.Color.Transparent;
            this.btnGirar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGirar.Id = "69c5391e-4b79-4666-9baf-37a1175e64ec";
            this.btnGirar.Image = ((System.Drawing.Image)(resources.GetObject("btnGirar.Image")));
            this.btnGirar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGirar.Location = new System.Drawing.Point(696, 44);
            this.btnGirar.Name = "btnGirar";
            this.btnGirar.OPEN = false;
            this.btnGirar.ScreenTipCaption = "<Girar>";
            this.btnGirar.ScreenTipText = "Realiza rotação na imagem";
            this.btnGirar.Size = new System.Drawing.Size(40, 42);
            this.btnGirar.TabIndex = 56;
            this.btnGirar.TextBtn = "";
            this.btnGirar.Click += new System.EventHandler(this.btnGirar_Click);
            // 
            // lblCortar
            // 
            this.lblCortar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCortar.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCortar.Id = "b23092ba-fd89-4c40-badc-af6e493fb2a1";
            this.lblCortar.Location = new System.Drawing.Point(738, 33);
            this.lblCortar.Name = "lblCortar";
            this.lblCortar.Size = new System.Drawing.Size(40, 13);
            this.lblCortar.TabIndex = 55;
            this.lblCortar.Text = "Cortar";
            this.lblCortar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCortar.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCortar.UseVisualThemeForBackground = false;
            // 
            // lblGirar
            // 
            this.lblGirar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGirar.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGirar.Id = "c9e30a0b-cc49-467f-9998-68de54d72391";
            this.lblGirar.Location = new System.Drawing.Point(696, 33);
            this.lblGirar.Name = "lblGirar";
            this.lblGirar.Size = new System.Drawing.Size(40, 12);
            this.lblGirar.TabIndex = 54;
            this.lblGirar.Text = "Girar";
            this.lblGirar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGirar.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGirar.UseVisualThemeForBackground = false;
            // 
            // lblApagar
            // 
            this.lblApagar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblApagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApagar.Id = "9cd19fa6-3054-40b4-86f5-baaba5be5cf2";
            this.lblApagar.Location = new System.Drawing.Point(654, 33);
            this.lblApagar.Name = "lblApagar";
            this.lblApagar.Size = new System.Drawing.Size(42, 13);
            this.lblApagar.TabIndex = 53;
            this.lblApagar.Text = "Apagar";
            this.lblApagar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblApagar.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblApagar.UseVisualThemeForBackground = false;
            // 
            // lblDesenhar
            // 
            this.lblDesenhar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDesenhar.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesenhar.Id = "ff56b0b2-8b12-4ccb-94e3-2e5a251b7f7b";
            this.lblDesenhar.Location = new System.Drawing.Point(611, 33);
            this.lblDesenhar.Name = "lblDesenhar";
            this.lblDesenhar.Size = new System.Drawing.Size(42, 13);
            this.lblDesenhar.TabIndex = 52;
            this.lblDesenhar.Text = "Desenhar";
            this.lblDesenhar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDesenhar.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDesenhar.UseVisualThemeForBackground = false;
            // 
            // pnlCorAtual
            // 
            this.pnlCorAtual.BackColor = System.Drawing.Color.Black;
            this.pnlCorAtual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCorAtual.Location = new System.Drawing.Point(450, 57);
            this.pnlCorAtual.Name = "pnlCorAtual";
            this.pnlCorAtual.Size = new System.Drawing.Size(39, 28);
            this.pnlCorAtual.TabIndex = 51;
            this.pnlCorAtual.Visible = false;
            // 
            // btnContaGotas
            // 
            this.btnContaGotas.BackColor = System.Drawing.Color.Transparent;
            this.btnContaGotas.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnContaGotas.Id = "89a1747f-f94a-48b2-bcbe-8976f6ad3341";
            this.btnContaGotas.Image = ((System.Drawing.Image)(resources.GetObject("btnContaGotas.Image")));
            this.btnContaGotas.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnContaGotas.Location = new System.Drawing.Point(450, 20);
            this.btnContaGotas.Name = "btnContaGotas";
            this.btnContaGotas.OPEN = false;
            this.btnContaGotas.ScreenTipCaption = "";
            this.btnContaGotas.ScreenTipText = "";
            this.btnContaGotas.Size = new System.Drawing.Size(39, 35);
            this.btnContaGotas.TabIndex = 50;
            this.btnContaGotas.TextBtn = "";
            this.btnContaGotas.Visible = false;
            this.btnContaGotas.Click += new System.EventHandler(this.btnContaGotas_Click);
            // 
            // flwGrayPanel
            // 
            this.flwGrayPanel.AutoScroll = true;
            this.flwGrayPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flwGrayPanel.Location = new System.Drawing.Point(3, 20);
            this.flwGrayPanel.Name = "flwGrayPanel";
            this.flwGrayPanel.Size = new System.Drawing.Size(444, 67);
            this.flwGrayPanel.TabIndex = 49;
            this.flwGrayPanel.Visible = false;
            // 
            // tglApagar
            // 
            this.tglApagar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tglApagar.Appearance = System.Windows.Forms.Appearance.Button;
            this.tglApagar.Image = ((System.Drawing.Image)(resources.GetObject("tglApagar.Image")));
            this.tglApagar.Location = new System.Drawing.Point(654, 44);
            this.tglApagar.Name = "tglApagar";
            this.tglApagar.Size = new System.Drawing.Size(42, 41);
            this.tglApagar.TabIndex = 48;
            this.tglApagar.CheckedChanged += new System.EventHandler(this.tglApagar_PressedChanged);
            // 
            // tglDesenhar
            // 
            this.tglDesenhar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tglDesenhar.Appearance = System.Windows.Forms.Appearance.Button;
            this.tglDesenhar.Image = ((System.Drawing.Image)(resources.GetObject("tglDesenhar.Image")));
            this.tglDesenhar.Location = new System.Drawing.Point(611, 44);
            this.tglDesenhar.Name = "tglDesenhar";
            this.tglDesenhar.Size = new System.Drawing.Size(42, 41);
            this.tglDesenhar.TabIndex = 47;
            this.tglDesenhar.CheckedChanged += new System.EventHandler(this.tglDesenhar_PressedChanged);
            // 
            // pnlTopo
            // 
            this.pnlTopo.Controls.Add(this.lblAjustarImg);
            this.pnlTopo.Controls.Add(this.tglAjustar);
            this.pnlTopo.Controls.Add(this.lblCarimbo);
            this.pnlTopo.Controls.Add(this.flwGrayPanel);
            this.pnlTopo.Controls.Add(this.tglbtnCarimbo);
            this.pnlTopo.Controls.Add(this.lblApagar);
            this.pnlTopo.Controls.Add(this.lblGirar);
            this.pnlTopo.Controls.Add(this.pnlCorAtual);
            this.pnlTopo.Controls.Add(this.lblDesenhar);
            this.pnlTopo.Controls.Add(this.lblCortar);
            this.pnlTopo.Controls.Add(this.tglDesenhar);
            this.pnlTopo.Controls.Add(this.btnContaGotas);
            this.pnlTopo.Controls.Add(this.btnGirar);
            this.pnlTopo.Controls.Add(this.tglApagar);
            this.pnlTopo.Controls.Add(this.tbtCortar);
            this.pnlTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopo.Location = new System.Drawing.Point(2, 15);
            this.pnlTopo.Name = "pnlTopo";
            this.pnlTopo.Size = new System.Drawing.Size(824, 92);
            this.pnlTopo.TabIndex = 62;
            // 
            // lblAjustarImg
            // 
            this.lblAjustarImg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAjustarImg.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAjustarImg.Id = "527af092-75d6-4eb6-9152-94dcdd75247e";
            this.lblAjustarImg.Location = new System.Drawing.Point(512, 32);
            this.lblAjustarImg.Name = "lblAjustarImg";
            this.lblAjustarImg.Size = new System.Drawing.Size(66, 13);
            this.lblAjustarImg.TabIndex = 64;
            this.lblAjustarImg.Text = "Ajustar Imagem";
            this.lblAjustarImg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAjustarImg.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAjustarImg.UseVisualThemeForBackground = false;
            // 
            // tglAjustar
            // 
            this.tglAjustar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tglAjustar.Appearance = System.Windows.Forms.Appearance.Button;
            this.tglAjustar.Location = new System.Drawing.Point(520, 45);
            this.tglAjustar.Name = "tglAjustar";
            this.tglAjustar.Size = new System.Drawing.Size(42, 41);
            this.tglAjustar.TabIndex = 63;
            this.tglAjustar.Text = "Ajustar";
            this.tglAjustar.CheckedChanged += new System.EventHandler(this.tglAjustar_PressedChanged);
            // 
            // lblCarimbo
            // 
            this.lblCarimbo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCarimbo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarimbo.Id = "be7c1b23-90fe-426b-85ea-e72ca473052c";
            this.lblCarimbo.Location = new System.Drawing.Point(780, 33);
            this.lblCarimbo.Name = "lblCarimbo";
            this.lblCarimbo.Size = new System.Drawing.Size(41, 13);
            this.lblCarimbo.TabIndex = 62;
            this.lblCarimbo.Text = "Carimbo";
            this.lblCarimbo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCarimbo.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCarimbo.UseVisualThemeForBackground = false;
            // 
            // tglbtnCarimbo
            // 
            this.tglbtnCarimbo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tglbtnCarimbo.Appearance = System.Windows.Forms.Appearance.Button;
            this.tglbtnCarimbo.Image = ((System.Drawing.Image)(resources.GetObject("tglbtnCarimbo.Image")));
            this.tglbtnCarimbo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.tglbtnCarimbo.Location = new System.Drawing.Point(780, 44);
            this.tglbtnCarimbo.Name = "tglbtnCarimbo";
            this.tglbtnCarimbo.Size = new System.Drawing.Size(41, 41);
            this.tglbtnCarimbo.TabIndex = 61;
            this.tglbtnCarimbo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tglbtnCarimbo.CheckedChanged += new System.EventHandler(this.tglbtnCarimbo_PressedChanged);
            // 
            // pnlBase
            // 
            this.pnlBase.Controls.Add(this.lblNZoomPrinc);
            this.pnlBase.Controls.Add(this.btnOk);
            this.pnlBase.Controls.Add(this.lblZoomPrinc);
            this.pnlBase.Controls.Add(this.btnCancelar);
            this.pnlBase.Controls.Add(this.trcZoomPrinc);
            this.pnlBase.Controls.Add(this.btnDesfazer);
            this.pnlBase.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBase.Location = new System.Drawing.Point(2, 460);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(824, 66);
            this.pnlBase.TabIndex = 63;
            // 
            // lblNZoomPrinc
            // 
            this.lblNZoomPrinc.Id = "6d6d30d6-bd4a-4089-b186-0aff50a8465b";
            this.lblNZoomPrinc.Location = new System.Drawing.Point(111, 6);
            this.lblNZoomPrinc.Name = "lblNZoomPrinc";
            this.lblNZoomPrinc.Size = new System.Drawing.Size(28, 13);
            this.lblNZoomPrinc.TabIndex = 6;
            this.lblNZoomPrinc.Text = "Zoom";
            this.lblNZoomPrinc.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNZoomPrinc.UseVisualThemeForBackground = false;
            // 
            // lblZoomPrinc
            // 
            this.lblZoomPrinc.Id = "e7d4cae0-ffaf-40f2-887b-4c294653a757";
            this.lblZoomPrinc.Location = new System.Drawing.Point(249, 6);
            this.lblZoomPrinc.Name = "lblZoomPrinc";
            this.lblZoomPrinc.Size = new System.Drawing.Size(26, 13);
            this.lblZoomPrinc.TabIndex = 5;
            this.lblZoomPrinc.Text = "100%";
            this.lblZoomPrinc.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblZoomPrinc.UseVisualThemeForBackground = false;
            // 
            // trcZoomPrinc
            // 
            this.trcZoomPrinc.AutoSize = false;
            this.trcZoomPrinc.Location = new System.Drawing.Point(142, 6);
            this.trcZoomPrinc.Maximum = 800;
            this.trcZoomPrinc.Name = "trcZoomPrinc";
            this.trcZoomPrinc.Size = new System.Drawing.Size(104, 30);
            this.trcZoomPrinc.TabIndex = 4;
            this.trcZoomPrinc.Value = 100;
            this.trcZoomPrinc.ValueChanged += new System.EventHandler(this.trcZoomPrinc_ValueChanged);
            // 
            // pnlDireito1
            // 
            this.pnlDireito1.Controls.Add(this.simpleLine1);
            this.pnlDireito1.Controls.Add(this.pictureBox1);
            this.pnlDireito1.Controls.Add(this.txtValorNitidez);
            this.pnlDireito1.Controls.Add(this.txtValorMatiz);
            this.pnlDireito1.Controls.Add(this.hpcMatiz);
            this.pnlDireito1.Controls.Add(this.txtValorSaturacao);
            this.pnlDireito1.Controls.Add(this.txtValorContraste);
            this.pnlDireito1.Controls.Add(this.txtValorBrightNess);
            this.pnlDireito1.Controls.Add(this.pctSaturacao);
            this.pnlDireito1.Controls.Add(this.lbl_saturacao);
            this.pnlDireito1.Controls.Add(this.trcSaturacao);
            this.pnlDireito1.Controls.Add(this.lbl_matiz);
            this.pnlDireito1.Controls.Add(this.pctNitidez);
            this.pnlDireito1.Controls.Add(this.lbl_nitidez);
            this.pnlDireito1.Controls.Add(this.trcNitidez);
            this.pnlDireito1.Controls.Add(this.pctBrilho);
            this.pnlDireito1.Controls.Add(this.lbBrilho);
            this.pnlDireito1.Controls.Add(this.trcBrilho);
            this.pnlDireito1.Controls.Add(this.pctContraste);
            this.pnlDireito1.Controls.Add(this.lbl_contraste);
            this.pnlDireito1.Controls.Add(this.trcContraste);
            this.pnlDireito1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDireito1.Location = new System.Drawing.Point(613, 107);
            this.pnlDireito1.Name = "pnlDireito1";
            this.pnlDireito1.Size = new System.Drawing.Size(213, 353);
            this.pnlDireito1.TabIndex = 64;
            this.pnlDireito1.Visible = false;
            // 
            // simpleLine1
            // 
            this.simpleLine1.cor = System.Drawing.Color.Silver;
            this.simpleLine1.Location = new System.Drawing.Point(6, 249);
            this.simpleLine1.Name = "simpleLine1";
            this.simpleLine1.Size = new System.Drawing.Size(200, 4);
            this.simpleLine1.TabIndex = 65;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 142);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 64;
            this.pictureBox1.TabStop = false;
            // 
            // txtValorNitidez
            // 
            this.txtValorNitidez.Enabled = false;
            this.txtValorNitidez.Location = new System.Drawing.Point(93, 144);
            this.txtValorNitidez.Name = "txtValorNitidez";
            this.txtValorNitidez.Size = new System.Drawing.Size(41, 20);
            this.txtValorNitidez.TabIndex = 51;
            this.txtValorNitidez.Text = "1";
            this.txtValorNitidez.Visible = false;
            // 
            // txtValorMatiz
            // 
            this.txtValorMatiz.Enabled = false;
            this.txtValorMatiz.Location = new System.Drawing.Point(165, 142);
            this.txtValorMatiz.Name = "txtValorMatiz";
            this.txtValorMatiz.Size = new System.Drawing.Size(41, 20);
            this.txtValorMatiz.TabIndex = 55;
            this.txtValorMatiz.Text = "0";
            this.txtValorMatiz.TextChanged += new System.EventHandler(this.txtValorMatiz_TextChanged);
            // 
            // hpcMatiz
            // 
            this.hpcMatiz.Location = new System.Drawing.Point(65, 170);
            this.hpcMatiz.Name = "hpcMatiz";
            this.hpcMatiz.Size = new System.Drawing.Size(85, 73);
            this.hpcMatiz.TabIndex = 54;
            this.hpcMatiz.Text = "huePicker1";
            this.hpcMatiz.ValuesChanged += new System.EventHandler(this.huePicker1_ValuesChanged);
            // 
            // txtValorSaturacao
            // 
            this.txtValorSaturacao.Enabled = false;
            this.txtValorSaturacao.Location = new System.Drawing.Point(165, 281);
            this.txtValorSaturacao.Name = "txtValorSaturacao";
            this.txtValorSaturacao.Size = new System.Drawing.Size(41, 20);
            this.txtValorSaturacao.TabIndex = 57;
            this.txtValorSaturacao.Text = "0";
            this.txtValorSaturacao.TextChanged += new System.EventHandler(this.txtValorSaturacao_TextChanged);
            // 
            // txtValorContraste
            // 
            this.txtValorContraste.Enabled = false;
            this.txtValorContraste.Location = new System.Drawing.Point(165, 72);
            this.txtValorContraste.Name = "txtValorContraste";
            this.txtValorContraste.Size = new System.Drawing.Size(41, 20);
            this.txtValorContraste.TabIndex = 48;
            this.txtValorContraste.Text = "1";
            this.txtValorContraste.TextChanged += new System.EventHandler(this.txtValorContraste_TextChanged);
            // 
            // txtValorBrightNess
            // 
            this.txtValorBrightNess.Enabled = false;
            this.txtValorBrightNess.Location = new System.Drawing.Point(165, 3);
            this.txtValorBrightNess.Name = "txtValorBrightNess";
            this.txtValorBrightNess.Size = new System.Drawing.Size(41, 20);
            this.txtValorBrightNess.TabIndex = 45;
            this.txtValorBrightNess.Text = "0";
            this.txtValorBrightNess.TextChanged += new System.EventHandler(this.txtValorBrightNess_TextChanged);
            // 
            // pctSaturacao
            // 
            this.pctSaturacao.Image = ((System.Drawing.Image)(resources.GetObject("pctSaturacao.Image")));
            this.pctSaturacao.Location = new System.Drawing.Point(6, 281);
            this.pctSaturacao.Name = "pctSaturacao";
            this.pctSaturacao.Size = new System.Drawing.Size(32, 32);
            this.pctSaturacao.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctSaturacao.TabIndex = 63;
            this.pctSaturacao.TabStop = false;
            // 
            // lbl_saturacao
            // 
            this.lbl_saturacao.Id = "74513de4-e425-49da-b352-4e33077dcec2";
            this.lbl_saturacao.Location = new System.Drawing.Point(36, 281);
            this.lbl_saturacao.Name = "lbl_saturacao";
            this.lbl_saturacao.Size = new System.Drawing.Size(123, 20);
            this.lbl_saturacao.TabIndex = 56;
            this.lbl_saturacao.Text = "Saturação";
            this.lbl_saturacao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_saturacao.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_saturacao.UseVisualThemeForBackground = false;
            // 
            // trcSaturacao
            // 
            this.trcSaturacao.AutoSize = false;
            this.trcSaturacao.Location = new System.Drawing.Point(6, 307);
            this.trcSaturacao.Maximum = 1000;
            this.trcSaturacao.Minimum = -1000;
            this.trcSaturacao.Name = "trcSaturacao";
            this.trcSaturacao.Size = new System.Drawing.Size(200, 37);
            this.trcSaturacao.TabIndex = 58;
            this.trcSaturacao.Value = 50;
            this.trcSaturacao.ValueChanged += new System.EventHandler(this.trcSaturacao_ValueChanged);
            // 
            // lbl_matiz
            // 
            this.lbl_matiz.Id = "cca6b4cb-17af-4de1-8757-a7d807ecd0b9";
            this.lbl_matiz.Location = new System.Drawing.Point(36, 142);
            this.lbl_matiz.Name = "lbl_matiz";
            this.lbl_matiz.Size = new System.Drawing.Size(126, 20);
            this.lbl_matiz.TabIndex = 53;
            this.lbl_matiz.Text = "Matiz";
            this.lbl_matiz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_matiz.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_matiz.UseVisualThemeForBackground = false;
            // 
            // pctNitidez
            // 
            this.pctNitidez.Location = new System.Drawing.Point(6, 142);
            this.pctNitidez.Name = "pctNitidez";
            this.pctNitidez.Size = new System.Drawing.Size(27, 20);
            this.pctNitidez.TabIndex = 62;
            this.pctNitidez.TabStop = false;
            this.pctNitidez.Visible = false;
            // 
            // lbl_nitidez
            // 
            this.lbl_nitidez.Id = "306e3fad-3154-4d8a-94fe-074f0cad70df";
            this.lbl_nitidez.Location = new System.Drawing.Point(36, 149);
            this.lbl_nitidez.Name = "lbl_nitidez";
            this.lbl_nitidez.Size = new System.Drawing.Size(126, 13);
            this.lbl_nitidez.TabIndex = 50;
            this.lbl_nitidez.Text = "Nitidez";
            this.lbl_nitidez.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lbl_nitidez.UseVisualThemeForBackground = false;
            this.lbl_nitidez.Visible = false;
            // 
            // trcNitidez
            // 
            this.trcNitidez.AutoSize = false;
            this.trcNitidez.Location = new System.Drawing.Point(6, 170);
            this.trcNitidez.Maximum = 100;
            this.trcNitidez.Name = "trcNitidez";
            this.trcNitidez.Size = new System.Drawing.Size(200, 37);
            this.trcNitidez.TabIndex = 52;
            this.trcNitidez.Value = 50;
            this.trcNitidez.Visible = false;
            // 
            // pctBrilho
            // 
            this.pctBrilho.Image = ((System.Drawing.Image)(resources.GetObject("pctBrilho.Image")));
            this.pctBrilho.Location = new System.Drawing.Point(6, 3);
            this.pctBrilho.Name = "pctBrilho";
            this.pctBrilho.Size = new System.Drawing.Size(32, 32);
            this.pctBrilho.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctBrilho.TabIndex = 61;
            this.pctBrilho.TabStop = false;
            // 
            // lbBrilho
            // 
            this.lbBrilho.Id = "43b1844b-02e8-4c74-80e2-a74731dfcb9c";
            this.lbBrilho.Location = new System.Drawing.Point(36, 3);
            this.lbBrilho.Name = "lbBrilho";
            this.lbBrilho.Size = new System.Drawing.Size(126, 20);
            this.lbBrilho.TabIndex = 44;
            this.lbBrilho.Text = "Brilho";
            this.lbBrilho.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbBrilho.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbBrilho.UseVisualThemeForBackground = false;
            // 
            // trcBrilho
            // 
            this.trcBrilho.AutoSize = false;
            this.trcBrilho.Location = new System.Drawing.Point(6, 26);
            this.trcBrilho.Maximum = 1000;
            this.trcBrilho.Minimum = -1000;
            this.trcBrilho.Name = "trcBrilho";
            this.trcBrilho.Size = new System.Drawing.Size(200, 37);
            this.trcBrilho.TabIndex = 46;
            this.trcBrilho.ValueChanged += new System.EventHandler(this.trcBrilho_ValueChanged);
            // 
            // pctContraste
            // 
            this.pctContraste.Image = ((System.Drawing.Image)(resources.GetObject("pctContraste.Image")));
            this.pctContraste.Location = new System.Drawing.Point(6, 72);
            this.pctContraste.Name = "pctContraste";
            this.pctContraste.Size = new System.Drawing.Size(32, 32);
            this.pctContraste.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctContraste.TabIndex = 59;
            this.pctContraste.TabStop = false;
            // 
            // lbl_contraste
            // 
            this.lbl_contraste.Id = "b9b08638-47ac-4856-a2a6-725bc65a255e";
            this.lbl_contraste.Location = new System.Drawing.Point(36, 72);
            this.lbl_contraste.Name = "lbl_contraste";
            this.lbl_contraste.Size = new System.Drawing.Size(126, 20);
            this.lbl_contraste.TabIndex = 47;
            this.lbl_contraste.Text = "Contraste";
            this.lbl_contraste.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_contraste.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_contraste.UseVisualThemeForBackground = false;
            // 
            // trcContraste
            // 
            this.trcContraste.AutoSize = false;
            this.trcContraste.Location = new System.Drawing.Point(6, 95);
            this.trcContraste.Maximum = 2500;
            this.trcContraste.Minimum = -500;
            this.trcContraste.Name = "trcContraste";
            this.trcContraste.Size = new System.Drawing.Size(200, 37);
            this.trcContraste.TabIndex = 49;
            this.trcContraste.Value = 1000;
            this.trcContraste.ValueChanged += new System.EventHandler(this.trcContraste_ValueChanged);
            // 
            // pnlDireito2
            // 
            this.pnlDireito2.Controls.Add(this.pnlLadoDireito2Sup);
            this.pnlDireito2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDireito2.Location = new System.Drawing.Point(392, 107);
            this.pnlDireito2.Name = "pnlDireito2";
            this.pnlDireito2.Size = new System.Drawing.Size(221, 353);
            this.pnlDireito2.TabIndex = 65;
            this.pnlDireito2.Visible = false;
            // 
            // pnlLadoDireito2Sup
            // 
            this.pnlLadoDireito2Sup.Controls.Add(this.lblNZoomMiniatura);
            this.pnlLadoDireito2Sup.Controls.Add(this.lblZoomMiniatura);
            this.pnlLadoDireito2Sup.Controls.Add(this.trcZoomMiniatura);
            this.pnlLadoDireito2Sup.Controls.Add(this.dckImgOrigem2);
            this.pnlLadoDireito2Sup.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLadoDireito2Sup.Location = new System.Drawing.Point(0, 0);
            this.pnlLadoDireito2Sup.Name = "pnlLadoDireito2Sup";
            this.pnlLadoDireito2Sup.Size = new System.Drawing.Size(221, 272);
            this.pnlLadoDireito2Sup.TabIndex = 0;
            this.pnlLadoDireito2Sup.Visible = false;
            // 
            // lblNZoomMiniatura
            // 
            this.lblNZoomMiniatura.Id = "2134f1cf-97fd-4000-8486-d510e7227cf2";
            this.lblNZoomMiniatura.Location = new System.Drawing.Point(62, 253);
            this.lblNZoomMiniatura.Name = "lblNZoomMiniatura";
            this.lblNZoomMiniatura.Size = new System.Drawing.Size(28, 13);
            this.lblNZoomMiniatura.TabIndex = 3;
            this.lblNZoomMiniatura.Text = "Zoom";
            this.lblNZoomMiniatura.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNZoomMiniatura.UseVisualThemeForBackground = false;
            // 
            // lblZoomMiniatura
            // 
            this.lblZoomMiniatura.Id = "03ac563e-c365-475c-a538-01074d44497d";
            this.lblZoomMiniatura.Location = new System.Drawing.Point(132, 253);
            this.lblZoomMiniatura.Name = "lblZoomMiniatura";
            this.lblZoomMiniatura.Size = new System.Drawing.Size(26, 13);
            this.lblZoomMiniatura.TabIndex = 2;
            this.lblZoomMiniatura.Text = "100%";
            this.lblZoomMiniatura.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblZoomMiniatura.UseVisualThemeForBackground = false;
            // 
            // trcZoomMiniatura
            // 
            this.trcZoomMiniatura.AutoSize = false;
            this.trcZoomMiniatura.Location = new System.Drawing.Point(57, 220);
            this.trcZoomMiniatura.Maximum = 800;
            this.trcZoomMiniatura.Name = "trcZoomMiniatura";
            this.trcZoomMiniatura.Size = new System.Drawing.Size(104, 30);
            this.trcZoomMiniatura.TabIndex = 1;
            this.trcZoomMiniatura.Value = 100;
            this.trcZoomMiniatura.ValueChanged += new System.EventHandler(this.trcZoomMiniatura_ValueChanged);
            // 
            // dckImgOrigem2
            // 
            this.dckImgOrigem2.ActiveAutoHideContent = null;
            this.dckImgOrigem2.Location = new System.Drawing.Point(5, 1);
            this.dckImgOrigem2.Name = "dckImgOrigem2";
            this.dckImgOrigem2.Size = new System.Drawing.Size(210, 216);
            this.dckImgOrigem2.TabIndex = 0;
            this.dckImgOrigem2.Visible = false;
            // 
            // pnlCentro
            // 
            this.pnlCentro.Controls.Add(this.dckImgOrigem);
            this.pnlCentro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCentro.Location = new System.Drawing.Point(2, 107);
            this.pnlCentro.Name = "pnlCentro";
            this.pnlCentro.Size = new System.Drawing.Size(390, 353);
            this.pnlCentro.TabIndex = 66;
            // 
            // dckImgOrigem
            // 
            this.dckImgOrigem.ActiveAutoHideContent = null;
            this.dckImgOrigem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dckImgOrigem.Location = new System.Drawing.Point(0, 0);
            this.dckImgOrigem.Name = "dckImgOrigem";
            this.dckImgOrigem.Size = new System.Drawing.Size(390, 353);
            this.dckImgOrigem.TabIndex = 0;
            // 
            // frmPainelEdicao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(837, 539);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = true;
            this.Name = "frmPainelEdicao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Painel de edição de imagens";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmInterpolacaoManual_Load);
            this.groupBox1.ResumeLayout(false);
            this.pnlTopo.ResumeLayout(false);
            this.pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trcZoomPrinc)).EndInit();
            this.pnlDireito1.ResumeLayout(false);
            this.pnlDireito1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctSaturacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcSaturacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctNitidez)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcNitidez)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctBrilho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcBrilho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctContraste)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trcContraste)).EndInit();
            this.pnlDireito2.ResumeLayout(false);
            this.pnlLadoDireito2Sup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trcZoomMiniatura)).EndInit();
            this.pnlCentro.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private NorviTro.CRIARButton btnDesfazer;
        private System.Windows.Forms.Panel pnlCorAtual;
        private NorviTro.CRIARButton btnCancelar;
        private System.Windows.Forms.RadioButton tglDesenhar;
        private NorviTro.CRIARButton btnOk;
        private System.Windows.Forms.RadioButton tglApagar;
        private System.Windows.Forms.RadioButton tbtCortar;
        private System.Windows.Forms.FlowLayoutPanel flwGrayPanel;
        private NorviTro.CRIARButton btnGirar;
        private NorviTro.CRIARButton btnContaGotas;
        private NorviTro.CRIARLabel lblCortar;
        private NorviTro.CRIARLabel lblDesenhar;
        private NorviTro.CRIARLabel lblGirar;
        private NorviTro.CRIARLabel lblApagar;
        private System.Windows.Forms.Panel pnlDireito2;
        private System.Windows.Forms.Panel pnlDireito1;
        private System.Windows.Forms.Panel pnlBase;
        private System.Windows.Forms.Panel pnlTopo;
        private System.Windows.Forms.Panel pnlCentro;
        private WeifenLuo.WinFormsUI.DockManager dckImgOrigem;
        private System.Windows.Forms.Panel pnlLadoDireito2Sup;
        private WeifenLuo.WinFormsUI.DockManager dckImgOrigem2;
        private NorviTro.CRIARLabel lblCarimbo;
        private System.Windows.Forms.RadioButton tglbtnCarimbo;
        private Util.SimpleLine simpleLine1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtValorNitidez;
        private System.Windows.Forms.TextBox txtValorMatiz;
        private IPLab.HuePicker hpcMatiz;
        private System.Windows.Forms.TextBox txtValorSaturacao;
        private System.Windows.Forms.TextBox txtValorContraste;
        private System.Windows.Forms.TextBox txtValorBrightNess;
        private System.Windows.Forms.PictureBox pctSaturacao;
        private NorviTro.CRIARLabel lbl_saturacao;
        private System.Windows.Forms.TrackBar trcSaturacao;
        private NorviTro.CRIARLabel lbl_matiz;
        private System.Windows.Forms.PictureBox pctNitidez;
        private NorviTro.CRIARLabel lbl_nitidez;
        private System.Windows.Forms.TrackBar trcNitidez;
        private System.Windows.Forms.PictureBox pctBrilho;
        private NorviTro.CRIARLabel lbBrilho;
        private System.Windows.Forms.TrackBar trcBrilho;
        private System.Windows.Forms.PictureBox pctContraste;
        private NorviTro.CRIARLabel lbl_contraste;
        private System.Windows.Forms.TrackBar trcContraste;
        private NorviTro.CRIARLabel lblAjustarImg;
        private System.Windows.Forms.RadioButton tglAjustar;
        private System.Windows.Forms.TrackBar trcZoomMiniatura;
        private NorviTro.CRIARLabel lblZoomMiniatura;
        private NorviTro.CRIARLabel lblNZoomMiniatura;
        private NorviTro.CRIARLabel lblNZoomPrinc;
        private NorviTro.CRIARLabel lblZoomPrinc;
        private System.Windows.Forms.TrackBar trcZoomPrinc;
    }
}
