/*
 * Shows a list of client documents in a read-only grid where the user selects one row, and returns
 * that document's image and extension. The constructor binds the list to the grid. Entering a row
 * enables Concluído, which closes the dialog with OK. Cancelar or Esc closes it with Cancel. After
 * closing, the caller reads ImReturn and Extensao, which give a value only for an OK result with a
 * selected row.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using blCnhSystem;

using NorviTro;

namespace Processos
{
    public class dlgDocsCliente : Form
    {
        #region [ Atributos ]
        public List<LinhaGridDocCliente> _lst;

        private IContainer components;
        private DataGridView dtgDocumentos;
        private CRIARButton btnConcluido;
        private CRIARButton btnCancelar;
        private CRIARLabel lblEscolherDoc;
        private DataGridViewTextBoxColumn clnTipoDoc;
        private DataGridViewImageColumn clnImagem;
        #endregion [ Atributos ]

        #region [ Propriedades ]

        public List<LinhaGridDocCliente> lst
        {
            set
            {
                // Throws when the new value is the same reference as the current one; from the
                // constructor, where _lst starts null, this rejects a null list.
                if (this.lst == value)
                {
                    throw new System.ArgumentException("A lista de documentos não pode ser nula");
                }

                _lst = value;
            }
            get { return _lst; }
        }

        public Image ImReturn
        {
            get 
            {
                // The grid is bound directly to the list, so a selected row's index is taken as
                // the index of its item in that list.
                if (this.DialogResult == System.Windows.Forms.DialogResult.OK && dtgDocumentos.SelectedRows.Count > 0)
                {
                    return ((List<LinhaGridDocCliente>)dtgDocumentos.DataSource)[dtgDocumentos.SelectedRows[0].Index].ImgDoc;
                }

                return null;
            }
        }

        public string Extensao
        {
            get
            {
                if (this.DialogResult == System.Windows.Forms.DialogResult.OK && dtgDocumentos.SelectedRows.Count > 0)
                {
                    return ((List<LinhaGridDocCliente>)dtgDocumentos.DataSource)[dtgDocumentos.SelectedRows[0].Index].Extensao;
                }

                return string.Empty;
            }
        }

        #endregion [ Propriedades ]

        #region [ Construtores ]
        public dlgDocsCliente(List<LinhaGridDocCliente> lst)
        {
            InitializeComponent();

            // Set before binding so that only the two designer columns, bound to TpDoc and ImgDoc,
            // are shown.
            dtgDocumentos.AutoGenerateColumns = false;
            this.lst = lst;
            dtgDocumentos.DataSource = lst;
        }
        #endregion [ Construtores ]

        #region [ Eventos ]

        private void dtgDocumentos_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Concluído starts disabled and is enabled only once a row is entered in a non-empty
            // grid.
            btnConcluido.Enabled = dtgDocumentos.Rows.Count > 0;
        }

        private void btnConcluido_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        #endregion [ Eventos ]

        #region [ Designer ]

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dtgDocumentos = new DataGridView();
            this.clnTipoDoc = new DataGridViewTextBoxColumn();
            this.clnImagem = new DataGridViewImageColumn();
            this.btnConcluido = new CRIARButton();
            this.btnCancelar = new CRIARButton();
            this.lblEscolherDoc = new CRIARLabel();
            ((ISupportInitialize)this.dtgDocumentos).BeginInit();
            this.SuspendLayout();
            // 
            // dtgDocumentos
            // 
            this.dtgDocumentos.AllowUserToAddRows = false;
            this.dtgDocumentos.AllowUserToDeleteRows = false;
            this.dtgDocumentos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgDocumentos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgDocumentos.Columns.AddRange(new DataGridViewColumn[] { this.clnTipoDoc, this.clnImagem });
            this.dtgDocumentos.Location = new Point(9, 28);
            this.dtgDocumentos.MultiSelect = false;
            this.dtgDocumentos.Name = "dtgDocumentos";
            this.dtgDocumentos.ReadOnly = true;
            this.dtgDocumentos.RowHeadersVisible = false;
            this.dtgDocumentos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtgDocumentos.Size = new Size(559, 177);
            this.dtgDocumentos.TabIndex = 0;
            this.dtgDocumentos.RowEnter += new DataGridViewCellEventHandler(this.dtgDocumentos_RowEnter);
            // 
            // clnTipoDoc
            // 
            this.clnTipoDoc.DataPropertyName = "TpDoc";
            this.clnTipoDoc.HeaderText = "Tipo de documento";
            this.clnTipoDoc.Name = "clnTipoDoc";
            this.clnTipoDoc.ReadOnly = true;
            // 
            // clnImagem
            // 
            this.clnImagem.DataPropertyName = "ImgDoc";
            this.clnImagem.HeaderText = "Imagem do documento";
            this.clnImagem.ImageLayout = DataGridViewImageCellLayout.Stretch;
            this.clnImagem.Name = "clnImagem";
            this.clnImagem.ReadOnly = true;
            this.clnImagem.Resizable = DataGridViewTriState.True;
            this.clnImagem.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // btnConcluido
            // 
            this.btnConcluido.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnConcluido.Enabled = false;
            this.btnConcluido.Id = "800008b4-882b-4c17-bea9-504b7440d6a7";
            this.btnConcluido.Location = new Point(9, 217);
            this.btnConcluido.Name = "btnConcluido";
            this.btnConcluido.Size = new Size(75, 23);
            this.btnConcluido.TabIndex = 1;
            this.btnConcluido.Text = "Concluído";
            this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Id = "b3e104d5-9074-49fe-a532-d5124b622f51";
            this.btnCancelar.Location = new Point(493, 217);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(75, 23);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblEscolherDoc
            // 
            this.lblEscolherDoc.ForeColor = Color.Black;
            this.lblEscolherDoc.Id = "7dc8f566-201a-4d0d-aa90-a2d7fa5f863c";
            this.lblEscolherDoc.Location = new Point(9, 9);
            this.lblEscolherDoc.Name = "lblEscolherDoc";
            this.lblEscolherDoc.Size = new Size(147, 13);
            this.lblEscolherDoc.TabIndex = 4;
            this.lblEscolherDoc.Text = "Escolha um documento na lista";
            // 
            // dlgDocsCliente
            // 
            this.AcceptButton = this.btnConcluido;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(577, 249);
            this.Controls.Add(this.lblEscolherDoc);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnConcluido);
            this.Controls.Add(this.dtgDocumentos);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgDocsCliente";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Documentos do aluno";
            ((ISupportInitialize)this.dtgDocumentos).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion [ Designer ]
    }
}
