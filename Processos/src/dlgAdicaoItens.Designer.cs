using ListaPesquisas;
namespace Processos
{
    partial class dlgAdicaoItens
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgAdicaoItens));
            this.tblTopo = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVNome = new NorviTro.CRIARLabel();
            this.lblCpf = new NorviTro.CRIARLabel();
            this.lblVCpf = new NorviTro.CRIARLabel();
            this.lblNome = new NorviTro.CRIARLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblVServico = new NorviTro.CRIARLabel();
            this.lblCategoria = new NorviTro.CRIARLabel();
            this.lblVCategoria = new NorviTro.CRIARLabel();
            this.lblServico = new NorviTro.CRIARLabel();
            this.lblPacotes = new NorviTro.CRIARLabel();
            this.lblItens = new NorviTro.CRIARLabel();
            this.lblOrcamentos = new NorviTro.CRIARLabel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.flwDrig = new System.Windows.Forms.Panel();
            this.tblGrid = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblVlTotal = new NorviTro.CRIARLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblValorUnitario = new NorviTro.CRIARLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblQuantidade = new NorviTro.CRIARLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblProduto = new NorviTro.CRIARLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new NorviTro.CRIARLabel();
            this.label4 = new NorviTro.CRIARLabel();
            this.label5 = new NorviTro.CRIARLabel();
            this.label6 = new NorviTro.CRIARLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnExcluiSelecionados = new NorviTro.CRIARButton();
            this.lblValor = new NorviTro.CRIARLabel();
            this.lstItens2 = new UtilCNHSystem.CustomListBox();
            this.lstPacotes = new UtilCNHSystem.CustomListBox();
            this.lstOrcamentos = new UtilCNHSystem.CustomListBox();
            this.lstItens = new System.Windows.Forms.ListBox();
            this.dgv_Itens = new System.Windows.Forms.DataGridView();
            this.clnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnCor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsListItens = new System.Windows.Forms.BindingSource(this.components);
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label12 = new NorviTro.CRIARLabel();
            this.label11 = new NorviTro.CRIARLabel();
            this.label10 = new NorviTro.CRIARLabel();
            this.label13 = new NorviTro.CRIARLabel();
            this.label1 = new NorviTro.CRIARLabel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label8 = new NorviTro.CRIARLabel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label9 = new NorviTro.CRIARLabel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.lblCompOcupado = new NorviTro.CRIARLabel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.lblLivres = new NorviTro.CRIARLabel();
            this.btnImprimirCarne = new NorviTro.CRIARButton();
            this.ctlTit = new ProjectControlsFinanceiro.ctlTitulo();
            this.pnlTopo.SuspendLayout();
            this.tblTopo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.flwDrig.SuspendLayout();
            this.tblGrid.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListItens)).BeginInit();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 505);
            this.btnConcluido.TabIndex = 9;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(892, 499);
            this.btnCancelar.TabIndex = 10;
            // 
            // pnlTopo
            // 
            this.pnlTopo.BackColor = System.Drawing.Color.FromArgb(207, 207, 207);
            this.pnlTopo.Size = new System.Drawing.Size(986, 23);
            this.pnlTopo.TabIndex = 0;
            // 
            // lblAcao
            // 
            this.lblAcao.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAcao.Dock = System.Windows.Forms.DockStyle.None;
            this.lblAcao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcao.ForeColor = System.Drawing.Color.Black;
            this.lblAcao.Location = new System.Drawing.Point(10, 5);
            this.lblAcao.Size = new System.Drawing.Size(0, 13);
            // 
            // tblTopo
            // 
            this.tblTopo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblTopo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tblTopo.ColumnCount = 2;
            this.tblTopo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTopo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblTopo.Controls.Add(this.panel1, 0, 0);
            this.tblTopo.Controls.Add(this.panel2, 1, 0);
            this.tblTopo.Location = new System.Drawing.Point(10, 26);
            this.tblTopo.Name = "tblTopo";
            this.tblTopo.RowCount = 1;
            this.tblTopo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTopo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tblTopo.Size = new System.Drawing.Size(972, 23);
            this.tblTopo.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblVNome);
            this.panel1.Controls.Add(this.lblCpf);
            this.panel1.Controls.Add(this.lblVCpf);
            this.panel1.Controls.Add(this.lblNome);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10,0,0,0);
            this.panel1.Size = new System.Drawing.Size(478, 15);
            this.panel1.TabIndex = 0;
            // 
            // lblVNome
            // 
            this.lblVNome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVNome.Id = null;
            this.lblVNome.Location = new System.Drawing.Point(58, 0);
            this.lblVNome.Name = "lblVNome";
            this.lblVNome.Size = new System.Drawing.Size(281, 15);
            this.lblVNome.TabIndex = 1;
            this.lblVNome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVNome.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVNome.UseVisualThemeForBackground = false;
            // 
            // lblCpf
            // 
            this.lblCpf.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCpf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCpf.Id = null;
            this.lblCpf.Location = new System.Drawing.Point(339, 0);
            this.lblCpf.Name = "lblCpf";
            this.lblCpf.Size = new System.Drawing.Size(37, 15);
            this.lblCpf.TabIndex = 2;
            this.lblCpf.Text = "CPF:";
            this.lblCpf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCpf.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCpf.UseVisualThemeForBackground = false;
            // 
            // lblVCpf
            // 
            this.lblVCpf.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblVCpf.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVCpf.Id = null;
            this.lblVCpf.Location = new System.Drawing.Point(376, 0);
            this.lblVCpf.Name = "lblVCpf";
            this.lblVCpf.Size = new System.Drawing.Size(102, 15);
            this.lblVCpf.TabIndex = 3;
            this.lblVCpf.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVCpf.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVCpf.UseVisualThemeForBackground = false;
            // 
            // lblNome
            // 
            this.lblNome.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNome.Id = null;
            this.lblNome.Location = new System.Drawing.Point(10, 0);
            this.lblNome.Name = "lblNome";
            this.lblNome.Size = new System.Drawing.Size(48, 15);
            this.lblNome.TabIndex = 0;
            this.lblNome.Text = "Nome:";
            this.lblNome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNome.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNome.UseVisualThemeForBackground = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblVServico);
            this.panel2.Controls.Add(this.lblCategoria);
            this.panel2.Controls.Add(this.lblVCategoria);
            this.panel2.Controls.Add(this.lblServico);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(489, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(479, 15);
            this.panel2.TabIndex = 1;
            // 
            // lblVServico
            // 
            this.lblVServico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVServico.Id = null;
            this.lblVServico.Location = new System.Drawing.Point(61, 0);
            this.lblVServico.Name = "lblVServico";
            this.lblVServico.Size = new System.Drawing.Size(261, 15);
            this.lblVServico.TabIndex = 1;
            this.lblVServico.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVServico.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVServico.UseVisualThemeForBackground = false;
            // 
            // lblCategoria
            // 
            this.lblCategoria.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCategoria.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCategoria.Id = null;
            this.lblCategoria.Location = new System.Drawing.Point(322, 0);
            this.lblCategoria.Name = "lblCategoria";
            this.lblCategoria.Size = new System.Drawing.Size(76, 15);
            this.lblCategoria.TabIndex = 2;
            this.lblCategoria.Text = "Categoria:";
            this.lblCategoria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCategoria.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCategoria.UseVisualThemeForBackground = false;
            // 
            // lblVCategoria
            // 
            this.lblVCategoria.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblVCategoria.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVCategoria.Id = null;
            this.lblVCategoria.Location = new System.Drawing.Point(398, 0);
            this.lblVCategoria.Name = "lblVCategoria";
            this.lblVCategoria.Size = new System.Drawing.Size(81, 15);
            this.lblVCategoria.TabIndex = 3;
            this.lblVCategoria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVCategoria.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVCategoria.UseVisualThemeForBackground = false;
            // 
            // lblServico
            // 
            this.lblServico.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblServico.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServico.Id = null;
            this.lblServico.Location = new System.Drawing.Point(0, 0);
            this.lblServico.Name = "lblServico";
            this.lblServico.Size = new System.Drawing.Size(61, 15);
            this.lblServico.TabIndex = 0;
            this.lblServico.Text = "Serviço:";
            this.lblServico.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblServico.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblServico.UseVisualThemeForBackground = false;
            // 
            // lblPacotes
            // 
            this.lblPacotes.AutoSize = true;
            this.lblPacotes.Id = null;
            this.lblPacotes.Location = new System.Drawing.Point(9, 56);
            this.lblPacotes.Name = "lblPacotes";
            this.lblPacotes.Size = new System.Drawing.Size(203, 13);
            this.lblPacotes.TabIndex = 2;
            this.lblPacotes.Text = "Pacotes(Arraste para a direita para incluir)";
            this.lblPacotes.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblPacotes.UseVisualThemeForBackground = false;
            // 
            // lblItens
            // 
            this.lblItens.AutoSize = true;
            this.lblItens.Id = null;
            this.lblItens.Location = new System.Drawing.Point(9, 159);
            this.lblItens.Name = "lblItens";
            this.lblItens.Size = new System.Drawing.Size(178, 13);
            this.lblItens.TabIndex = 4;
            this.lblItens.Text = "Itens(Arraste para direita para incluir)";
            this.lblItens.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblItens.UseVisualThemeForBackground = false;
            // 
            // lblOrcamentos
            // 
            this.lblOrcamentos.AutoSize = true;
            this.lblOrcamentos.Id = null;
            this.lblOrcamentos.Location = new System.Drawing.Point(9, 390);
            this.lblOrcamentos.Name = "lblOrcamentos";
            this.lblOrcamentos.Size = new System.Drawing.Size(64, 13);
            this.lblOrcamentos.TabIndex = 6;
            this.lblOrcamentos.Text = "Orçamentos";
            this.lblOrcamentos.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblOrcamentos.UseVisualThemeForBackground = false;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.White;
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.flwDrig);
            this.panel9.Controls.Add(this.panel10);
            this.panel9.Controls.Add(this.panel3);
            this.panel9.Location = new System.Drawing.Point(232, 55);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(733,193);
            this.panel9.TabIndex = 37;
            // 
            // flwDrig
            // 
            this.flwDrig.AllowDrop = true;
            this.flwDrig.AutoScroll = true;
            this.flwDrig.BackColor = System.Drawing.Color.White;
            this.flwDrig.Controls.Add(this.tblGrid);
            this.flwDrig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwDrig.Location = new System.Drawing.Point(0, 17);
            this.flwDrig.Name = "flwDrig";
            this.flwDrig.Padding = new System.Windows.Forms.Padding(0,5,5,0);
            this.flwDrig.Size = new System.Drawing.Size(731, 141);
            this.flwDrig.TabIndex = 0;
            // 
            // tblGrid
            // 
            this.tblGrid.AllowDrop = true;
            this.tblGrid.BackColor = System.Drawing.Color.Transparent;
            this.tblGrid.ColumnCount = 5;
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.952477F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.01751F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.0075F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.0075F));
            this.tblGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.01501F));
            this.tblGrid.Controls.Add(this.panel8, 4, 0);
            this.tblGrid.Controls.Add(this.panel7, 3, 0);
            this.tblGrid.Controls.Add(this.panel6, 2, 0);
            this.tblGrid.Controls.Add(this.panel5, 1, 0);
            this.tblGrid.Controls.Add(this.panel4, 0, 0);
            this.tblGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblGrid.Location = new System.Drawing.Point(0, 5);
            this.tblGrid.Margin = new System.Windows.Forms.Padding(0);
            this.tblGrid.Name = "tblGrid";
            this.tblGrid.RowCount = 1;
            this.tblGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,36F));
            this.tblGrid.Size = new System.Drawing.Size(726, 36);
            this.tblGrid.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel8.Controls.Add(this.lblVlTotal);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(508, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(215, 30);
            this.panel8.TabIndex = 1;
            this.panel8.Visible = false;
            // 
            // lblVlTotal
            // 
            this.lblVlTotal.AllowDrop = true;
            this.lblVlTotal.AutoSize = true;
            this.lblVlTotal.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            this.lblVlTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVlTotal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVlTotal.ForeColor = System.Drawing.Color.White;
            this.lblVlTotal.Id = null;
            this.lblVlTotal.Location = new System.Drawing.Point(0, 0);
            this.lblVlTotal.Name = "lblVlTotal";
            this.lblVlTotal.Size = new System.Drawing.Size(73, 16);
            this.lblVlTotal.TabIndex = 0;
            this.lblVlTotal.Text = "Valor total";
            this.lblVlTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVlTotal.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVlTotal.UseVisualThemeForBackground = false;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel7.Controls.Add(this.lblValorUnitario);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(400, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(102, 30);
            this.panel7.TabIndex = 1;
            this.panel7.Visible = false;
            // 
            // lblValorUnitario
            // 
            this.lblValorUnitario.AllowDrop = true;
            this.lblValorUnitario.AutoSize = true;
            this.lblValorUnitario.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            this.lblValorUnitario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValorUnitario.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValorUnitario.ForeColor = System.Drawing.Color.White;
            this.lblValorUnitario.Id = null;
            this.lblValorUnitario.Location = new System.Drawing.Point(0, 0);
            this.lblValorUnitario.Name = "lblValorUnitario";
            this.lblValorUnitario.Size = new System.Drawing.Size(95, 16);
            this.lblValorUnitario.TabIndex = 0;
            this.lblValorUnitario.Text = "Valor Unitário";
            this.lblValorUnitario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValorUnitario.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValorUnitario.UseVisualThemeForBackground = false;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel6.Controls.Add(this.lblQuantidade);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(292, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(102, 30);
            this.panel6.TabIndex = 1;
            this.panel6.Visible = false;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AllowDrop = true;
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            this.lblQuantidade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblQuantidade.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantidade.ForeColor = System.Drawing.Color.White;
            this.lblQuantidade.Id = null;
            this.lblQuantidade.Location = new System.Drawing.Point(0, 0);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(82, 16);
            this.lblQuantidade.TabIndex = 0;
            this.lblQuantidade.Text = "Quantidade";
            this.lblQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQuantidade.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQuantidade.UseVisualThemeForBackground = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel5.Controls.Add(this.lblProduto);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(38, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(248, 30);
            this.panel5.TabIndex = 1;
            this.panel5.Visible = false;
            // 
            // lblProduto
            // 
            this.lblProduto.AllowDrop = true;
            this.lblProduto.AutoSize = true;
            this.lblProduto.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            this.lblProduto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProduto.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduto.ForeColor = System.Drawing.Color.White;
            this.lblProduto.Id = null;
            this.lblProduto.Location = new System.Drawing.Point(0, 0);
            this.lblProduto.Name = "lblProduto";
            this.lblProduto.Size = new System.Drawing.Size(70, 16);
            this.lblProduto.TabIndex = 0;
            this.lblProduto.Text = "Descrição";
            this.lblProduto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProduto.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProduto.UseVisualThemeForBackground = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            this.panel4.Controls.Add(this.checkBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(29, 30);
            this.panel4.TabIndex = 0;
            this.panel4.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.BackColor = System.Drawing.Color.FromArgb(96, 175, 254);
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(29, 30);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.Visible = false;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(65, 94, 97);
            this.panel10.Controls.Add(this.tableLayoutPanel1);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.panel10.Size = new System.Drawing.Size(731, 17);
            this.panel10.TabIndex = 37;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AllowDrop = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(65, 94, 97);
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(727, 17);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AllowDrop = true;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(65, 94, 97);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Id = null;
            this.label2.Location = new System.Drawing.Point(511, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(213, 30);
            this.label2.TabIndex = 4;
            this.label2.Text = "Valor total";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.label2.UseVisualThemeForBackground = false;
            // 
            // label4
            // 
            this.label4.AllowDrop = true;
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(65, 94, 97);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Id = null;
            this.label4.Location = new System.Drawing.Point(402, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 30);
            this.label4.TabIndex = 3;
            this.label4.Text = "Valor unitário";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label4.UseVisualThemeForBackground = false;
            // 
            // label5
            // 
            this.label5.AllowDrop = true;
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(65, 94, 97);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Id = null;
            this.label5.Location = new System.Drawing.Point(293, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(103, 30);
            this.label5.TabIndex = 2;
            this.label5.Text = "Quantidade";
            this.label5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label5.UseVisualThemeForBackground = false;
            // 
            // label6
            // 
            this.label6.AllowDrop = true;
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(65, 94, 97);
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Id = null;
            this.label6.Location = new System.Drawing.Point(39, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(248, 30);
            this.label6.TabIndex = 1;
            this.label6.Text = "Descrição";
            this.label6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label6.UseVisualThemeForBackground = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(65, 94, 97);
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 30);
            this.label7.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btnExcluiSelecionados);
            this.panel3.Controls.Add(this.lblValor);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.ForeColor = System.Drawing.Color.Cornsilk;
            this.panel3.Location = new System.Drawing.Point(0, 158);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0,5,10,5);
            this.panel3.Size = new System.Drawing.Size(731, 33);
            this.panel3.TabIndex = 1;
            // 
            // btnExcluiSelecionados
            // 
            this.btnExcluiSelecionados.BackColor = System.Drawing.Color.Transparent;
            this.btnExcluiSelecionados.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExcluiSelecionados.ForeColor = System.Drawing.Color.Black;
            this.btnExcluiSelecionados.Id = "50e54d9b-727f-450a-bd5c-26fa911dc911";
            this.btnExcluiSelecionados.Image = null;
            this.btnExcluiSelecionados.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExcluiSelecionados.Location = new System.Drawing.Point(4, 5);
            this.btnExcluiSelecionados.Name = "btnExcluiSelecionados";
            this.btnExcluiSelecionados.OPEN = false;
            this.btnExcluiSelecionados.ScreenTipCaption = "";
            this.btnExcluiSelecionados.ScreenTipText = "";
            this.btnExcluiSelecionados.Size = new System.Drawing.Size(125, 23);
            this.btnExcluiSelecionados.TabIndex = 0;
            this.btnExcluiSelecionados.TextBtn = "Excluir selecionados";
            // 
            // lblValor
            // 
            this.lblValor.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblValor.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValor.ForeColor = System.Drawing.Color.Black;
            this.lblValor.Id = null;
            this.lblValor.Location = new System.Drawing.Point(334, 5);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(387, 23);
            this.lblValor.TabIndex = 1;
            this.lblValor.Text = "R$ 0.000,00";
            this.lblValor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblValor.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblValor.UseVisualThemeForBackground = false;
            // 
            // lstItens2
            // 
            this.lstItens2.AllowDrop = true;
            this.lstItens2.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstItens2.DisplayMember = "DescricaoTipo";
            this.lstItens2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstItens2.FormattingEnabled = true;
            this.lstItens2.Location = new System.Drawing.Point(44, 105);
            this.lstItens2.Name = "lstItens2";
            this.lstItens2.SelectionColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lstItens2.Size = new System.Drawing.Size(218, 134);
            this.lstItens2.TabIndex = 5;
            this.lstItens2.Visible = false;
            // 
            // lstPacotes
            // 
            this.lstPacotes.AllowDrop = true;
            this.lstPacotes.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstPacotes.DisplayMember = "Descricao";
            this.lstPacotes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstPacotes.FormattingEnabled = true;
            this.lstPacotes.Location = new System.Drawing.Point(9, 72);
            this.lstPacotes.Name = "lstPacotes";
            this.lstPacotes.SelectionColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lstPacotes.Size = new System.Drawing.Size(218, 82);
            this.lstPacotes.TabIndex = 3;
            // 
            // lstOrcamentos
            // 
            this.lstOrcamentos.AllowDrop = true;
            this.lstOrcamentos.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstOrcamentos.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstOrcamentos.FormattingEnabled = true;
            this.lstOrcamentos.Location = new System.Drawing.Point(9, 406);
            this.lstOrcamentos.Name = "lstOrcamentos";
            this.lstOrcamentos.SelectionColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lstOrcamentos.Size = new System.Drawing.Size(218, 69);
            this.lstOrcamentos.TabIndex = 7;
            // 
            // lstItens
            // 
            this.lstItens.FormattingEnabled = true;
            this.lstItens.Location = new System.Drawing.Point(27, 89);
            this.lstItens.Name = "lstItens";
            this.lstItens.Size = new System.Drawing.Size(218, 134);
            this.lstItens.TabIndex = 40;
            this.lstItens.Visible = false;
            // 
            // dgv_Itens
            // 
            this.dgv_Itens.AllowUserToAddRows = false;
            this.dgv_Itens.AllowUserToDeleteRows = false;
            this.dgv_Itens.AllowUserToResizeColumns = false;
            this.dgv_Itens.AllowUserToResizeRows = false;
            this.dgv_Itens.AutoGenerateColumns = false;
            this.dgv_Itens.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Itens.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv_Itens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Itens.ColumnHeadersVisible = false;
            this.dgv_Itens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnID,
            this.clnCor,
            this.clnTipo});
            this.dgv_Itens.DataSource = this.bsListItens;
            this.dgv_Itens.Location = new System.Drawing.Point(9, 175);
            this.dgv_Itens.MultiSelect = false;
            this.dgv_Itens.Name = "dgv_Itens";
            this.dgv_Itens.ReadOnly = true;
            this.dgv_Itens.RowHeadersVisible = false;
            this.dgv_Itens.RowTemplate.Height = 17;
            this.dgv_Itens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_Itens.Size = new System.Drawing.Size(218, 212);
            this.dgv_Itens.TabIndex = 41;
            // 
            // clnID
            // 
            this.clnID.DataPropertyName = "id_itens";
            this.clnID.HeaderText = "clnID";
            this.clnID.Name = "clnID";
            this.clnID.ReadOnly = true;
            this.clnID.Visible = false;
            // 
            // clnCor
            // 
            this.clnCor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clnCor.HeaderText = "Número";
            this.clnCor.Name = "clnCor";
            this.clnCor.ReadOnly = true;
            this.clnCor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clnCor.Width = 7;
            // 
            // clnTipo
            // 
            this.clnTipo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clnTipo.DataPropertyName = "DescricaoTipo";
            this.clnTipo.FillWeight = 7.614212F;
            this.clnTipo.HeaderText = "Tipo";
            this.clnTipo.MinimumWidth = 140;
            this.clnTipo.Name = "clnTipo";
            this.clnTipo.ReadOnly = true;
            this.clnTipo.Width = 192;
            // 
            // bsListItens
            // 
            this.bsListItens.AllowNew = true;
            this.bsListItens.DataSource = typeof(blCnhSystem.Item);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel11.Controls.Add(this.panel20);
            this.panel11.Controls.Add(this.panel19);
            this.panel11.Controls.Add(this.panel18);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.panel13);
            this.panel11.Controls.Add(this.label12);
            this.panel11.Controls.Add(this.label11);
            this.panel11.Controls.Add(this.label10);
            this.panel11.Controls.Add(this.label13);
            this.panel11.Controls.Add(this.label1);
            this.panel11.Controls.Add(this.panel14);
            this.panel11.Controls.Add(this.label8);
            this.panel11.Controls.Add(this.panel15);
            this.panel11.Controls.Add(this.label9);
            this.panel11.Controls.Add(this.panel16);
            this.panel11.Controls.Add(this.lblCompOcupado);
            this.panel11.Controls.Add(this.panel17);
            this.panel11.Controls.Add(this.lblLivres);
            this.panel11.Location = new System.Drawing.Point(9, 479);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(526, 21);
            this.panel11.TabIndex = 43;
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.Black;
            this.panel20.ForeColor = System.Drawing.Color.Transparent;
            this.panel20.Location = new System.Drawing.Point(476, 6);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(10, 10);
            this.panel20.TabIndex = 30;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.Red;
            this.panel19.ForeColor = System.Drawing.Color.Transparent;
            this.panel19.Location = new System.Drawing.Point(413, 6);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(10, 10);
            this.panel19.TabIndex = 30;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panel18.ForeColor = System.Drawing.Color.Transparent;
            this.panel18.Location = new System.Drawing.Point(354, 6);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(10, 10);
            this.panel18.TabIndex = 30;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Orange;
            this.panel12.ForeColor = System.Drawing.Color.Transparent;
            this.panel12.Location = new System.Drawing.Point(244, 6);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(10, 10);
            this.panel12.TabIndex = 30;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Yellow;
            this.panel13.ForeColor = System.Drawing.Color.Transparent;
            this.panel13.Location = new System.Drawing.Point(140, 6);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(10, 10);
            this.panel13.TabIndex = 31;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.DimGray;
            this.label12.Id = null;
            this.label12.Location = new System.Drawing.Point(489, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(38, 13);
            this.label12.TabIndex = 30;
            this.label12.Text = "Outros";
            this.label12.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label12.UseVisualThemeForBackground = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.DimGray;
            this.label11.Id = null;
            this.label11.Location = new System.Drawing.Point(426, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Simulado";
            this.label11.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label11.UseVisualThemeForBackground = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.DimGray;
            this.label10.Id = null;
            this.label10.Location = new System.Drawing.Point(367, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 30;
            this.label10.Text = "Contrato";
            this.label10.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label10.UseVisualThemeForBackground = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.Color.DimGray;
            this.label13.Id = null;
            this.label13.Location = new System.Drawing.Point(257, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(96, 13);
            this.label13.TabIndex = 30;
            this.label13.Text = "Item complementar";
            this.label13.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label13.UseVisualThemeForBackground = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Id = null;
            this.label1.Location = new System.Drawing.Point(153, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Materias didáticos";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label1.UseVisualThemeForBackground = false;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Brown;
            this.panel14.ForeColor = System.Drawing.Color.Transparent;
            this.panel14.Location = new System.Drawing.Point(89, 6);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(10, 10);
            this.panel14.TabIndex = 29;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Id = null;
            this.label8.Location = new System.Drawing.Point(103, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 28;
            this.label8.Text = "Exame";
            this.label8.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label8.UseVisualThemeForBackground = false;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.Purple;
            this.panel15.ForeColor = System.Drawing.Color.Transparent;
            this.panel15.Location = new System.Drawing.Point(4, 6);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(10, 10);
            this.panel15.TabIndex = 27;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.DimGray;
            this.label9.Id = null;
            this.label9.Location = new System.Drawing.Point(17, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 26;
            this.label9.Text = "Aula";
            this.label9.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.label9.UseVisualThemeForBackground = false;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.Blue;
            this.panel16.ForeColor = System.Drawing.Color.Transparent;
            this.panel16.Location = new System.Drawing.Point(89, 6);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(10, 10);
            this.panel16.TabIndex = 26;
            this.panel16.Visible = false;
            // 
            // lblCompOcupado
            // 
            this.lblCompOcupado.AutoSize = true;
            this.lblCompOcupado.ForeColor = System.Drawing.Color.DimGray;
            this.lblCompOcupado.Id = null;
            this.lblCompOcupado.Location = new System.Drawing.Point(102, 4);
            this.lblCompOcupado.Name = "lblCompOcupado";
            this.lblCompOcupado.Size = new System.Drawing.Size(62, 13);
            this.lblCompOcupado.TabIndex = 14;
            this.lblCompOcupado.Text = "Documento";
            this.lblCompOcupado.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblCompOcupado.UseVisualThemeForBackground = false;
            this.lblCompOcupado.Visible = false;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.Green;
            this.panel17.ForeColor = System.Drawing.Color.Transparent;
            this.panel17.Location = new System.Drawing.Point(44, 6);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(10, 10);
            this.panel17.TabIndex = 25;
            // 
            // lblLivres
            // 
            this.lblLivres.AutoSize = true;
            this.lblLivres.ForeColor = System.Drawing.Color.DimGray;
            this.lblLivres.Id = null;
            this.lblLivres.Location = new System.Drawing.Point(57, 4);
            this.lblLivres.Name = "lblLivres";
            this.lblLivres.Size = new System.Drawing.Size(31, 13);
            this.lblLivres.TabIndex = 3;
            this.lblLivres.Text = "Taxa";
            this.lblLivres.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblLivres.UseVisualThemeForBackground = false;
            // 
            // btnImprimirCarne
            // 
            this.btnImprimirCarne.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImprimirCarne.BackColor = System.Drawing.Color.Transparent;
            this.btnImprimirCarne.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnImprimirCarne.Id = "c8aad14b-45fe-4c6c-aa98-426618f5aaba";
            this.btnImprimirCarne.Image = null;
            this.btnImprimirCarne.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimirCarne.Location = new System.Drawing.Point(187, 505);
            this.btnImprimirCarne.Name = "btnImprimirCarne";
            this.btnImprimirCarne.OPEN = false;
            this.btnImprimirCarne.ScreenTipCaption = "";
            this.btnImprimirCarne.ScreenTipText = "";
            this.btnImprimirCarne.Size = new System.Drawing.Size(125, 23);
            this.btnImprimirCarne.TabIndex = 2;
            this.btnImprimirCarne.TextBtn = "Imprimir carnê";
            // 
            // ctlTit
            // 
            this.ctlTit.Location = new System.Drawing.Point(232, 252);
            this.ctlTit.Name = "ctlTit";
            this.ctlTit.OldValue = 0D;
            this.ctlTit.PermissoesEspeciaisCustom = null;
            this.ctlTit.PropertyCmbCondPag = "CondPag";
            this.ctlTit.PropertyCmbFrmPag = "FormaPagto";
            this.ctlTit.ShowHeader = true;
            this.ctlTit.Size = new System.Drawing.Size(733, 223);
            this.ctlTit.TabIndex = 38;
            // 
            // dlgAdicaoItens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(986, 531);
            this.Controls.Add(this.btnImprimirCarne);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.dgv_Itens);
            this.Controls.Add(this.lstItens);
            this.Controls.Add(this.ctlTit);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.lstOrcamentos);
            this.Controls.Add(this.lstPacotes);
            this.Controls.Add(this.lstItens2);
            this.Controls.Add(this.lblOrcamentos);
            this.Controls.Add(this.lblItens);
            this.Controls.Add(this.lblPacotes);
            this.Controls.Add(this.tblTopo);
            this.Name = "dlgAdicaoItens";
            this.Controls.SetChildIndex(this.tblTopo, 0);
            this.Controls.SetChildIndex(this.lblPacotes, 0);
            this.Controls.SetChildIndex(this.lblItens, 0);
            this.Controls.SetChildIndex(this.lblOrcamentos, 0);
            this.Controls.SetChildIndex(this.lstItens2, 0);
            this.Controls.SetChildIndex(this.lstPacotes, 0);
            this.Controls.SetChildIndex(this.lstOrcamentos, 0);
            this.Controls.SetChildIndex(this.panel9, 0);
            this.Controls.SetChildIndex(this.ctlTit, 0);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.lstItens, 0);
            this.Controls.SetChildIndex(this.dgv_Itens, 0);
            this.Controls.SetChildIndex(this.panel11, 0);
            this.Controls.SetChildIndex(this.btnImprimirCarne, 0);
            this.pnlTopo.ResumeLayout(false);
            this.tblTopo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.flwDrig.ResumeLayout(false);
            this.tblGrid.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsListItens)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Control Definitions

        private System.Windows.Forms.TableLayoutPanel tblTopo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal NorviTro.CRIARLabel lblVNome;
        internal NorviTro.CRIARLabel lblVCpf;
        internal NorviTro.CRIARLabel lblVServico;
        internal NorviTro.CRIARLabel lblVCategoria;
        internal NorviTro.CRIARLabel lblPacotes;
        
        internal NorviTro.CRIARLabel lblItens;
        internal NorviTro.CRIARLabel lblOrcamentos;
        internal UtilCNHSystem.CustomListBox lstItens2;
        internal UtilCNHSystem.CustomListBox lstPacotes;
        internal UtilCNHSystem.CustomListBox lstOrcamentos;
        internal System.Windows.Forms.Panel flwDrig;
        internal System.Windows.Forms.TableLayoutPanel tblGrid;
        private System.Windows.Forms.Panel panel8;
        internal NorviTro.CRIARLabel lblVlTotal;
        private System.Windows.Forms.Panel panel7;
        internal NorviTro.CRIARLabel lblValorUnitario;
        private System.Windows.Forms.Panel panel6;
        internal NorviTro.CRIARLabel lblQuantidade;
        private System.Windows.Forms.Panel panel5;
        internal NorviTro.CRIARLabel lblProduto;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel10;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        
        internal NorviTro.CRIARLabel label2;
        internal NorviTro.CRIARLabel label4;
        internal NorviTro.CRIARLabel label5;
        internal NorviTro.CRIARLabel label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel3;
        internal NorviTro.CRIARButton btnExcluiSelecionados;
        internal NorviTro.CRIARLabel lblValor;

        private NorviTro.CRIARLabel lblServico;
        internal NorviTro.CRIARLabel lblCategoria;
        private NorviTro.CRIARLabel lblCpf;
        private NorviTro.CRIARLabel lblNome;
        internal ProjectControlsFinanceiro.ctlTitulo ctlTit;
        internal System.Windows.Forms.ListBox lstItens;
        internal System.Windows.Forms.DataGridView dgv_Itens;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private NorviTro.CRIARLabel label12;
        private NorviTro.CRIARLabel label11;
        private NorviTro.CRIARLabel label10;
        private NorviTro.CRIARLabel label13;
        private NorviTro.CRIARLabel label1;
        private System.Windows.Forms.Panel panel14;
        private NorviTro.CRIARLabel label8;
        private System.Windows.Forms.Panel panel15;
        private NorviTro.CRIARLabel label9;
        private System.Windows.Forms.Panel panel16;
        private NorviTro.CRIARLabel lblCompOcupado;
        private System.Windows.Forms.Panel panel17;
        private NorviTro.CRIARLabel lblLivres;
        internal System.Windows.Forms.BindingSource bsListItens;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnCor;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnTipo;
        internal NorviTro.CRIARButton btnImprimirCarne;
        public System.Windows.Forms.Panel panel9;
        #endregion

    }
}
