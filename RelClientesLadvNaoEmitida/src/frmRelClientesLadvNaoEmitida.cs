/*
 * A report form for clients whose LADV is not yet issued. It offers a start and end date in masked
 * fields, two filter checkboxes and a paged grid, all placed in the inherited group box. The
 * constructor builds the layout, then gives the grid its query builder. AtribuiRelControl pairs
 * the form with a control object, a title and a report object.
 */
using BaseForm;
using BLBase;
using blCnhSystem.MontaQuerys;

namespace RelClientesLadvNaoEmitida
{
	/// <summary>
	/// Summary description for frmRelClientesLadvNaoEmitida.
	/// </summary>
	[Util.Annotations.ExtendedProperties("RLCLNE",false,false,false,true)]
    public class frmRelClientesLadvNaoEmitida : PrintCnhSystem.frmRelatorioBase
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Internal so frmRelClientesLadvNaoEmitidaControl can read the filters and hook
		/// btnConsultar and the grid.
		/// </summary>
		internal NorviTro.CRIARButton btnConsultar;
        /// <summary>
        /// The designer leaves this grid with no query, table or key field. Because the constructor
        /// passes the grid by ref, the query builder's setup can replace this field itself.
        /// </summary>
        internal NorviTro.GridPaginacao grpVisualizacao;
        /// <summary>
        /// The mask "99/99/9999" with literals kept means the text keeps its slashes, in the form
        /// dd/dd/dddd.
        /// </summary>
        internal NorviTro.CRIARMaskEdit mskDataInicioProcesso;
        internal NorviTro.CRIARMaskEdit mskDataFimProcesso;
        private NorviTro.CRIARLabel lblDataInicioProcesso;
        private NorviTro.CRIARLabel lblDataFimProcesso;
        /// <summary>
        /// Both checkboxes start checked, so their filters apply until the user clears them.
        /// </summary>
        internal System.Windows.Forms.CheckBox chkAulasPraticasCompradas;
        internal System.Windows.Forms.CheckBox chkTeoricoConcluido;

        public frmRelClientesLadvNaoEmitida()
		{
            _IsFinalForm = true;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Must come after InitializeComponent, which sets MQuery to null. The control class
            // casts MQuery to this query type, so another type would make filtering fail.
            grpVisualizacao.MQuery = new MontaQueryRelClientesLadvNaoEmitida();
            ((IMontaQueryConfig)grpVisualizacao.MQuery).ImplementaConfiguracoes(ref grpVisualizacao);
		}

        public override void AtribuiRelControl()
        {
            // The control keeps this form and casts it back to frmRelClientesLadvNaoEmitida, so
            // only this form type can be passed.
            RelControl = new frmRelClientesLadvNaoEmitidaControl(this, "Rel. clientes com LADV não emitida", new RelClientesLadvNaoEmitida());
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are freed only on explicit disposal; the base call runs in both
			// cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelClientesLadvNaoEmitida));
            this.btnConsultar = new NorviTro.CRIARButton();
            this.grpVisualizacao = new NorviTro.GridPaginacao();
            this.mskDataInicioProcesso = new NorviTro.CRIARMaskEdit();
            this.mskDataFimProcesso = new NorviTro.CRIARMaskEdit();
            this.lblDataInicioProcesso = new NorviTro.CRIARLabel();
            this.lblDataFimProcesso = new NorviTro.CRIARLabel();
            this.chkAulasPraticasCompradas = new System.Windows.Forms.CheckBox();
            this.chkTeoricoConcluido = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnVisualizar.SmallImages.Images")));
            this.btnVisualizar.Location = new System.Drawing.Point(7, 308);
            this.btnVisualizar.TabIndex = 8;
            // 
            // btnFechar
            // 
            this.btnFechar.Image = ((System.Drawing.Image)(resources.GetObject("btnFechar.SmallImages.Images")));
            this.btnFechar.Location = new System.Drawing.Point(726, 308);
            this.btnFechar.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkAulasPraticasCompradas);
            this.groupBox1.Controls.Add(this.chkTeoricoConcluido);
            this.groupBox1.Controls.Add(this.mskDataInicioProcesso);
            this.groupBox1.Controls.Add(this.mskDataFimProcesso);
            this.groupBox1.Controls.Add(this.lblDataInicioProcesso);
            this.groupBox1.Controls.Add(this.lblDataFimProcesso);
            this.groupBox1.Controls.Add(this.btnConsultar);
            this.groupBox1.Controls.Add(this.grpVisualizacao);
            this.groupBox1.Size = new System.Drawing.Size(831, 339);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            this.groupBox1.Controls.SetChildIndex(this.grpVisualizacao, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnConsultar, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblDataFimProcesso, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblDataInicioProcesso, 0);
            this.groupBox1.Controls.SetChildIndex(this.mskDataFimProcesso, 0);
            this.groupBox1.Controls.SetChildIndex(this.mskDataInicioProcesso, 0);
            this.groupBox1.Controls.SetChildIndex(this.chkTeoricoConcluido, 0);
            this.groupBox1.Controls.SetChildIndex(this.chkAulasPraticasCompradas, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(857, 0);
            this.btnAjuda.ScreenTip.Text = "F1 Ajuda";
            this.btnAjuda.Image = ((System.Drawing.Image)(resources.GetObject("btnAjuda.SmallImages.Images")));
            // 
            // btnConsultar
            // 
            this.btnConsultar.Id = "ffcb9a34-744c-4491-87a8-21ea6daf71e5";
            this.btnConsultar.Location = new System.Drawing.Point(745, 71);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 6;
            this.btnConsultar.Text = "Consultar";
            // 
            // grpVisualizacao
            // 
            this.grpVisualizacao.FieldInativacao = null;
            this.grpVisualizacao.FieldPk = null;
            this.grpVisualizacao.id_programa = 0;
            this.grpVisualizacao.id_usuario = 0;
            this.grpVisualizacao.Imprimir = false;
            this.grpVisualizacao.IncluiInativos = false;
            this.grpVisualizacao.IndiceColunaInicial = 0;
            this.grpVisualizacao.Location = new System.Drawing.Point(7, 107);
            this.grpVisualizacao.MQuery = null;
            this.grpVisualizacao.Name = "grpVisualizacao";
            this.grpVisualizacao.RegistrosPorPagina = 0;
            this.grpVisualizacao.Size = new System.Drawing.Size(813, 186);
            this.grpVisualizacao.TabIndex = 7;
            this.grpVisualizacao.Table = null;
            this.grpVisualizacao.TabStop = false;
            this.grpVisualizacao.TipoRestricaoAdicional = BLBase.TiposCompQuery.Like;
            this.grpVisualizacao.UnicoFiltro = false;
            this.grpVisualizacao.Zebrar = true;
            // 
            // mskDataInicioProcesso
            // 
            this.mskDataInicioProcesso.AllowPromptAsInput = true;
            this.mskDataInicioProcesso.Calendario = true;
            this.mskDataInicioProcesso.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataInicioProcesso.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataInicioProcesso.HidePromptOnLeave = false;
            this.mskDataInicioProcesso.IsPassword = false;
            this.mskDataInicioProcesso.Location = new System.Drawing.Point(25, 40);
            this.mskDataInicioProcesso.Mascara = "99/99/9999";
            this.mskDataInicioProcesso.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataInicioProcesso.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataInicioProcesso.Name = "mskDataInicioProcesso";
            this.mskDataInicioProcesso.Obrigatorio = false;
            this.mskDataInicioProcesso.PromptChar = '_';
            this.mskDataInicioProcesso.Property = null;
            this.mskDataInicioProcesso.Size = new System.Drawing.Size(86, 21);
            this.mskDataInicioProcesso.SoNumeros = false;
            this.mskDataInicioProcesso.TabIndex = 1;
            this.mskDataInicioProcesso.UsePassowrd = false;
            // 
            // mskDataFimProcesso
            // 
            this.mskDataFimProcesso.AllowPromptAsInput = true;
            this.mskDataFimProcesso.Calendario = true;
            this.mskDataFimProcesso.CorDaBorda = System.Drawing.Color.Black;
            this.mskDataFimProcesso.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskDataFimProcesso.HidePromptOnLeave = false;
            this.mskDataFimProcesso.IsPassword = false;
            this.mskDataFimProcesso.Location = new System.Drawing.Point(121, 40);
            this.mskDataFimProcesso.Mascara = "99/99/9999";
            this.mskDataFimProcesso.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataFimProcesso.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskDataFimProcesso.Name = "mskDataFimProcesso";
            this.mskDataFimProcesso.Obrigatorio = false;
            this.mskDataFimProcesso.PromptChar = '_';
            this.mskDataFimProcesso.Property = null;
            this.mskDataFimProcesso.Size = new System.Drawing.Size(89, 21);
            this.mskDataFimProcesso.SoNumeros = false;
            this.mskDataFimProcesso.TabIndex = 3;
            this.mskDataFimProcesso.UsePassowrd = false;
            // 
            // lblDataInicioProcesso
            // 
            this.lblDataInicioProcesso.Location = new System.Drawing.Point(25, 24);
            this.lblDataInicioProcesso.Name = "lblDataInicioProcesso";
            this.lblDataInicioProcesso.Size = new System.Drawing.Size(53, 13);
            this.lblDataInicioProcesso.TabIndex = 0;
            this.lblDataInicioProcesso.Text = "Data Início";
            // 
            // lblDataFimProcesso
            // 
            this.lblDataFimProcesso.Location = new System.Drawing.Point(121, 23);
            this.lblDataFimProcesso.Name = "lblDataFimProcesso";
            this.lblDataFimProcesso.Size = new System.Drawing.Size(76, 13);
            this.lblDataFimProcesso.TabIndex = 2;
            this.lblDataFimProcesso.Text = "Data fim";
            // 
            // chkAulasPraticasCompradas
            // 
            this.chkAulasPraticasCompradas.Checked = true;
            this.chkAulasPraticasCompradas.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAulasPraticasCompradas.Location = new System.Drawing.Point(290, 38);
            this.chkAulasPraticasCompradas.Name = "chkAulasPraticasCompradas";
            this.chkAulasPraticasCompradas.Size = new System.Drawing.Size(221, 23);
            this.chkAulasPraticasCompradas.TabIndex = 5;
            this.chkAulasPraticasCompradas.Text = "Somente com aulas práticas compradas";
            // 
            // chkTeoricoConcluido
            // 
            this.chkTeoricoConcluido.Checked = true;
            this.chkTeoricoConcluido.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTeoricoConcluido.Location = new System.Drawing.Point(290, 15);
            this.chkTeoricoConcluido.Name = "chkTeoricoConcluido";
            this.chkTeoricoConcluido.Size = new System.Drawing.Size(221, 23);
            this.chkTeoricoConcluido.TabIndex = 4;
            this.chkTeoricoConcluido.Text = "Somente com curso teórico concluído";
            // 
            // frmRelClientesLadvNaoEmitida
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(840, 350);
            this.Name = "frmRelClientesLadvNaoEmitida";
            this.Controls.SetChildIndex(this.btnAjuda, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
