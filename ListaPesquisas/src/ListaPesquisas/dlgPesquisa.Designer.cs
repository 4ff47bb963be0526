namespace ListaPesquisas
{
    partial class dlgPesquisa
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
            this.grPagPesq = new NorviTro.GridPaginacao();
            this.btnOk = new NorviTro.CRIARButton();
            this.btnCancelar = new NorviTro.CRIARButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grPagPesq
            // 
            this.grPagPesq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grPagPesq.FieldInativacao = null;
            this.grPagPesq.FieldPk = null;
            this.grPagPesq.id_programa = 0;
            this.grPagPesq.id_usuario = 0;
            this.grPagPesq.Imprimir = false;
            this.grPagPesq.IncluiInativos = false;
            this.grPagPesq.IndiceColunaInicial = 0;
            this.grPagPesq.Location = new System.Drawing.Point(8, 8);
            this.grPagPesq.MQuery = null;
            this.grPagPesq.Name = "grPagPesq";
            this.grPagPesq.RegistrosPorPagina = 0;
            this.grPagPesq.Size = new System.Drawing.Size(660, 334);
            this.grPagPesq.TabIndex = 0;
            this.grPagPesq.Table = null;
            this.grPagPesq.TipoRestricaoAdicional = BLBase.TiposCompQuery.sqlWHERE;
            this.grPagPesq.UnicoFiltro = true;
            this.grPagPesq.Zebrar = false;
            this.grPagPesq.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grPagPesq_CellDoubleClick);
            this.grPagPesq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grPagPesq_KeyPress);
            this.grPagPesq.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grPagPesq_KeyDown);
            // 
            // btnOk
            // 
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOk.Id = "28bde8b1-61e6-432e-82c5-46dccc66d86f";
            this.btnOk.Location = new System.Drawing.Point(0, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancelar.Id = "8c2cfcaf-82e6-43a8-b742-ac82a86b0d32";
            this.btnCancelar.Location = new System.Drawing.Point(585, 8);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancelar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(8, 342);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel1.Size = new System.Drawing.Size(660, 33);
            this.panel1.TabIndex = 3;
            // 
            // dlgPesquisa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(676, 383);
            this.Controls.Add(this.grPagPesq);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgPesquisa";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dlgPesquisa";
            this.Load += new System.EventHandler(this.dlgPesquisa_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NorviTro.GridPaginacao grPagPesq;
        private NorviTro.CRIARButton btnOk;
        private NorviTro.CRIARButton btnCancelar;
        private System.Windows.Forms.Panel panel1;

    }
}
