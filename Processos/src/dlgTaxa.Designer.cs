using System.ComponentModel;
using ProjectControlsCnhSystem;
using NorviTro;
using System.Windows.Forms;
using System.Drawing;

namespace Processos
{
    public class dlgTaxa: BaseForm.dlgBase
    {
        private System.ComponentModel.IContainer components = null;

		internal CRIARMaskEdit mskDtEntrega;
        public MonetaryTextBox mskValorPago;
		private CRIARLabel lblTaxa;
		internal ListaPesquisas.LoaderForeignNew ldrTaxa;
		internal ListaPesquisas.LoaderForeignNew ldrLocalBaixa;
		private CRIARLabel lblNumeroTaxa;
        private CRIARLabel txtVlTaxa;
        internal CRIARTextBox txtValorTaxa;
        internal CRIARTextBox txtNumeroTaxa;
        internal CheckBox chkPagaPeloCliente;
        internal CRIARLabel lblDataPagamento;
        internal CRIARLabel lblValorPago;
        internal CRIARLabel lblLocalBaixa;
        internal UtilCNHSystem.btIntegracao btnDetran;
        private Elegant.Ui.PopupMenu popupMenu1;
        internal Elegant.Ui.Button btnEmitirLadv;
        internal CRIARLabel lblFornecedor;
        internal ListaPesquisas.LoaderForeignNew ldrFornecedor;
        internal CRIARLabel criarLabel1;
        internal CRIARTextBox txtTitulo;

        public dlgTaxa()
        {
            this.InitializeComponent();
        }

        internal CRIARButton btnConcluir
        {
            get { return this.btnConcluido; }
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgTaxa));
            this.mskDtEntrega = new NorviTro.CRIARMaskEdit();
            this.lblDataPagamento = new NorviTro.CRIARLabel();
            this.lblValorPago = new NorviTro.CRIARLabel();
            this.ldrTaxa = new ListaPesquisas.LoaderForeignNew();
            this.lblTaxa = new NorviTro.CRIARLabel();
            this.ldrLocalBaixa = new ListaPesquisas.LoaderForeignNew();
            this.lblLocalBaixa = new NorviTro.CRIARLabel();
            this.txtNumeroTaxa = new NorviTro.CRIARTextBox();
            this.lblNumeroTaxa = new NorviTro.CRIARLabel();
            this.txtVlTaxa = new NorviTro.CRIARLabel();
            this.txtValorTaxa = new NorviTro.CRIARTextBox();
            this.chkPagaPeloCliente = new System.Windows.Forms.CheckBox();
            this.btnDetran = new UtilCNHSystem.btIntegracao();
            this.popupMenu1 = new Elegant.Ui.PopupMenu(this.components);
            this.btnEmitirLadv = new Elegant.Ui.Button();
            this.mskValorPago = new ProjectControlsCnhSystem.MonetaryTextBox();
            this.lblFornecedor = new NorviTro.CRIARLabel();
            this.ldrFornecedor = new ListaPesquisas.LoaderForeignNew();
            this.criarLabel1 = new NorviTro.CRIARLabel();
            this.txtTitulo = new NorviTro.CRIARTextBox();
            this.pnlTopo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image =((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 204);
            this.btnConcluido.TabIndex = 14;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image =((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(395, 204);
            this.btnCancelar.TabIndex = 15;
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
            this.pnlTopo.Size = new System.Drawing.Size(486, 23);
            this.pnlTopo.TabIndex = 0;
            // 
            // lblAcao
            // 
            this.lblAcao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAcao.Dock = System.Windows.Forms.DockStyle.None;
            this.lblAcao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcao.ForeColor = System.Drawing.Color.Black;
            this.lblAcao.Location = new System.Drawing.Point(10, 1);
            this.lblAcao.Size = new System.Drawing.Size(0, 13);
            ((System.Windows.Forms.Label)(this.lblAcao)).TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAcao.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mskDtEntrega
            // 
            this.mskDtEntrega.AllowPromptAsInput = true;
            this.mskDtEntrega.BackColor = System.Drawing.Color.Transparent;
            this.mskDtEntrega.Calendario = true;
            this.mskDtEntrega.CorDaBorda = System.Drawing.Color.Black;
            this.mskDtEntrega.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDtEntrega.HidePromptOnLeave = false;
            this.mskDtEntrega.Id = null;
            this.mskDtEntrega.IsPassword = false;
            this.mskDtEntrega.Location = new System.Drawing.Point(225, 92);
            this.mskDtEntrega.Mascara = "99/99/9999";
            this.mskDtEntrega.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtEntrega.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDtEntrega.Name = "mskDtEntrega";
            this.mskDtEntrega.Obrigatorio = false;
            this.mskDtEntrega.PermiteEspacos = true;
            this.mskDtEntrega.PromptChar = '_';
            this.mskDtEntrega.Property = "DtPgto";
            this.mskDtEntrega.Size = new System.Drawing.Size(90, 22);
            this.mskDtEntrega.SoNumeros = false;
            this.mskDtEntrega.TabIndex = 11;
            this.mskDtEntrega.TamanhoPadrao = true;
            this.mskDtEntrega.UsePassowrd = false;
            // 
            // lblDataPagamento
            // 
            this.lblDataPagamento.AutoSize = true;
            this.lblDataPagamento.Id = null;
            this.lblDataPagamento.Location = new System.Drawing.Point(222, 76);
            this.lblDataPagamento.Name = "lblDataPagamento";
            this.lblDataPagamento.Size = new System.Drawing.Size(101, 13);
            this.lblDataPagamento.TabIndex = 10;
            this.lblDataPagamento.Text = "Data de pagamento";
            this.lblDataPagamento.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDataPagamento.UseVisualThemeForBackground = false;
            // 
            // lblValorPago
            // 
            this.lblValorPago.AutoSize = true;
            this.lblValorPago.Id = null;
            this.lblValorPago.Location = new System.Drawing.Point(127, 76);
            this.lblValorPago.Name = "lblValorPago";
            this.lblValorPago.Size = new System.Drawing.Size(58, 13);
            this.lblValorPago.TabIndex = 8;
            this.lblValorPago.Text = "Valor pago";
            this.lblValorPago.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblValorPago.UseVisualThemeForBackground = false;
            // 
            // ldrTaxa
            // 
            this.ldrTaxa.ConfigPesquisa = null;
            this.ldrTaxa.frmAdicionar = "Itens.frmItens,Itens";
            this.ldrTaxa.Location = new System.Drawing.Point(9, 43);
            this.ldrTaxa.Name = "ldrTaxa";
            this.ldrTaxa.Obrigatorio = true;
            this.ldrTaxa.Property = "Taxa";
            this.ldrTaxa.Size = new System.Drawing.Size(260, 23);
            this.ldrTaxa.TabIndex = 2;
            // 
            // lblTaxa
            // 
            this.lblTaxa.AutoSize = true;
            this.lblTaxa.Id = null;
            this.lblTaxa.Location = new System.Drawing.Point(9, 27);
            this.lblTaxa.Name = "lblTaxa";
            this.lblTaxa.Size = new System.Drawing.Size(31, 13);
            this.lblTaxa.TabIndex = 1;
            this.lblTaxa.Text = "Taxa";
            this.lblTaxa.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblTaxa.UseVisualThemeForBackground = false;
            // 
            // ldrLocalBaixa
            // 
            this.ldrLocalBaixa.ConfigPesquisa = null;
            this.ldrLocalBaixa.frmAdicionar = "LocaisBaixa.frmLocaisBaixa,LocaisBaixa";
            this.ldrLocalBaixa.Location = new System.Drawing.Point(12, 135);
            this.ldrLocalBaixa.Name = "ldrLocalBaixa";
            this.ldrLocalBaixa.Obrigatorio = false;
            this.ldrLocalBaixa.Property = "Local";
            this.ldrLocalBaixa.Size = new System.Drawing.Size(183, 24);
            this.ldrLocalBaixa.TabIndex = 13;
            // 
            // lblLocalBaixa
            // 
            this.lblLocalBaixa.AutoSize = true;
            this.lblLocalBaixa.Id = null;
            this.lblLocalBaixa.Location = new System.Drawing.Point(9, 119);
            this.lblLocalBaixa.Name = "lblLocalBaixa";
            this.lblLocalBaixa.Size = new System.Drawing.Size(76, 13);
            this.lblLocalBaixa.TabIndex = 12;
            this.lblLocalBaixa.Text = "Local de baixa";
            this.lblLocalBaixa.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLocalBaixa.UseVisualThemeForBackground = false;
            // 
            // txtNumeroTaxa
            // 
            this.txtNumeroTaxa.AcceptsReturn = false;
            this.txtNumeroTaxa.AllTextSelect = false;
            this.txtNumeroTaxa.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtNumeroTaxa.BackColor = System.Drawing.Color.Transparent;
            this.txtNumeroTaxa.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNumeroTaxa.CorDaBorda = System.Drawing.Color.Black;
            this.txtNumeroTaxa.Id = null;
            this.txtNumeroTaxa.IsPassword = false;
            this.txtNumeroTaxa.isReadOnly = false;
            this.txtNumeroTaxa.Location = new System.Drawing.Point(381, 43);
            this.txtNumeroTaxa.MaxLength = 13;
            this.txtNumeroTaxa.Multiline = false;
            this.txtNumeroTaxa.Name = "txtNumeroTaxa";
            this.txtNumeroTaxa.Obrigatorio = false;
            this.txtNumeroTaxa.PasswordChar = '\0';
            this.txtNumeroTaxa.Property = null;
            this.txtNumeroTaxa.Size = new System.Drawing.Size(96, 23);
            this.txtNumeroTaxa.TabIndex = 6;
            this.txtNumeroTaxa.TamanhoPadrao = true;
            // 
            // lblNumeroTaxa
            // 
            this.lblNumeroTaxa.AutoSize = true;
            this.lblNumeroTaxa.Id = null;
            this.lblNumeroTaxa.Location = new System.Drawing.Point(381, 27);
            this.lblNumeroTaxa.Name = "lblNumeroTaxa";
            this.lblNumeroTaxa.Size = new System.Drawing.Size(82, 13);
            this.lblNumeroTaxa.TabIndex = 5;
            this.lblNumeroTaxa.Text = "Número da taxa";
            this.lblNumeroTaxa.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblNumeroTaxa.UseVisualThemeForBackground = false;
            // 
            // txtVlTaxa
            // 
            this.txtVlTaxa.AutoSize = true;
            this.txtVlTaxa.Id = null;
            this.txtVlTaxa.Location = new System.Drawing.Point(283, 27);
            this.txtVlTaxa.Name = "txtVlTaxa";
            this.txtVlTaxa.Size = new System.Drawing.Size(54, 13);
            this.txtVlTaxa.TabIndex = 3;
            this.txtVlTaxa.Text = "Valor taxa";
            this.txtVlTaxa.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.txtVlTaxa.UseVisualThemeForBackground = false;
            // 
            // txtValorTaxa
            // 
            this.txtValorTaxa.AcceptsReturn = false;
            this.txtValorTaxa.AllTextSelect = false;
            this.txtValorTaxa.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtValorTaxa.BackColor = System.Drawing.Color.Transparent;
            this.txtValorTaxa.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtValorTaxa.CorDaBorda = System.Drawing.Color.Black;
            this.txtValorTaxa.Enabled = false;
            this.txtValorTaxa.Id = null;
            this.txtValorTaxa.IsPassword = false;
            this.txtValorTaxa.isReadOnly = false;
            this.txtValorTaxa.Location = new System.Drawing.Point(286, 43);
            this.txtValorTaxa.MaxLength = 20;
            this.txtValorTaxa.Multiline = false;
            this.txtValorTaxa.Name = "txtValorTaxa";
            this.txtValorTaxa.Obrigatorio = false;
            this.txtValorTaxa.PasswordChar = '\0';
            this.txtValorTaxa.Property = null;
            this.txtValorTaxa.Size = new System.Drawing.Size(78, 23);
            this.txtValorTaxa.TabIndex = 4;
            this.txtValorTaxa.TamanhoPadrao = true;
            // 
            // chkPagaPeloCliente
            // 
            this.chkPagaPeloCliente.Location = new System.Drawing.Point(12, 92);
            this.chkPagaPeloCliente.Name = "chkPagaPeloCliente";
            this.chkPagaPeloCliente.Size = new System.Drawing.Size(108, 23);
            this.chkPagaPeloCliente.TabIndex = 7;
            this.chkPagaPeloCliente.Text = "Paga pelo cliente";
            // 
            // btnDetran
            // 
            this.btnDetran.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDetran.DescriptionText = null;
            this.btnDetran.Id = "5e08ba1b-c37c-4429-8897-4f70b3fe694e";
            this.btnDetran.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDetran.Location = new System.Drawing.Point(115, 204);
            this.btnDetran.Name = "btnDetran";
            this.btnDetran.Popup = this.popupMenu1;
            this.btnDetran.Size = new System.Drawing.Size(90, 23);
            this.btnDetran.TabIndex = 16;
            this.btnDetran.Text = "       Detran";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.btnEmitirLadv});
            this.popupMenu1.KeepPopupsWithOffsetPlacementWithinPlacementArea = false;
            this.popupMenu1.PlacementMode = Elegant.Ui.PopupPlacementMode.Top;
            this.popupMenu1.Size = new System.Drawing.Size(100, 100);
            // 
            // btnEmitirLadv
            // 
            this.btnEmitirLadv.Id = "6ab5f53a-bfb9-4a08-9430-99917d875b70";
            this.btnEmitirLadv.Location = new System.Drawing.Point(2, 2);
            this.btnEmitirLadv.Name = "btnEmitirLadv";
            this.btnEmitirLadv.Size = new System.Drawing.Size(126, 23);
            this.btnEmitirLadv.TabIndex = 5;
            this.btnEmitirLadv.Text = "Emitir DAE";
            // 
            // mskValorPago
            // 
            this.mskValorPago.BackColor = System.Drawing.Color.White;
            this.mskValorPago.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mskValorPago.Location = new System.Drawing.Point(130, 92);
            this.mskValorPago.Name = "mskValorPago";
            this.mskValorPago.Obrigatorio = false;
            this.mskValorPago.Property = "Valor";
            this.mskValorPago.ReadOnly = false;
            this.mskValorPago.ScreenTip = "";
            this.mskValorPago.Size = new System.Drawing.Size(58, 22);
            this.mskValorPago.TabIndex = 9;
            this.mskValorPago.TamanhoMaximo = 7;
            this.mskValorPago.TextColor = System.Drawing.Color.Empty;
            this.mskValorPago.Valor = 0;
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.Id = null;
            this.lblFornecedor.Location = new System.Drawing.Point(222, 119);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.Size = new System.Drawing.Size(61, 13);
            this.lblFornecedor.TabIndex = 17;
            this.lblFornecedor.Text = "Fornecedor";
            this.lblFornecedor.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblFornecedor.UseVisualThemeForBackground = false;
            // 
            // ldrFornecedor
            // 
            this.ldrFornecedor.ConfigPesquisa = null;
            this.ldrFornecedor.frmAdicionar = "LocaisBaixa.frmLocaisBaixa,LocaisBaixa";
            this.ldrFornecedor.Location = new System.Drawing.Point(225, 135);
            this.ldrFornecedor.Name = "ldrFornecedor";
            this.ldrFornecedor.Obrigatorio = false;
            this.ldrFornecedor.Property = "Fornecedor";
            this.ldrFornecedor.Size = new System.Drawing.Size(183, 24);
            this.ldrFornecedor.TabIndex = 18;
            // 
            // criarLabel1
            // 
            this.criarLabel1.AutoSize = true;
            this.criarLabel1.Id = null;
            this.criarLabel1.Location = new System.Drawing.Point(368, 76);
            this.criarLabel1.Name = "criarLabel1";
            this.criarLabel1.Size = new System.Drawing.Size(41, 13);
            this.criarLabel1.TabIndex = 19;
            this.criarLabel1.Text = "Título: ";
            this.criarLabel1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.criarLabel1.UseVisualThemeForBackground = false;
            // 
            // txtTitulo
            // 
            this.txtTitulo.AcceptsReturn = false;
            this.txtTitulo.AllTextSelect = false;
            this.txtTitulo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.txtTitulo.BackColor = System.Drawing.Color.Transparent;
            this.txtTitulo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTitulo.CorDaBorda = System.Drawing.Color.Black;
            this.txtTitulo.Id = null;
            this.txtTitulo.IsPassword = false;
            this.txtTitulo.isReadOnly = true;
            this.txtTitulo.Location = new System.Drawing.Point(367, 91);
            this.txtTitulo.MaxLength = 13;
            this.txtTitulo.Multiline = false;
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Obrigatorio = false;
            this.txtTitulo.PasswordChar = '\0';
            this.txtTitulo.Property = null;
            this.txtTitulo.Size = new System.Drawing.Size(96, 23);
            this.txtTitulo.TabIndex = 20;
            this.txtTitulo.TamanhoPadrao = true;
            // 
            // dlgTaxa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(486, 236);
            this.Controls.Add(this.txtTitulo);
            this.Controls.Add(this.criarLabel1);
            this.Controls.Add(this.lblFornecedor);
            this.Controls.Add(this.ldrFornecedor);
            this.Controls.Add(this.btnDetran);
            this.Controls.Add(this.chkPagaPeloCliente);
            this.Controls.Add(this.txtVlTaxa);
            this.Controls.Add(this.txtValorTaxa);
            this.Controls.Add(this.lblLocalBaixa);
            this.Controls.Add(this.ldrLocalBaixa);
            this.Controls.Add(this.lblTaxa);
            this.Controls.Add(this.ldrTaxa);
            this.Controls.Add(this.mskValorPago);
            this.Controls.Add(this.lblValorPago);
            this.Controls.Add(this.lblDataPagamento);
            this.Controls.Add(this.lblNumeroTaxa);
            this.Controls.Add(this.mskDtEntrega);
            this.Controls.Add(this.txtNumeroTaxa);
            this.Name = "dlgTaxa";
            this.Controls.SetChildIndex(this.txtNumeroTaxa, 0);
            this.Controls.SetChildIndex(this.mskDtEntrega, 0);
            this.Controls.SetChildIndex(this.lblNumeroTaxa, 0);
            this.Controls.SetChildIndex(this.lblDataPagamento, 0);
            this.Controls.SetChildIndex(this.lblValorPago, 0);
            this.Controls.SetChildIndex(this.mskValorPago, 0);
            this.Controls.SetChildIndex(this.ldrTaxa, 0);
            this.Controls.SetChildIndex(this.lblTaxa, 0);
            this.Controls.SetChildIndex(this.ldrLocalBaixa, 0);
            this.Controls.SetChildIndex(this.lblLocalBaixa, 0);
            this.Controls.SetChildIndex(this.txtValorTaxa, 0);
            this.Controls.SetChildIndex(this.txtVlTaxa, 0);
            this.Controls.SetChildIndex(this.chkPagaPeloCliente, 0);
            this.Controls.SetChildIndex(this.btnDetran, 0);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.ldrFornecedor, 0);
            this.Controls.SetChildIndex(this.lblFornecedor, 0);
            this.Controls.SetChildIndex(this.criarLabel1, 0);
            this.Controls.SetChildIndex(this.txtTitulo, 0);
            this.pnlTopo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
