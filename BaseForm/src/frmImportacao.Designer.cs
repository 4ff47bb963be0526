using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLBase;

namespace BaseForm
{
    partial class frmImportacao<T>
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
            this.panelErros = new System.Windows.Forms.Panel();
            this.lstErros = new System.Windows.Forms.ListView();
            this.panelDados = new System.Windows.Forms.Panel();
            this.dtgLote = new System.Windows.Forms.DataGridView();
            this.txtCaminho = new Elegant.Ui.TextBox();
            this.btnProcurar = new Elegant.Ui.Button();
            this.btnCarregar = new Elegant.Ui.Button();
            this.btnImportar = new Elegant.Ui.Button();
            this.panelErros.SuspendLayout();
            this.panelDados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgLote)).BeginInit();
            this.SuspendLayout();
            // 
            // panelErros
            // 
            this.panelErros.Controls.Add(this.lstErros);
            this.panelErros.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelErros.Location = new System.Drawing.Point(0, 40);
            this.panelErros.Name = "panelErros";
            this.panelErros.Size = new System.Drawing.Size(520, 120);
            this.panelErros.TabIndex = 17;
            this.panelErros.Visible = false;
            // 
            // lstErros
            // 
            this.lstErros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstErros.Location = new System.Drawing.Point(0, 0);
            this.lstErros.Name = "lstErros";
            this.lstErros.Size = new System.Drawing.Size(520, 120);
            this.lstErros.TabIndex = 0;
            this.lstErros.UseCompatibleStateImageBehavior = false;
            this.lstErros.View = System.Windows.Forms.View.List;
            // 
            // panelDados
            // 
            this.panelDados.Controls.Add(this.dtgLote);
            this.panelDados.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDados.Location = new System.Drawing.Point(0, 160);
            this.panelDados.Name = "panelDados";
            this.panelDados.Size = new System.Drawing.Size(520, 162);
            this.panelDados.TabIndex = 18;
            this.panelDados.Visible = false;
            // 
            // dtgLote
            // 
            this.dtgLote.AllowUserToAddRows = false;
            this.dtgLote.AllowUserToDeleteRows = false;
            this.dtgLote.AllowUserToResizeRows = false;
            this.dtgLote.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgLote.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgLote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgLote.Location = new System.Drawing.Point(0, 0);
            this.dtgLote.Name = "dtgLote";
            this.dtgLote.ReadOnly = true;
            this.dtgLote.Size = new System.Drawing.Size(520, 162);
            this.dtgLote.TabIndex = 6;
            // 
            // txtCaminho
            // 
            ((Elegant.Ui.InputControlWithLabel)(this.txtCaminho)).Id = "325a8b63-bb02-491b-8b6c-aa183a65afef";
            this.txtCaminho.Location = new System.Drawing.Point(4, 12);
            this.txtCaminho.Name = "txtCaminho";
            this.txtCaminho.Size = new System.Drawing.Size(311, 21);
            this.txtCaminho.TabIndex = 19;
            ((Elegant.Ui.InputControlWithLabel)(this.txtCaminho)).TextEditorWidth = 305;
            // 
            // btnProcurar
            // 
            ((Elegant.Ui.Button)(this.btnProcurar)).Id = "08b00ce1-5cbc-47c2-8e25-e9aa62f147a7";
            this.btnProcurar.Location = new System.Drawing.Point(321, 12);
            this.btnProcurar.Name = "btnProcurar";
            this.btnProcurar.Size = new System.Drawing.Size(25, 21);
            this.btnProcurar.TabIndex = 20;
            this.btnProcurar.Text = "...";
            this.btnProcurar.Click += new System.EventHandler(this.btnProcurar_Click);
            // 
            // btnCarregar
            // 
            ((Elegant.Ui.Button)(this.btnCarregar)).Id = "70196d1b-3379-44c9-95ed-5b1075fbb788";
            this.btnCarregar.Location = new System.Drawing.Point(353, 12);
            this.btnCarregar.Name = "btnCarregar";
            this.btnCarregar.Size = new System.Drawing.Size(75, 21);
            this.btnCarregar.TabIndex = 21;
            this.btnCarregar.Text = "Carregar";
            this.btnCarregar.Click += new System.EventHandler(this.btnCarregar_Click);
            // 
            // btnImportar
            // 
            this.btnImportar.Enabled = false;
            ((Elegant.Ui.Button)(this.btnImportar)).Id = "6f74a7a4-f072-45f8-bbbd-024bccc4fa96";
            this.btnImportar.Location = new System.Drawing.Point(435, 12);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(75, 21);
            this.btnImportar.TabIndex = 23;
            this.btnImportar.Text = "Importar";
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            // 
            // frmImportacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ClientSize = new System.Drawing.Size(520, 322);
            this.Controls.Add(this.btnImportar);
            this.Controls.Add(this.btnCarregar);
            this.Controls.Add(this.btnProcurar);
            this.Controls.Add(this.txtCaminho);
            this.Controls.Add(this.panelErros);
            this.Controls.Add(this.panelDados);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportacao";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importação";
            this.panelErros.ResumeLayout(false);
            this.panelDados.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgLote)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Panel panelErros;
        private ListView lstErros;
        private Panel panelDados;
        private DataGridView dtgLote;
        private Elegant.Ui.TextBox txtCaminho;
        private Elegant.Ui.Button btnProcurar;
        private Elegant.Ui.Button btnCarregar;
        private Elegant.Ui.Button btnImportar;
    }
}
