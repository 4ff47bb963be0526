namespace MenuDinamico
{
    partial class frmCadMenu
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCadMenu));
            this.trvMenus = new System.Windows.Forms.TreeView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lblDescricao = new NorviTro.CRIARLabel();
            this.lblFunc = new NorviTro.CRIARLabel();
            this.ctlNotf = new NorviTro.ctlNotificacao();
            this.btnFechar = new NorviTro.CRIARButton();
            this.btnSalvar = new NorviTro.CRIARButton();
            this.btnDown = new NorviTro.CRIARButton();
            this.btnAdd = new NorviTro.CRIARButton();
            this.btnUp = new NorviTro.CRIARButton();
            this.btnRemover = new NorviTro.CRIARButton();
            this.pctIcone = new NorviTro.pctCarregar();
            this.txtDescricao = new NorviTro.CRIARTextBox();
            this.cmbFuncao = new NorviTro.CRIARComboBox();
            this.bgWork = new System.ComponentModel.BackgroundWorker();
            this.cmbTipo = new NorviTro.CRIARComboBox();
            this.lblTipo = new NorviTro.CRIARLabel();
            this.btnDesfazer = new NorviTro.CRIARButton();
            this.btnCadExcessao = new NorviTro.CRIARButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.btnCadExcessao);
            this.groupBox1.Controls.Add(this.ctlNotf);
            this.groupBox1.Controls.Add(this.pctIcone);
            this.groupBox1.Controls.Add(this.btnFechar);
            this.groupBox1.Controls.Add(this.lblTipo);
            this.groupBox1.Controls.Add(this.btnDesfazer);
            this.groupBox1.Controls.Add(this.btnSalvar);
            this.groupBox1.Controls.Add(this.cmbTipo);
            this.groupBox1.Controls.Add(this.trvMenus);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnDown);
            this.groupBox1.Controls.Add(this.cmbFuncao);
            this.groupBox1.Controls.Add(this.lblFunc);
            this.groupBox1.Controls.Add(this.txtDescricao);
            this.groupBox1.Controls.Add(this.btnRemover);
            this.groupBox1.Controls.Add(this.btnUp);
            this.groupBox1.Controls.Add(this.lblDescricao);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Size = new System.Drawing.Size(749, 392);
            this.groupBox1.TabIndex = 0;
            // 
            // btnAjuda
            // 
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.Image")));
            this.btnAjuda.Location = new System.Drawing.Point(641, 10);
            // 
            // trvMenus
            // 
            this.trvMenus.BackColor = System.Drawing.Color.White;
            this.trvMenus.Location = new System.Drawing.Point(13, 17);
            this.trvMenus.Margin = new System.Windows.Forms.Padding(2);
            this.trvMenus.Name = "trvMenus";
            this.trvMenus.Size = new System.Drawing.Size(265, 324);
            this.trvMenus.TabIndex = 0;
            this.trvMenus.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvMenus_BeforeSelect);
            this.trvMenus.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvMenus_AfterSelect);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lblDescricao
            // 
            this.lblDescricao.AutoSize = true;
            this.lblDescricao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescricao.Id = null;
            this.lblDescricao.Location = new System.Drawing.Point(374, 58);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new System.Drawing.Size(55, 13);
            this.lblDescricao.TabIndex = 2;
            this.lblDescricao.Text = "Descrição";
            this.lblDescricao.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDescricao.UseVisualThemeForBackground = false;
            // 
            // lblFunc
            // 
            this.lblFunc.AutoSize = true;
            this.lblFunc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFunc.Id = null;
            this.lblFunc.Location = new System.Drawing.Point(374, 17);
            this.lblFunc.Name = "lblFunc";
            this.lblFunc.Size = new System.Drawing.Size(79, 13);
            this.lblFunc.TabIndex = 4;
            this.lblFunc.Text = "Funcionalidade";
            this.lblFunc.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblFunc.UseVisualThemeForBackground = false;
            // 
            // ctlNotf
            // 
            this.ctlNotf.BackColor = System.Drawing.Color.White;
            this.ctlNotf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlNotf.Image = null;
            this.ctlNotf.Location = new System.Drawing.Point(102, -28);
            this.ctlNotf.Name = "ctlNotf";
            this.ctlNotf.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.ctlNotf.Size = new System.Drawing.Size(327, 28);
            this.ctlNotf.TabIndex = 21;
            this.ctlNotf.Texto = null;
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.BackColor = System.Drawing.Color.Transparent;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Id = "9070325a-54f0-4646-925e-9e884c576b71";
            this.btnFechar.Image = global::MenuDinamico.Properties.Resources.delete2;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(665, 360);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.OPEN = false;
            this.btnFechar.ScreenTipCaption = "";
            this.btnFechar.ScreenTipText = "";
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            this.btnFechar.TabIndex = 13;
            this.btnFechar.TextBtn = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSalvar.BackColor = System.Drawing.Color.Transparent;
            this.btnSalvar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSalvar.Id = "3e2573b1-755a-4450-9e6b-b97ac0f94c0d";
            this.btnSalvar.Image = ((System.Drawing.Image)(resources.GetObject("btnSalvar.Image")));
            this.btnSalvar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalvar.Location = new System.Drawing.Point(13, 360);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.OPEN = false;
            this.btnSalvar.ScreenTipCaption = "<F2>";
            this.btnSalvar.ScreenTipText = "Salvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 12;
            this.btnSalvar.TextBtn = "Salvar";
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDown.Id = "e88c01a1-b39c-4d56-a4e3-a141bbe9ba16";
            this.btnDown.Image = null;
            this.btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDown.Location = new System.Drawing.Point(280, 317);
            this.btnDown.Name = "btnDown";
            this.btnDown.OPEN = false;
            this.btnDown.ScreenTipCaption = "Crtl + Shit + Direcional para baixo";
            this.btnDown.ScreenTipText = "Mover item para baixo";
            this.btnDown.Size = new System.Drawing.Size(24, 24);
            this.btnDown.TabIndex = 11;
            this.btnDown.TabStop = false;
            this.btnDown.TextBtn = "";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAdd.Id = "4f70e07e-8919-4bce-8e3a-b79cfedcd97f";
            this.btnAdd.Image = global::MenuDinamico.Properties.Resources.add;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(280, 234);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.OPEN = false;
            this.btnAdd.ScreenTipCaption = "Crtl + Shit + Mais(+)";
            this.btnAdd.ScreenTipText = "Adicionar Item";
            this.btnAdd.Size = new System.Drawing.Size(24, 24);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.TabStop = false;
            this.btnAdd.TextBtn = "";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUp.Id = "1d3e84e1-dcb2-49ea-89e4-690c24707634";
            this.btnUp.Image = global::MenuDinamico.Properties.Resources.arrow_up2;
            this.btnUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUp.Location = new System.Drawing.Point(280, 290);
            this.btnUp.Name = "btnUp";
            this.btnUp.OPEN = false;
            this.btnUp.ScreenTipCaption = "Crtl + Shit + Direcional para cima";
            this.btnUp.ScreenTipText = "Mover item para cima";
            this.btnUp.Size = new System.Drawing.Size(24, 24);
            this.btnUp.TabIndex = 10;
            this.btnUp.TabStop = false;
            this.btnUp.TextBtn = "";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnRemover
            // 
            this.btnRemover.BackColor = System.Drawing.Color.Transparent;
            this.btnRemover.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRemover.Id = "62bd6133-6991-4115-84f7-798e257dce6c";
            this.btnRemover.Image = global::MenuDinamico.Properties.Resources.minus;
            this.btnRemover.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRemover.Location = new System.Drawing.Point(280, 258);
            this.btnRemover.Name = "btnRemover";
            this.btnRemover.OPEN = false;
            this.btnRemover.ScreenTipCaption = "Crtl + Shit + Menos(-)";
            this.btnRemover.ScreenTipText = "Remover item atual";
            this.btnRemover.Size = new System.Drawing.Size(24, 24);
            this.btnRemover.TabIndex = 9;
            this.btnRemover.TabStop = false;
            this.btnRemover.TextBtn = "";
            this.btnRemover.Click += new System.EventHandler(this.btnRemover_Click);
            // 
            // pctIcone
            // 
            this.pctIcone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctIcone.Capturar = false;
            this.pctIcone.Carregar = true;
            this.pctIcone.ControlDisable = null;
            this.pctIcone.Image = null;
            this.pctIcone.LabelSemImagem = "Sem ícone";
            this.pctIcone.Location = new System.Drawing.Point(283, 17);
            this.pctIcone.Name = "pctIcone";
            this.pctIcone.Remover = true;
            this.pctIcone.Size = new System.Drawing.Size(85, 85);
            this.pctIcone.TabIndex = 1;
            this.pctIcone.ImageChanged += new System.EventHandler(this.pctIcone_ImageChanged);
            // 
            // txtDescricao
            // 
            this.txtDescricao.AcceptsReturn = false;
            this.txtDescricao.AllTextSelect = false;
            this.txtDescricao.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtDescricao.BackColor = System.Drawing.Color.Transparent;
            this.txtDescricao.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtDescricao.CorDaBorda = System.Drawing.Color.Black;
            this.txtDescricao.Id = null;
            this.txtDescricao.IsPassword = false;
            this.txtDescricao.isReadOnly = false;
            this.txtDescricao.Location = new System.Drawing.Point(374, 74);
            this.txtDescricao.MaxLength = 32767;
            this.txtDescricao.Multiline = false;
            this.txtDescricao.Name = "txtDescricao";
            this.txtDescricao.Obrigatorio = true;
            this.txtDescricao.PasswordChar = '\0';
            this.txtDescricao.Property = null;
            this.txtDescricao.Size = new System.Drawing.Size(274, 23);
            this.txtDescricao.TabIndex = 3;
            this.txtDescricao.TamanhoPadrao = true;
            this.txtDescricao.txtChanged += new System.EventHandler(this.txtDescricao_TextChanged);
            // 
            // cmbFuncao
            // 
            this.cmbFuncao.BackColor = System.Drawing.Color.Transparent;
            this.cmbFuncao.Id = null;
            this.cmbFuncao.Location = new System.Drawing.Point(374, 34);
            this.cmbFuncao.Name = "cmbFuncao";
            this.cmbFuncao.Obrigatorio = false;
            this.cmbFuncao.Property = null;
            this.cmbFuncao.Size = new System.Drawing.Size(274, 23);
            this.cmbFuncao.TabIndex = 5;
            this.cmbFuncao.TamanhoPadrao = true;
            // 
            // bgWork
            // 
            this.bgWork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWork_DoWork);
            this.bgWork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWork_RunWorkerCompleted);
            // 
            // cmbTipo
            // 
            this.cmbTipo.BackColor = System.Drawing.Color.Transparent;
            this.cmbTipo.Id = null;
            this.cmbTipo.Location = new System.Drawing.Point(374, 114);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Obrigatorio = true;
            this.cmbTipo.Property = null;
            this.cmbTipo.Size = new System.Drawing.Size(274, 23);
            this.cmbTipo.TabIndex = 7;
            this.cmbTipo.TamanhoPadrao = true;
            this.cmbTipo.Visible = false;
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTipo.Id = null;
            this.lblTipo.Location = new System.Drawing.Point(374, 98);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(28, 13);
            this.lblTipo.TabIndex = 6;
            this.lblTipo.Text = "Tipo";
            this.lblTipo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTipo.UseVisualThemeForBackground = false;
            this.lblTipo.Visible = false;
            // 
            // btnDesfazer
            // 
            this.btnDesfazer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDesfazer.BackColor = System.Drawing.Color.Transparent;
            this.btnDesfazer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDesfazer.Id = "ef9c71ea-5db7-48d8-9109-b0dcb78660c0";
            this.btnDesfazer.Image = global::MenuDinamico.Properties.Resources.undo5;
            this.btnDesfazer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDesfazer.Location = new System.Drawing.Point(203, 360);
            this.btnDesfazer.Name = "btnDesfazer";
            this.btnDesfazer.OPEN = false;
            this.btnDesfazer.ScreenTipCaption = "";
            this.btnDesfazer.ScreenTipText = "";
            this.btnDesfazer.Size = new System.Drawing.Size(101, 23);
            this.btnDesfazer.TabIndex = 12;
            this.btnDesfazer.TextBtn = "Desfazer";
            this.btnDesfazer.Click += new System.EventHandler(this.btnDesfazer_Click);
            // 
            // btnCadExcessao
            // 
            this.btnCadExcessao.BackColor = System.Drawing.Color.Transparent;
            this.btnCadExcessao.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCadExcessao.Id = "cb7846fa-cba4-423b-aaa8-ac62e7e795d5";
            this.btnCadExcessao.Image = null;
            this.btnCadExcessao.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCadExcessao.Location = new System.Drawing.Point(374, 150);
            this.btnCadExcessao.Name = "btnCadExcessao";
            this.btnCadExcessao.OPEN = false;
            this.btnCadExcessao.ScreenTipCaption = "";
            this.btnCadExcessao.ScreenTipText = "";
            this.btnCadExcessao.Size = new System.Drawing.Size(115, 23);
            this.btnCadExcessao.TabIndex = 22;
            this.btnCadExcessao.TextBtn = "Cadastrar excessão";
            this.btnCadExcessao.Visible = false;
            this.btnCadExcessao.Click += new System.EventHandler(this.btnCadExcessao_Click);
            // 
            // frmCadMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(242)))));
            this.ClientSize = new System.Drawing.Size(749, 392);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmCadMenu";
            this.Text = "Itens do Menu";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCadMenu_FormClosing);
            this.Load += new System.EventHandler(this.frmCadMenuNew_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCadMenu_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView trvMenus;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private NorviTro.CRIARLabel lblFunc;
        private NorviTro.CRIARLabel lblDescricao;
        private NorviTro.CRIARButton btnDown;
        private NorviTro.CRIARButton btnUp;
        private NorviTro.CRIARButton btnRemover;
        private NorviTro.CRIARButton btnAdd;
        private NorviTro.CRIARButton btnFechar;
        private NorviTro.CRIARButton btnSalvar;
        private NorviTro.ctlNotificacao ctlNotf;
        private NorviTro.pctCarregar pctIcone;
        private NorviTro.CRIARTextBox txtDescricao;
        private NorviTro.CRIARComboBox cmbFuncao;
        private System.ComponentModel.BackgroundWorker bgWork;
        private NorviTro.CRIARLabel lblTipo;
        private NorviTro.CRIARComboBox cmbTipo;
        private NorviTro.CRIARButton btnDesfazer;
        private NorviTro.CRIARButton btnCadExcessao;
    }
}
