namespace RelRecibo
{
  partial class dlgInformacao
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
      this.btnFechar = new System.Windows.Forms.Button();
      this.pctInf = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pctInf)).BeginInit();
      this.SuspendLayout();
      // 
      // btnFechar
      // 
      this.btnFechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnFechar.Location = new System.Drawing.Point( 197,  346);
      this.btnFechar.Name = "btnFechar";
      this.btnFechar.Size = new System.Drawing.Size( 75,  23);
      this.btnFechar.TabIndex = 0;
      this.btnFechar.Text = "Fechar";
      this.btnFechar.UseVisualStyleBackColor = true;
      this.btnFechar.Click += new System.EventHandler(this.btnFechar_Click);
      // 
      // pctInf
      // 
      this.pctInf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pctInf.Location = new System.Drawing.Point( 13,  13);
      this.pctInf.Name = "pctInf";
      this.pctInf.Size = new System.Drawing.Size( 259,  327);
      this.pctInf.TabIndex = 1;
      this.pctInf.TabStop = false;
      // 
      // dlgInformacao
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F,  13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 284,  381);
      this.Controls.Add(this.pctInf);
      this.Controls.Add(this.btnFechar);
      this.MaximizeBox = false;
      this.Name = "dlgInformacao";
      this.ShowIcon = false;
      this.Load += new System.EventHandler(this.dlgInformacao_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pctInf)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btnFechar;
    private System.Windows.Forms.PictureBox pctInf;
  }
}
