namespace NorviTro
{
    partial class CRIARMaskEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRIARMaskEdit));
            this.pnlFundo = new System.Windows.Forms.Panel();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.myMaskEdit1 = new System.Windows.Forms.MaskedTextBox();
            this.btnCalendar = new System.Windows.Forms.Button();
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
            this.pnlFundo.Controls.Add(this.pnlObrigatorioMarg);
            this.pnlFundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFundo.ForeColor = System.Drawing.Color.Transparent;
            this.pnlFundo.Location = new System.Drawing.Point(0, 0);
            this.pnlFundo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFundo.Name = "pnlFundo";
            this.pnlFundo.Size = new System.Drawing.Size(150, 22);
            this.pnlFundo.TabIndex = 1;
            // 
            // pnlControl
            // 
            this.pnlControl.BackColor = System.Drawing.Color.Transparent;
            this.pnlControl.Controls.Add(this.myMaskEdit1);
            this.pnlControl.Controls.Add(this.btnCalendar);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.ForeColor = System.Drawing.Color.Black;
            this.pnlControl.Location = new System.Drawing.Point(3, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Padding = new System.Windows.Forms.Padding(1);
            this.pnlControl.Size = new System.Drawing.Size(147, 22);
            this.pnlControl.TabIndex = 1;
            // 
            // myMaskEdit1
            // 
            this.myMaskEdit1.BackColor = System.Drawing.Color.White;
            this.myMaskEdit1.Culture = new System.Globalization.CultureInfo("en-US");
            this.myMaskEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myMaskEdit1.Location = new System.Drawing.Point(1, 1);
            this.myMaskEdit1.Name = "myMaskEdit1";
            this.myMaskEdit1.Size = new System.Drawing.Size(124, 20);
            this.myMaskEdit1.TabIndex = 0;
            this.myMaskEdit1.TextChanged += new System.EventHandler(this.maskedTextBox1_TextChanged);
            this.myMaskEdit1.Enter += new System.EventHandler(this.myMaskEdit1_Enter);
            this.myMaskEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.myMaskEdit1_KeyDown);
            this.myMaskEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.myMaskEdit1_KeyPress);
            this.myMaskEdit1.Leave += new System.EventHandler(this.myMaskEdit1_Leave);
            this.myMaskEdit1.MouseEnter += new System.EventHandler(this.myMaskEdit1_MouseEnter);
            this.myMaskEdit1.MouseLeave += new System.EventHandler(this.myMaskEdit1_MouseLeave);
            this.myMaskEdit1.Validated += new System.EventHandler(this.myMaskEdit1_Validated);
            // 
            // btnCalendar
            // 
            this.btnCalendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCalendar.BackgroundImage")));
            this.btnCalendar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCalendar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalendar.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCalendar.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCalendar.FlatAppearance.BorderSize = 0;
            this.btnCalendar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCalendar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCalendar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalendar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCalendar.Location = new System.Drawing.Point(125, 1);
            this.btnCalendar.Name = "btnCalendar";
            this.btnCalendar.Size = new System.Drawing.Size(21, 20);
            this.btnCalendar.TabIndex = 7;
            this.btnCalendar.TabStop = false;
            this.btnCalendar.UseVisualStyleBackColor = true;
            this.btnCalendar.Click += new System.EventHandler(this.btnCalendar_Click);
            // 
            // pnlObrigatorioMarg
            // 
            this.pnlObrigatorioMarg.BackColor = System.Drawing.Color.Transparent;
            this.pnlObrigatorioMarg.Controls.Add(this.pnlObrigatorio);
            this.pnlObrigatorioMarg.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlObrigatorioMarg.ForeColor = System.Drawing.Color.Red;
            this.pnlObrigatorioMarg.Location = new System.Drawing.Point(0, 0);
            this.pnlObrigatorioMarg.Margin = new System.Windows.Forms.Padding(0);
            this.pnlObrigatorioMarg.Name = "pnlObrigatorioMarg";
            this.pnlObrigatorioMarg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.pnlObrigatorioMarg.Size = new System.Drawing.Size(3, 22);
            this.pnlObrigatorioMarg.TabIndex = 0;
            // 
            // pnlObrigatorio
            // 
            this.pnlObrigatorio.BackColor = System.Drawing.Color.Red;
            this.pnlObrigatorio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlObrigatorio.Location = new System.Drawing.Point(0, 1);
            this.pnlObrigatorio.Margin = new System.Windows.Forms.Padding(0);
            this.pnlObrigatorio.Name = "pnlObrigatorio";
            this.pnlObrigatorio.Size = new System.Drawing.Size(3, 20);
            this.pnlObrigatorio.TabIndex = 0;
            // 
            // CRIARMaskEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlFundo);
            this.Name = "CRIARMaskEdit";
            this.Size = new System.Drawing.Size(150, 22);
            this.EnabledChanged += new System.EventHandler(this.CRIARMaskEdit_EnabledChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CRIARMaskEdit_KeyPress);
            this.ParentChanged += new System.EventHandler(this.CRIARMaskEdit_ParentChanged);
            this.pnlFundo.ResumeLayout(false);
            this.pnlControl.ResumeLayout(false);
            this.pnlControl.PerformLayout();
            this.pnlObrigatorioMarg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFundo;
        protected System.Windows.Forms.Panel pnlControl;
        private System.Windows.Forms.MaskedTextBox myMaskEdit1;
        private System.Windows.Forms.Panel pnlObrigatorioMarg;
        internal System.Windows.Forms.Button btnCalendar;
        private System.Windows.Forms.Panel pnlObrigatorio;
    }
}
