namespace NorviTro
{
    partial class CRIARComboBoxNew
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFundo = new System.Windows.Forms.Panel();
            this.myComboBox1 = new System.Windows.Forms.ComboBox();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAdicionar = new NorviTro.CRIARButton();
            this.pnlObrigatorioMarg = new System.Windows.Forms.Panel();
            this.pnlObrigatorio = new System.Windows.Forms.Panel();
            this.pnlFundo.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.pnlObrigatorioMarg.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFundo
            // 
            this.pnlFundo.Controls.Add(this.pnlControl);
            this.pnlFundo.Controls.Add(this.panel2);
            this.pnlFundo.Controls.Add(this.btnAdicionar);
            this.pnlFundo.Controls.Add(this.pnlObrigatorioMarg);
            this.pnlFundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFundo.Location = new System.Drawing.Point(0, 0);
            this.pnlFundo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFundo.Name = "pnlFundo";
            this.pnlFundo.Size = new System.Drawing.Size(231, 23);
            this.pnlFundo.TabIndex = 1;
            // 
            // myComboBox1
            // 
            this.myComboBox1.BackColor = System.Drawing.Color.White;
            this.myComboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComboBox1.Location = new System.Drawing.Point(1, 1);
            this.myComboBox1.Name = "myComboBox1";
            this.myComboBox1.Size = new System.Drawing.Size(192, 21);
            this.myComboBox1.TabIndex = 0;
            this.myComboBox1.SelectedIndexChanged += new System.EventHandler(this.myComboBox1_SelectedIndexChanged);
            this.myComboBox1.MouseEnter += new System.EventHandler(this.myComboBox1_MouseEnter);
            this.myComboBox1.MouseLeave += new System.EventHandler(this.myComboBox1_MouseLeave);
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = System.Drawing.Color.Transparent;
            this.pnlControl.Controls.Add(this.myComboBox1);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(3, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Padding = new System.Windows.Forms.Padding(1);
            this.pnlControl.Size = new System.Drawing.Size(194, 23);
            this.pnlControl.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(197, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 23);
            this.panel2.TabIndex = 5;
            // 
            // btnAdicionar
            // 
            this.btnAdicionar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdicionar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAdicionar.Id = "67d5840b-68aa-404e-ba5b-0bc07ddd7263";
            this.btnAdicionar.Location = new System.Drawing.Point(201, 0);
            this.btnAdicionar.Name = "btnAdicionar";
            this.btnAdicionar.ScreenTip.Text = "Adicionar";
            this.btnAdicionar.Size = new System.Drawing.Size(30, 23);
            this.btnAdicionar.TabIndex = 5;
            this.btnAdicionar.TabStop = false;
            this.btnAdicionar.Text = "+";
            this.btnAdicionar.Visible = false;
            this.btnAdicionar.Click += new System.EventHandler(this.btnAdicionar_Click);
            // 
            // pnlObrigatorioMarg
            // 
            this.pnlObrigatorioMarg.BackColor = System.Drawing.Color.Transparent;
            this.pnlObrigatorioMarg.Controls.Add(this.pnlObrigatorio);
            this.pnlObrigatorioMarg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlObrigatorioMarg.ForeColor = System.Drawing.Color.Red;
            this.pnlObrigatorioMarg.Location = new System.Drawing.Point(0, 0);
            this.pnlObrigatorioMarg.Name = "pnlObrigatorioMarg";
            this.pnlObrigatorioMarg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlObrigatorioMarg.Size = new System.Drawing.Size(3, 23);
            this.pnlObrigatorioMarg.TabIndex = 0;
            // 
            // pnlObrigatorio
            // 
            this.pnlObrigatorio.BackColor = System.Drawing.Color.Red;
            this.pnlObrigatorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlObrigatorio.Location = new System.Drawing.Point(0, 1);
            this.pnlObrigatorio.Name = "pnlObrigatorio";
            this.pnlObrigatorio.Size = new System.Drawing.Size(3, 21);
            this.pnlObrigatorio.TabIndex = 0;
            // 
            // CRIARComboBoxNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlFundo);
            this.Name = "CRIARComboBoxNew";
            this.Size = new System.Drawing.Size(231, 23);
            this.Load += new System.EventHandler(this.CRIARComboBoxNew_Load);
            this.EnabledChanged += new System.EventHandler(this.CRIARComboBox_EnabledChanged);
            this.ParentChanged += new System.EventHandler(this.CRIARComboBox_ParentChanged);
            this.pnlFundo.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.pnlObrigatorioMarg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFundo;
        protected System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Panel pnlObrigatorioMarg;
        private System.Windows.Forms.ComboBox myComboBox1;
        private System.Windows.Forms.Panel panel2;
        private NorviTro.CRIARButton btnAdicionar;
        private System.Windows.Forms.Panel pnlObrigatorio;
    }
}
