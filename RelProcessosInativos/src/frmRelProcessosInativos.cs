/*
 * Lists the logged-in user's cases whose last change falls on or before a date typed in the mask,
 * lets the user tick rows and mark those cases inactive, and passes printing to a report
 * controller. Consultar runs a parameterised query on a view and binds the resulting table to the
 * grid. The inactivate handler reads the ticked rows, loads each case through ProcessoControl,
 * asks for confirmation, writes each one, then calls Consultar again. The preview button is
 * enabled by the query button, and the grid's column order is shared state that the inactivate
 * handler depends on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseForm;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using NorviTro;
using dbBase;
using Dialogos;
using MenuBase;
using PrintCnhSystem;
using System.ComponentModel;
using Util;
using blCnhSystem;

namespace RelProcessosInativos
{
    /// <summary>
    /// Marks this screen as a report form for the base menu and permission framework.
    /// </summary>
    [Util.Annotations.ExtendedProperties("RLPRIN", false, false, false, true)]
    public class frmRelProcessosInativos : PrintCnhSystem.frmRelatorioBase
    {
        #region Atributos
        private IContainer components;

        /// <summary>
        /// Columns bind to the query result by DataPropertyName. Column 0 is unbound, so its ticks
        /// live only in the grid.
        /// </summary>
        internal System.Windows.Forms.DataGridView dtgProcessos;
        /// <summary>
        /// Its text is the cutoff date passed to Consultar. The mask is 99/99/9999 with an en-US
        /// culture.
        /// </summary>
        internal CRIARMaskEdit mskInativoDesde;
        private CRIARLabel lblDesde;
        internal CRIARButton btnConsultar;
        internal CRIARButton btnInativarProcesso;
        /// <summary>
        /// Unbound checkbox column. Replacing the grid's DataSource discards every tick.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn clnSelecione;
        /// <summary>
        /// Hidden, so it holds the row's user id without showing it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clnIdUsuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnImagem;
        /// <summary>
        /// Shows the case number (id_processos) under the "Número Processo" header.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clnNomeInstrutor;
        /// <summary>
        /// Shows data_alteracao, the value that the query filters and sorts on.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clnNumRegistro;
        /// <summary>
        /// Shows data_proc, the case's own date, which takes no part in the filter.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn clnDataProcesso;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnServico;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn clnTelefone;
        #endregion Atributos

        #region Construtores
        /// <summary>
        /// Designer-built form. Column order in the grid is relied on by index in
        /// btnInativarProcesso_Click.
        /// </summary>
        public frmRelProcessosInativos()
        {
            // Builds the nine grid columns in a fixed order and wires the Load and button Click
            // handlers.
            InitializeComponent();
        }
        #endregion Construtores

        #region Overrides
        /// <summary>
        /// Binds this form to its report controller, which reads mskInativoDesde and the grid when
        /// printing.
        /// </summary>
        public override void AtribuiRelControl()
        {
            RelControl = new frmRelProcessosInativosControl(this, "Relatório de Processos Inativos", new RelProcessosInativos());
        }
        #endregion Overrides

        #region Eventos
        /// <summary>
        /// Action do Form
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void frmRelProcessosInativos_Load(object sender, EventArgs e)
        { }

        /// <summary>
        /// Action do botao consultar. Usa a data atual
        /// caso esteja em branco o campo Inativo Desde.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void btnConsultar_Click(object sender, EventArgs e)
        {
            // The preview button stays disabled until a query has filled the grid at least once.
            this.Consultar();

            this.btnVisualizar.Enabled = true;
        }
		
        /// <summary>
        /// Loads into the grid the current user's cases whose last change is on or before the
        /// chosen date, oldest change first. Each call replaces the grid's data source, so any
        /// ticked boxes are cleared.
        /// </summary>
        private void Consultar()
        { 
            IMyCommand myC;

            // The SQL names @id_usuarios and @data_hora must match the parameter names added
            // below, or the command will not bind them.
            myC = dbUtil.GetMyCommand(@"select *
                        from processos_inativos_vw
                        where  	                    
                            id_usuarios = @id_usuarios
                        having data_alteracao <= @data_hora
                        order by data_alteracao".ToString());  
            
            // Text makes the command run the string as SQL rather than treat it as a procedure
            // name.
            myC.ChangeCommandType(CommandType.Text);
            // A blank or unparseable date makes ParseDateTime return DateTime.MinValue, so the
            // cutoff becomes the current moment. For example, an empty mask lists every case
            // changed up to now.
            myC.AddParameter("@data_hora", MyDbTypes.DateTime, Util.Util.ParseDateTime(mskInativoDesde.Text) == DateTime.MinValue ? System.DateTime.Now : Util.Util.ParseDateTime(mskInativoDesde.Text));
            // Restricts the listing to cases of the logged-in user.
            myC.AddParameter("@id_usuarios", MyDbTypes.Int, VariaveisSistema.IdUsuarios);

            // The query runs on each call, so the grid always shows the database as it is at that
            // moment.
            DataTable dt = SingleConnect.ExecuteQueryLivre(myC.GetCommand());
            
            // Rows fill the designer columns whose DataPropertyName matches a result column. A
            // name that is not in the result leaves that column empty.
            dtgProcessos.DataSource = dt;
        }

        /// <summary>
        /// Action do botao inativar processos.
        /// </summary>
        /// <param name="sender">Objeto</param>
        /// <param name="e">Argumentos</param>
        private void btnInativarProcesso_Click(object sender, EventArgs e)
        {
            // Collects the loaded cases so that nothing is written until every ticked row has been
            // read.
            List<Processo> listaProcessoInativos = new List<Processo>();
            // The same controller instance loads every case and later writes it back.
            ProcessoControl processoControl = new ProcessoControl();

            //Pega o processo selecionado no grid,seta o status como inativo
            //e aloca em uma lista.
            foreach (DataGridViewRow row in this.dtgProcessos.Rows)
            {
                // Unticked checkbox cells hold null, and Convert.ToBoolean(null) is false, so
                // those rows are skipped.
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    // Column 3 is clnNomeInstrutor, which is bound to id_processos. Reordering the
                    // grid columns would change which value is read here.
                    Processo processo = (Processo)processoControl.getById(Convert.ToInt32(row.Cells[3].Value));
                    // Only the in-memory object is changed here. Nothing is saved until the user
                    // confirms.
                    processo.SitProcEnum = SituacaoProcesso.Inativo;
                    // A case ticked in two rows would be loaded and added twice, and then written
                    // twice.
                    listaProcessoInativos.Add(processo);
                }
            }            

            // Every selected case is loaded before the prompt, so a failing lookup stops the
            // action before anything is written.
            if (listaProcessoInativos.Count > 0)
            {
                //Confirma que deseja alterar os dados.
                DialogResult dr = DialogosCl.Show("Deseja alterar o status do(s) Processo(s) selecionado(s) para 'Inativo' ?", "Confirma inativação", Color.FromArgb(0xFF, 235, 235, 235), TpDialogo.Question);
                // Any answer other than Yes drops the list, so the status changes made in memory
                // are never saved.
                if (dr == DialogResult.Yes)
                {
                    //Faz a alteração do status do processo
                    foreach (Processo processo in listaProcessoInativos)
                    {
                        // Each case is written one at a time. A failure partway through leaves the
                        // earlier cases already saved.
                        processoControl.write(processo);
                    }

                    //Informa o sucesso e atualiza a consulta.
                    DialogosCl.Show("Processo(s) inativado(s) com sucesso!", "Processo(s) Inativado(s)", Color.FromArgb(0xFF, 235, 235, 235), TpDialogo.Success);
                    // Re-querying drops the inactivated cases from the list, if the view leaves
                    // them out, and clears the selection.
                    this.Consultar();
                }
            }
            else
            {
                // Shown when no box is ticked, and also when the grid is empty or has never been
                // queried.
                DialogosCl.Show("Selecione o(s) Processo(s) que deseja inativar!", "Alerta", Color.FromArgb(0xFF, 235, 235, 235), TpDialogo.Alert);
            }
        }
        #endregion Eventos

        #region Component Designer generated code

        /// <summary>
        /// dispose.
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when Dispose is called explicitly and the container
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base report form releases its own controls and resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtgProcessos = new System.Windows.Forms.DataGridView();
            this.clnSelecione = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clnIdUsuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnImagem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnNomeInstrutor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnNumRegistro = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnDataProcesso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnServico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clnTelefone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mskInativoDesde = new NorviTro.CRIARMaskEdit();
            this.lblDesde = new NorviTro.CRIARLabel();
            this.btnConsultar = new NorviTro.CRIARButton();
            this.btnInativarProcesso = new NorviTro.CRIARButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgProcessos)).BeginInit();
            this.SuspendLayout();
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(7, 379);
            // 
            // btnFechar
            // 
            this.btnFechar.Location = new System.Drawing.Point(859, 379);
            this.btnFechar.Margin = new System.Windows.Forms.Padding(0, 0, 30, 0);
            this.btnFechar.MaximumSize = new System.Drawing.Size(75, 23);
            this.btnFechar.Size = new System.Drawing.Size(75, 23);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnInativarProcesso);
            this.groupBox1.Controls.Add(this.mskInativoDesde);
            this.groupBox1.Controls.Add(this.lblDesde);
            this.groupBox1.Controls.Add(this.btnConsultar);
            this.groupBox1.Controls.Add(this.dtgProcessos);
            this.groupBox1.Size = new System.Drawing.Size(946, 409);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Controls.SetChildIndex(this.dtgProcessos, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnConsultar, 0);
            this.groupBox1.Controls.SetChildIndex(this.lblDesde, 0);
            this.groupBox1.Controls.SetChildIndex(this.mskInativoDesde, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnInativarProcesso, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnVisualizar, 0);
            this.groupBox1.Controls.SetChildIndex(this.btnFechar, 0);
            // 
            // btnAjuda
            // 
            this.btnAjuda.Location = new System.Drawing.Point(747, 53);
            //
            // dtgProcessos
            //
            this.dtgProcessos.AllowUserToAddRows = false;
            this.dtgProcessos.AllowUserToDeleteRows = false;
            this.dtgProcessos.AllowUserToResizeColumns = false;
            this.dtgProcessos.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgProcessos.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dtgProcessos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)); 
            this.dtgProcessos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtgProcessos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgProcessos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clnSelecione,
            this.clnIdUsuario,
            this.clnImagem,
            this.clnNomeInstrutor,
            this.clnNumRegistro,
            this.clnDataProcesso,
            this.clnServico,
            this.clnCliente,
            this.clnTelefone});
            this.dtgProcessos.Location = new System.Drawing.Point(-3, 53);
            this.dtgProcessos.MultiSelect = false;
            this.dtgProcessos.Name = "dtgProcessos";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtgProcessos.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtgProcessos.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtgProcessos.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dtgProcessos.RowTemplate.Height = 20;
            this.dtgProcessos.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dtgProcessos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtgProcessos.Size = new System.Drawing.Size(937, 260);
            this.dtgProcessos.TabIndex = 3;
            //
            // clnSelecione
            //
            this.clnSelecione.FillWeight = 1F;
            this.clnSelecione.HeaderText = "";
            this.clnSelecione.MinimumWidth = 20;
            this.clnSelecione.Name = "clnSelecione";
            this.clnSelecione.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clnSelecione.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            //
            // clnIdUsuario
            //
            this.clnIdUsuario.DataPropertyName = "id_usuarios";
            this.clnIdUsuario.HeaderText = "ID Usuário";
            this.clnIdUsuario.Name = "clnIdUsuario";
            this.clnIdUsuario.ReadOnly = true;
            this.clnIdUsuario.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clnIdUsuario.Visible = false;
            //
            // clnImagem
            //
            this.clnImagem.DataPropertyName = "imagem";
            this.clnImagem.HeaderText = "Imagem";
            this.clnImagem.Name = "clnImagem";
            this.clnImagem.ReadOnly = true;
            this.clnImagem.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clnImagem.Visible = false;
            //
            // clnNomeInstrutor
            //
            this.clnNomeInstrutor.DataPropertyName = "id_processos";
            this.clnNomeInstrutor.FillWeight = 2F;
            this.clnNomeInstrutor.HeaderText = "Número Processo";
            this.clnNomeInstrutor.MinimumWidth = 60;
            this.clnNomeInstrutor.Name = "clnNomeInstrutor";
            this.clnNomeInstrutor.ReadOnly = true;
            this.clnNomeInstrutor.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            //
            // clnNumRegistro
            //
            this.clnNumRegistro.DataPropertyName = "data_alteracao";
            dataGridViewCellStyle4.NullValue = null;
            this.clnNumRegistro.DefaultCellStyle = dataGridViewCellStyle4;
            this.clnNumRegistro.FillWeight = 2F;
            this.clnNumRegistro.HeaderText = "Última Alteração";
            this.clnNumRegistro.MinimumWidth = 70;
            this.clnNumRegistro.Name = "clnNumRegistro";
            this.clnNumRegistro.ReadOnly = true;
            this.clnNumRegistro.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            //
            // clnDataProcesso
            //
            this.clnDataProcesso.DataPropertyName = "data_proc";
            this.clnDataProcesso.FillWeight = 2F;
            this.clnDataProcesso.HeaderText = "Data Processo";
            this.clnDataProcesso.MinimumWidth = 70;
            this.clnDataProcesso.Name = "clnDataProcesso";
            this.clnDataProcesso.ReadOnly = true;
            this.clnDataProcesso.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            //
            // clnServico
            //
            this.clnServico.DataPropertyName = "servico";
            this.clnServico.HeaderText = "Serviço";
            this.clnServico.MinimumWidth = 100;
            this.clnServico.Name = "clnServico";
            this.clnServico.ReadOnly = true;
            //
            // clnCliente
            //
            this.clnCliente.DataPropertyName = "cliente";
            this.clnCliente.HeaderText = "Cliente";
            this.clnCliente.MinimumWidth = 100;
            this.clnCliente.Name = "clnCliente";
            this.clnCliente.ReadOnly = true;
            //
            // clnTelefone
            //
            this.clnTelefone.DataPropertyName = "telefone";
            this.clnTelefone.FillWeight = 2F;
            this.clnTelefone.HeaderText = "Telefone";
            this.clnTelefone.MinimumWidth = 80;
            this.clnTelefone.Name = "clnTelefone";
            this.clnTelefone.ReadOnly = true;
            this.clnTelefone.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            //
            // mskInativoDesde
            //
            this.mskInativoDesde.AllowPromptAsInput = true;
            this.mskInativoDesde.BackColor = System.Drawing.Color.Transparent;
            this.mskInativoDesde.Calendario = true;
            this.mskInativoDesde.CorDaBorda = System.Drawing.Color.Black;
            this.mskInativoDesde.Culture = new System.Globalization.CultureInfo("en-US");
            this.mskInativoDesde.HidePromptOnLeave = false;
            this.mskInativoDesde.Id = null;
            this.mskInativoDesde.IsPassword = false;
            this.mskInativoDesde.Location = new System.Drawing.Point(7, 26);
            this.mskInativoDesde.Mascara = "99/99/9999";
            this.mskInativoDesde.mCutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskInativoDesde.mTextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.mskInativoDesde.Name = "mskInativoDesde";
            this.mskInativoDesde.Obrigatorio = false;
            this.mskInativoDesde.PermiteEspacos = true;
            this.mskInativoDesde.PromptChar = '_';
            this.mskInativoDesde.Property = null;
            this.mskInativoDesde.Size = new System.Drawing.Size(88, 22);
            this.mskInativoDesde.SoNumeros = false;
            this.mskInativoDesde.TabIndex = 1;
            this.mskInativoDesde.TamanhoPadrao = true;
            this.mskInativoDesde.UsePassowrd = false;
            // 
            // lblDesde
            // 
            this.lblDesde.AutoSize = true;
            this.lblDesde.Id = null;
            this.lblDesde.Location = new System.Drawing.Point(8, 12);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Size = new System.Drawing.Size(91, 13);
            this.lblDesde.TabIndex = 0;
            this.lblDesde.Text = "Inativos antes de:";
            this.lblDesde.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lblDesde.UseVisualThemeForBackground = false;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Right))); 
            this.btnConsultar.BackColor = System.Drawing.Color.Transparent;
            this.btnConsultar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConsultar.Id = "038e3fdf-5acb-486d-9824-784acf50f599";
            this.btnConsultar.Image = null;
            this.btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new System.Drawing.Point(859, 24);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.OPEN = false;
            this.btnConsultar.ScreenTipCaption = "";
            this.btnConsultar.ScreenTipText = "";
            this.btnConsultar.Size = new System.Drawing.Size(75, 23);
            this.btnConsultar.TabIndex = 2;
            this.btnConsultar.TextBtn = "Consultar";
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            //
            // btnInativarProcesso
            //
            this.btnInativarProcesso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Right))); 
            this.btnInativarProcesso.BackColor = System.Drawing.Color.Transparent;
            this.btnInativarProcesso.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnInativarProcesso.Id = "086f6880-2346-4008-992d-489aafd9ae68";
            this.btnInativarProcesso.Image = null;
            this.btnInativarProcesso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnInativarProcesso.Location = new System.Drawing.Point(825, 318);
            this.btnInativarProcesso.Name = "btnInativarProcesso";
            this.btnInativarProcesso.OPEN = false;
            this.btnInativarProcesso.ScreenTipCaption = "";
            this.btnInativarProcesso.ScreenTipText = "";
            this.btnInativarProcesso.Size = new System.Drawing.Size(109, 23);
            this.btnInativarProcesso.TabIndex = 4;
            this.btnInativarProcesso.TextBtn = "Inativar Processo(s)";
            this.btnInativarProcesso.Click += new System.EventHandler(this.btnInativarProcesso_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 424);
            this.Name = "frmRelProcessosInativos";
            this.Text = "Processos Inativos";
            this.Load += new System.EventHandler(this.frmRelProcessosInativos_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgProcessos)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
    }
}
