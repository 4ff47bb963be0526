/*
 * Dialog that parses a text file into a List of T with Textualizavel<T>.Destextualizar and hands
 * it back. Procurar picks a .txt file and builds grid columns from T's properties, Carregar reads
 * and parses the file and shows either the errors or the grid, and Importar sets importar and
 * closes. The caller checks importar after the dialog closes and then calls GetLista.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BLBase;
using System.Reflection;

namespace BaseForm
{
    public partial class frmImportacao<T> : Form
    {
        private T objTextualizavel;

        private string _arquivo = String.Empty;

        private List<T> lista;
        public bool importar = false;

        public frmImportacao()
        {
            // T needs a public parameterless constructor; this instance is used only for its
            // runtime type's properties when building columns.
            objTextualizavel = Activator.CreateInstance<T>();
            InitializeComponent();
        }

        private void btnProcurar_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            panelErros.Visible = panelDados.Visible = false;
            dialog.Title = "Abrir";
            dialog.FileName = "";

            // Choosing a new file always requires Carregar again before Importar is enabled.
            this.btnImportar.Enabled = false;

            dialog.Filter = "Arquivos Textos (*.txt)|*.txt";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                _arquivo = this.txtCaminho.Text = dialog.FileName;
                MontaGrid();
            }
        }

        protected void MontaGrid()
        {
            dtgLote.DataSource = null;
            dtgLote.Columns.Clear();
            dtgLote.Rows.Clear();

            // Each column binds by DataPropertyName, so assigning lista later fills the cells with
            // matching property values.
            foreach (PropertyInfo info in objTextualizavel.GetType().GetProperties())
            {
                DataGridViewTextBoxColumn cln = new DataGridViewTextBoxColumn();
                cln.HeaderText = Textualizavel<PropertyInfo>.GetNomePropriedade(info);
                cln.Name = "cln" + info.Name;
                cln.DataPropertyName = info.Name;
                cln.SortMode = DataGridViewColumnSortMode.Automatic;

                dtgLote.Columns.AddRange(new DataGridViewColumn[] { cln });
            }
        }

        private void btnCarregar_Click(object sender, EventArgs e)
        {
            if (_arquivo == "")
            {
                MessageBox.Show("Escolha um arquivo para importar", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            StreamReader reader = new StreamReader(_arquivo);
            // Newlines are removed and the text is split on carriage return, so "a\r\nb\r\n" gives
            // {"a","b",""}, trailing empty entry included.
            string[] _vetor = reader.ReadToEnd().Replace("\n", "").Split('\r');
            this.lstErros.Clear();
            reader.Dispose();

            List<string> _erros = new List<string>();
            this.lista = Textualizavel<T>.Destextualizar(_vetor, out _erros);

            // Any single error blocks the whole import.
            if (_erros.Count > 0)
            {
                foreach (String item in _erros)
                    this.lstErros.Items.Add(item);

                this.panelErros.Visible = true;
                this.panelDados.Visible = false;
                this.btnImportar.Enabled = false;
                return;
            }

            this.btnImportar.Enabled = true;
            this.dtgLote.DataSource = this.lista;
            this.panelDados.Visible = true;
            this.panelErros.Visible = false;
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            this.importar = true;
            this.Close();
        }

        public List<T> GetLista()
        {
            // Null before Carregar runs.
            return lista;
        }
    }
}
