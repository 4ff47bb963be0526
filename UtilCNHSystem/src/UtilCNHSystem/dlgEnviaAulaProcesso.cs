/*
 * Lists the clients whose lessons belong to one id_mapa_aula and lets the user tick rows to assign
 * those lessons to a process. The id given to the constructor is kept in a field, and Load fills
 * the grid from it. The Concluído button asks for confirmation, then saves each ticked row's
 * lesson record with that row's process id, and finally reloads the grid. Hidden grid columns
 * carry the two ids that this save needs.
 */
using System.Data.SqlClient;
using BLBase;
using blCnhSystem;
using BaseForm;
using Dialogos;

namespace UtilCNHSystem
{
    public class dlgEnviaAulaProcesso : dlgBase
    {
        /// <summary>
        /// Set in the constructor before InitializeComponent; every grid load queries by this
        /// value.
        /// </summary>
        int id_mapa_aula = 0;
        internal System.Windows.Forms.DataGridView dgvClientes;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnNumeroProcesso;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnDescricao;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clnCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnIdProcessos;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnIdAulasAlunos;
        /// <summary>
        /// Componente que envia aula(s) para processo(s)
        /// </summary>
        /// <param name="_id_mapa_aula">ID do mapa_aula em que as aulas foram feitas</param>
        public dlgEnviaAulaProcesso(int _id_mapa_aula)
        {
            id_mapa_aula = _id_mapa_aula;
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void dlgEnviaAulaProcesso_Load(object sender, System.EventArgs e)
        {
            CarregaGrid();
        }

        void CarregaGrid()
        {
            AulasAlunosControl aac = new AulasAlunosControl();
            // Rebinding regenerates the rows, which also drops any ticks the user had made in the
            // unbound checkbox column.
            dgvClientes.DataSource = aac.GetClientesByIdMapaAula(id_mapa_aula);
        }

        void UtilizaAula()
        {
            if (Dialogos.DialogosCl.Show("Confirma a utilização da(s) aula(s) marcada(s)?", "Alerta",System.Drawing.Color.LightGray, 0, this) == System.Windows.Forms.DialogResult.Yes)
            {
                foreach (System.Windows.Forms.DataGridViewRow item in dgvClientes.Rows)
                {
                    // An unbound checkbox cell stays null until the user touches it, so a null
                    // value counts as unticked.
                    if (item.Cells["clnCheck"].Value != null && (bool)(item.Cells["clnCheck"].Value))
                    {
                        AulasAlunosControl _aac = new AulasAlunosControl();
                        // Reads the lesson record by the hidden id_aulas_alunos value, sets its
                        // process id from the hidden id_processos value and writes it back;
                        // int.Parse throws if either cell is empty.
                        var aula_aluno = _aac.GetAulasAlunosByIdAulas(int.Parse(item.Cells["clnIdAulasAlunos"].Value.ToString()));
                        aula_aluno.IDProcessos = int.Parse(item.Cells["clnIdProcessos"].Value.ToString());
                        _aac.write(aula_aluno);
                    }
                }
            }
            // Runs whether or not the user confirmed, so the grid shows the stored state
            // afterwards.
            CarregaGrid();
        }
        private void btnConcluido_Click(object sender, System.EventArgs e)
        {
            UtilizaAula();
        }

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgEnviaAulaProcesso));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvClientes = new System.Windows.Forms.DataGridView();
            this.clnNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnNumeroProcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clnIdProcessos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnIdAulasAlunos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTopo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClientes)).BeginInit();
            this.SuspendLayout();
            // 
            // btnConcluido
            // 
            this.btnConcluido.Image = ((System.Drawing.Image)(resources.GetObject("btnConcluido.Image")));
            this.btnConcluido.Location = new System.Drawing.Point(9, 191);
            this.btnConcluido.Click += new System.EventHandler(this.btnConcluido_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(355, 191);
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // pnlTopo
            // 
            this.pnlTopo.Size = new System.Drawing.Size(450, 23);
            // 
            // dgvClientes
            // 
            this.dgvClientes.AllowUserToAddRows = false;
            this.dgvClientes.AllowUserToDeleteRows = false;
            this.dgvClientes.AllowUserToResizeColumns = false;
            this.dgvClientes.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvClientes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvClientes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvClientes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvClientes.ColumnHeadersHeight = 20;
            this.dgvClientes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvClientes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnNome,
            this.clnNumeroProcesso,
            this.clnDescricao,
            this.clnCheck,
            this.clnIdProcessos,
            this.clnIdAulasAlunos});
            this.dgvClientes.Location = new System.Drawing.Point(0, 29);
            this.dgvClientes.MultiSelect = false;
            this.dgvClientes.Name = "dgvClientes";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvClientes.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvClientes.RowHeadersVisible = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvClientes.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvClientes.RowTemplate.Height = 20;
            this.dgvClientes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvClientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClientes.Size = new System.Drawing.Size(450, 157);
            this.dgvClientes.TabIndex = 6;
            // 
            // clnNome
            // 
            this.clnNome.DataPropertyName = "Nome";
            this.clnNome.FillWeight = 10.88082F;
            this.clnNome.HeaderText = "Nome";
            this.clnNome.MinimumWidth = 180;
            this.clnNome.Name = "clnNome";
            this.clnNome.ReadOnly = true;
            // 
            // clnNumeroProcesso
            // 
            this.clnNumeroProcesso.DataPropertyName = "numero_processo";
            this.clnNumeroProcesso.FillWeight = 1F;
            this.clnNumeroProcesso.HeaderText = "Número processo";
            this.clnNumeroProcesso.MinimumWidth = 100;
            this.clnNumeroProcesso.Name = "clnNumeroProcesso";
            this.clnNumeroProcesso.ReadOnly = true;
            // 
            // clnDescricao
            // 
            this.clnDescricao.DataPropertyName = "descricao";
            this.clnDescricao.FillWeight = 142.9015F;
            this.clnDescricao.HeaderText = "Descrição";
            this.clnDescricao.Name = "clnDescricao";
            this.clnDescricao.ReadOnly = true;
            // 
            // clnCheck
            // 
            this.clnCheck.FillWeight = 10.93045F;
            this.clnCheck.HeaderText = "Utilizar";
            this.clnCheck.MinimumWidth = 45;
            this.clnCheck.Name = "clnCheck";
            // 
            // clnIdProcessos
            // 
            this.clnIdProcessos.DataPropertyName = "id_processos";
            this.clnIdProcessos.HeaderText = "IdProcessos";
            this.clnIdProcessos.Name = "clnIdProcessos";
            this.clnIdProcessos.Visible = false;
            // 
            // clnIdAulasAlunos
            // 
            this.clnIdAulasAlunos.DataPropertyName = "id_aulas_alunos";
            this.clnIdAulasAlunos.HeaderText = "IdAulasAlunos";
            this.clnIdAulasAlunos.Name = "clnIdAulasAlunos";
            this.clnIdAulasAlunos.Visible = false;
            // 
            // dlgEnviaAulaProcesso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(450, 221);
            this.Controls.Add(this.dgvClientes);
            this.Name = "dlgEnviaAulaProcesso";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Envia aula para processo";
            this.Load += new System.EventHandler(this.dlgEnviaAulaProcesso_Load);
            this.Controls.SetChildIndex(this.btnConcluido, 0);
            this.Controls.SetChildIndex(this.btnCancelar, 0);
            this.Controls.SetChildIndex(this.pnlTopo, 0);
            this.Controls.SetChildIndex(this.dgvClientes, 0);
            this.pnlTopo.ResumeLayout(false);
            this.pnlTopo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClientes)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
