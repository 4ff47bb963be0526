namespace Processos
{
	partial class dlgCodigoArtefato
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgCodigoArtefato));
			this.lblCodigo = new NorviTro.CRIARLabel();
			this.txtCodigo = new NorviTro.CRIARTextBox();
			this.pnlTopo.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnConcluido
			// 
			this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
			this.btnConcluido.Location = new System.Drawing.Point(9, 104);
			this.btnConcluido.TabIndex = 3;
			this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
			// 
			// btnCancelar
			// 
			this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
			this.btnCancelar.Location = new System.Drawing.Point(267, 106);
			this.btnCancelar.TabIndex = 4;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// pnlTopo
			// 
			this.pnlTopo.Size = new System.Drawing.Size(362, 23);
			this.pnlTopo.TabIndex = 0;
			// 
			// lblCodigo
			// 
			this.lblCodigo.AutoSize = true;
			this.lblCodigo.ForeColor = System.Drawing.Color.Black;
			this.lblCodigo.Id = null;
			this.lblCodigo.Location = new System.Drawing.Point(41, 40);
			this.lblCodigo.Name = "lblCodigo";
			this.lblCodigo.Size = new System.Drawing.Size(40, 13);
			this.lblCodigo.TabIndex = 1;
			this.lblCodigo.Text = "Código";
			this.lblCodigo.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
			this.lblCodigo.UseVisualThemeForBackground = false;
			// 
			// txtCodigo
			// 
			this.txtCodigo.AcceptsReturn = false;
			this.txtCodigo.AllTextSelect = false;
			this.txtCodigo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.txtCodigo.BackColor = System.Drawing.Color.Transparent;
			this.txtCodigo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtCodigo.CorDaBorda = System.Drawing.Color.Black;
			this.txtCodigo.Id = null;
			this.txtCodigo.IsPassword = false;
			this.txtCodigo.isReadOnly = false;
			this.txtCodigo.Location = new System.Drawing.Point(41, 56);
			this.txtCodigo.MaxLength = 9;
			this.txtCodigo.Multiline = true;
			this.txtCodigo.Name = "txtCodigo";
			this.txtCodigo.Obrigatorio = true;
			this.txtCodigo.PasswordChar = '\0';
			this.txtCodigo.Property = null;
			this.txtCodigo.Size = new System.Drawing.Size(240, 23);
			this.txtCodigo.TabIndex = 2;
			this.txtCodigo.TamanhoPadrao = true;
			// 
			// dlgCodigoArtefato
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(362, 136);
			this.Controls.Add(this.lblCodigo);
			this.Controls.Add(this.txtCodigo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "dlgCodigoArtefato";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Código do contrato";
			this.Controls.SetChildIndex(this.btnConcluido, 0);
			this.Controls.SetChildIndex(this.btnCancelar, 0);
			this.Controls.SetChildIndex(this.pnlTopo, 0);
			this.Controls.SetChildIndex(this.txtCodigo, 0);
			this.Controls.SetChildIndex(this.lblCodigo, 0);
			this.pnlTopo.ResumeLayout(false);
			this.pnlTopo.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		internal NorviTro.CRIARLabel lblCodigo;
		internal NorviTro.CRIARTextBox txtCodigo;
	}
}
