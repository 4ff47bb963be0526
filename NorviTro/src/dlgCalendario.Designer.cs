namespace NorviTro
{
    partial class dlgCalendario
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.clnPadrao = new System.Windows.Forms.MonthCalendar();
            this.btnFechar = new CRIARButton();
            this.btnHoje = new CRIARButton();
            this.SuspendLayout();
            // 
            // clnPadrao
            // 
            this.clnPadrao.Dock = System.Windows.Forms.DockStyle.Top;
            this.clnPadrao.Location = new System.Drawing.Point(0, 0);
            this.clnPadrao.MaxSelectionCount = 1;
            this.clnPadrao.Name = "clnPadrao";
            this.clnPadrao.TabIndex = 0;
            this.clnPadrao.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.clnPadrao_DateSelected);
            // 
            // btnFechar
            // 
            this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFechar.BackColor = System.Drawing.Color.Transparent;
            this.btnFechar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFechar.Id = null;
            this.btnFechar.Image = null;
            this.btnFechar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFechar.Location = new System.Drawing.Point(167, 163);
            this.btnFechar.Name = "btnFechar";
            this.btnFechar.OPEN = false;
            this.btnFechar.ScreenTipCaption = "";
            this.btnFechar.ScreenTipText = "";
            this.btnFechar.Size = new System.Drawing.Size(60, 21);
            this.btnFechar.TabIndex = 2;
            this.btnFechar.TextBtn = "Fechar";
            this.btnFechar.Click += new System.EventHandler(this.clnPadrao_NoneButtonClick);
            // 
            // btnHoje
            // 
            this.btnHoje.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHoje.BackColor = System.Drawing.Color.Transparent;
            this.btnHoje.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHoje.Id = null;
            this.btnHoje.Image = null;
            this.btnHoje.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHoje.Location = new System.Drawing.Point(0, 163);
            this.btnHoje.Name = "btnHoje";
            this.btnHoje.OPEN = false;
            this.btnHoje.ScreenTipCaption = "";
            this.btnHoje.ScreenTipText = "";
            this.btnHoje.Size = new System.Drawing.Size(60, 21);
            this.btnHoje.TabIndex = 1;
            this.btnHoje.TextBtn = "Hoje";
            this.btnHoje.Click += new System.EventHandler(this.btnHoje_Click);
            // 
            // dlgCalendario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(229, 186);
            this.ControlBox = false;
            this.Controls.Add(this.btnFechar);
            this.Controls.Add(this.btnHoje);
            this.Controls.Add(this.clnPadrao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "dlgCalendario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Calendário";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dlgCalendario_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MonthCalendar clnPadrao;
        private CRIARButton btnHoje;
        private CRIARButton btnFechar;
    }
}
