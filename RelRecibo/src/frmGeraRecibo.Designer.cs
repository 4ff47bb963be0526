using System.Windows.Forms;

namespace RelRecibo
{
  partial class frmGeraRecibo
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Panel pnlComandos;
    private PictureBox pctPagina;
    private Button Imprimir;
    private PrintDialog dlgConfigImpress;
    private System.Drawing.Printing.PrintDocument prtDoc;
    private Panel pnlCorpo;
    #region after autobuild
    private GroupBox grpPagina;
    private NorviTro.CRIARLabel lblDe;
    private NorviTro.CRIARButton btnPrevP;
    private System.Windows.Forms.TextBox txtTotalPaginas;
    private NorviTro.CRIARButton btnNextP;
    private NorviTro.CRIARMaskEdit mskPagAtual;
    private NorviTro.CRIARButton button1;
    #endregion after autobuild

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
      this.pnlComandos = new System.Windows.Forms.Panel();
      this.button1 = new NorviTro.CRIARButton();
      this.grpPagina = new System.Windows.Forms.GroupBox();
      this.mskPagAtual = new NorviTro.CRIARMaskEdit();
      this.lblDe = new NorviTro.CRIARLabel();
      this.btnPrevP = new NorviTro.CRIARButton();
      this.txtTotalPaginas = new System.Windows.Forms.TextBox();
      this.btnNextP = new NorviTro.CRIARButton();
      this.Imprimir = new System.Windows.Forms.Button();
      this.pctPagina = new System.Windows.Forms.PictureBox();
      this.dlgConfigImpress = new System.Windows.Forms.PrintDialog();
      this.prtDoc = new System.Drawing.Printing.PrintDocument();
      this.pnlCorpo = new System.Windows.Forms.Panel();
      this.pnlComandos.SuspendLayout();
      this.grpPagina.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctPagina)).BeginInit();
      this.pnlCorpo.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlComandos
      // 
      this.pnlComandos.Controls.Add(this.button1);
      this.pnlComandos.Controls.Add(this.grpPagina);
      this.pnlComandos.Controls.Add(this.Imprimir);
      this.pnlComandos.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlComandos.Location = new System.Drawing.Point( 0,  0);
      this.pnlComandos.Name = "pnlComandos";
      this.pnlComandos.Size = new System.Drawing.Size( 832,  57);
      this.pnlComandos.TabIndex = 0;
      // 
      // button1
      // 
      this.button1.Id = "43628b03-a9b4-4927-8098-e21f3f552ee0";
      this.button1.Location = new System.Drawing.Point( 545,  19);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size( 75,  23);
      this.button1.TabIndex = 9;
      this.button1.Text = "button1";
      this.button1.Visible = false;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // grpPagina
      // 
      this.grpPagina.Controls.Add(this.mskPagAtual);
      this.grpPagina.Controls.Add(this.lblDe);
      this.grpPagina.Controls.Add(this.btnPrevP);
      this.grpPagina.Controls.Add(this.txtTotalPaginas);
      this.grpPagina.Controls.Add(this.btnNextP);
      this.grpPagina.Location = new System.Drawing.Point( 325,  6);
      this.grpPagina.Name = "grpPagina";
      this.grpPagina.Size = new System.Drawing.Size( 200,  51);
      this.grpPagina.TabIndex = 8;
      this.grpPagina.TabStop = false;
      this.grpPagina.Text = "Página";
      // 
      // mskPagAtual
      // 
      this.mskPagAtual.AllowPromptAsInput = true;
      this.mskPagAtual.Calendario = false;
      this.mskPagAtual.CorDaBorda = System.Drawing.Color.Black;
      this.mskPagAtual.Culture = new System.Globalization.CultureInfo( "en-US");
      this.mskPagAtual.HidePromptOnLeave = false;
      this.mskPagAtual.IsPassword = false;
      this.mskPagAtual.Location = new System.Drawing.Point( 50,  16);
      this.mskPagAtual.Mascara = "999";
      this.mskPagAtual.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this.mskPagAtual.mTextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this.mskPagAtual.Name = "mskPagAtual";
      this.mskPagAtual.Obrigatorio = false;
      this.mskPagAtual.PromptChar = ' ';
      this.mskPagAtual.Property = null;
      this.mskPagAtual.Size = new System.Drawing.Size( 32,  22);
      this.mskPagAtual.SoNumeros = false;
      this.mskPagAtual.TabIndex = 8;
      this.mskPagAtual.UsePassowrd = false;
      this.mskPagAtual.txtValidated += new System.EventHandler(this.mskPagAtual_txtValidated);
      // 
      // lblDe
      // 
      this.lblDe.Location = new System.Drawing.Point( 85,  21);
      this.lblDe.Name = "lblDe";
      this.lblDe.Size = new System.Drawing.Size( 13,  15);
      this.lblDe.TabIndex = 7;
      this.lblDe.Text = "de";
      // 
      // btnPrevP
      // 
      this.btnPrevP.Id = "de242a4c-740a-4dae-838b-6daef6fddae1";
      this.btnPrevP.Location = new System.Drawing.Point( 14,  16);
      this.btnPrevP.Name = "btnPrevP";
      this.btnPrevP.Size = new System.Drawing.Size( 32,  20);
      this.btnPrevP.TabIndex = 1;
      this.btnPrevP.Text = "<";
      this.btnPrevP.Click += new System.EventHandler(this.btnPrevP_Click);
      // 
      // txtTotalPaginas
      // 
      this.txtTotalPaginas.Location = new System.Drawing.Point( 101,  16);
      this.txtTotalPaginas.Name = "txtTotalPaginas";
      this.txtTotalPaginas.ReadOnly = true;
      this.txtTotalPaginas.Size = new System.Drawing.Size( 49,  20);
      this.txtTotalPaginas.TabIndex = 6;
      // 
      // btnNextP
      // 
      this.btnNextP.Id = "9a0c5e27-b3e4-4d28-9a73-841e4783da5c";
      this.btnNextP.Location = new System.Drawing.Point( 153,  16);
      this.btnNextP.Name = "btnNextP";
      this.btnNextP.Size = new System.Drawing.Size( 32,  20);
      this.btnNextP.TabIndex = 2;
      this.btnNextP.Text = ">";
      this.btnNextP.Click += new System.EventHandler(this.btnNextP_Click);
      // 
      // Imprimir
      // 
      this.Imprimir.Location = new System.Drawing.Point( 13,  13);
      this.Imprimir.Name = "Imprimir";
      this.Imprimir.Size = new System.Drawing.Size( 75,  23);
      this.Imprimir.TabIndex = 0;
      this.Imprimir.Text = "Imprimir";
      this.Imprimir.UseVisualStyleBackColor = true;
      this.Imprimir.Click += new System.EventHandler(this.Imprimir_Click);
      // 
      // pctPagina
      // 
      this.pctPagina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
      this.pctPagina.Location = new System.Drawing.Point( 323,  6);
      this.pctPagina.Name = "pctPagina";
      this.pctPagina.Size = new System.Drawing.Size( 202,  376);
      this.pctPagina.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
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
      this.prtDoc.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.prtDoc_EndPrint);
      this.prtDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.prtDoc_PrintPage);
      // 
      // pnlCorpo
      // 
      this.pnlCorpo.AutoScroll = true;
      this.pnlCorpo.Controls.Add(this.pctPagina);
      this.pnlCorpo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlCorpo.Location = new System.Drawing.Point( 0,  57);
      this.pnlCorpo.Name = "pnlCorpo";
      this.pnlCorpo.Size = new System.Drawing.Size( 832,  394);
      this.pnlCorpo.TabIndex = 1;
      // 
      // frmGeraRecibo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F,  13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 832,  451);
      this.Controls.Add(this.pnlCorpo);
      this.Controls.Add(this.pnlComandos);
      this.Name = "frmGeraValeAula";
      this.ShowIcon = false;
      this.Text = "Impressão de vale aula avulso";
      this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
      this.Load += new System.EventHandler(this.frmGeraValeAula_Load);
      this.pnlComandos.ResumeLayout(false);
      this.grpPagina.ResumeLayout(false);
      this.grpPagina.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pctPagina)).EndInit();
      this.pnlCorpo.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
