/*
 * A modal notes editor that returns the edited text through Txt. The constructor stores the
 * caller's text and loads it into a multiline box, and a TextChanged handler moves the caret to
 * the end after that load. Concluído copies the box back into Txt and closes with OK. Cancelar
 * closes with Cancel and leaves Txt as it was, so callers should read Txt after checking the
 * result.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using NorviTro;
namespace Orcamentos
{
	/// <summary>
	/// Edits a quote's notes, capped at 1500 characters by the text box.
	/// </summary>
	public class dlgObservacoes : System.Windows.Forms.Form
	{
        /// <summary>
        /// Keeps the initial text unless Concluído is clicked.
        /// </summary>
        public string Txt { get; private set; } 

        public dlgObservacoes(string Txt)
		{
			InitializeComponent();
            // Txt is assigned before the box is filled, so it holds the caller's value until
            // Concluído replaces it.
            this.Txt = Txt;
            // Setting Text here raises TextChanged, which puts the caret at the end of the
            // existing notes.
            this.txtObservacoes.Text = Txt;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		internal NorviTro.CRIARButton btnConcluido;
		internal NorviTro.CRIARButton btnCancelar;
        internal System.Windows.Forms.TextBox txtObservacoes;
        private System.Windows.Forms.Panel pnlBot;

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnConcluido = new NorviTro.CRIARButton();
            this.btnCancelar = new NorviTro.CRIARButton();
            this.txtObservacoes = new System.Windows.Forms.TextBox();
            this.pnlBot = new System.Windows.Forms.Panel();
            this.pnlBot.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.BackColor = System.Drawing.Color.Transparent;
            this.btnConcluido.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConcluido.Id = "5b42848d-1655-46f0-9478-80b3574c88ca";
            this.btnConcluido.Image = null;
            this.btnConcluido.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConcluido.Location = new System.Drawing.Point(0, 3);
            this.btnConcluido.Name = "btnConcluido";
            this.btnConcluido.OPEN = false;
            this.btnConcluido.ScreenTipCaption = "";
            this.btnConcluido.ScreenTipText = "";
            this.btnConcluido.Size = new System.Drawing.Size(72, 23);
            this.btnConcluido.TabIndex = 10;
            this.btnConcluido.TextBtn = "Concluído";
            this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelar.BackColor = System.Drawing.Color.Transparent;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Id = "5b42848d-1655-46f0-9478-80b3574c88ca";
            this.btnCancelar.Image = null;
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(356, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.OPEN = false;
            this.btnCancelar.ScreenTipCaption = "";
            this.btnCancelar.ScreenTipText = "";
            this.btnCancelar.Size = new System.Drawing.Size(72, 23);
            this.btnCancelar.TabIndex = 11;
            this.btnCancelar.TextBtn = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // txtObservacoes
            // 
            this.txtObservacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtObservacoes.Location = new System.Drawing.Point(10, 10);
            this.txtObservacoes.MaxLength = 1500;
            this.txtObservacoes.Multiline = true;
            this.txtObservacoes.Name = "txtObservacoes";
            this.txtObservacoes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtObservacoes.Size = new System.Drawing.Size(428, 226);
            this.txtObservacoes.TabIndex = 12;
            this.txtObservacoes.TextChanged += new System.EventHandler(this.txtObservacoes_TextChanged);
            // 
            // pnlBot
            // 
            this.pnlBot.Controls.Add(this.btnConcluido);
            this.pnlBot.Controls.Add(this.btnCancelar);
            this.pnlBot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBot.Location = new System.Drawing.Point(10, 236);
            this.pnlBot.Name = "pnlBot";
            this.pnlBot.Size = new System.Drawing.Size(428, 32);
            this.pnlBot.TabIndex = 13;
            // 
            // dlgObservacoes
            // 
            this.AcceptButton = this.btnConcluido;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(448, 278);
            this.Controls.Add(this.txtObservacoes);
            this.Controls.Add(this.pnlBot);
            this.Name = "dlgObservacoes";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowIcon = false;
            this.Text = "Observações do orçamento";
            this.pnlBot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private void txtObservacoes_TextChanged(object sender, EventArgs e)
        {
            // A change made while the user is not editing moves the caret to the end and scrolls there,
            // so the latest text stays visible.
            if (this.txtObservacoes.Focused)
                return;
            // For example, with 40 characters of loaded notes, SelectionStart becomes 40, which
            // puts the caret after the last character.
            this.txtObservacoes.SelectionStart = this.txtObservacoes.Text.Length;
            this.txtObservacoes.ScrollToCaret();
        }

        private void btnConcluido_Click(object sender, EventArgs e)
        {
            // This is the only place Txt changes after construction.
            this.Txt = this.txtObservacoes.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Txt is left as it was passed in.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // btnCancelar is also the form's CancelButton, so Escape ends the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
