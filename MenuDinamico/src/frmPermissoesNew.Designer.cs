namespace MenuDinamico
{
    partial class frmPermissoesNew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPermissoesNew));
            this.btnFechar = new NorviTro.CRIARButton();
            this.btnSalvar = new NorviTro.CRIARButton();
            this.label2 = new NorviTro.CRIARLabel();
            this.lblEntidade = new NorviTro.CRIARLabel();
            this.trvPermissoes = new System.Windows.Forms.TreeView();
            this.lblTextoItem = new NorviTro.CRIARLabel();
            this.btnDown = new NorviTro.CRIARButton();
            this.btnIncluir = new NorviTro.CRIARButton();
            this.btnUp = new NorviTro.CRIARButton();
            this.trvMenus = new System.Windows.Forms.TreeView();
            this.btnRetirar = new NorviTro.CRIARButton();
            this.grpChecks = new System.Windows.Forms.GroupBox();
            this.splPerm = new System.Windows.Forms.SplitContainer();
            this.chkIncluir = new System.Windows.Forms.CheckBox();
            this.chkAlterar = new System.Windows.Forms.CheckBox();
            this.chkImprimir = new System.Windows.Forms.CheckBox();
            this.chkExcluir = new System.Windows.Forms.CheckBox();
            this.ctlNotf = new NorviTro.ctlNotificacao();
            this.bgWork = new System.ComponentModel.BackgroundWorker();
            this.ldrEntidade = new ListaPesquisas.LoaderForeignNew();
            this.grpTelaInicial = new System.Windows.Forms.GroupBox();
            this.chkTelaInicial = new System.Windows.Forms.CheckBox();
            this.lblRotuloTrvMenu = new NorviTro.CRIARLabel();
            this.lblItensMenu = new NorviTro.CRIARLabel();
            this.lblRotuloTrvPerm = new NorviTro.CRIARLabel();
            this.txtTextoMenu = new NorviTro.CRIARTextBox();
            this.txtFuncaoMenu = new NorviTro.CRIARTextBox();
            this.pctBox = new NorviTro.KpAspectPicturesBox();
            this.grpSpecialPermissions = new System.Windows.Forms.GroupBox();
            this.flpPermissoesEspeciaisPrimeiro = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.grpChecks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splPerm)).BeginInit();
            this.splPerm.Panel1.SuspendLayout();
            this.splPerm.Panel2.SuspendLayout();
            this.splPerm.SuspendLayout();
            this.grpTelaInicial.SuspendLayout();
            this.grpSpecialPermissions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpSpecialPermissions);
            this.groupBox1.Controls.Add(this.pctBox);
            this.groupBox1.Controls.Add(this.lblRotuloTrvPerm);
            this.groupBox1.Controls.Add(this.txtTextoMenu);
            this.groupBox1.Controls.Add(this.lblItensMenu);
            this.groupBox1.Controls.Add(this.lblRotuloTrvMenu);
            this.groupBox1.Controls.Add(this.txtFuncaoMenu);
            this.groupBox1.Controls.Add(this.grpTelaInicial);
            this.groupBox1.Controls.Add(this.ctlNotf);
            this.groupBox1.Controls.Add(this.btnFechar);
            this.groupBox1.Controls.Add(this.btnSalvar);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblEntidade);
            this.groupBox1.Controls.Add(this.ldrEntidade);
            this.groupBox1.Controls.Add(this.trvPermissoes);
            this.groupBox1.Controls.Add(this.lblTextoItem);
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.btnIncluir);
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.trvMenus);
            this.groupBox1.Controls.Add(this.btnRetirar);
            this.groupBox1.Controls.Add(this.grpChecks);
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(837, 484);
            this.groupBox1.TabIndex = 0;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            this.btnAjuda.Location = new System.Drawing.Point(749, 2);
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.BackColor = System.Drawing.Color.Transparent;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Id = "12b0c354-0b3e-45b2-a7ca-47719882b474";
            this.btnFechar.Image = global::MenuDinamico.Properties.Resources.delete2;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(757, 458);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.OPEN = false;
            this.btnFechar.ScreenTipCaption = "";
            this.btnFechar.ScreenTipText = "";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 14;
            this.btnFechar.TextBtn = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSalvar.BackColor = System.Drawing.Color.Transparent;
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSalvar.Enabled = false;
            this.btnSalvar.Id = "182749b5-ba87-4e5d-ab25-e79ffb32ced9";
            this.btnSalvar.Image = global::MenuDinamico.Properties.Resources.save3;
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvar.Location = new System.Drawing.Point(5, 456);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.OPEN = false;
            this.btnSalvar.ScreenTipCaption = "<F2>";
            this.btnSalvar.ScreenTipText = " Salvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 13;
            this.btnSalvar.TextBtn = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(647, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Função";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label2.UseVisualThemeForBackground = false;
            this.label2.Visible = false;
            // 
            // lblEntidade
            // 
            this.lblEntidade.AutoSize = true;
            this.lblEntidade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEntidade.ForeColor = System.Drawing.Color.Black;
            this.lblEntidade.Id = null;
            this.lblEntidade.Location = new System.Drawing.Point(5, 14);
            this.lblEntidade.Name = "lblEntidade";
            this.lblEntidade.Size = new System.Drawing.Size(51, 13);
            this.lblEntidade.TabIndex = 0;
            this.lblEntidade.Text = "Operador";
            this.lblEntidade.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblEntidade.UseVisualThemeForBackground = false;
            // 
            // trvPermissoes
            // 
            this.trvPermissoes.BackColor = System.Drawing.Color.White;
            this.trvPermissoes.Enabled = false;
            this.trvPermissoes.Location = new System.Drawing.Point(314, 74);
            this.trvPermissoes.Margin = new System.Windows.Forms.Padding(2);
            this.trvPermissoes.Name = "trvPermissoes";
            this.trvPermissoes.Size = new System.Drawing.Size(212, 343);
            this.trvPermissoes.TabIndex = 4;
            this.trvPermissoes.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvPermissoes_BeforeSelect);
            this.trvPermissoes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvPermissoes_AfterSelect);
            // 
            // lblTextoItem
            // 
            this.lblTextoItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblTextoItem.AutoSize = true;
            this.lblTextoItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextoItem.Id = null;
            this.lblTextoItem.Location = new System.Drawing.Point(647, 58);
            this.lblTextoItem.Name = "lblTextoItem";
            this.lblTextoItem.Size = new System.Drawing.Size(34, 13);
            this.lblTextoItem.TabIndex = 11;
            this.lblTextoItem.Text = "Menu";
            this.lblTextoItem.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTextoItem.UseVisualThemeForBackground = false;
            this.lblTextoItem.Visible = false;
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDown.Enabled = false;
            this.btnDown.Id = "4cff77f3-3b96-4c87-8974-90c38dac231f";
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDown.Location = new System.Drawing.Point(527, 393);
            this.btnDown.Name = "btnDown";
            this.btnDown.OPEN = false;
            this.btnDown.ScreenTipCaption = "";
            this.btnDown.ScreenTipText = "";
            this.btnDown.Size = new System.Drawing.Size(24, 24);
            this.btnDown.TabIndex = 6;
            this.btnDown.TabStop = false;
            this.btnDown.TextBtn = "";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnIncluir
            // 
            this.btnIncluir.BackColor = System.Drawing.Color.Transparent;
            this.btnIncluir.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIncluir.Enabled = false;
            this.btnIncluir.Id = "bc43f8a0-5b3e-482e-a1ca-d6da542504f5";
            this.btnIncluir.Image = global::MenuDinamico.Properties.Resources.arrow_right2;
            this.btnIncluir.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIncluir.Location = new System.Drawing.Point(228, 363);
            this.btnIncluir.Name = "btnIncluir";
            this.btnIncluir.OPEN = false;
            this.btnIncluir.ScreenTipCaption = "";
            this.btnIncluir.ScreenTipText = "";
            this.btnIncluir.Size = new System.Drawing.Size(81, 24);
            this.btnIncluir.TabIndex = 2;
            this.btnIncluir.TabStop = false;
            this.btnIncluir.TextBtn = "Adicionar     ";
            this.btnIncluir.Click += new System.EventHandler(this.btnIncluir_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUp.Enabled = false;
            this.btnUp.Id = "2b84799e-ee68-4991-8db1-2ddf55f59be0";
            this.btnUp.Image = global::MenuDinamico.Properties.Resources.arrow_up2;
            this.btnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUp.Location = new System.Drawing.Point(527, 363);
            this.btnUp.Name = "btnUp";
            this.btnUp.OPEN = false;
            this.btnUp.ScreenTipCaption = "";
            this.btnUp.ScreenTipText = "";
            this.btnUp.Size = new System.Drawing.Size(24, 24);
            this.btnUp.TabIndex = 5;
            this.btnUp.TabStop = false;
            this.btnUp.TextBtn = "";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // trvMenus
            // 
            this.trvMenus.BackColor = System.Drawing.Color.White;
            this.trvMenus.Location = new System.Drawing.Point(5, 74);
            this.trvMenus.Margin = new System.Windows.Forms.Padding(2);
            this.trvMenus.Name = "trvMenus";
            this.trvMenus.Size = new System.Drawing.Size(216, 343);
            this.trvMenus.TabIndex = 1;
            this.trvMenus.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvMenus_AfterSelect);
            // 
            // btnRetirar
            // 
            this.btnRetirar.BackColor = System.Drawing.Color.Transparent;
            this.btnRetirar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRetirar.Enabled = false;
            this.btnRetirar.Id = "67256c69-91e0-4ac9-b6e2-38b209f65ef2";
            this.btnRetirar.Image = ((System.Drawing.Image)(resources.GetObject("btnRetirar.Image")));
            this.btnRetirar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRetirar.Location = new System.Drawing.Point(228, 391);
            this.btnRetirar.Name = "btnRetirar";
            this.btnRetirar.OPEN = false;
            this.btnRetirar.ScreenTipCaption = "";
            this.btnRetirar.ScreenTipText = "";
            this.btnRetirar.Size = new System.Drawing.Size(81, 24);
            this.btnRetirar.TabIndex = 3;
            this.btnRetirar.TabStop = false;
            this.btnRetirar.TextBtn = "     Remover";
            this.btnRetirar.Click += new System.EventHandler(this.btnRetirar_Click);
            // 
            // grpChecks
            // 
            this.grpChecks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpChecks.Controls.Add(this.splPerm);
            this.grpChecks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(176)))));
            this.grpChecks.Location = new System.Drawing.Point(551, 149);
            this.grpChecks.Margin = new System.Windows.Forms.Padding(2);
            this.grpChecks.Name = "grpChecks";
            this.grpChecks.Size = new System.Drawing.Size(271, 65);
            this.grpChecks.TabIndex = 10;
            this.grpChecks.TabStop = false;
            this.grpChecks.Text = "Permissões";
            this.grpChecks.Visible = false;
            // 
            // splPerm
            // 
            this.splPerm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splPerm.IsSplitterFixed = true;
            this.splPerm.Location = new System.Drawing.Point(3, 16);
            this.splPerm.Name = "splPerm";
            // 
            // splPerm.Panel1
            // 
            this.splPerm.Panel1.Controls.Add(this.chkIncluir);
            this.splPerm.Panel1.Controls.Add(this.chkAlterar);
            this.splPerm.Panel1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 3);
            // 
            // splPerm.Panel2
            // 
            this.splPerm.Panel2.Controls.Add(this.chkImprimir);
            this.splPerm.Panel2.Controls.Add(this.chkExcluir);
            this.splPerm.Panel2.Padding = new System.Windows.Forms.Padding(5, 1, 0, 0);
            this.splPerm.Size = new System.Drawing.Size(265, 46);
            this.splPerm.SplitterDistance = 132;
            this.splPerm.TabIndex = 49;
            // 
            // chkIncluir
            // 
            this.chkIncluir.Checked = true;
            this.chkIncluir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncluir.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkIncluir.Location = new System.Drawing.Point(5, 2);
            this.chkIncluir.Name = "chkIncluir";
            this.chkIncluir.Size = new System.Drawing.Size(127, 19);
            this.chkIncluir.TabIndex = 0;
            this.chkIncluir.Text = "Incluir";
            // 
            // chkAlterar
            // 
            this.chkAlterar.Checked = true;
            this.chkAlterar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAlterar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkAlterar.Location = new System.Drawing.Point(5, 24);
            this.chkAlterar.Name = "chkAlterar";
            this.chkAlterar.Size = new System.Drawing.Size(127, 19);
            this.chkAlterar.TabIndex = 1;
            this.chkAlterar.Text = "Alterar";
            // 
            // chkImprimir
            // 
            this.chkImprimir.Checked = true;
            this.chkImprimir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkImprimir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkImprimir.Location = new System.Drawing.Point(5, 20);
            this.chkImprimir.Name = "chkImprimir";
            this.chkImprimir.Size = new System.Drawing.Size(124, 26);
            this.chkImprimir.TabIndex = 1;
            this.chkImprimir.Text = "Imprimir";
            // 
            // chkExcluir
            // 
            this.chkExcluir.Checked = true;
            this.chkExcluir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExcluir.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkExcluir.Location = new System.Drawing.Point(5, 1);
            this.chkExcluir.Name = "chkExcluir";
            this.chkExcluir.Size = new System.Drawing.Size(124, 19);
            this.chkExcluir.TabIndex = 0;
            this.chkExcluir.Text = "Excluir";
            // 
            // ctlNotf
            // 
            this.ctlNotf.BackColor = System.Drawing.Color.White;
            this.ctlNotf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlNotf.Image = null;
            this.ctlNotf.Location = new System.Drawing.Point(226, -28);
            this.ctlNotf.Name = "ctlNotf";
            this.ctlNotf.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.ctlNotf.Size = new System.Drawing.Size(327, 28);
            this.ctlNotf.TabIndex = 48;
            this.ctlNotf.Texto = null;
            // 
            // bgWork
            // 
            this.bgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_DoWork);
            this.bgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWork_RunWorkerCompleted);
            // 
            // ldrEntidade
            // 
            this.ldrEntidade.ConfigPesquisa = null;
            this.ldrEntidade.frmAdicionar = "";
            this.ldrEntidade.Location = new System.Drawing.Point(5, 32);
            this.ldrEntidade.Name = "ldrEntidade";
            this.ldrEntidade.Obrigatorio = false;
            this.ldrEntidade.Property = null;
            this.ldrEntidade.Size = new System.Drawing.Size(366, 21);
            this.ldrEntidade.TabIndex = 0;
            this.ldrEntidade.ObjChanged += new System.EventHandler(this.ldrEntidade_ObjChanged);
            this.ldrEntidade.BeforeObjChanged += new ListaPesquisas.ObjChangedEventHandler(this.ldrEntidade_BeforeObjChanged);
            // 
            // grpTelaInicial
            // 
            this.grpTelaInicial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTelaInicial.Controls.Add(this.chkTelaInicial);
            this.grpTelaInicial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(176)))));
            this.grpTelaInicial.Location = new System.Drawing.Point(551, 216);
            this.grpTelaInicial.Margin = new System.Windows.Forms.Padding(2);
            this.grpTelaInicial.Name = "grpTelaInicial";
            this.grpTelaInicial.Padding = new System.Windows.Forms.Padding(2);
            this.grpTelaInicial.Size = new System.Drawing.Size(271, 38);
            this.grpTelaInicial.TabIndex = 11;
            this.grpTelaInicial.TabStop = false;
            this.grpTelaInicial.Text = "Tela Padrão";
            this.grpTelaInicial.Visible = false;
            // 
            // chkTelaInicial
            // 
            this.chkTelaInicial.Location = new System.Drawing.Point(12, 14);
            this.chkTelaInicial.Name = "chkTelaInicial";
            this.chkTelaInicial.Size = new System.Drawing.Size(136, 19);
            this.chkTelaInicial.TabIndex = 0;
            this.chkTelaInicial.Text = "Tela Inicial";
            // 
            // lblRotuloTrvMenu
            // 
            this.lblRotuloTrvMenu.AutoSize = true;
            this.lblRotuloTrvMenu.Id = null;
            this.lblRotuloTrvMenu.Location = new System.Drawing.Point(5, 57);
            this.lblRotuloTrvMenu.Name = "lblRotuloTrvMenu";
            this.lblRotuloTrvMenu.Size = new System.Drawing.Size(129, 13);
            this.lblRotuloTrvMenu.TabIndex = 2;
            this.lblRotuloTrvMenu.Text = "Itens do menu do Sistema";
            this.lblRotuloTrvMenu.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblRotuloTrvMenu.UseVisualThemeForBackground = false;
            // 
            // lblItensMenu
            // 
            this.lblItensMenu.AutoSize = true;
            this.lblItensMenu.Id = null;
            this.lblItensMenu.Location = new System.Drawing.Point(311, 59);
            this.lblItensMenu.Name = "lblItensMenu";
            this.lblItensMenu.Size = new System.Drawing.Size(89, 13);
            this.lblItensMenu.TabIndex = 6;
            this.lblItensMenu.Text = "Itens do menu do";
            this.lblItensMenu.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblItensMenu.UseVisualThemeForBackground = false;
            // 
            // lblRotuloTrvPerm
            // 
            this.lblRotuloTrvPerm.AutoSize = true;
            this.lblRotuloTrvPerm.Id = null;
            this.lblRotuloTrvPerm.Location = new System.Drawing.Point(395, 59);
            this.lblRotuloTrvPerm.Name = "lblRotuloTrvPerm";
            this.lblRotuloTrvPerm.Size = new System.Drawing.Size(51, 13);
            this.lblRotuloTrvPerm.TabIndex = 8;
            this.lblRotuloTrvPerm.Text = "Operador";
            this.lblRotuloTrvPerm.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblRotuloTrvPerm.UseVisualThemeForBackground = false;
            // 
            // txtTextoMenu
            // 
            this.txtTextoMenu.AcceptsReturn = false;
            this.txtTextoMenu.AllTextSelect = false;
            this.txtTextoMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.txtTextoMenu.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtTextoMenu.BackColor = System.Drawing.Color.Transparent;
            this.txtTextoMenu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTextoMenu.CorDaBorda = System.Drawing.Color.Black;
            this.txtTextoMenu.Enabled = false;
            this.txtTextoMenu.Id = null;
            this.txtTextoMenu.IsPassword = false;
            this.txtTextoMenu.isReadOnly = false;
            this.txtTextoMenu.Location = new System.Drawing.Point(647, 74);
            this.txtTextoMenu.MaxLength = 32767;
            this.txtTextoMenu.Multiline = false;
            this.txtTextoMenu.Name = "txtTextoMenu";
            this.txtTextoMenu.Obrigatorio = false;
            this.txtTextoMenu.PasswordChar = '\0';
            this.txtTextoMenu.Property = null;
            this.txtTextoMenu.Size = new System.Drawing.Size(158, 23);
            this.txtTextoMenu.TabIndex = 8;
            this.txtTextoMenu.TamanhoPadrao = true;
            this.txtTextoMenu.Visible = false;
            // 
            // txtFuncaoMenu
            // 
            this.txtFuncaoMenu.AcceptsReturn = false;
            this.txtFuncaoMenu.AllTextSelect = false;
            this.txtFuncaoMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.txtFuncaoMenu.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtFuncaoMenu.BackColor = System.Drawing.Color.Transparent;
            this.txtFuncaoMenu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFuncaoMenu.CorDaBorda = System.Drawing.Color.Black;
            this.txtFuncaoMenu.Enabled = false;
            this.txtFuncaoMenu.Id = null;
            this.txtFuncaoMenu.IsPassword = false;
            this.txtFuncaoMenu.isReadOnly = false;
            this.txtFuncaoMenu.Location = new System.Drawing.Point(647, 121);
            this.txtFuncaoMenu.MaxLength = 32767;
            this.txtFuncaoMenu.Multiline = false;
            this.txtFuncaoMenu.Name = "txtFuncaoMenu";
            this.txtFuncaoMenu.Obrigatorio = false;
            this.txtFuncaoMenu.PasswordChar = '\0';
            this.txtFuncaoMenu.Property = null;
            this.txtFuncaoMenu.Size = new System.Drawing.Size(158, 23);
            this.txtFuncaoMenu.TabIndex = 9;
            this.txtFuncaoMenu.TamanhoPadrao = true;
            this.txtFuncaoMenu.Visible = false;
            // 
            // pctBox
            // 
            this.pctBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.pctBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pctBox.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pctBox.ErrorImage")));
            this.pctBox.Image = null;
            this.pctBox.Location = new System.Drawing.Point(551, 58);
            this.pctBox.Name = "pctBox";
            this.pctBox.Padding = new System.Windows.Forms.Padding(1);
            this.pctBox.pctBorder = System.Windows.Forms.BorderStyle.None;
            this.pctBox.Size = new System.Drawing.Size(86, 86);
            this.pctBox.TabIndex = 7;
            this.pctBox.Visible = false;
            // 
            // grpSpecialPermissions
            // 
            this.grpSpecialPermissions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSpecialPermissions.Controls.Add(this.flpPermissoesEspeciaisPrimeiro);
            this.grpSpecialPermissions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(176)))));
            this.grpSpecialPermissions.Location = new System.Drawing.Point(551, 258);
            this.grpSpecialPermissions.Name = "grpSpecialPermissions";
            this.grpSpecialPermissions.Padding = new System.Windows.Forms.Padding(2, 2, 1, 2);
            this.grpSpecialPermissions.Size = new System.Drawing.Size(271, 159);
            this.grpSpecialPermissions.TabIndex = 12;
            this.grpSpecialPermissions.TabStop = false;
            this.grpSpecialPermissions.Text = "Permissões Especiais";
            this.grpSpecialPermissions.Visible = false;
            // 
            // flpPermissoesEspeciaisPrimeiro
            // 
            this.flpPermissoesEspeciaisPrimeiro.AutoScroll = true;
            this.flpPermissoesEspeciaisPrimeiro.Location = new System.Drawing.Point(3, 15);
            this.flpPermissoesEspeciaisPrimeiro.Margin = new System.Windows.Forms.Padding(0);
            this.flpPermissoesEspeciaisPrimeiro.MaximumSize = new System.Drawing.Size(300, 800);
            this.flpPermissoesEspeciaisPrimeiro.Name = "flpPermissoesEspeciaisPrimeiro";
            this.flpPermissoesEspeciaisPrimeiro.Padding = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.flpPermissoesEspeciaisPrimeiro.Size = new System.Drawing.Size(265, 142);
            this.flpPermissoesEspeciaisPrimeiro.TabIndex = 0;
            // 
            // frmPermissoesNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(837, 489);
            this.MaximumSize = new System.Drawing.Size(853, 528);
            this.Name = "frmPermissoesNew";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPermissoesNew_FormClosing);
            this.Load += new System.EventHandler(this.frmPermissoesNew_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPermissoesNew_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpChecks.ResumeLayout(false);
            this.splPerm.Panel1.ResumeLayout(false);
            this.splPerm.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splPerm)).EndInit();
            this.splPerm.ResumeLayout(false);
            this.grpTelaInicial.ResumeLayout(false);
            this.grpSpecialPermissions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorviTro.CRIARButton btnFechar;
        private NorviTro.CRIARButton btnSalvar;
        private NorviTro.CRIARLabel label2;
        private NorviTro.CRIARLabel lblEntidade;
        private ListaPesquisas.LoaderForeignNew ldrEntidade;
        private System.Windows.Forms.TreeView trvPermissoes;
        private NorviTro.CRIARLabel lblTextoItem;
        private NorviTro.CRIARButton btnDown;
        private NorviTro.CRIARButton btnIncluir;
        private NorviTro.CRIARButton btnUp;
        private System.Windows.Forms.TreeView trvMenus;
        private NorviTro.CRIARButton btnRetirar;
        private System.Windows.Forms.GroupBox grpChecks;
        private System.Windows.Forms.CheckBox chkImprimir;
        private System.Windows.Forms.CheckBox chkExcluir;
        private System.Windows.Forms.CheckBox chkAlterar;
        private System.Windows.Forms.CheckBox chkIncluir;
        private NorviTro.ctlNotificacao ctlNotf;
        private System.ComponentModel.BackgroundWorker bgWork;
        private System.Windows.Forms.GroupBox grpTelaInicial;
        private System.Windows.Forms.CheckBox chkTelaInicial;
        private NorviTro.CRIARLabel lblRotuloTrvMenu;
        private NorviTro.CRIARLabel lblRotuloTrvPerm;
        private NorviTro.CRIARLabel lblItensMenu;
        private System.Windows.Forms.SplitContainer splPerm;
        private NorviTro.CRIARTextBox txtTextoMenu;
        private NorviTro.CRIARTextBox txtFuncaoMenu;
        private NorviTro.KpAspectPicturesBox pctBox;
        private System.Windows.Forms.GroupBox grpSpecialPermissions;
        private System.Windows.Forms.FlowLayoutPanel flpPermissoesEspeciaisPrimeiro;
    }
}
