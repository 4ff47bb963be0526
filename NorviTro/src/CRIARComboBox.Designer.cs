namespace NorviTro
{
    partial class CRIARComboBox
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlFundo;
        protected System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.Panel pnlObrigatorioMarg;
        private System.Windows.Forms.ComboBox myComboBox1;
        private System.Windows.Forms.Panel pnlObrigatorio;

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
            this.pnlFundo = new System.Windows.Forms.Panel();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.myComboBox1 = new System.Windows.Forms.ComboBox();
            this.pnlObrigatorioMarg = new System.Windows.Forms.Panel();
            this.pnlObrigatorio = new System.Windows.Forms.Panel();
            this.pnlFundo.SuspendLayout();
            this.pnlControl.SuspendLayout();
            this.pnlObrigatorioMarg.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFundo
            // 
            this.pnlFundo.BackColor = System.Drawing.Color.Transparent;
            this.pnlFundo.Controls.Add(this.pnlControl);
            this.pnlFundo.Controls.Add(this.pnlObrigatorioMarg);
            this.pnlFundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFundo.Location = new System.Drawing.Point(0, 0);
            this.pnlFundo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFundo.Name = "pnlFundo";
            this.pnlFundo.Size = new System.Drawing.Size(225, 23);
            this.pnlFundo.TabIndex = 1;
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = System.Drawing.Color.Transparent;
            this.pnlControl.Controls.Add(this.myComboBox1);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(3, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Padding = new System.Windows.Forms.Padding(1);
            this.pnlControl.Size = new System.Drawing.Size(222, 23);
            this.pnlControl.TabIndex = 1;
            // 
            // myComboBox1
            // 
            this.myComboBox1.BackColor = System.Drawing.Color.White;
            this.myComboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myComboBox1.Location = new System.Drawing.Point(1, 1);
            this.myComboBox1.Name = "myComboBox1";
            this.myComboBox1.Size = new System.Drawing.Size(220, 21);
            this.myComboBox1.TabIndex = 0;
            this.myComboBox1.SelectedIndexChanged += new System.EventHandler(this.myComboBox1_SelectedIndexChanged);
            this.myComboBox1.MouseEnter += new System.EventHandler(this.myComboBox1_MouseEnter);
            this.myComboBox1.MouseLeave += new System.EventHandler(this.myComboBox1_MouseLeave);
            // 
            // pnlObrigatorioMarg
            // 
            this.pnlObrigatorioMarg.BackColor = System.Drawing.Color.Transparent;
            this.pnlObrigatorioMarg.Controls.Add(this.pnlObrigatorio);
            this.pnlObrigatorioMarg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlObrigatorioMarg.ForeColor = System.Drawing.Color.Black;
            this.pnlObrigatorioMarg.Location = new System.Drawing.Point(0, 0);
            this.pnlObrigatorioMarg.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlObrigatorioMarg.Name = "pnlObrigatorioMarg";
            this.pnlObrigatorioMarg.Size = new System.Drawing.Size(3, 23);
            this.pnlObrigatorioMarg.TabIndex = 0;
            // 
            // pnlObrigatorio
            // 
            this.pnlObrigatorio.BackColor = System.Drawing.Color.Red;
            this.pnlObrigatorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlObrigatorio.ForeColor = System.Drawing.Color.Black;
            this.pnlObrigatorio.Location = new System.Drawing.Point(0, 0);
            this.pnlObrigatorio.Name = "pnlObrigatorio";
            this.pnlObrigatorio.Size = new System.Drawing.Size(3, 23);
            this.pnlObrigatorio.TabIndex = 0;
            // 
            // CRIARComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlFundo);
            this.Name = "CRIARComboBox";
            this.Size = new System.Drawing.Size(225, 23);
            this.EnabledChanged += new System.EventHandler(this.CRIARComboBox_EnabledChanged);
            this.ParentChanged += new System.EventHandler(this.CRIARComboBox_ParentChanged);
            this.pnlFundo.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.pnlObrigatorioMarg.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
