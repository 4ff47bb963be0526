namespace CsLibImag
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using BaseForm;
    using NorviTro;
    /// <summary>
    /// implementação da composição do formulário de girar imagem.
    /// <example>
    /// Exemplo de como utilizar:
    /// <code>
    /// // Cria um novo dialogo
    /// dlgGirar frm = new dlgGirar();
    /// // Mostra o diálogo
    /// if (frm.ShowDialog(this) == DialogResult.OK)
    /// {
    ///    // Recebe os valores digitados
    ///    MessageBox.Show(frm.Angulo.ToString());
    /// }
    /// </code>
    /// </example>
    /// </summary>
    public partial class dlgGirar
    {
        /// <summary>Necessário para suporte ao designer</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private CRIARButton btnCancelar;
        private CRIARButton btnGirar;
        private GroupBox grpGrau;
        private RadioButton rdb45;
        private RadioButton rdb90;
        private RadioButton rdb180;
        private RadioButton rdbOutro;
        private CRIARTextBox txtCustomGrau;

        private void InitializeComponent()
        {
            this.grpGrau = new GroupBox();
            this.txtCustomGrau = new NorviTro.CRIARTextBox();
            this.rdbOutro = new System.Windows.Forms.RadioButton();
            this.rdb180 = new System.Windows.Forms.RadioButton();
            this.rdb90 = new System.Windows.Forms.RadioButton();
            this.rdb45 = new System.Windows.Forms.RadioButton();
            this.btnGirar = new NorviTro.CRIARButton();
            this.btnCancelar = new NorviTro.CRIARButton();
            this.groupBox1.SuspendLayout();
            this.grpGrau.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCancelar);
            this.groupBox1.Controls.Add(this.btnGirar);
            this.groupBox1.Controls.Add(this.grpGrau);
            this.groupBox1.Size = new System.Drawing.Size(260, 177);
            // 
            // grpGrau
            // 
            this.grpGrau.Controls.Add(this.txtCustomGrau);
            this.grpGrau.Controls.Add(this.rdbOutro);
            this.grpGrau.Controls.Add(this.rdb180);
            this.grpGrau.Controls.Add(this.rdb90);
            this.grpGrau.Controls.Add(this.rdb45);
            this.grpGrau.Location = new System.Drawing.Point(8, 19);
            this.grpGrau.Name = "grpGrau";
            this.grpGrau.Size = new System.Drawing.Size(244, 122);
            this.grpGrau.TabIndex = 0;
            this.grpGrau.TabStop = false;
            this.grpGrau.Text = "Grau";
            // 
            // txtCustomGrau
            // 
            this.txtCustomGrau.Id = "d721000f-80b3-4c22-b5c3-50ebd32185ea";
            this.txtCustomGrau.Enabled = false;
            this.txtCustomGrau.Location = new System.Drawing.Point(64, 91);
            this.txtCustomGrau.Name = "txtCustomGrau";
            this.txtCustomGrau.Size = new System.Drawing.Size(75, 21);
            this.txtCustomGrau.TabIndex = 4;
            this.txtCustomGrau.Leave += new System.EventHandler(this.txtCustomGrau_Leave);
            this.txtCustomGrau.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomGrau_KeyPress);
            // 
            // rdbOutro
            // 
            this.rdbOutro.Location = new System.Drawing.Point(16, 89);
            this.rdbOutro.Name = "rdbOutro";
            this.rdbOutro.Size = new System.Drawing.Size(47, 23);
            this.rdbOutro.TabIndex = 3;
            this.rdbOutro.Text = "Outro";
            this.rdbOutro.CheckedChanged += new System.EventHandler(this.rdbOutro_CheckedChanged);
            // 
            // rdb180
            // 
            this.rdb180.Location = new System.Drawing.Point(16, 66);
            this.rdb180.Name = "rdb180";
            this.rdb180.Size = new System.Drawing.Size(75, 23);
            this.rdb180.TabIndex = 2;
            this.rdb180.Text = "180°";
            // 
            // rdb90
            // 
            this.rdb90.Location = new System.Drawing.Point(16, 43);
            this.rdb90.Name = "rdb90";
            this.rdb90.Size = new System.Drawing.Size(75, 23);
            this.rdb90.TabIndex = 1;
            this.rdb90.Text = "90°";
            // 
            // rdb45
            // 
            this.rdb45.Checked = true;
            this.rdb45.Location = new System.Drawing.Point(16, 20);
            this.rdb45.Name = "rdb45";
            this.rdb45.Size = new System.Drawing.Size(75, 23);
            this.rdb45.TabIndex = 0;
            this.rdb45.Text = "45°";
            // 
            // btnGirar
            // 
            this.btnGirar.Id = "2c343e0f-ffab-4cdf-b260-a48100da36c6";
            this.btnGirar.Location = new System.Drawing.Point(92, 148);
            this.btnGirar.Name = "btnGirar";
            this.btnGirar.Size = new System.Drawing.Size(75, 25);
            this.btnGirar.TabIndex = 1;
            this.btnGirar.Text = "Girar";
            this.btnGirar.Click += new System.EventHandler(this.btnGirar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Id = "d35860f8-b9fd-464e-a414-9294b8822062";
            this.btnCancelar.Location = new System.Drawing.Point(177, 148);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(75, 25);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // dlgGirar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(269, 188);
            this.Name = "dlgGirar";
            this.Text = "Girar imagem";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.grpGrau.ResumeLayout(false);
            this.grpGrau.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
