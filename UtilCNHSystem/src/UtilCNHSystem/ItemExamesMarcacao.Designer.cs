namespace UtilCNHSystem
{
    partial class ItemExamesMarcacao
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Collections.Generic.List<blCnhSystem.ExamesMarcacao> _exames_marcacao_excluir =
            new System.Collections.Generic.List<blCnhSystem.ExamesMarcacao>();
        private System.Collections.Generic.List<blCnhSystem.AgendaExames> _agenda_exames_excluir = 
            new System.Collections.Generic.List<blCnhSystem.AgendaExames>();
        private System.Windows.Forms.ContextMenuStrip mnsBotao = new System.Windows.Forms.ContextMenuStrip();
        private string _hora = "";
        private string _horaFim = "00:00";
        private string _horaInicio = "00:00";
        private string _periodo = "";
        private System.Collections.Generic.List<System.DateTime> _feriados = new System.Collections.Generic.List<System.DateTime>();

        public ItemExamesMarcacao()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                System.Int32 _x = 0;
                
                this.ptVeiculo.X = _x;
                this.ptVeiculo.Y = 77;
                this.ptDisciplina.X = _x;
                this.ptDisciplina.Y = 22;
                this.ptAluno.X = _x;
                this.ptAluno.Y = 63;
                ptHorario.X = 20;
                ptHorario.Y = 5;
                this.ptTipoAulaCategoriaInstrutor.X = _x;
                this.ptTipoAulaCategoriaInstrutor.Y = 22;
                ptMunicipio.X = _x;
                ptMunicipio.Y = 37;
                ptLocal.X = _x;
                ptLocal.Y = 50;

                ptTipoAula.X = 24;
                ptTipoAula.Y = 3;

                this.AllowDrop = true;

                MaxLetras = 60;

                _alunos = new System.Collections.Generic.List<blCnhSystem.Clientes>();

                min = System.Drawing.Color.FromArgb(143, 211, 248);
                med = System.Drawing.Color.FromArgb(106, 173, 255);
                max = System.Drawing.Color.FromArgb(9, 137, 208);

                this.Refreshed = true;
                this.LastState = true;

                mnsBotao.Items.Add("Remover aluno");
                mnsBotao.Items[0].Name = "RemoverAluno";
                mnsBotao.Items.Add("Excluir/Limpar exame");
                mnsBotao.Items[1].Name = "ExcluirAula";
                mnsBotao.Items.Add("Informações do exame");
                mnsBotao.Items[2].Name = "InfoAula";

                System.Windows.Forms.ToolStripMenuItem tsmCopiar = new System.Windows.Forms.ToolStripMenuItem();
                tsmCopiar.DropDownItems.Add("Copiar Alunos").Name = "CopiarAlunos";
                tsmCopiar.DropDownItems.Add("Copiar Selecionados").Name = "CopiarSelecionados";
                tsmCopiar.Text = "Copiar";
                tsmCopiar.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(s_DropDownItemClicked);

                mnsBotao.Items.Add(tsmCopiar);
                mnsBotao.Items.Add("Colar");
                mnsBotao.Items[4].Name = "Colar";

                mnsBotao.Items.Add("Observações");
                mnsBotao.Items[5].Name = "Observacoes";

                mnsBotao.Items.Add("Marcar exame como realizado");
                mnsBotao.Items[6].Name = "Realizado";

                mnsBotao.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(msnBotao_ItemClicked);
                mnsBotao.Opened += new System.EventHandler(mnsBotao_Open);
            }
        }

        private void btnAdicionarAula_Click(object sender, System.EventArgs e)
        {
            UtilCNHSystem.dlgHorarioExame dlg = new UtilCNHSystem.dlgHorarioExame(HoraInicio, HoraFim);

                dlg.BackColor = frmHost.BackColor;

            dlg.ShowDialog(this);

            if (dlg.Ok)
            {
                //Verify if some event want to block the insert
                UtilCNHSystem.CanInsertEventArgs ev = new CanInsertEventArgs(true);

                this.Hora = dlg.mskHora.Text.ToString() != ":" ? dlg.mskHora.Text.ToString() : "";
                this.Periodo = dlg.cboPeriodo.Combo.Text;

                BeforeInsert(this, ev, null);

                if (!ev.CanInsert)
                {
                    this.HoraInicio = "00:00";
                    this.HoraFim = "00:00";
                    this.Hora = "";
                    this.Periodo = "";
                }

                this.Refresh();
            }
        }

        private void btnInfo_Click(object sender, System.EventArgs e)
        {

        }

        #region Eventos Botão direito
        /// <summary>
        /// Abre o popop dos itens que se tem direito
        /// </summary>
        private void mnsBotao_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!permitir_feriado && BackColor == System.Drawing.Color.PowderBlue)
                return;


            if (DesignMode)
                return;

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                mnsBotao.Show(System.Windows.Forms.Control.MousePosition);
            
            OnDoubleClick(e);
        }

        private void ItemExamesMarcacao_Click(object sender, System.EventArgs e)
        {
            Selecionado = !Selecionado;

            if (Selecionado)
                this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            else
                this.BorderStyle = System.Windows.Forms.BorderStyle.None;

            SelectedChanged(this, System.EventArgs.Empty);
        }
        #endregion

        #region Component Designer generated code
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.btnAdicionarAula = new NorviTro.CRIARButton();
            this.btnInfo = new NorviTro.CRIARButton();
            this.SuspendLayout();

            // 
            // Botao Add
            // 
            this.btnAdicionarAula.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdicionarAula.Id = "5d20ab06-3f73-4b42-b160-89a244738466";
            this.btnAdicionarAula.Location = new System.Drawing.Point(2, 2);
            this.btnAdicionarAula.Name = "btnAdicionarAula";
            this.btnAdicionarAula.Size = new System.Drawing.Size(16, 18);
            this.btnAdicionarAula.TabIndex = 0;
            this.btnAdicionarAula.TabStop = false;
            this.btnAdicionarAula.Text = "+";
            this.btnAdicionarAula.Click += new System.EventHandler(this.btnAdicionarAula_Click);

            // 
            // Botao Info
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInfo.Id = "f0a5d484-5e8a-493f-9e1c-a7d089b42528";
            this.btnInfo.Location = new System.Drawing.Point(82, 2);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(16, 18);
            this.btnInfo.TabIndex = 1;
            this.btnInfo.TabStop = false;
            this.btnInfo.Text = "!";
            this.btnInfo.Visible = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);

            // 
            // ItemExamesMarcacao
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnAdicionarAula);
            this.DoubleBuffered = true;
            this.Name = "ItemExamesMarcacao";
            this.Size = new System.Drawing.Size(100, 99);
            this.Click += new System.EventHandler(this.ItemExamesMarcacao_Click);
            this.ResumeLayout(false);

        }
        #endregion

        public NorviTro.CRIARButton btnAdicionarAula;
        public NorviTro.CRIARButton btnInfo;
    }
}
