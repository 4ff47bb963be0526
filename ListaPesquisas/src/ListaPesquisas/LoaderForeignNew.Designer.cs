namespace ListaPesquisas
{
    partial class LoaderForeignNew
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoaderForeignNew));
            this.btnPesq = new NorviTro.CRIARButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAdicionar = new NorviTro.CRIARButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ctxt = new NorviTro.CRIARTextBox();
            this.SuspendLayout();
            // 
            // btnPesq
            // 
            this.btnPesq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPesq.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPesq.Id = "6afd2981-ec23-484b-a4d5-d0b1900c1446";
            this.btnPesq.Location = new System.Drawing.Point(0, 0);
            this.btnPesq.Name = "btnPesq";
            this.btnPesq.ScreenTip.Caption = "<F4>";
            this.btnPesq.ScreenTip.Text = "Pesquisar";
            this.btnPesq.Size = new System.Drawing.Size(30, 21);
            this.btnPesq.Image = ((System.Drawing.Image)(resources.GetObject("btnPesq.SmallImages.Images")));
            this.btnPesq.TabIndex = 0;
            this.btnPesq.TabStop = false;
            this.btnPesq.Click += new System.EventHandler(this.btnPesq_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(30, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(4, 21);
            this.panel1.TabIndex = 3;
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdicionar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdicionar.Id = "1d6fb849-52ba-4903-a91b-9f202b97abb6";
            this.btnAdicionar.Location = new System.Drawing.Point(202, 0);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.ScreenTip.Caption = "";
            this.btnAdicionar.ScreenTip.Text = "Adicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(30, 21);
            this.btnAdicionar.TabIndex = 4;
            this.btnAdicionar.TabStop = false;
            this.btnAdicionar.Text = "+";
            this.btnAdicionar.Visible = false;
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(198, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 21);
            this.panel2.TabIndex = 4;
            // 
            // ctxt
            // 
            this.ctxt.AcceptsReturn = false;
            this.ctxt.AllTextSelect = true;
            this.ctxt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.ctxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.ctxt.CorDaBorda = System.Drawing.Color.Black;
            this.ctxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctxt.IsPassword = false;
            this.ctxt.isReadOnly = true;
            this.ctxt.Location = new System.Drawing.Point(34, 0);
            this.ctxt.MaxLength = 32767;
            this.ctxt.Multiline = true;
            this.ctxt.Name = "ctxt";
            this.ctxt.Obrigatorio = false;
            this.ctxt.PasswordChar = '\0';
            this.ctxt.Property = null;
            this.ctxt.Size = new System.Drawing.Size(164, 21);
            this.ctxt.TabIndex = 6;
            this.ctxt.txtKeyDown += new System.Windows.Forms.KeyEventHandler(this.ctxt_txtKeyDown);
            this.ctxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctxt_txtKeyDown);
            // 
            // LoaderForeignNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctxt);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnAdicionar);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnPesq);
            this.Name = "LoaderForeignNew";
            this.Size = new System.Drawing.Size(232, 21);
            this.Load += new System.EventHandler(this.LoaderForeignNew_Load);
            this.EnabledChanged += new System.EventHandler(this.LoaderForeignNew_EnabledChanged);
            this.ParentChanged += new System.EventHandler(this.LoaderForeignNew_ParentChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private NorviTro.CRIARButton btnPesq;
        private System.Windows.Forms.Panel panel1;
        private NorviTro.CRIARButton btnAdicionar;
        private System.Windows.Forms.Panel panel2;
        private NorviTro.CRIARTextBox ctxt;
    }
}
